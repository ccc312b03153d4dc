/*
 * Edits which input and output points belong to the groups of the node at `_A[0]`, `_A[1]` in
 * `_Ram_Globale`, and drives the group editor's lists, icons and panels. The two loaders fill the
 * input and output list views from `MyGrupList[n].GroupIN` and `GroupOUT`. Each row's Tag holds
 * its position in that list, and `EliminaIngressoUscita` reads those Tags back to remove entries,
 * adjusts device group fields, then reloads both lists. `isInTableViewMode` decides whether the
 * current group comes from `listGroup` or from the `dgGruppi` grid. `isExtCompact` hides some
 * type-2 entries without shifting the positions of the rest. Group icons move between the 0/1 pair
 * and the 2/3 pair as selection changes, and `DisplaySettings` lays out the side panels for the
 * number of selected groups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using MetroFramework.Controls;

namespace PanelAnchise
{
    public partial class ucGruppi : UserControl
    {
        /// <summary>
        /// Removes the selected input or output points from the current group, then rebuilds both
        /// point lists and updates the group's icon. A call handles only one side: if any real
        /// input row is selected, any selected outputs are ignored. A point that loses its only
        /// group has its device group field reset. For outputs, the user may instead move such
        /// points into group 0.
        /// </summary>
        public void EliminaIngressoUscita()
        {
            // Holds positions in the group's `GroupIN` or `GroupOUT` list, taken from the Tags
            // written by the loaders. These are not device numbers.
            List<int> list = new List<int>();
            int num = 0;
            string str = "";
            ListViewItem listViewItem = new ListViewItem();
            if (!isInTableViewMode)
            {
                // Only the first selected group is used: its Tag is the group index, and the loop
                // breaks right after reading it.
                foreach (ListViewItem selectedGroup in listGroup.SelectedItems)
                {
                    num = Convert.ToInt32(selectedGroup.Tag);
                    listViewItem = selectedGroup;
                    break;
                }
            }
            else
            {
                foreach (DataGridViewRow row in dgGruppi.SelectedRows)
                {
                    // The "N°" column counts from 1, so a row showing 5 gives group index 4.
                    num = Convert.ToInt32(row.Cells["N°"].Value.ToString()) - 1;
                    break;
                }
            }
            foreach (object obj in listPuntiIn.SelectedItems)
            {
                ListViewItem inputItem = (ListViewItem)obj;
                // Action rows carry a Tag of "ACTION-" plus their slot number, so they are skipped
                // here and never removed by this method. Without this test, `Convert.ToInt32`
                // would throw on their Tags.
                if (!inputItem.Tag.ToString().Contains("ACTION"))
                {
                    list.Add(Convert.ToInt32(inputItem.Tag));
                }
            }
            // Inputs take priority: selected outputs are read only when no real input row is
            // selected, so one call never edits both lists.
            if (list.Count > 0)
            {
                str = "_in";
            }
            else
            {
                foreach (object obj2 in listPuntOut.SelectedItems)
                {
                    ListViewItem outputItem = (ListViewItem)obj2;
                    list.Add(Convert.ToInt32(outputItem.Tag));
                }
                if (list.Count > 0)
                {
                    str = "_out";
                }
            }
            // Returns with lists and icons unchanged when nothing removable was selected, for
            // example when only action rows were picked.
            if (list.Count == 0)
            {
                return;
            }
            if (str == "_in")
            {
                // Entries are collected first and removed after the loop. The indices in `list`
                // are positions, and removing inside the loop would shift later positions onto the
                // wrong entries.
                List<AnchiseGeneral.T_GroupList_IN> removedInputs = new List<AnchiseGeneral.T_GroupList_IN>();
                foreach (int inputIndex in list)
                {
                    // A value copy of the entry is built field by field. This copy is what the
                    // group lookup searches for, and what `Remove` later matches by equality
                    // rather than by position.
                    AnchiseGeneral.T_GroupList_IN item = default(AnchiseGeneral.T_GroupList_IN);
                    item.A_panel_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupIN[inputIndex].A_panel_IN;
                    item.A_tipo_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupIN[inputIndex].A_tipo_IN;
                    item.indice_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupIN[inputIndex].indice_IN;
                    item.Modulo_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupIN[inputIndex].Modulo_IN;
                    item.Loop_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupIN[inputIndex].Loop_IN;
                    item.protocollo_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupIN[inputIndex].protocollo_IN;
                    item.commontype_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupIN[inputIndex].commontype_IN;
                    List<int> inputGroups = new List<int>();
                    TrovaGruppiIngressoPresente(ref inputGroups, item);
                    // The device's own group field is reset only when the lookup reports exactly
                    // one group, meaning this group is its last input group. Otherwise the field
                    // is left as it is.
                    if (inputGroups.Count == 1)
                    {
                        // `A_tipo_IN` chooses which configuration record owns the point;
                        // `Modulo_IN`, `Loop_IN` and `indice_IN` index into it. Types with no case
                        // here are still removed from the group, but no device field changes.
                        switch (item.A_tipo_IN)
                        {
                            case 1:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[item.Modulo_IN].LoopPrg[item.Loop_IN].Device[item.indice_IN].CommonLinePrg.InputGroups = 65535;
                                break;
                            case 2:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[item.Modulo_IN].NacPrg[item.indice_IN].CommonLinePrg.InputGroups = 65535;
                                break;
                            case 3:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[item.Modulo_IN].RelePrg[item.indice_IN].InputGroups = 65535;
                                break;
                            case 4:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[item.Modulo_IN].LinePrg[item.indice_IN].InputGroups = 65535;
                                break;
                            case 5:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[item.Modulo_IN].NacPrg[item.indice_IN].CommonLinePrg.InputGroups = 65535;
                                break;
                            case 6:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[item.Modulo_IN].LinePrg[item.indice_IN].InputGroups = 65535;
                                break;
                            case 30:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[item.Modulo_IN].PanelOnly.GroupByExt = 65535;
                                break;
                            case 31:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[item.Modulo_IN].PanelOnly.GroupByPreExt = 65535;
                                break;
                            case 32:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[item.Modulo_IN].PanelOnly.GroupByAutoExt = 65535;
                                break;
                            case 33:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[item.Modulo_IN].PanelOnly.GroupByManualExt = 65535;
                                break;
                            case 34:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[item.Modulo_IN].PanelOnly.GroupByManualStop = 65535;
                                break;
                            case 35:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[item.Modulo_IN].PanelOnly.GroupByExternalStop = 65535;
                                break;
                            case 36:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[item.Modulo_IN].PanelOnly.GroupByFault = 65535;
                                break;
                            case 7:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[item.indice_IN].InputGroups = 65535;
                                break;
                            case 20:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[item.Modulo_IN].PanelOnly.GroupByExt = 65535;
                                break;
                            case 21:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[item.Modulo_IN].PanelOnly.GroupByPreExt = 65535;
                                break;
                            case 22:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[item.Modulo_IN].PanelOnly.GroupByAutoExt = 65535;
                                break;
                            case 23:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[item.Modulo_IN].PanelOnly.GroupByManualExt = 65535;
                                break;
                            case 24:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[item.Modulo_IN].PanelOnly.GroupByManualStop = 65535;
                                break;
                            case 25:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[item.Modulo_IN].PanelOnly.GroupByExternalStop = 65535;
                                break;
                            case 26:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[item.Modulo_IN].PanelOnly.GroupByFault = 65535;
                                break;
                            case 100:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups = 65535;
                                break;
                            case 60:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[item.indice_IN].CommonLinePrg.InputGroups = 65535;
                                break;
                        }
                    }
                    // Every selected input is queued for removal, whether or not its field was
                    // reset.
                    removedInputs.Add(item);
                }
                foreach (AnchiseGeneral.T_GroupList_IN removedInput in removedInputs)
                {
                    // `Remove` deletes the first entry equal to the copy. If two equal entries are
                    // both selected, each pass removes one of them.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupIN.Remove(removedInput);
                }
            }
            else if (str == "_out")
            {
                // The first pass only counts outputs whose lookup reports exactly one group, to
                // decide whether the user must be asked. No data changes yet.
                int orphanOutputs = 0;
                List<AnchiseGeneral.T_GroupList_OUT> removedOutputs = new List<AnchiseGeneral.T_GroupList_OUT>();
                foreach (int outputIndex in list)
                {
                    AnchiseGeneral.T_GroupList_OUT outputEntry = default(AnchiseGeneral.T_GroupList_OUT);
                    outputEntry.A_panel_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].A_panel_OUT;
                    outputEntry.A_tipo_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].A_tipo_OUT;
                    outputEntry.indice_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].indice_OUT;
                    outputEntry.Modulo_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].Modulo_OUT;
                    outputEntry.Loop_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].Loop_OUT;
                    outputEntry.protocollo_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].protocollo_OUT;
                    outputEntry.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].commontype_OUT;
                    List<int> outputGroups = new List<int>();
                    TrovaGruppiUscitePresente(ref outputGroups, outputEntry);
                    if (outputGroups.Count == 1)
                    {
                        orphanOutputs++;
                    }
                }
                // Stays `None` unless the dialog is shown. In the second pass, any result other
                // than Yes clears the fields of single-group outputs instead of moving those
                // outputs.
                DialogResult dialogResult = DialogResult.None;
                if (orphanOutputs > 0)
                {
                    // The prompt is three lines from string table 217, entries 100 to 102. Option
                    // 1 is entry 104 followed by the label of group 0, and option 2 is entry 103.
                    string msg = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 100, true);
                    msg = msg + Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 101, true);
                    msg = msg + Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 102, true);
                    string op1 = "1. " + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 104, true) + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[0].Label;
                    string op2 = "2. " + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 103, true);
                    FormDialogOptions formDialogOptions = new FormDialogOptions(msg, op1, op2, null);
                    // The dialog is modal, so the user's choice is known before any output is
                    // touched.
                    formDialogOptions.ShowDialog();
                    dialogResult = formDialogOptions.DialogResult;
                }
                // The second pass rebuilds the same copies and repeats the lookup, because the
                // first pass kept only the count.
                foreach (int outputIndex in list)
                {
                    AnchiseGeneral.T_GroupList_OUT outputEntry = default(AnchiseGeneral.T_GroupList_OUT);
                    outputEntry.A_panel_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].A_panel_OUT;
                    outputEntry.A_tipo_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].A_tipo_OUT;
                    outputEntry.indice_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].indice_OUT;
                    outputEntry.Modulo_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].Modulo_OUT;
                    outputEntry.Loop_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].Loop_OUT;
                    outputEntry.protocollo_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].protocollo_OUT;
                    outputEntry.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT[outputIndex].commontype_OUT;
                    List<int> outputGroups = new List<int>();
                    TrovaGruppiUscitePresente(ref outputGroups, outputEntry);
                    if (outputGroups.Count == 1)
                    {
                        // On Yes, a single-group output is appended to group 0's `GroupOUT`, and
                        // its device field is set to 0 rather than 65535.
                        if (DialogResult.Yes == dialogResult)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupOUT.Add(outputEntry);
                            // `A_tipo_OUT` picks the owning record, as in the input switch. The 0
                            // written matches the group 0 the entry was just added to.
                            switch (outputEntry.A_tipo_OUT)
                            {
                                case 1:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[outputEntry.Modulo_OUT].LoopPrg[outputEntry.Loop_OUT].Device[outputEntry.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                    break;
                                case 2:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[outputEntry.Modulo_OUT].NacPrg[outputEntry.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                    break;
                                case 3:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[outputEntry.Modulo_OUT].RelePrg[outputEntry.indice_OUT].OutputGroup = 0;
                                    break;
                                case 4:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[outputEntry.Modulo_OUT].LinePrg[outputEntry.indice_OUT].OutputGroup = 0;
                                    break;
                                case 5:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[outputEntry.Modulo_OUT].NacPrg[outputEntry.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                    break;
                                case 6:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[outputEntry.Modulo_OUT].LinePrg[outputEntry.indice_OUT].OutputGroup = 0;
                                    break;
                                case 37:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[outputEntry.Modulo_OUT].PanelOnly.GroupToExt = 0;
                                    break;
                                case 27:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[outputEntry.Modulo_OUT].PanelOnly.GroupToExt = 0;
                                    break;
                                case 150:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[outputEntry.indice_OUT].EvacGroups = 0;
                                    break;
                                case 61:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[outputEntry.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                    break;
                                case 62:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup = 0;
                                    break;
                            }
                        }
                        else
                        {
                            // Any result other than Yes leaves the output in no group, with its
                            // device field set to 65535 like a removed input.
                            switch (outputEntry.A_tipo_OUT)
                            {
                                case 1:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[outputEntry.Modulo_OUT].LoopPrg[outputEntry.Loop_OUT].Device[outputEntry.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                    break;
                                case 2:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[outputEntry.Modulo_OUT].NacPrg[outputEntry.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                    break;
                                case 3:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[outputEntry.Modulo_OUT].RelePrg[outputEntry.indice_OUT].OutputGroup = 65535;
                                    break;
                                case 4:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[outputEntry.Modulo_OUT].LinePrg[outputEntry.indice_OUT].OutputGroup = 65535;
                                    break;
                                case 5:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[outputEntry.Modulo_OUT].NacPrg[outputEntry.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                    break;
                                case 6:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[outputEntry.Modulo_OUT].LinePrg[outputEntry.indice_OUT].OutputGroup = 65535;
                                    break;
                                case 37:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[outputEntry.Modulo_OUT].PanelOnly.GroupToExt = 65535;
                                    break;
                                case 27:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[outputEntry.Modulo_OUT].PanelOnly.GroupToExt = 65535;
                                    break;
                                case 50:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[outputEntry.indice_OUT].EvacGroups = 65535;
                                    break;
                                case 51:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups = 65535;
                                    break;
                                case 150:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[outputEntry.indice_OUT].EvacGroups = 65535;
                                    break;
                                case 61:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[outputEntry.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                    break;
                                case 62:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup = 65535;
                                    break;
                            }
                        }
                    }
                    // Every selected output leaves this group, whether it was moved to group 0 or
                    // cleared.
                    removedOutputs.Add(outputEntry);
                }
                foreach (AnchiseGeneral.T_GroupList_OUT removedOutput in removedOutputs)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT.Remove(removedOutput);
                }
            }
            // Both lists are rebuilt so their Tags again match positions in the shortened lists.
            // Old Tags would point at the wrong entries on the next removal.
            caricaListViewIngressoAssegnati(ref listPuntiIn, num);
            caricaListViewUsciteAssegnati(ref listPuntOut, num);
            // The group counts as empty only with no inputs, no outputs and no actions aimed at
            // it. Icon 0 marks an empty group and icon 1 a non-empty one.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupIN.Count <= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[num].GroupOUT.Count <= 0 && caricaAzioniGruppoIngresso(num) <= 0)
            {
                listViewItem.ImageIndex = 0;
                return;
            }
            listViewItem.ImageIndex = 1;
        }

        /// <summary>
        /// Fills `myList` with the group's inputs, then with the actions aimed at the group. It
        /// returns the number of input rows actually shown, which excludes action rows and entries
        /// hidden in compact mode.
        /// </summary>
        public int caricaListViewIngressoAssegnati(ref ListView myList, int myGruppo)
        {
            myList.BeginUpdate();
            // `Clear` removes all items and columns; the list's groups are cleared separately on
            // the next line.
            myList.Clear();
            myList.Groups.Clear();
            myList.LargeImageList = imgLST_Inim_H;
            int imageIndex = 0;
            string text = "";
            int inputRows = 0;
            // When `GroupIN` is null no input rows are listed, but matching action rows are still
            // added below.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN != null)
            {
                int entryPosition = 0;
                foreach (AnchiseGeneral.T_GroupList_IN tGroupList_IN in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                {
                    // `Items.Add` appends, so the current count is the index the new row will get,
                    // and its Tag is set through that index.
                    int count = myList.Items.Count;
                    text = AnchiseFunction.CreaStringIn(_Ram_Globale, _DatiGlobali, _A, tGroupList_IN);
                    switch (tGroupList_IN.A_tipo_IN)
                    {
                        case 1:
                            // Protocol 4 devices map their type straight to an image index, for
                            // example commontype 5 gives image 4. Other protocols go through the
                            // class returned by `DeterminaClasseTipo`: class 2 gives image 4, and
                            // any class not listed gives image 7.
                            if (Convert.ToByte(tGroupList_IN.protocollo_IN) != 4)
                            {
                                switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(tGroupList_IN.commontype_IN), Convert.ToByte(tGroupList_IN.protocollo_IN)))
                                {
                                    case 1:
                                        imageIndex = 0;
                                        break;
                                    case 2:
                                        imageIndex = 4;
                                        break;
                                    case 3:
                                        imageIndex = 5;
                                        break;
                                    case 4:
                                        imageIndex = 7;
                                        break;
                                    case 5:
                                        imageIndex = 6;
                                        break;
                                    case 6:
                                        imageIndex = 3;
                                        break;
                                    default:
                                        imageIndex = 7;
                                        break;
                                }
                            }
                            else
                            {
                                imageIndex = tGroupList_IN.commontype_IN - 1;
                            }
                            break;
                        case 2:
                            imageIndex = 14;
                            break;
                        case 3:
                            imageIndex = 15;
                            break;
                        case 4:
                            imageIndex = 16;
                            break;
                        case 5:
                            imageIndex = 19;
                            break;
                        case 6:
                            imageIndex = 27;
                            break;
                        case 7:
                            imageIndex = 17;
                            break;
                        // All panel-only inputs of both extinguishing record kinds share image 18.
                        // The removal switch maps 20 to 26 to `Extinguish` and 30 to 36 to
                        // `BessPrg`.
                        case 20:
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                        case 25:
                        case 26:
                        case 30:
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 35:
                        case 36:
                            imageIndex = 18;
                            break;
                        case 60:
                            imageIndex = 9;
                            break;
                        case 100:
                            imageIndex = 20;
                            break;
                        // Types 110 to 113 have no case in the removal switch of
                        // `EliminaIngressoUscita`. Removing them edits only the group list.
                        case 110:
                        case 111:
                        case 112:
                        case 113:
                            imageIndex = 13;
                            break;
                    }
                    // In compact mode, type-2 entries with index 2 or 3 are not listed. These
                    // skipped entries still advance the position counter.
                    if (!isExtCompact || tGroupList_IN.A_tipo_IN != 2 || (tGroupList_IN.indice_IN != 2 && tGroupList_IN.indice_IN != 3))
                    {
                        myList.Items.Add(text, imageIndex);
                        // The tag is the entry's position in GroupIN. The removal code reads it
                        // as such.
                        myList.Items[count].Tag = entryPosition.ToString();
                        inputRows++;
                        count++;
                    }
                    // Advances for every entry, shown or hidden, so Tags stay real positions. For
                    // example, if the entry at position 1 is hidden, the shown rows carry Tags 0
                    // and 2.
                    entryPosition++;
                }
            }
            // Scans the 100 slots of `ActionOfAction[0]`. A slot matches when `What` is not 255
            // and it targets the group block with this group's index, which is the same test
            // `caricaAzioniGruppoIngresso` counts with.
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.What != byte.MaxValue && AnchiseFunction.BLOCK_GROUP == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.Where.Block && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.Where.Idx == myGruppo)
                {
                    string actionLabel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].Label;
                    myList.Items.Add(actionLabel, 24);
                    // The "ACTION-" prefix is what lets `EliminaIngressoUscita` skip these rows;
                    // the number after it is the action slot.
                    myList.Items[myList.Items.Count - 1].Tag = "ACTION-" + i.ToString();
                }
            }
            myList.EndUpdate();
            // Callers that need the action total use `caricaAzioniGruppoIngresso` instead, since
            // this count holds input rows only.
            return inputRows;
        }

        /// <summary>
        /// Mirrors the input loader for `GroupOUT`, tagging rows with their list positions, but
        /// adds no action rows and returns nothing.
        /// </summary>
        public void caricaListViewUsciteAssegnati(ref ListView myList, int myGruppo)
        {
            myList.BeginUpdate();
            myList.Clear();
            myList.Groups.Clear();
            myList.LargeImageList = imgLST_Inim_H;
            int imageIndex = 0;
            string text = "";
            int entryPosition = 0;
            // A null `GroupOUT` leaves the list empty after the `Clear` above.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT != null)
            {
                foreach (AnchiseGeneral.T_GroupList_OUT tGroupList_OUT in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    int count = myList.Items.Count;
                    text = AnchiseFunction.CreaStringOut(_Ram_Globale, _DatiGlobali, _A, tGroupList_OUT);
                    switch (tGroupList_OUT.A_tipo_OUT)
                    {
                        case 1:
                            if (Convert.ToByte(tGroupList_OUT.protocollo_OUT) != 4)
                            {
                                // Outputs of protocols other than 4 have fewer class images: only
                                // classes 1, 5 and 6 get their own, and every other class gets 7.
                                switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(tGroupList_OUT.commontype_OUT), Convert.ToByte(tGroupList_OUT.protocollo_OUT)))
                                {
                                    case 1:
                                        imageIndex = 0;
                                        break;
                                    case 5:
                                        imageIndex = 6;
                                        break;
                                    case 6:
                                        imageIndex = 3;
                                        break;
                                    default:
                                        imageIndex = 7;
                                        break;
                                }
                            }
                            else
                            {
                                imageIndex = tGroupList_OUT.commontype_OUT - 1;
                            }
                            break;
                        case 2:
                            imageIndex = 14;
                            break;
                        case 3:
                            imageIndex = 15;
                            break;
                        case 4:
                            imageIndex = 16;
                            break;
                        case 5:
                            imageIndex = 19;
                            break;
                        case 6:
                            imageIndex = 27;
                            break;
                        case 27:
                        case 37:
                            imageIndex = 18;
                            break;
                        case 50:
                        case 51:
                        // Types 70, 151 and 114 to 119 have images here but no case in the removal
                        // switches. Removing them changes only the group list.
                        case 151:
                            imageIndex = 21;
                            break;
                        case 61:
                        case 62:
                        case 70:
                            imageIndex = 26;
                            break;
                        case 114:
                        case 115:
                        case 116:
                        case 117:
                        case 118:
                        case 119:
                            imageIndex = 13;
                            break;
                        case 150:
                            imageIndex = 20;
                            break;
                    }
                    // Compact mode hides only type-2 entries with index 3 here, while the input
                    // loader also hides index 2.
                    if (!isExtCompact || tGroupList_OUT.A_tipo_OUT != 2 || tGroupList_OUT.indice_OUT != 3)
                    {
                        myList.Items.Add(text, imageIndex);
                        myList.Items[count].Tag = entryPosition.ToString();
                        count++;
                    }
                    // Counts every entry, shown or hidden, keeping each Tag equal to the entry's
                    // position in `GroupOUT`.
                    entryPosition++;
                }
            }
            myList.EndUpdate();
        }

        /// <summary>
        /// Turns group `oldRow` into a network group. The description text becomes its label on the
        /// current node and on every present node of the current cluster, and each of those nodes
        /// gets `HornetGroup` set to 1. The current node's label is set first, so it changes even
        /// if that node is not marked present.
        /// </summary>
        private void rendiGruppodiRete(int oldRow)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[oldRow].Label = txtDescrizione.Text;
            // `inStructTuForm` is -1 for the whole update, including the checkbox change below,
            // and returns to 0 at the end.
            inStructTuForm = -1;
            // Covers node slots 0 to 48 of the current cluster; nodes not present are left
            // unchanged.
            for (int i = 0; i < 49; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].IsPresente)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[i].Gruppi[oldRow].Flags.HornetGroup = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[i].Gruppi[oldRow].Label = txtDescrizione.Text;
                }
            }
            ckbHornetGroup.Checked = true;
            inStructTuForm = 0;
        }

        /// <summary>
        /// Works like `rendiGruppodiRete`, but across cluster slots 0 to 19. Every present node of
        /// every present cluster gets `HornetGroup` and `ClusterGroup` set to 1 and the same label.
        /// </summary>
        private void rendiGruppodiClusteRete(int oldRow)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[oldRow].Label = txtDescrizione.Text;
            inStructTuForm = -1;
            for (int i = 0; i < 20; i++)
            {
                if (_Ram_Globale.LanCluster[i].IsPresente)
                {
                    // A node is touched only when both its cluster and the node itself are
                    // present.
                    for (int j = 0; j < 49; j++)
                    {
                        if (_Ram_Globale.LanCluster[i].Nodo[j].IsPresente)
                        {
                            _Ram_Globale.LanCluster[i].Nodo[j].Gruppi[oldRow].Flags.HornetGroup = 1;
                            _Ram_Globale.LanCluster[i].Nodo[j].Gruppi[oldRow].Flags.ClusterGroup = 1;
                            _Ram_Globale.LanCluster[i].Nodo[j].Gruppi[oldRow].Label = txtDescrizione.Text;
                        }
                    }
                }
            }
            ckbHornetGroup.Checked = true;
            ckbClusterGroup.Checked = true;
            inStructTuForm = 0;
        }

        /// <summary>
        /// Counts the action slots aimed at group `indexGruppo`, using the same test as the input
        /// loader, so the result is between 0 and 100. `EliminaIngressoUscita` uses it to decide
        /// whether the group is empty.
        /// </summary>
        public int caricaAzioniGruppoIngresso(int indexGruppo)
        {
            int num = 0;
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.What != byte.MaxValue && AnchiseFunction.BLOCK_GROUP == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.Where.Block && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.Where.Idx == indexGruppo)
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// Fills `uscitaInGruppi` with the index of each group, 0 to 999, whose `GroupOUT` holds an
        /// entry equal to `elem`. The list is cleared first so a reused list starts empty. Each
        /// group appears at most once because its scan stops at the first match. For example, an
        /// entry held twice by group 3 and once by group 7 gives [3, 7].
        /// </summary>
        private void trovaGruppiUscitePresente(ref List<int> uscitaInGruppi, AnchiseGeneral.T_GroupList_OUT elem)
        {
            uscitaInGruppi.Clear();
            for (int i = 0; i < 1000; i++)
            {
                using (List<AnchiseGeneral.T_GroupList_OUT>.Enumerator enumerator = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        // Equality is by value, so two entries with identical fields count as the
                        // same point.
                        if (enumerator.Current.Equals(elem))
                        {
                            uscitaInGruppi.Add(i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows `pnlLBit1` to `pnlLBit8` according to bit positions 0 to 7 of `legend`, as tested
        /// by `AnchiseFunction.IsBitSet`, one panel per bit.
        /// </summary>
        private void setVisibilitaLegend(byte legend)
        {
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
        /// Maps each group icon back to its unselected form: icons 0 and 2 become 0, and any other
        /// icon becomes 1. This pairs empty groups with 0/2 and the rest with 1/3.
        /// </summary>
        private void ResetIcons()
        {
            foreach (object obj in listGroup.Items)
            {
                ListViewItem listViewItem = (ListViewItem)obj;
                listViewItem.ImageIndex = ((listViewItem.ImageIndex != 2 && listViewItem.ImageIndex != 0) ? 1 : 0);
            }
        }

        /// <summary>
        /// Maps each icon to its selected form: 0 and 2 become 2, and any other becomes 3. For
        /// example, icon 1 becomes 3, and `ResetIcons` later turns it back into 1.
        /// </summary>
        private void SetSelectedIcons()
        {
            foreach (object obj in listGroup.Items)
            {
                ListViewItem listViewItem = (ListViewItem)obj;
                listViewItem.ImageIndex = ((listViewItem.ImageIndex != 2 && listViewItem.ImageIndex != 0) ? 3 : 2);
            }
        }

        /// <summary>
        /// Grid mode relies on the grid's own selection. List mode sets `Selected` on every item,
        /// refreshes, then swaps all icons to the matching selected or unselected pair.
        /// </summary>
        private void SelezionaTutti(bool selected)
        {
            if (isInTableViewMode)
            {
                if (selected)
                {
                    dgGruppi.SelectAll();
                    return;
                }
                dgGruppi.ClearSelection();
                return;
            }
            else
            {
                foreach (ListViewItem listViewItem in listGroup.Items)
                {
                    listViewItem.Selected = selected;
                }
                listGroup.Refresh();
                if (selected)
                {
                    SetSelectedIcons();
                    return;
                }
                ResetIcons();
                return;
            }
        }

        /// <summary>
        /// Does nothing in list mode. In grid mode every row of `dg` flips, so selected rows become
        /// unselected and the others selected.
        /// </summary>
        private void InvertiSelezione(DataGridView dg)
        {
            if (isInTableViewMode)
            {
                foreach (DataGridViewRow dataGridViewRow in dg.Rows)
                {
                    dataGridViewRow.Selected = !dataGridViewRow.Selected;
                }
            }
        }

        /// <summary>
        /// Lays out the side area for `count` selected groups. With none, the no-selection panel
        /// shows and `Panel2` collapses. With one, the settings panel shows only for groups below
        /// 240. With more, `Panel2` collapses and the confirm panel replaces the label panel.
        /// </summary>
        private void DisplaySettings(int count)
        {
            if (count == 0)
            {
                pnlGroupSettings.Visible = false;
                pnlNoSelect.Visible = true;
                scMainDoc.Panel2Collapsed = true;
                return;
            }
            if (count == 1)
            {
                // While empty groups are shown, the selection's position equals the group index.
                // When they are hidden, list mode reads the group index from the item's Tag
                // instead.
                if (!cbHideEmpty_Checked)
                {
                    if (!isInTableViewMode)
                    {
                        pnlGroupSettings.Visible = (listGroup.SelectedIndices[0] < 240);
                    }
                    else
                    {
                        pnlGroupSettings.Visible = (dgGruppi.SelectedRows[0].Index < 240);
                    }
                }
                else
                {
                    int num = 0;
                    if (!isInTableViewMode)
                    {
                        try
                        {
                            // If the Tag cannot be converted, `num` stays 0 and the settings panel
                            // is shown. A Tag of 250, for example, hides it.
                            num = Convert.ToInt32(listGroup.SelectedItems[0].Tag);
                        }
                        catch (Exception)
                        {
                        }
                        pnlGroupSettings.Visible = (num < 240);
                    }
                    else
                    {
                        try
                        {
                            if (dgGruppi.SelectedRows.Count > 0)
                            {
                                // Grid mode uses the row index here even while empty groups are
                                // hidden.
                                num = Convert.ToInt32(dgGruppi.SelectedRows[0].Index);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        pnlGroupSettings.Visible = (num < 240);
                    }
                }
                scGroupPoint.Visible = true;
                // `pnlNoSelect` fills the space whenever the settings panel is hidden, which
                // happens for groups 240 and above.
                pnlNoSelect.Visible = !pnlGroupSettings.Visible;
                scMainDoc.Panel2Collapsed = false;
                // Recentres the point splitter at half its current width on every single
                // selection.
                scGroupPoint.SplitterDistance = scGroupPoint.Size.Width / 2;
                pnlAlert.Visible = true;
                pnlLabel.Visible = true;
                pnlConfirm.Visible = false;
                return;
            }
            // With two or more groups, `pnlGroupSettings` keeps whatever visibility it had before.
            scMainDoc.Panel2Collapsed = true;
            pnlAlert.Visible = true;
            pnlLabel.Visible = false;
            pnlConfirm.Visible = true;
        }

        /// <summary>
        /// Counts the group's outputs with `A_tipo_OUT` 1, protocol 4 and commontype 13. A null
        /// `GroupOUT` gives 0.
        /// </summary>
        private int contaLampade(int myGruppo)
        {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT == null)
            {
                return 0;
            }
            int num = 0;
            foreach (AnchiseGeneral.T_GroupList_OUT tGroupList_OUT in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
            {
                if (tGroupList_OUT.A_tipo_OUT == 1 && Convert.ToByte(tGroupList_OUT.protocollo_OUT) == 4 && tGroupList_OUT.commontype_OUT == 13)
                {
                    num++;
                }
            }
            return num;
        }
    }
}
