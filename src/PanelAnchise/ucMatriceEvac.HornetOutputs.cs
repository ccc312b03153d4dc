/*
 * Collects output points from the node configuration in _Ram_Globale and sorts them by group
 * membership. It walks each present node in range and, for each module family the FiltroModulo
 * code selects, reads the enrolled boards and builds one IngressoUscite record per output that
 * passes the zone, module, loop and type filters. Every such record goes into UsciteNOGruppo with
 * gruppo -1. For each group index in indiceGruppi whose GroupOUT list on that node holds a
 * matching entry, a second copy tagged with that group index goes into UsciteHornet. A match needs
 * five fields to agree. UsciteHornet is rebuilt from empty on each call, while UsciteNOGruppo is
 * only appended to.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PanelAnchise
{
    public partial class ucMatriceEvac : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Carica le Uscite Appartenenti ai Gruppi
        /// </summary>
        public void CaricaUsciteApparteneti_Hornet(string FiltroModulo, string filtroZona, string indiceModulo, string filtroLoop, string filtroType, int myGruppo, List<int> indiceGruppi, ref DataSet dt)
        {
            // Only UsciteHornet is emptied before the scan, so after the call it holds just the
            // group matches found now; UsciteNOGruppo receives Add calls below without being
            // emptied in this method.
            UsciteHornet.Clear();

            // Default node range is 0 to 48 inclusive, which is 49 node slots scanned when no
            // panel filter is set.
            int _lInd = 0;
            int _uInd = 48;
            // 255 in _PanelFilter means no filter; any other value narrows the range to that
            // single node, e.g. _PanelFilter 7 gives _lInd = _uInd = 7 and one pass of the loop
            // below.
            if (_PanelFilter != 255)
            {
                _lInd = _PanelFilter;
                _uInd = _PanelFilter;
            }

            // The upper bound is inclusive (<=), so with the defaults node 48 is visited.
            for (int indice = _lInd; indice <= _uInd; indice++)
            {
                // Nodes not marked present are skipped, as is the node whose index equals _A[1],
                // even when it is present; every later read uses the cluster at _A[0].
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].IsPresente == true && indice != _A[1])
                {
                    #region Uscite da Lan
                    ////////////////////
                    ///// USCITE
                    if (FiltroModulo == "1" || FiltroModulo == "")//DRASALIA_MOD_TYPE_LOOP
                    {
                        //loop classici
                        for (int moduloLoop = 0; moduloLoop < 8; moduloLoop++)
                        {
                            // Each of the 8 loop modules is read only when its board's Enrolled
                            // flag is exactly 1.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                // Each loop module has two loops, 0 and 1. A non-empty filtroLoop
                                // keeps only the loop whose index equals the numeric value of the
                                // string's last character, e.g. "L1" keeps loop 1; a last
                                // character that is not a digit makes Convert.ToInt32 throw a
                                // FormatException.
                                for (int i = 0; i < 2; i++)
                                {
                                    if (filtroLoop == "" || Convert.ToInt32(filtroLoop.Substring(filtroLoop.Length - 1, 1)) == i)
                                    {
                                        // Device slots 0 to 240 (241 slots) are scanned on each
                                        // loop, and each slot is tested on its own enrolled flag.
                                        for (int j = 0; j < 241; j++)
                                        {
                                            #region ciclo di quelli enrollati
                                            // A device counts only when bit 4 of its Enrolled flag
                                            // byte is set, as tested by AnchiseFunction.IsBitSet.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].LoopPrg[i].Device[j].CommonLinePrg.Flags.Enrolled, 4) == true)
                                            {
                                                byte _type = 0;
                                                // The class comes from the device together with its
                                                // loop's Type, so the same device record can give a
                                                // different class on a loop of a different type;
                                                // this class is also what filtroType is compared
                                                // against below.
                                                _type = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].LoopPrg[i].Device[j],
                                                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].LoopPrg[i].Type);
                                                bool tipoOk;
                                                // Classes 3, 4 and 5 are accepted outright; any
                                                // other class passes only when the device's
                                                // programming Type is 13.
                                                switch (_type)
                                                {
                                                    case 3:
                                                    case 4:
                                                    case 5:
                                                        tipoOk = true;
                                                        break;
                                                    default:
                                                        tipoOk = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].LoopPrg[i].Device[j].CommonLinePrg.Type == 13;
                                                        // The outer test then also drops devices whose
                                                        // programming Type is 11 unless their IsMultiModule
                                                        // flag is non-zero, so only output-capable devices
                                                        // reach the filters.
                                                        break;
                                                }

                                                //CHIAMO SOLO OUTPUT
                                                if (tipoOk &&
                                                    (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].LoopPrg[i].Device[j].CommonLinePrg.Type != 11 ||
                                                     _Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].LoopPrg[i].Device[j].CommonLinePrg.Flags.IsMultiModule != 0))
                                                {
                                                    // Caller filters: an empty string disables each one.
                                                    // filtroZona is parsed as UInt16 and compared with
                                                    // the device zone, indiceModulo with the loop module
                                                    // index, and filtroType with the class _type, not
                                                    // the programming Type. For example, filtroType "4"
                                                    // keeps a device of class 4 whatever its
                                                    // CommonLinePrg.Type is. Non-numeric filter text
                                                    // throws from Convert.
                                                    if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].LoopPrg[i].Device[j].CommonLinePrg.Zona) &&
                                                            (indiceModulo == "" || Convert.ToInt32(indiceModulo) == moduloLoop) && (filtroType == "" || Convert.ToInt32(filtroType) == _type))
                                                    {
                                                        // The device zone is stored in the cabinet field;
                                                        // protocollo holds the node index and indice the
                                                        // device slot, so (node, module, loop, slot, tipo)
                                                        // locates the output.
                                                        IngressoUscite ig = new IngressoUscite();
                                                        ig.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].LoopPrg[i].Device[j].CommonLinePrg.Zona;
                                                        ig.loopModulo = moduloLoop;
                                                        ig.loopOnModulo = i;
                                                        ig.indice = j;
                                                        // tipo is the category code that group entries must
                                                        // carry in A_tipo_OUT for a match, so it differs per
                                                        // module family in this method.
                                                        ig.tipo = (Byte)AnchiseGeneral.A_tipo.dispositivi;
                                                        ig.protocollo = indice;
                                                        //loop
                                                        ig.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].LoopPrg[i].Device[j].CommonLinePrg.Type; //tipo device di programmazione

                                                        // -1 marks a record that has no group; only the
                                                        // copies put into UsciteHornet get a real group
                                                        // index.
                                                        ig.gruppo = -1;

                                                        // Each output that passes the filters is added here
                                                        // once, whether or not any group contains it.
                                                        UsciteNOGruppo.Add(ig);

                                                        // Group lookup: for each requested group index, the
                                                        // group list is read from the current node's
                                                        // MyGrupList, so the same index refers to a
                                                        // different group list on each node, and an index
                                                        // past that array's end would throw.
                                                        foreach (int myG in indiceGruppi)
                                                        {
                                                            foreach (AnchiseGeneral.T_GroupList_OUT aa in _Ram_Globale.LanCluster[_A[0]].Nodo[indice].MyGrupList[myG].GroupOUT)
                                                            {
                                                                // A fresh candidate copy is built for every GroupOUT
                                                                // entry, so each copy added to UsciteHornet is a
                                                                // separate object from ig in UsciteNOGruppo.
                                                                IngressoUscite ig2 = new IngressoUscite();
                                                                ig2.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].LoopPrg[i].Device[j].CommonLinePrg.Zona;
                                                                ig2.loopModulo = moduloLoop;
                                                                ig2.loopOnModulo = i;
                                                                ig2.indice = j;
                                                                ig2.tipo = (Byte)AnchiseGeneral.A_tipo.dispositivi;
                                                                ig2.protocollo = indice;
                                                                ig2.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].LoopModulePrg[moduloLoop].LoopPrg[i].Device[j].CommonLinePrg.Type; //tipo device di programmazione
                                                                ig2.gruppo = -1;

                                                                // An entry matches only when category, slot index,
                                                                // module, loop and programming type all agree; zone
                                                                // and node are not part of the key.
                                                                if (aa.A_tipo_OUT == ig2.tipo && aa.indice_OUT == ig2.indice &&
                                                                    aa.Modulo_OUT == ig2.loopModulo && aa.Loop_OUT == ig2.loopOnModulo && aa.commontype_OUT == ig2.tipoDevice)
                                                                {
                                                                    // On the first matching entry the copy takes the
                                                                    // group index and the scan of this group stops. A
                                                                    // group therefore adds at most one copy even if its
                                                                    // list repeats the output, while an output found in
                                                                    // three requested groups gives three UsciteHornet
                                                                    // entries.
                                                                    ig2.gruppo = myG;
                                                                    UsciteHornet.Add(ig2);
                                                                    break;
                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            #endregion

                                        }
                                    }
                                }
                            }
                        }
                    }
                    //fine uscite loop

                    //moduli Nac
                    if (FiltroModulo == "2" || FiltroModulo == "")//DRASALIA_MOD_TYPE_NAC
                    {
                        // Up to 16 NAC modules, each with 4 lines, are scanned when FiltroModulo
                        // is "2" or empty; a module must have Enrolled exactly 1.
                        for (int moduloNac = 0; moduloNac < 16; moduloNac++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].NacsModule[moduloNac].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int j = 0; j < 4; j++)
                                {
                                    // Unlike the loop devices, filtroType is compared here with
                                    // the line's programming Type, and filtroLoop is not applied
                                    // to NAC lines.
                                    if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[indice].NacsModule[moduloNac].NacPrg[j].CommonLinePrg.Zona) &&
                                        (indiceModulo == "" || Convert.ToInt32(indiceModulo) == moduloNac) &&
                                        (filtroType == "" || Convert.ToInt32(filtroType) == _Ram_Globale.LanCluster[_A[0]].Nodo[indice].NacsModule[moduloNac].NacPrg[j].CommonLinePrg.Type))
                                    {
                                        // Only lines whose programming Type is 1 become outputs.
                                        // Combined with the filter above, a non-empty filtroType
                                        // that parses to any value other than 1 leaves no NAC line
                                        // at all.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].NacsModule[moduloNac].NacPrg[j].CommonLinePrg.Type == 1)
                                        {
                                            IngressoUscite ing = new IngressoUscite();
                                            ing.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].NacsModule[moduloNac].NacPrg[j].CommonLinePrg.Zona;
                                            ing.loopModulo = moduloNac;
                                            // NAC lines are stored with loop 0, so a group entry
                                            // must carry Loop_OUT 0 to match them.
                                            ing.loopOnModulo = 0; //in nac non ci sonoi due loop
                                            ing.indice = j;
                                            // The nac category code keeps NAC line j of module m
                                            // apart from loop device j on module m in the
                                            // five-field match.
                                            ing.tipo = (Byte)AnchiseGeneral.A_tipo.nac;

                                            ing.protocollo = indice;
                                            //loop
                                            ing.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].NacsModule[moduloNac].NacPrg[j].CommonLinePrg.Type; //tipo device di programmazione

                                            ing.gruppo = -1;

                                            UsciteNOGruppo.Add(ing);

                                            // Same group lookup as for loop devices: the first
                                            // matching entry per requested group adds one tagged
                                            // copy to UsciteHornet, then the scan of that group
                                            // stops.
                                            foreach (int myG in indiceGruppi)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT aa in _Ram_Globale.LanCluster[_A[0]].Nodo[indice].MyGrupList[myG].GroupOUT)
                                                {
                                                    IngressoUscite ing2 = new IngressoUscite();
                                                    ing2.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].NacsModule[moduloNac].NacPrg[j].CommonLinePrg.Zona;
                                                    ing2.loopModulo = moduloNac;
                                                    ing2.loopOnModulo = 0;
                                                    ing2.indice = j;
                                                    ing2.tipo = (Byte)AnchiseGeneral.A_tipo.nac;
                                                    ing2.protocollo = indice;
                                                    ing2.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].NacsModule[moduloNac].NacPrg[j].CommonLinePrg.Type; //tipo device di programmazione
                                                    ing2.gruppo = -1;

                                                    if (aa.A_tipo_OUT == ing2.tipo && aa.indice_OUT == ing2.indice &&
                                                        aa.Modulo_OUT == ing2.loopModulo && aa.Loop_OUT == ing2.loopOnModulo && aa.commontype_OUT == ing2.tipoDevice)
                                                    {
                                                        ing2.gruppo = myG;
                                                        UsciteHornet.Add(ing2);
                                                        break;
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //fine moduli Nac

                    //moduli IO16
                    if (FiltroModulo == "4" || FiltroModulo == "")
                    {
                        // IO16 modules (4 boards, 16 lines each) are scanned when FiltroModulo is
                        // "4" or empty; filtroType and filtroLoop are not applied to this family.
                        for (int io16 = 0; io16 < 4; io16++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].IOModule16[io16].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int j = 0; j < 16; j++)
                                {
                                    if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[indice].IOModule16[io16].LinePrg[j].Zona) &&
                                        (indiceModulo == "" || Convert.ToInt32(indiceModulo) == io16))
                                    {
                                        // Only lines with programming Type 0 are treated as
                                        // outputs here, and that type is stored in tipoDevice, so
                                        // matching group entries need commontype_OUT 0.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].IOModule16[io16].LinePrg[j].Type == 0)
                                        {
                                            IngressoUscite ing = new IngressoUscite();
                                            ing.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].IOModule16[io16].LinePrg[j].Zona;
                                            ing.loopModulo = io16;
                                            ing.loopOnModulo = 0; //in io16 non ci sonoi due loop
                                            ing.indice = j;
                                            // The staticIo16 category keeps IO16 line j apart from
                                            // other families' index j during group matching.
                                            ing.tipo = (Byte)AnchiseGeneral.A_tipo.staticIo16;
                                            ing.protocollo = indice;
                                            //io16
                                            ing.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].IOModule16[io16].LinePrg[j].Type; //tipo device di programmazione
                                            ing.gruppo = -1;

                                            UsciteNOGruppo.Add(ing);

                                            // For each requested group, the first matching
                                            // GroupOUT entry on this node adds one copy tagged
                                            // with that group's index to UsciteHornet.
                                            foreach (int myG in indiceGruppi)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT aa in _Ram_Globale.LanCluster[_A[0]].Nodo[indice].MyGrupList[myG].GroupOUT)
                                                {
                                                    IngressoUscite ing2 = new IngressoUscite();
                                                    ing2.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].IOModule16[io16].LinePrg[j].Zona;
                                                    ing2.loopModulo = io16;
                                                    ing2.loopOnModulo = 0;
                                                    ing2.indice = j;
                                                    ing2.tipo = (Byte)AnchiseGeneral.A_tipo.staticIo16;
                                                    ing2.protocollo = indice;
                                                    ing2.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].IOModule16[io16].LinePrg[j].Type; //tipo device di programmazione
                                                    ing2.gruppo = -1;

                                                    if (aa.A_tipo_OUT == ing2.tipo && aa.indice_OUT == ing2.indice &&
                                                        aa.Modulo_OUT == ing2.loopModulo && aa.Loop_OUT == ing2.loopOnModulo && aa.commontype_OUT == ing2.tipoDevice)
                                                    {
                                                        ing2.gruppo = myG;
                                                        UsciteHornet.Add(ing2);
                                                        break;
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //fine moduli IO16

                    //moduli rele
                    if (FiltroModulo == "3" || FiltroModulo == "")//DRASALIA_MOD_TYPE_RELE
                    {
                        // Relay modules (16 boards, 4 relays each) are scanned when FiltroModulo
                        // is "3" or empty; relays get no type check, so every relay on an enrolled
                        // board that passes the zone and module filters is added.
                        for (int rele = 0; rele < 16; rele++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].RelayModule[rele].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int j = 0; j < 4; j++)
                                {
                                    if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[indice].RelayModule[rele].RelePrg[j].Zona) &&
                                        (indiceModulo == "" || Convert.ToInt32(indiceModulo) == rele))
                                    {
                                        IngressoUscite ing = new IngressoUscite();
                                        ing.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].RelayModule[rele].RelePrg[j].Zona;
                                        ing.loopModulo = rele;
                                        ing.loopOnModulo = 0; //in rele non ci sonoi due loop
                                        ing.indice = j;
                                        ing.tipo = (Byte)AnchiseGeneral.A_tipo.staticRele;
                                        ing.protocollo = indice;
                                        // The relay's own programming Type is stored, so group
                                        // entries must carry that same value in commontype_OUT to
                                        // match.
                                        ing.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].RelayModule[rele].RelePrg[j].Type; //tipo device di programmazione
                                        ing.gruppo = -1;

                                        UsciteNOGruppo.Add(ing);

                                        // Same per-group matching as above: the first matching
                                        // entry per group adds one tagged copy to UsciteHornet.
                                        foreach (int myG in indiceGruppi)
                                        {
                                            foreach (AnchiseGeneral.T_GroupList_OUT aa in _Ram_Globale.LanCluster[_A[0]].Nodo[indice].MyGrupList[myG].GroupOUT)
                                            {
                                                IngressoUscite ing2 = new IngressoUscite();
                                                ing2.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].RelayModule[rele].RelePrg[j].Zona;
                                                ing2.loopModulo = rele;
                                                ing2.loopOnModulo = 0;
                                                ing2.indice = j;
                                                ing2.tipo = (Byte)AnchiseGeneral.A_tipo.staticRele;
                                                ing2.protocollo = indice;
                                                ing2.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].RelayModule[rele].RelePrg[j].Type; //tipo device di programmazione
                                                ing2.gruppo = -1;

                                                if (aa.A_tipo_OUT == ing2.tipo && aa.indice_OUT == ing2.indice &&
                                                    aa.Modulo_OUT == ing2.loopModulo && aa.Loop_OUT == ing2.loopOnModulo && aa.commontype_OUT == ing2.tipoDevice)
                                                {
                                                    ing2.gruppo = myG;
                                                    UsciteHornet.Add(ing2);
                                                    break;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //fine moduli rele

                    //moduli alimentatore
                    if (FiltroModulo == "5" || FiltroModulo == "")//DRASALIA_MOD_TYPE_PSU
                    {
                        // Power supply modules (4 boards, 3 lines each) are scanned when
                        // FiltroModulo is "5" or empty; zone comes from the line's CommonLinePrg,
                        // and type and loop filters are not applied.
                        for (int psu = 0; psu < 4; psu++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].PSUModule[psu].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int j = 0; j < 3; j++)
                                {
                                    if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[indice].PSUModule[psu].NacPrg[j].CommonLinePrg.Zona) &&
                                        (indiceModulo == "" || Convert.ToInt32(indiceModulo) == psu))
                                    {
                                        IngressoUscite ing = new IngressoUscite();
                                        ing.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].PSUModule[psu].NacPrg[j].CommonLinePrg.Zona;
                                        ing.loopModulo = psu;
                                        ing.loopOnModulo = 0;
                                        ing.indice = j;
                                        ing.tipo = (Byte)AnchiseGeneral.A_tipo.ausiliaries;
                                        ing.protocollo = indice;
                                        // tipoDevice is fixed at 1 instead of read from the line,
                                        // so a group entry for a power supply line must have
                                        // commontype_OUT 1 to match.
                                        ing.tipoDevice = 1; //tipo device di programmazione base generica
                                        ing.gruppo = -1;

                                        UsciteNOGruppo.Add(ing);

                                        // Each requested group whose GroupOUT list holds this line
                                        // under the ausiliaries category gets one tagged copy in
                                        // UsciteHornet.
                                        foreach (int myG in indiceGruppi)
                                        {
                                            foreach (AnchiseGeneral.T_GroupList_OUT aa in _Ram_Globale.LanCluster[_A[0]].Nodo[indice].MyGrupList[myG].GroupOUT)
                                            {
                                                IngressoUscite ing2 = new IngressoUscite();
                                                ing2.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[indice].PSUModule[psu].NacPrg[j].CommonLinePrg.Zona;
                                                ing2.loopModulo = psu;
                                                ing2.loopOnModulo = 0;
                                                ing2.indice = j;
                                                ing2.tipo = (Byte)AnchiseGeneral.A_tipo.ausiliaries;
                                                ing2.protocollo = indice;
                                                ing2.tipoDevice = 1; //tipo device di programmazione base generica
                                                ing2.gruppo = -1;

                                                if (aa.A_tipo_OUT == ing2.tipo && aa.indice_OUT == ing2.indice &&
                                                    aa.Modulo_OUT == ing2.loopModulo && aa.Loop_OUT == ing2.loopOnModulo && aa.commontype_OUT == ing2.tipoDevice)
                                                {
                                                    ing2.gruppo = myG;
                                                    UsciteHornet.Add(ing2);
                                                    break;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //fine moduli alimentatore

                    #region Extinguish
                    /* EXTINGUISHING */
                    if (FiltroModulo == "8" || FiltroModulo == "")//DRASALIA_MOD_TYPE_EXTINGUISH
                    {
                        //extinguish
                        for (int extSys = 0; extSys < 24; extSys++)
                        {
                            // Up to 24 extinguishing systems give one output each when their board
                            // is enrolled; zone, module and type filters are not applied to them,
                            // so only FiltroModulo and the node range limit this family.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].Extinguish[extSys].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                IngressoUscite ing = new IngressoUscite();
                                // The cabinet field is fixed at 65535 here instead of a zone read
                                // from the configuration.
                                ing.cabinet = 65535;
                                ing.loopModulo = extSys;
                                ing.loopOnModulo = 0; //in extinguish non ci sonoi due loop
                                // The system number goes in loopModulo and indice is 0, so a
                                // matching group entry must have Modulo_OUT equal to the system
                                // number, indice_OUT 0, Loop_OUT 0 and commontype_OUT 0.
                                ing.indice = 0;
                                ing.tipo = (Byte)AnchiseGeneral.A_tipo.extinguishZoneOut;
                                ing.protocollo = indice;
                                ing.tipoDevice = 0; //tipo device di programmazione
                                ing.gruppo = -1;

                                UsciteNOGruppo.Add(ing);

                                // A matching entry in a requested group adds one copy tagged with
                                // that group to UsciteHornet, then the scan of that group stops.
                                foreach (int myG in indiceGruppi)
                                {
                                    foreach (AnchiseGeneral.T_GroupList_OUT aa in _Ram_Globale.LanCluster[_A[0]].Nodo[indice].MyGrupList[myG].GroupOUT)
                                    {
                                        IngressoUscite ing2 = new IngressoUscite();
                                        ing2.cabinet = 65535;
                                        ing2.loopModulo = extSys;
                                        ing2.loopOnModulo = 0;
                                        ing2.indice = 0;
                                        ing2.tipo = (Byte)AnchiseGeneral.A_tipo.extinguishZoneOut;
                                        ing2.protocollo = indice;
                                        ing2.tipoDevice = 0; //tipo device di programmazione
                                        ing2.gruppo = -1;

                                        if (aa.A_tipo_OUT == ing2.tipo && aa.indice_OUT == ing2.indice &&
                                            aa.Modulo_OUT == ing2.loopModulo && aa.Loop_OUT == ing2.loopOnModulo && aa.commontype_OUT == ing2.tipoDevice)
                                        {
                                            ing2.gruppo = myG;
                                            UsciteHornet.Add(ing2);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #endregion


                    #region Uscite da Lan module Remote
                    ////////////////////////////////////////////////


                    if (FiltroModulo == "50" || FiltroModulo == "")//DRASALIA_MOD_TYPE_REMOTE
                    {
                        //evacuation panel
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            //OUT REMOTE CABINET !!!
                            for (int j = 0; j < _Ram_Globale.LanCluster[_A[0]].Nodo[indice].Lan.RemoteEvacPrg.ZoneNumber; j++)
                            {
                                // One output is built per remote evacuation zone, j from 0 to
                                // ZoneNumber - 1, only when the node's Lan board is enrolled and
                                // FiltroModulo is "50" or empty; a ZoneNumber of 0 yields none.
                                // The zone, module and type filters are not applied.
                                IngressoUscite ing = new IngressoUscite();
                                ing.cabinet = 65535;
                                ing.loopModulo = 0;
                                ing.loopOnModulo = 0;
                                // Only the zone index varies between these records, since module,
                                // loop and device type are all 0, so group entries are matched on
                                // A_tipo_OUT remoteEvacLoopOut plus indice_OUT equal to the zone
                                // index.
                                ing.indice = j;
                                ing.tipo = (Byte)AnchiseGeneral.A_tipo.remoteEvacLoopOut;
                                ing.protocollo = indice;
                                ing.tipoDevice = 0; //tipo device di programmazione
                                ing.gruppo = -1;

                                UsciteNOGruppo.Add(ing);

                                // For each requested group, the first entry on this node matching
                                // this zone output adds one tagged copy to UsciteHornet.
                                foreach (int myG in indiceGruppi)
                                {
                                    foreach (AnchiseGeneral.T_GroupList_OUT aa in _Ram_Globale.LanCluster[_A[0]].Nodo[indice].MyGrupList[myG].GroupOUT)
                                    {
                                        IngressoUscite ing2 = new IngressoUscite();
                                        ing2.cabinet = 65535;
                                        ing2.loopModulo = 0;
                                        ing2.loopOnModulo = 0;
                                        ing2.indice = j;
                                        ing2.tipo = (Byte)AnchiseGeneral.A_tipo.remoteEvacLoopOut;
                                        ing2.protocollo = indice;
                                        ing2.tipoDevice = 0; //tipo device di programmazione
                                        ing2.gruppo = -1;

                                        if (aa.A_tipo_OUT == ing2.tipo && aa.indice_OUT == ing2.indice &&
                                            aa.Modulo_OUT == ing2.loopModulo && aa.Loop_OUT == ing2.loopOnModulo && aa.commontype_OUT == ing2.tipoDevice)
                                        {
                                            ing2.gruppo = myG;
                                            UsciteHornet.Add(ing2);
                                            break;
                                        }
                                    }
                                }
                            }

                            //REMOTE CABINET OUT !!!!
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[indice].Lan.RemoteEvacPrg.Type != 2 && _Ram_Globale.LanCluster[_A[0]].Nodo[indice].Lan.RemoteEvacPrg.ZoneNumber > 0)
                            {
                                // One extra output of the remoteEvacLoopOutRemote category is
                                // added when RemoteEvacPrg.Type is not 2 and at least one zone
                                // exists. For example, ZoneNumber 3 with Type 1 gives zone outputs
                                // 0, 1 and 2 plus this one, four records in UsciteNOGruppo, while
                                // Type 2 gives only the three.
                                IngressoUscite ing = new IngressoUscite();
                                ing.cabinet = 65535;
                                ing.loopModulo = 0;
                                ing.loopOnModulo = 0;
                                // This single record always has index 0, so its group key differs
                                // from zone output 0 only in the category code.
                                ing.indice = 0;
                                ing.tipo = (Byte)AnchiseGeneral.A_tipo.remoteEvacLoopOutRemote;
                                ing.protocollo = indice;
                                ing.tipoDevice = 0; //tipo device di programmazione
                                ing.gruppo = -1;

                                UsciteNOGruppo.Add(ing);

                                // Group matching works as for the other families: the first
                                // matching entry per requested group adds one copy tagged with
                                // that group to UsciteHornet and ends the scan of that group.
                                foreach (int myG in indiceGruppi)
                                {
                                    foreach (AnchiseGeneral.T_GroupList_OUT aa in _Ram_Globale.LanCluster[_A[0]].Nodo[indice].MyGrupList[myG].GroupOUT)
                                    {
                                        IngressoUscite ing2 = new IngressoUscite();
                                        ing2.cabinet = 65535;
                                        ing2.loopModulo = 0;
                                        ing2.loopOnModulo = 0;
                                        ing2.indice = 0;
                                        ing2.tipo = (Byte)AnchiseGeneral.A_tipo.remoteEvacLoopOutRemote;
                                        ing2.protocollo = indice;
                                        ing2.tipoDevice = 0; //tipo device di programmazione
                                        ing2.gruppo = -1;

                                        if (aa.A_tipo_OUT == ing2.tipo && aa.indice_OUT == ing2.indice &&
                                        aa.Modulo_OUT == ing2.loopModulo && aa.Loop_OUT == ing2.loopOnModulo && aa.commontype_OUT == ing2.tipoDevice)
                                        {
                                            ing2.gruppo = myG;
                                            UsciteHornet.Add(ing2);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }
    }
}
