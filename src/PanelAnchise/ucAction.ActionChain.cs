/*
 * Edits the chain of actions stored for one node (cluster _A[0], node _A[1], repeater
 * IndexRepeater) in _Ram_Globale, where each slot holds a NextAction index that links it to the
 * following slot. The shared field oldRow is the slot shown on the form: the arrow buttons move it
 * forward along NextAction or back to the slot that points to it, always writing the form into the
 * slot being left (FormToStruct) before loading the new one (StructToForm). The other handlers
 * open list and detail dialogs, create and clear slots, fill combo boxes from the node's data, and
 * show or hide the How/For/event-code controls according to the chosen What value, target panel
 * and dialer number type. Before each FormActionList dialog, _Main.pubCommnLine is filled in, so
 * those fields must be set before the dialog is built.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise {
    public partial class ucAction : UserControl {

        #region "Cerca Prossima Libera"

        /// <summary>
        /// Lets the user pick the successor of the current slot in a FormActionList dialog
        /// (ListaDiPuntati 2), seeded with the slot's current NextAction. Whatever _nextAction
        /// holds when the dialog closes is written back into the slot and returned, even if the
        /// user changed nothing; with no current slot (oldRow below 0) the dialog is skipped and -1
        /// is returned.
        /// </summary>
        public int FindFreeNextAction2() {
            int Temp1 = -1;
            #region "Azione precedente se c'è"
            if (oldRow >= 0) {
                int appRow = oldRow;
                // Shared state on _Main describing the item being edited; indice carries the
                // current slot so the dialog is opened in the context of that action.
                _Main.pubCommnLine.cabinet = 0;
                _Main.pubCommnLine.loopModulo = 0;
                _Main.pubCommnLine.loopOnModulo = 0;
                _Main.pubCommnLine.indice = oldRow;
                _Main.pubCommnLine.tipo = (Byte)AnchiseGeneral.TipoComponente.Destinazione_Azioni;
                _Main.pubCommnLine.protocollo = (Byte)AnchiseGeneral.Protocollo_Disp.Bus;
                _Main.pubCommnLine.tipoDevice = (Byte)AnchiseGeneral.TipoDevice.IASB;

                FormActionList myform = new FormActionList(_Ram_Globale, _DatiGlobali, appRow, _Main);
                myform._nextAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].NextAction;
                myform._A = _A;
                myform.OnOff = 0;
                myform.ListaDiPuntati = 2; // da set next
                myform.IndexRepeater = IndexRepeater;
                myform.ShowDialog();
                // The write-back runs after ShowDialog returns, so the chain only changes once the
                // modal dialog is closed.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].NextAction = myform._nextAction;
                Temp1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].NextAction;
            }
            #endregion "Azione precedente se c'è"
            return Temp1;
        }

        #endregion "Cerca Prossima Libera"

        #region "Frecce Avanti Indietro"

        /// <summary>
        /// Steps forward along the chain. Nothing happens when no slot is shown or the current
        /// slot's NextAction is FINE, the end marker.
        /// </summary>
        private void btnAvanti_Click(object sender, EventArgs e) {
            if (oldRow >= 0) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].NextAction != (ushort)AnchiseGeneral.Action_Function.FINE) {
                    FormToStruct(oldRow);
                    // Both this read and the one below use oldRow before it is reassigned, so they
                    // return the same successor; oldRow must be updated last.
                    StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].NextAction);
                    oldRow = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].NextAction;
                }
            }
        }

        /// <summary>
        /// Steps back to the slot whose NextAction points at the current one; on the first slot of
        /// a chain FindPadre finds none and the form stays put.
        /// </summary>
        private void btnIndietro_Click(object sender, EventArgs e) {
            if (oldRow >= 0) {
                int Padre = FindPadre(oldRow);
                if (Padre >= 0) {
                    FormToStruct(oldRow);
                    StructToForm(Padre);
                    oldRow = Padre;
                }
            }
        }

        /// <summary>
        /// Linear scan of slots 0 to 99 for a NextAction equal to the given index; the parameter
        /// hides the oldRow field. The first match wins, e.g. if slots 3 and 8 both point to 7,
        /// FindPadre(7) returns 3; with no match the result is -1.
        /// </summary>
        public int FindPadre(int oldRow) {
            int Temp1 = -1;
            for (int x = 0; x < 100; x++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[x].NextAction == oldRow) {
                    Temp1 = x;
                    break;
                }
            }
            return Temp1;
        }

        #endregion "Frecce Avanti Indietro"

        #region "Combo OBJAction"

        /// <summary>
        /// Fills the combo with every slot of the first 100 whose What is LIBERO. The value is the
        /// 0-based slot index and the text shows the label with a 1-based number, so slot 4
        /// labelled "Ax" appears as "Ax (5)". With no free slot the combo is bound to an empty
        /// table.
        /// </summary>
        public void RiempiAzione(ref ComboBox cb) {
            DataSet dsComune = new DataSet();
            dsComune.Tables.Add();
            DataColumn dc;
            dc = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dc2;
            dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            dsComune.Tables[0].Columns.Add(dc);
            dsComune.Tables[0].Columns.Add(dc2);
            Object[] C = new Object[2];
            for (int x = 0; x < 100; x++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[x].ActionElement.What == (byte)AnchiseGeneral.What_Action_Func.LIBERO) {
                    C = new Object[2];
                    C[0] = x;
                    C[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[x].Label + " (" + Convert.ToString(x + 1) + ")";
                    dsComune.Tables[0].Rows.Add(C);
                }
            }
            // DisplayMember and ValueMember are set after DataSource, matching the column names
            // created above.
            cb.DataSource = dsComune.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Opens the action list in mode 1 (ListaDiPuntati 1) for the current slot, placed at the
        /// position of btnListOBJAction; indice -1 and tipo 0 clear the shared item fields.
        /// </summary>
        private void btnListAction_Click(object sender, EventArgs e) {
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = 0;
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = -1;
            _Main.pubCommnLine.tipo = 0;
            _Main.pubCommnLine.protocollo = (Byte)AnchiseGeneral.Protocollo_Disp.Bus;
            _Main.pubCommnLine.tipoDevice = (Byte)AnchiseGeneral.TipoDevice.IASB;

            FormActionList myform = new FormActionList(_Ram_Globale, _DatiGlobali, oldRow, _Main);
            myform._A = _A;
            myform.OnOff = 0;
            myform.ListaDiPuntati = 1;
            myform.IndexRepeater = IndexRepeater;
            myform.Location = new Point(btnListOBJAction.Left, btnListOBJAction.Top);
            myform.ShowDialog();
        }

        /// <summary>
        /// Same as btnListAction_Click but in mode 3 and with the dialog's delete button made
        /// visible.
        /// </summary>
        private void btnListAction_Click_1(object sender, EventArgs e) {
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = 0;
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = -1;
            _Main.pubCommnLine.tipo = 0;
            _Main.pubCommnLine.protocollo = (Byte)AnchiseGeneral.Protocollo_Disp.Bus;
            _Main.pubCommnLine.tipoDevice = (Byte)AnchiseGeneral.TipoDevice.IASB;

            FormActionList myform = new FormActionList(_Ram_Globale, _DatiGlobali, oldRow, _Main);
            myform._A = _A;
            myform.OnOff = 0;
            myform.ListaDiPuntati = 3;
            myform.IndexRepeater = IndexRepeater;
            myform.Location = new Point(btnListOBJAction.Left, btnListOBJAction.Top);
            myform.btnDelete.Visible = true;
            myform.ShowDialog();
        }

        #endregion "Combo OBJAction"

        #region "Cambio Cluster Pannello"

        /// <summary>
        /// Refills the panel combo when the user commits a cluster. An empty value or 255 leaves
        /// the panel combo unchanged; 0 fills it with the panels of this node's own cluster _A[0];
        /// any other value is turned into a cluster index by indiceClusterFromCombo first.
        /// </summary>
        private void cmbCluster_SelectionChangeCommitted(object sender, EventArgs e) {
            if (cmbCluster.SelectedValue != null) {
                if (cmbCluster.SelectedValue.ToString() != "") {
                    byte Temp3 = Convert.ToByte(cmbCluster.SelectedValue);

                    if (Temp3 != 255) {
                        if (Temp3 == 0) {
                            RiempiComboPanel(ref cmbPanel, Convert.ToByte(_A[0]));
                        } else {
                            RiempiComboPanel(ref cmbPanel, indiceClusterFromCombo(Temp3));
                        }
                    }
                }
            }
        }

        #endregion "Cambio Cluster Pannello"

        #region "Combo Cosa Come"

        /// <summary>
        /// Applies only when What is "0". A How of "0" resets For to "65535" and nudFor to 0 and
        /// disables both; any other How shows pnlFor, and both For controls are enabled only for
        /// the GROUP, ZONE, TIMER and DIALER blocks, otherwise they are disabled and reset in the
        /// same way.
        /// </summary>
        private void cmbHow_SelectionChangeCommitted(object sender, EventArgs e) {
            if (cmbWhat.SelectedValue.ToString() == "0") {
                if (cmbHow.SelectedValue.ToString() != "0") {
                    pnlFor.Visible = true;
                    nudFor.Enabled = false;
                    cmbFor.Enabled = true;

                    if (cmbWhat.SelectedValue.ToString() == "0"/* Group */) {
                        if (cmbBlock.SelectedValue.ToString() == "GROUP" ||
                            cmbBlock.SelectedValue.ToString() == "ZONE" ||
                            cmbBlock.SelectedValue.ToString() == "TIMER" ||
                            cmbBlock.SelectedValue.ToString() == "DIALER") {
                            cmbFor.Enabled = true;
                            nudFor.Enabled = true;
                        } else {
                            cmbFor.Enabled = false;
                            nudFor.Enabled = false;
                            cmbFor.SelectedValue = "65535";
                            nudFor.Value = 0;
                        }
                    }
                } else {
                    cmbFor.SelectedValue = "65535";
                    nudFor.Value = 0;
                    cmbFor.Enabled = false;
                    nudFor.Enabled = false;
                }
            }
        }

        #endregion "Combo Cosa Come"

        #region "Cambio Combo Panel"

        /// <summary>
        /// Rebuilds the What combo for the chosen cluster and panel. Panel and cluster values 0 and
        /// 255 are kept as they are; other cluster values go through indiceClusterFromCombo, other
        /// panel values are used directly.
        /// </summary>
        private void cmbPanel_SelectionChangeCommitted(object sender, EventArgs e) {
            byte panel = 0;
            if (cmbPanel.SelectedValue.ToString() == "0") {
                panel = 0;
            } else if (cmbPanel.SelectedValue.ToString() == "255") {
                panel = 255;
            } else {
                if (cmbPanel.SelectedValue != null)
                    panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
            }

            byte Cluster = 0;
            if (cmbCluster.SelectedValue.ToString() == "0") {
                Cluster = 0;
            } else if (cmbCluster.SelectedValue.ToString() == "255") {
                Cluster = 255;
            } else {
                if (cmbCluster.SelectedValue != null)
                    Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                Cluster = indiceClusterFromCombo(Cluster);
            }
            // Panel 0 stands for this node, so its own index _A[1] is passed on; a cluster of 0 is
            // passed unchanged.
            if (panel == 0)
                panel = Convert.ToByte(_A[1]);
            riempiComboWhat(ref cmbWhat, Cluster, panel);
        }

        #endregion "Cambio Combo Panel"

        #region "Nuova Azione"

        /// <summary>
        /// Only moves the keyboard focus to the label text box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            txtLabel.Focus();
        }

        /// <summary>
        /// Creates a new action: saves the form into the current slot, takes a free slot from
        /// FindFreeAction, shows it and opens FormDialogAction on it.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e) {
            // With no slot selected, the form contents are saved into slot 0 rather than into
            // index -1.
            if (oldRow == -1)
                oldRow = 0;

            FormToStruct(oldRow);//dati che hai cambiato per l'azione che eri
            freeAction = FindFreeAction();
            if (freeAction > 0)//se non ci sono azioni libere non fare visualizzarle comunque
                AddList(ref listAction, freeAction); //aggiorno lista azioni
            // This runs even when FindFreeAction returned no positive index; only the list update
            // above is skipped.
            StructToForm(freeAction);//metto la nuova azioone libera
            oldRow = freeAction;

            FormDialogAction myForm = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, IndexRepeater, oldRow, _Main.ModalitaIAS);
            myForm.ShowDialog();
            // Reloads the slot after the modal dialog closes, since the dialog receives
            // _Ram_Globale by ref and can change the slot.
            StructToForm(oldRow);
        }

        #endregion "Nuova Azione"

        #region "Cancella Azione"

        private void btnDelete_Click(object sender, EventArgs e) {
            if (oldRow != -1) {
                bool Temp1 = false;
                // Deletion is allowed only when the following slot is LIBERO, so only the last
                // used action of a run can be cleared; the last slot has no following slot and
                // can always be cleared.
                if (oldRow + 1 < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action.Length &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow + 1].ActionElement.What != (byte)AnchiseGeneral.What_Action_Func.LIBERO)
                    Temp1 = false;
                else
                    Temp1 = true;
                // After ClearAction the action list is rebuilt and the form moves to the previous
                // slot, e.g. clearing slot 5 shows slot 4; clearing slot 0 stays on slot 0.
                if (Temp1) {
                    ClearAction(oldRow);
                    RiempiListAction(ref listAction, 0, 0);
                    if (oldRow >= 1) {
                        oldRow--;
                        StructToForm(oldRow);
                    } else {
                        oldRow = 0;
                        StructToForm(oldRow);
                    }
                }
            }
        }

        #endregion "Cancella Azione"

        #region "Combobox Azione Silence"

        /// <summary>
        /// Applies only when What is "14". Panel and cluster are resolved as in
        /// cmbPanel_SelectionChangeCommitted, and nothing changes when either is 255 or the target
        /// node's MODELLO is PRAESIDIA or PRAESIDIA-ULTRA. The selected value is parsed as a byte
        /// index into the target node's DialerCompact.NumTel; if parsing fails nothing changes.
        /// That number's Tipo then decides which How/For/event-code controls are shown.
        /// </summary>
        private void cmbActionSilence_SelectionChangeCommitted(object sender, EventArgs e) {
            if (cmbWhat.SelectedValue.ToString() == "14"/* Silence */) {
                byte panel = 0;
                if (cmbPanel.SelectedValue.ToString() == "0") {
                    panel = 0;
                } else if (cmbPanel.SelectedValue.ToString() == "255") {
                    panel = 255;
                } else {
                    if (cmbPanel.SelectedValue != null)
                        panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                }

                byte Cluster = 0;
                if (cmbCluster.SelectedValue.ToString() == "0") {
                    Cluster = 0;
                } else if (cmbCluster.SelectedValue.ToString() == "255") {
                    Cluster = 255;
                } else {
                    if (cmbCluster.SelectedValue != null)
                        Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                    Cluster = indiceClusterFromCombo(Cluster);
                }

                if (panel == 0)
                    panel = Convert.ToByte(_A[1]);

                if (Cluster != 255 && panel != 255) {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[panel].MODELLO != "PRAESIDIA" &&
                        _Ram_Globale.LanCluster[Cluster].Nodo[panel].MODELLO != "PRAESIDIA-ULTRA") {
                        byte tempNTel = 0;

                        if (byte.TryParse(cmbActionSilence.SelectedValue.ToString(), out tempNTel)) {
                            // Tipo 0 and 1 fix the For combo to the protocol name and disable it;
                            // setting SelectedValue in code does not raise
                            // SelectionChangeCommitted, so the handler is called directly to
                            // update dependent controls.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[panel].DialerCompact.NumTel[tempNTel].Tipo == 0) //SIA-IP
                            {
                                riempiComboHow(ref cmbHow, "14");
                                riempiComboHow(ref cmbFor, "ForCODE");
                                cmbFor.SelectedValue = "SIA-IP";
                                cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                                lblHow.Visible = true;
                                cmbHow.Visible = true;
                                cmbFor.Visible = true;
                                cmbFor.Enabled = false;
                                cmbEventCode.Visible = true;
                                lblEventCode.Visible = true;
                                lblFor.Visible = false;
                                nudFor.Visible = false;
                            } else if (_Ram_Globale.LanCluster[Cluster].Nodo[panel].DialerCompact.NumTel[tempNTel].Tipo == 1) // CONTACTID
                              {
                                riempiComboHow(ref cmbHow, "14");
                                riempiComboHow(ref cmbFor, "ForCODE");
                                cmbFor.SelectedValue = "CONTACTID";
                                cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                                lblHow.Visible = true;
                                cmbHow.Visible = true;
                                cmbFor.Visible = true;
                                cmbFor.Enabled = false;
                                cmbEventCode.Visible = true;
                                lblEventCode.Visible = true;
                                lblFor.Visible = false;
                                nudFor.Visible = false;
                            } else if (_Ram_Globale.LanCluster[Cluster].Nodo[panel].DialerCompact.NumTel[tempNTel].Tipo == 2) //VOICE
                              {
                                pnlFor.Visible = true;
                                riempiComboHow(ref cmbHow, "14");
                                riempiComboForSmsVoice(ref cmbFor, "VOICE", Cluster, panel);
                                lblHow.Visible = true;
                                cmbHow.Visible = true;
                                cmbFor.Visible = true;
                                cmbFor.Enabled = true;
                                cmbEventCode.Visible = false;
                                lblEventCode.Visible = false;
                                lblFor.Visible = true;
                                lblFor.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 166, true);
                                nudFor.Visible = false;
                            } else if (_Ram_Globale.LanCluster[Cluster].Nodo[panel].DialerCompact.NumTel[tempNTel].Tipo == 3) // SMS
                              {
                                pnlFor.Visible = true;
                                riempiComboHow(ref cmbHow, "14");
                                riempiComboForSmsVoice(ref cmbFor, "SMS", Cluster, panel);
                                lblHow.Visible = true;
                                cmbHow.Visible = true;
                                cmbFor.Visible = true;
                                cmbFor.Enabled = true;
                                cmbEventCode.Visible = false;
                                lblEventCode.Visible = false;
                                lblFor.Visible = true;
                                lblFor.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 165, true);
                                nudFor.Visible = false;
                            } else {
                                lblHow.Visible = false;
                                cmbHow.Visible = false;
                                cmbFor.Visible = false;
                                cmbEventCode.Visible = false;
                                lblEventCode.Visible = false;
                                lblFor.Visible = false;
                                nudFor.Visible = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a Valore/Descrizione table for the given cluster and panel: with "SMS" one row
        /// per DialerCompact.Sms entry, with "VOICE" one row per Message_Head entry, each valued by
        /// its 0-based index. Any other What leaves the table empty, and the combo is still bound
        /// to it.
        /// </summary>
        public void riempiComboForSmsVoice(ref ComboBox cmb, string What, byte Cluster, byte Panel) {
            DataSet dsComune = new DataSet();
            dsComune.Tables.Add();
            DataColumn dc;
            dc = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn dc2;
            dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            dsComune.Tables[0].Columns.Add(dc);
            dsComune.Tables[0].Columns.Add(dc2);
            Object[] C = new Object[2];
            if (What == "SMS") {
                for (int x = 0; x < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Sms.Length; x++) {
                    C = new Object[2];
                    C[0] = x;
                    C[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Sms[x].Label;
                    dsComune.Tables[0].Rows.Add(C);
                }
            } else if (What == "VOICE") {
                for (int x = 0; x < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head.Length; x++) {
                    C = new Object[2];
                    C[0] = x;
                    C[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[x].Label;
                    dsComune.Tables[0].Rows.Add(C);
                }
            }
            cmb.DataSource = dsComune.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }

        #endregion "Combobox Azione Silence"

        /// <summary>
        /// nudFor is enabled only when an entry after the first is selected; index 0 or no
        /// selection (-1) disables it.
        /// </summary>
        private void cmbFor_SelectionChangeCommitted_1(object sender, EventArgs e) {
            ComboBox cmb = (ComboBox)sender;
            nudFor.Enabled = cmb.SelectedIndex >= 1;
        }

    }
}
