/*
 * Creates new entries in the nested cluster, node and loop-device arrays held in _Ram_Globale,
 * then makes the open user control in panelMainDock redraw from that structure. AggiungiOggetto
 * picks a branch from the container name and, for ucImpianto, from the object kind, fills the
 * first free slot it finds with default values, and ends with a refresh call on the matching
 * control. It reads the shared array A for indexes and, on some node branches, overwrites A[1]
 * before calling AggiungiModuloCan. btnIndietro_Click pops the percorso list to go back to the
 * previous view, ClearSelection resets button colours on an open ucPanel, and GetAllControls
 * gathers a control tree into ControlList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Adds one object and refreshes the view named by Contenitore. type is parsed with
        /// Convert.ToByte, so it must be a numeric string from 0 to 255 or the call throws. father
        /// is written as a device's Father on the ucLoop path and picks the model variant on the
        /// node and cluster paths. ip and port are used only by the repeater and cluster branches.
        /// Each branch stops after the first free slot it fills, so one call adds at most one
        /// device, node or cluster. When no slot is free, nothing is written and the refresh still
        /// runs.
        /// </summary>
        public void AggiungiOggetto(string Contenitore, string tipoOggetto, string type, byte father, string ip = "", string port = "")
        {
            // Nothing is added for ucPanel. The panel is only reloaded from the structure, and
            // only when such a control is open.
            if (Contenitore == "ucPanel")
            {
                if (panelMainDock.Controls.Find("ucPanel", true).Length != 0)
                {
                    ucPanel ucPanel = (ucPanel)panelMainDock.Controls.Find("ucPanel", true)[0];
                    ucPanel.StructToForm();
                }
            }
            else if (Contenitore == "ucLoop")
            {
                // Find(...)[0] assumes a ucLoop control is open. With none open, indexing the
                // empty result throws.
                ucLoop ucLoop = (ucLoop)panelMainDock.Controls.Find("ucLoop", true)[0];
                // Scans device slots 1 to 240 and takes the first whose Enrolled flag has bit 4
                // clear. Bit 4 is the mark this method sets on a slot it fills. Slot 0 is never
                // chosen.
                for (int index = 1; index < 241; ++index)
                {
                    if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].CommonLinePrg.Flags.Enrolled, 4))
                    {
                        // SetBit returns the new flag byte and does not write it back, so the next
                        // line stores it into the device.
                        byte flags = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].CommonLinePrg.Flags.Enrolled, (byte)4, true);
                        _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].CommonLinePrg.Flags.Enrolled = flags;
                        _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].CommonLinePrg.Type = Convert.ToByte(type);
                        _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].Father = father;
                        // Loop Type 3 takes its label from a different string table (249 instead
                        // of 110) than every other loop type. The lookup key is 100 + device type,
                        // so device type 5 looks up entry 105.
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Type == 3)
                        {
                            _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].CommonLinePrg.Label = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 100 + Convert.ToByte(type), true);
                            // On a Type 3 loop, the father passed in is kept only for device types
                            // 32 and 33. For any other device type, Father is replaced with
                            // byte.MaxValue.
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].CommonLinePrg.Type != 32 && _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].CommonLinePrg.Type != 33)
                                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].Father = byte.MaxValue;
                        }
                        else
                            _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].CommonLinePrg.Label = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + Convert.ToByte(type), true);
                        _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].ExtendedDataIndex = byte.MaxValue;
                        _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].Disegnato = false;
                        // Runs after the fields above are set. It receives the slot by ref
                        // together with the loop's protocol Type, so it can change those fields.
                        AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index], _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Type);
                        // Hands the updated structure to the control before RiempiTableLoop
                        // rebuilds the grid. Without this, the new device would not appear in the
                        // grid.
                        ucLoop._Ram_Globale = _Ram_Globale;
                        ucLoop.RiempiTableLoop();
                        ucLoop.StructToUnDevice(index);
                        // Marks the new slot as the current row and clears onLoad, so later row
                        // events on the control treat the selection as made by the user.
                        ucLoop.oldRow = index;
                        ucLoop.onLoad = false;
                        int rigaIndex = -1;
                        // Finds the grid row whose first cell holds the device number. The row
                        // number can differ from the slot number, for example when the grid is
                        // sorted or shows only some slots.
                        foreach (DataGridViewRow dataGridViewRow in ucLoop.dgDevice.Rows)
                        {
                            if (Convert.ToInt32(dataGridViewRow.Cells[0].Value) == index)
                            {
                                rigaIndex = dataGridViewRow.Index;
                                break;
                            }
                        }
                        // Selects the new device's row and scrolls it to the top of the visible
                        // area.
                        ucLoop.dgDevice.Rows[rigaIndex].Selected = true;
                        ucLoop.dgDevice.Rows[rigaIndex].Cells[0].Selected = true;
                        ucLoop.dgDevice.FirstDisplayedScrollingRowIndex = ucLoop.dgDevice.Rows[rigaIndex].Index;
                        // Describes the new device as an input: cabinet from the loop module's
                        // slot, module and loop from A[3] and A[4], slot number, protocol and
                        // device type. CaricaIngressiInGruppoZero then registers it through the
                        // shared structure passed by ref.
                        IngressoUscite ingressoUscite = new IngressoUscite();
                        ingressoUscite.cabinet = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].BoardCfg.SLot;
                        ingressoUscite.loopModulo = A[3];
                        ingressoUscite.loopOnModulo = A[4];
                        ingressoUscite.indice = index;
                        ingressoUscite.tipo = 1;
                        ingressoUscite.protocollo = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Type;
                        ingressoUscite.tipoDevice = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[index].CommonLinePrg.Type;
                        AnchiseFunction.CaricaIngressiInGruppoZero(ref _Ram_Globale, A, 0, ingressoUscite);
                        break;
                    }
                }
            }
            // The ucLoop and ucPanel paths end here. Everything below runs only when Contenitore
            // is ucImpianto and that control is open.
            if (!(Contenitore == "ucImpianto") || panelMainDock.Controls.Find("ucImpianto", true).Length == 0)
                return;
            ucImpianto ucImpianto = (ucImpianto)panelMainDock.Controls.Find("ucImpianto", true)[0];
            // Adds a node to cluster A[0] in the first position from 1 up to MAX_NUM_PANELS - 1
            // whose IsPresente is false.
            if (tipoOggetto == "nodo")
            {
                // nodiContati counts the present nodes passed on the way plus the new node.
                // Example: node 1 present and node 2 free gives 2; no nodes present gives 1 at
                // position 1.
                int nodiContati = 0;
                int lun1Pos = 1;
                while (lun1Pos < AnchiseGeneral.MAX_NUM_PANELS)
                {
                    if (!_Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].IsPresente)
                    {
                        // The catch is empty, so if any step throws, the position is left as it is
                        // and the loop tries the next free position. nodiContati has already been
                        // incremented by then.
                        try
                        {
                            // The channel and node are reset to defaults before the field writes
                            // below, so the later writes override what the initialisers set.
                            AnchiseGeneral.inizializzaCanale(ref _Ram_Globale.LanCluster[A[0]].CanaleNodo[lun1Pos]);
                            ++nodiContati;
                            AnchiseGeneral.inizailizzaNodo(ref _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos], _DatiGlobali, "PRAESIDIA");
                            // father 1 clears the model text and enrols the first loop, NAC and
                            // relay modules. father 3 sets the PRAESIDIA-MICRO model. Both set
                            // Panel.Model to 3. Any other value keeps the defaults from
                            // inizailizzaNodo.
                            if (father == 1)
                            {
                                _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].MODELLO = "";
                                _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                                _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].NacsModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                                _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].RelayModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                                _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Model = 3;
                            }
                            else if (father == 3)
                            {
                                _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].MODELLO = "PRAESIDIA-MICRO";
                                _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Model = 3;
                            }
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Pin_Panel = _Ram_Globale.CurrentUser.Pin_Panel;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].IsPresente = true;
                            // byte.MaxValue is written into the slot, cabinet, LED slot and
                            // position and printer fields of every new node created in this
                            // method.
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Info.Slot = byte.MaxValue;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Info.Cabinet = byte.MaxValue;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Flag.IsPanel = 1;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].LedModule[0].BoardCfg.SLot = byte.MaxValue;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].LedModule[0].BoardCfg.Position = byte.MaxValue;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].LedModule[0].HasPrinter = byte.MaxValue;
                            // The label is a looked-up string followed by the node position, so
                            // position 4 ends with "4". Hornet.Address is set to the same
                            // position.
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 102, true) + Convert.ToString(lun1Pos);
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Hornet.Address = Convert.ToByte(lun1Pos);
                            // father 2 turns the node into a REPEATER-HORNET with IsPanel 0. This
                            // is checked after IsPanel was set to 1 above, so it overrides that
                            // value.
                            if (father == 2)
                            {
                                _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].MODELLO = "";
                                _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Flag.IsPanel = 0;
                                _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].MODELLO = "REPEATER-HORNET";
                            }
                            // AggiungiModuloCan works on the node chosen by A[1], so A[1] must be
                            // set to the new node first. A[1] keeps this value after the method
                            // returns, unless the branch below changes it.
                            A[1] = lun1Pos;
                            AggiungiModuloCan(3);
                            // When the new node is the first or second present one (nodiContati 1
                            // or 2), node 1 also gets a CAN module, Hornet address 1 and
                            // HornetGateway 1, and A[1] is left at 1. If the new node is node 1
                            // itself, AggiungiModuloCan(3) runs twice on it.
                            if (nodiContati <= 2)
                            {
                                A[1] = 1;
                                AggiungiModuloCan(3);
                                _Ram_Globale.LanCluster[A[0]].Nodo[1].Hornet.Address = 1;
                                _Ram_Globale.LanCluster[A[0]].NetworkPrg[1].HornetGateway = 1;
                                break;
                            }
                            break;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                        ++nodiContati;
                    ++lun1Pos;
                }
            }
            else if (tipoOggetto == "repeater")
            {
                // Looks for the first cluster from index 1 up to 48 that is not present. Cluster 0
                // is never used for a repeater.
                int clusterIndex = 1;
                while (clusterIndex < 49)
                {
                    if (!_Ram_Globale.LanCluster[clusterIndex].IsPresente)
                    {
                        _Ram_Globale.LanCluster[clusterIndex].IsPresente = true;
                        _Ram_Globale.LanCluster[clusterIndex].IsRepeater = true;
                        // The cluster program written is ClusterPrg[0] inside
                        // NetworkPrg[clusterIndex], which indexes NetworkPrg by the cluster number
                        // rather than by a node.
                        AnchiseGeneral.inizializzaClusterPrg(ref _Ram_Globale.LanCluster[clusterIndex].NetworkPrg[clusterIndex].ClusterPrg[0], _DatiGlobali);
                        // Node 1 is set up only if it is absent. If it is already present, the
                        // cluster is still marked present and as a repeater, but no channel or
                        // address is written.
                        if (!_Ram_Globale.LanCluster[clusterIndex].Nodo[1].IsPresente)
                        {
                            AnchiseGeneral.inizailizzaNodo(ref _Ram_Globale.LanCluster[clusterIndex].Nodo[1], _DatiGlobali, "PRAESIDIA");
                            if (father == 1)
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[1].MODELLO = "";
                            _Ram_Globale.LanCluster[clusterIndex].Nodo[1].Pin_Panel = _Ram_Globale.CurrentUser.Pin_Panel;
                            _Ram_Globale.LanCluster[clusterIndex].Nodo[1].IsPresente = true;
                            _Ram_Globale.LanCluster[clusterIndex].Nodo[1].Panel.Info.Slot = byte.MaxValue;
                            _Ram_Globale.LanCluster[clusterIndex].Nodo[1].Panel.Info.Cabinet = byte.MaxValue;
                            _Ram_Globale.LanCluster[clusterIndex].Nodo[1].Panel.Flag.IsPanel = 0;
                            _Ram_Globale.LanCluster[clusterIndex].Nodo[1].LedModule[0].BoardCfg.SLot = byte.MaxValue;
                            _Ram_Globale.LanCluster[clusterIndex].Nodo[1].LedModule[0].BoardCfg.Position = byte.MaxValue;
                            _Ram_Globale.LanCluster[clusterIndex].Nodo[1].LedModule[0].HasPrinter = byte.MaxValue;
                            // Enrols the node's first repeater by setting bit 0 of its flag. It
                            // uses IsPanel 0, sets HornetGateway 1, and opens a TCP channel to ip
                            // and port.
                            _Ram_Globale.LanCluster[clusterIndex].Nodo[1].Repeater[0].Flag.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[clusterIndex].Nodo[1].Repeater[0].Flag.Enrolled, (byte)0, true);
                            _Ram_Globale.LanCluster[clusterIndex].NetworkPrg[1].HornetGateway = 1;
                            _Ram_Globale.LanCluster[clusterIndex].CanaleNodo[1].IPAddress = ip;
                            _Ram_Globale.LanCluster[clusterIndex].CanaleNodo[1].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                            _Ram_Globale.LanCluster[clusterIndex].CanaleNodo[1].SerialeLocale.NumPorta = port;
                            _Ram_Globale.LanCluster[clusterIndex].CanaleNodo[1].hornetGateway = false;
                            break;
                        }
                        break;
                    }
                    ++clusterIndex;
                }
            }
            else if (tipoOggetto == "ClusterPrg")
            {
                if (ip == "")
                    ip = "0.0.0.0";
                if (port == "")
                    port = "6001";
                // Unlike the repeater branch, this scan starts at cluster 0 and covers the whole
                // LanCluster array.
                int clusterIndex = 0;
                while (clusterIndex < _Ram_Globale.LanCluster.Length)
                {
                    if (!_Ram_Globale.LanCluster[clusterIndex].IsPresente)
                    {
                        _Ram_Globale.LanCluster[clusterIndex].IsPresente = true;
                        _Ram_Globale.LanCluster[clusterIndex].IsRepeater = false;
                        // Starts at node A[1], not at 1. Each node visited, present or not, gets
                        // ClusterPrg[clusterIndex] of its NetworkPrg reset, until the first absent
                        // node is built and the loop stops.
                        for (int nodoIndex = A[1]; nodoIndex < AnchiseGeneral.MAX_NUM_PANELS; ++nodoIndex)
                        {
                            AnchiseGeneral.inizializzaClusterPrg(ref _Ram_Globale.LanCluster[clusterIndex].NetworkPrg[nodoIndex].ClusterPrg[clusterIndex], _DatiGlobali);
                            if (!_Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].IsPresente)
                            {
                                AnchiseGeneral.inizializzaCanale(ref _Ram_Globale.LanCluster[clusterIndex].CanaleNodo[nodoIndex]);
                                AnchiseGeneral.inizailizzaNodo(ref _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex], _DatiGlobali, "PRAESIDIA");
                                // father picks the model: 1 clears it, 3 gives PRAESIDIA-MICRO,
                                // and 4 gives PRAESIDIA-ULTRA with an IAS channel, FPAM/CPU flags,
                                // enrolled EVAC and PSU modules, and IAS CAN module 1 at position
                                // 15. Other values keep the defaults.
                                if (father == 1)
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].MODELLO = "";
                                else if (father == 3)
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].MODELLO = "PRAESIDIA-MICRO";
                                else if (father == 4)
                                {
                                    AnchiseGeneral.inizializzaCanale(ref _Ram_Globale.LanCluster[clusterIndex].CanaleNodoIAS[nodoIndex]);
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].MODELLO = "PRAESIDIA-ULTRA";
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].Panel.Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 102, true) + Convert.ToString(nodoIndex);
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].Hornet.Address = (byte)nodoIndex;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].UltraType = 1;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].Panel.Info.Cabinet = 0;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].Panel.Info.Slot = 0;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].PanelFPAMIAS.Info.Slot = 1;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].PanelFPAMIAS.Info.Cabinet = 0;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].FPMCPU_present = true;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].FPAM_present = true;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 1;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].IFAMEVACModulePrg.BoardCfg.Position = 0;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].PSUModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].PSUModule[0].BoardCfg.Position = 0;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].PSUModule[0].Arbitraggio = 1;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].CanStatusIAS.Modules[1].Position = 15;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].CanStatusIAS.Modules[1].Tipo = 2;
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].CanStatusIAS.Modules[1].ModuleFlag.Presence = 1;
                                }
                                // These writes run for every father value, after the
                                // model-specific block.
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].Pin_Panel = _Ram_Globale.CurrentUser.Pin_Panel;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].IsPresente = true;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].Panel.Info.Slot = byte.MaxValue;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].Panel.Info.Cabinet = byte.MaxValue;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].LedModule[0].BoardCfg.SLot = byte.MaxValue;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].LedModule[0].BoardCfg.Position = byte.MaxValue;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[nodoIndex].LedModule[0].HasPrinter = byte.MaxValue;
                                // Stores the node's TCP endpoint, using the defaults above when ip
                                // or port were empty.
                                _Ram_Globale.LanCluster[clusterIndex].CanaleNodo[nodoIndex].IPAddress = ip;
                                _Ram_Globale.LanCluster[clusterIndex].CanaleNodo[nodoIndex].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                _Ram_Globale.LanCluster[clusterIndex].CanaleNodo[nodoIndex].SerialeLocale.NumPorta = port;
                                _Ram_Globale.LanCluster[clusterIndex].IsRepeater = false;
                                _Ram_Globale.LanCluster[clusterIndex].CanaleNodo[nodoIndex].hornetGateway = false;
                                break;
                            }
                        }
                        break;
                    }
                    ++clusterIndex;
                }
            }
            else if (tipoOggetto == "ULTRAVOX")
            {
                // Same search as the nodo branch, in cluster A[0], but always builds a
                // PRAESIDIA-ULTRA node with an IAS channel as well as the normal one. It has the
                // same nodiContati rule and the same use of A[1].
                int nodiContati = 0;
                int lun1Pos = 1;
                while (lun1Pos < AnchiseGeneral.MAX_NUM_PANELS)
                {
                    if (!_Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].IsPresente)
                    {
                        try
                        {
                            AnchiseGeneral.inizializzaCanale(ref _Ram_Globale.LanCluster[A[0]].CanaleNodo[lun1Pos]);
                            AnchiseGeneral.inizializzaCanale(ref _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[lun1Pos]);
                            ++nodiContati;
                            AnchiseGeneral.inizailizzaNodo(ref _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos], _DatiGlobali, "PRAESIDIA");
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].MODELLO = "PRAESIDIA-ULTRA";
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Pin_Panel = _Ram_Globale.CurrentUser.Pin_Panel;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].IsPresente = true;
                            // Slot and Cabinet are first set to byte.MaxValue and later set to 0,
                            // so the node ends with Panel.Info at cabinet 0, slot 0, and the FPAM
                            // IAS panel at cabinet 0, slot 1.
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Info.Slot = byte.MaxValue;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Info.Cabinet = byte.MaxValue;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Flag.IsPanel = 1;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].LedModule[0].BoardCfg.SLot = byte.MaxValue;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].LedModule[0].BoardCfg.Position = byte.MaxValue;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].LedModule[0].HasPrinter = byte.MaxValue;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 102, true) + Convert.ToString(lun1Pos);
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Hornet.Address = Convert.ToByte(lun1Pos);
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].UltraType = 1;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Info.Cabinet = 0;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].Panel.Info.Slot = 0;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].PanelFPAMIAS.Info.Slot = 1;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].PanelFPAMIAS.Info.Cabinet = 0;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].FPMCPU_present = true;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].FPAM_present = true;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 1;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].IFAMEVACModulePrg.BoardCfg.Position = 0;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].PSUModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].PSUModule[0].BoardCfg.Position = 0;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].PSUModule[0].Arbitraggio = 1;
                            // Declares IAS CAN module 1 as present, type 2, at position 15. The
                            // same values are used in the ClusterPrg and CLUSTERULTRAVOX branches.
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].CanStatusIAS.Modules[1].Position = 15;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].CanStatusIAS.Modules[1].Tipo = 2;
                            _Ram_Globale.LanCluster[A[0]].Nodo[lun1Pos].CanStatusIAS.Modules[1].ModuleFlag.Presence = 1;
                            // A[1] must point at the new node before AggiungiModuloCan runs. The
                            // node-1 follow-up below matches the nodo branch.
                            A[1] = lun1Pos;
                            AggiungiModuloCan(3);
                            if (nodiContati <= 2)
                            {
                                A[1] = 1;
                                AggiungiModuloCan(3);
                                _Ram_Globale.LanCluster[A[0]].Nodo[1].Hornet.Address = 1;
                                _Ram_Globale.LanCluster[A[0]].NetworkPrg[1].HornetGateway = 1;
                                break;
                            }
                            break;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                        ++nodiContati;
                    ++lun1Pos;
                }
            }
            else if (tipoOggetto == "CLUSTERULTRAVOX")
            {
                // Takes the first absent cluster from index 0 and adds one PRAESIDIA-ULTRA node
                // there, starting the node search at A[1]. Unlike the ClusterPrg branch, no
                // channel IP or port is set.
                for (int clusterIndex = 0; clusterIndex < _Ram_Globale.LanCluster.Length; ++clusterIndex)
                {
                    if (!_Ram_Globale.LanCluster[clusterIndex].IsPresente)
                    {
                        _Ram_Globale.LanCluster[clusterIndex].IsPresente = true;
                        _Ram_Globale.LanCluster[clusterIndex].IsRepeater = false;
                        // Every node position from A[1] up to the first absent one gets
                        // ClusterPrg[clusterIndex] of its NetworkPrg reset, as in the ClusterPrg
                        // branch.
                        int lun1Pos = A[1];
                        while (lun1Pos < AnchiseGeneral.MAX_NUM_PANELS)
                        {
                            AnchiseGeneral.inizializzaClusterPrg(ref _Ram_Globale.LanCluster[clusterIndex].NetworkPrg[lun1Pos].ClusterPrg[clusterIndex], _DatiGlobali);
                            if (!_Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].IsPresente)
                            {
                                AnchiseGeneral.inizializzaCanale(ref _Ram_Globale.LanCluster[clusterIndex].CanaleNodo[lun1Pos]);
                                AnchiseGeneral.inizailizzaNodo(ref _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos], _DatiGlobali, "PRAESIDIA");
                                if (father == 1)
                                    _Ram_Globale.LanCluster[clusterIndex].Nodo[1].MODELLO = "";
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].MODELLO = "PRAESIDIA-ULTRA";
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].Pin_Panel = _Ram_Globale.CurrentUser.Pin_Panel;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].IsPresente = true;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].Panel.Info.Slot = byte.MaxValue;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].Panel.Info.Cabinet = byte.MaxValue;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].Panel.Flag.IsPanel = 1;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].LedModule[0].BoardCfg.SLot = byte.MaxValue;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].LedModule[0].BoardCfg.Position = byte.MaxValue;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].LedModule[0].HasPrinter = byte.MaxValue;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].Panel.Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 102, true) + Convert.ToString(lun1Pos);
                                // Hornet.Address here comes from the cluster index, while the
                                // label uses the node position. For cluster 2 and node 1, the
                                // address is 2 and the label ends with "1".
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].Hornet.Address = Convert.ToByte(clusterIndex);
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].UltraType = 1;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].Panel.Info.Cabinet = 0;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].Panel.Info.Slot = 0;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].PanelFPAMIAS.Info.Slot = 1;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].PanelFPAMIAS.Info.Cabinet = 0;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].FPMCPU_present = true;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].FPAM_present = true;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 1;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].IFAMEVACModulePrg.BoardCfg.Position = 0;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].PSUModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].PSUModule[0].BoardCfg.Position = 0;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].PSUModule[0].Arbitraggio = 1;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].CanStatusIAS.Modules[1].Position = 15;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].CanStatusIAS.Modules[1].Tipo = 2;
                                _Ram_Globale.LanCluster[clusterIndex].Nodo[lun1Pos].CanStatusIAS.Modules[1].ModuleFlag.Presence = 1;
                                break;
                            }
                            ++lun1Pos;
                        }
                        break;
                    }
                }
            }
            // Reached only on the ucImpianto path, whether or not a slot was found, so the view
            // always reloads from _Ram_Globale.
            ucImpianto.structToForm();
        }

        /// <summary>
        /// Clears the MultiProgram mode kept on the form, the same reset btnIndietro_Click does
        /// when leaving some views.
        /// </summary>
        public void OffMultiProgram()
        {
            MultiProgram = 0;
        }

        /// <summary>
        /// Goes back one view. percorso works as a stack: its last entry is removed and shown again
        /// through AggiungiControl with the last argument true. An empty stack falls back to
        /// ucImpianto. Any exception is swallowed, so a failure leaves the current view in place
        /// with no message.
        /// </summary>
        public void btnIndietro_Click(object sender, EventArgs e)
        {
            try
            {
                if (panelMainDock.Tag.ToString() != null)
                {
                    // Leaving ucZone, ucLoop or ucGruppi while MultiProgram is 1 turns that mode
                    // off, so the previous view opens in normal mode.
                    if (panelMainDock.Tag.ToString() == "ucZone" && MultiProgram == 1)
                    {
                        MultiProgram = 0;
                    }
                    if (panelMainDock.Tag.ToString() == "ucLoop" && MultiProgram == 1)
                    {
                        MultiProgram = 0;
                    }
                    if (panelMainDock.Tag.ToString() == "ucGruppi" && MultiProgram == 1)
                    {
                        MultiProgram = 0;
                    }
                }
                if (percorso.Count > 0)
                {
                    // The entry is removed before AggiungiControl is called, so that call starts
                    // from the shortened list.
                    string Form = percorso.Last();
                    percorso.RemoveAt(percorso.Count - 1);
                    AggiungiControl(Form, "", A, true);
                }
                else
                {
                    AggiungiControl("ucImpianto", "", A, true);
                }

                // Resets the Tag of the button named _Map in the menu panel to "0" after every
                // back step.
                foreach (Control control in panelButtonMenu.Controls)
                {
                    if (control is Button && control.Name != null && control.Name == "_Map")
                    {
                        control.Tag = "0";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Restores the default colours of the board, repeater and case buttons on the open
        /// ucPanel. cab picks the button set: cab 2 looks for btnBord1_2 to btnBord8_2. Returns
        /// early if no ucPanel is open. Every button looked up by name must exist, since
        /// Find(...)[0] on an empty result throws.
        /// </summary>
        public void ClearSelection(byte cab)
        {
            if (panelMainDock.Controls.Find("ucPanel", true).Length == 0)
                return;
            ucPanel ucPanel = (ucPanel)panelMainDock.Controls.Find("ucPanel", true)[0];
            for (int index = 1; index <= 8; ++index)
            {
                Button button = (Button)ucPanel.Controls.Find("btnBord" + Convert.ToString(index) + "_" + Convert.ToString(cab), true)[0];
                // Only boards whose Tag is not "0" and that are red go back to DodgerBlue. Any
                // other colour is left unchanged.
                if (button.Tag.ToString() != "0")
                {
                    if (button.BackColor == Color.Red)
                    {
                        button.BackColor = Color.DodgerBlue;
                    }
                }
            }
            Button button1 = (Button)ucPanel.Controls.Find("btnRepeater", true)[0];
            button1.BackColor = Color.Transparent;
            // Up and down case buttons 1 to 3 are always reset to DodgerBlue, whatever their
            // current colour.
            for (int index = 1; index < 4; ++index)
            {
                Button button2 = (Button)ucPanel.Controls.Find("btnUpCase_" + Convert.ToString(index), true)[0];
                button2.BackColor = Color.DodgerBlue;
                Button button3 = (Button)ucPanel.Controls.Find("btnDownCase_" + Convert.ToString(index), true)[0];
                button3.BackColor = Color.DodgerBlue;
            }
        }

        /// <summary>
        /// Walks the tree depth first and adds each child after its own descendants, so the deepest
        /// controls come first and container itself is not added. Entries are appended to
        /// ControlList, which is never cleared here, so calling it twice on the same tree adds each
        /// control twice.
        /// </summary>
        private void GetAllControls(Control container)
        {
            foreach (Control control in container.Controls)
            {
                GetAllControls(control);
                ControlList.Add(control);
            }
        }
    }
}
