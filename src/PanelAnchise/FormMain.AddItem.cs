/*
 * Handles the main form's add command by routing on the Tag string of panelMainDock, which names
 * the view docked there. In the plant view it opens FormAddIP outside demo mode, or in demo mode
 * opens FormAddObject and maps the chosen index to an AggiungiOggetto call whose kind and number
 * depend on ModalitaIAS. In the loop view it shows FormAddObject for IAS loops and, in demo mode,
 * for ULTRAVOX loops, then adds a Device from the dialog's index and slot. For the output
 * assignment and action views it hands the request to the docked user control. The array A,
 * holding cluster, node, loop module and loop indexes, is passed to the dialogs.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// e only matters in the action view, where passing EventArgs.Empty asks for an empty new
        /// action instead of inserting one at the first free slot. With no Tag set, nothing is
        /// added and only the cursor is reset.
        /// </summary>
        public void Aggiungi(EventArgs e)
        {
            if (panelMainDock.Tag != null)
            {
                // Computed once from the current indexes A[0] and A[1]. In the plant view it
                // chooses between the two dialogs, and it is passed to FormAddObject as _DemoMode.
                bool demo = AnchiseFunction.isDemoMode(_Ram_Globale, A[0], A[1], 0);

                // se sono entrato in impianto
                if (panelMainDock.Tag.ToString() == "ucImpianto")
                {
                    if (!demo)
                    {
                        // Outside demo mode the plant view only shows this modal dialog, which is
                        // given this form, and adds nothing here itself.
                        FormAddIP _addIP = new FormAddIP(this, _Ram_Globale, _DatiGlobali, A);
                        _addIP.ShowDialog();
                    }
                    else
                    {
                        FormAddObject _addObject = new FormAddObject(_Ram_Globale, _DatiGlobali, A, ModalitaIAS);
                        // Type 0 marks the plant-level dialog; the loop view uses 4.
                        _addObject.type = 0;
                        _addObject._DemoMode = demo;

                        _addObject.ShowDialog();
                        // Both branches store the chosen cluster in A[0] before dispatching, and
                        // the ClusterPrg and CLUSTERULTRAVOX cases also store the chosen parent in
                        // A[1]. For example, index 6 sets A[1] from cmbFather and adds a
                        // ClusterPrg with number 1. An index with no case adds nothing, but A[0]
                        // is still overwritten.
                        if (ModalitaIAS)
                        {
                            A[0] = Convert.ToInt32(_addObject.cmbMyCluster.SelectedValue);
                            if (_addObject.index == 0) AggiungiOggetto(panelMainDock.Tag.ToString(), "nodo", "", 0, "", "");
                            else if (_addObject.index == 1) { A[1] = Convert.ToInt32(_addObject.cmbFather.SelectedValue); AggiungiOggetto(panelMainDock.Tag.ToString(), "ClusterPrg", "", 0, "", ""); }
                            else if (_addObject.index == 2) AggiungiOggetto(panelMainDock.Tag.ToString(), "repeater", "", 0, "", "");
                            else if (_addObject.index == 3) AggiungiOggetto(panelMainDock.Tag.ToString(), "nodo", "", 1, "", "");
                            else if (_addObject.index == 4) AggiungiOggetto(panelMainDock.Tag.ToString(), "repeater", "", 1, "", "");
                            else if (_addObject.index == 5) AggiungiOggetto(panelMainDock.Tag.ToString(), "nodo", "", 2, "", "");
                            else if (_addObject.index == 6) { A[1] = Convert.ToInt32(_addObject.cmbFather.SelectedValue); AggiungiOggetto(panelMainDock.Tag.ToString(), "ClusterPrg", "", 1, "", ""); }
                            else if (_addObject.index == 7) if (ModalitaIAS) AggiungiOggetto(panelMainDock.Tag.ToString(), "ULTRAVOX", "", 1, "", ""); else AggiungiOggetto(panelMainDock.Tag.ToString(), "nodo", "", 3, "", "");
                            else if (_addObject.index == 8) { A[1] = Convert.ToInt32(_addObject.cmbFather.SelectedValue); AggiungiOggetto(panelMainDock.Tag.ToString(), "CLUSTERULTRAVOX", "", 1, "", ""); }
                            else if (_addObject.index == 9) AggiungiOggetto(panelMainDock.Tag.ToString(), "nodo", "", 3, "", "");
                            else if (_addObject.index == 10) { A[1] = Convert.ToInt32(_addObject.cmbFather.SelectedValue); AggiungiOggetto(panelMainDock.Tag.ToString(), "ClusterPrg", "", 3, "", ""); }
                        }
                        else
                        {
                            // Indexes 0 to 6 map as in IAS mode. Here 7 adds a nodo with 3 and 8
                            // adds a ClusterPrg with 3, while 9 or 10 add nothing.
                            A[0] = Convert.ToInt32(_addObject.cmbMyCluster.SelectedValue);
                            if (_addObject.index == 0) AggiungiOggetto(panelMainDock.Tag.ToString(), "nodo", "", 0, "", "");
                            else if (_addObject.index == 1) { A[1] = Convert.ToInt32(_addObject.cmbFather.SelectedValue); AggiungiOggetto(panelMainDock.Tag.ToString(), "ClusterPrg", "", 0, "", ""); }
                            else if (_addObject.index == 2) AggiungiOggetto(panelMainDock.Tag.ToString(), "repeater", "", 0, "", "");
                            else if (_addObject.index == 3) AggiungiOggetto(panelMainDock.Tag.ToString(), "nodo", "", 1, "", "");
                            else if (_addObject.index == 4) AggiungiOggetto(panelMainDock.Tag.ToString(), "repeater", "", 1, "", "");
                            else if (_addObject.index == 5) AggiungiOggetto(panelMainDock.Tag.ToString(), "nodo", "", 2, "", "");
                            else if (_addObject.index == 6) { A[1] = Convert.ToInt32(_addObject.cmbFather.SelectedValue); AggiungiOggetto(panelMainDock.Tag.ToString(), "ClusterPrg", "", 1, "", ""); }
                            else if (_addObject.index == 7) AggiungiOggetto(panelMainDock.Tag.ToString(), "nodo", "", 3, "", "");
                            else if (_addObject.index == 8) { A[1] = Convert.ToInt32(_addObject.cmbFather.SelectedValue); AggiungiOggetto(panelMainDock.Tag.ToString(), "ClusterPrg", "", 3, "", ""); }
                        }

                        // Disposed only after the combo boxes and index have been read, since the
                        // calls above need their values.
                        _addObject.Dispose();
                    }
                }

                // se sono entrato in loop
                if (panelMainDock.Tag.ToString() == "ucLoop")
                {
                    FormAddObject _addObject = new FormAddObject(_Ram_Globale, _DatiGlobali, A, false);
                    // A[0], A[1], A[3] and A[4] pick the loop whose Type is handed to the dialog
                    // as protocol.
                    _addObject.protocol = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Type;
                    _addObject.type = 4;
                    _addObject._DemoMode = demo;

                    // A loop type without a case here skips the dialog but still reaches the
                    // Device add, using the form's current index and slot.
                    switch (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Type)
                    {
                        case (int)TIPO_LOOP.IAS:
                            _addObject.ShowDialog();
                            break;

                        case (int)TIPO_LOOP.SPCA:
                            // SPCA and PIAN loops leave at once without adding a Device.
                            return;

                        case (int)TIPO_LOOP.PIAN:
                            return;

                        case (int)TIPO_LOOP.ULTRAVOX:
                            // For an ULTRAVOX loop outside demo mode no dialog is shown and no
                            // Device is added.
                            if (demo)
                            {
                                // The father list is filled by reference before the dialog is
                                // shown.
                                CaricaListaFather(ref _addObject.father);
                                _addObject.ShowDialog();
                            }
                            else
                            {
                                _addObject.Dispose();
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            break;
                    }

                    // The dialog's index becomes the Device's text argument and its slot is
                    // narrowed to a byte; a slot outside 0 to 255 makes Convert.ToByte throw.
                    AggiungiOggetto(panelMainDock.Tag.ToString(), "Device", Convert.ToString(_addObject.index), Convert.ToByte(_addObject._slot), "", "");
                    _addObject.Dispose();
                }
                else if (panelMainDock.Tag.ToString() == "ucAssegnaUscite")
                {
                    // recupero controllo
                    ucAssegnaUscite _assegnaUscite = (ucAssegnaUscite)panelMainDock.Controls.Find("ucAssegnaUscite", true)[0];
                    // Find searches child controls recursively, and [0] assumes the view is
                    // present; an empty result throws.
                    _assegnaUscite.AggiungiIngressoUscita();
                }
                else if (panelMainDock.Tag.ToString() == "ucAction")
                {
                    // recupero controllo
                    ucAction _action = (ucAction)panelMainDock.Controls.Find("ucAction", true)[0];           

                    // This is a reference comparison with the shared EventArgs.Empty instance.
                    // Callers passing it get an empty new action, while any other EventArgs, even
                    // a newly created empty one, takes the insert path.
                    if (e == System.EventArgs.Empty)
                    {
                        _action.isQuickNew = (int)ACTION_MODE.NEW_EMPTY;
                    }
                    else
                    {
                        // An oldRow of -1 means no row is current, so row 0 is saved instead. The
                        // form's edits are written back before another action is loaded.
                        if (_action.oldRow == -1) _action.oldRow = 0;
                        _action.FormToStruct(_action.oldRow);
                        _action.freeAction = _action.FindFreeAction();
                        // Only a positive free index is added to listAction, but the form is then
                        // loaded from that index and it becomes the current row either way.
                        if (_action.freeAction > 0)  _action.AddList(ref _action.listAction, _action.freeAction);
                        _action.StructToForm(_action.freeAction);
                        _action.oldRow = _action.freeAction;
                    }
                }
            }

            // Reached by every path that does not return early in the loop view.
            this.Cursor = Cursors.Default;
        }
    }
}
