/*
 * Builds, for one IAS group of one panel node, the lists of local inputs and outputs whose group
 * chain reaches that group, and adds this program to the allowed list of the Windows Firewall.
 * GruppiConnessiIAS walks a group chain through NextGroup links. CaricaIngressiInMyGrupListIAS and
 * CaricaUsciteInMyGrupListIAS scan the enrolled, locally arbitrated boards of the node addressed
 * by _A (cluster index, then node index). For each point they call GruppiConnessiIAS on its input
 * or output group and append a T_GroupList_IN or T_GroupList_OUT entry to MyGrupListIAS[myGruppo]
 * when that chain contains myGruppo. Both loaders replace their target list first, so calling them
 * again rebuilds it rather than extending it. The firewall methods create firewall COM objects,
 * fill in an application or port entry, and add it to the current profile's collection.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using NetFwTypeLib;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        #region AUTORIZZA FIREWALL
        /// <summary>
        /// Walks the IAS group chain that starts at index myGruppo in the node's GrupListIAS table
        /// and fills listaGruppi with the GroupId of each entry visited, in chain order. Each step
        /// records GroupId and then follows NextGroup as the next table index. Example: if entry 3
        /// holds GroupId 10 and NextGroup 7, and entry 7 holds GroupId 12 and NextGroup 65535, a
        /// call with myGruppo 3 yields {10, 12} after three passes. A start of 65535 yields an
        /// empty list. The result holds GroupId values, not table indices.
        /// </summary>
        public static void GruppiConnessiIAS(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A, Int32 myGruppo, ref List<Int32> listaGruppi)
        {
            // The loop runs until it meets the chain terminator or hits the pass cap below; either
            // case clears this flag.
            bool continua = true;
            // Holds the table index of the entry to read next. It starts at the caller's group and
            // is then replaced by each entry's NextGroup.
            int indiceGruppo = myGruppo;
            int countLoop = 0;
            // The caller's list is emptied first, so whatever it held before is lost and only this
            // walk's ids remain.
            listaGruppi.Clear();
            while (continua)
            {
                // 65535 ends the chain. It is tested before indexing, so the terminator itself is
                // never used as a table index.
                if (indiceGruppo != 65535)
                {
                    listaGruppi.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupListIAS[indiceGruppo].GroupId);
                    // The next index comes straight from the current entry. The loaders
                    // range-check only the starting index before calling this walk.
                    indiceGruppo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupListIAS[indiceGruppo].NextGroup;
                }
                else continua = false;
                // The counter advances on every pass, including the last one that meets 65535. A
                // chain of n entries therefore uses n + 1 passes.
                countLoop++;
                // Caps the walk at 10000 passes, so a chain whose NextGroup links lead back to an
                // earlier entry still ends. In that case listaGruppi stops at 10000 entries, with
                // ids repeating around the cycle.
                if (countLoop >= 10000) continua = false;
            }
        }

        /// <summary>
        /// Rebuilds MyGrupListIAS[myGruppo].GroupIN for node _A[1] of cluster _A[0] from four
        /// sources, in this order: loop devices, NAC lines, 16-line IO module lines and IAS
        /// equations. A point is added when its InputGroups index is in range, the chain walked
        /// from it by GruppiConnessiIAS contains myGruppo, and it passes that source's type filter.
        /// The entry order therefore follows the source, board and point order. Any exception ends
        /// the scan silently and leaves GroupIN holding the entries added so far.
        /// </summary>
        public static void CaricaIngressiInMyGrupListIAS(ref AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A, Int32 myGruppo)
        {
            // The reset sits inside the try. If the node or group index is out of range, indexing
            // throws before anything changes and the method returns quietly.
            try
            {
                // Svuota Attuale Gruppo
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN = new List<T_GroupList_IN>();

                // SCHEDEV3
                for (int mod = 0; mod < 8; mod++)
                {
                    // Only boards whose Enrolled flag equals 1 and whose arbitration is local are
                    // scanned. Both loaders apply this gate to every board type.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].Arbitraggio == (int)AnchiseGeneral.Arbitraggio.ARBITRAGGIO_LOCALE)
                    {
                        // Each of the 8 loop modules is scanned as two loops, and each loop as 241
                        // device slots numbered 0 to 240.
                        for (int ilp = 0; ilp < 2; ilp++)
                        {
                            for (int dev = 0; dev < 241; dev++)
                            {
                                // A device counts only when bit 4 of its Enrolled flags is set.
                                // IsBitSet tests just that bit and ignores the others.
                                if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Device[dev].CommonLinePrg.Flags.Enrolled, 4))
                                {
                                    // A negative or too-large InputGroups means the device starts
                                    // no chain here and is skipped. This also keeps the first step
                                    // of GruppiConnessiIAS inside the group table.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Device[dev].CommonLinePrg.InputGroups >= 0 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Device[dev].CommonLinePrg.InputGroups < (int)AnchiseGestioni.Ias.MAXGROUP)
                                    {
                                        // A fresh list is made for each point. GruppiConnessiIAS
                                        // clears it before filling it.
                                        List<Int32> grupConessi = new List<int>();
                                        // The walk starts from the device's own input group, so
                                        // the device belongs to myGruppo when myGruppo appears
                                        // anywhere along that chain, not only at its start.
                                        GruppiConnessiIAS(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Device[dev].CommonLinePrg.InputGroups, ref grupConessi);
                                        if (grupConessi.Count > 0)
                                        {
                                            foreach (Int32 item in grupConessi)
                                            {
                                                // Each GroupId of the chain is compared with
                                                // myGruppo, the index this method fills.
                                                if (item == myGruppo)
                                                {
                                                    // IngressoUscite gathers the device address (board
                                                    // slot, module, loop, device index) and its protocol
                                                    // and device type, which are then copied into the
                                                    // group entry.
                                                    IngressoUscite IngressoUscite = new IngressoUscite();
                                                    // The board's SLot is stored in cabinet, but cabinet
                                                    // is not copied into the entry below. The entry
                                                    // records the panel index from _A[1] and the module,
                                                    // loop and device numbers.
                                                    IngressoUscite.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].BoardCfg.SLot;
                                                    IngressoUscite.loopModulo = mod;
                                                    IngressoUscite.loopOnModulo = ilp;
                                                    IngressoUscite.indice = dev;
                                                    IngressoUscite.tipo = (int)AnchiseGeneral.IAS_A_TIPO.IN_OUT_DEVICE;
                                                    IngressoUscite.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Type;
                                                    IngressoUscite.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Device[dev].CommonLinePrg.Type;
                                                    // Aggiungi alla lista ingressi
                                                    AnchiseGeneral.T_GroupList_IN parametro = new AnchiseGeneral.T_GroupList_IN();
                                                    // A_panel_IN is the node index _A[1]. The cluster
                                                    // index _A[0] is not stored in the entry.
                                                    parametro.A_panel_IN = _A[1];
                                                    parametro.A_tipo_IN = IngressoUscite.tipo;
                                                    parametro.indice_IN = IngressoUscite.indice;
                                                    parametro.Modulo_IN = IngressoUscite.loopModulo;
                                                    parametro.Loop_IN = IngressoUscite.loopOnModulo;
                                                    // protocollo_IN takes the loop's Type, which every
                                                    // device on that loop shares, while commontype_IN
                                                    // takes the device's own Type.
                                                    parametro.protocollo_IN = IngressoUscite.protocollo;
                                                    parametro.commontype_IN = IngressoUscite.tipoDevice;

                                                    // Allarme e Preallarme (0,1,2,3) o ALI_PREALLARME, ALI_ALLARME (self_code) o SENSORE (8,9) o MAGNETICO (10)
                                                    bool OK = false;
                                                    // The class comes from DeterminaClasseTipo on the
                                                    // device type and the loop protocol, each narrowed
                                                    // by Convert.ToByte. That conversion throws
                                                    // OverflowException for an integer outside 0 to 255,
                                                    // and the catch then ends the whole scan.
                                                    switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(parametro.commontype_IN), Convert.ToByte(parametro.protocollo_IN)))
                                                    {
                                                        // Classes 1, 2, 4 and 6 are accepted as group
                                                        // inputs.
                                                        case 1: // Manuale
                                                        case 2: // Allarme
                                                        case 4: // Sensori
                                                        case 6: // Magnetico
                                                            OK = true;
                                                            break;
                                                        // Classes 3 and 5 are refused, so such devices never
                                                        // appear in GroupIN even when their chain reaches
                                                        // myGruppo.
                                                        case 3: // Relè
                                                        case 5: // Isolatore
                                                            OK = false;
                                                            break;
                                                        // Class 0 is refused except for the single pairing
                                                        // of device type 14 on protocol 4. A class value not
                                                        // listed in the switch also leaves OK false.
                                                        case 0:
                                                            OK = false;
                                                            // Sensore in allarme generico
                                                            if (parametro.commontype_IN == 14 && parametro.protocollo_IN == 4) OK = true;
                                                            break;
                                                    }
                                                    // Aggiungi
                                                    if (OK) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN.Add(parametro);

                                                    // Leaving the foreach after the first match stops a
                                                    // device from being added twice when myGruppo
                                                    // appears more than once in its chain, as happens
                                                    // when the walk runs into its 10000-pass cap.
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
                // NACS4
                for (int mod = 0; mod < 16; mod++)
                {
                    // NAC boards: 16 modules with 4 lines each, behind the same enrolled and local
                    // gate as the loop modules.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].Arbitraggio == (int)AnchiseGeneral.Arbitraggio.ARBITRAGGIO_LOCALE)
                    {
                        for (int ilp = 0; ilp < 4; ilp++)
                        {
                            // Applies the same range check on the line's InputGroups before any
                            // chain walk.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].NacPrg[ilp].CommonLinePrg.InputGroups >= 0 &&
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].NacPrg[ilp].CommonLinePrg.InputGroups < (int)AnchiseGestioni.Ias.MAXGROUP)
                            {
                                List<Int32> grupConessi = new List<int>();
                                GruppiConnessiIAS(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].NacPrg[ilp].CommonLinePrg.InputGroups, ref grupConessi);
                                if (grupConessi.Count > 0)
                                {
                                    foreach (Int32 item in grupConessi)
                                    {
                                        if (item == myGruppo)
                                        {
                                            // Only NAC lines of the three listed alarm and
                                            // prealarm types enter the input list. The type test
                                            // sits inside the match, so a line of another type
                                            // keeps scanning the rest of its chain without adding
                                            // anything.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].NacPrg[ilp].CommonLinePrg.Type == (int)AnchiseGeneral.Tipo_Device.NAC_ALLARME ||
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].NacPrg[ilp].CommonLinePrg.Type == (int)AnchiseGeneral.Tipo_Device.NAC_PREALLARME ||
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].NacPrg[ilp].CommonLinePrg.Type == (int)AnchiseGeneral.Tipo_Device.NAC_LAMP_PREALLARME)
                                            {
                                                // NAC lines are addressed by module and line index.
                                                // loopOnModulo is fixed at 0, and the tipo is
                                                // OUT_NAC even though the entry goes into the input
                                                // list.
                                                IngressoUscite IngressoUscite = new IngressoUscite();
                                                IngressoUscite.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].BoardCfg.SLot;
                                                IngressoUscite.loopModulo = mod;
                                                IngressoUscite.loopOnModulo = 0;
                                                IngressoUscite.indice = ilp;
                                                IngressoUscite.tipo = (int)AnchiseGeneral.IAS_A_TIPO.OUT_NAC;

                                                // Aggiungi alla lista ingressi
                                                AnchiseGeneral.T_GroupList_IN parametro = new AnchiseGeneral.T_GroupList_IN();
                                                parametro.A_panel_IN = _A[1];
                                                parametro.A_tipo_IN = IngressoUscite.tipo;
                                                parametro.indice_IN = IngressoUscite.indice;
                                                parametro.Modulo_IN = IngressoUscite.loopModulo;
                                                parametro.Loop_IN = IngressoUscite.loopOnModulo;
                                                // protocollo is not assigned on this path, so
                                                // protocollo_IN receives whatever value
                                                // IngressoUscite holds after construction.
                                                parametro.protocollo_IN = IngressoUscite.protocollo;
                                                // The line's Type is read directly, because
                                                // tipoDevice is not filled on this path.
                                                parametro.commontype_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].NacPrg[ilp].CommonLinePrg.Type;
                                                // Aggiungi
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN.Add(parametro);

                                                // Stops at the first accepted match, so each NAC
                                                // line is listed at most once per call.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // IOMODULE16
                for (int mod = 0; mod < 4; mod++)
                {
                    // Four 16-line IO modules, behind the same enrolled and local gate.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].Arbitraggio == (int)AnchiseGeneral.Arbitraggio.ARBITRAGGIO_LOCALE)
                    {
                        for (int ilp = 0; ilp < 16; ilp++)
                        {
                            // InputGroups sits directly on LinePrg here, not under a CommonLinePrg
                            // as on loop devices and NAC lines.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].LinePrg[ilp].InputGroups >= 0 &&
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].LinePrg[ilp].InputGroups < (int)AnchiseGestioni.Ias.MAXGROUP)
                            {
                                List<Int32> grupConessi = new List<int>();
                                GruppiConnessiIAS(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].LinePrg[ilp].InputGroups, ref grupConessi);
                                if (grupConessi.Count > 0)
                                {
                                    foreach (Int32 item in grupConessi)
                                    {
                                        if (item == myGruppo)
                                        {
                                            // Only lines configured as CL_INGRESSO count as
                                            // inputs. Lines of type CL_USCITA are gathered by
                                            // CaricaUsciteInMyGrupListIAS from their OutputGroup
                                            // instead.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].LinePrg[ilp].Type == (int)AnchiseGeneral.Tipo_Device.CL_INGRESSO)
                                            {
                                                IngressoUscite IngressoUscite = new IngressoUscite();
                                                IngressoUscite.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].BoardCfg.SLot;
                                                IngressoUscite.loopModulo = mod;
                                                IngressoUscite.loopOnModulo = 0;
                                                IngressoUscite.indice = ilp;
                                                // IN_OUT_SHORT tags IO module lines in both the
                                                // input and the output lists. Module and line index
                                                // tell the entries apart.
                                                IngressoUscite.tipo = (int)AnchiseGeneral.IAS_A_TIPO.IN_OUT_SHORT;
                                                // Aggiungi alla lista ingressi
                                                AnchiseGeneral.T_GroupList_IN parametro = new AnchiseGeneral.T_GroupList_IN();
                                                parametro.A_panel_IN = _A[1];
                                                parametro.A_tipo_IN = IngressoUscite.tipo;
                                                parametro.indice_IN = IngressoUscite.indice;
                                                parametro.Modulo_IN = IngressoUscite.loopModulo;
                                                parametro.Loop_IN = IngressoUscite.loopOnModulo;
                                                parametro.protocollo_IN = IngressoUscite.protocollo;
                                                // The line's Type becomes commontype_IN, so
                                                // consumers can still see that it is an input line.
                                                parametro.commontype_IN = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].LinePrg[ilp].Type;
                                                // Aggiungi
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN.Add(parametro);

                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Equazioni
                for (int ilp = 0; ilp < 64; ilp++)
                {
                    // An equation slot out of the 64 is considered only when its first item has
                    // itype different from 0xFF and ivalue different from 0xFFFF. If either value
                    // matches, the slot is skipped without looking at its group.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[ilp].EquationItem[0].itype != 0xFF && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[ilp].EquationItem[0].ivalue != 0xFFFF)
                    {
                        // Equations carry InputGroups at their top level and get the same range
                        // check as board points.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[ilp].InputGroups >= 0 &&
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[ilp].InputGroups < (int)AnchiseGestioni.Ias.MAXGROUP)
                        {
                            List<Int32> grupConessi = new List<int>();
                            GruppiConnessiIAS(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[ilp].InputGroups, ref grupConessi);
                            if (grupConessi.Count > 0)
                            {
                                foreach (Int32 item in grupConessi)
                                {
                                    if (item == myGruppo)
                                    {
                                        // Equations have no board, so cabinet, module and loop are
                                        // all 0, and the equation slot number in indice is the
                                        // only address.
                                        IngressoUscite IngressoUscite = new IngressoUscite();
                                        IngressoUscite.cabinet = 0;
                                        IngressoUscite.loopModulo = 0;
                                        IngressoUscite.loopOnModulo = 0;
                                        IngressoUscite.indice = ilp;
                                        IngressoUscite.tipo = (int)AnchiseGeneral.IAS_A_TIPO.IN_OUT_EQUAZIONE;
                                        // Aggiungi alla lista ingressi
                                        AnchiseGeneral.T_GroupList_IN parametro = new AnchiseGeneral.T_GroupList_IN();
                                        parametro.A_panel_IN = _A[1];
                                        parametro.A_tipo_IN = IngressoUscite.tipo;
                                        parametro.indice_IN = IngressoUscite.indice;
                                        parametro.Modulo_IN = IngressoUscite.loopModulo;
                                        parametro.Loop_IN = IngressoUscite.loopOnModulo;
                                        // protocollo and tipoDevice are not assigned for
                                        // equations, so both entry fields copy the values
                                        // IngressoUscite holds after construction.
                                        parametro.protocollo_IN = IngressoUscite.protocollo;
                                        parametro.commontype_IN = IngressoUscite.tipoDevice;
                                        // Aggiungi
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN.Add(parametro);

                                        // One entry per equation, even if the chain passes
                                        // myGruppo several times.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Rebuilds MyGrupListIAS[myGruppo].GroupOUT the same way, starting each chain walk from a
        /// point's OutputGroup. The sources, in order, are loop devices, NAC lines, IO module lines
        /// of type CL_USCITA, relay modules and PSU NAC lines. Unlike the input loader, loop
        /// devices are added without a class filter and NAC lines without a type filter. Any
        /// exception ends the scan and leaves the entries added so far.
        /// </summary>
        public static void CaricaUsciteInMyGrupListIAS(ref AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A, Int32 myGruppo)
        {
            // Because the reset is inside the try, a bad node or group index leaves GroupOUT
            // untouched.
            try
            {
                // Svuota Attuale Gruppo
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT = new List<T_GroupList_OUT>();
                // SCHEDEV3
                for (int mod = 0; mod < 8; mod++)
                {
                    // The same enrolled and local gate as in the input loader decides which loop
                    // modules are scanned.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].Arbitraggio == (int)AnchiseGeneral.Arbitraggio.ARBITRAGGIO_LOCALE)
                    {
                        for (int ilp = 0; ilp < 2; ilp++)
                        {
                            for (int dev = 0; dev < 241; dev++)
                            {
                                // The enrollment test is bit 4 of the device flags, as for inputs,
                                // so the same devices are candidates for both lists.
                                if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Device[dev].CommonLinePrg.Flags.Enrolled, 4))
                                {
                                    // The device's OutputGroup must be a valid starting index for
                                    // GruppiConnessiIAS, or the device is skipped.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Device[dev].CommonLinePrg.OutputGroup >= 0 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Device[dev].CommonLinePrg.OutputGroup < (int)AnchiseGestioni.Ias.MAXGROUP)
                                    {
                                        List<Int32> grupConessi = new List<int>();
                                        GruppiConnessiIAS(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Device[dev].CommonLinePrg.OutputGroup, ref grupConessi);
                                        if (grupConessi.Count > 0)
                                        {
                                            foreach (Int32 item in grupConessi)
                                            {
                                                if (item == myGruppo)
                                                {
                                                    // Every device whose output chain reaches myGruppo
                                                    // is listed here, whatever its class. The class
                                                    // switch exists only in the input loader.
                                                    IngressoUscite IngressoUscite = new IngressoUscite();
                                                    IngressoUscite.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].BoardCfg.SLot;
                                                    IngressoUscite.loopModulo = mod;
                                                    IngressoUscite.loopOnModulo = ilp;
                                                    IngressoUscite.indice = dev;
                                                    IngressoUscite.tipo = (int)AnchiseGeneral.IAS_A_TIPO.IN_OUT_DEVICE;
                                                    IngressoUscite.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Type;
                                                    IngressoUscite.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mod].LoopPrg[ilp].Device[dev].CommonLinePrg.Type;
                                                    // Aggiungi alla lista uscite
                                                    AnchiseGeneral.T_GroupList_OUT parametro = new AnchiseGeneral.T_GroupList_OUT();
                                                    // A_panel_OUT holds the node index only. The cluster
                                                    // is implied by the node whose group is being
                                                    // filled.
                                                    parametro.A_panel_OUT = _A[1];
                                                    parametro.A_tipo_OUT = IngressoUscite.tipo;
                                                    parametro.indice_OUT = IngressoUscite.indice;
                                                    parametro.Modulo_OUT = IngressoUscite.loopModulo;
                                                    parametro.Loop_OUT = IngressoUscite.loopOnModulo;
                                                    // protocollo_OUT is the loop Type and commontype_OUT
                                                    // is the device Type, matching the pairing used for
                                                    // input entries.
                                                    parametro.protocollo_OUT = IngressoUscite.protocollo;
                                                    parametro.commontype_OUT = IngressoUscite.tipoDevice;
                                                    // Aggiungi
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Add(parametro);

                                                    // Stops after the first match, so repeated ids in a
                                                    // chain cannot duplicate a device.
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
                // NACS4
                for (int mod = 0; mod < 16; mod++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].Arbitraggio == (int)AnchiseGeneral.Arbitraggio.ARBITRAGGIO_LOCALE)
                    {
                        // Scans all four lines of each enrolled local NAC module.
                        for (int ilp = 0; ilp < 4; ilp++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].NacPrg[ilp].CommonLinePrg.OutputGroup >= 0 &&
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].NacPrg[ilp].CommonLinePrg.OutputGroup < (int)AnchiseGestioni.Ias.MAXGROUP)
                            {
                                List<Int32> grupConessi = new List<int>();
                                GruppiConnessiIAS(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].NacPrg[ilp].CommonLinePrg.OutputGroup, ref grupConessi);
                                if (grupConessi.Count > 0)
                                {
                                    foreach (Int32 item in grupConessi)
                                    {
                                        // Every NAC line whose output chain reaches myGruppo is
                                        // listed, with no type test.
                                        if (item == myGruppo)
                                        {
                                            IngressoUscite IngressoUscite = new IngressoUscite();
                                            IngressoUscite.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].BoardCfg.SLot;
                                            IngressoUscite.loopModulo = mod;
                                            IngressoUscite.loopOnModulo = 0;
                                            IngressoUscite.indice = ilp;
                                            IngressoUscite.tipo = (int)AnchiseGeneral.IAS_A_TIPO.OUT_NAC;

                                            // Aggiungi alla lista uscite
                                            AnchiseGeneral.T_GroupList_OUT parametro = new AnchiseGeneral.T_GroupList_OUT();
                                            parametro.A_panel_OUT = _A[1];
                                            parametro.A_tipo_OUT = IngressoUscite.tipo;
                                            parametro.indice_OUT = IngressoUscite.indice;
                                            parametro.Modulo_OUT = IngressoUscite.loopModulo;
                                            parametro.Loop_OUT = IngressoUscite.loopOnModulo;
                                            // As in the input loader, protocollo is not assigned
                                            // for NAC lines, so the entry receives the value
                                            // IngressoUscite holds after construction.
                                            parametro.protocollo_OUT = IngressoUscite.protocollo;
                                            parametro.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mod].NacPrg[ilp].CommonLinePrg.Type;
                                            // Aggiungi
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Add(parametro);

                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // IOMODULE16
                for (int mod = 0; mod < 4; mod++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].Arbitraggio == (int)AnchiseGeneral.Arbitraggio.ARBITRAGGIO_LOCALE)
                    {
                        for (int ilp = 0; ilp < 16; ilp++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].LinePrg[ilp].OutputGroup >= 0 &&
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].LinePrg[ilp].OutputGroup < (int)AnchiseGestioni.Ias.MAXGROUP)
                            {
                                List<Int32> grupConessi = new List<int>();
                                GruppiConnessiIAS(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].LinePrg[ilp].OutputGroup, ref grupConessi);
                                if (grupConessi.Count > 0)
                                {
                                    foreach (Int32 item in grupConessi)
                                    {
                                        if (item == myGruppo)
                                        {
                                            // Only lines configured as CL_USCITA count as outputs,
                                            // the counterpart of the CL_INGRESSO test for inputs.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].LinePrg[ilp].Type == (int)AnchiseGeneral.Tipo_Device.CL_USCITA)
                                            {
                                                IngressoUscite IngressoUscite = new IngressoUscite();
                                                IngressoUscite.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].BoardCfg.SLot;
                                                IngressoUscite.loopModulo = mod;
                                                IngressoUscite.loopOnModulo = 0;
                                                IngressoUscite.indice = ilp;
                                                // Uses the same IN_OUT_SHORT tag as IO module
                                                // inputs. Which list the entry sits in tells the
                                                // direction.
                                                IngressoUscite.tipo = (int)AnchiseGeneral.IAS_A_TIPO.IN_OUT_SHORT;
                                                // Aggiungi alla lista uscite
                                                AnchiseGeneral.T_GroupList_OUT parametro = new AnchiseGeneral.T_GroupList_OUT();
                                                parametro.A_panel_OUT = _A[1];
                                                parametro.A_tipo_OUT = IngressoUscite.tipo;
                                                parametro.indice_OUT = IngressoUscite.indice;
                                                parametro.Modulo_OUT = IngressoUscite.loopModulo;
                                                parametro.Loop_OUT = IngressoUscite.loopOnModulo;
                                                parametro.protocollo_OUT = IngressoUscite.protocollo;
                                                parametro.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mod].LinePrg[ilp].Type;
                                                // Aggiungi
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Add(parametro);

                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Ogni modulo relé
                int NumRele = 4;
                // Relay modules expose four relays when the node's MODELLO equals one of the two
                // model strings tested here, and otherwise only relay 0 is scanned. The comparison
                // is exact and case sensitive, so any other spelling gives NumRele 1.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA") NumRele = 1;
                // Up to 16 relay modules, each gated on enrollment and local arbitration.
                for (int mod = 0; mod < 16; mod++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[mod].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[mod].Arbitraggio == (int)AnchiseGeneral.Arbitraggio.ARBITRAGGIO_LOCALE)
                    {
                        // With NumRele 1, relays 1 to 3 of each module are never examined,
                        // whatever their OutputGroup.
                        for (int ilp = 0; ilp < NumRele; ilp++)
                        {
                            // The relay's OutputGroup is read directly from RelePrg, with the same
                            // range check as other points.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[mod].RelePrg[ilp].OutputGroup >= 0 &&
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[mod].RelePrg[ilp].OutputGroup < (int)AnchiseGestioni.Ias.MAXGROUP)
                            {
                                List<Int32> grupConessi = new List<int>();
                                GruppiConnessiIAS(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[mod].RelePrg[ilp].OutputGroup, ref grupConessi);
                                if (grupConessi.Count > 0)
                                {
                                    foreach (Int32 item in grupConessi)
                                    {
                                        if (item == myGruppo)
                                        {
                                            IngressoUscite IngressoUscite = new IngressoUscite();
                                            IngressoUscite.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[mod].BoardCfg.SLot;
                                            IngressoUscite.loopModulo = mod;
                                            IngressoUscite.loopOnModulo = 0;
                                            IngressoUscite.indice = ilp;
                                            // indice holds the relay number, 0 to NumRele - 1,
                                            // within module mod.
                                            IngressoUscite.tipo = (int)AnchiseGeneral.IAS_A_TIPO.OUT_RELE;
                                            // Aggiungi alla lista uscite
                                            AnchiseGeneral.T_GroupList_OUT parametro = new AnchiseGeneral.T_GroupList_OUT();
                                            parametro.A_panel_OUT = _A[1];
                                            parametro.A_tipo_OUT = IngressoUscite.tipo;
                                            parametro.indice_OUT = IngressoUscite.indice;
                                            parametro.Modulo_OUT = IngressoUscite.loopModulo;
                                            parametro.Loop_OUT = IngressoUscite.loopOnModulo;
                                            parametro.protocollo_OUT = IngressoUscite.protocollo;
                                            // The relay's Type becomes commontype_OUT.
                                            // protocollo_OUT copies the unassigned protocollo of
                                            // this IngressoUscite.
                                            parametro.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[mod].RelePrg[ilp].Type;
                                            // Aggiungi
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Add(parametro);


                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // PSU
                for (int mod = 0; mod < 4; mod++)
                {
                    // PSU modules: 4 of them, each scanned over 3 NAC outputs, behind the same
                    // enrolled and local gate.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[mod].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[mod].Arbitraggio == (int)AnchiseGeneral.Arbitraggio.ARBITRAGGIO_LOCALE)
                    {
                        for (int ilp = 0; ilp < 3; ilp++)
                        {
                            // The PSU outputs keep their OutputGroup under CommonLinePrg, like the
                            // NAC board lines.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[mod].NacPrg[ilp].CommonLinePrg.OutputGroup >= 0 &&
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[mod].NacPrg[ilp].CommonLinePrg.OutputGroup < (int)AnchiseGestioni.Ias.MAXGROUP)
                            {
                                List<Int32> grupConessi = new List<int>();
                                GruppiConnessiIAS(_Ram_Globale, _A, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[mod].NacPrg[ilp].CommonLinePrg.OutputGroup, ref grupConessi);
                                if (grupConessi.Count > 0)
                                {
                                    foreach (Int32 item in grupConessi)
                                    {
                                        if (item == myGruppo)
                                        {
                                            IngressoUscite IngressoUscite = new IngressoUscite();
                                            IngressoUscite.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[mod].BoardCfg.SLot;
                                            IngressoUscite.loopModulo = mod;
                                            IngressoUscite.loopOnModulo = 0;
                                            IngressoUscite.indice = ilp;
                                            // OUT_NAC_PSU separates PSU outputs from NAC board
                                            // lines, which otherwise share the module and line
                                            // index layout.
                                            IngressoUscite.tipo = (int)AnchiseGeneral.IAS_A_TIPO.OUT_NAC_PSU;
                                            // Aggiungi alla lista uscite
                                            AnchiseGeneral.T_GroupList_OUT parametro = new AnchiseGeneral.T_GroupList_OUT();
                                            parametro.A_panel_OUT = _A[1];
                                            parametro.A_tipo_OUT = IngressoUscite.tipo;
                                            parametro.indice_OUT = IngressoUscite.indice;
                                            parametro.Modulo_OUT = IngressoUscite.loopModulo;
                                            parametro.Loop_OUT = IngressoUscite.loopOnModulo;
                                            parametro.protocollo_OUT = IngressoUscite.protocollo;
                                            // The PSU line's Type is stored as commontype_OUT so
                                            // consumers can tell what kind of output it drives.
                                            parametro.commontype_OUT = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[mod].NacPrg[ilp].CommonLinePrg.Type;
                                            // Aggiungi
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Add(parametro);

                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Adds this program to the allowed applications of the current firewall profile. The entry
        /// is named after Application.ProductName and points to ApplicationName plus ".exe" inside
        /// Application.StartupPath. Example: ApplicationName "Panel" with startup folder C:\App
        /// gives C:\App\Panel.exe. Every error is discarded, including an unregistered COM class or
        /// a refused Add, so the caller gets no sign of failure.
        /// </summary>
        public static void autorizzaFireWall(string ApplicationName)
        {
            try
            {
                INetFwAuthorizedApplications authorizedApplications;
                INetFwAuthorizedApplication authorizedApplication;
                // The application object comes from the ProgID in PROGID_AUTHORIZED_APPLICATION.
                // Scope and IpVersion are not set, so they keep the values the new COM object
                // starts with.
                Type typeApp = Type.GetTypeFromProgID(PROGID_AUTHORIZED_APPLICATION);

                // The direct cast throws InvalidCastException if the created object lacks this
                // interface, and the catch then ends the method.
                authorizedApplication = (INetFwAuthorizedApplication)Activator.CreateInstance(typeApp);
                authorizedApplication.Name = Application.ProductName;
                // The path is built by plain concatenation with a backslash, so ApplicationName
                // must be a bare file name without extension.
                authorizedApplication.ProcessImageFileName = Application.StartupPath + "\\" + ApplicationName + ".exe";
                authorizedApplication.Enabled = true;
                // With false as the second argument, GetTypeFromProgID returns null instead of
                // throwing when the ProgID is unknown. CreateInstance then throws on the null
                // type, and the catch absorbs it.
                Type typeManager = System.Type.GetTypeFromProgID("HNetCfg.FwMgr", false);
                INetFwMgr fwMgr = (INetFwMgr)Activator.CreateInstance(typeManager);
                // The entry goes into whichever profile is current when this runs, not into a
                // named profile.
                authorizedApplications = fwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications;
                authorizedApplications.Add(authorizedApplication);
            }
            catch (Exception) { }
        }

        // Recupero Firewall Manager
        private static INetFwMgr GetFirewallManager()
        {
            // Creates the manager from CLSID_FIREWALL_MANAGER. The as cast returns null instead of
            // throwing when the object does not implement INetFwMgr.
            Type objectType = Type.GetTypeFromCLSID(new Guid(CLSID_FIREWALL_MANAGER));
            return Activator.CreateInstance(objectType) as INetFwMgr;
        }

        /// <summary>
        /// Autorizza l'esecuzione di una applicazione in firewall
        /// </summary>
        /// <param name="title">Titolo dell'applicazione</param>
        ///  <param name="applicationPath">Percorso completo dell'eseguibile dell'applicazione. Esempio: "c:\mioprogramma\applicazione.exe"</param>
        ///  <param name="scope">Ambito di esecuzione</param>
        ///  <param name="ipVersion">Versione del protocollo IP</param>
        public static bool AuthorizeApplication(string title, string applicationPath, NET_FW_SCOPE_ scope, NET_FW_IP_VERSION_ ipVersion)
        {
            // Object creation and property assignment happen before the try, so failures there
            // reach the caller as exceptions. Only the final Add is turned into a false result.
            Type typeApp = Type.GetTypeFromProgID(PROGID_AUTHORIZED_APPLICATION);
            // Crea una nuova Applicazione
            INetFwAuthorizedApplication auth = Activator.CreateInstance(typeApp) as INetFwAuthorizedApplication;
            // Parametri
            auth.Name = title;
            // Expects the full path of the executable, as in the summary example, because no
            // folder is added here.
            auth.ProcessImageFileName = applicationPath;
            // Scope and IP version come from the caller, unlike autorizzaFireWall, which leaves
            // them at the object defaults.
            auth.Scope = scope;
            auth.IpVersion = ipVersion;
            auth.Enabled = true;

            // Autorizza l'applicazione
            INetFwMgr manager = GetFirewallManager();
            // A failure while creating the manager throws to the caller. A null manager from the
            // as cast only fails inside this try, where the first member access throws and becomes
            // false.
            try
            {
                // Add inserts the entry into the current profile's authorized applications.
                manager.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(auth);
            }
            catch (Exception)
            {
                // Any exception from the profile lookup or the Add maps to false, with no detail
                // kept.
                return false;
            }
            // true means Add returned without throwing.
            return true;
        }

        /// <summary>
        /// Opens numPort among the current profile's globally open ports, under the name given in
        /// application. Protocol, scope and other port settings stay at whatever the new FwOpenPort
        /// object starts with. Errors are discarded, as in autorizzaFireWall.
        /// </summary>
        public static void autorizzaFireWallPort(int numPort, string application)
        {
            try
            {
                INetFwOpenPorts openPorts;
                INetFwOpenPort openPort;
                // This overload of GetTypeFromProgID returns null for an unknown ProgID. The next
                // line's CreateInstance then throws, and the catch ends the method.
                Type typeApp = Type.GetTypeFromProgID("HNetCfg.FwOpenPort");
                openPort = (INetFwOpenPort)Activator.CreateInstance(typeApp);
                openPort.Port = numPort;
                openPort.Name = application;
                openPort.Enabled = true;
                System.Type type_fw_mgr = System.Type.GetTypeFromProgID("HNetCfg.FwMgr", false);
                // A second COM object, the firewall manager, supplies the profile whose port list
                // receives the new entry.
                INetFwMgr firewall_manager = (INetFwMgr)Activator.CreateInstance(type_fw_mgr);
                openPorts = firewall_manager.LocalPolicy.CurrentProfile.GloballyOpenPorts;
                // The port is added to the globally open list, so it is not tied to any single
                // application.
                openPorts.Add(openPort);
            }
            catch (Exception) { }
        }
        #endregion
    }
}
