/*
 * Handles the events of a control that edits the groups of one node,
 * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]], shown either in listGroup or in the dgGruppi grid as
 * isInTableViewMode decides. Selection handlers save the group still on screen with
 * GroupToStruct(oldRow, ...) and then load the next one with StructToGroup, so oldRow must name
 * the group whose values the form shows. Code that changes the selection itself clears
 * updateOnChange around the call, which makes those handlers skip saving and loading.
 * Double-clicks push the current dock tag onto _Main.percorso, store coordinates in _A and open
 * another control through _Main.AggiungiControl.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MetroFramework;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace PanelAnchise
{
    public partial class ucGruppi : UserControl {
        /// <summary>
        /// Switches the visible controls between grid and list view. The grid branch first calls
        /// UpdateGruppi so descriptions edited in list view appear in the grid. Select-all and
        /// invert act only on the grid, while hide-empty and find act only on the list, so each
        /// pair is shown in one mode only. The multiprogram button's image changes with the mode.
        /// </summary>
        void SetModeView() {
            if (isInTableViewMode) {
                UpdateGruppi();
                btnSelectAll.Visible = true;
                btnInverti.Visible = true;
                btnHide.Visible = false;
                btnFind.Visible = false;
                sp02.Visible = false;
                dgGruppi.Visible = true;
                listGroup.Visible = false;

                btnOpenMultiprogram.BackgroundImage = Properties.Resources.button_multiprogram;
            }
            else
            {
                btnSelectAll.Visible = false;
                btnInverti.Visible = false;
                
                btnFind.Visible = true;
                sp02.Visible = true;
                btnHide.Visible = true;

                dgGruppi.Visible = false;
                listGroup.Visible = true;

                btnOpenMultiprogram.BackgroundImage = Properties.Resources.button_table_view;
            }
        }
        /// <summary>
        /// Toggles the view like btnMultiprogram_Click, but it does not turn off real time and does
        /// not clear updateOnChange around SelezionaTutti(false), so any selection events that call
        /// raises are handled normally.
        /// </summary>
        void showMultiprogramSettings() {
            SelezionaTutti(false);
            isInTableViewMode = !isInTableViewMode;

            SetModeView();
        }
        /// <summary>
        /// Lets the user pick a point in a modal FormContenitore, then selects the group and the
        /// row that hold it; a warning is shown when selezionaPunto finds no match.
        /// </summary>
        public void cercaPunto() {
            // selezionaPunto reads indices 0 to 4 as cluster, panel, module, loop and point; the
            // dialog fills them through the ref argument.
            int[] coordinate = {-1, -1, -1, -1, -1, -1 }; // cerca punto
            FormContenitore ccPunti = new FormContenitore(ref _Main, ref _Ram_Globale, _A, ref coordinate);
            ccPunti._DatiGlobali = _DatiGlobali;
            ccPunti.ShowDialog();
            if (coordinate[4] > -1) {  // esce se non ci sono rilevatori selezionati
                if (!selezionaPunto(coordinate))  // non è possibile selezionare il problematico
                    MessageBox.Show(StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 155, true),"", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Classifies a device: -1 when bit 4 of its Enrolled flags is clear or no rule matches, 0
        /// when the first test matches and 1 when the second matches. The second test runs last and
        /// overwrites the first, so classes 1 and 4 end as 1. Example: class 2 gives 0, class 4
        /// gives 1, and class 7 on a device that is neither CBU nor SAB gives -1.
        /// </summary>
        public int isPuntoInOut(byte Cluter, byte Panel,byte Modulo, byte Loop,byte Punto) {
            int result = -1; // non è in ne in in ne in out
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluter].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Device[Punto].CommonLinePrg.Flags.Enrolled, 4)) {
                byte inuse = 0;
                // determino se è utilizzabile in IN
                inuse = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluter].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Device[Punto], _Ram_Globale.LanCluster[Cluter].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Type);
                // se è un rilevatore tossico o un monitor tossico o un rilevatore tecnologico o un rilevatore a passata VESDA NO non può essere usato come in
                if ((inuse == 1) ||
                   (inuse == 2) ||
                   (inuse == 4) ||
                   (inuse == 6) ||
                   (_Ram_Globale.LanCluster[Cluter].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Device[Punto].CommonLinePrg.Type == (int)enPeriferiche.CBU))
                {
                    result = 0;
                }
                // se è un pulsante, un SEU o un modulo tecnologico o un teste NTC può essere usato come out
                if ((inuse == 1) ||
                   (inuse == 3) ||
                   (inuse == 4) ||
                   (inuse == 5) ||
                   (_Ram_Globale.LanCluster[Cluter].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Device[Punto].CommonLinePrg.Type == (int)enPeriferiche.SAB))
                {
                    result = 1;
                }
            }

            return result;
        }
        /// <summary>
        /// Finds the group whose input or output list holds the point at coordinate[0..4], selects
        /// that group in listGroup and the matching row in listPuntiIn or listPuntOut, and returns
        /// true. It returns false when no row matches or when anything inside the try throws. The
        /// Convert.ToByte calls run before the try, so each coordinate must be 0 to 255, or an
        /// OverflowException reaches the caller.
        /// </summary>
        bool selezionaPunto(int[] coordinate) {

            // se è in gruppi di Ingresso evidenzio 
            int pos = isPuntoInOut(System.Convert.ToByte(coordinate[0]), System.Convert.ToByte(coordinate[1]), System.Convert.ToByte(coordinate[2]), System.Convert.ToByte(coordinate[3]), System.Convert.ToByte(coordinate[4]));

            // recupero il gruppo dal quale è gestito il punto trovato
            int index = 0;
            try {
                // Groups are scanned in array order and index counts them; that count is passed to
                // ListIndexof to get the position used on listGroup.Items.
                foreach (AnchiseGeneral.T_MyGroupList x in _Ram_Globale.LanCluster[coordinate[0]].Nodo[coordinate[1]].MyGrupList) {
                    int cont = -1;
                    int ndx = -1;
                    // A match needs the same device type, loop, module and point index; ndx keeps
                    // the match's position inside GroupIN, which the input rows carry as their
                    // Tag.
                    foreach (AnchiseGeneral.T_GroupList_IN gi in x.GroupIN) {
                        cont++;
                        if (gi.commontype_IN == _Ram_Globale.LanCluster[coordinate[0]].Nodo[coordinate[1]].LoopModulePrg[coordinate[2]].LoopPrg[coordinate[3]].Device[coordinate[4]].CommonLinePrg.Type) {
                            if (gi.Loop_IN == coordinate[3]) {
                                if (gi.Modulo_IN == coordinate[2]) {
                                    if (gi.indice_IN == coordinate[4]) {
                                        ndx = cont;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (ndx >= 0) {
                        index = AnchiseFunction.ListIndexof(listGroup,index );
                        SelezionaTutti(false);
                        listGroup.Items[index].Selected = true;
                        listGroup.Refresh();
                        // RiempiListGroup gives icon 0 to groups with no points or actions and
                        // icon 1 to the rest; this maps 0 and 2 to 2 and anything else to 3, so
                        // the highlighted icon keeps that difference.
                        listGroup.Items[index].ImageIndex = listGroup.Items[index].ImageIndex == 2 || listGroup.Items[index].ImageIndex == 0 ? 2 : 3;

                        // DESELEZIONO PUNTI DI INGRESSO
                        foreach (ListViewItem pt in listPuntiIn.Items)
                            pt.Selected = false;

                        foreach (ListViewItem pt in listPuntiIn.Items) {
                            // Rows tagged with the ACTION- prefix are actions, not GroupIN
                            // entries; the && skips them before the Tag is parsed, because
                            // Convert.ToInt32 would throw on such a tag.
                            if (!pt.Tag.ToString().Contains("ACTION-") && System.Convert.ToInt32(pt.Tag) == ndx) {
                                pt.Selected = true;
                                listPuntiIn.Items[pt.Index].Selected = true;
                                listPuntiIn.Select();
                                return true;
                            }
                        }
                    }

                    // The same group is then searched in its output list, so a point found among
                    // the inputs but with no matching row falls through to this search.
                    cont = -1;
                    ndx = -1;
                    foreach (AnchiseGeneral.T_GroupList_OUT go in x.GroupOUT) {
                        cont++;
                        if (go.commontype_OUT == _Ram_Globale.LanCluster[coordinate[0]].Nodo[coordinate[1]].LoopModulePrg[coordinate[2]].LoopPrg[coordinate[3]].Device[coordinate[4]].CommonLinePrg.Type) {
                            if (go.Loop_OUT == coordinate[3]) {
                                if (go.Modulo_OUT == coordinate[2]) {
                                    if (go.indice_OUT == coordinate[4]) {
                                        ndx = cont;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (ndx >= 0) {
                        index = AnchiseFunction.ListIndexof(listGroup, index);
                        SelezionaTutti(false);
                        listGroup.Items[index].Selected = true;
                        listGroup.Refresh();
                        listGroup.Items[index].ImageIndex = listGroup.Items[index].ImageIndex == 2 || listGroup.Items[index].ImageIndex == 0 ? 2 : 3;

                        // DESELEZIONO PUNTI DI INGRESSO
                        foreach (ListViewItem pt in this.listPuntiIn.Items) pt.Selected = false;

                        foreach (ListViewItem pt in listPuntOut.Items) {
                            if (System.Convert.ToInt32(pt.Tag) == ndx) {
                                pt.Selected = true;
                                pt.ImageIndex = pt.ImageIndex == 2 || pt.ImageIndex == 0 ? 2 : 3;
                                listPuntOut.Items[pt.Index].Selected = true;
                                listPuntOut.Select();
                                return true;
                            }
                        }
                        // A match among the outputs with no matching row ends the scan, and the
                        // method returns false.
                        break;
                    }
                    index++;
                }
            }
            catch (Exception) {
            }


            return false;
        }
       /// <summary>
       /// Leaves real-time mode. It restores the button colours and the settings panel for the
       /// current list selection, then calls setOFFRealTime, clears the flag, closes _Comm and
       /// stops timer1. groupList_SelectedIndexChanged and btnMultiprogram_Click call it first when
       /// real time is on.
       /// </summary>
       void switchOffRealtime() {
            //inibizione del modalita real time
            btnRealtime.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
            btnRealtime.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            pnlLegend.Visible = false;

            DisplaySettings(listGroup.SelectedItems.Count);
            pnlNoSelect.Visible = listGroup.SelectedItems.Count <= 0;

            setOFFRealTime();
            isInRealTimeMode = false;
            _Comm.close();
            timer1.Stop();
            timer1.Enabled = false;
        }
        /// <summary>
        /// Unchecked writes 65535, the largest value GroupToStruct can store in the UInt16
        /// deactivation_time, and hides the box. Checking resets the box to 30 and shows it,
        /// overwriting any value typed earlier.
        /// </summary>
        void ckbImpulsiva_CheckedChanged(object sender, EventArgs e) {
            if (!ckbImpulsiva.Checked) {
                this.txtDeactivation_time.Text  = "65535";
            } else this.txtDeactivation_time.Text = "30";
            this.txtDeactivation_time.Visible = ckbImpulsiva.Checked;
        }
        /// <summary>
        /// Checking writes 65535 and hides the box and its help button. Unchecking only shows them
        /// again, so the box still reads 65535 until the user edits it.
        /// </summary>
        void ckbAutoAlarmDelay_CheckedChanged(object sender, EventArgs e) {
            if (ckbAutoAlarmDelay.Checked) {
                txtAutoAlarmDelay.Text = "65535";
            } 
            
            txtAutoAlarmDelay.Visible = !ckbAutoAlarmDelay.Checked;
            btnAutoAlarmDelay.Visible = !ckbAutoAlarmDelay.Checked;
        }
        /// <summary>
        /// Shows a localized help message; nothing is written to the group.
        /// </summary>
        private void btnAutoAlarmDelay_Click(object sender, EventArgs e) {
            FormDialogMessage frm = new FormDialogMessage(StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 105, true), 0);
            frm.ShowDialog();
        }
        /// <summary>
        /// Opens the group list dialog modally with the same node context.
        /// </summary>
        void btnGroupOut_Click(object sender, EventArgs e) {
            FormViewGruopList gl = new FormViewGruopList(_Main, _Ram_Globale, _A, "ucGruppi");
            gl.ShowDialog();
        }

        void ckbClusterGroup_CheckedChanged(object sender, EventArgs e) {
            
            // The single & evaluates both sides. The prompt appears only when the box becomes
            // checked and inStructTuForm is not negative, and it names the group at oldRow, so
            // oldRow must point at the shown group. Unchecking does nothing here; GroupToStruct
            // stores the box's state in Flags.ClusterGroup.
            if (ckbClusterGroup.Checked & inStructTuForm>=0) {
                if (MessageBox.Show(StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 129, true) + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[oldRow].Label + " " + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 130, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    rendiGruppodiClusteRete(oldRow);
            }
        }
        void ckbHornetGroup_CheckedChanged(object sender, EventArgs e) {
            // Same pattern as ckbClusterGroup_CheckedChanged, with its own prompt strings and
            // rendiGruppodiRete; the box state goes to Flags.HornetGroup in GroupToStruct.
            if (ckbHornetGroup.Checked & inStructTuForm >= 0){
                if (MessageBox.Show(StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 131, true) + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[oldRow].Label + " " + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 132, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    rendiGruppodiRete(oldRow);
            }
        }
        /// <summary>
        /// Copies the form values, without the description, into every group selected in the list
        /// and every selected grid row. Grid row indices equal group indices because
        /// RiempiTableGroup adds rows in group order and disables sorting. GroupToStruct ignores
        /// indices of 240 and above, so a list item tagged "300" is left unchanged. Errors on grid
        /// rows are logged and skipped, while errors on list items are not caught.
        /// </summary>
        void btnApplyAll_Click(object sender, EventArgs e) {
            foreach (ListViewItem li in listGroup.SelectedItems) {
                GroupToStruct(System.Convert.ToInt32(li.Tag), false);
            }

            foreach (DataGridViewRow r in dgGruppi.SelectedRows){
                try{
                    GroupToStruct(r.Index, false);
                }
                catch(Exception ex) {
                    logger.Warn(ex.Message);
                }
            }
            // The selection is cleared with updateOnChange off, so the selection handlers shown
            // here return early, neither saving the form into oldRow again nor loading another
            // group.
            updateOnChange = false;
            SelezionaTutti(false);
            updateOnChange = true;
            DisplaySettings(dgGruppi.SelectedRows.Count);
        }
        /// <summary>
        /// Discards the edits. This handler does not call GroupToStruct, and the selection handlers
        /// return early while updateOnChange is false, so the form values are not written.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e) {
            updateOnChange = false;
            SelezionaTutti(false);        
            updateOnChange = true;

            DisplaySettings(dgGruppi.SelectedRows.Count);
        }
        /// <summary>
        /// Shows the highlighted icon for each selected item, with the same mapping as in
        /// selezionaPunto, and moves focus to the settings panel.
        /// </summary>
        void groupListView_MouseUp(object sender, MouseEventArgs e) {
            ListView temp = (ListView)sender;
            foreach(ListViewItem li in temp.SelectedItems) {
                li.ImageIndex = li.ImageIndex == 2 || li.ImageIndex == 0 ? 2 : 3;
            }
            this.pnlGroupSettings.Focus();
        }
        /// <summary>
        /// Opens the group wizard for the first selected item. The Tag holds the group index; if it
        /// cannot be parsed, the item's position is used instead, and with nothing selected -1 is
        /// passed. The current dock tag is pushed onto _Main.percorso before navigating, and the
        /// index goes into both _A[9] and _Main.backElements.
        /// </summary>
        void listView1_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListView tempo = (ListView)sender;
            int TempoGruppo = -1;
            foreach (ListViewItem i in tempo.Items) {
                if (i.Selected) {
                    try {
                        TempoGruppo = System.Convert.ToInt32(i.Tag);
                    }
                    catch (Exception ex) {
                        logger.Error(ex.Message);
                        TempoGruppo = i.Index;
                    }
                    break;
                }
            }
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[9] = TempoGruppo;
            _Main.A = _A;
            _Main.backElements = TempoGruppo;
            _Main.AggiungiControl("ucWizardGruppi", "ucGruppi", _A, false);
        }
        /// <summary>
        /// Returns early when no row is selected, then reads the index from dgGruppi.CurrentRow,
        /// which equals the group index because rows follow group order. Unlike the list version,
        /// it leaves _Main.backElements unchanged.
        /// </summary>
        void dgGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            DataGridView tempo = (DataGridView)sender;
            int TempoGruppo = -1;
            if (tempo.SelectedRows.Count == 0) return;
            
            TempoGruppo = System.Convert.ToInt32(dgGruppi.CurrentRow.Index);
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[9] = TempoGruppo;
            _Main.A = _A;
            _Main.AggiungiControl("ucWizardGruppi", "ucGruppi", _A, false);
        }

        void groupList_SelectedIndexChanged(object sender, EventArgs e) {

            // Real time is switched off before the updateOnChange check, so even selection changes
            // made by code end it.
            if (isInRealTimeMode) switchOffRealtime();
            if(!updateOnChange) return;
            ResetIcons();
            ListView tempo = (ListView)sender;
            
            // Emptying the selection saves the group still shown, this time with its description,
            // and clears oldRow; GroupToStruct returns at once when oldRow is already -1.
            if (tempo.SelectedItems.Count <= 0) {
                GroupToStruct(oldRow, true);
                DisplaySettings(tempo.SelectedItems.Count); //nessun loop selezionato
                oldRow = -1;
            }
            else
            {
                // DisplaySettings runs for any count. The save and load below happen only when
                // exactly one item is selected, so with several items selected oldRow keeps its
                // value.
                DisplaySettings(tempo.SelectedItems.Count);
 
                if(tempo.SelectedItems.Count == 1) {
                    // RECUPERO INDICE TRA LV E VETTORE
                    int index = tempo.SelectedIndices[0];
                    try {
                        // The Tag holds the group's array index, which differs from the list
                        // position when empty groups are hidden; if parsing fails, the position
                        // read above is kept.
                        index = System.Convert.ToInt32(tempo.SelectedItems[0].Tag);
                    }
                    catch(Exception ex) {
                        logger.Error(ex.Message);
                    }
                    // The previous group is saved without its description, and only then is the
                    // new one loaded into the form and made oldRow.
                    if (oldRow >= 0) {
                        GroupToStruct(oldRow, false);
                        oldRow = index;
                    }
                    else oldRow = index;

                    StructToGroup(index);
                }
            }
            
           
        }
        /// <summary>
        /// Copies every group label back into the grid's description column after text edits.
        /// </summary>
        void UpdateGroupTable() {
            // dopo che ho aggiornato il testo controllo se la colonna della grid è aggiornata
            foreach (DataGridViewRow r in dgGruppi.Rows) {
                
                // The N° cell holds the one-based number formatted by RiempiTableGroup, so "007"
                // gives row 6. The cell is found by column name, which stays "N°" after the header
                // text is localized.
                int row = System.Convert.ToInt32(r.Cells["N°"].Value) - 1;
                r.Cells["Descrizione"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[row].Label;
                
            }
        }
        /// <summary>
        /// Saves the group shown so far, with its description only when at most one row is now
        /// selected, and refreshes every grid description. It then loads SelectedRows[0] into the
        /// form and makes it oldRow. When the selection becomes empty oldRow keeps its value,
        /// unlike in the list handler. Any exception is logged and the rest of the handler is
        /// skipped.
        /// </summary>
        void dgZone_SelectionChanged(object sender, EventArgs e) {
            try {
                if(!updateOnChange) return;

                DataGridView tempo = (DataGridView)sender;
            
                if(oldRow>= 0) {
                    if(tempo.SelectedRows.Count > 1) GroupToStruct(oldRow, false);
                    else GroupToStruct(oldRow, true);

                    UpdateGroupTable();
                }
                if (tempo.SelectedRows.Count > 0) {
                    StructToGroup(tempo.SelectedRows[0].Index);
                    oldRow = tempo.SelectedRows[0].Index;
                    DisplaySettings(tempo.SelectedRows.Count);
                }
            }
            catch(Exception ex) {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Clears the selection before real time starts; updateOnChange stays set, so any selection
        /// events raised here are handled normally.
        /// </summary>
        void btnRealtime_Click(object sender, EventArgs e) {
            SelezionaTutti(false);
            runRealTimeMode();
        }
        /// <summary>
        /// Toggles the hiding of empty groups and rebuilds the list. The selection is cleared first
        /// with the handlers suppressed and the settings panel reset for zero items;
        /// RiempiListGroup then replaces every item.
        /// </summary>
        void btnHide_Click(object sender, EventArgs e) {

            updateOnChange = false;
            SelezionaTutti(false);
            updateOnChange = true;

            DisplaySettings(0);
            
            cbHideEmpty_Checked = !cbHideEmpty_Checked;
            ResetLoadButton();
            RiempiListGroup();
        }

        void btnAttivation_Click(object sender, EventArgs e) {
            _Main.switchComandMenu("_Activation",null,null);
        }

        void btnMultiprogram_Click(object sender, EventArgs e) {
            // se è attiva il real time la disattivo prima di procedere
            if (isInRealTimeMode) switchOffRealtime();

            // The selection is cleared with the handlers suppressed and the panel reset before the
            // view flips, so the new view opens with nothing selected and no group saved or
            // loaded.
            updateOnChange = false;
            SelezionaTutti(false);
            updateOnChange = true;

            DisplaySettings(0);

            isInTableViewMode = !isInTableViewMode;

            SetModeView();
        }
        /// <summary>
        /// In list view this reads SelectedIndices[0], so an item must be selected, or the indexer
        /// throws.
        /// </summary>
        void btnEditName_Click(object sender, EventArgs e) {

            if(!isInTableViewMode) {
                if (listGroup.SelectedIndices[0] != 0 || !(listGroup.SelectedIndices[0] == 1)) {
                    this.txtDescrizione.Focus();
                }
            }
            else this.txtDescrizione.Focus();
        }
        void btnFind_Click(object sender, EventArgs e) {
            cercaPunto();
        }
        /// <summary>
        /// The track bar and the numeric box mirror each other. Scroll is raised only by user moves
        /// and ValueChanged only on a real change, so the two handlers do not call each other
        /// endlessly.
        /// </summary>
        void tcbDimming_Scroll(object sender, EventArgs e){
            nudDimming.Value = Convert.ToInt32(tcbDimming.Value);
        }
        void nudDimming_ValueChanged(object sender, EventArgs e){
            tcbDimming.Value = Convert.ToInt32(nudDimming.Value);    
        }
        /// <summary>
        /// Reads ckbLampDimmer. Clearing it sets the dimming to 0, which nudDimming_ValueChanged
        /// copies to the track bar.
        /// </summary>
        void ckbDimming_CheckedChanged(object sender, EventArgs e){
            if (!ckbLampDimmer.Checked) {
                nudDimming.Value = 0;
            }
        }
        /// <summary>
        /// Selects every item with the handlers suppressed, so no group is loaded or saved for this
        /// change.
        /// </summary>
        void btnCheck_Click(object sender, EventArgs e) {
            updateOnChange = false;
            SelezionaTutti(true);
            updateOnChange = true;
        }
        /// <summary>
        /// Inverts the grid selection with the handlers suppressed, then refreshes the settings
        /// panel for the new count.
        /// </summary>
        void btnInverti_Click(object sender, EventArgs e) {
            updateOnChange = false;
            InvertiSelezione(dgGruppi);
            updateOnChange = true;

            DisplaySettings(dgGruppi.SelectedRows.Count);

        }
        /// <summary>
        /// Shared by both point lists, which are told apart by the sender's name; only the first
        /// selected row is used. It copies that point's coordinates into _A, then opens the control
        /// that matches its device type.
        /// </summary>
        void listPuntiIn_MouseDoubleClick(object sender, MouseEventArgs e) {

            ListView tempo = (ListView)sender;
            int TipoPunto = 0;
            // gestione punti di ingresso
            if (tempo.Name.Contains("PuntiIn")) {
                AnchiseGeneral.T_GroupList_IN punto = new AnchiseGeneral.T_GroupList_IN();
                int cont = -1;
                foreach (ListViewItem li in listPuntiIn.Items) {
                    if (li.Selected) {

                        if (!li.Tag.ToString().Contains("ACTION-")) {
                            punto = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[oldRow].GroupIN[System.Convert.ToInt32(li.Tag)];
                        }
                        else {
                            // Action rows carry "ACTION-" followed by a number; removing the first
                            // 7 characters leaves the number, so "ACTION-12" gives 12.
                            cont = System.Convert.ToInt32(li.Tag.ToString().Remove(0, 7));
                        }
                        break;
                    }
                }
                // For a point, the entry's panel, module, loop and index are copied into _A, its
                // type picks the target control below, and the dock tag is pushed onto the
                // history.
                if (cont < 0) {
                    _A[0] = _A[0];
                    _A[1] = punto.A_panel_IN;
                    _A[2] = punto.Modulo_IN;
                    _A[3] = punto.Modulo_IN;
                    _A[4] = punto.Loop_IN;
                    _A[8] = punto.indice_IN;
                    TipoPunto = punto.A_tipo_IN;
                    _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                }
                else {
                    // Actions open ucAction here, before the code below sets pubCommnLine.indice
                    // to -1, so the new control is created while indice still holds the action
                    // number. The last history entry is dropped if it is already ucAction; Last
                    // throws if _Main.percorso is empty.
                    _A[9] = 0;
                    _Main.A = _A;
                    _Main.isQuickNew = 1;
                    _Main.backElements = 0;
                    _Main.OnOff = 0;
                    _Main.pubCommnLine.indice = cont;
                    _Main.pubCommnLine.tipo = (int) enAlarmType.ACTION;
                    if (_Main.percorso.Last() == "ucAction") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);

                    _Main.AggiungiControl("ucAction", "", _A, false);
            
                    _A[0] = _A[0];
                    _A[1] = _A[1];
                    // _A is then reset to the node with zero module and loop, and the action
                    // number goes in _A[8].
                    _A[2] = 0;
                    _A[3] = 0;
                    _A[4] = 0;
                    _A[8] = cont;
                    TipoPunto = (int)PeriferichePRG.NR_AZIONE;

                }

            }
            // gestione punti di uscita
            else if (tempo.Name.Contains("PuntOut")) {
                AnchiseGeneral.T_GroupList_OUT punto = new AnchiseGeneral.T_GroupList_OUT();
                foreach (ListViewItem li in listPuntOut.Items) {
                    if (li.Selected) {
                        // The Tag of an output row is its position in GroupOUT of the group at
                        // oldRow.
                        punto = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[oldRow].GroupOUT[System.Convert.ToInt32(li.Tag)];
                        break;
                    }
                }
                _A[0] = _A[0];
                _A[1] = punto.A_panel_OUT;
                _A[2] = punto.Modulo_OUT;
                _A[3] = punto.Modulo_OUT; 
                _A[4] = punto.Loop_OUT; 
                _A[8] = punto.indice_OUT;
                TipoPunto = punto.A_tipo_OUT;
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            }

            // Every path ends here: the current group goes into _A[9] and _Main.backElements.
            // Before opening its target, each branch below drops the last history entry if it
            // already names that control, so the same control is not listed twice in a row.
            _Main.pubCommnLine.indice = -1;
            _A[9] = oldRow;
            _Main.A = _A;
            _Main.backElements = oldRow;

            if(TipoPunto == (int)PeriferichePRG.NR_LOOP) {
                if (_Main.percorso.Last() == "ucLoop") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                _Main.AggiungiControl("ucLoop", "", _A, false);
            }
            else if (TipoPunto == (int)PeriferichePRG.NR_SAB) {
                if (_Main.percorso.Last() == "ucNac") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                _Main.AggiungiControl("ucNac", "", _A, false);

            }
            else if(TipoPunto == (int)PeriferichePRG.NR_RELE) {
                // se sono in un PRAESIDIA o PRAESIDIA-ULTRA allora vado sul relè
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") {
                    // Only the two model strings tested here open ucRele; relays on any other
                    // model open ucNac.
                    if (_Main.percorso.Last() == "ucRele") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                    _Main.AggiungiControl("ucRele", "", _A, false);
                }
                // altrimenti vado suile NAC
                else {
                    if (_Main.percorso.Last() == "ucNac") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                    _Main.AggiungiControl("ucNac", "", _A, false);
                }
            }
            else if(TipoPunto == (int)PeriferichePRG.NR_IO16) {
                if (_Main.percorso.Last() == "ucIO16") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                _Main.AggiungiControl("ucIO16", "", _A, false);

            }
            else if(TipoPunto == (int)PeriferichePRG.NR_PSU) {
                if (_Main.percorso.Last() == "ucPsu") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                _Main.AggiungiControl("ucPsu", "", _A, false);

            }
            else if (TipoPunto == (int)PeriferichePRG.NR_ACTION_LINGIC) {
                if (_Main.percorso.Last() == "ucEquation") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                _Main.AggiungiControl("ucEquation", "", _A, false);
            }

            }
        /// <summary>
        /// Rebuilds listGroup from all 1000 groups of the node. The text is the label plus the
        /// number in brackets, or a localized default plus the number when the label is null or
        /// empty: index 6 with label "Hall" gives "Hall (007)". A group with no input points, no
        /// output points and no input actions gets icon 0 and is skipped when cbHideEmpty_Checked
        /// is set; other groups get icon 1. The Tag keeps the array index, so handlers can map
        /// items back when positions shift.
        /// </summary>
        public void RiempiListGroup()
        {
            listGroup.BeginUpdate();
            listGroup.Items.Clear();
            for (int i = 0; i < 1000; i++) {
                Object[] riga = { "", "" };
                riga[0] = (i + 1).ToString("000");
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label != null) {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label != ""){
                        riga[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label + " (" + (i + 1).ToString("000") + ")";
                    }
                    else {
                        riga[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 112, true) + " " + (i + 1).ToString("000");
                    }
                }
                else riga[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 112, true) + " " + (i + 1).ToString("000");

                ListViewItem item;
                // caricaAzioniGruppoIngresso is only called when both point lists are empty,
                // because && stops at the first false test.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count <= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count <= 0 && caricaAzioniGruppoIngresso(i) <= 0) {
                    if (cbHideEmpty_Checked) continue;
                    item = new ListViewItem(riga[1].ToString(), 0);
                }
                else {
                    item = new ListViewItem(riga[1].ToString(), 1);
                }

                item.Tag = i.ToString();
                listGroup.Items.Add(item);

            }
            listGroup.EndUpdate();
        }
       /// <summary>
       /// Binds dgGruppi to a new two-column table of all 1000 labels in group order, so row index
       /// equals group index; sorting is disabled to keep it that way. Numbers run from "001" to
       /// "1000". Header texts are localized, but the column names stay "N°" and "Descrizione",
       /// which UpdateGruppi and UpdateGroupTable look up. Errors are only logged.
       /// </summary>
       public void RiempiTableGroup()
        {
            try {
                DataSet myDS = new DataSet();

                myDS.Tables.Add();

                DataColumn col01 = new DataColumn("N°", System.Type.GetType("System.String"));
                DataColumn col02 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                myDS.Tables[0].Columns.Add(col01);
                myDS.Tables[0].Columns.Add(col02);

                for (int i = 0; i < 1000; i++) {
                    Object[] riga = { "", "" };
                    riga[0] = ((i + 1).ToString("000"));
                    riga[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label;

                    myDS.Tables[0].Rows.Add(riga);
                }

                dgGruppi.DataSource = (myDS.Tables[0]);
                dgGruppi.MultiSelect = true;

                dgGruppi.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgGruppi.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dgGruppi.Columns[0].Width = 50;
                dgGruppi.Columns[1].Width = 200;

                dgGruppi.Columns[0].ReadOnly = true;
                dgGruppi.AllowUserToDeleteRows = false;
                dgGruppi.AllowUserToResizeRows = false;

                dgGruppi.Columns[0].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, true);
                dgGruppi.Columns[1].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali,101, true);

            }
            catch (Exception ex) {
                logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Same refresh as UpdateGroupTable; SetModeView calls it when the grid becomes visible.
        /// </summary>
        void UpdateGruppi() {
            // dopo che ho aggiornato il testo controllo se la colonna della grid è aggiornata
            foreach (DataGridViewRow r in dgGruppi.Rows) {
                int row = System.Convert.ToInt32(r.Cells["N°"].Value) - 1;
                r.Cells["Descrizione"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[row].Label;
            }
        }
        /// <summary>
        /// Saves the form into the group on screen, without its description, when AggiornaStruttura
        /// is set; nothing happens while no group is shown and oldRow is -1.
        /// </summary>
        public void FormToStruct()  {
            if (!AggiornaStruttura) return;
            if (oldRow >= 0) GroupToStruct(oldRow, false);
        }
        /// <summary>
        /// Writes the form's values into group index of the node. Only indices 0 to 239 are
        /// written; higher ones, which exist in the 1000-row list and grid, return at once. The
        /// description is copied only when updateLabel is true. An empty text box leaves its field
        /// unchanged, while a non-numeric value or one above 65535 makes Convert.ToUInt16 throw.
        /// </summary>
        void GroupToStruct(int index, bool updateLabel = false)  {
            if (index < 0) return;
            if (index >= 240) return;

            if (updateLabel) {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Label = txtDescrizione.Text;
            }
            if (txtActivation_time.Text != "") _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].activation_time = System.Convert.ToUInt16(txtActivation_time.Text);
            if (txtDeactivation_time.Text != "") _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].deactivation_time = System.Convert.ToUInt16(txtDeactivation_time.Text);

            if (txtAutoAlarmDelay.Text != "") _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].AutoAlarmDelay = System.Convert.ToUInt16(txtAutoAlarmDelay.Text);

            // Each check box is stored as 1 when checked and 0 when not.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.HornetGroup = System.Convert.ToByte(ckbHornetGroup.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.ClusterGroup = System.Convert.ToByte(ckbClusterGroup.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.LampFuncTest = Convert.ToByte(ckbLampFuncTest.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.LampBattTest = Convert.ToByte(ckbLampBattTest.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.LampRestMode = Convert.ToByte(ckbLampRestMode.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.force_deactivation = System.Convert.ToByte(ckbCorrelationB.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.LampDimmer = System.Convert.ToByte(ckbLampDimmer.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.Protected = System.Convert.ToByte(ckbProtected.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Dimming = System.Convert.ToByte(nudDimming.Value);
            byte lll = 0;
            // With no scenario selected, the group gets scenario 0, while a null logic mode leaves
            // LogicMode unchanged.
            if (cmbScenario.SelectedValue != null) lll = System.Convert.ToByte(cmbScenario.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].EvacScenario = lll;
            if (cmbLogicMode.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].LogicMode = System.Convert.ToByte(cmbLogicMode.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].DoorHolder = System.Convert.ToByte(ckbDoorHolder.Checked);

            // se non ci sono sirene escludo il dimmeraggio
            if (contaLampade(index) == 0) {
                // This runs after the flags above, so it overrides the dimmer box and the dimming
                // value whenever contaLampade returns 0.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.LampDimmer = 0;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Dimming = 0;
            }
            if (updateLabel) {
                try {
                    // The number here is not padded, so group 7 named "Hall" reads "Hall (7)"
                    // until RiempiListGroup rebuilds it as "Hall (007)"; any failure while
                    // updating the item is ignored.
                    listGroup.Items[AnchiseFunction.ListIndexof(listGroup, index)].Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Label + " (" + System.Convert.ToString(index + 1) + ")";
                }
                catch (Exception) { }
            }
        }


        }
}
