/*
 * Edits and monitors the 240 IAS groups of one panel node in the shared RAM image, addressed as
 * LanCluster[_A[0]].Nodo[_A[1]]. Groups appear either as an icon list (listGroup) or as a table
 * (dgGruppi). Selecting one loads its label, timers and flags into shared editor fields through
 * StructToGroup. The next selection change, Apply or handle destruction writes them back with
 * GroupToStruct; oldRow names the group being edited, and updateOnChange mutes the selection
 * handlers during changes made by code. The two point lists show the inputs and outputs assigned
 * to the selected group, and deleting entries also resets the group field on the referenced
 * device. Real-time mode opens an AnchiseComm link, reads one state byte per group on each timer
 * tick and colours the groups by the bits the legend mask selects, while _A carries navigation
 * targets to FormMain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace PanelAnchise
{
    using System.ComponentModel;
    public class ucGruppiIAS : UserControl
	{
		/// <summary>
		/// Host form. It supplies _DatiGlobali, the navigation path percorso and AggiungiControl
		/// for opening editors, and it receives the view mode and the hide-empty choice when this
		/// control is torn down.
		/// </summary>
		public FormMain _Main;
		/// <summary>
		/// The constructor replaces this with the host's instance, so string lookups use FormMain's
		/// loaded tables. The instance created here remains only if the constructor throws before
		/// that assignment.
		/// </summary>
		public globaldatatype _DatiGlobali = new globaldatatype();
		/// <summary>
		/// Configuration image that this control edits in place: labels, timers, flags, group lists
		/// and device group fields are all written straight into its arrays.
		/// </summary>
		public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
		/// <summary>
		/// Index array shared with FormMain by reference (_Main.A = _A), so writes here are visible
		/// there. Positions used here are 0 for the cluster, 1 for the node or panel, 2 to 4 and 8
		/// for point coordinates passed to point editors, and 9 for the group to select again on
		/// return.
		/// </summary>
		public int[] _A;
		/// <summary>
		/// Channel settings passed to the AnchiseComm constructor. Before each poll, pollaPoint
		/// overwrites _Comm._myCanale from the cluster's node channels.
		/// </summary>
		public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
		/// <summary>
		/// Created by runRealTimeMode each time real-time mode starts, so it is null until the
		/// first start. switchOffRealtime and pollaPoint both call close on it.
		/// </summary>
		public AnchiseComm _Comm;
		public List<IngressoUscite> Uscite = new List<IngressoUscite>();
		private List<IngressoUscite> Ingresso = new List<IngressoUscite>();
		/// <summary>
		/// Index of the group whose values currently sit in the editor fields, or -1 when there is
		/// none. Every selection handler saves into this group before it loads another, so it has
		/// to match the editor contents exactly.
		/// </summary>
		public int oldRow = -1;
		/// <summary>
		/// Holds -1 while StructToGroup is filling the editor fields and 0 once it has finished.
		/// </summary>
		public int inStructTuForm = -1;
		/// <summary>
		/// While this is false, the icon-list and table selection handlers return at once, so
		/// selections made by code neither save oldRow nor load a new group. Each method here that
		/// clears it sets it back to true straight afterwards.
		/// </summary>
		private bool updateOnChange = true;
		private AnchiseSerialTcpSetting myCanale = new AnchiseSerialTcpSetting();
		/// <summary>
		/// True from the start in runRealTimeMode until switchOffRealtime. pollaPoint checks it
		/// right before reading, so a poll that finishes after switch-off paints nothing.
		/// </summary>
		public bool isInRealTimeMode = false;
		/// <summary>
		/// When false, FormToStruct and OnHandleDestroyed skip writing the editor back into the
		/// shown group.
		/// </summary>
		public bool AggiornaStruttura = true;
		/// <summary>
		/// Serves both as the mask of visible legend rows and as the filter of the state bits that
		/// SetRealTime paints, so the legend shown and the colours used stay consistent.
		/// </summary>
		public byte legend = 23;
		private bool[] sel = new bool[1];
		/// <summary>
		/// Selects dgGruppi (true) or listGroup (false) as the active view. It starts from
		/// FormMain.MultiProgram and is written back there on teardown.
		/// </summary>
		private bool isInTableViewMode = false;
		/// <summary>
		/// Hide-empty filter for listGroup. btnHide toggles it, and it is saved in
		/// FormMain.hideEmpty on teardown.
		/// </summary>
		private bool cbHideEmpty_Checked = false;
		/// <summary>
		/// Set in the constructor for models other than the two it compares, and used to derive
		/// isExtCompact.
		/// </summary>
		private bool isCompact = false;
		/// <summary>
		/// When true, type 2 entries with index 2 or 3 are left out of both point lists, but they
		/// keep their positions in the group lists.
		/// </summary>
		private bool isExtCompact = false;
		private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Reads the panel model first, because isCompact and isExtCompact control which entries
		/// the point lists show. Any exception during setup is logged and leaves the control partly
		/// initialised.
		/// </summary>
		public ucGruppiIAS(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
		{
			try
			{
				// The RAM image and the indexes must be stored first, because the model checks
				// below and every later helper read LanCluster[_A[0]].Nodo[_A[1]].
				this._Ram_Globale=Ram_Globale;
				this._A = A;
				this._Main = Main;
				this._DatiGlobali = _Main._DatiGlobali;
				// A MultiProgram value of 1 restores table view. Any other value starts in icon
				// view.
				isInTableViewMode = Main.MultiProgram == 1;
                cbHideEmpty_Checked = Main.hideEmpty;
                // Any model string other than the two compared here, including null, counts as
                // compact.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA") isCompact = true;
                // Extended compact requires a compact model with bit 1 of Panel.Model set.
                isExtCompact = isCompact && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1);
				// InitializeComponent creates every control, so it must run before the buffering,
				// language, styling and legend steps that follow it.
				InitializeComponent();
				ImpostaBuffer(listGroup);
				ImpostaBuffer(listPuntiIn);
				ImpostaBuffer(listPuntOut);				
				ImpostaLingua();
				ImpostaGrafica();
				// Applies the default mask 23 to the legend rows. SetRealTime later filters state
				// bits with the same field.
				setVisibilitaLegend(legend);
                // Users below the required level cannot open the group output overview.
                if (!AnchiseFunction.ControllaLivelloUser(_Ram_Globale,0,_Ram_Globale.CurrentUser.IDUser))
                {
                    btnGroupOut.Visible = false;
                }

                bool demoMode = AnchiseFunction.isDemoMode(_Ram_Globale, _A[0], _A[1], 0);
                byte[] offline = { 10, 10, 10, 10 };
                bool goodVersion = AnchiseFunction.isGoodVersion(_Ram_Globale, _A[0], _A[1], offline, 0);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                    isCompact = true;
            }
            catch(Exception ex)
			{
                // Only the message is logged. The exception does not propagate, so the caller gets
                // a control that may be missing strings or, if InitializeComponent failed,
                // controls.
                logger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Both views are filled with updateOnChange off, so the initial deselection does not write
		/// empty editor fields into a group.
		/// </summary>
		void ucGruppi_Load(object sender, System.EventArgs e)
		{
			updateOnChange = false;
            // The table is filled in both view modes. UpdateGruppi, which SetModeView calls in
            // table mode, only rewrites the labels of rows that already exist.
            RiempiTableGroup();
			RiempiListGroup();            
			// Clears the selection of the active view. In icon view it also resets every group
			// icon to its unselected image.
			SelezionaTutti(false);
            updateOnChange = true;
            ResetLoadButton();
            // Shows only the active view and its toolbar buttons, once both views hold data.
            SetModeView();
            // Runs last because it needs listGroup already filled to select and scroll to the
            // group being returned to.
            ScrollToIndex();
        }


		/// <summary>
		/// Applies the shared colour scheme to the containers, the group table and the toolbar
		/// buttons. btnCancel is the only button given the secondary style.
		/// </summary>
		private void ImpostaGrafica()
		{
			AnchiseGraphics.SetDefaultColor(pnlMain);
			AnchiseGraphics.SetDefaultColor(flpTitle);
            AnchiseGraphics.SetDefaultColor(pnlLeft);
            AnchiseGraphics.SetDefaultColor(listGroup);
            AnchiseGraphics.SetDefaultTable(dgGruppi, false, false);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnHide);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnInverti);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOpenMultiprogram);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnApplyAll);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAttivation);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFind);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSelectAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupOut);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnCancel);
            this.Refresh();
            this.Invalidate();
        }

		/// <summary>
		/// Fills captions and tooltips from the global string table. Each CercaStringa call takes a
		/// section number and a string number, and section 125 supplies most of the editor captions
		/// here.
		/// </summary>
		void ImpostaLingua()
		{
            ckbImpulsiva.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 138, true);
			lblDescrizione.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 100, true);
			lblActivation_time.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 101, true);
			lblDeactivation_time.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 102, true);
			lblInput.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 110, true);
			lblOut.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 111, true);
			lblBit1.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 139, true);
			lblBit2.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 140, true);
			lblBit3.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 141, true);
			lblBit5.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 142, true);
			lblProtected.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 157, true);
			lblSelectZone.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 102, true);
			lblDclick.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 103, true);
			btnApplyAll.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 100, true);
			btnCancel.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 101, true);
			lblLegend.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 106, true);
			// The group range is appended as fixed text after the localized caption, so it is not
			// translated.
			lblLegend.Text += "(1-240)";
			lblConnectionStatus.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 108, true);
			ttMenuButton.SetToolTip(btnHide, StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 104, true));
			ttMenuButton.SetToolTip(btnInverti, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 105, true));
			ttMenuButton.SetToolTip(btnOpenMultiprogram, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 106, true));
            ttMenuButton.SetToolTip(btnRealtime, StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 104, true));
			ttMenuButton.SetToolTip(btnAttivation, StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 105, true));
			ttMenuButton.SetToolTip(btnFind, StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 121, true));
			ttMenuButton.SetToolTip(btnSelectAll, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 103, true));
			ttMenuButton.SetToolTip(btnDelete, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 111, true));
		}

        /// <summary>
        /// DoubleBuffered is protected on ListView, so it is set through reflection to reduce
        /// flicker when icons and colours change.
        /// </summary>
        void ImpostaBuffer(ListView lv)
        {
            Type dgvType = lv.GetType();
            System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // GetProperty finds Control.DoubleBuffered, which ListView inherits, so pi is found
            // for every ListView passed in.
            pi.SetValue(lv, true, null);
        }

        void ResetLoadButton()
        {
            // The OK colour marks hide-empty as on, and the secondary colour marks it as off.
            btnHide.BackColor = cbHideEmpty_Checked? AnchiseGraphics.praesidia_btn_color_OK : AnchiseGraphics.praesidia_color_secondary;
        }

        /// <summary>
        /// Selects and scrolls to the group stored in _A[9] once, then resets it to 0 so that later
        /// reloads do not jump back. Group 0 is never restored this way, and table view skips it
        /// entirely.
        /// </summary>
        void ScrollToIndex()
        {
            if (_A[9] > 0)
            {
                if (isInTableViewMode) return;
                // ListIndexof turns the group number into a list position. The two differ when
                // empty groups are hidden.
                int idx = AnchiseFunction.ListIndexof(listGroup, _A[9]);
                listGroup.EnsureVisible(idx);
                listGroup.Items[idx].Selected = true;
                _A[9] = 0;
            }
        }

        /// <summary>
        /// Collects every group, from 0 to 239, whose output list contains an entry equal to elem.
        /// Each group is added at most once, and the list passed in is cleared first.
        /// </summary>
        void TrovaGruppiUscitePresente(ref List<int> uscitaInGruppi, AnchiseGeneral.T_GroupList_OUT elem)
        {
            // The caller's list is emptied first, so the result never carries groups from an
            // earlier call.
            uscitaInGruppi.Clear();
            for (int nGroup = 0; nGroup < 240; nGroup++)
            {
                // Every group's output list is scanned, including the group being edited. For an
                // output taken from that group, a result count of 1 therefore means no other group
                // holds it.
                foreach (AnchiseGeneral.T_GroupList_OUT cl in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[nGroup].GroupOUT)               
                    if (cl.Equals(elem))
                    {
                        uscitaInGruppi.Add(nGroup);
                        // Stopping at the first match adds a group once, even when its list holds
                        // the same output twice.
                        break;
                    }
            }
        }

		/// <summary>
		/// Removes the inputs or outputs selected in the two point lists from the selected group
		/// and clears the back-reference on each device. Inputs take priority: outputs are only
		/// considered when no input is selected. Action items, whose tag starts with "ACTION", are
		/// never removed here. Nothing happens when neither list has a selection.
		/// </summary>
		public void EliminaIngressoUscita ()
		{
            // Holds positions in the group's input or output list, read from the Tags of the
            // selected items.
            List<int> myrowIndex = new List<int>();
            // Stays 0, and itemIndex stays a new unattached item, when no group is selected in the
            // active view.
            int myGruppo=0;
            string tipo="";
            ListViewItem itemIndex = new ListViewItem();
            if (!isInTableViewMode)
            {
                
                // Only the first selected group is used. In icon view the group number comes from
                // the item Tag; in table view it is the one-based "N°" cell minus 1.
                foreach (ListViewItem item in this.listGroup.SelectedItems)
                {
                    myGruppo = Convert.ToInt32(item.Tag);
                    itemIndex = item;
                    break;
                }
            }
			else
				if (isInTableViewMode)
                {
                    foreach (DataGridViewRow item in  this.dgGruppi.SelectedRows)
                    {
                        // Example: the cell text "005" converts to 5, which gives group index 4.
                        myGruppo = Convert.ToInt32(item.Cells["N°"].Value.ToString())-1;
                        break;
                    }
                }
            // Action items are skipped, because their Tag is "ACTION-" plus a number and cannot be
            // read as a list position.
            foreach (ListViewItem item in this.listPuntiIn.SelectedItems)
            {
                if(!item.Tag.ToString().Contains("ACTION"))
                myrowIndex.Add(Convert.ToInt32(item.Tag));
            }
            if (myrowIndex.Count > 0)
                tipo = "_in";
            else 
            {
				foreach (ListViewItem item in this.listPuntOut.SelectedItems)
                {
                    myrowIndex.Add(Convert.ToInt32(item.Tag));
                }
                if (myrowIndex.Count > 0)
                    tipo = "_out";
            }
            if (myrowIndex.Count == 0)
                return;
            // Removal is done in two passes. The entries are gathered by index first and removed
            // afterwards, because removing during the first loop would shift the positions the
            // remaining indexes refer to.
            if (tipo == "_in")
            {
                List<AnchiseGeneral.T_GroupList_IN> myRsRemoveElem = new List<AnchiseGeneral.T_GroupList_IN>();
                // The indexes refer to the group list as it was when
                // caricaListViewIngressoAssegnati filled the view, so the view must not be rebuilt
                // between selection and deletion.
                foreach (int index in myrowIndex)
                {
                    // The entry is copied field by field. List.Remove later matches it against the
                    // stored entry by Equals.
                    AnchiseGeneral.T_GroupList_IN elem = new AnchiseGeneral.T_GroupList_IN();
                    // All reads go through the index before any removal, so every read sees the
                    // original order.
                    AnchiseGeneral.T_GroupList_IN myValue= _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN[index];
                    elem.A_panel_IN = myValue.A_panel_IN;
                    elem.A_tipo_IN = myValue.A_tipo_IN;
                    elem.indice_IN = myValue.indice_IN;
                    elem.Modulo_IN = myValue.Modulo_IN;
                    elem.Loop_IN = myValue.Loop_IN;
                    elem.protocollo_IN = myValue.protocollo_IN;
                    elem.commontype_IN = myValue.commontype_IN;
					// 65535 is written into the device's group field to mark it as belonging to no
					// group. Each A_tipo_IN value selects which device table holds that field.
					switch (elem.A_tipo_IN)
					{
					
					    // Loop devices are addressed by module, loop and device index. The other
					    // device tables below use module and index, and equations use the index
					    // alone.
					    case 1:
					        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[elem.Modulo_IN].LoopPrg[elem.Loop_IN].Device[elem.indice_IN].CommonLinePrg.InputGroups = 65535;//0xffff;
					         break;
					    case 2:
					       _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[elem.Modulo_IN].NacPrg[elem.indice_IN].CommonLinePrg.InputGroups = 65535;//0xffff;
					         break;
					    case 3:
					         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[elem.Modulo_IN].RelePrg[elem.indice_IN].InputGroups= 65535;//0xffff;
					         break;
					    case 4:
					         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[elem.Modulo_IN].LinePrg[elem.indice_IN].InputGroups = 65535;//0xffff;
					         break;
					    case 5:
					         // Power supply lines carry a group only when Arbitraggio is 1.
					         // Otherwise the device is left untouched and only the list entry is
					         // removed.
					         if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[elem.Modulo_IN].Arbitraggio == 1)
					             _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[elem.Modulo_IN].NacPrg[elem.indice_IN].CommonLinePrg.InputGroups = 65535;//0xffff;
					         break;
					    case 7:
					         // Equations are addressed by indice_IN alone, with no module.
					         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[elem.indice_IN].InputGroups = 65535;//0xffff;
					         break;
					    case 20:
					         // Types 20 to 26 each clear a different group field in the PanelOnly
					         // block of the same Extinguish module.
					         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elem.Modulo_IN].PanelOnly.GroupByExt = 65535;//0xffff;
					         break;
					    case 21:
					         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elem.Modulo_IN].PanelOnly.GroupByPreExt = 65535;//0xffff;
					         break;
					    case 22:
					         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elem.Modulo_IN].PanelOnly.GroupByAutoExt = 65535;//0xffff;
					         break;
					    case 23:
					         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elem.Modulo_IN].PanelOnly.GroupByManualExt = 65535;				         
					         break;
					    case 24:
					         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elem.Modulo_IN].PanelOnly.GroupByManualStop = 65535;//0xffff;
					         break;
					    case 25:
					         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elem.Modulo_IN].PanelOnly.GroupByExternalStop = 65535;//0xffff;
					         break;
					    case 26:
					         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elem.Modulo_IN].PanelOnly.GroupByFault = 65535;//0xffff;
					         break;
					    case 100:
					         // Type 100 clears the panel's single evacuate-mode input group, so no
					         // index is used.
					         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups = 65535;//0xffff;
					         break;
						// Type 6 has no device-side group field, so only the group list entry is
						// dropped.
						case 6:break;
					}
                    // Every processed entry is queued for removal, whichever case ran.
                    myRsRemoveElem.Add(elem);
                }
				// List.Remove deletes the first stored entry equal to elem. Two selected identical
				// entries therefore remove two copies.
				foreach (AnchiseGeneral.T_GroupList_IN elem in myRsRemoveElem)
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN.Remove(elem);
				}					
            }
			else
				if (tipo == "_out")
                {
                    // pr counts selected outputs that appear in no group other than this one.
                    // Removing those would leave them unassigned, so the user is asked first.
                    int pr = 0;
                    List<AnchiseGeneral.T_GroupList_OUT> myRsRemoveElem = new List<AnchiseGeneral.T_GroupList_OUT>();
                    // The first pass over the selection only counts outputs that would become
                    // unassigned. Nothing is changed yet.
                    foreach (int index in myrowIndex)
                    {
                        AnchiseGeneral.T_GroupList_OUT elem = new AnchiseGeneral.T_GroupList_OUT();
                        AnchiseGeneral.T_GroupList_OUT myValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT[index];
                        elem.A_panel_OUT = myValue.A_panel_OUT;
                        elem.A_tipo_OUT = myValue.A_tipo_OUT;
                        elem.indice_OUT = myValue.indice_OUT;
                        elem.Modulo_OUT = myValue.Modulo_OUT;
                        elem.Loop_OUT = myValue.Loop_OUT;
                        elem.protocollo_OUT = myValue.protocollo_OUT;
                        elem.commontype_OUT = myValue.commontype_OUT;

                        List<int> myRisultati = new List<int>();
                        TrovaGruppiUscitePresente(ref myRisultati, elem);
                        // A count of 1 means this group is the output's only group.
                        if (myRisultati.Count == 1)
                        {
                            {
                                pr++;
                            }
                        }
                    }
                    // Stays None when no selected output is exclusive to this group. The dialog
                    // result only matters for outputs whose count is 1.
                    DialogResult done = DialogResult.None;
                    if (pr > 0)
                    {
                        string tit = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 100, true);
                        tit = tit + Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 101, true);
                        tit = tit + Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 102, true);
                        // The first choice offers to move such outputs into group 0, named with
                        // its label. The second removes them outright.
                        string btn1 = "1. " + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 104, true) + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[0].Label;
                        string btn2 = "2. " + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 103, true);
                        // The dialog is modal, and its DialogResult decides the branch for every
                        // exclusive output at once.
                        FormDialogOptions f = new FormDialogOptions(tit, btn1, btn2, null);
                        f.ShowDialog();
                        done = f.DialogResult;
                    }
                    // The second pass repeats the copy and the membership scan. No entry has been
                    // removed yet, so the counts match the first pass.
                    foreach (int index in myrowIndex)
                    {
                        AnchiseGeneral.T_GroupList_OUT elem = new AnchiseGeneral.T_GroupList_OUT();
                        AnchiseGeneral.T_GroupList_OUT myValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT[index];
                        elem.A_panel_OUT = myValue.A_panel_OUT;
                        elem.A_tipo_OUT = myValue.A_tipo_OUT;
                        elem.indice_OUT = myValue.indice_OUT;
                        elem.Modulo_OUT = myValue.Modulo_OUT;
                        elem.Loop_OUT = myValue.Loop_OUT;
                        elem.protocollo_OUT = myValue.protocollo_OUT;
                        elem.commontype_OUT = myValue.commontype_OUT;

                        List<int> myRisultati = new List<int>();
                        TrovaGruppiUscitePresente(ref myRisultati, elem);
                        // Outputs that are also in other groups skip both branches. Only their
                        // entry in this group is removed, and their device-side group value is
                        // left as it is.
                        if (myRisultati.Count == 1)
                            if (done == DialogResult.Yes)
                            {
                                // Choosing Yes re-homes the output into group 0. Its device-side
                                // group is set to 0 to match the new entry.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[0].GroupOUT.Add(elem);
                                switch (elem.A_tipo_OUT)
                                {
                                    case 1:
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[elem.Modulo_OUT].LoopPrg[elem.Loop_OUT].Device[elem.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                        break;
                                    case 2:
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[elem.Modulo_OUT].NacPrg[elem.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                        break;
                                    case 3:
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[elem.Modulo_OUT].RelePrg[elem.indice_OUT].OutputGroup = 0;
                                        break;
                                    case 4:
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[elem.Modulo_OUT].LinePrg[elem.indice_OUT].OutputGroup = 0;
                                        break;
                                    case 5:
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[elem.Modulo_OUT].Arbitraggio == 1)
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[elem.Modulo_OUT].NacPrg[elem.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                        else
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[elem.Modulo_OUT].Arbitraggio == 1)
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[elem.Modulo_OUT].NacPrg[elem.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                        break;
                                    case 27:
                                        // Type 27 is addressed by Modulo_OUT and re-homes the
                                        // extinguishing module's GroupToExt to group 0.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elem.Modulo_OUT].PanelOnly.GroupToExt = 0;
                                        break;
                                    case 150:
                                        // Type 150 uses Modulo_OUT as the evacuation zone index.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[elem.Modulo_OUT].EvacGroups = 0;
                                        break;
                                }
                            }
                            else
                            {
                                // Any other answer, including closing the dialog, detaches the
                                // output: 65535 marks it as belonging to no group.
                                switch (elem.A_tipo_OUT)
                                {
                                    case 1:
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[elem.Modulo_OUT].LoopPrg[elem.Loop_OUT].Device[elem.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                        break;
                                    case 2:
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[elem.Modulo_OUT].NacPrg[elem.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                        break;
                                    case 3:
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[elem.Modulo_OUT].RelePrg[elem.indice_OUT].OutputGroup = 65535;
                                        break;
                                    case 4:
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[elem.Modulo_OUT].LinePrg[elem.indice_OUT].OutputGroup = 65535;
                                        break;
                                    case 5:
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[elem.Modulo_OUT].Arbitraggio == 1)
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[elem.Modulo_OUT].NacPrg[elem.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                        else
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[elem.Modulo_OUT].Arbitraggio == 1)
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[elem.Modulo_OUT].NacPrg[elem.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                        break;
                                    case 27:
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elem.Modulo_OUT].PanelOnly.GroupToExt = 65535;
                                        break;
                                    case 50:
                                        // Type 50 uses indice_OUT as the zone index, unlike type
                                        // 150, which uses Modulo_OUT.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[elem.indice_OUT].EvacGroups = 65535;
                                        break;
                                    case 51:
                                        // Type 51 has a single end-message group field, so no
                                        // index is used.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups = 65535;
                                        break;
                                    case 150:
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[elem.Modulo_OUT].EvacGroups = 65535;
                                        break;
                                }
                            }
                       // Queued for removal from this group in every case, including outputs that
                       // other groups also hold.
                       myRsRemoveElem.Add (elem);
					}
					foreach (AnchiseGeneral.T_GroupList_OUT elem in myRsRemoveElem)
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Remove(elem);
					}
                }
            // Both point lists are rebuilt so that the list tags match the shortened group lists.
            caricaListViewIngressoAssegnati(ref listPuntiIn, myGruppo);
            caricaListViewUsciteAssegnati(ref listPuntOut, myGruppo);
			// The group icon becomes the empty image (0) only when the group has no inputs, no
			// outputs and no actions left. Otherwise it keeps the filled image (1).
			if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN.Count <= 0)
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Count <= 0)
					if (!(caricaAzioniGruppoIngresso(myGruppo) > 0))
						itemIndex.ImageIndex = 0;
					else
						itemIndex.ImageIndex = 1;
				else
					itemIndex.ImageIndex = 1;
			else
				itemIndex.ImageIndex = 1;
		}

        /// <summary>
        /// Fills the input list for group myGruppo and returns the number of device entries added.
        /// Each device item's Tag is the entry's position in the group's input list. Actions targeting
        /// the group are appended after them, with Tag "ACTION-" plus the action index, so that
        /// later code can tell the two kinds apart.
        /// </summary>
        public int caricaListViewIngressoAssegnati(ref ListView myList, int myGruppo)
        {

            // BeginUpdate and EndUpdate bracket the rebuild, so the list repaints once instead of
            // once per item.
            myList.BeginUpdate();
            // Clear removes items and columns, leaving an empty list to refill.
            myList.Clear();
            myList.Groups.Clear();
            // The device image list is assigned on every load, and the icon numbers below index
            // into it.
            myList.LargeImageList = imgLST_Inim_H;
			string txt = "";
            int icoInt = 0;
            // idxListItem counts the visible device items and becomes the return value. idxElem
            // counts every entry, hidden or not, and becomes the Tag. Example: entries A, B
            // (hidden) and C give Tags "0" and "2" and a return of 2.
            int idxListItem = 0;
            int idxElem = 0;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[0].GroupIN != null)
            {
                foreach (AnchiseGeneral.T_GroupList_IN elem in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN)
                {
                    int myItemCount = myList.Items.Count;

                    #region definisco stringa

                    // The caption text for the entry comes from CreaStringInIAS.
                    txt = AnchiseFunction.CreaStringInIAS(_Ram_Globale, _DatiGlobali, _A, elem);
                    #endregion

                    switch (elem.A_tipo_IN)
                    {
                        case 1:
                            // For loop devices on a protocol other than 4, the icon follows the
                            // device class from DeterminaClasseTipo. On protocol 4 the icon index
                            // is commontype_IN minus 1. Example: commontype 13 gives icon 12.
                            if (Convert.ToByte(elem.protocollo_IN) != 4)
                            {
                                if (elem.protocollo_IN == 4)
                                {
                                    icoInt = AnchiseGeneral.InimDeviceIndex[elem.commontype_IN];
                                }
                                else
                                {
                                    // Device class to icon: class 1 gives 0, 2 gives 4, 3 gives 5,
                                    // 4 gives 7, 5 gives 6, 6 gives 3, and any other class gives
                                    // 7.
                                    switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(elem.commontype_IN), Convert.ToByte(elem.protocollo_IN)))
                                    {
                                        case 1:
                                            icoInt = 0;
                                            break;

                                        case 5:
                                            icoInt = 6;
                                            break;

                                        case 6:
                                            icoInt = 3;
                                            break;

                                        case 2:
                                            icoInt = 4;
                                            break;

                                        case 3:
                                            icoInt = 5;
                                            break;

                                        case 4:
                                            icoInt = 7;
                                            break;

                                        default:
                                            icoInt = 7;
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                icoInt = elem.commontype_IN - 1;
                            }

                            break;

                        // Module-based inputs use fixed icons: type 2 gives 14, 3 gives 15, 4
                        // gives 16, 5 gives 19, 7 gives 17, 20 to 26 give 18 and 100 gives 20.
                        case 2:
                            icoInt = 14;
                            break;

                        case 3:
                            icoInt = 15;
                            break;

                        case 4:
                            icoInt = 16;
                            break;

                        case 5:
                            icoInt = 19;
                            break;

                        case 20:
                            icoInt = 18;
                            break;

                        case 21:
                        case 22:
                        case 23:
                        case 24:
                        case 25:
                        case 26:

                            icoInt = 18;
                            break;

                        case 7:
                            icoInt = 17;
                            break;

                        case 100:
                            icoInt = 20;
                            break;
                    }
                    // On extended compact panels, entries of type 2 with index 2 or 3 are not
                    // shown. The Tag of shown entries still holds their position in the group list.
                    if (elem.A_tipo_IN == 2 && isExtCompact && (elem.indice_IN == 2 || elem.indice_IN == 3)) { }
                    else
                    {
                        // Items.Add appends at the end, so the new item's position equals
                        // myItemCount as read before the add.
                        myList.Items.Add(txt, icoInt);
                        myList.Items[myItemCount].Tag = idxElem.ToString();
                        idxListItem++;
                        myItemCount++;
                    }
                    idxElem++;
                }
            }

            // Up to 100 actions are scanned. What equal to 255 marks an unused action slot. Only
            // actions whose target block is BLOCK_GROUP and whose target index equals this group
            // are listed.
            for (int nAction = 0; nAction < 100; nAction++)
			{
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[nAction].ActionElement.What != StructAction.Azione.NOTUSED)
					if (AnchiseFunction.BLOCK_GROUP == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[nAction].ActionElement.Where.Block)
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[nAction].ActionElement.Where.Idx == myGruppo)
						{
							txt = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[nAction].Label;
							// Image 24 marks action items in the list.
							myList.Items.Add(txt, 24);
							myList.Items[myList.Items.Count - 1].Tag = "ACTION-" + nAction.ToString();
						}
			}


            myList.EndUpdate();
            return idxListItem;
        }

        /// <summary>
        /// Fills the output list for group myGruppo. Device items are tagged with their position
        /// in the group's output list, as in the input list.
        /// </summary>
        public void caricaListViewUsciteAssegnati(ref System.Windows.Forms.ListView myList, int myGruppo)
        {
            myList.BeginUpdate();
            myList.Clear();
            myList.Groups.Clear();
            myList.LargeImageList = imgLST_Inim_H;
            string txt = "";
            int icoInt = 0;
            // Counts every output entry, shown or hidden, so each Tag is the entry's index in
            // GroupOUT.
            int idxElem = 0;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT != null)
                foreach (AnchiseGeneral.T_GroupList_OUT elem in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT)
                {

                    #region definisco stringa

                    // Read before the add, so it is the position the next item will take.
                    int myItemCount = myList.Items.Count;

                    txt = AnchiseFunction.CreaStringOutIAS(_Ram_Globale, _DatiGlobali, _A, elem);

                    #endregion

                    #region definisco icona
                    // Loop outputs use a shorter class table than inputs. Class 1 gives 0, 5 gives
                    // 6, 6 gives 3, and every other class, including 2 to 4, gives 7.
                    switch (elem.A_tipo_OUT)
                    {
                        case 1:
                            if (Convert.ToByte(elem.protocollo_OUT) != 4)
                            {
                                switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(elem.commontype_OUT), Convert.ToByte(elem.protocollo_OUT)))
                                {
                                    case 1:
                                        icoInt = 0;
                                        break;

                                    case 5:
                                        icoInt = 6;
                                        break;

                                    case 6:
                                        icoInt = 3;
                                        break;

                                    default:
                                        icoInt = 7;
                                        break;
                                }
                            }
                            else
                            {
                                // Example: protocol 4 with commontype_OUT 13 gives icon 12, the
                                // lamp image. This is the same combination that contaLampade
                                // counts.
                                icoInt = elem.commontype_OUT - 1;
                            }

                            break;

                        // Module and evacuation outputs use fixed icons: 2 gives 14, 3 gives 15, 4
                        // gives 16, 5 gives 19, 27 gives 18, 50 gives 21, 51 gives 22, 150 gives
                        // 20 and 151 gives 21.
                        case 2:
                            icoInt = 14;
                            break;

                        case 3:
                            icoInt = 15;
                            break;

                        case 4:
                            icoInt = 16;
                            break;

                        case 5:
                            icoInt = 19;
                            break;

                        case 27:
                            icoInt = 18;
                            break;

                        case 50:
                            icoInt = 21;
                            break;

                        case 51:
                            icoInt = 22;
                            break;
                        case 150:
                            icoInt = 20;
                            break;
                        case 151:
                            icoInt = 21;
                            break;
                    }
                    // Uses the same hidden-entry rule as the input list, for extended compact
                    // panels.
                    if (elem.A_tipo_OUT == 2 && isExtCompact && (elem.indice_OUT == 2 || elem.indice_OUT == 3)) { }
                    else
                    {
                        myList.Items.Add(txt, icoInt);
                        myList.Items[myItemCount].Tag = idxElem.ToString();
                        myItemCount++;
                    }
                    idxElem++;

                    #endregion
                }
            myList.EndUpdate();
        }

        /// <summary>
        /// Counts the actions aimed at group indexGruppo. A group with no inputs or outputs still
        /// counts as used when this is above 0.
        /// </summary>
        public int caricaAzioniGruppoIngresso(int indexGruppo)
        {
            int universita = 0;
            // Applies the same three tests as the action part of caricaListViewIngressoAssegnati,
            // so the count equals the number of action items that list shows for the group.
            for (int nAction = 0; nAction < 100; nAction++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[nAction].ActionElement.What != StructAction.Azione.NOTUSED)
                    if (AnchiseFunction.BLOCK_GROUP == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[nAction].ActionElement.Where.Block)
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[nAction].ActionElement.Where.Idx == indexGruppo)
                        {
                            universita++;
                        }
            }
            return universita;
        }

        /// <summary>
        /// Same scan as TrovaGruppiUscitePresente. It clears the list, then adds each group from 0
        /// to 239 whose output list holds an entry equal to elem, once per group.
        /// </summary>
        void trovaGruppiUscitePresente(ref List<int> uscitaInGruppi, AnchiseGeneral.T_GroupList_OUT elem)
        {
            uscitaInGruppi.Clear();
            for (int nGroup = 0; nGroup < 240; nGroup++)
            {
                foreach (AnchiseGeneral.T_GroupList_OUT cl in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[nGroup].GroupOUT)
                    if (cl.Equals(elem))
                    {
                        uscitaInGruppi.Add(nGroup);
                        break;
                    }
            }
        }
	
		/// <summary>
		/// Bits 0 to 7 of legend show legend rows 1 to 8. The default value 23 shows rows 1, 2, 3
		/// and 5.
		/// </summary>
		void setVisibilitaLegend(byte legend)
		{
			// flpLegend is a flow layout panel, so hidden rows take no space and the visible rows
			// close up in order.
			pnlLBit1.Visible = AnchiseFunction.IsBitSet(legend, 0);
			pnlLBit2.Visible = AnchiseFunction.IsBitSet(legend, 1);
			pnlLBit3.Visible = AnchiseFunction.IsBitSet(legend, 2);
			pnlLBit4.Visible = AnchiseFunction.IsBitSet(legend, 3);
			pnlLBit5.Visible = AnchiseFunction.IsBitSet(legend, 4);
			pnlLBit6.Visible = AnchiseFunction.IsBitSet(legend, 5);
			pnlLBit7.Visible = AnchiseFunction.IsBitSet(legend, 6);
			pnlLBit8.Visible = AnchiseFunction.IsBitSet(legend, 7);
		}


		/// <summary>
		/// Image pairs: 0 and 2 are an empty group (normal and selected), 1 and 3 a filled group.
		/// Resetting maps 2 back to 0 and 3 back to 1; SetSelectedIcons maps the other way.
		/// </summary>
		void ResetIcons()
		{
			foreach (ListViewItem item in listGroup.Items)
			{
				// Example: a selected filled group (image 3) returns to 1, and an empty one (0 or
				// 2) becomes 0.
				item.ImageIndex = item.ImageIndex == 2 || item.ImageIndex == 0 ? 0 : 1;
			}

		}
		/// <summary>
		/// Every item gets a selected image, not only the selected items. SelezionaTutti calls this
		/// after selecting all items.
		/// </summary>
		void SetSelectedIcons()
		{
			foreach (ListViewItem item in listGroup.Items)
				item.ImageIndex = item.ImageIndex == 2 || item.ImageIndex == 0 ? 2 : 3;
		}


		void SelezionaTutti(bool selected)
		{
			// The grid shows its own selection highlight, so table view needs no icon changes.
			if (isInTableViewMode)
			{
				if (selected)
					dgGruppi.SelectAll();
				else
					dgGruppi.ClearSelection();
			}
			else
			{
				foreach (ListViewItem item in listGroup.Items)
				{
					item.Selected = selected;
				}
				// Repaints the list with the new selection before the icons are swapped.
				listGroup.Refresh();
				if (selected)
					SetSelectedIcons();
				else
					ResetIcons();
			}

		}

		void InvertiSelezione(System.Windows.Forms.DataGridView dg)
		{
			// Acts only in table view. In icon view the call does nothing.
			if (isInTableViewMode)
			{
				foreach (DataGridViewRow item in dg.Rows)
				{
					item.Selected = !item.Selected;
				}
			}
		}
	
        /// <summary>
        /// Zero selected groups shows the placeholder. One shows the editor and point lists;
        /// positions at 240 or above get no editor. Several selected groups show only the timer
        /// fields and the Apply/Cancel panel, and the point lists are collapsed.
        /// </summary>
        void DisplaySettings(int count)
        {
            if (count == 0)
            {
                pnlGroupSettings.Visible = false;
                pnlNoSelect.Visible = true;
                scMainDoc.Panel2Collapsed = true;
            }
            else
                if (count == 1)
            {
                if (!isInTableViewMode)
                {
                    // In icon view the test uses the list position, not the group number in the
                    // Tag.
                    pnlGroupSettings.Visible = (listGroup.SelectedIndices[0] < 240);
                }
                else
                {
                    pnlGroupSettings.Visible = (dgGruppi.SelectedRows[0].Index < 240);
                }
                scGroupPoint.Visible = true;
                pnlNoSelect.Visible = !pnlGroupSettings.Visible;
                scMainDoc.Panel2Collapsed = false;
                // Splits the point area into equal input and output halves each time one group is
                // shown.
                scGroupPoint.SplitterDistance = scGroupPoint.Size.Width / 2;
                pnlAlert.Visible = true;
                pnlLabel.Visible = true;
                pnlConfirm.Visible = false;
            }
            else
            {
                // With several groups selected, pnlGroupSettings keeps the visibility it already
                // had. Only the label panel is hidden and the confirm panel shown.
                scMainDoc.Panel2Collapsed = true;
                pnlAlert.Visible = true;
                pnlLabel.Visible = false;
                pnlConfirm.Visible = true;
            }
        }

         /// <summary>
         /// Counts the outputs of the group that are loop devices on protocol 4 with common type
         /// 13. A null output list counts as zero.
         /// </summary>
         int contaLampade(int myGruppo)
        {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT == null)
            {
                return 0;
            }
            int it = 0;
            foreach (AnchiseGeneral.T_GroupList_OUT gl in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT)
            {
                // Example: a type 1 output on protocol 4 with common type 13 is counted, while the
                // same output on protocol 3 is not.
                if (gl.A_tipo_OUT != 1)
                {
                    continue;
                }
                if (Convert.ToByte(gl.protocollo_OUT) != 4)
                {
                    continue;
                }
                if (gl.commontype_OUT != 13)
                {
                    continue;
                }
                it++;
            }
            return it;
        }

        void SetModeView()
        {
            if (isInTableViewMode)
            {
                // Labels may have been edited in icon view, so the rows are refreshed before the
                // table is shown.
                UpdateGruppi();
                btnSelectAll.Visible = true;
                btnInverti.Visible = true;
                btnHide.Visible = false;
                sp02.Visible = false;
                dgGruppi.Visible = true;
                listGroup.Visible = false;
                btnOpenMultiprogram.BackgroundImage = Properties.Resources.button_multiprogram;
            }
            else
            {
                btnSelectAll.Visible = false;
                btnInverti.Visible = false;
                sp02.Visible = true;
                btnHide.Visible = true;
                dgGruppi.Visible = false;
                listGroup.Visible = true;
                
                btnOpenMultiprogram.BackgroundImage = Properties.Resources.button_table_view;
            }
        }



        void showMultiprogramSettings()
		{
			// Unlike btnMultiprogram_Click, this leaves updateOnChange on, so the deselection can
			// reach the selection handlers, which save oldRow.
			SelezionaTutti(false);
			isInTableViewMode = !isInTableViewMode;
			SetModeView();
		}

        public void cercaPunto()
        {
            // FormContenitore writes the chosen point into risultato. Index 4 stays -1 when
            // nothing is chosen, and selezionaPunto reads indexes 0 to 4 as cluster, panel,
            // module, loop and point.
            int[] risultato = {-1, -1, -1, -1, -1, -1};
            FormContenitore c = new FormContenitore(ref this._Main, ref this._Ram_Globale, this._A, ref risultato);
            // The dialog is given this control's string tables.
            c._DatiGlobali = this._DatiGlobali;
            c.ShowDialog();
            if(risultato[4]>-1)
            {
            if (!selezionaPunto(risultato))
                MessageBox.Show(StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 155, true), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

		/// <summary>
		/// Returns -1 when the point is not enrolled (bit 4 of Enrolled is clear), 0 when it acts
		/// as an input and 1 when it acts as an output. The output test runs second, so a point
		/// that matches both is reported as 1.
		/// </summary>
		public int isPuntoInOut(byte Cluter, byte Panel, byte Modulo, byte Loop, byte Punto)
		{
			int etichetta_valore = -1;
			if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluter].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Device[Punto].CommonLinePrg.Flags.Enrolled, 4))
			{
				byte tipo_classe = 0;
				// The class is derived from the device and its loop's type.
				tipo_classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluter].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Device[Punto], _Ram_Globale.LanCluster[Cluter].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Type);
				// Example: class 2 passes only this input test and returns 0, and class 3 passes
				// only the output test below and returns 1.
				if (tipo_classe == 1 || tipo_classe == 2 || tipo_classe == 4 || tipo_classe == 6 || 11 == _Ram_Globale.LanCluster[Cluter].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Device[Punto].CommonLinePrg.Type)
				{
					etichetta_valore = 0;
				}
				if (tipo_classe == 1 || tipo_classe == 3 || tipo_classe == 4 || tipo_classe == 5 || 13 == _Ram_Globale.LanCluster[Cluter].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Device[Punto].CommonLinePrg.Type)
				{
					etichetta_valore = 1;
				}
			}
			return etichetta_valore;

		}

		/// <summary>
		/// Finds the first group containing the point, as an input or an output, and selects that
		/// group and the matching entry. Returns false when no group contains it. Any exception is
		/// swallowed and also gives false.
		/// </summary>
		private bool selezionaPunto(int[] coordinate)
		{
			int isInOut = isPuntoInOut(Convert.ToByte(coordinate[0]), Convert.ToByte(coordinate[1]), Convert.ToByte(coordinate[2]), Convert.ToByte(coordinate[3]), Convert.ToByte(coordinate[4]));
			// Counts the groups visited, so it holds the group number of the current ul.
			int idx = 0;
            try
            {
                foreach (AnchiseGeneral.T_MyGroupList ul in _Ram_Globale.LanCluster[coordinate[0]].Nodo[coordinate[1]].MyGrupListIAS)
                {
                    int i = -1;
                    int found = -1;
                    foreach (AnchiseGeneral.T_GroupList_IN g in ul.GroupIN)
                    {
                        i++;
                        // An entry matches on common type, loop, module and device index. The
                        // panel is not compared.
                        if (g.commontype_IN == _Ram_Globale.LanCluster[coordinate[0]].Nodo[coordinate[1]].LoopModulePrg[coordinate[2]].LoopPrg[coordinate[3]].Device[coordinate[4]].CommonLinePrg.Type)
                            if (g.Loop_IN == coordinate[3])
                                if (g.Modulo_IN == coordinate[2])
                                    if (g.indice_IN == coordinate[4])
                                    {
                                        found = i;
                                        break;
                                    }
                    }
                    if (found >= 0)
					{
                        // Converts the group number into the item's list position, which hidden
                        // empty groups can shift.
                        idx = AnchiseFunction.ListIndexof(listGroup, idx);
                        // SelezionaTutti runs with updateOnChange on. The clearing and the new
                        // selection therefore go through groupList_SelectedIndexChanged, which
                        // saves oldRow and loads this group's point lists before its items are
                        // searched.
                        SelezionaTutti(false);
						listGroup.Items[idx].Selected = true;
                        listGroup.Refresh();
                        listGroup.Items[idx].ImageIndex = (listGroup.Items[idx].ImageIndex == 2 || listGroup.Items[idx].ImageIndex == 0 ? 2 : 3);
						foreach (ListViewItem item in listPuntiIn.Items)
							item.Selected = false;

						foreach (ListViewItem item in listPuntiIn.Items)
						{
							// Item Tags hold entry positions, so found is compared with the Tag
							// rather than with the item index.
							if (Convert.ToInt32(item.Tag) == found)
							{
								item.Selected = true;
								listPuntiIn.Items[item.Index].Selected = true;
								listPuntiIn.Select();
                                return true;
							}
						}
					}
					i = -1;
					found = -1;
					foreach (AnchiseGeneral.T_GroupList_OUT g in ul.GroupOUT)
					{
						i++;
						if (g.commontype_OUT == _Ram_Globale.LanCluster[coordinate[0]].Nodo[coordinate[1]].LoopModulePrg[coordinate[2]].LoopPrg[coordinate[3]].Device[coordinate[4]].CommonLinePrg.Type)
							if (g.Loop_OUT == coordinate[3])
								if (g.Modulo_OUT == coordinate[2])
									if (g.indice_OUT == coordinate[4])
									{
										found = i;
										break;
									}
					}
					if (found >= 0)
					{
                        idx = AnchiseFunction.ListIndexof(listGroup, idx);
                        SelezionaTutti(false);
                        listGroup.Items[idx].Selected = true;
                        listGroup.Refresh();
                        listGroup.Items[idx].ImageIndex = (listGroup.Items[idx].ImageIndex == 2 || listGroup.Items[idx].ImageIndex == 0 ? 2 : 3);
                        foreach (ListViewItem item in listPuntiIn.Items)
							item.Selected = false;

						foreach (ListViewItem item in listPuntOut.Items)
						{
							if (Convert.ToInt32(item.Tag) == found)
							{
								item.Selected = true;
								item.ImageIndex = (item.ImageIndex == 2 || item.ImageIndex == 0 ? 2 : 3);
								listPuntOut.Items[item.Index].Selected = true;
								listPuntOut.Select();
                                return true;
							}
						}
						// Once an output match is found, the search ends here even if no visible
						// item carries it, and false is returned.
						break;
					}
					idx++;
				}
            }
            catch(Exception)
            {
            }
            return false;
		}

		/// <summary>
		/// Restores the normal panels and colours and closes the link. The timer is stopped last.
		/// </summary>
		void switchOffRealtime()
		{
			btnRealtime.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
            btnRealtime.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            pnlLegend.Visible = false;
            DisplaySettings(listGroup.SelectedItems.Count);
			pnlNoSelect.Visible = (listGroup.SelectedItems.Count == 0);
			setOFFRealTime();
			isInRealTimeMode = false;			
			// Closes the AnchiseComm link created when real-time mode started.
			_Comm.close();
			timer1.Stop();
            timer1.Enabled = false;
		}

		private void btnAutoAlarmDelay_Click(object sender, System.EventArgs e)
		{
            // Shows a fixed localized message in a modal dialog.
            FormDialogMessage f = new FormDialogMessage(StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 105, true),0);
			f.ShowDialog();
		}

        private void btnGroupOut_Click(object sender, System.EventArgs e)
        {
            // Opens a modal overview of group outputs for the same cluster and node indexes.
            FormViewGruopList f = new FormViewGruopList(_Main, _Ram_Globale, _A, "ucGruppiIAS");
            f.ShowDialog();
        }

		/// <summary>
		/// Writes the current editor values into every selected group, in both the icon list and
		/// the table. The selection is then cleared with updateOnChange off, so the clearing does
		/// not write the editor back once more.
		/// </summary>
		private void btnApplyAll_Click(object sender, System.EventArgs e)
		{
            foreach (ListViewItem item in listGroup.SelectedItems)
            {
                // In icon view each group number comes from the item's Tag.
                GroupToStruct(Convert.ToInt32(item.Tag));
            }
            foreach (DataGridViewRow row in dgGruppi.SelectedRows)
			{
                try
				{
					// In table view the row index is the group index.
					GroupToStruct(row.Index);
				}
				catch(Exception ex)
				{
                    logger.Warn(ex.Message);
                }
            }
            updateOnChange = false;
            SelezionaTutti(false);
            updateOnChange = true;
            DisplaySettings(dgGruppi.SelectedRows.Count);
        }

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            // Clears the selection with the selection handlers muted, so nothing is written to any
            // group here.
            updateOnChange = false;
            SelezionaTutti(false);
            updateOnChange = true;
            DisplaySettings(dgGruppi.SelectedRows.Count);
        }

		private void groupListView_MouseUp(object sender, MouseEventArgs e)
		{
			ListView lv = (ListView)sender;
			foreach (ListViewItem item in lv.SelectedItems)
			{
				// Every selected item is switched to its selected image after the click.
				item.ImageIndex = (item.ImageIndex == 2 || item.ImageIndex == 0 ? 2 : 3);
            }
            pnlGroupSettings.Focus();
        }

		/// <summary>
		/// Opens the group wizard for the selected group. Its number, from the Tag, is stored in
		/// _A[9], which ScrollToIndex uses to select it again on return. An unreadable Tag falls
		/// back to the list position.
		/// </summary>
		private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			ListView lv = (ListView)sender;
			int wizardElement = -1;
			foreach (ListViewItem item in lv.Items)
			{
				if (item.Selected)
				{
					try
                    {
                        wizardElement = Convert.ToInt32(item.Tag);
                    }
					catch (Exception ex)
                    {
                        logger.Error(ex.Message);
						wizardElement = item.Index;
					}
					
					break;
				}
			}
			// The current dock Tag is pushed on percorso as the way back before the wizard
			// replaces this control.
			_Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
			// When no item is selected, wizardElement stays -1. ScrollToIndex ignores values of 0
			// or below on return.
			_A[9] = wizardElement;
			_Main.A = _A;
			_Main.backElements = wizardElement;
			_Main.AggiungiControl("ucWizardGruppiIAS", "ucGruppiIAS", _A,false);
		}

		private void dgGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dg = (DataGridView)sender;
			int rowIndex = -1;
			if (dg.SelectedRows.Count == 0) { } 
			else
			{
                // The row comes from dgGruppi.CurrentRow, not from e.RowIndex. Unlike the
                // icon-list double-click, backElements is not set here.
                rowIndex = Convert.ToInt32(dgGruppi.CurrentRow.Index);
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _A[9] = rowIndex;
                _Main.A = _A;
                _Main.AggiungiControl("ucWizardGruppiIAS", "ucGruppiIAS", _A, false);
            }
		}

		/// <summary>
		/// Leaving real-time mode comes first, so the settings panel can be shown again. The edits
		/// of the previously shown group (oldRow) are written back before the next group is loaded,
		/// because the editor fields are shared between groups.
		/// </summary>
		private void groupList_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (isInRealTimeMode) switchOffRealtime();
			// updateOnChange is cleared around programmatic selection changes. This stops those
			// changes from saving or loading groups.
			if (!updateOnChange) return;
			ResetIcons();
			ListView lv = (ListView)sender;
            if (lv.SelectedItems.Count <= 0)
            {
                // Deselecting everything saves the last shown group and then forgets it.
                GroupToStruct(oldRow);
                DisplaySettings(lv.SelectedItems.Count);
                oldRow = -1;
            }
			else
			{				
				DisplaySettings(lv.SelectedItems.Count);
				if (lv.SelectedItems.Count == 1)
				{
                    int index = lv.SelectedIndices[0];
					try
                    {
                        // The group number is taken from the Tag, not from the list position. With
                        // empty groups hidden, the two differ.
                        index = Convert.ToInt32(lv.SelectedItems[0].Tag);
                    }
					catch (Exception ex)
                    {
                        logger.Error(ex.Message);
					}
					if ((oldRow >= 0))
					{
						GroupToStruct(oldRow);
						oldRow = index;
					}
					else
						oldRow = index;
					StructToGroup(index);
				}
			}
		}

        void UpdateGroupTable()
		{
			foreach (DataGridViewRow r in dgGruppi.Rows)
			{
				// N° holds one-based text such as "012", so 1 is subtracted to reach group index
				// 11.
				int index = (Convert.ToInt32(r.Cells["N°"].Value) - 1);
				r.Cells["Descrizione"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Label;
			}
		}

		/// <summary>
		/// Saves the previous row before loading the first selected row. Row index equals group
		/// index because the table lists every group in order.
		/// </summary>
		private void dgZone_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				if (!updateOnChange) return;
				DataGridView dg = (DataGridView)sender;
				if (oldRow >= 0)
				{
					if (dg.SelectedRows.Count > 1)
						GroupToStruct(oldRow);
					else
                        GroupToStruct(oldRow);
                    // The label just saved may have changed, so every description cell is
                    // rewritten.
                    UpdateGroupTable();
				}
				if (dg.SelectedRows.Count > 0)
				{
					// With several rows selected, the editor shows the first row's values.
					// btnApplyAll then writes those values to all selected groups.
					StructToGroup(dg.SelectedRows[0].Index);
					oldRow = dg.SelectedRows[0].Index;
					DisplaySettings(dg.SelectedRows.Count);
				}
			}
			catch(Exception ex)
			{
                logger.Error(ex.Message);
            }
		}

        private void btnRealtime_Click(object sender, EventArgs e)
        {
            // The selection is cleared with the handlers active, so the shown group is saved
            // before real-time mode hides the editor.
            SelezionaTutti(false);
            runRealTimeMode(); 
        }

		private void btnHide_Click(object sender, EventArgs e)
        {
            updateOnChange = false;
            SelezionaTutti(false);
            updateOnChange = true;
            DisplaySettings(0);
            cbHideEmpty_Checked = !cbHideEmpty_Checked;
			ResetLoadButton();
			// Rebuilding changes which groups have items and where they sit, which is why the
			// selection was cleared first.
			RiempiListGroup();
		}

		private void btnAttivation_Click(object sender, EventArgs e)
        {
            _Main.switchComandMenu("_Activation", null, null);
        }

        private void btnMultiprogram_Click(object sender, EventArgs e)
        {
            // Real-time colouring targets the active view, so it is switched off before the view
            // changes.
            if (isInRealTimeMode) switchOffRealtime();
            updateOnChange = false;
            SelezionaTutti(false);
            updateOnChange = true;
            DisplaySettings(0);
            isInTableViewMode = !isInTableViewMode;
            SetModeView();
		}

		private void btnEditName_Click(object sender, EventArgs e)
		{

			if (!isInTableViewMode)
			{
				if (this.listGroup.SelectedIndices[0] != 0 || this.listGroup.SelectedIndices[0] != 1)
				{
					// Only moves focus to the name field. The name is saved by GroupToStruct on
					// the next selection change, Apply or teardown.
					txtDescrizione.Focus();
				}
			}
			else
				txtDescrizione.Focus();
		}

		private void btnFind_Click(object sender, EventArgs e)
		{
            cercaPunto();
        }


		private void btnCheck_Click(object sender, EventArgs e)
		{
            updateOnChange = false;
            // Selects every group without loading or saving any. The editor values stay as they
            // are, ready for btnApplyAll.
            SelezionaTutti(true);
            updateOnChange = true;
        }

		private void btnInverti_Click(object sender, EventArgs e)
		{
            updateOnChange = false;
            // The selection is inverted with the handlers muted. DisplaySettings then adjusts the
            // panels to the new count.
            InvertiSelezione(dgGruppi);
			updateOnChange = true;
            DisplaySettings(dgGruppi.SelectedRows.Count);
        }

		/// <summary>
		/// Opens the editor for the double-clicked point. The coordinates are passed through _A,
		/// and _A[9] and backElements keep oldRow so that the group can be selected again on
		/// return. Navigation entries for the target editor are removed from percorso before
		/// opening it, so the path does not pile up repeated entries.
		/// </summary>
		private void listPuntiIn_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			ListView lv = (ListView)sender;
			int wizardElement = 0;
			// listPuntOut shares this handler, so the list's name decides which branch runs.
			if (lv.Name.Contains("PuntiIn"))
			{
				AnchiseGeneral.T_GroupList_IN elem = new AnchiseGeneral.T_GroupList_IN();
				int actionIndex = -1;
				foreach (ListViewItem item in listPuntiIn.Items)
				{
					if (item.Selected)
					{
						if(!item.Tag.ToString().Contains("ACTION-"))
						{
							// oldRow is the group whose points are shown, and the Tag is the
							// entry's position in that group's input list.
							elem = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[oldRow].GroupIN[Convert.ToInt32(item.Tag)];
						}
						else
						{
							// "ACTION-" is 7 characters long, so removing them leaves the action
							// number. Example: "ACTION-12" gives 12.
							actionIndex = Convert.ToInt32(item.Tag.ToString().Remove(0, 7));
						}
						break;
					}					
				}
				if (actionIndex < 0)
				{
					this._A[0] = this._A[0];
					this._A[1] = elem.A_panel_IN;
					this._A[2] = elem.Modulo_IN;
					this._A[3] = elem.Modulo_IN;
					this._A[4] = elem.Loop_IN;
					this._A[8] = elem.indice_IN;
					wizardElement = elem.A_tipo_IN;
					_Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
				}
				else
				{
                    _A[9] = 0;
                    _Main.A = _A;
                    _Main.isQuickNew = 1;
					_Main.backElements = 0;
					_Main.OnOff = 0;
					_Main.pubCommnLine.indice = actionIndex;
					// Type 80 opens the action editor for actionIndex.
					_Main.pubCommnLine.tipo = 80;
					if (_Main.percorso.Last() == "ucAction") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
					// The action editor is opened here. wizardElement 80 matches none of the
					// branches below, so no second editor opens.
					_Main.AggiungiControl("ucAction", "", _A,false);
					this._A[0] = this._A[0];
					this._A[1] = this._A[1];
					this._A[2] = 0;
					this._A[3] = 0;
					this._A[4] = 0;
					this._A[8] = actionIndex;
					wizardElement = 80;
				}
			}

			else if (lv.Name.Contains("PuntOut"))
			{
				AnchiseGeneral.T_GroupList_OUT elem = new AnchiseGeneral.T_GroupList_OUT();

				foreach (ListViewItem item in listPuntOut.Items)
				{
					if (item.Selected)
					{
						elem = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[oldRow].GroupOUT[Convert.ToInt32(item.Tag)];
						break;
					}
				}
				this._A[0] = this._A[0];
				this._A[1] = elem.A_panel_OUT;
				this._A[2] = elem.Modulo_OUT;
				this._A[3] = elem.Modulo_OUT;
				this._A[4] = elem.Loop_OUT;
				this._A[8] = elem.indice_OUT;
				wizardElement = elem.A_tipo_OUT;
				_Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
			}

			// Resets the command-line index after any action editor has been opened with it.
			_Main.pubCommnLine.indice = -1;
            _A[9] = this.oldRow;
			_Main.A = _A;
			_Main.backElements = this.oldRow;

			// Only types 1, 2, 3, 4, 5 and 7 open an editor. Other types open nothing, even though
			// the path entry was already pushed.
			if (wizardElement == 1)
			{
				if (_Main.percorso.Last() == "ucLoop") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
				_Main.AggiungiControl("ucLoop", "", _A,false);
			}
			else if (wizardElement == 2)
			{
				if (_Main.percorso.Last() == "ucNac") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
				_Main.AggiungiControl("ucNac", "", _A,false);
			}
			else if (wizardElement == 3)
			{
				// On models other than PRAESIDIA and PRAESIDIA-ULTRA, type 3 points are edited in
				// ucNac.
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
				{
					if (_Main.percorso.Last() == "ucRele") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
					_Main.AggiungiControl("ucRele", "", _A,false);
				}
				else
				{
						if (_Main.percorso.Last() == "ucNac") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
						_Main.AggiungiControl("ucNac", "", _A, false);
				}
			}
			else if (wizardElement == 4)
			{
				if (_Main.percorso.Last() == "ucIO16") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
				_Main.AggiungiControl("ucIO16", "", _A,false);
			}
			else if (wizardElement == 5)
			{
				if (_Main.percorso.Last() == "ucPsu") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
				_Main.AggiungiControl("ucPsu", "", _A,false);
			}
			else if (wizardElement == 7)
			{
				if (_Main.percorso.Last() == "ucEquationIAS") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
				_Main.AggiungiControl("ucEquationIAS", "", _A,false);
			}
		}

        /// <summary>
        /// Rebuilds the icon list. Each item's Tag holds the zero-based group number. With
        /// hide-empty on, groups with no inputs, outputs or actions are left out, so list positions
        /// no longer equal group numbers.
        /// </summary>
        public void RiempiListGroup()
        {
			listGroup.BeginUpdate();
			listGroup.Items.Clear();
            for (int nGroup = 0; nGroup < 240; nGroup++)
            {
				object[] datiItem = new object[2];
				datiItem[0] = (nGroup + 1).ToString("000");
                // A null or empty label falls back to the localized default name plus the
                // three-digit number. Example: group index 4 becomes the default name followed by
                // 005.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[nGroup].Label != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[nGroup].Label != "")
                    {
                        // Example: label "Hall" at index 4 becomes "Hall (5)".
                        datiItem[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[nGroup].Label + " (" + Convert.ToString(nGroup + 1) + ")";
                    }
                    else
                    {
                        datiItem[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 112, true) + " " + (nGroup + 1).ToString("000");
                    }
                }
                else
                    datiItem[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 112, true) + " " + (nGroup + 1).ToString("000");
                ListViewItem xx;
                // Image 1 marks any group with inputs, outputs or actions. An empty group gets
                // image 0, or is skipped when hide-empty is on.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[nGroup].GroupIN.Count <= 0)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[nGroup].GroupOUT.Count <= 0)
                        if (!(caricaAzioniGruppoIngresso(nGroup)>0))
                        {
                            if (cbHideEmpty_Checked)
                                continue;
                            xx = new ListViewItem(datiItem[1].ToString(), 0);
                        }
                        else
                            xx = new ListViewItem(datiItem[1].ToString(), 1);
                    else
                        xx = new ListViewItem(datiItem[1].ToString(), 1);
                else
                    xx = new ListViewItem(datiItem[1].ToString(), 1);
                xx.Tag = nGroup.ToString();
                listGroup.Items.Add(xx);
            }
            listGroup.EndUpdate();
        }


        /// <summary>
        /// The table always holds all 240 groups. The "N°" column stores one-based numbers as text,
        /// so other code subtracts 1 to get the group index. Sorting is disabled so that row i
        /// stays group i, which SetRealTime and dgZone_SelectionChanged rely on.
        /// </summary>
        public void RiempiTableGroup()
        {
            try
            {
                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataColumn dc = new DataColumn("N°", System.Type.GetType("System.String"));
                DataColumn dc_1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                ds.Tables[0].Columns.Add(dc);
                ds.Tables[0].Columns.Add(dc_1);

                // MAX_NUM_GROUP_IAS sets the row count here, while the other loops in this control
                // use 240 directly.
                for (int i = 0; i < AnchiseGeneral.MAX_NUM_GROUP_IAS; i++)
                {
                    object[] values = new object[2];
                    values[0] = (i + 1).ToString("000");
                    values[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[i].Label;
                    ds.Tables[0].Rows.Add(values);
                }
                dgGruppi.DataSource = ds.Tables[0];
                dgGruppi.MultiSelect = true;
                dgGruppi.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgGruppi.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgGruppi.Columns[0].Width = 50;
                dgGruppi.Columns[1].Width = 200;
                // Only the number column is marked read-only here. The designer already makes the
                // whole grid read-only.
                dgGruppi.Columns[0].ReadOnly = true;
                dgGruppi.AllowUserToDeleteRows = false;
                dgGruppi.AllowUserToResizeRows = false;
                dgGruppi.Columns[0].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, true);
                dgGruppi.Columns[1].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 101, true);
            }
            catch(Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites each row's description from GruppiIAS, using the N° cell to find the group.
        /// </summary>
        void UpdateGruppi()
		{
			foreach (DataGridViewRow r in dgGruppi.Rows)
			{
				int index = (Convert.ToInt32(r.Cells["N°"].Value) - 1);
				r.Cells["Descrizione"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Label;
			}
		}
        #region VARIABILI ASSOCIATE 
		/// <summary>
		/// Public save hook. It writes the editor into the shown group unless AggiornaStruttura is
		/// false or no group is shown.
		/// </summary>
		public void FormToStruct()
		{
			if (!AggiornaStruttura) return;
            if ((oldRow >= 0))
            {
                GroupToStruct(oldRow);
            }
        }

        /// <summary>
        /// Writes the editor fields back into group index. A negative index, meaning no previous
        /// selection, does nothing. Indexes of 240 and above are ignored because only groups 0 to
        /// 239 are editable here.
        /// </summary>
        void GroupToStruct(int index)
        {
            if (index < 0)
            {
            }
            else
            {
                if (index >= 240)
                {
                    return;
                }
                // The label is written even when empty. txtDescrizione accepts at most 20
                // characters.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Label = txtDescrizione.Text;
				// An empty time field leaves the stored time unchanged instead of writing 0.
				// Non-numeric or out-of-range text makes Convert.ToUInt16 throw, because values
				// must fit 0 to 65535.
				if (txtActivation_time.Text!="")
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].activation_time = Convert.ToUInt16(txtActivation_time.Text);
                if (txtDeactivation_time.Text != "")
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].deactivation_time = Convert.ToUInt16(txtDeactivation_time.Text);
                // Convert.ToByte turns the checkbox state into 1 or 0.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Flags.Protected = Convert.ToByte(ckbProtected.Checked);
                // A group with no lamp outputs cannot keep dimming, so the dimmer flag and level
                // are cleared whenever contaLampade finds none.
                if (contaLampade(index) == 0)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Flags.LampDimmer = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Dimming = 0;
                }
                try
                {
                    // The list position can differ from the group number when empty groups are
                    // hidden. If the group has no item, the lookup fails and only the list refresh
                    // is skipped.
                    listGroup.Items[AnchiseFunction.ListIndexof(listGroup, index)].Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Label + " (" + Convert.ToString(index + 1) + ")";
                }
                catch(Exception)
				{
				}
            }
        }

		/// <summary>
		/// Binds four fixed scenario rows to the combo. The text shown comes from Descrizione, and
		/// the selected value is the Indice string "0" to "3".
		/// </summary>
		public void RiempiComboScenario(ref System.Windows.Forms.ComboBox cb)
		{
			System.Data.DataSet _MyDataSet = new System.Data.DataSet();
			_MyDataSet.Tables.Add();
			System.Data.DataColumn dc_Index =
					new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
			System.Data.DataColumn dc_04_016 =
				 new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
			_MyDataSet.Tables[0].Columns.Add(dc_Index);
			_MyDataSet.Tables[0].Columns.Add(dc_04_016);

			object[] values = new object[2];
			values = new object[] { "0", "_Scenario 1" };//scenario 01
			_MyDataSet.Tables[0].Rows.Add(values);
			values = new object[] { "1", "_Scenario 2" };//scenario 02
			_MyDataSet.Tables[0].Rows.Add(values);
			values = new object[] { "2", "_Scenario 3" };//scenario 03
			_MyDataSet.Tables[0].Rows.Add(values);
			values = new object[] { "3", "_Scenario 4" };//scenario 04
			_MyDataSet.Tables[0].Rows.Add(values);
			cb.DataSource = _MyDataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}
        #endregion

        #region STRUCT_TO_FORM & FORM_TO_STRUCT
        /// <summary>
        /// Loads group index into the editor fields and refreshes its assigned inputs and outputs.
        /// inStructTuForm is -1 while fields are being filled and 0 afterwards.
        /// </summary>
        void StructToGroup(int index)
        {
            if (index < 240)
            {
                inStructTuForm = -1;
                // Hides btnGroupOut again for users below the required level, as the constructor
                // does.
                if (!AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                {
                    btnGroupOut.Visible = false;
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Label != null)
                    txtDescrizione.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Label;
				// The order here matters. Setting ckbImpulsiva.Checked fires
				// ckbImpulsiva_CheckedChanged, which overwrites txtDeactivation_time with 65535 or
				// 30. The stored value is therefore written into the field only after the checkbox
				// has been set.
				ckbImpulsiva.Checked = false;
				txtActivation_time.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].activation_time);
				// A deactivation time of 65535 means the group is not impulsive. Any other value
				// is an impulse length, so the checkbox is ticked.
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].deactivation_time != 65535)
					ckbImpulsiva.Checked = true;
				// Example: a stored 120 ticks the box, whose handler writes 30, and this line then
				// replaces it with 120. A stored 65535 leaves the box unticked, and 65535 is
				// written back.
				txtDeactivation_time.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].deactivation_time);
				txtDeactivation_time.Visible = ckbImpulsiva.Checked;
                ckbProtected.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Flags.Protected);
				inStructTuForm = 0;
            }
            else
            {
                // Positions of 240 and above only show the label. Their timers and flags stay out
                // of the editor.
                inStructTuForm = -1;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Label != null)
                    txtDescrizione.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[index].Label;
				inStructTuForm = 0;
			}
            // Both point lists are reloaded for every index, including those of 240 and above.
            caricaListViewIngressoAssegnati(ref listPuntiIn, index);
            caricaListViewUsciteAssegnati(ref listPuntOut, index);
        }

        /// <summary>
        /// Toggles real-time mode. On entry it creates a new AnchiseComm and swaps the settings
        /// panels for the legend. The timer is enabled only if the first poll succeeds; otherwise
        /// the legend shows the disconnected status and no polling starts.
        /// </summary>
        public void runRealTimeMode()
        {
            try
            {
                if (!isInRealTimeMode)
                {
                    btnRealtime.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
                    // A new link object is created on each start, and the previous one is not
                    // reused.
                    _Comm = new AnchiseComm(_Canale);
                    isInRealTimeMode = true;
                    scGroupPoint.Visible = false;
                    pnlGroupSettings.Visible = false;
                    pnlNoSelect.Visible = false;
                    pnlLegend.Visible = true;

                // The first poll runs synchronously on the UI thread before any timer tick.
                if (pollaPoint())
				{
                    // The designer sets no Interval for timer1, so it ticks at the Windows Forms
                    // default of 100 ms.
                    timer1.Enabled = true;
				}
				else
				{
					lblConnectionStatus.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 110, true);
                    pbLogoLegend.BackgroundImage = Properties.Resources.previdia_unconnected;
                }
                }
                else
                {
                    switchOffRealtime();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// The timer is stopped for the whole poll so that a slow link cannot start a second,
        /// overlapping poll on the same channel. It is restarted afterwards even if the poll
        /// failed, so polling keeps retrying.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            timer1.Enabled = false;
            // The result is ignored. A failed poll leaves the last colours on screen.
            if (pollaPoint())
            { }
            timer1.Start();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Opens the link to the panel and reads the 240 group state bytes in one request. Returns
        /// true only when the read returned data and the colours were applied. Any exception closes
        /// the link and returns false, so a failed poll leaves the previous colours on screen.
        /// </summary>
        public bool pollaPoint()
        {
            bool timetogo = false;
            try
            {
                #region Apri Connessione
                byte remoteAddress = 0;
                // Behind a hornet gateway, the connection settings come from the cluster channel
                // at indexCanaleNodo rather than from this node's own channel. The node is then
                // reached through its hornet address. A directly connected node uses address 0.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway)
                {
                    // Address, port, communication type, serial settings and firmware come from
                    // the gateway channel at indexCanaleNodo. The hornetGateway flag is taken from
                    // this node's own channel.
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
                    remoteAddress = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].FirmwareVer;
                    remoteAddress = 0;
                }
                // Each request is retried up to three times before the read counts as failed.
                _Comm._myCanale.MaxTent = 3;
                // A new AnchiseChannel is built on every poll from the settings just copied.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                // The session credentials and the tunneling flag are copied from the RAM image
                // onto the channel.
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;
                // A negative result means the channel could not be opened, and the poll is
                // abandoned without reading.
                if (_Comm.openSenzaClose() < 0)
                {
                    return false;
                }
                #endregion
                // Communication type 4 needs an extra cloud session on top of the channel. A
                // non-zero result from DirectOpen aborts the poll.
                if (_Comm._myCanale.TipoComm == 4)
                {
                    MyCloud cloud_ = new MyCloud();
                    // DirectOpen fills _Comm.channel.Handle by reference.
                    if (cloud_.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token,
                        _Comm.channel.ID_Panel, ref _Comm.channel.Handle) != 0) return false;
                }

                // The reply buffer is sized at 480 bytes, but only the first 240 bytes, one per
                // group, are read by SetRealTime.
                byte[] bufferTem = new byte[480];
                // Real-time mode can be switched off while a poll is pending. This check stops a
                // late poll from repainting colours that setOFFRealTime has just cleared.
                if(isInRealTimeMode)
                if (_Comm.LeggiRegisterObjectIAS(ref bufferTem, 600u, 480, 0, 0, 240, 0, 0, remoteAddress, 4) > 0)
                {
                        timetogo = true;
                        SetRealTime(bufferTem);
                }
                // Returns false when real-time mode was already off or when the read returned 0 or
                // less.
                return timetogo;
            }
            catch (Exception)
            {
                _Comm.close();
                return false;
            }
        }
		public void setOFFRealTime()
        {
            // Neutral colours are restored for every group that has an item. Hidden groups are
            // skipped.
            for (int i = 0; i < 240; i++)
            {
                int indxGruppoByte = AnchiseFunction.ListIndexof(listGroup, i);
                if (indxGruppoByte == -1)
                { continue; }
                listGroup.Items[indxGruppoByte].BackColor = listGroup.BackColor;
                listGroup.Items[indxGruppoByte].ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            }
        }
        /// <summary>
        /// Colours each group from its live state byte: bufferTem[i] holds the state of group i,
        /// for i from 0 to 239. Only bits that are also set in legend are considered. They are
        /// tested from bit 7 down to bit 0, and each matching bit overwrites the colour, so the
        /// lowest matching bit decides the final colour. Example: with legend 23 (binary 00010111)
        /// and a state byte of 5 (bits 0 and 2), bit 2 paints first with pnlBit3 and bit 0 then
        /// repaints with pnlBit1.
        /// </summary>
        public void SetRealTime(byte[] bufferTem)
        {
            // bufferTem must hold at least 240 bytes. pollaPoint passes a 480-byte buffer.
            for (int i = 0; i < 240; i++)
            {
				// The table has one row per group in fixed order, so row i is group i. The icon
				// list can hide empty groups, so it is searched by Tag instead.
				if (isInTableViewMode)
				{
					// flagged stays true once any legend bit matched this group. Later clear bits
					// then no longer reset the row to the neutral colour.
					bool flagged = false;
					// Example: with legend 23 and state 16 (bit 4), bit 4 paints the row in
					// pnlBit5's colours. Bits 2, 1 and 0 are clear, but flagged is already true,
					// so the row keeps that colour.
					for (int bit = 7; bit >= 0; bit--)
					{
						// Bits outside the legend are ignored, so they never colour a row or reset
						// it.
						if (!AnchiseFunction.IsBitSet(this.legend, Convert.ToByte(bit))) continue;
						if (AnchiseFunction.IsBitSet(bufferTem[i], Convert.ToByte(bit)))
						{
							// The legend swatch is found by name, so pnlBit1..pnlBit8 must keep
							// those names. If a swatch is missing, that bit only marks the row as
							// flagged.
							if (this.Controls.Find("pnlBit" + (bit + 1).ToString(), true).Length != 0)
							{
								Panel pnlToColor = (Panel)this.Controls.Find("pnlBit" + (bit + 1).ToString(), true)[0];
								// Rows are only restyled when the colour really changes. This
								// avoids repainting 240 rows on every poll.
								if (dgGruppi.Rows[i].DefaultCellStyle.BackColor != pnlToColor.BackColor)
								{
									dgGruppi.Rows[i].DefaultCellStyle.BackColor = pnlToColor.BackColor;
									dgGruppi.Rows[i].DefaultCellStyle.ForeColor = pnlToColor.ForeColor;
								}
							}
							flagged = true;
						}
						else
						{
							if (!flagged)
							{
								if (dgGruppi.Rows[i].DefaultCellStyle.BackColor != AnchiseGraphics.praesidia_bk_color_light_secondary)
								{
									dgGruppi.Rows[i].DefaultCellStyle.BackColor = AnchiseGraphics.praesidia_bk_color_light_secondary;
									dgGruppi.Rows[i].DefaultCellStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
								}
							}
						}
					}
				}
				else
				{
					// A group hidden by the hide-empty filter has no item and is skipped.
					int indxGruppoByte = AnchiseFunction.ListIndexof(listGroup, i);
					if (indxGruppoByte == -1)
					{ continue; }
					// The item is reset to the neutral colour first, so a state that has cleared
					// since the previous poll does not leave its colour behind.
					listGroup.Items[indxGruppoByte].BackColor = listGroup.BackColor;
					listGroup.Items[indxGruppoByte].ForeColor = AnchiseGraphics.praesidia_font_color_dark;
					// Example: with legend 23 and state 0, no bit matches and the item keeps the
					// neutral colours set just above.
					for (int bit = 7; bit >= 0; bit--)
					{
						if (!AnchiseFunction.IsBitSet(this.legend, Convert.ToByte(bit))) continue;
						if (AnchiseFunction.IsBitSet(bufferTem[i], Convert.ToByte(bit)))
						{
							if (this.Controls.Find("pnlBit" + (bit + 1).ToString(), true).Length != 0)
							{
								Panel pnlToColor = (Panel)this.Controls.Find("pnlBit" + (bit + 1).ToString(), true)[0];
								listGroup.Items[indxGruppoByte].BackColor = pnlToColor.BackColor;
								listGroup.Items[indxGruppoByte].ForeColor = pnlToColor.ForeColor;
							}
						}
					}
				}
            }
        }

		/// <summary>
		/// Saves pending edits to the shown group, stops polling, and records the view mode and
		/// hide-empty choice in FormMain so that the next instance reopens with the same view.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			if (oldRow >= 0)
			{
				if (AggiornaStruttura)
				{
					GroupToStruct(oldRow);
				}
			}
            if (isInRealTimeMode)
            {
                isInRealTimeMode = false;
                timer1.Stop();
                timer1.Enabled = false;
            }
            // Recorded on FormMain so that the constructor of the next instance can restore them.
            _Main.MultiProgram = isInTableViewMode ? 1 : 0;
            _Main.hideEmpty = cbHideEmpty_Checked;
            base.OnHandleDestroyed(e);
		}

		/// <summary>
		/// Runs the same save, stop and record steps as handle destruction when the parent form
		/// closes.
		/// </summary>
		void	ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.OnHandleDestroyed(new EventArgs());
		}

		#region zona public
		private void btnDelete_Click(object sender, EventArgs e)
		{
			EliminaIngressoUscita();
		}

		/// <summary>
		/// Unticking stores 65535, meaning no automatic deactivation. Ticking starts from 30.
		/// StructToGroup relies on this handler running before it writes the stored value.
		/// </summary>
		private void ckbImpulsiva_CheckedChanged(object sender, EventArgs e)
		{
			if (!ckbImpulsiva.Checked)
			{
				txtDeactivation_time.Text = "65535";
			}
			else txtDeactivation_time.Text = "30";
			txtDeactivation_time.Visible = ckbImpulsiva.Checked;
		}

        #endregion

        /// <summary>
        /// Holds the designer components created with it (timer1, the image lists and the tooltip)
        /// so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout, with several points other code depends on. listGroup uses
        /// listImageList for group images 0 to 3, and both point lists use imgLST_Inim_H.
        /// listPuntOut is wired to listPuntiIn_MouseDoubleClick, and btnSelectAll calls
        /// btnCheck_Click. dgGruppi's SelectionChanged goes to dgZone_SelectionChanged. The legend
        /// swatches keep the names pnlBit1 to pnlBit8 that SetRealTime searches for. btnAttivation,
        /// btnFind, btnSelectAll and btnInverti start hidden, and timer1 gets no Interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucGruppiIAS));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.listImageList = new System.Windows.Forms.ImageList(this.components);
            this.dgGruppi = new System.Windows.Forms.DataGridView();
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.lblDescrizione = new System.Windows.Forms.Label();
            this.ckbProtected = new MetroFramework.Controls.MetroCheckBox();
            this.lblProtected = new System.Windows.Forms.Label();
            this.lblDeactivation_time = new System.Windows.Forms.Label();
            this.txtActivation_time = new System.Windows.Forms.TextBox();
            this.scGroupPoint = new System.Windows.Forms.SplitContainer();
            this.listPuntiIn = new System.Windows.Forms.ListView();
            this.imgLST_Inim_H = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblInput = new System.Windows.Forms.Label();
            this.listPuntOut = new System.Windows.Forms.ListView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblOut = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOpenMultiprogram = new System.Windows.Forms.Button();
            this.btnRealtime = new System.Windows.Forms.Button();
            this.btnAttivation = new System.Windows.Forms.Button();
            this.sp01 = new System.Windows.Forms.PictureBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.sp02 = new System.Windows.Forms.PictureBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnInverti = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnlLegend = new System.Windows.Forms.Panel();
            this.lblLegend = new System.Windows.Forms.Label();
            this.pbLogoLegend = new System.Windows.Forms.PictureBox();
            this.flpLegend = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLBit1 = new System.Windows.Forms.Panel();
            this.pnlBit1 = new System.Windows.Forms.Panel();
            this.lblBit1 = new System.Windows.Forms.Label();
            this.pnlLBit2 = new System.Windows.Forms.Panel();
            this.lblBit2 = new System.Windows.Forms.Label();
            this.pnlBit2 = new System.Windows.Forms.Panel();
            this.pnlLBit3 = new System.Windows.Forms.Panel();
            this.pnlBit3 = new System.Windows.Forms.Panel();
            this.lblBit3 = new System.Windows.Forms.Label();
            this.pnlLBit4 = new System.Windows.Forms.Panel();
            this.pnlBit4 = new System.Windows.Forms.Panel();
            this.lblBit4 = new System.Windows.Forms.Label();
            this.pnlLBit5 = new System.Windows.Forms.Panel();
            this.pnlBit5 = new System.Windows.Forms.Panel();
            this.lblBit5 = new System.Windows.Forms.Label();
            this.pnlLBit6 = new System.Windows.Forms.Panel();
            this.pnlBit6 = new System.Windows.Forms.Panel();
            this.lblBit6 = new System.Windows.Forms.Label();
            this.pnlLBit7 = new System.Windows.Forms.Panel();
            this.pnlBit7 = new System.Windows.Forms.Panel();
            this.lblBit7 = new System.Windows.Forms.Label();
            this.pnlLBit8 = new System.Windows.Forms.Panel();
            this.lblBit8 = new System.Windows.Forms.Label();
            this.pnlBit8 = new System.Windows.Forms.Panel();
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlGroupSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.btnGroupOut = new System.Windows.Forms.Button();
            this.btnEditName = new System.Windows.Forms.Button();
            this.imgLabel = new System.Windows.Forms.PictureBox();
            this.pnlAlert = new System.Windows.Forms.Panel();
            this.ckbImpulsiva = new MetroFramework.Controls.MetroCheckBox();
            this.txtDeactivation_time = new System.Windows.Forms.TextBox();
            this.lblActivation_time = new System.Windows.Forms.Label();
            this.imgAlert = new System.Windows.Forms.PictureBox();
            this.pnlProtected = new System.Windows.Forms.Panel();
            this.imgProtected = new System.Windows.Forms.PictureBox();
            this.pnlConfirm = new System.Windows.Forms.Panel();
            this.btnApplyAll = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlNoSelect = new System.Windows.Forms.Panel();
            this.pbArrow1 = new System.Windows.Forms.PictureBox();
            this.lblDclick = new System.Windows.Forms.Label();
            this.lblSelectZone = new System.Windows.Forms.Label();
            this.pbArrow = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.scMainDoc = new System.Windows.Forms.SplitContainer();
            this.listGroup = new System.Windows.Forms.ListView();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgGruppi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scGroupPoint)).BeginInit();
            this.scGroupPoint.Panel1.SuspendLayout();
            this.scGroupPoint.Panel2.SuspendLayout();
            this.scGroupPoint.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).BeginInit();
            this.pnlLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoLegend)).BeginInit();
            this.flpLegend.SuspendLayout();
            this.pnlLBit1.SuspendLayout();
            this.pnlLBit2.SuspendLayout();
            this.pnlLBit3.SuspendLayout();
            this.pnlLBit4.SuspendLayout();
            this.pnlLBit5.SuspendLayout();
            this.pnlLBit6.SuspendLayout();
            this.pnlLBit7.SuspendLayout();
            this.pnlLBit8.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlGroupSettings.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLabel)).BeginInit();
            this.pnlAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAlert)).BeginInit();
            this.pnlProtected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgProtected)).BeginInit();
            this.pnlConfirm.SuspendLayout();
            this.pnlNoSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMainDoc)).BeginInit();
            this.scMainDoc.Panel1.SuspendLayout();
            this.scMainDoc.Panel2.SuspendLayout();
            this.scMainDoc.SuspendLayout();
            this.SuspendLayout();
            // 
            // listImageList
            // 
            this.listImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listImageList.ImageStream")));
            this.listImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.listImageList.Images.SetKeyName(0, "group_empty.gif");
            this.listImageList.Images.SetKeyName(1, "group_fill.gif");
            this.listImageList.Images.SetKeyName(2, "group_empty_selected.gif");
            this.listImageList.Images.SetKeyName(3, "group_fill_selected.gif");
            // 
            // dgGruppi
            // 
            this.dgGruppi.AllowUserToAddRows = false;
            this.dgGruppi.BackgroundColor = System.Drawing.Color.White;
            this.dgGruppi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGruppi.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgGruppi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGruppi.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGruppi.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgGruppi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGruppi.GridColor = System.Drawing.Color.DimGray;
            this.dgGruppi.Location = new System.Drawing.Point(0, 0);
            this.dgGruppi.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgGruppi.Name = "dgGruppi";
            this.dgGruppi.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGruppi.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgGruppi.RowHeadersVisible = false;
            this.dgGruppi.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgGruppi.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgGruppi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGruppi.Size = new System.Drawing.Size(548, 646);
            this.dgGruppi.TabIndex = 21;
            this.dgGruppi.Visible = false;
            this.dgGruppi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGroup_CellDoubleClick);
            this.dgGruppi.SelectionChanged += new System.EventHandler(this.dgZone_SelectionChanged);
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescrizione.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.txtDescrizione.Location = new System.Drawing.Point(31, 54);
            this.txtDescrizione.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDescrizione.MaxLength = 20;
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(230, 26);
            this.txtDescrizione.TabIndex = 36;
            // 
            // lblDescrizione
            // 
            this.lblDescrizione.BackColor = System.Drawing.Color.Transparent;
            this.lblDescrizione.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.lblDescrizione.Location = new System.Drawing.Point(28, 26);
            this.lblDescrizione.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescrizione.Name = "lblDescrizione";
            this.lblDescrizione.Size = new System.Drawing.Size(233, 26);
            this.lblDescrizione.TabIndex = 35;
            this.lblDescrizione.Text = "_Descrizione";
            this.lblDescrizione.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbProtected
            // 
            this.ckbProtected.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbProtected.ForeColor = System.Drawing.Color.DimGray;
            this.ckbProtected.Location = new System.Drawing.Point(31, 30);
            this.ckbProtected.Name = "ckbProtected";
            this.ckbProtected.Size = new System.Drawing.Size(16, 26);
            this.ckbProtected.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbProtected.TabIndex = 178;
            this.ckbProtected.UseSelectable = true;
            // 
            // lblProtected
            // 
            this.lblProtected.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblProtected.ForeColor = System.Drawing.Color.DimGray;
            this.lblProtected.Location = new System.Drawing.Point(54, 30);
            this.lblProtected.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProtected.Name = "lblProtected";
            this.lblProtected.Size = new System.Drawing.Size(234, 26);
            this.lblProtected.TabIndex = 177;
            this.lblProtected.Text = "_Protected";
            this.lblProtected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDeactivation_time
            // 
            this.lblDeactivation_time.BackColor = System.Drawing.Color.Transparent;
            this.lblDeactivation_time.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDeactivation_time.ForeColor = System.Drawing.Color.DimGray;
            this.lblDeactivation_time.Location = new System.Drawing.Point(15, 56);
            this.lblDeactivation_time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDeactivation_time.Name = "lblDeactivation_time";
            this.lblDeactivation_time.Size = new System.Drawing.Size(202, 26);
            this.lblDeactivation_time.TabIndex = 32;
            this.lblDeactivation_time.Text = "_Deactivation_time";
            this.lblDeactivation_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtActivation_time
            // 
            this.txtActivation_time.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtActivation_time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtActivation_time.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtActivation_time.ForeColor = System.Drawing.Color.DimGray;
            this.txtActivation_time.Location = new System.Drawing.Point(222, 27);
            this.txtActivation_time.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtActivation_time.Name = "txtActivation_time";
            this.txtActivation_time.Size = new System.Drawing.Size(39, 26);
            this.txtActivation_time.TabIndex = 31;
            // 
            // scGroupPoint
            // 
            this.scGroupPoint.BackColor = System.Drawing.Color.Transparent;
            this.scGroupPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scGroupPoint.Location = new System.Drawing.Point(0, 0);
            this.scGroupPoint.Name = "scGroupPoint";
            // 
            // scGroupPoint.Panel1
            // 
            this.scGroupPoint.Panel1.AutoScroll = true;
            this.scGroupPoint.Panel1.Controls.Add(this.listPuntiIn);
            this.scGroupPoint.Panel1.Controls.Add(this.panel2);
            // 
            // scGroupPoint.Panel2
            // 
            this.scGroupPoint.Panel2.Controls.Add(this.listPuntOut);
            this.scGroupPoint.Panel2.Controls.Add(this.panel4);
            this.scGroupPoint.Size = new System.Drawing.Size(150, 46);
            this.scGroupPoint.SplitterDistance = 80;
            this.scGroupPoint.TabIndex = 0;
            this.scGroupPoint.Visible = false;
            // 
            // listPuntiIn
            // 
            this.listPuntiIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listPuntiIn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listPuntiIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPuntiIn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.listPuntiIn.ForeColor = System.Drawing.Color.DimGray;
            this.listPuntiIn.HideSelection = false;
            this.listPuntiIn.LargeImageList = this.imgLST_Inim_H;
            this.listPuntiIn.Location = new System.Drawing.Point(0, 28);
            this.listPuntiIn.Name = "listPuntiIn";
            this.listPuntiIn.Size = new System.Drawing.Size(80, 18);
            this.listPuntiIn.TabIndex = 108;
            this.listPuntiIn.UseCompatibleStateImageBehavior = false;
            this.listPuntiIn.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listPuntiIn_MouseDoubleClick);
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
            this.imgLST_Inim_H.Images.SetKeyName(21, "21_device_evac_end.gif");
            this.imgLST_Inim_H.Images.SetKeyName(22, "22_device_mimic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(23, "23_device_loop.gif");
            this.imgLST_Inim_H.Images.SetKeyName(24, "24_device_callpoint.gif");
            this.imgLST_Inim_H.Images.SetKeyName(25, "Talmenex_Evac1.png");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblInput);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(80, 28);
            this.panel2.TabIndex = 215;
            // 
            // lblInput
            // 
            this.lblInput.BackColor = System.Drawing.Color.Transparent;
            this.lblInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInput.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInput.ForeColor = System.Drawing.Color.DimGray;
            this.lblInput.Location = new System.Drawing.Point(0, 0);
            this.lblInput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(80, 28);
            this.lblInput.TabIndex = 115;
            this.lblInput.Text = "_Activate the Group";
            this.lblInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listPuntOut
            // 
            this.listPuntOut.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listPuntOut.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listPuntOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPuntOut.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.listPuntOut.ForeColor = System.Drawing.Color.DimGray;
            this.listPuntOut.HideSelection = false;
            this.listPuntOut.LargeImageList = this.imgLST_Inim_H;
            this.listPuntOut.Location = new System.Drawing.Point(0, 28);
            this.listPuntOut.Name = "listPuntOut";
            this.listPuntOut.Size = new System.Drawing.Size(66, 18);
            this.listPuntOut.TabIndex = 14;
            this.listPuntOut.UseCompatibleStateImageBehavior = false;
            this.listPuntOut.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listPuntiIn_MouseDoubleClick);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.lblOut);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(66, 28);
            this.panel4.TabIndex = 215;
            // 
            // lblOut
            // 
            this.lblOut.BackColor = System.Drawing.Color.Transparent;
            this.lblOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOut.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOut.ForeColor = System.Drawing.Color.DimGray;
            this.lblOut.Location = new System.Drawing.Point(0, 0);
            this.lblOut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(66, 28);
            this.lblOut.TabIndex = 116;
            this.lblOut.Text = "_Activated group";
            this.lblOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnOpenMultiprogram);
            this.flpTitle.Controls.Add(this.btnRealtime);
            this.flpTitle.Controls.Add(this.btnAttivation);
            this.flpTitle.Controls.Add(this.sp01);
            this.flpTitle.Controls.Add(this.btnFind);
            this.flpTitle.Controls.Add(this.btnHide);
            this.flpTitle.Controls.Add(this.sp02);
            this.flpTitle.Controls.Add(this.btnSelectAll);
            this.flpTitle.Controls.Add(this.btnInverti);
            this.flpTitle.Controls.Add(this.btnDelete);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(900, 54);
            this.flpTitle.TabIndex = 213;
            // 
            // btnOpenMultiprogram
            // 
            this.btnOpenMultiprogram.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOpenMultiprogram.BackColor = System.Drawing.Color.Crimson;
            this.btnOpenMultiprogram.BackgroundImage = global::PanelAnchise.Properties.Resources.button_multiprogram;
            this.btnOpenMultiprogram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOpenMultiprogram.FlatAppearance.BorderSize = 0;
            this.btnOpenMultiprogram.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenMultiprogram.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOpenMultiprogram.ForeColor = System.Drawing.Color.White;
            this.btnOpenMultiprogram.Location = new System.Drawing.Point(8, 8);
            this.btnOpenMultiprogram.Name = "btnOpenMultiprogram";
            this.btnOpenMultiprogram.Size = new System.Drawing.Size(40, 40);
            this.btnOpenMultiprogram.TabIndex = 173;
            this.btnOpenMultiprogram.UseVisualStyleBackColor = false;
            this.btnOpenMultiprogram.Click += new System.EventHandler(this.btnMultiprogram_Click);
            // 
            // btnRealtime
            // 
            this.btnRealtime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRealtime.BackColor = System.Drawing.Color.Crimson;
            this.btnRealtime.BackgroundImage = global::PanelAnchise.Properties.Resources.button_realtime;
            this.btnRealtime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRealtime.FlatAppearance.BorderSize = 0;
            this.btnRealtime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRealtime.ForeColor = System.Drawing.Color.DimGray;
            this.btnRealtime.Location = new System.Drawing.Point(54, 8);
            this.btnRealtime.Name = "btnRealtime";
            this.btnRealtime.Size = new System.Drawing.Size(40, 40);
            this.btnRealtime.TabIndex = 178;
            this.btnRealtime.Tag = "2";
            this.btnRealtime.UseVisualStyleBackColor = false;
            this.btnRealtime.Click += new System.EventHandler(this.btnRealtime_Click);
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
            this.btnAttivation.Location = new System.Drawing.Point(100, 8);
            this.btnAttivation.Name = "btnAttivation";
            this.btnAttivation.Size = new System.Drawing.Size(40, 40);
            this.btnAttivation.TabIndex = 179;
            this.btnAttivation.Tag = "2";
            this.btnAttivation.UseVisualStyleBackColor = false;
            this.btnAttivation.Visible = false;
            this.btnAttivation.Click += new System.EventHandler(this.btnAttivation_Click);
            // 
            // sp01
            // 
            this.sp01.BackColor = System.Drawing.Color.Transparent;
            this.sp01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp01.Location = new System.Drawing.Point(146, 8);
            this.sp01.Name = "sp01";
            this.sp01.Size = new System.Drawing.Size(8, 40);
            this.sp01.TabIndex = 176;
            this.sp01.TabStop = false;
            // 
            // btnFind
            // 
            this.btnFind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFind.BackColor = System.Drawing.Color.Crimson;
            this.btnFind.BackgroundImage = global::PanelAnchise.Properties.Resources.button_find;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(160, 8);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(40, 40);
            this.btnFind.TabIndex = 180;
            this.btnFind.Text = " ";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Visible = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnHide
            // 
            this.btnHide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnHide.BackColor = System.Drawing.Color.Crimson;
            this.btnHide.BackgroundImage = global::PanelAnchise.Properties.Resources.button_hide;
            this.btnHide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHide.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnHide.ForeColor = System.Drawing.Color.White;
            this.btnHide.Location = new System.Drawing.Point(206, 8);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(40, 40);
            this.btnHide.TabIndex = 174;
            this.btnHide.UseVisualStyleBackColor = false;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // sp02
            // 
            this.sp02.BackColor = System.Drawing.Color.Transparent;
            this.sp02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp02.Location = new System.Drawing.Point(252, 8);
            this.sp02.Name = "sp02";
            this.sp02.Size = new System.Drawing.Size(8, 40);
            this.sp02.TabIndex = 177;
            this.sp02.TabStop = false;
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
            this.btnSelectAll.Location = new System.Drawing.Point(266, 8);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(40, 40);
            this.btnSelectAll.TabIndex = 169;
            this.btnSelectAll.Tag = "2";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Visible = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnInverti
            // 
            this.btnInverti.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnInverti.BackColor = System.Drawing.Color.Crimson;
            this.btnInverti.BackgroundImage = global::PanelAnchise.Properties.Resources.button_inv_select;
            this.btnInverti.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnInverti.FlatAppearance.BorderSize = 0;
            this.btnInverti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInverti.ForeColor = System.Drawing.Color.DimGray;
            this.btnInverti.Location = new System.Drawing.Point(312, 8);
            this.btnInverti.Name = "btnInverti";
            this.btnInverti.Size = new System.Drawing.Size(40, 40);
            this.btnInverti.TabIndex = 171;
            this.btnInverti.Tag = "2";
            this.btnInverti.UseVisualStyleBackColor = false;
            this.btnInverti.Visible = false;
            this.btnInverti.Click += new System.EventHandler(this.btnInverti_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDelete.BackColor = System.Drawing.Color.Crimson;
            this.btnDelete.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDelete.ForeColor = System.Drawing.Color.Transparent;
            this.btnDelete.Location = new System.Drawing.Point(358, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 40);
            this.btnDelete.TabIndex = 181;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pnlLegend
            // 
            this.pnlLegend.Controls.Add(this.lblLegend);
            this.pnlLegend.Controls.Add(this.pbLogoLegend);
            this.pnlLegend.Controls.Add(this.flpLegend);
            this.pnlLegend.Controls.Add(this.lblConnectionStatus);
            this.pnlLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLegend.Location = new System.Drawing.Point(10, 10);
            this.pnlLegend.Name = "pnlLegend";
            this.pnlLegend.Size = new System.Drawing.Size(332, 626);
            this.pnlLegend.TabIndex = 110;
            this.pnlLegend.Visible = false;
            // 
            // lblLegend
            // 
            this.lblLegend.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLegend.ForeColor = System.Drawing.Color.DimGray;
            this.lblLegend.Location = new System.Drawing.Point(13, 7);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(303, 50);
            this.lblLegend.TabIndex = 4;
            this.lblLegend.Text = "_ Real Time Legend:";
            this.lblLegend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbLogoLegend
            // 
            this.pbLogoLegend.BackgroundImage = global::PanelAnchise.Properties.Resources.previdia_connected;
            this.pbLogoLegend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogoLegend.Location = new System.Drawing.Point(9, 434);
            this.pbLogoLegend.Name = "pbLogoLegend";
            this.pbLogoLegend.Size = new System.Drawing.Size(307, 189);
            this.pbLogoLegend.TabIndex = 7;
            this.pbLogoLegend.TabStop = false;
            // 
            // flpLegend
            // 
            this.flpLegend.Controls.Add(this.pnlLBit1);
            this.flpLegend.Controls.Add(this.pnlLBit2);
            this.flpLegend.Controls.Add(this.pnlLBit3);
            this.flpLegend.Controls.Add(this.pnlLBit4);
            this.flpLegend.Controls.Add(this.pnlLBit5);
            this.flpLegend.Controls.Add(this.pnlLBit6);
            this.flpLegend.Controls.Add(this.pnlLBit7);
            this.flpLegend.Controls.Add(this.pnlLBit8);
            this.flpLegend.Location = new System.Drawing.Point(6, 67);
            this.flpLegend.Name = "flpLegend";
            this.flpLegend.Size = new System.Drawing.Size(323, 331);
            this.flpLegend.TabIndex = 16;
            // 
            // pnlLBit1
            // 
            this.pnlLBit1.Controls.Add(this.pnlBit1);
            this.pnlLBit1.Controls.Add(this.lblBit1);
            this.pnlLBit1.Location = new System.Drawing.Point(3, 3);
            this.pnlLBit1.Name = "pnlLBit1";
            this.pnlLBit1.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit1.TabIndex = 17;
            // 
            // pnlBit1
            // 
            this.pnlBit1.BackColor = System.Drawing.Color.Red;
            this.pnlBit1.ForeColor = System.Drawing.Color.White;
            this.pnlBit1.Location = new System.Drawing.Point(26, 7);
            this.pnlBit1.Name = "pnlBit1";
            this.pnlBit1.Size = new System.Drawing.Size(50, 50);
            this.pnlBit1.TabIndex = 0;
            // 
            // lblBit1
            // 
            this.lblBit1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBit1.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit1.Location = new System.Drawing.Point(93, 7);
            this.lblBit1.Name = "lblBit1";
            this.lblBit1.Size = new System.Drawing.Size(171, 50);
            this.lblBit1.TabIndex = 1;
            this.lblBit1.Text = "label1";
            this.lblBit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit2
            // 
            this.pnlLBit2.Controls.Add(this.lblBit2);
            this.pnlLBit2.Controls.Add(this.pnlBit2);
            this.pnlLBit2.Location = new System.Drawing.Point(3, 73);
            this.pnlLBit2.Name = "pnlLBit2";
            this.pnlLBit2.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit2.TabIndex = 18;
            // 
            // lblBit2
            // 
            this.lblBit2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBit2.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit2.Location = new System.Drawing.Point(93, 6);
            this.lblBit2.Name = "lblBit2";
            this.lblBit2.Size = new System.Drawing.Size(171, 50);
            this.lblBit2.TabIndex = 5;
            this.lblBit2.Text = "label1";
            this.lblBit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBit2
            // 
            this.pnlBit2.BackColor = System.Drawing.Color.Orange;
            this.pnlBit2.ForeColor = System.Drawing.Color.White;
            this.pnlBit2.Location = new System.Drawing.Point(26, 6);
            this.pnlBit2.Name = "pnlBit2";
            this.pnlBit2.Size = new System.Drawing.Size(50, 50);
            this.pnlBit2.TabIndex = 4;
            // 
            // pnlLBit3
            // 
            this.pnlLBit3.Controls.Add(this.pnlBit3);
            this.pnlLBit3.Controls.Add(this.lblBit3);
            this.pnlLBit3.Location = new System.Drawing.Point(3, 143);
            this.pnlLBit3.Name = "pnlLBit3";
            this.pnlLBit3.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit3.TabIndex = 21;
            // 
            // pnlBit3
            // 
            this.pnlBit3.BackColor = System.Drawing.Color.Gold;
            this.pnlBit3.ForeColor = System.Drawing.Color.White;
            this.pnlBit3.Location = new System.Drawing.Point(26, 7);
            this.pnlBit3.Name = "pnlBit3";
            this.pnlBit3.Size = new System.Drawing.Size(50, 50);
            this.pnlBit3.TabIndex = 4;
            // 
            // lblBit3
            // 
            this.lblBit3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBit3.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit3.Location = new System.Drawing.Point(93, 7);
            this.lblBit3.Name = "lblBit3";
            this.lblBit3.Size = new System.Drawing.Size(171, 50);
            this.lblBit3.TabIndex = 5;
            this.lblBit3.Text = "label1";
            this.lblBit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit4
            // 
            this.pnlLBit4.Controls.Add(this.pnlBit4);
            this.pnlLBit4.Controls.Add(this.lblBit4);
            this.pnlLBit4.Location = new System.Drawing.Point(3, 213);
            this.pnlLBit4.Name = "pnlLBit4";
            this.pnlLBit4.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit4.TabIndex = 19;
            // 
            // pnlBit4
            // 
            this.pnlBit4.Location = new System.Drawing.Point(26, 7);
            this.pnlBit4.Name = "pnlBit4";
            this.pnlBit4.Size = new System.Drawing.Size(50, 50);
            this.pnlBit4.TabIndex = 6;
            // 
            // lblBit4
            // 
            this.lblBit4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBit4.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit4.Location = new System.Drawing.Point(93, 7);
            this.lblBit4.Name = "lblBit4";
            this.lblBit4.Size = new System.Drawing.Size(171, 50);
            this.lblBit4.TabIndex = 7;
            this.lblBit4.Text = "label1";
            this.lblBit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit5
            // 
            this.pnlLBit5.Controls.Add(this.pnlBit5);
            this.pnlLBit5.Controls.Add(this.lblBit5);
            this.pnlLBit5.Location = new System.Drawing.Point(3, 283);
            this.pnlLBit5.Name = "pnlLBit5";
            this.pnlLBit5.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit5.TabIndex = 20;
            // 
            // pnlBit5
            // 
            this.pnlBit5.BackColor = System.Drawing.Color.DimGray;
            this.pnlBit5.ForeColor = System.Drawing.Color.White;
            this.pnlBit5.Location = new System.Drawing.Point(26, 7);
            this.pnlBit5.Name = "pnlBit5";
            this.pnlBit5.Size = new System.Drawing.Size(50, 50);
            this.pnlBit5.TabIndex = 8;
            // 
            // lblBit5
            // 
            this.lblBit5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBit5.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit5.Location = new System.Drawing.Point(93, 7);
            this.lblBit5.Name = "lblBit5";
            this.lblBit5.Size = new System.Drawing.Size(171, 50);
            this.lblBit5.TabIndex = 9;
            this.lblBit5.Text = "label1";
            this.lblBit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit6
            // 
            this.pnlLBit6.Controls.Add(this.pnlBit6);
            this.pnlLBit6.Controls.Add(this.lblBit6);
            this.pnlLBit6.Location = new System.Drawing.Point(3, 353);
            this.pnlLBit6.Name = "pnlLBit6";
            this.pnlLBit6.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit6.TabIndex = 20;
            // 
            // pnlBit6
            // 
            this.pnlBit6.Location = new System.Drawing.Point(26, 7);
            this.pnlBit6.Name = "pnlBit6";
            this.pnlBit6.Size = new System.Drawing.Size(50, 50);
            this.pnlBit6.TabIndex = 10;
            // 
            // lblBit6
            // 
            this.lblBit6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBit6.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit6.Location = new System.Drawing.Point(93, 7);
            this.lblBit6.Name = "lblBit6";
            this.lblBit6.Size = new System.Drawing.Size(171, 50);
            this.lblBit6.TabIndex = 11;
            this.lblBit6.Text = "label1";
            this.lblBit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit7
            // 
            this.pnlLBit7.Controls.Add(this.pnlBit7);
            this.pnlLBit7.Controls.Add(this.lblBit7);
            this.pnlLBit7.Location = new System.Drawing.Point(3, 423);
            this.pnlLBit7.Name = "pnlLBit7";
            this.pnlLBit7.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit7.TabIndex = 21;
            // 
            // pnlBit7
            // 
            this.pnlBit7.Location = new System.Drawing.Point(26, 7);
            this.pnlBit7.Name = "pnlBit7";
            this.pnlBit7.Size = new System.Drawing.Size(50, 50);
            this.pnlBit7.TabIndex = 12;
            // 
            // lblBit7
            // 
            this.lblBit7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBit7.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit7.Location = new System.Drawing.Point(93, 7);
            this.lblBit7.Name = "lblBit7";
            this.lblBit7.Size = new System.Drawing.Size(171, 50);
            this.lblBit7.TabIndex = 13;
            this.lblBit7.Text = "label1";
            this.lblBit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit8
            // 
            this.pnlLBit8.Controls.Add(this.lblBit8);
            this.pnlLBit8.Controls.Add(this.pnlBit8);
            this.pnlLBit8.Location = new System.Drawing.Point(3, 493);
            this.pnlLBit8.Name = "pnlLBit8";
            this.pnlLBit8.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit8.TabIndex = 22;
            // 
            // lblBit8
            // 
            this.lblBit8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBit8.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit8.Location = new System.Drawing.Point(93, 6);
            this.lblBit8.Name = "lblBit8";
            this.lblBit8.Size = new System.Drawing.Size(171, 50);
            this.lblBit8.TabIndex = 15;
            this.lblBit8.Text = "label1";
            this.lblBit8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBit8
            // 
            this.pnlBit8.Location = new System.Drawing.Point(26, 6);
            this.pnlBit8.Name = "pnlBit8";
            this.pnlBit8.Size = new System.Drawing.Size(50, 50);
            this.pnlBit8.TabIndex = 14;
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConnectionStatus.ForeColor = System.Drawing.Color.DimGray;
            this.lblConnectionStatus.Location = new System.Drawing.Point(12, 406);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(304, 22);
            this.lblConnectionStatus.TabIndex = 9;
            this.lblConnectionStatus.Text = "_Connected:";
            this.lblConnectionStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.Controls.Add(this.pnlGroupSettings);
            this.pnlLeft.Controls.Add(this.pnlLegend);
            this.pnlLeft.Controls.Add(this.pnlNoSelect);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 54);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(352, 646);
            this.pnlLeft.TabIndex = 214;
            // 
            // pnlGroupSettings
            // 
            this.pnlGroupSettings.AutoScroll = true;
            this.pnlGroupSettings.BackColor = System.Drawing.Color.White;
            this.pnlGroupSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlGroupSettings.Controls.Add(this.pnlLabel);
            this.pnlGroupSettings.Controls.Add(this.pnlAlert);
            this.pnlGroupSettings.Controls.Add(this.pnlProtected);
            this.pnlGroupSettings.Controls.Add(this.pnlConfirm);
            this.pnlGroupSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.pnlGroupSettings.ForeColor = System.Drawing.Color.DimGray;
            this.pnlGroupSettings.Location = new System.Drawing.Point(10, 10);
            this.pnlGroupSettings.Name = "pnlGroupSettings";
            this.pnlGroupSettings.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.pnlGroupSettings.Size = new System.Drawing.Size(332, 626);
            this.pnlGroupSettings.TabIndex = 215;
            this.pnlGroupSettings.Visible = false;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlLabel.Controls.Add(this.btnGroupOut);
            this.pnlLabel.Controls.Add(this.btnEditName);
            this.pnlLabel.Controls.Add(this.imgLabel);
            this.pnlLabel.Controls.Add(this.lblDescrizione);
            this.pnlLabel.Controls.Add(this.txtDescrizione);
            this.pnlLabel.Location = new System.Drawing.Point(13, 8);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(298, 87);
            this.pnlLabel.TabIndex = 121;
            // 
            // btnGroupOut
            // 
            this.btnGroupOut.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupOut.BackgroundImage = global::PanelAnchise.Properties.Resources.button_view;
            this.btnGroupOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupOut.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnGroupOut.ForeColor = System.Drawing.Color.White;
            this.btnGroupOut.Location = new System.Drawing.Point(236, 28);
            this.btnGroupOut.Name = "btnGroupOut";
            this.btnGroupOut.Size = new System.Drawing.Size(24, 24);
            this.btnGroupOut.TabIndex = 171;
            this.btnGroupOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnGroupOut.UseVisualStyleBackColor = false;
            this.btnGroupOut.Click += new System.EventHandler(this.btnGroupOut_Click);
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(236, 55);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(24, 24);
            this.btnEditName.TabIndex = 170;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // imgLabel
            // 
            this.imgLabel.Image = global::PanelAnchise.Properties.Resources.splitter_label;
            this.imgLabel.Location = new System.Drawing.Point(13, 4);
            this.imgLabel.Name = "imgLabel";
            this.imgLabel.Size = new System.Drawing.Size(276, 20);
            this.imgLabel.TabIndex = 64;
            this.imgLabel.TabStop = false;
            // 
            // pnlAlert
            // 
            this.pnlAlert.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAlert.Controls.Add(this.ckbImpulsiva);
            this.pnlAlert.Controls.Add(this.txtActivation_time);
            this.pnlAlert.Controls.Add(this.lblDeactivation_time);
            this.pnlAlert.Controls.Add(this.txtDeactivation_time);
            this.pnlAlert.Controls.Add(this.lblActivation_time);
            this.pnlAlert.Controls.Add(this.imgAlert);
            this.pnlAlert.Location = new System.Drawing.Point(13, 101);
            this.pnlAlert.Name = "pnlAlert";
            this.pnlAlert.Size = new System.Drawing.Size(298, 130);
            this.pnlAlert.TabIndex = 120;
            // 
            // ckbImpulsiva
            // 
            this.ckbImpulsiva.BackColor = System.Drawing.Color.Transparent;
            this.ckbImpulsiva.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbImpulsiva.ForeColor = System.Drawing.Color.DimGray;
            this.ckbImpulsiva.Location = new System.Drawing.Point(25, 84);
            this.ckbImpulsiva.Name = "ckbImpulsiva";
            this.ckbImpulsiva.Size = new System.Drawing.Size(197, 19);
            this.ckbImpulsiva.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbImpulsiva.TabIndex = 178;
            this.ckbImpulsiva.Text = "_Impulsiva";
            this.ckbImpulsiva.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbImpulsiva.UseCustomForeColor = true;
            this.ckbImpulsiva.UseSelectable = true;
            this.ckbImpulsiva.CheckedChanged += new System.EventHandler(this.ckbImpulsiva_CheckedChanged);
            // 
            // txtDeactivation_time
            // 
            this.txtDeactivation_time.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDeactivation_time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeactivation_time.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDeactivation_time.ForeColor = System.Drawing.Color.DimGray;
            this.txtDeactivation_time.Location = new System.Drawing.Point(222, 57);
            this.txtDeactivation_time.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDeactivation_time.Name = "txtDeactivation_time";
            this.txtDeactivation_time.Size = new System.Drawing.Size(39, 26);
            this.txtDeactivation_time.TabIndex = 33;
            // 
            // lblActivation_time
            // 
            this.lblActivation_time.BackColor = System.Drawing.Color.Transparent;
            this.lblActivation_time.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblActivation_time.ForeColor = System.Drawing.Color.DimGray;
            this.lblActivation_time.Location = new System.Drawing.Point(13, 27);
            this.lblActivation_time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblActivation_time.Name = "lblActivation_time";
            this.lblActivation_time.Size = new System.Drawing.Size(204, 26);
            this.lblActivation_time.TabIndex = 30;
            this.lblActivation_time.Text = "_Activation_time";
            this.lblActivation_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imgAlert
            // 
            this.imgAlert.Image = global::PanelAnchise.Properties.Resources.splitter_timer;
            this.imgAlert.Location = new System.Drawing.Point(13, 4);
            this.imgAlert.Name = "imgAlert";
            this.imgAlert.Size = new System.Drawing.Size(275, 20);
            this.imgAlert.TabIndex = 177;
            this.imgAlert.TabStop = false;
            // 
            // pnlProtected
            // 
            this.pnlProtected.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlProtected.Controls.Add(this.imgProtected);
            this.pnlProtected.Controls.Add(this.ckbProtected);
            this.pnlProtected.Controls.Add(this.lblProtected);
            this.pnlProtected.Location = new System.Drawing.Point(13, 237);
            this.pnlProtected.Name = "pnlProtected";
            this.pnlProtected.Size = new System.Drawing.Size(297, 89);
            this.pnlProtected.TabIndex = 215;
            // 
            // imgProtected
            // 
            this.imgProtected.Image = global::PanelAnchise.Properties.Resources.splitter_alert;
            this.imgProtected.Location = new System.Drawing.Point(13, 7);
            this.imgProtected.Name = "imgProtected";
            this.imgProtected.Size = new System.Drawing.Size(275, 20);
            this.imgProtected.TabIndex = 63;
            this.imgProtected.TabStop = false;
            // 
            // pnlConfirm
            // 
            this.pnlConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlConfirm.Controls.Add(this.btnApplyAll);
            this.pnlConfirm.Controls.Add(this.btnCancel);
            this.pnlConfirm.Location = new System.Drawing.Point(13, 332);
            this.pnlConfirm.Name = "pnlConfirm";
            this.pnlConfirm.Size = new System.Drawing.Size(297, 43);
            this.pnlConfirm.TabIndex = 216;
            this.pnlConfirm.Visible = false;
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.BackColor = System.Drawing.Color.Crimson;
            this.btnApplyAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApplyAll.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnApplyAll.ForeColor = System.Drawing.Color.White;
            this.btnApplyAll.Location = new System.Drawing.Point(26, 3);
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.Size = new System.Drawing.Size(115, 35);
            this.btnApplyAll.TabIndex = 60;
            this.btnApplyAll.Text = "_Applica";
            this.btnApplyAll.UseVisualStyleBackColor = false;
            this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Gray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(149, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 35);
            this.btnCancel.TabIndex = 61;
            this.btnCancel.Text = "_Cancella";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlNoSelect
            // 
            this.pnlNoSelect.Controls.Add(this.pbArrow1);
            this.pnlNoSelect.Controls.Add(this.lblDclick);
            this.pnlNoSelect.Controls.Add(this.lblSelectZone);
            this.pnlNoSelect.Controls.Add(this.pbArrow);
            this.pnlNoSelect.Controls.Add(this.pbLogo);
            this.pnlNoSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoSelect.Location = new System.Drawing.Point(10, 10);
            this.pnlNoSelect.Name = "pnlNoSelect";
            this.pnlNoSelect.Size = new System.Drawing.Size(332, 626);
            this.pnlNoSelect.TabIndex = 216;
            // 
            // pbArrow1
            // 
            this.pbArrow1.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_dclick;
            this.pbArrow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbArrow1.Location = new System.Drawing.Point(8, 554);
            this.pbArrow1.Name = "pbArrow1";
            this.pbArrow1.Size = new System.Drawing.Size(82, 114);
            this.pbArrow1.TabIndex = 4;
            this.pbArrow1.TabStop = false;
            // 
            // lblDclick
            // 
            this.lblDclick.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDclick.ForeColor = System.Drawing.Color.DimGray;
            this.lblDclick.Location = new System.Drawing.Point(96, 555);
            this.lblDclick.Name = "lblDclick";
            this.lblDclick.Size = new System.Drawing.Size(233, 114);
            this.lblDclick.TabIndex = 3;
            this.lblDclick.Text = "_or DoubleClick for assign";
            this.lblDclick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectZone
            // 
            this.lblSelectZone.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSelectZone.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectZone.Location = new System.Drawing.Point(3, 74);
            this.lblSelectZone.Name = "lblSelectZone";
            this.lblSelectZone.Size = new System.Drawing.Size(187, 123);
            this.lblSelectZone.TabIndex = 1;
            this.lblSelectZone.Text = "_Select Same Group";
            this.lblSelectZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbArrow
            // 
            this.pbArrow.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_select;
            this.pbArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbArrow.Location = new System.Drawing.Point(193, 3);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new System.Drawing.Size(136, 310);
            this.pbArrow.TabIndex = 0;
            this.pbArrow.TabStop = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.group_logo;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Location = new System.Drawing.Point(8, 285);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(321, 270);
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.scMainDoc);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(900, 700);
            this.pnlMain.TabIndex = 215;
            // 
            // scMainDoc
            // 
            this.scMainDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMainDoc.Location = new System.Drawing.Point(352, 54);
            this.scMainDoc.Name = "scMainDoc";
            this.scMainDoc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMainDoc.Panel1
            // 
            this.scMainDoc.Panel1.Controls.Add(this.dgGruppi);
            this.scMainDoc.Panel1.Controls.Add(this.listGroup);
            // 
            // scMainDoc.Panel2
            // 
            this.scMainDoc.Panel2.Controls.Add(this.scGroupPoint);
            this.scMainDoc.Panel2Collapsed = true;
            this.scMainDoc.Size = new System.Drawing.Size(548, 646);
            this.scMainDoc.SplitterDistance = 428;
            this.scMainDoc.TabIndex = 215;
            // 
            // listGroup
            // 
            this.listGroup.BackColor = System.Drawing.Color.White;
            this.listGroup.BackgroundImageTiled = true;
            this.listGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.listGroup.ForeColor = System.Drawing.Color.DimGray;
            this.listGroup.HideSelection = false;
            this.listGroup.LargeImageList = this.listImageList;
            this.listGroup.Location = new System.Drawing.Point(0, 0);
            this.listGroup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listGroup.Name = "listGroup";
            this.listGroup.Size = new System.Drawing.Size(548, 646);
            this.listGroup.TabIndex = 20;
            this.listGroup.TileSize = new System.Drawing.Size(300, 300);
            this.listGroup.UseCompatibleStateImageBehavior = false;
            this.listGroup.SelectedIndexChanged += new System.EventHandler(this.groupList_SelectedIndexChanged);
            this.listGroup.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.groupListView_MouseUp);
            // 
            // ucGruppiIAS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ucGruppiIAS";
            this.Size = new System.Drawing.Size(900, 700);
            this.Tag = "UC_ZONE";
            this.Load += new System.EventHandler(this.ucGruppi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgGruppi)).EndInit();
            this.scGroupPoint.Panel1.ResumeLayout(false);
            this.scGroupPoint.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGroupPoint)).EndInit();
            this.scGroupPoint.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).EndInit();
            this.pnlLegend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoLegend)).EndInit();
            this.flpLegend.ResumeLayout(false);
            this.pnlLBit1.ResumeLayout(false);
            this.pnlLBit2.ResumeLayout(false);
            this.pnlLBit3.ResumeLayout(false);
            this.pnlLBit4.ResumeLayout(false);
            this.pnlLBit5.ResumeLayout(false);
            this.pnlLBit6.ResumeLayout(false);
            this.pnlLBit7.ResumeLayout(false);
            this.pnlLBit8.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlGroupSettings.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLabel)).EndInit();
            this.pnlAlert.ResumeLayout(false);
            this.pnlAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAlert)).EndInit();
            this.pnlProtected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgProtected)).EndInit();
            this.pnlConfirm.ResumeLayout(false);
            this.pnlNoSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.scMainDoc.Panel1.ResumeLayout(false);
            this.scMainDoc.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMainDoc)).EndInit();
            this.scMainDoc.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Group images, as the key names show: 0 empty, 1 filled, 2 empty selected, 3 filled
        /// selected. ResetIcons and SetSelectedIcons swap between these pairs.
        /// </summary>
        private System.Windows.Forms.ImageList listImageList;
        /// <summary>
        /// Shared label editor for whichever group oldRow names.
        /// </summary>
        private System.Windows.Forms.TextBox txtDescrizione;
        private System.Windows.Forms.Label lblDescrizione;
        private System.Windows.Forms.Label lblDeactivation_time;
        /// <summary>
        /// GroupToStruct parses this text with Convert.ToUInt16, so it must hold a number from 0 to
        /// 65535 or be empty.
        /// </summary>
        private System.Windows.Forms.TextBox txtActivation_time;
        /// <summary>
        /// Input points of the shown group. Item Tags are entry positions, or "ACTION-" plus an
        /// action number.
        /// </summary>
        private System.Windows.Forms.ListView listPuntiIn;
        /// <summary>
        /// Output points of the shown group. Item Tags are entry positions in GroupOUT.
        /// </summary>
        private System.Windows.Forms.ListView listPuntOut;
        /// <summary>
        /// Device icons 0 to 25, indexed by the icon numbers the two point-list loaders choose.
        /// Icon 24 marks actions.
        /// </summary>
        private System.Windows.Forms.ImageList imgLST_Inim_H;
        /// <summary>
        /// Table view, with one row per group in fixed order and the N° and Descrizione columns
        /// built by RiempiTableGroup.
        /// </summary>
        private System.Windows.Forms.DataGridView dgGruppi;
        public System.Windows.Forms.Label lblOut;
        public System.Windows.Forms.Label lblInput;
        /// <summary>
        /// Drives repeated polls in real-time mode. It is enabled only after a successful first
        /// poll.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private MetroFramework.Controls.MetroCheckBox ckbProtected;
        private System.Windows.Forms.Label lblProtected;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnOpenMultiprogram;
        private System.Windows.Forms.PictureBox sp01;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.PictureBox sp02;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnInverti;
        private System.Windows.Forms.Panel pnlLegend;
        private System.Windows.Forms.Label lblBit8;
        private System.Windows.Forms.Panel pnlBit8;
        private System.Windows.Forms.Label lblBit7;
        private System.Windows.Forms.Panel pnlBit7;
        private System.Windows.Forms.Label lblBit6;
        private System.Windows.Forms.Panel pnlBit6;
        private System.Windows.Forms.Label lblBit5;
        private System.Windows.Forms.Panel pnlBit5;
        private System.Windows.Forms.Label lblBit4;
        private System.Windows.Forms.Panel pnlBit4;
        private System.Windows.Forms.Label lblBit3;
        private System.Windows.Forms.Panel pnlBit3;
        private System.Windows.Forms.Label lblBit1;
        /// <summary>
        /// SetRealTime finds pnlBit1 to pnlBit8 by name, and their BackColor and ForeColor become
        /// the group colours for bits 0 to 7.
        /// </summary>
        private System.Windows.Forms.Panel pnlBit1;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlAlert;
        private System.Windows.Forms.PictureBox imgAlert;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.PictureBox imgLabel;
        private System.Windows.Forms.FlowLayoutPanel pnlGroupSettings;
        private System.Windows.Forms.Panel pnlProtected;
        private System.Windows.Forms.PictureBox imgProtected;
        /// <summary>
        /// Hidden unless ckbImpulsiva is ticked. It holds 65535 when the group is not impulsive.
        /// </summary>
        private System.Windows.Forms.TextBox txtDeactivation_time;
        private System.Windows.Forms.Label lblActivation_time;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.SplitContainer scGroupPoint;
        private System.Windows.Forms.Panel pnlConfirm;
        private System.Windows.Forms.Button btnApplyAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlNoSelect;
        private System.Windows.Forms.PictureBox pbArrow1;
        private System.Windows.Forms.Label lblDclick;
        private System.Windows.Forms.Label lblSelectZone;
        private System.Windows.Forms.PictureBox pbArrow;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Button btnRealtime;
        private System.Windows.Forms.Button btnAttivation;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.SplitContainer scMainDoc;
        private System.Windows.Forms.ToolTip ttMenuButton;
        /// <summary>
        /// Icon view of the groups. Each item's Tag holds the zero-based group number.
        /// </summary>
        public System.Windows.Forms.ListView listGroup;
        private System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.Label lblConnectionStatus;
        private System.Windows.Forms.PictureBox pbLogoLegend;
        private System.Windows.Forms.FlowLayoutPanel flpLegend;
        private System.Windows.Forms.Panel pnlLBit1;
        private System.Windows.Forms.Panel pnlLBit2;
        private System.Windows.Forms.Label lblBit2;
        private System.Windows.Forms.Panel pnlBit2;
        private System.Windows.Forms.Panel pnlLBit3;
        private System.Windows.Forms.Panel pnlLBit4;
        private System.Windows.Forms.Panel pnlLBit5;
        private System.Windows.Forms.Panel pnlLBit6;
        private System.Windows.Forms.Panel pnlLBit7;
        private System.Windows.Forms.Panel pnlLBit8;
        private System.Windows.Forms.Button btnGroupOut;
        private System.Windows.Forms.Button btnDelete;
        /// <summary>
        /// Toggling it rewrites txtDeactivation_time through ckbImpulsiva_CheckedChanged.
        /// </summary>
        private MetroFramework.Controls.MetroCheckBox ckbImpulsiva;
    }
}
