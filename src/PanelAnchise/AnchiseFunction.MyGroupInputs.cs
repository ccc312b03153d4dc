/*
 * Builds the list of sources that feed one logic group on one panel node, and stores it in that
 * group's GroupIN list inside the shared RAM structure passed by ref. The method first empties the
 * list. It then walks each source kind in turn, appending as it goes. Each section applies its own
 * presence gate, range-checks the raw group link, asks GruppiConnessi to turn that link into group
 * numbers, and appends one entry when myGruppo is among them. The node's MODELLO string and
 * Panel.Model bits choose which extinguishing and serial receiver sections run. Everything reads
 * and writes the node picked by _A, so _A must point at a valid cluster and node before the call.
 */
using System;
using System.Collections.Generic;

namespace PanelAnchise
{
    using static PanelAnchise.AnchiseGeneral;

    public partial class AnchiseFunction
    {
        #region conversioni

        /// <summary>
        /// Rebuilds the list of inputs that feed logic group myGruppo on one node. _A[0] selects
        /// the LanCluster entry and _A[1] the Nodo within it, so _A needs at least two elements.
        /// Every source kind on the node is scanned in a fixed order: loop devices, sounder
        /// circuits, I/O lines, network panels, extinguishing, equations, evacuation mode, serial
        /// receivers, terminals. GroupIN ends up in that same order. Each entry records the node
        /// index in A_panel_IN, a source code in A_tipo_IN, and module, loop and index numbers that
        /// locate the source. Code that reads GroupIN must use the same codes assigned here.
        /// </summary>
        public static void CaricaIngressiInMyGrupList(ref Tag_RAM_Globale _Ram_Globale, int[] _A, int myGruppo)
        {
            // The loops below use fixed upper bounds rather than array lengths, so the node's
            // arrays must be at least that large. The bounds are 8 loop modules with 2 loops of
            // 241 devices, 16 circuit modules with 4 circuits, 4 I/O modules with 16 lines, 50
            // network panels, 24 extinguishing modules, 256 equations, 71 terminals and 4
            // expansions. Any exception lands in the empty catch, such as an out-of-range index or
            // a type value that does not fit a byte. The scan then stops at that point, entries
            // already added stay in GroupIN, later sections are never reached, and the caller gets
            // no sign of it.
            try
            {
                // The list is replaced rather than appended to, so earlier entries for this group
                // are dropped. Calling the method again on unchanged data gives the same list
                // instead of duplicates. myGruppo must be a valid MyGrupList index; otherwise this
                // assignment throws and GroupIN keeps its previous content.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN = new List<T_GroupList_IN>();

                //        ' LOOP LOCAL Single Device
                for (int loopMod = 0; loopMod < 8; loopMod++)
                {
                    // Only loop modules whose Enrolled flag is exactly 1 and whose Arbitraggio is
                    // 0 are examined. Any other value of either one skips every device on that
                    // module.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[loopMod].BoardCfg.BoardCfg_Flags.Enrolled == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[loopMod].Arbitraggio == 0)
                    {
                        // Each loop module carries two loops, stored in Loop_IN as 0 or 1. No
                        // other section sets Loop_IN to anything but 0.
                        for (int loopPrg = 0; loopPrg < 2; loopPrg++)
                        {

                            // Device slots 0 to 240 are all scanned; the slot number becomes
                            // indice_IN unchanged.
                            for (int idx = 0; idx < 241; idx++)
                            {

                                // A device counts only when bit 4 of its Enrolled flags is set.
                                // Slots without that bit are skipped even if they hold a group
                                // link.
                                if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[loopMod].LoopPrg[loopPrg].Device[idx].CommonLinePrg.Flags.Enrolled, 4))
                                {

                                    // Group links outside 0..9999 are never resolved. The same
                                    // range test guards every GruppiConnessi call in this method,
                                    // so a source with a negative or larger value never shows up
                                    // in any group.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[loopMod].LoopPrg[loopPrg].Device[idx].CommonLinePrg.InputGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[loopMod].LoopPrg[loopPrg].Device[idx].CommonLinePrg.InputGroups < 10000)
                                    {

                                        // A fresh list for each source, so group numbers found for
                                        // one source can never carry over to the next.
                                        List<int> lInGrp = new List<int>();

                                        // GruppiConnessi fills lInGrp from the stored link value.
                                        // The source belongs to myGruppo only if that group number
                                        // is among the results.
                                        GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[loopMod].LoopPrg[loopPrg].Device[idx].CommonLinePrg.InputGroups, ref lInGrp);

                                        // An empty result leaves the source out of the group.
                                        if (lInGrp.Count > 0)
                                        {
                                            // A single link value can stand for several groups,
                                            // and this walk only tests for myGruppo. For example,
                                            // if a link resolves to groups 3 and 7, the source is
                                            // added when the method runs with myGruppo 7 and again
                                            // when it runs with myGruppo 3. Each run fills only
                                            // its own group's list.
                                            foreach (int gruppoInt in lInGrp)
                                            {
                                                // A match ends the search through the break below. A
                                                // source is therefore added at most once, even if
                                                // myGruppo appears more than once in lInGrp.
                                                if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                                {
                                                    //Caricamento dati ingresso
                                                    IngressoUscite InOut = new IngressoUscite();

                                                    InOut.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[loopMod].BoardCfg.SLot;
                                                    // The three loop counters are stored with no offset.
                                                    // Reading
                                                    // LoopModulePrg[Modulo_IN].LoopPrg[Loop_IN].Device[indice_IN]
                                                    // on node A_panel_IN therefore reaches the same slot
                                                    // that matched here.
                                                    InOut.loopModulo = loopMod;
                                                    InOut.loopOnModulo = loopPrg;
                                                    InOut.indice = idx;
                                                    // Source codes used in this method: 1 loop device, 2
                                                    // sounder circuit, 4 I/O line, 30 to 36 network
                                                    // panel links, 20 to 26 extinguishing links, 7
                                                    // equation, 100 evacuation mode, 110 to 113 serial
                                                    // receiver links, 60 terminal.
                                                    InOut.tipo = 1;
                                                    // This is the only section that fills protocollo and
                                                    // tipoDevice. Everywhere else both keep the value a
                                                    // new IngressoUscite starts with. So protocollo_IN
                                                    // carries real data only in tipo 1 entries, and
                                                    // commontype_IN only where it is read straight from
                                                    // the source.
                                                    InOut.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[loopMod].LoopPrg[loopPrg].Type;
                                                    // The device type comes from the device slot, but
                                                    // the protocol on the line above comes from the
                                                    // loop. Every device on one loop therefore shares
                                                    // one protocollo value, and only tipoDevice tells
                                                    // them apart.
                                                    InOut.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[loopMod].LoopPrg[loopPrg].Device[idx].CommonLinePrg.Type;

                                                    // For a loop device, Modulo_IN (0..7), Loop_IN
                                                    // (0..1) and indice_IN (0..240), together with
                                                    // A_panel_IN, locate the device within the node.
                                                    T_GroupList_IN groupIn = new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice };

                                                    //Solo le classi di dispositivo che fungono da ingresso
                                                    bool aggiungi = false;
                                                    // The device class decides whether the device acts
                                                    // as an input. Classes 1, 2, 4 and 6 are taken and
                                                    // classes 3 and 5 are not. A class value not listed
                                                    // in the switch leaves aggiungi false.
                                                    // Convert.ToByte throws when the type or protocol
                                                    // value is outside 0..255, and that ends the whole
                                                    // scan through the catch.
                                                    switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(groupIn.commontype_IN), Convert.ToByte(groupIn.protocollo_IN)))
                                                    {
                                                        // These four labels share one body, because C# lets
                                                        // empty case sections stack. Accepting another class
                                                        // means adding one more label here.
                                                        case 1:
                                                        case 2:
                                                        case 4:
                                                        case 6:
                                                            aggiungi = true;
                                                            break;
                                                        // Listing classes 3 and 5 gives the same result as
                                                        // leaving them out, because aggiungi already starts
                                                        // false. The labels only make the rejection visible.
                                                        case 3:
                                                        case 5:
                                                            aggiungi = false;
                                                            break;
                                                        // Class 0 is the only case that looks at the raw
                                                        // type and protocol values again, instead of relying
                                                        // on the class alone.
                                                        case 0:
                                                            aggiungi = false;
                                                            // Class 0 is normally left out; the single exception
                                                            // is device type 14 on protocol 4. For example, type
                                                            // 14 on protocol 3 is not added.
                                                            if (groupIn.commontype_IN == 14 && groupIn.protocollo_IN == 4)
                                                                aggiungi = true;
                                                            break;
                                                    }

                                                    // This is the only add in the loop section. When
                                                    // aggiungi is false, the entry built above is
                                                    // discarded, and GroupIN is not touched for this
                                                    // device.
                                                    if (aggiungi)
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(groupIn);
                                                    // The break runs whether or not the device was
                                                    // added, so a rejected device is not reconsidered
                                                    // when myGruppo appears again in the list.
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

                //     ' NAC LOCAL
                for (int nacMod = 0; nacMod < 16; nacMod++)
                {
                    // Up to 16 sounder circuit modules are checked, with the same enrolled and
                    // Arbitraggio gate as the loop modules. Each module has four circuits. The
                    // module index goes into Modulo_IN, the circuit number into indice_IN, and
                    // Loop_IN stays 0.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[nacMod].BoardCfg.BoardCfg_Flags.Enrolled == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[nacMod].Arbitraggio == 0)
                    {

                        // Circuits have no enrollment test of their own. On a module that passes
                        // the gate above, each of the four circuits is judged only by its link
                        // value and its type.
                        for (int nac = 0; nac < 4; nac++)
                        {

                            // A link such as -1 or 10000 fails here, so the circuit is skipped
                            // before any list is allocated or GruppiConnessi is called.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[nacMod].NacPrg[nac].CommonLinePrg.InputGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[nacMod].NacPrg[nac].CommonLinePrg.InputGroups < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                // _A is handed on unchanged together with the raw link value read
                                // from this circuit.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[nacMod].NacPrg[nac].CommonLinePrg.InputGroups, ref lInGrp);

                                // An empty list would make the foreach below do nothing anyway.
                                // This test only avoids entering the loop.
                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        // The group match comes before the type test. A circuit
                                        // whose type is not 5, 6 or 7 is therefore never added,
                                        // whatever order the group numbers come back in.
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            // Only circuit types 5, 6 and 7 are treated as inputs.
                                            // The break sits inside this test, so a circuit of
                                            // another type keeps walking the group list but can
                                            // never be added.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[nacMod].NacPrg[nac].CommonLinePrg.Type == 5 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[nacMod].NacPrg[nac].CommonLinePrg.Type == 6 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[nacMod].NacPrg[nac].CommonLinePrg.Type == 7)
                                            {

                                                //Caricamento dati ingresso
                                                IngressoUscite InOut = new IngressoUscite();

                                                InOut.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[nacMod].BoardCfg.SLot;
                                                InOut.loopModulo = nacMod;
                                                InOut.loopOnModulo = 0;
                                                InOut.indice = nac;
                                                // Tipo 2 is what tells a reader that Modulo_IN
                                                // indexes NacsModule rather than LoopModulePrg. Both
                                                // source kinds put their module number in the same
                                                // field.
                                                InOut.tipo = 2;

                                                // commontype_IN takes the circuit type, so readers
                                                // can tell types 5, 6 and 7 apart.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[nacMod].NacPrg[nac].CommonLinePrg.Type });
                                                break;
                                            }

                                        }
                                    }

                                }

                            }

                        }

                    }

                }



                //    ' Line serie
                for (int line = 0; line < 4; line++)
                {
                    // Four I/O modules of 16 lines each are checked, with the same enrolled and
                    // Arbitraggio gate. The module index goes into Modulo_IN and the line index
                    // into indice_IN.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[line].BoardCfg.BoardCfg_Flags.Enrolled == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[line].Arbitraggio == 0)
                    {


                        // The 16 lines have no gate of their own; only the module gate above
                        // applies. Each line is then judged by its link and its Type.
                        for (int lin = 0; lin < 16; lin++)
                        {

                            // I/O lines keep InputGroups and Type directly on LinePrg[lin], with
                            // no CommonLinePrg in between, unlike loop devices, circuits and
                            // terminals.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[line].LinePrg[lin].InputGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[line].LinePrg[lin].InputGroups < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[line].LinePrg[lin].InputGroups, ref lInGrp);

                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        // A line of any type other than 1 that resolves to
                                        // myGruppo still walks the rest of lInGrp, because the
                                        // break sits inside the type test. It can never be added.
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            // Only lines of Type 1 are collected; every other line
                                            // type is left out of the input list.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[line].LinePrg[lin].Type == 1)
                                            {
                                                //Caricamento dati ingresso
                                                IngressoUscite InOut = new IngressoUscite();

                                                InOut.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[line].BoardCfg.SLot;
                                                // With tipo 4, Modulo_IN is an IOModule16 index in
                                                // the range 0..3. It must not be read as a loop or
                                                // circuit module number.
                                                InOut.loopModulo = line;
                                                InOut.loopOnModulo = 0;
                                                InOut.indice = lin;
                                                InOut.tipo = 4;

                                                // Only Type 1 lines reach this add, so commontype_IN
                                                // is always 1 for tipo 4 entries.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[line].LinePrg[lin].Type });
                                                break;
                                            }
                                        }
                                    }

                                }

                            }

                        }
                    }
                }


                //  ' Rete
                for (int panRet = 0; panRet < 50; panRet++)
                {


                    // Network panel entries have no enrollment or Arbitraggio test, so all 50
                    // panels and their 10 lines are checked on every call.
                    for (int lin = 0; lin < 10; lin++)
                    {

                        // These links sit on the per-panel line table BessPrg[panRet].LinePrg. The
                        // next loop reads the separate PanelOnly links of the same 50 panels.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].LinePrg[lin].InputGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].LinePrg[lin].InputGroups < 10000)
                        {
                            List<int> lInGrp = new List<int>();

                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].LinePrg[lin].InputGroups, ref lInGrp);

                            if (lInGrp.Count > 0)
                            {
                                foreach (int gruppoInt in lInGrp)
                                {
                                    if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                    {
                                        //Caricamento dati ingresso
                                        IngressoUscite InOut = new IngressoUscite();

                                        InOut.cabinet = 0;
                                        InOut.loopModulo = panRet;
                                        InOut.loopOnModulo = 0;
                                        InOut.indice = lin;
                                        // Tipo 6 marks per-line network entries. It differs from
                                        // codes 30 to 36, which the next loop uses for links at
                                        // panel level on the same panels.
                                        InOut.tipo = 6;


                                        // No type filter is applied here, unlike circuits and I/O
                                        // lines. Every network line type that resolves to myGruppo
                                        // is added, and its own Type is kept in commontype_IN.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].LinePrg[lin].Type});
                                        break;
                                    }
                                }

                            }
                        }
                    }
                }


                // Each of the 50 network panels has seven independent group links, each tested on
                // its own. One panel can therefore appear up to seven times. The entries are told
                // apart by tipo 30 (GroupByExt) through 36 (GroupByFault), with the panel index in
                // Modulo_IN and indice_IN fixed at 0.
                for (int panRet = 0; panRet < 50; panRet++)
                {
                    //RETE ingressi
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByExt < 10000)
                    {
                        // Each if block declares its own lInGrp. The blocks are siblings, so the
                        // same name is legal in each, and two blocks cannot be merged without
                        // renaming one of them.
                        List<int> lInGrp = new List<int>();

                        // Each link gets its own call and its own list. For example, a panel whose
                        // GroupByExt and GroupByFault both resolve to myGruppo yields two entries,
                        // tipo 30 and tipo 36, both with Modulo_IN set to that panel.
                        GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByExt, ref lInGrp);

                        if (lInGrp.Count > 0)
                        {
                            foreach (int gruppoInt in lInGrp)
                            {
                                if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                {
                                    //Caricamento dati ingresso
                                    IngressoUscite InOut = new IngressoUscite();

                                    InOut.cabinet = 0;
                                    // Here indice_IN stays 0, whereas tipo 6 entries put the line
                                    // number there. Only A_tipo_IN tells a reader whether
                                    // indice_IN carries a line index.
                                    InOut.loopModulo = panRet;
                                    InOut.loopOnModulo = 0;
                                    InOut.indice = 0;
                                    InOut.tipo = 30;

                                    // These entries get no type of their own, so within this loop
                                    // only A_tipo_IN and Modulo_IN tell them apart.
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                    // The break leaves only the foreach. The next link test for
                                    // the same panel still runs, and so do the remaining panels.
                                    break;
                                }
                            }

                        }

                    }

                    //RETE ingressi PRE_Ext
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByPreExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByPreExt < 10000)
                    {
                        List<int> lInGrp = new List<int>();

                        GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByPreExt, ref lInGrp);

                        if (lInGrp.Count > 0)
                        {
                            foreach (int gruppoInt in lInGrp)
                            {
                                if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                {
                                    //Caricamento dati ingresso
                                    IngressoUscite InOut = new IngressoUscite();

                                    InOut.cabinet = 0;
                                    InOut.loopModulo = panRet;
                                    InOut.loopOnModulo = 0;
                                    InOut.indice = 0;
                                    // The seven panel links are coded in one fixed order, 30 to 36
                                    // here and 20 to 26 in the extinguishing sections. Each
                                    // extinguishing code is the network code minus 10, for example
                                    // 31 here and 21 there for GroupByPreExt.
                                    InOut.tipo = 31;

                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                    break;
                                }
                            }

                        }
                    }

                    //RETE ingressi AutomaticExt
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByAutoExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByAutoExt < 10000)
                    {
                        List<int> lInGrp = new List<int>();

                        GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByAutoExt, ref lInGrp);

                        if (lInGrp.Count > 0)
                        {
                            foreach (int gruppoInt in lInGrp)
                            {
                                if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                {
                                    //Caricamento dati ingresso
                                    IngressoUscite InOut = new IngressoUscite();

                                    InOut.cabinet = 0;
                                    InOut.loopModulo = panRet;
                                    InOut.loopOnModulo = 0;
                                    InOut.indice = 0;
                                    InOut.tipo = 32;

                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                    break;
                                }
                            }

                        }
                    }

                    //RETE ingressi ManualExt
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByManualExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByManualExt < 10000)
                    {
                        // The seven tests do not depend on one another. Reordering them changes
                        // only the order of entries in GroupIN, not which entries are present.
                        List<int> lInGrp = new List<int>();

                        GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByManualExt, ref lInGrp);

                        if (lInGrp.Count > 0)
                        {
                            foreach (int gruppoInt in lInGrp)
                            {
                                if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                {
                                    //Caricamento dati ingresso
                                    IngressoUscite InOut = new IngressoUscite();

                                    InOut.cabinet = 0;
                                    InOut.loopModulo = panRet;
                                    InOut.loopOnModulo = 0;
                                    InOut.indice = 0;
                                    InOut.tipo = 33;

                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                    break;
                                }
                            }
                        }
                    }

                    //RETE ingressi ManualStop
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByManualStop >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByManualStop < 10000)
                    {
                        List<int> lInGrp = new List<int>();

                        GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByManualStop, ref lInGrp);

                        if (lInGrp.Count > 0)
                        {
                            foreach (int gruppoInt in lInGrp)
                            {
                                if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                {
                                    //Caricamento dati ingresso
                                    IngressoUscite InOut = new IngressoUscite();

                                    InOut.cabinet = 0;
                                    InOut.loopModulo = panRet;
                                    InOut.loopOnModulo = 0;
                                    InOut.indice = 0;
                                    // The stop links, 34 here and 35 below, are added on exactly
                                    // the same terms as the start links. Nothing in this method
                                    // treats a stop input differently.
                                    InOut.tipo = 34;

                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                    break;
                                }
                            }
                        }
                    }

                    //RETE ingressi ExternalStop
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByExternalStop >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByExternalStop < 10000)
                    {
                        List<int> lInGrp = new List<int>();

                        GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByExternalStop, ref lInGrp);

                        if (lInGrp.Count > 0)
                        {
                            foreach (int gruppoInt in lInGrp)
                            {
                                if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                {
                                    //Caricamento dati ingresso
                                    IngressoUscite InOut = new IngressoUscite();

                                    InOut.cabinet = 0;
                                    InOut.loopModulo = panRet;
                                    InOut.loopOnModulo = 0;
                                    InOut.indice = 0;
                                    InOut.tipo = 35;

                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                    break;
                                }
                            }
                        }
                    }

                    //RETE ingressi Fault
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByFault >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByFault < 10000)
                    {
                        List<int> lInGrp = new List<int>();

                        // GroupByFault is the last link tested for each panel. GroupIN therefore
                        // holds all matching links of panel 0, then all of panel 1, and so on;
                        // entries are grouped by panel first.
                        GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[panRet].PanelOnly.GroupByFault, ref lInGrp);

                        if (lInGrp.Count > 0)
                        {
                            foreach (int gruppoInt in lInGrp)
                            {
                                if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                {
                                    //Caricamento dati ingresso
                                    IngressoUscite InOut = new IngressoUscite();

                                    InOut.cabinet = 0;
                                    InOut.loopModulo = panRet;
                                    InOut.loopOnModulo = 0;
                                    InOut.indice = 0;
                                    InOut.tipo = 36;

                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                    break;
                                }
                            }

                        }
                    }
                }


                // 'EXTINGUISH LOCAL
                //LO SPEGNIMENTO IN LOCALE è USATO SOLO DA PRESIDIA
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" | _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // This branch is reached only when MODELLO equals "PRAESIDIA" or
                    // "PRAESIDIA-ULTRA" exactly. The == comparison is ordinal and case-sensitive,
                    // and the single | evaluates both sides but gives the same result as ||. Up to
                    // 24 modules are checked, gated only on enrollment, with no Arbitraggio test.
                    for (int modEx = 0; modEx < 24; modEx++)
                    {
                        // Enrolled must equal 1 exactly. A module with any other flag value
                        // contributes none of its seven links, even if they resolve to myGruppo.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].BoardCfg.BoardCfg_Flags.Enrolled == 1)

                        {
                            // These are the same seven group links as on the network panels,
                            // tested in the same order, but coded 20 (GroupByExt) to 26
                            // (GroupByFault). The module index goes into Modulo_IN and indice_IN
                            // stays 0.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByExt < 10000)
                            {
                                // This list and the six that follow are separate per link, so an
                                // enrolled module can cost up to seven GruppiConnessi calls on
                                // each call of this method.
                                List<int> lInGrp = new List<int>();

                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByExt, ref lInGrp);

                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].BoardCfg.SLot;
                                            // modEx goes into Modulo_IN. For example, module 5's
                                            // GroupByExt link is stored as tipo 20 with Modulo_IN
                                            // 5 and indice_IN 0.
                                            InOut.loopModulo = modEx;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = 0;
                                            InOut.tipo = 20;

                                            // As with the network panels, all matching links of
                                            // one module are appended before the next module is
                                            // read, so GroupIN is grouped by module.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                            break;
                                        }
                                    }

                                }

                            }


                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByPreExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByPreExt < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByPreExt, ref lInGrp);

                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].BoardCfg.SLot;
                                            InOut.loopModulo = modEx;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = 0;
                                            InOut.tipo = 21;

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                            break;
                                        }
                                    }

                                }

                            }

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByAutoExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByAutoExt < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByAutoExt, ref lInGrp);

                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].BoardCfg.SLot;
                                            InOut.loopModulo = modEx;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = 0;
                                            InOut.tipo = 22;

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                            break;
                                        }
                                    }

                                }

                            }

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByManualExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByManualExt < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByManualExt, ref lInGrp);

                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].BoardCfg.SLot;
                                            InOut.loopModulo = modEx;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = 0;
                                            InOut.tipo = 23;

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                            break;
                                        }
                                    }

                                }

                            }

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByManualStop >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByManualStop < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByManualStop, ref lInGrp);

                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].BoardCfg.SLot;
                                            InOut.loopModulo = modEx;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = 0;
                                            InOut.tipo = 24;

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                            break;
                                        }
                                    }

                                }

                            }

                            // The same field on a network panel was coded 35 with panRet in
                            // Modulo_IN. Here it is 25 with modEx, so A_tipo_IN decides which
                            // array Modulo_IN refers to.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByExternalStop >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByExternalStop < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByExternalStop, ref lInGrp);

                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].BoardCfg.SLot;
                                            InOut.loopModulo = modEx;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = 0;
                                            InOut.tipo = 25;

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                            break;
                                        }
                                    }

                                }

                            }

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByFault >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByFault < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].PanelOnly.GroupByFault, ref lInGrp);

                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[modEx].BoardCfg.SLot;
                                            InOut.loopModulo = modEx;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = 0;
                                            InOut.tipo = 26;

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                            break;
                                        }
                                    }

                                }

                            }

                        }
                    }
                }
                else
                {//praesidia ottimizzazioni
                    //LO SPEGNIMENTO IN LOCALE è USATO SOLO DA PRESIDIA (type 1 e_model_endlineflower_pra)
                    if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                    {

                        // The compact extinguishing unit is read only on other models, and only
                        // when bit 1 of Panel.Model is set. It is a single unit, so Modulo_IN is 0
                        // and it reuses codes 20 to 26. It cannot be confused with module 0 of the
                        // branch above, because on one node the two branches exclude each other.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt < 10000)
                        {
                            // The compact unit has no Enrolled or Arbitraggio test. Bit 1 of
                            // Panel.Model, together with a MODELLO other than the two PRAESIDIA
                            // names, is its only gate.
                            List<int> lInGrp = new List<int>();

                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt, ref lInGrp);
                            if (lInGrp.Count > 0)
                            {
                                foreach (int gruppoInt in lInGrp)
                                {
                                    if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                    {
                                        //Caricamento dati ingresso
                                        IngressoUscite InOut = new IngressoUscite();

                                        InOut.cabinet = 0;
                                        InOut.loopModulo = 0;
                                        InOut.loopOnModulo = 0;
                                        InOut.indice = 0;
                                        // An entry from here has the same tipo and Modulo_IN as
                                        // one from module 0 of the Extinguish array. A reader that
                                        // needs to know its source must look at MODELLO of the
                                        // node the entry came from.
                                        InOut.tipo = 20;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                        break;
                                    }
                                }

                            }

                        }
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt < 10000)
                        {
                            List<int> lInGrp = new List<int>();

                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt, ref lInGrp);
                            if (lInGrp.Count > 0)
                            {
                                foreach (int gruppoInt in lInGrp)
                                {
                                    if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                    {
                                        //Caricamento dati ingresso
                                        IngressoUscite InOut = new IngressoUscite();

                                        InOut.cabinet = 0;
                                        InOut.loopModulo = 0;
                                        InOut.loopOnModulo = 0;
                                        InOut.indice = 0;
                                        InOut.tipo = 21;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                        break;
                                    }
                                }

                            }

                        }

                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt < 10000)
                        {
                            // Each compact link is tested on its own, so the unit can add up to
                            // seven entries, tipo 20 to 26, all with Modulo_IN 0 and indice_IN 0.
                            List<int> lInGrp = new List<int>();

                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt, ref lInGrp);
                            if (lInGrp.Count > 0)
                            {
                                foreach (int gruppoInt in lInGrp)
                                {
                                    if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                    {
                                        //Caricamento dati ingresso
                                        IngressoUscite InOut = new IngressoUscite();

                                        InOut.cabinet = 0;
                                        InOut.loopModulo = 0;
                                        InOut.loopOnModulo = 0;
                                        InOut.indice = 0;
                                        InOut.tipo = 22;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                        break;
                                    }
                                }

                            }

                        }

                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt < 10000)
                        {
                            List<int> lInGrp = new List<int>();

                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt, ref lInGrp);
                            if (lInGrp.Count > 0)
                            {
                                foreach (int gruppoInt in lInGrp)
                                {
                                    if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                    {
                                        //Caricamento dati ingresso
                                        IngressoUscite InOut = new IngressoUscite();

                                        InOut.cabinet = 0;
                                        InOut.loopModulo = 0;
                                        InOut.loopOnModulo = 0;
                                        InOut.indice = 0;
                                        InOut.tipo = 23;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                        break;
                                    }
                                }

                            }

                        }

                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop < 10000)
                        {
                            List<int> lInGrp = new List<int>();

                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop, ref lInGrp);
                            if (lInGrp.Count > 0)
                            {
                                foreach (int gruppoInt in lInGrp)
                                {
                                    if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                    {
                                        //Caricamento dati ingresso
                                        IngressoUscite InOut = new IngressoUscite();

                                        InOut.cabinet = 0;
                                        InOut.loopModulo = 0;
                                        InOut.loopOnModulo = 0;
                                        InOut.indice = 0;
                                        InOut.tipo = 24;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                        break;
                                    }
                                }

                            }

                        }

                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop < 10000)
                        {
                            List<int> lInGrp = new List<int>();

                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop, ref lInGrp);
                            if (lInGrp.Count > 0)
                            {
                                foreach (int gruppoInt in lInGrp)
                                {
                                    if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                    {
                                        //Caricamento dati ingresso
                                        IngressoUscite InOut = new IngressoUscite();

                                        InOut.cabinet = 0;
                                        InOut.loopModulo = 0;
                                        InOut.loopOnModulo = 0;
                                        InOut.indice = 0;
                                        InOut.tipo = 25;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                        break;
                                    }
                                }

                            }

                        }

                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault < 10000)
                        {
                            List<int> lInGrp = new List<int>();

                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault, ref lInGrp);
                            if (lInGrp.Count > 0)
                            {
                                foreach (int gruppoInt in lInGrp)
                                {
                                    if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                    {
                                        //Caricamento dati ingresso
                                        IngressoUscite InOut = new IngressoUscite();

                                        InOut.cabinet = 0;
                                        InOut.loopModulo = 0;
                                        InOut.loopOnModulo = 0;
                                        InOut.indice = 0;
                                        InOut.tipo = 26;

                                        // This is the last add of the extinguishing part.
                                        // Whichever branch ran, or if neither did, the equation
                                        // scan comes next.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                        break;
                                    }
                                }

                            }

                        }


                    }
                }



                //Equazioni in entrata 
                for (int iEq = 0; iEq < 256; iEq++)
                {
                    // An equation slot is passed over when its first item has itype 255 or ivalue
                    // 65535; either value alone is enough. All 256 slots are checked, and the slot
                    // number becomes indice_IN with tipo 7.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[iEq].EquationItem[0].itype != 255 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[iEq].EquationItem[0].ivalue != 65535)
                    {
                        // This range test runs only after the item test above. A slot treated as
                        // unused is never resolved, even if its InputGroups holds a valid link.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[iEq].InputGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[iEq].InputGroups < 10000)
                        {
                            List<int> lInGrp = new List<int>();
                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[iEq].InputGroups, ref lInGrp);

                            if (lInGrp.Count > 0)
                            {
                                foreach (int gruppoInt in lInGrp)
                                {
                                    if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                    {
                                        //Caricamento dati ingresso
                                        IngressoUscite InOut = new IngressoUscite();

                                        InOut.cabinet = 0;
                                        InOut.loopModulo = 0;
                                        InOut.loopOnModulo = 0;
                                        InOut.indice = iEq;
                                        InOut.tipo = 7;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                        break;
                                    }
                                }

                            }

                        }
                    }
                }


                // Evacuation mode is a single panel setting. At most one entry is added for it,
                // with tipo 100 and every location field at 0.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups < 10000)
                {
                    // Evacuation mode has no enrollment, model or presence gate. Only the range
                    // test and the group numbers returned decide whether it is added.
                    List<int> lInGrp = new List<int>();
                    GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups, ref lInGrp);

                    if (lInGrp.Count > 0)
                    {
                        foreach (int gruppoInt in lInGrp)
                        {
                            if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                            {
                                //Caricamento dati ingresso
                                IngressoUscite InOut = new IngressoUscite();

                                InOut.cabinet = 0;
                                InOut.loopModulo = 0;
                                InOut.loopOnModulo = 0;
                                InOut.indice = 0;
                                // Every location field is 0, so A_tipo_IN 100 on its own
                                // identifies this entry.
                                InOut.tipo = 100;

                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                break;
                            }
                        }

                    }

                }


                //  'EXTINCTION STOP
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                {
                    // The serial receiver links are read only on models other than the two
                    // PRAESIDIA names, and only when bit 0 of the CCOM presence field is set.
                    if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence, 0))  //reso adeguato a tutti i pannelli in grado di avere l'interfaccia 485
                    {
                        //'EXTINCTION STOP *******************************


                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Smart485InPrg.AddressMask > 0)//se è presente almeno un ricevitore associato... controllo gli ingressi
                        {
                            //'caricato parametro con indice fisso 0 poichè è solo uno e non dipende da alcuno switch (non ha mask/switch) (quindi da esso dipendono SOLO i ricevitori indirizzati nella relativa mask)
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups < 10000)
                            {
                                // This is reached only when AddressMask is above zero. All four
                                // links are read from entry 0 of Smart485InGroups, so each adds at
                                // most one entry: tipo 110 for SilenceInGroups, 111 for
                                // OffDIalerInGroups, 112 for ResetInGroups and 113 for
                                // TestDialerInGroups. Every location field is 0.
                                List<int> lInGrp = new List<int>();

                                // This call is reached only when the presence bit, a non-zero
                                // AddressMask and a valid SilenceInGroups all hold. If any one
                                // fails, no tipo 110 entry is added.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups, ref lInGrp);
                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = 0;
                                            InOut.loopModulo = 0;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = 0;
                                            InOut.tipo = 110;

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                            break;
                                        }
                                    }

                                }

                            }


                            //'EXTINCTION OFFDIALER *******************************

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                // This block runs whether or not the silence link matched. The
                                // four link tests are siblings inside the AddressMask test.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups, ref lInGrp);
                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = 0;
                                            InOut.loopModulo = 0;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = 0;
                                            InOut.tipo = 111;

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                            break;
                                        }
                                    }

                                }
                            }


                            //'EXTINCTION EXTINCTION RESET *******************************
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                // Like the others, the reset link is read from entry 0 of
                                // Smart485InGroups. No other index of that array is read anywhere
                                // in this method.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups, ref lInGrp);
                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = 0;
                                            InOut.loopModulo = 0;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = 0;
                                            InOut.tipo = 112;

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                            break;
                                        }
                                    }

                                }

                            }


                            //'EXTINCTION TESTDIALER *******************************
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                // TestDialer is checked last. A node whose four links all resolve
                                // to myGruppo therefore gets entries 110, 111, 112 and 113 in that
                                // order.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups, ref lInGrp);
                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = 0;
                                            InOut.loopModulo = 0;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = 0;
                                            InOut.tipo = 113;

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = InOut.tipoDevice });
                                            break;
                                        }
                                    }

                                }

                            }


                        }
                    }
                }


                //'INPUT TERMINALE *******************************
                for (int terid = 0; terid < 71; terid++)
                {
                    // Terminal ids 0 to 70 are scanned, but only those whose configured type is 1
                    // or 3. That type is stored in commontype_IN, so readers can tell the two
                    // apart.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[terid] == 1 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[terid] == 3)
                    {
                        // OK starts false and is set by at most one branch of the chain below. A
                        // terminal in an expansion range whose expansion Type is 0 leaves it
                        // false.
                        bool OK = false;

                        // Ids 0 to 10 are always accepted. The other 60 ids come in four blocks of
                        // 15, each accepted only when its expansion has a nonzero Type: 11–25 use
                        // ExpansionPrgs[0], 26–40 use [1], 41–55 use [2] and 56–70 use [3]. For
                        // example, terid 30 gives (30 − 11) / 15 = 1, so it is read only when
                        // ExpansionPrgs[1].Type is nonzero.
                        if (terid >= 11 && terid <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0)
                            OK = true;

                        else if (terid >= 26 && terid <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0)
                            OK = true;

                        else if (terid >= 41 && terid <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0)
                            OK = true;

                        else if (terid >= 56 && terid <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0)
                            OK = true;

                        else if (terid < 11)
                            OK = true;


                        // For example, terid 60 with ExpansionPrgs[3].Type equal to 0 fails the
                        // 56–70 branch, then fails terid < 11, so OK stays false and the link is
                        // never read. The block boundaries are exact: terid 25 uses
                        // ExpansionPrgs[0], and terid 26 uses ExpansionPrgs[1].
                        if (OK)
                        {
                            // The link is read from TerminalPrg at the same index whose
                            // TerminalCfg.type passed the test above, so the configuration and the
                            // link always refer to one terminal.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[terid].CommonLinePrg.InputGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[terid].CommonLinePrg.InputGroups < 10000)
                            {
                                List<int> lInGrp = new List<int>();

                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[terid].CommonLinePrg.InputGroups, ref lInGrp);
                                if (lInGrp.Count > 0)
                                {
                                    foreach (int gruppoInt in lInGrp)
                                    {
                                        if (gruppoInt == myGruppo) //INGRESSO NEL GRUPPO
                                        {
                                            //Caricamento dati ingresso
                                            IngressoUscite InOut = new IngressoUscite();

                                            InOut.cabinet = 0;
                                            InOut.loopModulo = 0;
                                            InOut.loopOnModulo = 0;
                                            InOut.indice = terid;
                                            InOut.tipo = 60;

                                            // indice_IN keeps the terminal id (0..70); Modulo_IN
                                            // and Loop_IN stay 0.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(new T_GroupList_IN { A_panel_IN = _A[1], A_tipo_IN = InOut.tipo, indice_IN = InOut.indice, Modulo_IN = InOut.loopModulo, Loop_IN = InOut.loopOnModulo, protocollo_IN = InOut.protocollo, commontype_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[terid] });
                                            // The break ends only this terminal's walk. The terid
                                            // loop continues up to 70, and when it ends the try
                                            // block completes with GroupIN fully rebuilt.
                                            break;
                                        }
                                    }

                                }

                            }
                        }
                    }
                }
            }
            catch
            {


            }
        }
        #endregion
    }
}
