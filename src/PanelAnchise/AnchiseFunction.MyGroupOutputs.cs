/*
 * Rebuilds, for one node and one group, the list of outputs that drive that group.
 * CaricaUsciteInMyGrupList walks each kind of programmable output the node holds: loop devices,
 * NAC, IO, relay and PSU modules, Bess lines, extinguishing units, evacuation zones,
 * expansion-port groups, BBus terminals and the micro panel's relay. For each output whose
 * programmed group passes its checks, it asks GruppiConnessi for a list of groups. When the
 * requested group is in that list, the output's position and type codes are copied into a
 * T_GroupList_OUT and appended to that group's GroupOUT, which is replaced with a new list first.
 * Entries therefore come out in scan order, and an exception anywhere ends the scan silently,
 * keeping what was gathered so far.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Collections.Generic;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {

        /// <summary>
        /// _A[0] selects the LAN cluster and _A[1] the node inside it. myGruppo serves two roles:
        /// it indexes the node's MyGrupList, and it is the value looked for in each list that
        /// GruppiConnessi returns. The global image is passed by ref, and the result is written
        /// into it as the GroupOUT list of MyGrupList[myGruppo]. Nothing is returned. The caller
        /// must supply a cluster, node and group that exist, or the first indexing throws and the
        /// catch leaves GroupOUT as it was before the call.
        /// </summary>
        public static void CaricaUsciteInMyGrupList(ref AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A, int myGruppo)
        {
            //
            // Popola per il gruppo selezionato le sue Uscite
            try
            {
                // The list is replaced rather than appended to, so calling the method again for
                // the same group rebuilds it from nothing instead of duplicating entries. This
                // must happen before any section runs, because every section adds straight into
                // this list. If a later step throws, the list keeps whatever the earlier sections
                // added, because the empty catch at the end swallows the exception.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT = new List<T_GroupList_OUT>();

                // Loop Fire 
                for (int md = 0; md < 8; md++)// 8 sono i loop della scheda
                {
                    // A loop module is scanned only when its board is marked enrolled. The flag is
                    // compared as an integer with GC.YESNO.YES converted through Convert.ToInt32,
                    // and any other value skips all its loops and devices.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[md].BoardCfg.BoardCfg_Flags.Enrolled == Convert.ToInt32(GC.YESNO.YES)) // La scheda del connettore indicato e' stato enrolled
                    {
                        // Besides being enrolled, the module must be in arbitration state
                        // A_Primario. An enrolled module in any other arbitration state
                        // contributes none of its devices. The NAC, IO, relay and PSU sections
                        // repeat this same enrolled-and-primary gate; Bess, extinguishing,
                        // evacuation and terminal sources do not use an arbitration test.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[md].Arbitraggio == (int)GC.ESA_STATO_ARBITRAGGIO.A_Primario)
                        {
                            // Each loop module has two loops. lp is stored as Loop_OUT, so a loop
                            // device entry has Loop_OUT 0 or 1.
                            for (int lp = 0; lp < 2; lp++)
                            {
                                // Device addresses 0 to 240 are scanned on every loop, so a node
                                // with all eight modules enrolled and primary checks up to 8 × 2 ×
                                // 241 = 3856 devices. The address di becomes indice_OUT.
                                for (int di = 0; di < 241; di++)
                                {
                                    // Loop devices need a second enrolled check of their own: the
                                    // device's CommonLinePrg.Flags must have the
                                    // NFP_DEV_ENROLLED_FLAG_ENROLLED bit set according to
                                    // IsBitSet. An unenrolled device on an enrolled board is
                                    // skipped even if it has a valid OutputGroup. The other
                                    // sections have no per-output enrolled bit.
                                    if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[md].LoopPrg[lp].Device[di].CommonLinePrg.Flags.Enrolled, (byte)GC.DEVICE_ENROLLED_FLAG_BITS.NFP_DEV_ENROLLED_FLAG_ENROLLED))// *************************************************** E Anche enrolled in centrale
                                    {
                                        //Controlla risposta in testa al controllo per accedere ad altre informazioni
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[md].LoopPrg[lp].Device[di].CommonLinePrg.OutputGroup >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[md].LoopPrg[lp].Device[di].CommonLinePrg.OutputGroup < 10000)
                                        {
                                            // Only OutputGroup values from 0 to 9999 get here. For
                                            // example, a device with OutputGroup -1 or 10000 is
                                            // skipped without calling GruppiConnessi. A fresh list
                                            // is made for every device, so the groups found for
                                            // one device never carry over to the next.
                                            List<int> myLGR = new List<int>();
                                            // GruppiConnessi fills myLGR starting from this
                                            // device's OutputGroup. The device is listed only if
                                            // myGruppo appears in that list. So a device whose
                                            // OutputGroup differs from myGruppo can still be
                                            // listed, and one whose OutputGroup equals it is
                                            // listed only if GruppiConnessi puts myGruppo into
                                            // myLGR.
                                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[md].LoopPrg[lp].Device[di].CommonLinePrg.OutputGroup, ref myLGR);
                                            // An empty myLGR adds nothing. The Count test just
                                            // skips the foreach in that case.
                                            if (myLGR.Count > 0)
                                            {
                                                //------
                                                foreach (int myGRP in myLGR)
                                                {
                                                    // The first element equal to myGruppo adds one
                                                    // entry, and the break that follows ends the search.
                                                    // A device whose list holds myGruppo more than once
                                                    // is therefore still listed once.
                                                    if (myGRP == myGruppo)
                                                    {
                                                        // The position is first gathered in an
                                                        // IngressoUscite and then copied field by field into
                                                        // the T_GroupList_OUT that is stored. CLuscita
                                                        // itself is never added to any list, and the
                                                        // reference is dropped once the copy is made.
                                                        IngressoUscite CLuscita = new IngressoUscite();
                                                        // cabinet takes the slot number from the module's
                                                        // BoardCfg.
                                                        CLuscita.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[md].BoardCfg.SLot;
                                                        // md, lp and di together locate the device: the
                                                        // module, the loop on that module and the device
                                                        // address. For example, address 17 on loop 1 of
                                                        // module 3 gives Modulo 3, Loop 1, index 17.
                                                        CLuscita.loopModulo = md;
                                                        CLuscita.loopOnModulo = lp;
                                                        CLuscita.indice = di;
                                                        // TIU_In_Loop marks a loop device. A loop-0 device
                                                        // at module 2, address 3 and output 3 of NAC module
                                                        // 2 end up with the same Modulo_OUT, Loop_OUT and
                                                        // indice_OUT, so the type code is needed to tell
                                                        // such entries apart.
                                                        CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_In_Loop;
                                                        // Loop devices are the only source that sets a
                                                        // protocol here, taken from the loop's Type. Every
                                                        // other section leaves protocollo at whatever a new
                                                        // IngressoUscite holds, and copies that into
                                                        // protocollo_OUT.
                                                        CLuscita.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[md].LoopPrg[lp].Type;
                                                        // tipoDevice takes the device's CommonLinePrg.Type
                                                        // and becomes commontype_OUT.
                                                        CLuscita.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[md].LoopPrg[lp].Device[di].CommonLinePrg.Type;
                                                        //---
                                                        T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                                        // A_panel_OUT stores the node index _A[1]. The
                                                        // cluster index _A[0] is not written into the entry,
                                                        // so entries from nodes with the same index in
                                                        // different clusters carry the same panel value.
                                                        myOUT.A_panel_OUT = _A[1];
                                                        // The remaining fields are copied from CLuscita, so
                                                        // a value reaches the stored entry only if it is
                                                        // both set on CLuscita and assigned in this block.
                                                        myOUT.A_tipo_OUT = CLuscita.tipo;
                                                        myOUT.indice_OUT = CLuscita.indice;
                                                        myOUT.Modulo_OUT = CLuscita.loopModulo;
                                                        myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                                        myOUT.protocollo_OUT = CLuscita.protocollo;
                                                        myOUT.commontype_OUT = CLuscita.tipoDevice;
                                                        //---
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                                        //---
                                                        CLuscita = null;
                                                        //----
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
                }

                // Moduli relé NAC
                for (int md = 0; md < 16; md++)// 16 sono i moduli NAC della scheda
                {
                    // Sixteen NAC module slots are checked, each with the same enrolled comparison
                    // used for loop modules.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[md].BoardCfg.BoardCfg_Flags.Enrolled == Convert.ToInt32(GC.YESNO.YES))
                    {
                        // A NAC module in any arbitration state other than A_Primario is skipped,
                        // along with all four of its outputs.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[md].Arbitraggio == (int)GC.ESA_STATO_ARBITRAGGIO.A_Primario)
                        {

                            // Each NAC module has four outputs. nc becomes indice_OUT, so NAC
                            // entries have an index from 0 to 3.
                            for (int nc = 0; nc < 4; nc++) // numero di uscite NAC del modulo
                            {
                                // There is no per-output enrolled bit here. An enrolled, primary
                                // module lists any output whose CommonLinePrg.OutputGroup is
                                // between 0 and 9999 and whose group list contains myGruppo.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[md].NacPrg[nc].CommonLinePrg.OutputGroup >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[md].NacPrg[nc].CommonLinePrg.OutputGroup < 10000)
                                {
                                    List<int> myLGR = new List<int>();
                                    // Like the loop section, each NAC output gets its own myLGR,
                                    // filled from that output's OutputGroup.
                                    GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[md].NacPrg[nc].CommonLinePrg.OutputGroup, ref myLGR);
                                    if (myLGR.Count > 0)
                                    {
                                        foreach (int myGRP in myLGR)
                                        {
                                            // At most one entry is added per NAC output, because
                                            // the break follows the first match.
                                            if (myGRP == myGruppo)
                                            {
                                                IngressoUscite CLuscita = new IngressoUscite();
                                                CLuscita.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[md].BoardCfg.SLot;
                                                CLuscita.loopModulo = md;
                                                // Loop_OUT is fixed at 0 for NAC outputs, so a NAC
                                                // entry is located by Modulo_OUT and indice_OUT
                                                // alone. For example, output 3 of NAC module 5 is
                                                // stored as Modulo 5, Loop 0, index 3.
                                                CLuscita.loopOnModulo = 0; // Indice della scheda NAC ( non utile in valutazione ) 
                                                CLuscita.indice = nc;
                                                // TIU_ActuatorDevice is the type code for NAC
                                                // outputs. protocollo and tipoDevice are not
                                                // assigned in this branch.
                                                CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_ActuatorDevice;
                                                //---
                                                T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                                myOUT.A_panel_OUT = _A[1];
                                                myOUT.A_tipo_OUT = CLuscita.tipo;
                                                myOUT.indice_OUT = CLuscita.indice;
                                                myOUT.Modulo_OUT = CLuscita.loopModulo;
                                                myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                                myOUT.protocollo_OUT = CLuscita.protocollo;
                                                // commontype_OUT is read directly from the NAC
                                                // output's CommonLinePrg.Type instead of going
                                                // through CLuscita.
                                                myOUT.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[md].NacPrg[nc].CommonLinePrg.Type;
                                                //---
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                                //---
                                                CLuscita = null;
                                                //----
                                                break;
                                            }
                                        }
                                    }

                                }
                            }

                        }

                    }
                }


                // IO 
                for (int io = 0; io < 4; io++)//4 moduli IO 16
                {
                    // Four IO modules with 16 lines each are checked, gated on enrolled and
                    // primary like the other board sections.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[io].BoardCfg.BoardCfg_Flags.Enrolled == Convert.ToInt32(GC.YESNO.YES))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[io].Arbitraggio == (int)GC.ESA_STATO_ARBITRAGGIO.A_Primario)
                        {
                            // Every one of the 16 lines can be listed. io becomes Modulo_OUT and
                            // loI becomes indice_OUT, so an IO entry has an index from 0 to 15.
                            for (int loI = 0; loI < 16; loI++) // per ciascun IO da 16 i suoi 16 loop
                            {
                                // For IO lines, OutputGroup and Type sit directly on LinePrg
                                // rather than inside a CommonLinePrg, as they do for loop and NAC
                                // outputs.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[io].LinePrg[loI].OutputGroup >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[io].LinePrg[loI].OutputGroup < 10000)
                                {
                                    List<int> myLGR = new List<int>();
                                    // GruppiConnessi is called for every line in range, whatever
                                    // its Type. The Type filter only comes after a match is found.
                                    GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[io].LinePrg[loI].OutputGroup, ref myLGR);
                                    if (myLGR.Count > 0)
                                    {
                                        foreach (int myGRP in myLGR)
                                        {
                                            if (myGRP == myGruppo)
                                            {
                                                // Only lines whose Type is 0 are listed. The test
                                                // sits inside the match, and the break sits inside
                                                // the test. So a line of another Type whose list
                                                // contains myGruppo adds nothing, and the foreach
                                                // runs on through its remaining groups without
                                                // further effect.
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[io].LinePrg[loI].Type == 0)
                                                {
                                                    IngressoUscite CLuscita = new IngressoUscite();
                                                    CLuscita.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[io].BoardCfg.SLot;
                                                    CLuscita.loopModulo = io;
                                                    CLuscita.loopOnModulo = 0; //
                                                    CLuscita.indice = loI;
                                                    // TIU_Out_IO marks an IO line. Loop_OUT is 0 because
                                                    // the module has no sub-loops.
                                                    CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_Out_IO;
                                                    //---
                                                    T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                                    myOUT.A_panel_OUT = _A[1];
                                                    myOUT.A_tipo_OUT = CLuscita.tipo;
                                                    myOUT.indice_OUT = CLuscita.indice;
                                                    myOUT.Modulo_OUT = CLuscita.loopModulo;
                                                    myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                                    myOUT.protocollo_OUT = CLuscita.protocollo;
                                                    // Because of the Type == 0 test above, the value
                                                    // stored here is 0 for every IO entry.
                                                    myOUT.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[io].LinePrg[loI].Type;
                                                    //---
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                                    //---
                                                    CLuscita = null;
                                                    //----
                                                    break;
                                                }
                                            }
                                        }
                                        //------
                                    }
                                }
                            }
                        }
                    }

                }

                // RELÈ  ShackWave Praesidia 
                int NUMPRES;
                // NUMPRES is the number of relays scanned on each relay module: 4 by default, cut
                // to 1 on the next line for most models.
                NUMPRES = 4; // ShackWave
                // Both names must differ for the count to drop to 1. For example, a node whose
                // MODELLO is PRAESIDIA-MICRO scans only relay 0 of each module, while
                // PRAESIDIA-ULTRA scans relays 0 to 3. The comparison uses C# string inequality,
                // which is exact and case-sensitive, as are the other MODELLO tests in this
                // method.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA") NUMPRES = 1;

                // Sixteen relay module slots are checked, each gated on enrolled and primary.
                for (int rl = 0; rl < 16; rl++)// 16 Moduli Relè
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rl].BoardCfg.BoardCfg_Flags.Enrolled == Convert.ToInt32(GC.YESNO.YES))
                    {
                        // A relay module that is enrolled but not A_Primario adds none of its
                        // relays.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rl].Arbitraggio == (int)GC.ESA_STATO_ARBITRAGGIO.A_Primario)
                        {
                            // rr runs from 0 to NUMPRES - 1. On models that keep NUMPRES at 1,
                            // relays 1 to 3 are never read, even if they are programmed with a
                            // group.
                            for (int rr = 0; rr < NUMPRES; rr++) //
                            {
                                // RelePrg entries hold OutputGroup and Type directly, like the IO
                                // lines.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rl].RelePrg[rr].OutputGroup >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rl].RelePrg[rr].OutputGroup < 10000)
                                {
                                    List<int> myLGR = new List<int>();
                                    // Each relay in range gets its own myLGR from GruppiConnessi.
                                    GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rl].RelePrg[rr].OutputGroup, ref myLGR);
                                    if (myLGR.Count > 0)
                                    {
                                        foreach (int myGRP in myLGR)
                                        {
                                            if (myGRP == myGruppo)
                                            {
                                                IngressoUscite CLuscita = new IngressoUscite();
                                                CLuscita.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rl].BoardCfg.SLot;
                                                // The relay module index rl becomes Modulo_OUT and
                                                // the relay number rr becomes indice_OUT. Loop_OUT
                                                // stays 0.
                                                CLuscita.loopModulo = rl;
                                                CLuscita.loopOnModulo = 0; //
                                                CLuscita.indice = rr;
                                                // Relay-module outputs are stored with the type code
                                                // TIU_Rele_IO_Input, as named. The micro panel relay
                                                // near the end of the method uses TIU_Rele_IO_Output
                                                // instead, so the two kinds of relay can be told
                                                // apart.
                                                CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_Rele_IO_Input;
                                                //---
                                                T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                                myOUT.A_panel_OUT = _A[1];
                                                myOUT.A_tipo_OUT = CLuscita.tipo;
                                                myOUT.indice_OUT = CLuscita.indice;
                                                myOUT.Modulo_OUT = CLuscita.loopModulo;
                                                myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                                myOUT.protocollo_OUT = CLuscita.protocollo;
                                                // commontype_OUT takes the relay's own Type.
                                                myOUT.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rl].RelePrg[rr].Type;
                                                //---
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                                //---
                                                CLuscita = null;
                                                //----
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //  PSU module    // Si considerano solo i primi 3 out del modulo   

                for (int PSU = 0; PSU < 4; PSU++)// 4 Moduli PSU
                {
                    // Four PSU module slots are checked, with the same enrolled-and-primary gate
                    // as the other modules.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[PSU].BoardCfg.BoardCfg_Flags.Enrolled == Convert.ToInt32(GC.YESNO.YES))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[PSU].Arbitraggio == (int)GC.ESA_STATO_ARBITRAGGIO.A_Primario)
                        {
                            // Only NacPrg outputs 0, 1 and 2 of each PSU are read. Any higher
                            // NacPrg entries are never listed, whatever group they carry.
                            for (int lp = 0; lp < 3; lp++) // NON sono 8 ma ne vale 3
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[PSU].NacPrg[lp].CommonLinePrg.OutputGroup >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[PSU].NacPrg[lp].CommonLinePrg.OutputGroup < 10000)
                                {
                                    List<int> myLGR = new List<int>();
                                    // The PSU output's CommonLinePrg.OutputGroup is what
                                    // GruppiConnessi starts from.
                                    GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[PSU].NacPrg[lp].CommonLinePrg.OutputGroup, ref myLGR);
                                    if (myLGR.Count > 0)
                                    {
                                        foreach (int myGRP in myLGR)
                                        {
                                            if (myGRP == myGruppo)
                                            {
                                                IngressoUscite CLuscita = new IngressoUscite();
                                                CLuscita.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[PSU].BoardCfg.SLot;
                                                CLuscita.loopModulo = PSU;
                                                CLuscita.loopOnModulo = 0;
                                                CLuscita.indice = lp;
                                                // PSU entries are stored as TIU_PSU_Output, with
                                                // Modulo_OUT = PSU index (0 to 3) and indice_OUT =
                                                // output number (0 to 2).
                                                CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_PSU_Output;
                                                //---
                                                T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                                myOUT.A_panel_OUT = _A[1];
                                                myOUT.A_tipo_OUT = CLuscita.tipo;
                                                myOUT.indice_OUT = CLuscita.indice;
                                                myOUT.Modulo_OUT = CLuscita.loopModulo;
                                                myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                                myOUT.protocollo_OUT = CLuscita.protocollo;
                                                // commontype_OUT comes from the PSU output's
                                                // CommonLinePrg.Type.
                                                myOUT.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[PSU].NacPrg[lp].CommonLinePrg.Type;
                                                //---
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                                //---
                                                CLuscita = null;
                                                //----
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Collegamenti in Bess connection
                for (int bs = 0; bs < 50; bs++)
                {

                    // Nel caso di On panel

                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[bs].PanelOnly.GroupToExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[bs].PanelOnly.GroupToExt < 10000)
                    {
                        // Bess entries have no enrolled or arbitration gate. Each of the 50 Bess
                        // slots is checked, first for its on-panel group PanelOnly.GroupToExt and
                        // then for its line-expander lines.
                        List<int> myLGR = new List<int>();
                        // The on-panel group is handed to GruppiConnessi like any other output
                        // group.
                        GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[bs].PanelOnly.GroupToExt, ref myLGR);
                        if (myLGR.Count > 0)
                        {
                            foreach (int myGRP in myLGR)
                            {
                                if (myGRP == myGruppo)
                                {
                                    IngressoUscite CLuscita = new IngressoUscite();
                                    // Bess entries carry no board slot, so cabinet is 0.
                                    CLuscita.cabinet = 0;
                                    CLuscita.loopModulo = bs;
                                    CLuscita.loopOnModulo = 0;
                                    CLuscita.indice = 0;
                                    // TIU_Output_Bess_On_Panel marks the on-panel case.
                                    CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_Output_Bess_On_Panel;
                                    //---
                                    T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                    myOUT.A_panel_OUT = _A[1];
                                    myOUT.A_tipo_OUT = CLuscita.tipo;
                                    myOUT.indice_OUT = CLuscita.indice;
                                    myOUT.Modulo_OUT = CLuscita.loopModulo;
                                    myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                    myOUT.protocollo_OUT = CLuscita.protocollo;
                                    // No type is read for the on-panel case. commontype_OUT takes
                                    // CLuscita.tipoDevice, which nothing in this branch assigns.
                                    myOUT.commontype_OUT = CLuscita.tipoDevice; // Non si piu  il tipo l'ho gia assegnato
                                    //---
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                    //---
                                    CLuscita = null;
                                    //----
                                    break;
                                }
                            }
                        }
                    }

                    // Nel caso di Line Expander

                    for (int ln = 0; ln < 10; ln++) // Ce ne sono 10 nel caso di Modulo Line Expander
                    {
                        // This check runs whatever the outcome of the on-panel check, over all 10
                        // LinePrg entries of the slot. One Bess slot can therefore add up to 11
                        // entries: one on-panel plus one per line.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[bs].LinePrg[ln].OutputGroup >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[bs].LinePrg[ln].OutputGroup < 10000)
                        {
                            List<int> myLGR = new List<int>();
                            // Each line's OutputGroup is handed to GruppiConnessi on its own, so
                            // the lines of one slot can belong to different groups.
                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[bs].LinePrg[ln].OutputGroup, ref myLGR);
                            if (myLGR.Count > 0)
                            {
                                foreach (int myGRP in myLGR)
                                {
                                    if (myGRP == myGruppo)
                                    {
                                        IngressoUscite CLuscita = new IngressoUscite();
                                        CLuscita.cabinet = 0;
                                        CLuscita.loopModulo = bs;
                                        CLuscita.loopOnModulo = 0;
                                        // The line number ln, from 0 to 9, becomes indice_OUT, and
                                        // the slot bs becomes Modulo_OUT.
                                        CLuscita.indice = ln;
                                        // TIU_Output_Bess marks a line-expander line.
                                        CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_Output_Bess; // non serve piu e ridondante
                                        //---
                                        T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                        myOUT.A_panel_OUT = _A[1];
                                        myOUT.A_tipo_OUT = CLuscita.tipo;
                                        myOUT.indice_OUT = CLuscita.indice;
                                        myOUT.Modulo_OUT = CLuscita.loopModulo;
                                        myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                        myOUT.protocollo_OUT = CLuscita.protocollo;
                                        // Here the line's own Type is stored as commontype_OUT.
                                        myOUT.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[bs].LinePrg[ln].Type; // qui definiamo noi il tipo 
                                        //---
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                        //---
                                        CLuscita = null;
                                        //----
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Extinguishment
                // Praesidia
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // PRAESIDIA and PRAESIDIA-ULTRA nodes have 24 extinguishing slots. Every other
                    // model takes the compact single-unit branch further down instead.
                    for (int sp = 0; sp < 24; sp++)
                    {
                        // Only enrolled slots count. Unlike the module sections, there is no
                        // arbitration test here.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[sp].BoardCfg.BoardCfg_Flags.Enrolled == Convert.ToInt32(GC.YESNO.YES))// 24 Slot
                        {
                            // Nel caso di On panel

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[sp].PanelOnly.GroupToExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[sp].PanelOnly.GroupToExt < 10000)
                            {
                                List<int> myLGR = new List<int>();
                                // PanelOnly.GroupToExt is the only group read per slot, so a slot
                                // adds at most one entry.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[sp].PanelOnly.GroupToExt, ref myLGR);
                                if (myLGR.Count > 0)
                                {
                                    foreach (int myGRP in myLGR)
                                    {
                                        if (myGRP == myGruppo)
                                        {
                                            IngressoUscite CLuscita = new IngressoUscite();
                                            // cabinet takes the slot number from the slot's own
                                            // BoardCfg.
                                            CLuscita.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[sp].BoardCfg.SLot;
                                            CLuscita.loopModulo = sp;
                                            CLuscita.loopOnModulo = 0;
                                            CLuscita.indice = 0; // non si usa non c'è divisione per modulo
                                            // These entries use TIU_Ext_OnPan, with Modulo_OUT =
                                            // sp (0 to 23) and index 0.
                                            CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_Ext_OnPan;
                                            //---
                                            T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                            myOUT.A_panel_OUT = _A[1];
                                            myOUT.A_tipo_OUT = CLuscita.tipo;
                                            myOUT.indice_OUT = CLuscita.indice;
                                            myOUT.Modulo_OUT = CLuscita.loopModulo;
                                            myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                            myOUT.protocollo_OUT = CLuscita.protocollo;
                                            // tipoDevice is not assigned here, so commontype_OUT
                                            // takes whatever a new IngressoUscite holds.
                                            myOUT.commontype_OUT = CLuscita.tipoDevice;
                                            //---
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                            //---
                                            CLuscita = null;
                                            //----
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                    }


                } // end Modello Praesidia
                else
                {
                    // The other models have a single compact extinguishing unit. It is read only
                    // when the panel's Model flags have PANEL_MODEL_FLAG_YES_PACK set according to
                    // IsBitSet, which gets the flag value cast to int.
                    if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, (int)GC.MODEL_FLAGS.PANEL_MODEL_FLAG_YES_PACK))// 1 Slot
                    {
                        // Nel caso di On panel

                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt < 10000)
                        {
                            List<int> myLGR = new List<int>();
                            // ExtinguishCompact has just the one on-panel group, so this branch
                            // adds at most one entry.
                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt, ref myLGR);
                            if (myLGR.Count > 0)
                            {
                                foreach (int myGRP in myLGR)
                                {
                                    if (myGRP == myGruppo)
                                    {
                                        IngressoUscite CLuscita = new IngressoUscite();
                                        // Every position field is 0 because there is only one
                                        // compact unit.
                                        CLuscita.cabinet = 0;
                                        CLuscita.loopModulo = 0;
                                        CLuscita.loopOnModulo = 0;
                                        CLuscita.indice = 0;
                                        // The compact unit uses the same TIU_Ext_OnPan code as the
                                        // PRAESIDIA slots, so its entry looks the same as slot 0
                                        // would on a PRAESIDIA node. The two branches never run on
                                        // the same node.
                                        CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_Ext_OnPan;
                                        //---
                                        T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                        myOUT.A_panel_OUT = _A[1];
                                        myOUT.A_tipo_OUT = CLuscita.tipo;
                                        myOUT.indice_OUT = CLuscita.indice;
                                        myOUT.Modulo_OUT = CLuscita.loopModulo;
                                        myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                        myOUT.protocollo_OUT = CLuscita.protocollo;
                                        myOUT.commontype_OUT = CLuscita.tipoDevice;
                                        //---
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                        //---
                                        CLuscita = null;
                                        //----
                                        break;
                                    }
                                }
                            }
                        }

                        // Nessuna scheda esterna

                    } // end Modello

                }
                // PRAESIDIA ULTRA
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // On PRAESIDIA models, evacuation outputs belong to the Lan board and are read
                    // only when that board is enrolled. There is no arbitration test.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled == Convert.ToInt32(GC.YESNO.YES))
                    {
                        // Zone di evac
                        for (int ez = 0; ez < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber; ez++)
                        {
                            // The zone count comes from Lan.RemoteEvacPrg.ZoneNumber, while each
                            // zone's groups are read from Lan.EvacPrg.EvacZonePrg[ez]. A
                            // ZoneNumber of 0 skips every zone. A count larger than the
                            // EvacZonePrg array makes the indexing throw, and the catch then ends
                            // the method with the entries gathered so far.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[ez].EvacGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[ez].EvacGroups < 10000)
                            {
                                List<int> myLGR = new List<int>();
                                // Each zone's EvacGroups value is handed to GruppiConnessi on its
                                // own, so different zones can belong to different groups.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[ez].EvacGroups, ref myLGR);
                                if (myLGR.Count > 0)
                                {
                                    foreach (int myGRP in myLGR)
                                    {
                                        if (myGRP == myGruppo)
                                        {
                                            IngressoUscite CLuscita = new IngressoUscite();
                                            // cabinet takes the slot number of the Lan board.
                                            CLuscita.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot;
                                            CLuscita.loopModulo = 0;
                                            CLuscita.loopOnModulo = 0;
                                            // Each zone is stored as TIU_EvacOut with indice_OUT =
                                            // zone number ez. Modulo_OUT and Loop_OUT are 0.
                                            CLuscita.indice = ez;
                                            CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_EvacOut;
                                            //---
                                            T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                            myOUT.A_panel_OUT = _A[1];
                                            myOUT.A_tipo_OUT = CLuscita.tipo;
                                            myOUT.indice_OUT = CLuscita.indice;
                                            myOUT.Modulo_OUT = CLuscita.loopModulo;
                                            myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                            myOUT.protocollo_OUT = CLuscita.protocollo;
                                            myOUT.commontype_OUT = CLuscita.tipoDevice;
                                            //---
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                            //---
                                            CLuscita = null;
                                            //----
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // EndMsg
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups < 10000)
                        {
                            // The end-message group is a single value for the whole board, so at
                            // most one TIU_EndMsgOut entry is added, with index 0.
                            List<int> myLGR = new List<int>();
                            // EndMsgGroups is read once per call rather than once per zone.
                            GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups, ref myLGR);
                            if (myLGR.Count > 0)
                            {
                                foreach (int myGRP in myLGR)
                                {
                                    if (myGRP == myGruppo)
                                    {
                                        IngressoUscite CLuscita = new IngressoUscite();
                                        CLuscita.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot;
                                        CLuscita.loopModulo = 0;
                                        CLuscita.loopOnModulo = 0;
                                        CLuscita.indice = 0;
                                        CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_EndMsgOut;
                                        //---
                                        T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                        myOUT.A_panel_OUT = _A[1];
                                        myOUT.A_tipo_OUT = CLuscita.tipo;
                                        myOUT.indice_OUT = CLuscita.indice;
                                        myOUT.Modulo_OUT = CLuscita.loopModulo;
                                        myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                        myOUT.protocollo_OUT = CLuscita.protocollo;
                                        myOUT.commontype_OUT = CLuscita.tipoDevice;
                                        //---
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                        //---
                                        CLuscita = null;
                                        //----
                                        break;
                                    }
                                }
                            }
                        }

                    }

                }// end Modello Praesidia
                else
                {
                    // Models other than PRAESIDIA and PRAESIDIA-ULTRA take their evacuation
                    // programming from CCCom's local programming instead of a Lan board.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                    {
                        // These evacuation zones are read only when CCOMLocalPrg.Presence equals
                        // CCT_ACLVE exactly, compared as a byte. The expansion-port section
                        // further down tests the same Presence field with IsBitSet against
                        // CCT_LVE_PRESENT instead.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence == (byte)GC.CCOM_PRESENCE_TYPE.CCT_ACLVE)
                        {
                            // Zone di evac
                            for (int ez = 0; ez < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber; ez++)
                            {
                                // The zone count comes from CCCom.ComServices.EvacPrg.ZoneNumber,
                                // while each zone's groups come from
                                // CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[ez]. As in the PRAESIDIA
                                // branch, a count beyond the zone array ends the method through
                                // the catch.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[ez].EvacGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[ez].EvacGroups < 10000)
                                {
                                    List<int> myLGR = new List<int>();
                                    GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[ez].EvacGroups, ref myLGR);
                                    if (myLGR.Count > 0)
                                    {
                                        foreach (int myGRP in myLGR)
                                        {
                                            if (myGRP == myGruppo)
                                            {
                                                IngressoUscite CLuscita = new IngressoUscite();
                                                // cabinet is 0 here rather than a board slot.
                                                CLuscita.cabinet = 0;
                                                CLuscita.loopModulo = 0;
                                                CLuscita.loopOnModulo = 0;
                                                CLuscita.indice = ez;
                                                // These zones are stored as TIU_EvacOut with
                                                // indice_OUT = ez, the same layout as the PRAESIDIA
                                                // branch. The entry looks the same whichever board
                                                // supplied it.
                                                CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_EvacOut;
                                                //---
                                                T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                                myOUT.A_panel_OUT = _A[1];
                                                myOUT.A_tipo_OUT = CLuscita.tipo;
                                                myOUT.indice_OUT = CLuscita.indice;
                                                myOUT.Modulo_OUT = CLuscita.loopModulo;
                                                myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                                myOUT.protocollo_OUT = CLuscita.protocollo;
                                                myOUT.commontype_OUT = CLuscita.tipoDevice;
                                                //---
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                                //---
                                                CLuscita = null;
                                                //----
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // EndMsg
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups < 10000)
                            {
                                List<int> myLGR = new List<int>();
                                // The local end-message group works like the PRAESIDIA one and
                                // adds at most one TIU_EndMsgOut entry with index 0.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups, ref myLGR);
                                if (myLGR.Count > 0)
                                {
                                    foreach (int myGRP in myLGR)
                                    {
                                        if (myGRP == myGruppo)
                                        {
                                            IngressoUscite CLuscita = new IngressoUscite();
                                            CLuscita.cabinet = 0;
                                            CLuscita.loopModulo = 0;
                                            CLuscita.loopOnModulo = 0;
                                            CLuscita.indice = 0;
                                            // Position fields are all 0, and the type code alone
                                            // marks this as the end-message output.
                                            CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_EndMsgOut;
                                            //---
                                            T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                            myOUT.A_panel_OUT = _A[1];
                                            myOUT.A_tipo_OUT = CLuscita.tipo;
                                            myOUT.indice_OUT = CLuscita.indice;
                                            myOUT.Modulo_OUT = CLuscita.loopModulo;
                                            myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                            myOUT.protocollo_OUT = CLuscita.protocollo;
                                            myOUT.commontype_OUT = CLuscita.tipoDevice;
                                            //---
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                            //---
                                            CLuscita = null;
                                            //----
                                            break;
                                        }
                                    }
                                }
                            }// end Presence
                        }
                    }
                } // end Modello

                //
                // Zone di Evac Open Protocol
                //
                for (int ez = 0; ez < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum; ez++)
                {
                    // These open-protocol zones are scanned on every model, after the
                    // model-specific evacuation sections, up to SystemZonesNum. A node can
                    // therefore list both a TIU_EvacOut and a TIU_InimOpenEvacZone entry for the
                    // same zone number if both are programmed into the group.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[ez].EvacGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[ez].EvacGroups < 10000)
                    {
                        List<int> myLGR = new List<int>();
                        // Each zone's EvacGroups from InimEvacPrg starts its own GruppiConnessi
                        // lookup.
                        GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[ez].EvacGroups, ref myLGR);
                        if (myLGR.Count > 0)
                        {
                            foreach (int myGRP in myLGR)
                            {
                                if (myGRP == myGruppo)
                                {
                                    IngressoUscite CLuscita = new IngressoUscite();
                                    CLuscita.cabinet = 0;
                                    CLuscita.loopModulo = 0;
                                    CLuscita.loopOnModulo = 0;
                                    CLuscita.indice = ez;
                                    // Open-protocol zones are stored as TIU_InimOpenEvacZone with
                                    // indice_OUT = ez and all other position fields 0.
                                    CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_InimOpenEvacZone;
                                    //---
                                    T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                    myOUT.A_panel_OUT = _A[1];
                                    myOUT.A_tipo_OUT = CLuscita.tipo;
                                    myOUT.indice_OUT = CLuscita.indice;
                                    myOUT.Modulo_OUT = CLuscita.loopModulo;
                                    myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                    myOUT.protocollo_OUT = CLuscita.protocollo;
                                    myOUT.commontype_OUT = CLuscita.tipoDevice;
                                    //---
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                    //---
                                    CLuscita = null;
                                    //----
                                    break;
                                }
                            }
                        }
                    }

                }
                // Zone End Msg
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EndMsgGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EndMsgGroups < 10000)
                {
                }


                // Expansion Port (Faults Da SMART485 + COMLOCAL
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                {
                    // Expansion-port groups are read only on non-PRAESIDIA models, and only when
                    // Presence has the CCT_LVE_PRESENT bit set according to IsBitSet. Inside that,
                    // a Smart485InPrg.AddressMask greater than zero is also required.
                    if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence, (int)GC.CCOM_PRESENCE_TYPE.CCT_LVE_PRESENT))
                    {
                        //
                        // ExtinguishmentOutGroups
                        //
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Smart485InPrg.AddressMask > 0)
                        {
                            // Six group fields of LocalSmart485InPrg.Smart485InGroups[0] are
                            // tested one after another, each adding at most one entry. Only
                            // element 0 of Smart485InGroups is read.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups < 10000)
                            {
                                List<int> myLGR = new List<int>();
                                // The extinguishment output group is looked up first, followed in
                                // turn by silence, dialer off, dialer on, fault and reset, which
                                // is also the order the entries appear in.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups, ref myLGR);
                                if (myLGR.Count > 0)
                                {
                                    foreach (int myGRP in myLGR)
                                    {
                                        if (myGRP == myGruppo)
                                        {
                                            IngressoUscite CLuscita = new IngressoUscite();
                                            CLuscita.cabinet = 0;
                                            CLuscita.loopModulo = 0;
                                            CLuscita.loopOnModulo = 0;
                                            CLuscita.indice = 0;
                                            // Every expansion-port entry has all position fields
                                            // at 0, so the six kinds differ only in A_tipo_OUT.
                                            // Extinguishment, silence, dialer off, dialer on,
                                            // fault and reset each get their own code.
                                            CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_Ext_ExpPrt;
                                            //---
                                            T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                            myOUT.A_panel_OUT = _A[1];
                                            myOUT.A_tipo_OUT = CLuscita.tipo;
                                            myOUT.indice_OUT = CLuscita.indice;
                                            myOUT.Modulo_OUT = CLuscita.loopModulo;
                                            myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                            myOUT.protocollo_OUT = CLuscita.protocollo;
                                            myOUT.commontype_OUT = CLuscita.tipoDevice;
                                            //---
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                            //---
                                            CLuscita = null;
                                            //----
                                            break;
                                        }
                                    }
                                }
                            }
                            //
                            // SilenceOutGroups
                            //

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups < 10000)
                            {
                                List<int> myLGR = new List<int>();
                                // The silence output group goes through the same lookup,
                                // independent of whether the extinguishment group matched.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups, ref myLGR);
                                if (myLGR.Count > 0)
                                {
                                    foreach (int myGRP in myLGR)
                                    {
                                        if (myGRP == myGruppo)
                                        {
                                            IngressoUscite CLuscita = new IngressoUscite();
                                            CLuscita.cabinet = 0;
                                            CLuscita.loopModulo = 0;
                                            CLuscita.loopOnModulo = 0;
                                            CLuscita.indice = 0;
                                            // TIU_Sil_ExpPrt marks the silence output.
                                            CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_Sil_ExpPrt;
                                            //---
                                            T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                            myOUT.A_panel_OUT = _A[1];
                                            myOUT.A_tipo_OUT = CLuscita.tipo;
                                            myOUT.indice_OUT = CLuscita.indice;
                                            myOUT.Modulo_OUT = CLuscita.loopModulo;
                                            myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                            myOUT.protocollo_OUT = CLuscita.protocollo;
                                            myOUT.commontype_OUT = CLuscita.tipoDevice;
                                            //---
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                            //---
                                            CLuscita = null;
                                            //----
                                            break;
                                        }
                                    }
                                }
                            }
                            //
                            // OffDialerOutGroups
                            //
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups < 10000)
                            {
                                List<int> myLGR = new List<int>();
                                // The dialer-off group is checked next, on its own.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups, ref myLGR);
                                if (myLGR.Count > 0)
                                {
                                    foreach (int myGRP in myLGR)
                                    {
                                        if (myGRP == myGruppo)
                                        {
                                            IngressoUscite CLuscita = new IngressoUscite();
                                            CLuscita.cabinet = 0;
                                            CLuscita.loopModulo = 0;
                                            CLuscita.loopOnModulo = 0;
                                            CLuscita.indice = 0;
                                            // TIU_OffDial_ExpPrt marks the dialer-off output.
                                            CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_OffDial_ExpPrt;
                                            //---
                                            T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                            myOUT.A_panel_OUT = _A[1];
                                            myOUT.A_tipo_OUT = CLuscita.tipo;
                                            myOUT.indice_OUT = CLuscita.indice;
                                            myOUT.Modulo_OUT = CLuscita.loopModulo;
                                            myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                            myOUT.protocollo_OUT = CLuscita.protocollo;
                                            myOUT.commontype_OUT = CLuscita.tipoDevice;
                                            //---
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                            //---
                                            CLuscita = null;
                                            //----
                                            break;
                                        }
                                    }
                                }
                            }

                            //
                            // DialerOnOutGroups
                            //

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups < 10000)
                            {
                                List<int> myLGR = new List<int>();
                                // The dialer-on group is checked on its own, like the others.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups, ref myLGR);
                                if (myLGR.Count > 0)
                                {
                                    foreach (int myGRP in myLGR)
                                    {
                                        if (myGRP == myGruppo)
                                        {
                                            IngressoUscite CLuscita = new IngressoUscite();
                                            CLuscita.cabinet = 0;
                                            CLuscita.loopModulo = 0;
                                            CLuscita.loopOnModulo = 0;
                                            CLuscita.indice = 0;
                                            // DialerOnOutGroups maps to TIU_OndialExtPerif, and
                                            // FaultOutGroups further down maps to
                                            // TIU_FaultsExtPerif. The other four use codes ending
                                            // in ExpPrt.
                                            CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_OndialExtPerif;
                                            //---
                                            T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                            myOUT.A_panel_OUT = _A[1];
                                            myOUT.A_tipo_OUT = CLuscita.tipo;
                                            myOUT.indice_OUT = CLuscita.indice;
                                            myOUT.Modulo_OUT = CLuscita.loopModulo;
                                            myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                            myOUT.protocollo_OUT = CLuscita.protocollo;
                                            myOUT.commontype_OUT = CLuscita.tipoDevice;
                                            //---
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                            //---
                                            CLuscita = null;
                                            //----
                                            break;
                                        }
                                    }
                                }
                            }
                            //
                            // FaultOutGroups
                            //
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups < 10000)
                            {
                                List<int> myLGR = new List<int>();
                                // The fault group is checked on its own.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups, ref myLGR);
                                if (myLGR.Count > 0)
                                {
                                    foreach (int myGRP in myLGR)
                                    {
                                        if (myGRP == myGruppo)
                                        {
                                            IngressoUscite CLuscita = new IngressoUscite();
                                            CLuscita.cabinet = 0;
                                            CLuscita.loopModulo = 0;
                                            CLuscita.loopOnModulo = 0;
                                            CLuscita.indice = 0;
                                            // TIU_FaultsExtPerif marks the fault output.
                                            CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_FaultsExtPerif;
                                            //---
                                            T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                            myOUT.A_panel_OUT = _A[1];
                                            myOUT.A_tipo_OUT = CLuscita.tipo;
                                            myOUT.indice_OUT = CLuscita.indice;
                                            myOUT.Modulo_OUT = CLuscita.loopModulo;
                                            myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                            myOUT.protocollo_OUT = CLuscita.protocollo;
                                            myOUT.commontype_OUT = CLuscita.tipoDevice;
                                            //---
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                            //---
                                            CLuscita = null;
                                            //----
                                            break;
                                        }
                                    }
                                }
                            }
                            //
                            // ResetOutGroups
                            //
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups < 10000)
                            {
                                List<int> myLGR = new List<int>();
                                // The reset group is the last of the six expansion-port fields
                                // checked.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups, ref myLGR);
                                if (myLGR.Count > 0)
                                {
                                    foreach (int myGRP in myLGR)
                                    {
                                        if (myGRP == myGruppo)
                                        {
                                            IngressoUscite CLuscita = new IngressoUscite();
                                            CLuscita.cabinet = 0;
                                            CLuscita.loopModulo = 0;
                                            CLuscita.loopOnModulo = 0;
                                            CLuscita.indice = 0;
                                            // TIU_Reset_ExpPrt marks the reset output.
                                            CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_Reset_ExpPrt;
                                            //---
                                            T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                            myOUT.A_panel_OUT = _A[1];
                                            myOUT.A_tipo_OUT = CLuscita.tipo;
                                            myOUT.indice_OUT = CLuscita.indice;
                                            myOUT.Modulo_OUT = CLuscita.loopModulo;
                                            myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                            myOUT.protocollo_OUT = CLuscita.protocollo;
                                            myOUT.commontype_OUT = CLuscita.tipoDevice;
                                            //---
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                            //---
                                            CLuscita = null;
                                            //----
                                            break;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                //
                for (int tt = 0; tt < 71; tt++)
                {
                    // Ricerca terminali BBus
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[tt] == (int)GC.TIPO_BBUS_DEVICE.BBD_EXP_TYPE) // Tipo BBUS
                    {
                        //
                        // Terminal Outputs   (in output c'e' solo Aux01Group e OutputGroup)
                        //
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[tt].CommonLinePrg.OutputGroup >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[tt].CommonLinePrg.OutputGroup < 10000)
                        {
                            // tt runs over 71 terminal positions, and only terminals configured as
                            // BBD_EXP_TYPE with an OutputGroup from 0 to 9999 reach this point.
                            // CanTake starts false and is set by terminal position, so a terminal
                            // that fits none of the cases below stays excluded.
                            bool CanTake = false;

                            // Positions 11 to 70 form four blocks of 15, each tied to one
                            // ExpansionPrgs entry: 11–25 to [0], 26–40 to [1], 41–55 to [2] and
                            // 56–70 to [3]. A terminal in a block is taken only if that block's
                            // expansion Type is non-zero. For example, tt = 30 falls in 26–40 and
                            // is used only when ExpansionPrgs[1].Type != 0.
                            if (tt >= 11 && tt <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0) // Le espansioni di IO
                                CanTake = true;
                            else if (tt >= 26 && tt <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0) // Le espansioni di IO
                                CanTake = true;
                            else if (tt >= 41 && tt <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0) // Le espansioni di IO
                                CanTake = true;
                            else if (tt >= 56 && tt <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0) // Le espansioni di IO
                                CanTake = true;
                            else if (tt < 11)
                                CanTake = true;

                            // Positions 0 to 10 need no expansion and are always taken. A terminal
                            // whose block has expansion Type 0 is skipped without calling
                            // GruppiConnessi.
                            if (CanTake == true)
                            {
                                List<int> myLGR = new List<int>();
                                // The terminal's CommonLinePrg.OutputGroup is the only group read
                                // per terminal, so each terminal adds at most one entry.
                                GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[tt].CommonLinePrg.OutputGroup, ref myLGR);
                                if (myLGR.Count > 0)
                                {
                                    foreach (int myGRP in myLGR)
                                    {
                                        if (myGRP == myGruppo)
                                        {
                                            IngressoUscite CLuscita = new IngressoUscite();
                                            CLuscita.cabinet = 0;
                                            CLuscita.loopModulo = 0;
                                            CLuscita.loopOnModulo = 0;
                                            // indice_OUT holds the terminal position tt itself,
                                            // from 0 to 70, with module and loop at 0.
                                            CLuscita.indice = tt;
                                            // TIU_Out_BBus marks a BBus terminal output.
                                            CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_Out_BBus;
                                            //---
                                            T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                            myOUT.A_panel_OUT = _A[1];
                                            myOUT.A_tipo_OUT = CLuscita.tipo;
                                            myOUT.indice_OUT = CLuscita.indice;
                                            myOUT.Modulo_OUT = CLuscita.loopModulo;
                                            myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                            myOUT.protocollo_OUT = CLuscita.protocollo;
                                            // commontype_OUT is the configured terminal type,
                                            // which the outer test has already fixed to
                                            // BBD_EXP_TYPE.
                                            myOUT.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[tt];
                                            //---
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                            //---
                                            CLuscita = null;
                                            //----
                                            break;
                                        }
                                    }
                                }

                            }
                        }
                    }

                }
                // Stesso comportamento del Local_output programmato sul SITO !!! <------
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-MICRO")
                {
                    // PRAESIDIA-MICRO nodes also list the panel's single on-board relay, read from
                    // the node-level RelePrg rather than from a relay module. This section runs
                    // last, so the relay's entry, if any, is the final one in the list.
                    List<int> myLGR = new List<int>();
                    // The relay's CommonLinePrg.OutputGroup is handed to GruppiConnessi directly.
                    GruppiConnessi(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup, ref myLGR);
                    if (myLGR.Count > 0)
                    {
                        foreach (int myGRP in myLGR)
                        {
                            if (myGRP == myGruppo)
                            {
                                IngressoUscite CLuscita = new IngressoUscite();
                                CLuscita.cabinet = 0;
                                CLuscita.loopModulo = 0;
                                CLuscita.loopOnModulo = 0;
                                CLuscita.indice = 0;
                                // The on-board relay is stored as TIU_Rele_IO_Output with all
                                // position fields 0. The relay-module section uses
                                // TIU_Rele_IO_Input, so the two can be told apart.
                                CLuscita.tipo = (int)GC.TipoIngressiUscite.TIU_Rele_IO_Output;
                                //---
                                T_GroupList_OUT myOUT = new T_GroupList_OUT();
                                myOUT.A_panel_OUT = _A[1];
                                myOUT.A_tipo_OUT = CLuscita.tipo;
                                myOUT.indice_OUT = CLuscita.indice;
                                myOUT.Modulo_OUT = CLuscita.loopModulo;
                                myOUT.Loop_OUT = CLuscita.loopOnModulo;
                                myOUT.protocollo_OUT = CLuscita.protocollo;
                                // commontype_OUT is the fixed value 2, not a type read from the
                                // relay programming.
                                myOUT.commontype_OUT = 2; // non c'è ancora l enumerativo relaystatus in AnchiseGenerale
                                //---
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(myOUT);
                                //---
                                CLuscita = null;
                                //----
                                break;
                            }
                        }
                    }
                }


            }
            catch (Exception)
            {
            }

        }


    }
}
