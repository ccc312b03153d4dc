/*
 * Lets the user assign one node's points to a zone: the user picks a zone in cmbZona, and the Zona
 * field of the selected points in the shared _Ram_Globale image is set to that zone or reset to
 * 65535. FilterPoint rebuilds the ingresso list from the module checkboxes of an embedded
 * ucModuleFilter and from the filtroZona string. RiempiList or RiempiZone then draws that list as
 * icons in lsvPunti or as rows in dgZone, depending on modeView. Each rendering stores the point's
 * position in ingresso, in ListViewItem.Tag or in the hidden "N°" column. AssegnaZona, EliminaZona
 * and SelezionaPunto use that position to map a selection back to a point, so ingresso must not
 * change between rendering and use. The zone label and the list/grid choice are written back when
 * the control's handle is destroyed.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseFunction;

namespace PanelAnchise
{
    public partial class ucAssegnaZone : UserControl
	{
		/// <summary>
		/// Receives the warnings from the catch blocks in RiempiZone, uncheckAllDevice and
		/// InvertiSel; those exceptions are logged by message only and not rethrown.
		/// </summary>
		private static Logger logger = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Replaced in the constructor by the instance held by FormMain; its StringheGlobali table
		/// feeds every CercaStringa lookup in this control.
		/// </summary>
		private globaldatatype _DatiGlobali = new globaldatatype();
		/// <summary>
		/// All reads and every zone write go through this field, always indexed as
		/// LanCluster[_A[0]].Nodo[_A[1]] except where FilterPoint uses the coordinates from a
		/// checkbox tag.
		/// </summary>
		public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
		/// <summary>
		/// Entries 0 and 1 select the cluster and node for every lookup, and entry 9 supplies the
		/// zone shown when the control loads.
		/// </summary>
		public int[] _A;
		public FormMain _Main;
		/// <summary>
		/// Zero-based index into the node's Zone array; AssegnaZona writes it into each selected
		/// point's Zona. It is set from _A[9] on load and from cmbZona when the user commits a
		/// choice.
		/// </summary>
		public int myZona = 0;

		/// <summary>
		/// Built in the constructor with the "zone" argument and docked into pnlFilter on load; its
		/// flpModule checkboxes decide which modules FilterPoint scans.
		/// </summary>
		private ucModuleFilter moduleFilter;
		/// <summary>
		/// Becomes true only when the node's MODELLO is exactly "PRAESIDIA"; CreaStringInOut uses
		/// it to pick the captions for NAC, relay and IO16 points.
		/// </summary>
		private bool is_previdia = true;
		/// <summary>
		/// Holds only "_list" or "_grid". It is saved to GridList as "0" or "1" and read back on
		/// load.
		/// </summary>
		private string modeView = "_list";
		/// <summary>
		/// An empty string disables the zone test in FilterPoint. Any other value is parsed with
		/// Convert.ToUInt16 and compared with each point's Zona, so it must hold a number from 0 to
		/// 65535.
		/// </summary>
		private string filtroZona = "";
		/// <summary>
		/// Cleared and refilled by each FilterPoint call; a point's position here is the key stored
		/// in list tags and in the grid's N° column.
		/// </summary>
		private List<IngressoUscite> ingresso = new List<IngressoUscite>();
		/// <summary>
		/// Saved before a grid edit and restored after RiempiZone, clamped to the last row: a saved
		/// 40 with 12 rows left scrolls to row 11.
		/// </summary>
		private int scrollingRowIndex = 0;
		/// <summary>
		/// Offset from the 25 base icons (0 to 24) in imgLST_Inim_H to their highlighted copies (25
		/// to 49); for example, sounder icon 6 becomes 31 when the point belongs to myZona.
		/// </summary>
		private const int GREEN_STATE_NUMBER = 25;
		private CheckBox[] cbList = new CheckBox[50];
		/// <summary>
		/// Last value from ContaDispositiviInZona, which UpdateZoneCount also shows in
		/// lblPointCount.
		/// </summary>
		private int zone_count = 0;





		/// <summary>
		/// InitializeComponent must run first so the controls exist, and _DatiGlobali must come
		/// from Main before ImpostaLingua reads the string tables. The point list is not built
		/// here; that is left to the Load handler.
		/// </summary>
		public ucAssegnaZone(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
		{
			InitializeComponent();
			_Main = Main;
			_Ram_Globale = Ram_Globale;
			_A = A;
			_DatiGlobali = _Main._DatiGlobali;
			moduleFilter = new ucModuleFilter(ref _Main, ref _Ram_Globale, _A, "zone");
			// Every change in the filter panel refilters ingresso and redraws the active view.
			moduleFilter.AggiornaView += (sender, args) =>
			{
				AggiornaDaFiltro();
			};
			ImpostaLingua();
			ImpostaGrafica();
			RiempiComboZona(ref cmbZona);
		}




        #region FUNZIONI AGGIORNAMENTO VIEW/GRID
        /// <summary>
        /// Builds a two-column table with one row for each zone from 0 to 999, pairing the index
        /// with the zone label, and binds it to the combo. It reads Zone[0] through Zone[999], so
        /// the node's Zone array needs at least 1000 entries. Rebinding resets the selection to row
        /// 0, so callers set SelectedValue again afterwards.
        /// </summary>
        private void RiempiComboZona(ref ComboBox cb )
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			ds.Tables.Add();
			System.Data.DataColumn dc = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
			System.Data.DataColumn dc1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(dc);
			ds.Tables[0].Columns.Add(dc1);
			object[] row = new object[2];
			// The fixed bound of 1000 decides how many zones the user can pick.
			for (int i = 0; i < 1000; i++) {
				row = new object[2];
				row[0] = i;
				row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i].Label;
				ds.Tables[0].Rows.Add(row);
			}
			// Setting DataSource replaces the previous table each time the dropdown opens, so
			// renamed labels show up.
			cb.DataSource = ds.Tables[0];
			cb.SelectedIndex = 0;
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}



		/// <summary>
		/// Restores the saved view mode, the model flag and the starting zone, then builds the
		/// filter panels before any points are loaded. The order matters: myZona must be set before
		/// the label, the count and filtroZona read it.
		/// </summary>
		private void ucAssegnaZone_Load(object sender, EventArgs e)
		{
			// GridList "1" opens the grid; any other value opens the list.
			modeView = _Main._Ram_Globale.GridList == "1" ? "_grid" : "_list";
			is_previdia = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA";
			myZona = _A[9];
			UpdateZoneCount();
			lblLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[myZona].Label;
			// Moves the combo to the starting zone so it agrees with myZona and lblLabel.
			cmbZona.SelectedValue = myZona;
			filtroZona = myZona.ToString();
			moduleFilter.UpdateModulePanel();
			moduleFilter.UpdateDevicePanel(moduleFilter.CountTypeChecked());

			// ingresso is still empty here unless a filter event has already filled it, so the
			// view normally opens on the unassigned points. If none are unassigned, it falls back
			// to every point.
			if (ingresso.Count ==0) {
				LoadFreePoint();
				if (ingresso.Count == 0) {
					LoadAll();
				}
			}
			// The filter control lives inside pnlFilter, which stays hidden until btnFilter
			// toggles it.
			pnlFilter.Controls.Add(moduleFilter);
			moduleFilter.Dock = DockStyle.Fill;
			// SetModeView shows the right control and fills it; AggiornaView then draws the same
			// list again for the chosen mode.
			SetModeView();
			AggiornaView();
		}
		/// <summary>
		/// Applies the shared style helpers first and then sets the counter colours, so the later
		/// assignments win over any defaults the helpers set.
		/// </summary>
		private void ImpostaGrafica()
		{
			AnchiseGraphics.SetDefaultColor(pnlMain);
			AnchiseGraphics.SetDefaultTable(dgZone);
			AnchiseGraphics.SetDefaultPanelColor(lsvPunti);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnChangeModeView);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFilter);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPointAll);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPointOther);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSelectAll);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnInvertiSelezione);
			lblCount.BackColor = AnchiseGraphics.praesidia_color_secondary;
			lblCount.ForeColor = AnchiseGraphics.praesidia_bk_color_light;
			lblPointCount.ForeColor = AnchiseGraphics.praesidia_color_secondary;
            lblPointCount.BackColor = AnchiseGraphics.praesidia_bk_color_light;
            // Refresh and Invalidate repaint the control with the new colours straight away.
            Refresh();
			Invalidate();
		}
		/// <summary>
		/// Replaces the designer placeholder texts with strings looked up in the global table by
		/// two numeric keys each, and attaches the toolbar tooltips.
		/// </summary>
		private void ImpostaLingua()
		{
			btnClear.Text = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 122);
			btnAddToZone.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 312);
			btnRemoveFromZone.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 108);
			lblLegend.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 109);
			lblCount.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 114);
			ttMenuButton.SetToolTip(btnPointAll, StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 110));
			ttMenuButton.SetToolTip(btnPointOther, StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 111));
			ttMenuButton.SetToolTip(btnPointZonaCorrente, StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 112));
			ttMenuButton.SetToolTip(btnFilter, StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 113));
			ttMenuButton.SetToolTip(btnFind, StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 121));
			ttMenuButton.SetToolTip(btnSelectAll, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 103));
			ttMenuButton.SetToolTip(btnInvertiSelezione, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 105));
			ttMenuButton.SetToolTip(btnChangeModeView, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 106));
		}

		/// <summary>
		/// FilterPoint reads the filtroZona field rather than this argument, so every caller sets
		/// the field before calling.
		/// </summary>
		private void FillPunti(string filtroZona)
		{
			FilterPoint();
		}

		/// <summary>
		/// Only redraws from the current ingresso; it does not filter again.
		/// </summary>
		private void AggiornaView()
		{
			if (modeView == "_grid")
				RiempiZone();
			else
				RiempiList();
		}

		/// <summary>
		/// Any checked type, module or device gives the filter button the OK colour, so the user
		/// can see a filter is active; the list is then rebuilt and redrawn.
		/// </summary>
		private void AggiornaDaFiltro()
		{
			// Example: one module and two device classes checked give 0 + 1 + 2 = 3, which is
			// above zero, so the button turns to the OK colour.
			int sommaFiltri = moduleFilter.CountTypeChecked() + moduleFilter.CountModuleChecked() + moduleFilter.CountDeviceChecked();
			btnFilter.BackColor = (sommaFiltri > 0) ? AnchiseGraphics.praesidia_btn_color_OK : AnchiseGraphics.praesidia_btn_color_primary;
			FilterPoint();
			AggiornaView();
		}

		/// <summary>
		/// Shows only the points already in myZona. Each of the three Load methods gives the OK
		/// colour to exactly one source button and the CANCEL colour to the other two.
		/// </summary>
		private void LoadCurrentZone()
		{
			btnPointZonaCorrente.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
			btnPointAll.BackColor = AnchiseGraphics.praesidia_btn_color_CANCEL;
			btnPointOther.BackColor = AnchiseGraphics.praesidia_btn_color_CANCEL;
			btnClear.Enabled = true;
			lblPointTitle.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 117);

			filtroZona = myZona.ToString();
			FillPunti(filtroZona);
			AggiornaView();

		}

		/// <summary>
		/// Shows every enrolled point whatever its zone.
		/// </summary>
		private void LoadAll()
		{
			btnPointZonaCorrente.BackColor = AnchiseGraphics.praesidia_btn_color_CANCEL;
			btnPointAll.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
			btnPointOther.BackColor = AnchiseGraphics.praesidia_btn_color_CANCEL;
			// Disabled in this view, because btnClear_Click selects every listed point and
			// EliminaZona would then reset the points of all zones.
			btnClear.Enabled = false;
			lblPointTitle.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 115);

			filtroZona = "";
			FillPunti(filtroZona);
			AggiornaView();
		}

		/// <summary>
		/// Shows the points whose Zona is 65535, the value EliminaZona writes.
		/// </summary>
		private void LoadFreePoint()
		{
			btnPointZonaCorrente.BackColor = AnchiseGraphics.praesidia_btn_color_CANCEL;
			btnPointAll.BackColor = AnchiseGraphics.praesidia_btn_color_CANCEL;
			btnPointOther.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
			btnClear.Enabled = true;
			lblPointTitle.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 116);

			// FilterPoint parses this string to 65535 and compares it with each point's Zona.
			filtroZona = "65535";
			FillPunti(filtroZona);
			AggiornaView();
		}


        /// <summary>
        /// Rebinds dgZone to a new six-column table built from ingresso; each column matches one
        /// entry of CreaStringInOut. The hidden N° column holds the ingresso position that the
        /// selection handlers read back. Any exception is logged and the grid may be left partly
        /// filled.
        /// </summary>
        public void RiempiZone()
        {
            try
            {
                dgZone.Columns.Clear();

                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataColumn dc = new DataColumn("N°", System.Type.GetType("System.String"));
                DataColumn dc2 = new DataColumn("Index", System.Type.GetType("System.String"));
                DataColumn dc4 = new DataColumn("Fisico", System.Type.GetType("System.String"));
                DataColumn dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                DataColumn dc3 = new DataColumn("Appartiene", System.Type.GetType("System.String"));
                DataColumn dc5 = new DataColumn("Tipo", System.Type.GetType("System.String"));
                ds.Tables[0].Columns.Add(dc);
                ds.Tables[0].Columns.Add(dc2);
                ds.Tables[0].Columns.Add(dc4);
                ds.Tables[0].Columns.Add(dc1);
                ds.Tables[0].Columns.Add(dc3);
                ds.Tables[0].Columns.Add(dc5);

                int POU = 0;
                foreach (IngressoUscite p in ingresso)
                {
                    string[] StringInOut = CreaStringInOut(p);
                    object[] row = new object[6];
                    // POU goes up by one for every point, so it always equals the point's index in
                    // ingresso.
                    row[0] = POU.ToString();
                    row[1] = StringInOut[0];
                    row[2] = StringInOut[1];
                    // The Descrizione cell joins the loop or board label and the point's own label
                    // with a space.
                    row[3] = StringInOut[2] + " " + StringInOut[3];
                    row[4] = StringInOut[4];
                    row[5] = StringInOut[5];
                    ds.Tables[0].Rows.Add(row);
                    POU++;
                }
                dgZone.DataSource = ds.Tables[0];
                // Hidden but kept; SelezionaPunto reads Cells[0], so N° must stay the first
                // column.
                dgZone.Columns["N°"].Visible = false;

                foreach (DataGridViewRow row in dgZone.Rows)
                {
                    // Highlights rows whose Appartiene text is the current zone's label, but only
                    // in the free and all views; in the current-zone view every row already
                    // belongs to the zone.
                    if (row.Cells["Appartiene"].Value == (object)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[myZona].Label &&
                        (filtroZona == "65535" || filtroZona == ""))
                    {
                        row.DefaultCellStyle.BackColor = Color.Green;
                        row.DefaultCellStyle.ForeColor = Color.WhiteSmoke;
                    }
                }
                // Leaves no row selected after binding, so Add or Remove does not act on a row the
                // user never picked.
                dgZone.ClearSelection();

                // Headers are set after binding because the columns only exist once DataSource has
                // generated them.
                dgZone.Columns["Index"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100);
                dgZone.Columns["Descrizione"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 101);
                dgZone.Columns["Appartiene"].HeaderText = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 117);
                dgZone.Columns["Fisico"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 104);
                dgZone.Columns["Tipo"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 103);
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds lsvPunti with one large-icon item per point in ingresso. The item text shows
        /// the position, the label and "#" with the serial, and Tag holds the point's index in
        /// ingresso as a string.
        /// </summary>
        public void RiempiList()
        {
            this.lsvPunti.Clear();
            this.lsvPunti.Groups.Clear();
            this.lsvPunti.LargeImageList = imgLST_Inim_H;

            int POU = 0;

            foreach (IngressoUscite p in ingresso)
            {
                string[] StringInOut = CreaStringInOut(p);
                // Stays 0 for any tipo outside 1 to 5.
                int immagine = 0;
                // Loop devices of protocol 4 take their icon from TalmenexDeviceIndex. Other
                // protocols map their device class onto the first 25 icons, and any unknown class
                // uses the in/out module icon (7).
                if (p.tipo == 1)
                {
                    if (p.protocollo == 4)
                    {
                        // The raw device type is used as the index into InimDeviceIndex, so it
                        // must lie within that table.
                        immagine = AnchiseGeneral.InimDeviceIndex[p.tipoDevice];
                    }
                    else
                    {
                        // Convert.ToByte throws OverflowException for values above 255. For
                        // example, class 5 maps to icon 6, the sounder; any class not listed falls
                        // to icon 7.
                        switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(p.tipoDevice), Convert.ToByte(p.protocollo)))
                        {
                            case 1: immagine = 0; break;    //SENS_FUMO
                            case 5: immagine = 6; break;    //SOUNDER
                            case 6: immagine = 3; break;    //CALL_POINT
                            case 2: immagine = 4; break;    //MODULO_IN
                            case 3: immagine = 5; break;    //MODULO_OUT
                            case 4: immagine = 7; break;    //MODULO_INOUT
                            default: immagine = 7; break;
                        }
                    }
                    // A device already in myZona gets the highlighted icon: a smoke sensor goes
                    // from 0 to 25.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Zona == Convert.ToUInt16(myZona))
                    {
                        immagine += GREEN_STATE_NUMBER;
                    }
                    // Loop items put a line break between position and label; the other point
                    // kinds below use a space.
                    this.lsvPunti.Items.Add(StringInOut[0] + " \n" + StringInOut[3] + " #" + StringInOut[1], immagine);
                    // Tag is read back by AssegnaZona, EliminaZona and SelezionaPunto to find the
                    // point in ingresso.
                    this.lsvPunti.Items[this.lsvPunti.Items.Count - 1].Tag = POU.ToString();
                    POU++;
                }
                else
                {
                    if (p.tipo == 2)
                    {
                        // Fixed icons by kind: 14 for NAC, 15 for relay, 16 for IO16 and 19 for
                        // PSU, matching the image list keys of the same number.
                        immagine = 14;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona == Convert.ToUInt16(myZona))
                        {
                            immagine += GREEN_STATE_NUMBER;
                        }
                    }

                    if (p.tipo == 3)
                    {
                        immagine = 15;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Zona == Convert.ToUInt16(myZona))
                        {
                            immagine += GREEN_STATE_NUMBER;
                        }
                    }

                    if (p.tipo == 4)
                    {
                        immagine = 16;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Zona == Convert.ToUInt16(myZona))
                        {
                            immagine += GREEN_STATE_NUMBER;
                        }
                    }

                    if (p.tipo == 5)
                    {
                        immagine = 19;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona == Convert.ToUInt16(myZona))
                        {
                            immagine += GREEN_STATE_NUMBER;
                        }
                    }

                    this.lsvPunti.Items.Add(StringInOut[0] + " " + StringInOut[3] + " #" + StringInOut[1], immagine);
                    this.lsvPunti.Items[this.lsvPunti.Items.Count - 1].Tag = POU.ToString();
                    POU++;
                }
            }
        }

		#endregion

		
		#region EventHandler pulsanti
		/// <summary>
		/// SetModeView refilters and redraws, so no separate AggiornaView call is needed.
		/// </summary>
		private void btnChangeModeView_Click(object sender, EventArgs e)
		{
			modeView = (modeView == "_list") ? "_grid" : "_list";	
			SetModeView();
		}

		/// <summary>
		/// Stores the edited text as the current zone's label. Opening the dropdown raises
		/// DropDown, whose handler rebuilds the items so the new label appears.
		/// </summary>
		private void btnEditName_Click(object sender, EventArgs e)
		{
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[myZona].Label = lblLabel.Text;
			cmbZona.DroppedDown = true;
		}

		private void btnZonaCorrente_Click(object sender, EventArgs e)
		{
			LoadCurrentZone();
		}

      	private void btnPointAll_Click(object sender, EventArgs e)
		{
			LoadAll();
		}
		private void btnPointOther_Click(object sender, EventArgs e)
		{
			LoadFreePoint();
		}
		/// <summary>
		/// AssegnaZona does not touch the counter, so it is recounted afterwards.
		/// </summary>
		private void btnAddToZone_Click(object sender, EventArgs e)
		{
			AssegnaZona();
			UpdateZoneCount();
		}

		private void btnRemoveFromZone_Click(object sender, EventArgs e)
		{
			EliminaZona();
			UpdateZoneCount();
		}

		/// <summary>
		/// Refreshes the device panel only when the filter panel becomes visible.
		/// </summary>
		private void btnFilter_Click(object sender, EventArgs e)
		{
			pnlFilter.Visible = !pnlFilter.Visible;
			if (pnlFilter.Visible)
				moduleFilter.UpdateDevicePanel(moduleFilter.CountTypeChecked());
		}
		private void btnCheck_Click(object sender, EventArgs e)
		{
			// Only ever called with true, so this button selects and never clears.
			CheckUncheck(true);
		}
		private void btnInverti_Click(object sender, EventArgs e)
		{
			InvertiSel();
		}


		/// <summary>
		/// After a Yes, selects every point currently shown and resets them all to 65535. In the
		/// current-zone view this empties the zone; in the free view the points are already 65535.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			if (DialogResult.Yes != MessageBox.Show(StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 123), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;

			// Selecting everything first is what makes EliminaZona act on the whole visible list.
			if (modeView == "_list") {
				foreach (ListViewItem item in lsvPunti.Items) {
					item.Selected = true;
				}
			}
			else{
				dgZone.SelectAll();
			}
			
			EliminaZona();
			UpdateZoneCount();
		}


		#endregion
		#region Varie FUNZIONI UTILLY

		

		/// <summary>
		/// Shows the select-all and invert buttons only in grid mode, swaps which control is
		/// visible, and refilters and renders for that mode.
		/// </summary>
		private void SetModeView()
		{

			if (modeView == "_list") {
				btnSelectAll.Visible = false;
				btnInvertiSelezione.Visible = false;
				lsvPunti.Visible = true;
				dgZone.Visible = false;
				FillPunti(filtroZona);
				RiempiList();
				btnChangeModeView.BackgroundImage = PanelAnchise.Properties.Resources.button_table_view;
			}
			else if (modeView == "_grid") {
				btnSelectAll.Visible = true;
				btnInvertiSelezione.Visible = true;
				lsvPunti.Visible = false;
				dgZone.Visible = true;
				FillPunti(filtroZona);
				RiempiZone();
				btnChangeModeView.BackgroundImage = PanelAnchise.Properties.Resources.button_multiprogram;
			}
		}


		/// <summary>
		/// Counts the node's points in myZona and pads to three digits: 7 shows as "007", and 1234
		/// stays "1234".
		/// </summary>
		private void UpdateZoneCount()
		{
			zone_count = ContaDispositiviInZona(_Ram_Globale, _A, (UInt16)myZona);
			lblPointCount.Text = zone_count.ToString("000");
		}

        /// <summary>
        /// Returns six strings for one point: 0 position text, 1 serial, 2 loop or board label, 3
        /// point label, 4 zone label or a default text, 5 type text. Entries a branch never sets
        /// stay null, and "+=" on null yields just the appended text. For loop types 1 and 2 it
        /// also writes the device's Father into _Ram_Globale, so rendering changes the shared data.
        /// </summary>
        public string[] CreaStringInOut(IngressoUscite p)
        {
            string[] stringhe = new string[6];
            if (p.tipo == 1)
            {
                // The loop number is loopModulo * 2 + loopOnModulo + 1: module 1, loop 0, device 5
                // gives "03" and "005".
                stringhe[0] = "(" + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 100)
                    + (p.loopModulo * 2 + p.loopOnModulo + 1).ToString("00") + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 101)
                    + p.indice.ToString("000") + ")";

                stringhe[1] = Convert.ToString(p.indice + 1);
                // The serial number string is passed to ConvertAny2Any with the arguments 10 and
                // 16.
                stringhe[1] = ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].SerialNumber.ToString(), 10, 16);
                stringhe[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Label;
                stringhe[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Label;
                stringhe[4] = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 119);
                // Only zones up to 1000 are used as an index into Zone[]; larger values, such as
                // 65535, keep the default text.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Zona <= 1000)
                {
                    UInt16 a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Zona;
                    stringhe[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[a].Label;
                }
                // The loop's Type picks which string table names the device. Types 3 and 4 show
                // nothing when IsMultiModule matches no branch.
                switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Type)
                {
                    case 3:
                        byte type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Type;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Flags.IsMultiModule == 0)
                        {
                            // The description key is 100 plus the device type: type 7 looks up key
                            // 107 and shows "(007)".
                            stringhe[5] = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 100 + type) + " (" + type.ToString("000") + ")";
                        }
                        break;
                    case 2:
                        stringhe[5] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103) +
                            " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Type.ToString("000") + ")";
                        // Devices at index 0 or 1 get Father 255; any other device gets its own
                        // index.
                        if (p.indice <= 1)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].Father = 255;
                        else
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].Father = Convert.ToByte(p.indice);
                        break;
                    case 1:
                        stringhe[5] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101) +
                            " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Type.ToString("000") + ")";
                        if (p.indice <= 1)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].Father = 255;
                        else
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].Father = Convert.ToByte(p.indice);
                        break;
                    case 4:
                        byte type1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Type;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Flags.IsMultiModule == 0)
                        {
                            stringhe[5] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + type1) + " (" + type1.ToString("000") + ")";
                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Flags.IsMultiModule == 1)
                        {
                            // Multi-module devices on type 4 loops are shown under type 15
                            // whatever their own type.
                            type1 = 15;
                            stringhe[5] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + type1) + " (" + type1.ToString("000") + ")";
                        }
                        break;
                    default:
                        break;
                }
            }


            //Moduli NAC
            if (p.tipo == 2)
            {
                // On PRAESIDIA the caption carries the module number; on other models it is a
                // fixed caption with no number.
                if (is_previdia)
                    stringhe[0] += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 102) + " " + (p.loopModulo + 1).ToString("00");
                else
                    stringhe[0] += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100);
                stringhe[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + (p.indice + 1).ToString("000");
                // All outputs on a board show the same serial, taken from the board configuration.
                stringhe[1] += ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].BoardCfg.SerialNumber.ToString(), 10, 16);
                if (is_previdia)
                    stringhe[2] += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 102);
                else
                    stringhe[2] += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100);
                stringhe[3] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Label;
                stringhe[4] = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 119);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona <= 1000)
                {
                    UInt16 a;
                    a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona;
                    stringhe[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[a].Label;
                }

                int type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Type;
                // Only NAC types 1, 5, 6 and 7 get a caption; others leave entry 5 null and the
                // Tipo cell empty.
                switch (type)
                {
                    case 1:
                        stringhe[5] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 191);
                        break;
                    case 5:
                        stringhe[5] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 192);
                        break;
                    case 6:
                        stringhe[5] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 193);
                        break;
                    case 7:
                        stringhe[5] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 189);
                        break;
                }
            }
            //Moduli RL8
            if (p.tipo == 3)
            {
                // Same caption rule as the NAC branch, using the relay strings.
                if (is_previdia)
                    stringhe[0] += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 103) + " " + (p.loopModulo + 1).ToString("00");
                else
                    stringhe[0] += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101);
                stringhe[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + (p.indice + 1).ToString("000");
                stringhe[1] += ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].BoardCfg.SerialNumber.ToString(), 10, 16);
                if (is_previdia)
                    stringhe[2] += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 103);
                else
                    stringhe[2] += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101);
                stringhe[3] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Label;
                stringhe[4] = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 119);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Zona <= 1000)
                {
                    UInt16 a;
                    a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Zona;
                    stringhe[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[a].Label;
                }
                int type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Type;
            }
            //Moduli IO 16
            if (p.tipo == 4)
            {
                // Entry 0 always starts with the IO16 caption and the module number; only entry 2
                // depends on the model.
                stringhe[0] += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 104) + " " + (p.loopModulo + 1).ToString("00");
                stringhe[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + (p.indice + 1).ToString("000");
                stringhe[1] += ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].BoardCfg.SerialNumber.ToString(), 10, 16);
                if(is_previdia)
                    stringhe[2] += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 104);
                else
                    stringhe[2] += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107);
                stringhe[3] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Label;
                stringhe[4] = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 119);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Zona <= 1000)
                {
                    UInt16 a;
                    a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Zona;
                    stringhe[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[a].Label;
                }
                int type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Type;

                // Type 0 gets its own caption; every other line type shares the second one.
                stringhe[5] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 108);
                if (type == 0)
                    stringhe[5] = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 107);
            }
            //PSU Module
            if (p.tipo == 5)
            {
                // PSU captions do not depend on the model.
                stringhe[0] += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 105) + " " + (p.loopModulo + 1).ToString("00");
                stringhe[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + (p.indice + 1).ToString("000");
                stringhe[1] += ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].BoardCfg.SerialNumber.ToString(), 10, 16);
                stringhe[2] += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 105);
                stringhe[3] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Label;
                stringhe[4] = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 119);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona <= 1000)
                {
                    UInt16 a;
                    a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona;
                    stringhe[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[a].Label;
                }
                int type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Type;
            }
            return stringhe;
        }
        /// <summary>
        /// Unchecks every CheckBox in the panel. Any other control fails the cast; the exception is
        /// logged and the loop goes on to the next control.
        /// </summary>
        private void uncheckAllDevice(Panel panel)
        {
            foreach (Control ctrl in panel.Controls)
            {
                try
                {
                    CheckBox cb = (CheckBox)ctrl;
                    cb.Checked = false;
                }
                catch (Exception ex)
                {
                    logger.Warn(ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes myZona into the Zona of every selected point, then rebuilds the list. If the
        /// current view is now empty, for example after the last free point is assigned, it
        /// switches to the current-zone view. In grid mode the scroll position is restored
        /// afterwards.
        /// </summary>
        public void AssegnaZona()
        {
			if (modeView == "_list") { 
				foreach (ListViewItem item in lsvPunti.Items) { 
					if (item.Selected){ 
						// Tag holds the ingresso index written by RiempiList, so ingresso must not
						// have changed since the list was drawn.
						IngressoUscite p = ingresso[Convert.ToInt32(item.Tag)];
						if (p.tipo == 1)
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Zona = Convert.ToUInt16(myZona);
						}
						else if (p.tipo == 2)
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona = Convert.ToUInt16(myZona);
						}
						else if (p.tipo == 3)
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Zona = Convert.ToUInt16(myZona);
						}
						else if (p.tipo == 4)
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Zona = Convert.ToUInt16(myZona);
						}
						else if (p.tipo == 5)
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona = Convert.ToUInt16(myZona);
						}
					}
				}
			}else{
				// Saved before the grid is rebound, since rebinding resets the scroll position.
				scrollingRowIndex = dgZone.FirstDisplayedScrollingRowIndex;
	            foreach (DataGridViewRow row in dgZone.SelectedRows)
	            {
	                // N° gives the ingresso index behind the row, whatever order the rows are in.
	                IngressoUscite p = ingresso[Convert.ToInt32(row.Cells["N°"].Value.ToString())];
	                if (p.tipo == 1)
	                {
	                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Zona = Convert.ToUInt16(myZona);
	                }
	                else if (p.tipo == 2)
	                {
	                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona = Convert.ToUInt16(myZona);
	                }
	                else if (p.tipo == 3)
	                {
	                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Zona = Convert.ToUInt16(myZona);
	                }
	                else if (p.tipo == 4)
	                {
	                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Zona = Convert.ToUInt16(myZona);
	                }
	                else if (p.tipo == 5)
	                {
	                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona = Convert.ToUInt16(myZona);
	                }
	            }
			}
			// Refiltering makes newly assigned points drop out of the free view right away.
			FillPunti(filtroZona);
			// Example: with one free point listed, assigning it leaves ingresso empty, so
			// LoadCurrentZone shows the zone now holding that point.
			if (ingresso.Count == 0) {
				LoadCurrentZone();
			}


			if (modeView=="_list")
				RiempiList();
			else {
				RiempiZone();
				// Clamping keeps the restored index valid when the list has become shorter.
				if (dgZone.Rows.Count != 0) dgZone.FirstDisplayedScrollingRowIndex = Math.Min(scrollingRowIndex, dgZone.Rows.Count - 1);
			}
        }

		/// <summary>
		/// Same flow as AssegnaZona, but each selected point's Zona is set to 65535. When the view
		/// empties, it switches to the free points, where the removed points now appear.
		/// </summary>
		public void EliminaZona()
		{
			if (modeView == "_list")
			{
				foreach (ListViewItem item in lsvPunti.Items)
				{
					if (item.Selected)
					{
						IngressoUscite p = ingresso[Convert.ToInt32(item.Tag)];
						if (p.tipo == 1)
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Zona = 65535;
						}
						else if (p.tipo == 2)
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona = 65535;
						}
						else if (p.tipo == 3)
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Zona = 65535;
						}
						else if (p.tipo == 4)
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Zona = 65535;
						}
						else if (p.tipo == 5)
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona = 65535;
						}
					}
				}
			}
			else
			{
				// Saved so the grid can return to the same place after RiempiZone.
				scrollingRowIndex = dgZone.FirstDisplayedScrollingRowIndex;
				foreach (DataGridViewRow row in dgZone.SelectedRows)
				{
					IngressoUscite p = ingresso[Convert.ToInt32(row.Cells["N°"].Value.ToString())];
					if (p.tipo == 1)
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Zona = 65535;
					}
					else if (p.tipo == 2)
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona = 65535;
					}
					else if (p.tipo == 3)
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Zona = 65535;
					}
					else if (p.tipo == 4)
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Zona = 65535;
					}
					else if (p.tipo == 5)
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona = 65535;
					}
				}
			}
			FillPunti(filtroZona);
			if (ingresso.Count == 0) {
				LoadFreePoint();
			}
			

			if (modeView == "_list")
				RiempiList();
			else
			{
				RiempiZone();
				if (dgZone.Rows.Count != 0) dgZone.FirstDisplayedScrollingRowIndex = Math.Min(scrollingRowIndex, dgZone.Rows.Count - 1);
			}
		}

		/// <summary>
		/// Rebuilds ingresso by scanning the modules named by the checkboxes in
		/// moduleFilter.flpModule, in checkbox order and then output or device order. A checkbox's
		/// ImageIndex picks the kind: 0 or 6 loop, 1 or 7 NAC, 2 IO16, 3 or 8 relay, 4 PSU. Its Tag
		/// holds dash-separated indexes. Every control in flpModule must be a CheckBox, or the
		/// foreach cast throws.
		/// </summary>
		private void FilterPoint()
        {
            ingresso.Clear();
            foreach (CheckBox cb in moduleFilter.flpModule.Controls)
            {
				// If no module is checked every module is scanned; once any is checked, unchecked
				// ones are skipped.
				if (moduleFilter.CountModuleChecked() > 0 && !cb.Checked)
	                continue;

                // Example: a Tag of "0-1-2-1" gives cluster 0, node 1, module 2 and loop 1;
                // non-loop kinds read only the first three parts.
                string[] coordinate = cb.Tag.ToString().Split('-');
                if (cb.ImageIndex == 0 || cb.ImageIndex == 6)
                {
                    int La = Convert.ToInt32(coordinate[0]);
                    int Nodo = Convert.ToInt32(coordinate[1]);
                    int lm = Convert.ToInt32(coordinate[2]);
                    int lo = Convert.ToInt32(coordinate[3]);

                    // Scans device slots 0 to 240 and keeps only those with bit 4 of
                    // Flags.Enrolled set.
                    for (int i = 0; i < 241; i++)
                    {
                        if (IsBitSet(_Ram_Globale.LanCluster[La].Nodo[Nodo].LoopModulePrg[lm].LoopPrg[lo].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                        {
                            byte classe = 0;
                            classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[La].Nodo[Nodo].LoopModulePrg[lm].LoopPrg[lo].Device[i], _Ram_Globale.LanCluster[La].Nodo[Nodo].LoopModulePrg[lm].LoopPrg[lo].Type);
                            // Loop devices are filtered by their class; NAC and IO16 outputs are
                            // filtered by their type string through TypeChecked.
                            if (moduleFilter.CountDeviceChecked() > 0 && !moduleFilter.ClasseChecked(classe))
	                            continue;
                            // An empty filter keeps every enrolled point; "3" keeps only points
                            // whose Zona is 3.
                            if (filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[La].Nodo[Nodo].LoopModulePrg[lm].LoopPrg[lo].Device[i].CommonLinePrg.Zona)
                            {
                                IngressoUscite punto = new IngressoUscite();
                                punto.cabinet = _Ram_Globale.LanCluster[La].Nodo[Nodo].LoopModulePrg[lm].BoardCfg.SLot;
                                punto.loopModulo = lm;
                                punto.loopOnModulo = lo;
                                punto.indice = i;
                                punto.tipo = 1;
                                // The protocol and device type are kept for the icon choice in
                                // RiempiList and for the match in SelezionaPunto.
                                punto.protocollo = _Ram_Globale.LanCluster[La].Nodo[Nodo].LoopModulePrg[lm].LoopPrg[lo].Type;
                                punto.tipoDevice = _Ram_Globale.LanCluster[La].Nodo[Nodo].LoopModulePrg[lm].LoopPrg[lo].Device[i].CommonLinePrg.Type;
                                ingresso.Add(punto);
                            }
                        }
                    }
                }

                if (cb.ImageIndex == 1 || cb.ImageIndex == 7)
                {
                    int La = Convert.ToInt32(coordinate[0]);
                    int Nodo = Convert.ToInt32(coordinate[1]);
                    int lm = Convert.ToInt32(coordinate[2]);

                    AnchiseGeneral.T_NacModulePrg tnac = _Ram_Globale.LanCluster[La].Nodo[Nodo].NacsModule[lm];
                    // Each NAC module has four outputs, and they are listed without checking
                    // enrolment.
                    for (int i = 0; i < 4; i++)
                    {
                        if (moduleFilter.CountDeviceChecked() > 0 && !moduleFilter.TypeChecked(tnac.NacPrg[i].CommonLinePrg.Type.ToString()))
                            continue;
                        if (filtroZona == "" || Convert.ToUInt16(filtroZona) == tnac.NacPrg[i].CommonLinePrg.Zona)
                        {
	                        
                            IngressoUscite punto = new IngressoUscite();
                            punto.cabinet = tnac.BoardCfg.SLot;
                            punto.loopModulo = lm;
                            punto.loopOnModulo = 0;
                            punto.indice = i;
                            punto.tipo = 2;
                            punto.tipoDevice = tnac.NacPrg[i].CommonLinePrg.Type;
                            ingresso.Add(punto);
                        }
                    }
                }
			
                if (cb.ImageIndex == 2)
				{
					int La = Convert.ToInt32(coordinate[0]);
					int Nodo = Convert.ToInt32(coordinate[1]);
					int lm = Convert.ToInt32(coordinate[2]);

					AnchiseGeneral.T_16_IO_ModulePrg Module16 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[lm];
					// Each IO16 module contributes 16 lines.
					for (int i = 0; i < 16; i++)
					{
						if (moduleFilter.CountDeviceChecked() > 0 && !moduleFilter.TypeChecked(Module16.LinePrg[i].Type.ToString()))
							continue;
						if (filtroZona == "" || Convert.ToUInt16(filtroZona) == Module16.LinePrg[i].Zona)
						{
							IngressoUscite punto = new IngressoUscite();
							punto.cabinet = Module16.BoardCfg.SLot;
							punto.loopModulo = lm;
							punto.loopOnModulo = 0;
							punto.indice = i;
							punto.tipo = 4;
							punto.tipoDevice = Module16.LinePrg[i].Type;
							ingresso.Add(punto);
						}
					}
				}

                if (cb.ImageIndex == 3 || cb.ImageIndex == 8)
				{
					int La = Convert.ToInt32(coordinate[0]);
					int Nodo = Convert.ToInt32(coordinate[1]);
					int lm = Convert.ToInt32(coordinate[2]);

					AnchiseGeneral.T_Relay_ModulePrg Relay_Module = _Ram_Globale.LanCluster[La].Nodo[Nodo].RelayModule[lm];
					// Relay and PSU boards whose enrolled flag is not 1 are skipped, and the loop
					// moves on to the next checkbox.
					if (Relay_Module.BoardCfg.BoardCfg_Flags.Enrolled != 1) continue;
					// PRAESIDIA relay boards expose four outputs; other models expose one.
					int num_out = 4;
					if (_Ram_Globale.LanCluster[La].Nodo[Nodo].MODELLO != "PRAESIDIA")
						num_out = 1;

					for (int i = 0; i < num_out; i++)
					{
						if (filtroZona == "" || Convert.ToUInt16(filtroZona) == Relay_Module.RelePrg[i].Zona)
						{
							IngressoUscite punto = new IngressoUscite();
							punto.cabinet = Relay_Module.BoardCfg.SLot;
							punto.loopModulo = lm;
							punto.loopOnModulo = 0;
							punto.indice = i;
							punto.tipo = 3;
							ingresso.Add(punto);
						}
					}
				}

                if (cb.ImageIndex == 4)
				{
					int La = Convert.ToInt32(coordinate[0]);
					int Nodo = Convert.ToInt32(coordinate[1]);
					int lm = Convert.ToInt32(coordinate[2]);

					AnchiseGeneral.T_PSUModulePrg PSU_Module = _Ram_Globale.LanCluster[La].Nodo[Nodo].PSUModule[lm];
					if (PSU_Module.BoardCfg.BoardCfg_Flags.Enrolled != 1) continue;

					// Each PSU module has three outputs. Relay and PSU points skip the device-type
					// filter.
					for (int i = 0; i < 3; i++)
					{
						if (filtroZona == "" || Convert.ToUInt16(filtroZona) == PSU_Module.NacPrg[i].CommonLinePrg.Zona)
						{
							IngressoUscite punto = new IngressoUscite();
							punto.cabinet = PSU_Module.BoardCfg.SLot;
							punto.loopModulo = lm;
							punto.loopOnModulo = 0;
							punto.indice = i;
							punto.tipo = 5;
							ingresso.Add(punto);
						}
					}
				}
			}
        }

        /// <summary>
        /// Sets the selection of every list item or grid row to the given value.
        /// </summary>
        public void CheckUncheck(bool CheckUncheck)
        {
            if (modeView == "_list")
            {
                foreach (ListViewItem item in lsvPunti.Items)
                {
                    item.Selected = CheckUncheck;
                }
            }
            else
            {
                foreach (DataGridViewRow row in dgZone.Rows)
                {
                    row.Selected = CheckUncheck;
                }
            }
        }

        /// <summary>
        /// Flips the selection of each item or row; any exception is logged and the loop stops.
        /// </summary>
        public void InvertiSel()
        {
            try
            {
                if (modeView == "_list")
                {
                    foreach (ListViewItem item in lsvPunti.Items)
                    {
                        item.Selected = !item.Selected;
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
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }
        }
		#endregion



		/// <summary>
		/// Writes the text box back as the zone label even if btnEditName was never pressed, and
		/// saves the view mode as "0" for list and "1" for grid, before the base handler runs.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[myZona].Label = lblLabel.Text;
			_Main._Ram_Globale.GridList = modeView == "_list" ? "0" : "1";
			base.OnHandleDestroyed(e);
		}

		/// <summary>
		/// Switches to the zone the user chose, repeating the load sequence, and then always ends
		/// on that zone's points through LoadCurrentZone. The fallback only runs when the previous
		/// view left ingresso empty.
		/// </summary>
		private void cmbZona_SelectionChangeCommitted(object sender, EventArgs e)
		{
			myZona = Convert.ToInt32(cmbZona.SelectedValue);
			UpdateZoneCount();
			lblLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[myZona].Label;
			filtroZona = myZona.ToString();
			
			moduleFilter.UpdateModulePanel();
			moduleFilter.UpdateDevicePanel(moduleFilter.CountTypeChecked());

			if (ingresso.Count == 0) {
				LoadFreePoint();
				if (ingresso.Count == 0) {
					LoadAll();
				}
			}

			pnlFilter.Controls.Add(moduleFilter);
			moduleFilter.Dock = DockStyle.Fill;
			SetModeView();
			AggiornaView();

			LoadCurrentZone();
		}

		/// <summary>
		/// Rebuilding picks up labels renamed since the last opening; the selection is then put
		/// back, because rebinding resets it to row 0.
		/// </summary>
		private void cmbZona_DropDown(object sender, EventArgs e)
		{
			RiempiComboZona(ref cmbZona);
			cmbZona.SelectedValue = myZona;
		}

		#region BTN FIND

		/// <summary>
		/// Looks for the first point in ingresso whose loop module, loop, index and device type
		/// match coordinate[2..4]; the type is read from cluster coordinate[0] and node
		/// coordinate[1]. It then selects that point's item or row. It returns false when the point
		/// is not in the current filtered list.
		/// </summary>
		private bool SelezionaPunto(int[] coordinate)
		{
			bool out_trovatoPunto = false;
			int faultIdx = -1;
			int idx = -1;
			foreach (IngressoUscite punto in ingresso)
			{
				idx++;
				// Comparing the device type first skips most points with the fewest lookups.
				if (punto.tipoDevice != _Ram_Globale.LanCluster[coordinate[0]].Nodo[coordinate[1]].LoopModulePrg[coordinate[2]].LoopPrg[coordinate[3]].Device[coordinate[4]].CommonLinePrg.Type) continue;
				if (punto.loopOnModulo != coordinate[3]) continue;
				if (punto.loopModulo != coordinate[2]) continue;
				if (punto.indice != coordinate[4]) continue;
				faultIdx = idx;
				break;
			}

			if (faultIdx < 0)
				return false;

			if (modeView == "_list")
			{
				// Clears any earlier selection so only the found point stays selected.
				foreach (ListViewItem item in lsvPunti.Items)
					item.Selected = false;

				foreach (ListViewItem item in lsvPunti.Items)
				{
					if (Convert.ToInt32(item.Tag) == faultIdx)
					{
						item.Selected = true;
						lsvPunti.Items[item.Index].Selected = true;
						// Gives the list focus so the selected item is highlighted.
						lsvPunti.Select();
						out_trovatoPunto = true;
						break;
					}
				}
			}
			else
			{
				dgZone.ClearSelection();
				foreach (DataGridViewRow item in dgZone.Rows)
				{
					// Cells[0] is the hidden N° column holding the ingresso index.
					if (Convert.ToInt32(item.Cells[0].Value) == faultIdx)
					{
						item.Selected = true;
						dgZone.Rows[item.Index].Selected = true;
						out_trovatoPunto = true;
						break;
					}
				}
			}
			return out_trovatoPunto;
		}

		private void btnFind_Click(object sender, EventArgs e)
		{
			CercaPunto();
		}
		/// <summary>
		/// The array starts at -1 and FormContenitore fills it by reference. coordinate[4] above -1
		/// means a device was chosen; if it is not in the current view, a warning is shown.
		/// </summary>
		public void CercaPunto()
		{
			int[] coordinate = new int[6] { -1, -1, -1, -1, -1, -1 };
			FormContenitore fc = new FormContenitore(ref _Main, ref _Ram_Globale, _A, ref coordinate);
			fc._DatiGlobali = _DatiGlobali;
			fc.ShowDialog();

			if (coordinate[4] > -1)
              {
                if (!SelezionaPunto(coordinate))
                  MessageBox.Show(StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 155), "",
	                  MessageBoxButtons.OK,
	                  MessageBoxIcon.Warning);
              }
		}
        #endregion

    }
}
