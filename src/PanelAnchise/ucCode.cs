/*
 * Edits the 100 code slots of one panel, picked by _A[0] as cluster and _A[1] as node, inside the
 * repeater table at IndexRepeater of the shared _Ram_Globale structure. The list view shows one
 * item per slot and stores the slot index in each item's Tag. Changing the selection first writes
 * the edit fields back into the previously selected slot (CodeToStruct) and then loads the new
 * slot into them (StructToCode). oldRow always names the slot the fields currently belong to, or
 * -1 when they belong to none. The copy buttons overwrite whole code tables and then rebuild the
 * list. Edits still in the fields are flushed by FormToStruct or when the handle is destroyed;
 * both are skipped when AggiornaStruttura is false.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NLog;
using Point = System.Drawing.Point;

namespace PanelAnchise {
    public partial class ucCode : UserControl {

        /// <summary>
        /// The designer fields are null until InitializeComponent runs, so it must come first.
        /// _DatiGlobali has to be taken from Main before ImpostaLingua and RiempiLevel, because
        /// both look up their display strings in it. The hide-empty flag is copied here so that the
        /// first RiempiListCode call in Load already uses it.
        /// </summary>
        public ucCode(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A) {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;

            ImpostaLingua();
            ImpostaGrafica();

            this.cbHideEmpty_Checked = Main.hideEmpty;
            RiempiLevel(ref this.cmbLevel);
        }

        /// <summary>
        /// Assigning txtCodePanel.Text raises TextChanged, which writes the same value straight
        /// back into Pin_Panel. viewMode still holds its initial "_code" value at this point, so
        /// SetModeView shows the placeholder panel until a slot is picked.
        /// </summary>
        private void ucCode_Load(object sender, EventArgs e) {
            txtCodePanel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Pin_Panel;
            RiempiListCode();
            SetModeView();
            SetButtonCopy();
        }

        /// <summary>
        /// Each label and tooltip is fetched by section and string id from the global string table.
        /// lblCodePanel reuses the same id as lblDigit, so both labels show the same text.
        /// </summary>
        private void ImpostaLingua() {
            this.lblLabel.Text = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 101, true);
            this.lblDigit.Text = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 102, true);
            this.lblLevel.Text = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 103, true);
            this.lblDescCode.Text = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 106, true);
            this.lblCodePanel.Text = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 102, true);
            this.ttMenuButton.SetToolTip(this.btnImportToRepeater, StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 105, true));
            this.ttMenuButton.SetToolTip(this.btnUserCodeCopyToAll, StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 107, true));
            this.ttMenuButton.SetToolTip(this.btnCopyToAll, StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 113, true));
            this.lblSelectCode.Text = StringheFunct.CercaStringa(310, _DatiGlobali.StringheGlobali, 100, true);
        }

        /// <summary>
        /// Applies the shared colours and primary button style to the panels and buttons, then
        /// repaints so the new styles are visible right away.
        /// </summary>
        private void ImpostaGrafica() {
            AnchiseGraphics.SetDefaultColor(this.pnlMain);
            AnchiseGraphics.SetDefaultColor(this.listViewCode);
            AnchiseGraphics.SetDefaultPanelColor(this.pnlCodeSettings);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnCopyToAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnUserCodeCopyToAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnEditName);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnHide);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnShow);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnShow2);
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// The four images pair up as filled (0), empty (1), filled selected (2) and empty selected
        /// (3). This maps each selected variant back to its plain one: 0 or 2 become 0, and 1 or 3
        /// become 1.
        /// </summary>
        private void ResetIcon() {
            foreach (ListViewItem anItem in this.listViewCode.Items) {
                anItem.ImageIndex = (anItem.ImageIndex == 2 || anItem.ImageIndex == 0) ? 0 : 1;
            }
        }

        /// <summary>
        /// "_code" shows the placeholder panel and "_code_selected" shows the edit panel. Any other
        /// value leaves the visibility of both panels unchanged.
        /// </summary>
        private void SetModeView() {
            switch (viewMode) {
                case "_code": {
                        pnlNoSelect.Visible = true;
                        pnlCodeSettings.Visible = false;
                        break;
                    }

                case "_code_selected": {
                        pnlNoSelect.Visible = false;
                        pnlCodeSettings.Visible = true;
                        break;
                    }

                default:
                    break;
            }
        }

        /// <summary>
        /// Import stays hidden, as the designer set it, unless this view edits a repeater table
        /// (IndexRepeater above 0) or shows table 0 of a cluster flagged as repeater. In the first
        /// case the button that copies the panel PIN to every panel is also hidden.
        /// </summary>
        private void SetButtonCopy() {
            if (IndexRepeater > 0) {
                btnImportToRepeater.Visible = true;
                btnUserCodeCopyToAll.Visible = false;
            }
            if (IndexRepeater == 0 && _Ram_Globale.LanCluster[_A[0]].IsRepeater == true) btnImportToRepeater.Visible = true;
        }

        /// <summary>
        /// Overwrites the label, all five digits and the level of all 100 slots of this panel's
        /// IndexRepeater table. The values come from the given cluster, panel and repeater table.
        /// Any exception ends the loop without being reported, and the slots copied before it keep
        /// their new values.
        /// </summary>
        private void CopyCode(byte ClusterOrigine, byte PanelOrigine, byte RepeaterOrigine) {
            try {
                for (int i = 0; i < 100; i++) {
                    this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Label = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciList.CodeOfCode[RepeaterOrigine].Codici[i].Label;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[0] = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciList.CodeOfCode[RepeaterOrigine].Codici[i].Digit[0];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[1] = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciList.CodeOfCode[RepeaterOrigine].Codici[i].Digit[1];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[2] = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciList.CodeOfCode[RepeaterOrigine].Codici[i].Digit[2];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[3] = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciList.CodeOfCode[RepeaterOrigine].Codici[i].Digit[3];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[4] = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciList.CodeOfCode[RepeaterOrigine].Codici[i].Digit[4];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Level = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciList.CodeOfCode[RepeaterOrigine].Codici[i].Level;

                }
            } catch (Exception) {

            }
        }

        /// <summary>
        /// Builds a two-column table holding the string values "0" to "4" and their localized
        /// names, and binds it to the combo box. Because ValueMember is the string column,
        /// SelectedValue is a string. That is why StructToCode sets it with Convert.ToString(Level)
        /// and CodeToStruct parses it back with Convert.ToByte.
        /// </summary>
        private void RiempiLevel(ref ComboBox cb) {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(Codice);
            ds.Tables[0].Columns.Add(Descrizione);

            object[] Linea = new object[2];

            Linea = new object[2];
            Linea[0] = "0";
            Linea[1] = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 108, true); ;
            ds.Tables[0].Rows.Add(Linea);

            Linea = new object[2];
            Linea[0] = "1";
            Linea[1] = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 109, true); ;
            ds.Tables[0].Rows.Add(Linea);

            Linea = new object[2];
            Linea[0] = "2";
            Linea[1] = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 110, true); ;
            ds.Tables[0].Rows.Add(Linea);

            Linea = new object[2];
            Linea[0] = "3";
            Linea[1] = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 111, true); ; ;
            ds.Tables[0].Rows.Add(Linea);

            Linea = new object[2];
            Linea[0] = "4";
            Linea[1] = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 112, true); ; ;
            ds.Tables[0].Rows.Add(Linea);


            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Rebuilds the list from the structure, adding at most one item per slot.
        /// </summary>
        private void RiempiListCode() {
            listViewCode.Items.Clear();
            for (int i = 0; i < 100; i++) {
                object[] Linea = new object[2];
                // The slot number is 1-based and padded to three digits, so slot index 6 gets the
                // fallback name "Codice 007" when its label is null or empty.
                Linea[0] = (i + 1).ToString("000");
                if (string.IsNullOrEmpty(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Label))
                    Linea[1] = "Codice " + (i + 1).ToString("000");
                else
                    Linea[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Label;

                // Only the value 255 counts as unset here. A slot saved from an empty digit field
                // holds 254 in all five digits, so it counts as set unless its level is 0.
                bool empty = true;
                byte level;
                //Cerco se il PIN è stato impostato
                for (int j = 0; j < 5; j++) {
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[j] != 255) {
                        empty = false;
                        break;
                    }
                }
                //E il livello
                level = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Level;

                // With hiding on, empty or level-0 slots get no item at all. `continue` also skips
                // the Tag line, so item positions stop matching slot indices. For example, if
                // slots 0 and 1 are hidden, slot 2 becomes item 0.
                if (empty || level == 0) {
                    if (cbHideEmpty_Checked == false) {
                        listViewCode.Items.Add(Linea[1].ToString(), 1);
                    } else {
                        continue;
                    }
                } else {
                    listViewCode.Items.Add(Linea[1].ToString(), 0);

                }
                // The Tag holds the slot index as text. Selection and ListIndexof rely on it, not
                // on the item's position.
                listViewCode.Items[listViewCode.Items.Count - 1].Tag = i.ToString();
            }
        }

        /// <summary>
        /// Switches the selected item to its selected image: 0 or 2 become 2, and 1 or 3 become 3.
        /// ResetIcon undoes this on the next selection change.
        /// </summary>
        private void listViewCode_MouseUp(object sender, MouseEventArgs e) {
            foreach (ListViewItem anItem in this.listViewCode.SelectedItems) {
                anItem.ImageIndex = (anItem.ImageIndex == 2 || anItem.ImageIndex == 0) ? 2 : 3;
            }
            this.pnlCodeSettings.Focus();
        }

        /// <summary>
        /// ListView raises this event both when an item is deselected and when the next one is
        /// selected, so a click often passes through the empty-selection branch below first.
        /// </summary>
        private void listViewCode_SelectedIndexChanged(object sender, EventArgs e) {
            //Reset delle icone sempre
            ResetIcon();
            ListView list = (System.Windows.Forms.ListView)sender;
            viewMode = "_code";
            if (list.SelectedItems.Count > 0) {

                // The item's position serves only as a fallback. If the Tag cannot be parsed, the
                // error is logged and the position is used as the slot index.
                int listIndex = list.SelectedIndices[0];
                try {
                    listIndex = System.Convert.ToInt32(list.SelectedItems[0].Tag);
                } catch (Exception ex) {
                    logger.Error(ex.Message);
                }

                if (listIndex >= 0) {
                    viewMode = "_code_selected";
                    //Salvataggio del codice precedente selezionato
                    if (oldRow >= 0) {
                        // This save must happen before StructToCode overwrites the fields.
                        // Otherwise the newly loaded values would be written into the old slot.
                        CodeToStruct(oldRow);
                        oldRow = listIndex;
                    } else {
                        oldRow = listIndex;
                    }
                    //Scrittura codice selezionato
                    StructToCode(listIndex);
                }
                // Switches between the edit panel and the placeholder to match the viewMode just
                // chosen.
                SetModeView();
            } else {
                //Salvataggio del codice precedente selezionato
                if (oldRow >= 0) CodeToStruct(oldRow);
                oldRow = -1;

                SetModeView();
            }
        }

        /// <summary>
        /// Both eye buttons share this handler and are told apart by their designer Tag. Each
        /// toggles masking on its own text box.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e) {
            Button Con = (Button)sender;
            switch (Con.Tag.ToString()) {
                case "_digit1":
                    this.txtDigit.UseSystemPasswordChar = !this.txtDigit.UseSystemPasswordChar;
                    break;

                case "_digit2":
                    this.txtCodePanel.UseSystemPasswordChar = !this.txtCodePanel.UseSystemPasswordChar;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Also handles txtCodePanel. A key is accepted only if that single character parses as an
        /// integer, which limits typing to the digits 0 to 9. Character 8, backspace, is let
        /// through so the user can still delete.
        /// </summary>
        private void txtDigit_KeyPress(object sender, KeyPressEventArgs e) {
            int num = 0;
            e.Handled = !int.TryParse(e.KeyChar.ToString(), out num);
            if (e.KeyChar == (char)8)
                e.Handled = false;
        }

        /// <summary>
        /// oldRow is cleared first, so text still in the edit fields is not saved over the copied
        /// table. A repeater table (IndexRepeater above 0) is filled from table 0 of the same
        /// panel. Table 0 of a repeater cluster is filled from table 0 of the cluster and panel
        /// named by RepeaterOf.
        /// </summary>
        private void btnImportToRepeater_Click(object sender, EventArgs e) {
            oldRow = -1;
            if (IndexRepeater > 0) CopyCode(System.Convert.ToByte(_A[0]), System.Convert.ToByte(_A[1]), System.Convert.ToByte(0));
            if (IndexRepeater == 0 && _Ram_Globale.LanCluster[_A[0]].IsRepeater == true) {
                byte ClusterOrigine = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[0]].ClusterPrg[_A[0]].RepeaterOf.Cluster;
                byte PanelOrigine = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[0]].ClusterPrg[_A[0]].RepeaterOf.Panels;
                CopyCode(ClusterOrigine, PanelOrigine, System.Convert.ToByte(0));
            }
            //Aggiorno la vista e riscrivo il primo codice
            RiempiListCode();
            StructToCode(0);
            oldRow = 0;
        }

        /// <summary>
        /// Writes the typed PIN, unpadded, into Pin_Panel of every node: 20 clusters times 49
        /// nodes, or 980 entries. This happens whether or not the node is present. Padding to five
        /// characters happens only in CodeToStruct, and only for this panel.
        /// </summary>
        private void btnAllCodePanel_Click(object sender, EventArgs e) {
            for (int i = 0; i < 20; i++) {
                for (int j = 0; j < 49; j++) {
                    _Ram_Globale.LanCluster[i].Nodo[j].Pin_Panel = txtCodePanel.Text;
                }
            }
        }

        /// <summary>
        /// The pending slot is saved first so the broadcast includes it. Then, for every present
        /// node, table 0 and each repeater table 1 to 14 whose Enrolled flag has bit 0 set are
        /// overwritten with this panel's IndexRepeater table. This panel is included in the loop.
        /// </summary>
        private void btnCopyAll_Click(object sender, EventArgs e) {
            //Importo tutti i codici iniziali per ogni pannello
            try {
                if (oldRow >= 0) CodeToStruct(oldRow);
                oldRow = -1;

                for (int a = 0; a < 20; a++) {
                    for (int p = 0; p < 49; p++) {
                        if (_Ram_Globale.LanCluster[a].Nodo[p].IsPresente == true) {
                            //Clonazione dei codici user per massica e rep 1 
                            for (int i = 0; i < 100; i++) {
                                _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[0].Codici[i].Label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Label;
                                _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[0].Codici[i].Digit[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[0];
                                _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[0].Codici[i].Digit[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[1];
                                _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[0].Codici[i].Digit[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[2];
                                _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[0].Codici[i].Digit[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[3];
                                _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[0].Codici[i].Digit[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[4];
                                _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[0].Codici[i].Level = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Level;

                            }
                            //Riepimento degli altri codici repeater
                            for (int r = 1; r < 15; r++) {
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[a].Nodo[p].Repeater[r].Flag.Enrolled, 0)) {
                                        for (int i = 0; i < 100; i++) {
                                            _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[r].Codici[i].Label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Label;
                                            _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[r].Codici[i].Digit[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[0];
                                            _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[r].Codici[i].Digit[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[1];
                                            _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[r].Codici[i].Digit[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[2];
                                            _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[r].Codici[i].Digit[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[3];
                                            _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[r].Codici[i].Digit[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[4];
                                            _Ram_Globale.LanCluster[a].Nodo[p].CodiciList.CodeOfCode[r].Codici[i].Level = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Level;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception) {
            }
            //Riempio la vista e riscrivo il primo codice
            RiempiListCode();
            StructToCode(0);
            oldRow = 0;
        }

        /// <summary>
        /// Flips whether empty or level-0 slots are listed and rebuilds the items from the
        /// structure. Item positions may shift, but Tags keep naming the right slots.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e) {
            AnchiseFunction.ListSelectAll(this.listViewCode, false);
            cbHideEmpty_Checked = !cbHideEmpty_Checked;
            RiempiListCode();
        }

        /// <summary>
        /// Every keystroke updates Pin_Panel directly. A short PIN such as "12" stays short here
        /// until CodeToStruct pads it with zeros to "12000".
        /// </summary>
        private void txtCodePanel_TextChanged(object sender, EventArgs e) {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Pin_Panel = txtCodePanel.Text;
        }

        private void btnEditName_Click(object sender, EventArgs e) {
            this.txtLabel.Focus();
        }

        /// <summary>
        /// Public flush for the owner, for example before the structure is used elsewhere. It
        /// writes the edit fields back only when a slot is selected and AggiornaStruttura is set.
        /// </summary>
        public void FormToStruct() {
            if (!AggiornaStruttura) return;
            if (oldRow >= 0) {
                CodeToStruct(oldRow);
            }
        }

        /// <summary>
        /// Loads code slot index into the edit fields. Each digit other than 254 or 255 is appended as
        /// its decimal text, so the bytes 4, 0, 7, 254, 254 show as "407".
        /// </summary>
        private void StructToCode(int index) {
            this.txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[index].Label;
            this.txtDigit.Text = "";
            byte level = 0;

            for (int i = 0; i < 5; i++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[index].Digit[i] != 254 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[index].Digit[i] != 255) {
                    this.txtDigit.Text += Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[index].Digit[i]);
                }
            }
            // Matched against the string Indice column of the bound table, so levels 0 to 4 select
            // their localized entry.
            this.cmbLevel.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[index].Level);
            level = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[index].Level;

            //Ritrovo l'indice della vista e imposto
            index = AnchiseFunction.ListIndexof(listViewCode, index);
            if (index >= 0) {
                if (this.txtDigit.Text == "" || level == 0)
                    this.listViewCode.Items[index].ImageIndex = 1;
                else
                    this.listViewCode.Items[index].ImageIndex = 0;
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name. It names the slot to write, which may
        /// differ from the item's position in the list.
        /// </summary>
        private void CodeToStruct(int oldRow) {

            //Ritrovo l'indice della vista
            int index = AnchiseFunction.ListIndexof(listViewCode, oldRow);
            //Aggiungo zero al codice se non è di 5 cifre
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Pin_Panel.Length < 5)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Pin_Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Pin_Panel.PadRight(5, '0');

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[oldRow].Label = txtLabel.Text;
            int len = txtDigit.Text.Length;
            //Salvo solo i digit immessi
            for (int i = 0; i < len; i++) {
                // Each typed character becomes one digit byte, and the rest are filled with 254.
                // For example, "407" is stored as 4, 0, 7, 254, 254, which StructToCode shows
                // again as "407".
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[oldRow].Digit[i] = Convert.ToByte(txtDigit.Text.Substring(i, 1));
            }
            //Imposto i digit vuoti
            if (len < 5) {
                for (int i = len; i < 5; i++) {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[oldRow].Digit[i] = 254;
                }
            }
            // The level is left unchanged when the combo box has no selected value.
            if (this.cmbLevel.SelectedValue != null)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[oldRow].Level = Convert.ToByte(this.cmbLevel.SelectedValue.ToString());

            byte level = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciList.CodeOfCode[IndexRepeater].Codici[oldRow].Level;
            if (index >= 0) {
                // The item text takes the label as typed, even when empty, so the "Codice NNN"
                // fallback only returns on the next RiempiListCode.
                this.listViewCode.Items[index].Text = txtLabel.Text;
                if (this.txtDigit.Text == "" || level == 0)
                    this.listViewCode.Items[index].ImageIndex = 1;
                else
                    this.listViewCode.Items[index].ImageIndex = 0;
            }
        }


        /// <summary>
        /// Saves the slot still in the edit fields when the control's window goes away, unless
        /// AggiornaStruttura was turned off.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e) {
            if (AggiornaStruttura) {
                //Salvataggio del codice precedente selezionato
                if (oldRow >= 0) CodeToStruct(oldRow);
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Sends a closing form through the same save path; base.OnHandleDestroyed also runs as
        /// part of that call.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e) {
            OnHandleDestroyed(new EventArgs());
        }
    }
}
