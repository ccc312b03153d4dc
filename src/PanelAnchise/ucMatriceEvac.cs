/*
 * Collects the inputs that belong to a caller-given set of groups by walking the panel programming
 * held in _Ram_Globale. CaricaIngressiApparteneti walks the panel that _A selects.
 * CaricaIngressiAppartenetiHornet walks the other present panels in a range and stamps each record
 * with that panel's number. Both scan the enrolled loop devices, NAC outputs, 16-point I/O boards
 * and extinguishing boards, or the equations, or the panel input. For each candidate they build an
 * IngressoUscite record and compare it with the GroupIN entries of each requested group. Matches
 * land in Ingressi or IngressiHornet with gruppo set to the group index, and module candidates
 * also land in IngressiNoGruppo with gruppo -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucMatriceEvac
    {
        //Installer Prg
        #region INGRESSI/USCITE INSTALLER
        //*********************************
        //* Installer
        //*********************************
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Indexes into the programming tree: _A[0] selects the entry of _Ram_Globale.LanCluster
        /// and _A[1] selects the Nodo of the local panel. Both must be set before either loader
        /// runs, because every read below goes through them.
        /// </summary>
        public int[] _A;//_IndirizzoGerarchiaMachinePRG
        /// <summary>
        /// Filled only by CaricaIngressiAppartenetiHornet, which clears it on entry. It holds
        /// matches found on panels other than _A[1], each with protocollo set to the panel index
        /// rather than a loop protocol.
        /// </summary>
        public List<IngressoUscite> IngressiHornet = new List<IngressoUscite>();

        #endregion INGRESSI/USCITE INSTALLER

        #region "Installer"
        /// <summary>
        /// Rebuilds Ingressi and IngressiNoGruppo for the panel at _A. filtroOggetto picks the
        /// source: "1" is hardware modules, "2" is equations and "4" is the panel input, and any
        /// other value leaves both lists empty. For modules, FiltroModulo picks the board kind ("1"
        /// loop, "2" NAC, "4" I/O16, "8" extinguishing, "" all). The zone, module-index, loop and
        /// type strings narrow the scan, and an empty string means no filter. indiceGruppi lists
        /// the MyGrupList indexes to match against; an empty list yields no matches, but module
        /// candidates are still collected.
        /// </summary>
        public void CaricaIngressiApparteneti(string filtroOggetto, string FiltroModulo, string filtroZona, string indiceModulo, string filtroLoop, string filtroType, int myGruppo, List<int> indiceGruppi, ref DataSet dt)
        {
            // Pannello locale
            Ingressi.Clear();
            // Both lists are cleared first, so each call replaces the previous result instead of
            // adding to it.
            IngressiNoGruppo.Clear();
            #region modulo
            // Hardware branch: each enabled sub-block below is independent. With FiltroModulo ""
            // all four board kinds append to the same lists, in the order loop, NAC, I/O16,
            // extinguishing.
            if (filtroOggetto == "1")
            {
                #region loop
                // Loop devices are scanned when FiltroModulo is "1" or empty.
                if (FiltroModulo == "1" || FiltroModulo == "")
                {
                    // There are eight loop-module slots. A slot is read only when its board
                    // Enrolled flag equals exactly 1, so unenrolled boards contribute nothing.
                    for (int Modulo = 0; Modulo < 8; Modulo++)
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            // Each loop module carries two loops, indexed 0 and 1, and the loop
                            // index becomes loopOnModulo.
                            for (int LoopPerMod = 0; LoopPerMod < 2; LoopPerMod++)
                            {
                                // Only the last character of filtroLoop is parsed: "L1" or "1"
                                // keeps loop 1 only, and "L0" keeps loop 0. A last character that
                                // is not a digit makes Convert.ToInt32 throw FormatException.
                                if (filtroLoop == "" || Convert.ToInt32(filtroLoop.Substring(filtroLoop.Length - 1, 1)) == LoopPerMod)
                                {
                                    // Device slots 0 to 240 of the loop are visited, and each slot
                                    // index becomes the record's indice.
                                    for (int Dispositivo = 0; Dispositivo < 241; Dispositivo++)
                                    {
                                        // A device counts only when bit 4 of its CommonLinePrg
                                        // Enrolled flags is set, as tested through
                                        // AnchiseFunction.IsBitSet.
                                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Flags.Enrolled, 4))
                                        {
                                            // Controllo che sia un ingresso o uno "scrolling panel"
                                            byte DeviceClass = 0;
                                            // The class depends on both the device programming and
                                            // the loop's Type, so the same device data can
                                            // classify differently on loops of different Type.
                                            DeviceClass = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Type);
                                            // Classes 1, 2, 4 and 6 are accepted. A device whose
                                            // CommonLinePrg.Type is 11 is accepted whatever its
                                            // class, and everything else on the loop is ignored.
                                            if (DeviceClass == 1 || DeviceClass == 2 || DeviceClass == 4 || DeviceClass == 6
                                                || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Type == 11)
                                            {
                                                // All three filters must pass. filtroZona is
                                                // compared with the device zone after
                                                // Convert.ToUInt16, which throws on a non-numeric or
                                                // out-of-range string. filtroType is compared with
                                                // the computed DeviceClass, not with
                                                // CommonLinePrg.Type. Example: filtroZona "3",
                                                // indiceModulo "" and filtroType "2" keep the
                                                // class-2 devices of zone 3 on any module.
                                                if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Zona)
                                                && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == Modulo)
                                                && (filtroType == "" || Convert.ToInt32(filtroType) == DeviceClass))
                                                {
                                                    // This candidate record describes the device apart
                                                    // from any group. Its fields are the same six that
                                                    // the group match below compares.
                                                    IngressoUscite IU = new IngressoUscite();
                                                    // cabinet receives the device zone, the same value
                                                    // the zone filter above tests.
                                                    IU.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Zona;
                                                    IU.loopModulo = Modulo;
                                                    IU.loopOnModulo = LoopPerMod;
                                                    IU.indice = Dispositivo;
                                                    IU.tipo = 1;
                                                    // protocollo holds the loop's Type, so a group entry
                                                    // must carry the same protocol value to match.
                                                    IU.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Type;
                                                    IU.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Type;
                                                    // gruppo -1 marks the record as not tied to any
                                                    // group.
                                                    IU.gruppo = -1;
                                                    // Every candidate that passes the filters goes into
                                                    // IngressiNoGruppo, whether or not any group claims
                                                    // it.
                                                    IngressiNoGruppo.Add(IU);

                                                    // For each requested group, the device is compared
                                                    // with that group's GroupIN entries. A device listed
                                                    // in several requested groups is added once per
                                                    // group. For example, indiceGruppi {2, 5} with the
                                                    // device in both groups yields two Ingressi records,
                                                    // one with gruppo 2 and one with gruppo 5.
                                                    foreach (int y in indiceGruppi)
                                                    {
                                                        foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[y].GroupIN)
                                                        {
                                                            // A new record is built for every GroupIN entry, so
                                                            // the one added carries its own gruppo value,
                                                            // separate from the IngressiNoGruppo record.
                                                            IngressoUscite IUB = new IngressoUscite();
                                                            IUB.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Zona;
                                                            IUB.loopModulo = Modulo;
                                                            IUB.loopOnModulo = LoopPerMod;
                                                            IUB.indice = Dispositivo;
                                                            IUB.tipo = 1;
                                                            IUB.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Type;
                                                            IUB.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Type;
                                                            IUB.gruppo = -1;
                                                            // A match needs all six fields equal: tipo 1 for
                                                            // loop devices, device index, module, loop, protocol
                                                            // and common type. Example: module 3, loop 1, device
                                                            // 17 matches an entry with A_tipo_IN 1, Modulo_IN 3,
                                                            // Loop_IN 1, indice_IN 17 and equal protocol and
                                                            // type.
                                                            if (gio.A_tipo_IN == IUB.tipo && gio.indice_IN == IUB.indice && gio.Modulo_IN == IUB.loopModulo && gio.Loop_IN == IUB.loopOnModulo && gio.protocollo_IN == IUB.protocollo && gio.commontype_IN == IUB.tipoDevice)
                                                            {
                                                                IUB.gruppo = y;
                                                                Ingressi.Add(IUB);
                                                                // Stops scanning this group at the first matching
                                                                // entry, so a repeated entry in one group cannot add
                                                                // the device twice. The outer loop still moves on to
                                                                // the next group.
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
                }

                #endregion loop
                #region nacs
                // NAC outputs are scanned when FiltroModulo is "2" or empty. There are sixteen
                // module slots, each read only when its board Enrolled flag equals 1.
                if (FiltroModulo == "2" || FiltroModulo == "")
                    for (int Modulo = 0; Modulo < 16; Modulo++)
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Modulo].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            // There are four outputs per NAC module, and the output number becomes
                            // indice.
                            for (int Dispositivo = 0; Dispositivo < 4; Dispositivo++)
                            {
                                // Here filtroType is compared with the raw CommonLinePrg.Type. The
                                // nested if below then admits only types 5, 6 and 7, so a type
                                // filter outside those three leaves the NAC branch empty.
                                if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Zona)
                                    && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == Modulo)
                                    && (filtroType == "" || Convert.ToInt32(filtroType) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type))
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type == 5 ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type == 6 ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type == 7)
                                {
                                    // NAC candidates use loopOnModulo 0 and protocollo 0, so group
                                    // entries for NACs must hold 0 in Loop_IN and protocollo_IN to
                                    // match.
                                    IngressoUscite IU = new IngressoUscite();
                                    IU.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Zona;
                                    IU.loopModulo = Modulo;
                                    IU.loopOnModulo = 0;
                                    IU.indice = Dispositivo;
                                    // tipo 2 keeps NAC records apart from loop devices that share
                                    // module and index numbers.
                                    IU.tipo = 2;
                                    IU.protocollo = 0;
                                    IU.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type;
                                    IU.gruppo = -1;
                                    IngressiNoGruppo.Add(IU);

                                    // This uses the same per-group matching as for loop devices,
                                    // with the same one-record-per-group result.
                                    foreach (int y in indiceGruppi)
                                    {
                                        foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[y].GroupIN)
                                        {
                                            IngressoUscite IUB = new IngressoUscite();
                                            IUB.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Zona;
                                            IUB.loopModulo = Modulo;
                                            IUB.loopOnModulo = 0;
                                            IUB.indice = Dispositivo;
                                            IUB.tipo = 2;
                                            IUB.protocollo = 0;
                                            IUB.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type;
                                            IUB.gruppo = -1;
                                            // Six-field match against the NAC values set just
                                            // above; the first matching entry ends the scan of
                                            // this group.
                                            if (gio.A_tipo_IN == IUB.tipo && gio.indice_IN == IUB.indice && gio.Modulo_IN == IUB.loopModulo && gio.Loop_IN == IUB.loopOnModulo && gio.protocollo_IN == IUB.protocollo && gio.commontype_IN == IUB.tipoDevice)
                                            {
                                                IUB.gruppo = y;
                                                Ingressi.Add(IUB);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                #endregion nacs
                #region ModuleIO16
                // Points of the 16-point I/O boards are scanned when FiltroModulo is "4" or empty.
                // There are four board slots, each read only when its Enrolled flag equals 1.
                if (FiltroModulo == "4" || FiltroModulo == "")
                    for (int Modulo = 0; Modulo < 4; Modulo++)
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[Modulo].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            // There are sixteen points per board, and the point number becomes
                            // indice.
                            for (int Punto = 0; Punto < 16; Punto++)
                            {
                                // Only zone and module index filter this branch; filtroType and
                                // filtroLoop are not applied. The nested if below keeps only
                                // points whose Type is 1.
                                if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[Modulo].LinePrg[Punto].Zona)
                                    && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == Modulo))
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[Modulo].LinePrg[Punto].Type == 1)
                                    {
                                        // As with NACs, loopOnModulo and protocollo are fixed at
                                        // 0, and tipo is 4.
                                        IngressoUscite IU = new IngressoUscite();
                                        IU.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[Modulo].LinePrg[Punto].Zona;
                                        IU.loopModulo = Modulo;
                                        IU.loopOnModulo = 0;
                                        IU.indice = Punto;
                                        IU.tipo = 4;
                                        IU.protocollo = 0;
                                        IU.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[Modulo].LinePrg[Punto].Type;
                                        IU.gruppo = -1;
                                        IngressiNoGruppo.Add(IU);

                                        // Matching is per requested group, giving one record for
                                        // each group that lists the point.
                                        foreach (int y in indiceGruppi)
                                        {
                                            foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[y].GroupIN)
                                            {
                                                IngressoUscite IUB = new IngressoUscite();
                                                IUB.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[Modulo].LinePrg[Punto].Zona;
                                                IUB.loopModulo = Modulo;
                                                IUB.loopOnModulo = 0;
                                                IUB.indice = Punto;
                                                IUB.tipo = 4;
                                                IUB.protocollo = 0;
                                                IUB.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[Modulo].LinePrg[Punto].Type;
                                                IUB.gruppo = -1;
                                                // All six fields, including the fixed zeros, must
                                                // equal the group entry for the point to count.
                                                if (gio.A_tipo_IN == IUB.tipo && gio.indice_IN == IUB.indice && gio.Modulo_IN == IUB.loopModulo && gio.Loop_IN == IUB.loopOnModulo && gio.protocollo_IN == IUB.protocollo && gio.commontype_IN == IUB.tipoDevice)
                                                {
                                                    IUB.gruppo = y;
                                                    Ingressi.Add(IUB);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                            }
                        }
                #endregion ModuleIO16
                #region extiguishmodule
                // Extinguishing boards are scanned when FiltroModulo is "8" or empty. There are 24
                // board slots, each used only when its Enrolled flag equals 1.
                if (FiltroModulo == "8" || FiltroModulo == "")
                    for (int Modulo = 0; Modulo < 24; Modulo++)
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[Modulo].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            // No zone, module-index, loop or type filter is applied here, so every
                            // enrolled board yields all seven candidate records.
                            for (int Punto = 0; Punto < 7; Punto++)//7=il numero di eventi da 20 a 26, che servono tutti per i pannelli nodes
                            {
                                IngressoUscite IU = new IngressoUscite();
                                // There is no zone source, so cabinet is 0xFFFF and indice,
                                // protocollo and tipoDevice are 0. Only the board index and tipo
                                // tell these records apart.
                                IU.cabinet = 0xFFFF;
                                IU.loopModulo = Modulo;
                                IU.loopOnModulo = 0;
                                IU.indice = 0;
                                // tipo runs from 20 to 26: Punto 0 gives 20 and Punto 6 gives 26.
                                IU.tipo = 20 + Punto;
                                IU.protocollo = 0;
                                IU.tipoDevice = 0;
                                IU.gruppo = -1;
                                IngressiNoGruppo.Add(IU);
                            }

                            // For each requested group, every GroupIN entry is tested against all
                            // seven event records of this board.
                            foreach (int y in indiceGruppi)
                            {
                                foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[y].GroupIN)
                                {
                                    // Here the event loop sits inside the entry loop, so a
                                    // matching entry yields at most one record and the scan
                                    // continues with the next entry. A group listing three events
                                    // of the same board therefore adds three records.
                                    for (int Punto = 0; Punto < 7; Punto++)
                                    {
                                        IngressoUscite IUB = new IngressoUscite();
                                        IUB.cabinet = 0xFFFF;
                                        IUB.loopModulo = Modulo;
                                        IUB.loopOnModulo = 0;
                                        IUB.indice = 0;
                                        IUB.tipo = 20 + Punto;
                                        IUB.protocollo = 0;
                                        IUB.tipoDevice = 0;
                                        IUB.gruppo = -1;
                                        if (gio.A_tipo_IN == IUB.tipo && gio.indice_IN == IUB.indice && gio.Modulo_IN == IUB.loopModulo && gio.Loop_IN == IUB.loopOnModulo && gio.protocollo_IN == IUB.protocollo && gio.commontype_IN == IUB.tipoDevice)
                                        {
                                            IUB.gruppo = y;
                                            Ingressi.Add(IUB);
                                            // This break leaves only the Punto loop. In the loop,
                                            // NAC and I/O16 branches, break ends the scan of the
                                            // whole group instead.
                                            break;
                                        }
                                    }


                                }
                            }
                        }

                #endregion extiguishmodule
            }
            #endregion modulo

            #region equazioni
            else if (filtroOggetto == "2")
            {
                // Equation branch (filtroOggetto "2"): the 256 equation slots of the node are
                // visited, and none of the module, zone, loop or type filters are used.
                for (int equa = 0; equa < 256; equa++)
                {
                    // An equation is treated as present when its first item has an itype other
                    // than 0xFF and an ivalue other than 0xFFFF. Either marker value skips the
                    // slot.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equa].EquationItem[0].itype != 0xFF
                        && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equa].EquationItem[0].ivalue != 0xFFFF)
                    {
                        // Equations are only matched against groups; nothing is added to
                        // IngressiNoGruppo in this branch.
                        foreach (int y in indiceGruppi)
                        {
                            foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[y].GroupIN)
                            {
                                // The record is built inside the entry loop, so each added record
                                // has its own gruppo.
                                IngressoUscite IU = new IngressoUscite();
                                IU.cabinet = 0xFFFF;
                                IU.loopModulo = 0;
                                IU.loopOnModulo = 0;
                                // Only indice, the equation slot, varies. With tipo 7 and all
                                // other fields 0, equation 12 matches a GroupIN entry holding tipo
                                // 7, index 12 and zeros elsewhere.
                                IU.indice = equa;
                                IU.tipo = 7;
                                IU.protocollo = 0;
                                IU.tipoDevice = 0;
                                IU.gruppo = -1;
                                if (gio.A_tipo_IN == IU.tipo && gio.indice_IN == IU.indice && gio.Modulo_IN == IU.loopModulo && gio.Loop_IN == IU.loopOnModulo && gio.protocollo_IN == IU.protocollo && gio.commontype_IN == IU.tipoDevice)
                                {
                                    IU.gruppo = y;
                                    Ingressi.Add(IU);
                                    // The first match ends this group's scan, so each equation
                                    // appears at most once per group.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            #endregion equazioni
            #region Panel IN
            else if (filtroOggetto == "4")
            {
                // Panel-input branch (filtroOggetto "4"): no hardware is scanned. A single fixed
                // record, with tipo 100 and all other fields 0, is tested against each requested
                // group.
                foreach (int y in indiceGruppi)
                {
                    foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[y].GroupIN)
                    {
                        IngressoUscite IUB = new IngressoUscite();
                        IUB.cabinet = 0xFFFF;
                        IUB.loopModulo = 0;
                        IUB.loopOnModulo = 0;
                        IUB.indice = 0;
                        IUB.tipo = 100;
                        IUB.protocollo = 0;
                        IUB.tipoDevice = 0;
                        IUB.gruppo = -1;
                        // A group containing an entry with tipo 100 and zeros elsewhere adds one
                        // record with that group index. Groups without such an entry add nothing.
                        if (gio.A_tipo_IN == IUB.tipo && gio.indice_IN == IUB.indice && gio.Modulo_IN == IUB.loopModulo && gio.Loop_IN == IUB.loopOnModulo && gio.protocollo_IN == IUB.protocollo && gio.commontype_IN == IUB.tipoDevice)
                        {
                            IUB.gruppo = y;
                            Ingressi.Add(IUB);
                            break;
                        }
                    }
                }
            }
            #endregion Panel IN
        }

        //*********************************************
        //* Installer Hornet
        //*********************************************
        public void CaricaIngressiAppartenetiHornet(string filtroOggetto, string FiltroModulo, string filtroZona, string indiceModulo, string filtroLoop, string filtroType, int myGruppo, List<int> indiceGruppi, ref DataSet dt)
        {
            // Repeats the walk of CaricaIngressiApparteneti over other panels. Only IngressiHornet
            // is cleared; IngressiNoGruppo is not. Candidates found here are therefore appended
            // after whatever it already holds, such as the local candidates from an earlier
            // CaricaIngressiApparteneti call. Ingressi is not touched.
            IngressiHornet.Clear();//svuoto l'array dichiarato prima

            // Panel numbers are node indexes into LanCluster[_A[0]].Nodo, and the default range of
            // 0 to 48 inclusive visits 49 nodes.
            int PanelStart = 0;     //  (decimale) pannello di partenza
            int PanelEnd = 48;      //  (decimale) pannello di fine, compreso

            // _PanelFilter 255 means all panels. Any other value narrows the range to that single
            // node; for example, 7 gives Start = End = 7.
            if (_PanelFilter != 255)
            {
                PanelStart = _PanelFilter;
                PanelEnd = _PanelFilter;
            }

            // The bound is inclusive, so Nodo must hold at least PanelEnd + 1 entries.
            for (int i = PanelStart; i <= PanelEnd; i++)
            {
                // Absent nodes are skipped before any of their programming is read.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].IsPresente)
                {
                    // The panel at _A[1] is excluded, so IngressiHornet only holds records from
                    // other panels. If _PanelFilter equals _A[1], the method leaves IngressiHornet
                    // empty.
                    if (i != _A[1])
                    {
                        #region modulo
                        // Branch selection is the same as in the local loader, but every array
                        // access below goes through Nodo[i] instead of Nodo[_A[1]].
                        if (filtroOggetto == "1")
                        {
                            #region loop
                            if (FiltroModulo == "1" || FiltroModulo == "")
                            {
                                for (int Modulo = 0; Modulo < 8; Modulo++)
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].LoopModulePrg[Modulo].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                    {
                                        for (int LoopPerMod = 0; LoopPerMod < 2; LoopPerMod++)
                                        {
                                            // Same last-character loop filter as in the local
                                            // loader, with the same FormatException on a
                                            // non-digit.
                                            if (filtroLoop == "" || Convert.ToInt32(filtroLoop.Substring(filtroLoop.Length - 1, 1)) == LoopPerMod)
                                            {
                                                for (int Dispositivo = 0; Dispositivo < 241; Dispositivo++)
                                                {
                                                    // Same enrollment, class and filter tests as in the
                                                    // local loader, applied to node i's devices.
                                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[i].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Flags.Enrolled, 4))
                                                    {
                                                        // Controllo che sia un ingresso o uno "scrolling panel"
                                                        byte DeviceClass = 0;
                                                        DeviceClass = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[i].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo], _Ram_Globale.LanCluster[_A[0]].Nodo[i].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Type);
                                                        if (DeviceClass == 1 || DeviceClass == 2 || DeviceClass == 4 || DeviceClass == 6
                                                            || _Ram_Globale.LanCluster[_A[0]].Nodo[i].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Type == 11)
                                                        {
                                                            if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[i].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Zona)
                                                                && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == Modulo)
                                                                && (filtroType == "" || Convert.ToInt32(filtroType) == DeviceClass))

                                                            {
                                                                IngressoUscite IU = new IngressoUscite();
                                                                IU.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[i].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Zona;
                                                                IU.loopModulo = Modulo;
                                                                IU.loopOnModulo = LoopPerMod;
                                                                IU.indice = Dispositivo;
                                                                IU.tipo = 1;
                                                                // protocollo carries the panel number i here, not
                                                                // the loop Type, which keeps records from different
                                                                // panels distinct.
                                                                IU.protocollo = i;
                                                                IU.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[i].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Type;
                                                                IU.gruppo = -1;
                                                                // Candidates from every visited panel accumulate in
                                                                // IngressiNoGruppo, tagged by panel number in
                                                                // protocollo.
                                                                IngressiNoGruppo.Add(IU);

                                                                foreach (int y in indiceGruppi)
                                                                {
                                                                    // The groups are read from node i's own MyGrupList,
                                                                    // so the same index y can refer to different group
                                                                    // contents on different panels.
                                                                    foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[i].MyGrupList[y].GroupIN)
                                                                    {
                                                                        IngressoUscite IUB = new IngressoUscite();
                                                                        IUB.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[i].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Zona;
                                                                        IUB.loopModulo = Modulo;
                                                                        IUB.loopOnModulo = LoopPerMod;
                                                                        IUB.indice = Dispositivo;
                                                                        IUB.tipo = 1;
                                                                        IUB.protocollo = i;
                                                                        IUB.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[i].LoopModulePrg[Modulo].LoopPrg[LoopPerMod].Device[Dispositivo].CommonLinePrg.Type;
                                                                        IUB.gruppo = -1;
                                                                        // protocollo_IN is not compared here. protocollo
                                                                        // holds the panel number, so a group entry matches
                                                                        // on the other five fields alone.
                                                                        if (gio.A_tipo_IN == IUB.tipo && gio.indice_IN == IUB.indice && gio.Modulo_IN == IUB.loopModulo && gio.Loop_IN == IUB.loopOnModulo && gio.commontype_IN == IUB.tipoDevice)
                                                                        {
                                                                            IUB.gruppo = y;
                                                                            // Matches go to IngressiHornet only; Ingressi keeps
                                                                            // whatever the local loader left in it.
                                                                            IngressiHornet.Add(IUB);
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
                            }

                            #endregion loop
                            #region nacs
                            // NAC branch for node i: same slots, output count and type 5 to 7 rule
                            // as in the local loader, with protocollo set to i.
                            if (FiltroModulo == "2" || FiltroModulo == "")
                                for (int Modulo = 0; Modulo < 16; Modulo++)
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].NacsModule[Modulo].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                    {
                                        for (int Dispositivo = 0; Dispositivo < 4; Dispositivo++)
                                        {
                                            if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[i].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Zona)
                                                && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == Modulo)
                                                && (filtroType == "" || Convert.ToInt32(filtroType) == _Ram_Globale.LanCluster[_A[0]].Nodo[i].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type))
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type == 5 ||
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[i].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type == 6 ||
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[i].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type == 7)
                                                {
                                                    IngressoUscite IU = new IngressoUscite();
                                                    IU.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[i].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Zona;
                                                    IU.loopModulo = Modulo;
                                                    IU.loopOnModulo = 0;
                                                    IU.indice = Dispositivo;
                                                    IU.tipo = 2;
                                                    // The panel number replaces the 0 that the local
                                                    // loader stores in protocollo.
                                                    IU.protocollo = i;
                                                    IU.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[i].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type;
                                                    IU.gruppo = -1;
                                                    IngressiNoGruppo.Add(IU);

                                                    foreach (int y in indiceGruppi)
                                                    {
                                                        foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[i].MyGrupList[y].GroupIN)
                                                        {
                                                            IngressoUscite IUB = new IngressoUscite();
                                                            IUB.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[i].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Zona;
                                                            IUB.loopModulo = Modulo;
                                                            IUB.loopOnModulo = 0;
                                                            IUB.indice = Dispositivo;
                                                            IUB.tipo = 2;
                                                            IUB.protocollo = i;
                                                            IUB.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[i].NacsModule[Modulo].NacPrg[Dispositivo].CommonLinePrg.Type;
                                                            IUB.gruppo = -1;
                                                            // Five-field match without protocol, as for loop
                                                            // devices on other panels.
                                                            if (gio.A_tipo_IN == IUB.tipo && gio.indice_IN == IUB.indice && gio.Modulo_IN == IUB.loopModulo && gio.Loop_IN == IUB.loopOnModulo && gio.commontype_IN == IUB.tipoDevice)
                                                            {
                                                                IUB.gruppo = y;
                                                                IngressiHornet.Add(IUB);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                        }
                                    }
                            #endregion nacs
                            #region ModuleIO16
                            // I/O16 branch for node i, filtered by zone and module index only and
                            // keeping points of Type 1.
                            if (FiltroModulo == "4" || FiltroModulo == "")
                                for (int Modulo = 0; Modulo < 4; Modulo++)
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].IOModule16[Modulo].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                    {
                                        for (int Punto = 0; Punto < 16; Punto++)
                                        {
                                            if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[i].IOModule16[Modulo].LinePrg[Punto].Zona)
                                                && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == Modulo))
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].IOModule16[Modulo].LinePrg[Punto].Type == 1)
                                                {
                                                    IngressoUscite IU = new IngressoUscite();
                                                    IU.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[i].IOModule16[Modulo].LinePrg[Punto].Zona;
                                                    IU.loopModulo = Modulo;
                                                    IU.loopOnModulo = 0;
                                                    IU.indice = Punto;
                                                    IU.tipo = 4;
                                                    // protocollo again takes the panel number, so equal
                                                    // points on different panels stay distinguishable in
                                                    // IngressiNoGruppo.
                                                    IU.protocollo = i;
                                                    IU.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[i].IOModule16[Modulo].LinePrg[Punto].Type;
                                                    IU.gruppo = -1;
                                                    IngressiNoGruppo.Add(IU);

                                                    foreach (int y in indiceGruppi)
                                                    {
                                                        foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[i].MyGrupList[y].GroupIN)
                                                        {
                                                            IngressoUscite IUB = new IngressoUscite();
                                                            IUB.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[i].IOModule16[Modulo].LinePrg[Punto].Zona;
                                                            IUB.loopModulo = Modulo;
                                                            IUB.loopOnModulo = 0;
                                                            IUB.indice = Punto;
                                                            IUB.tipo = 4;
                                                            IUB.protocollo = i;
                                                            IUB.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[i].IOModule16[Modulo].LinePrg[Punto].Type;
                                                            IUB.gruppo = -1;
                                                            // Same five-field comparison; the first matching
                                                            // entry ends the scan of group y on this panel.
                                                            if (gio.A_tipo_IN == IUB.tipo && gio.indice_IN == IUB.indice && gio.Modulo_IN == IUB.loopModulo && gio.Loop_IN == IUB.loopOnModulo && gio.commontype_IN == IUB.tipoDevice)
                                                            {
                                                                IUB.gruppo = y;
                                                                IngressiHornet.Add(IUB);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                        }
                                    }
                            #endregion ModuleIO16
                            #region extiguishmodule
                            // Extinguishing branch for node i: seven event records per enrolled
                            // board, none filtered by zone, module index or type.
                            if (FiltroModulo == "8" || FiltroModulo == "")
                                for (int Modulo = 0; Modulo < 24; Modulo++)
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].Extinguish[Modulo].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                    {
                                        for (int Punto = 0; Punto < 7; Punto++)//7=il numero di eventi da 20 a 26, che servono tutti per i pannelli nodes
                                        {
                                            IngressoUscite IU = new IngressoUscite();
                                            IU.cabinet = 0xFFFF;
                                            IU.loopModulo = Modulo;
                                            IU.loopOnModulo = 0;
                                            IU.indice = 0;
                                            IU.tipo = 20 + Punto;
                                            // protocollo takes the panel number, so these event
                                            // records can be told apart by panel in
                                            // IngressiNoGruppo.
                                            IU.protocollo = i;
                                            IU.tipoDevice = 0;
                                            IU.gruppo = -1;
                                            IngressiNoGruppo.Add(IU);
                                        }

                                        foreach (int y in indiceGruppi)
                                        {
                                            foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[i].MyGrupList[y].GroupIN)
                                            {
                                                // As in the local loader, the event loop is inside
                                                // the entry loop, so each entry adds at most one
                                                // event record.
                                                for (int Punto = 0; Punto < 7; Punto++)
                                                {
                                                    IngressoUscite IUB = new IngressoUscite();
                                                    IUB.cabinet = 0xFFFF;
                                                    IUB.loopModulo = Modulo;
                                                    IUB.loopOnModulo = 0;
                                                    IUB.indice = 0;
                                                    IUB.tipo = 20 + Punto;
                                                    IUB.protocollo = i;
                                                    IUB.tipoDevice = 0;
                                                    IUB.gruppo = -1;
                                                    // Five-field match; break leaves only the Punto
                                                    // loop, and the next entry is still tested.
                                                    if (gio.A_tipo_IN == IUB.tipo && gio.indice_IN == IUB.indice && gio.Modulo_IN == IUB.loopModulo && gio.Loop_IN == IUB.loopOnModulo && gio.commontype_IN == IUB.tipoDevice)
                                                    {
                                                        IUB.gruppo = y;
                                                        IngressiHornet.Add(IUB);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                            #endregion extiguishmodule
                        }
                        #endregion modulo
                        #region equazioni
                        else if (filtroOggetto == "2")
                        {
                            // Equation branch for node i: 256 slots, each present when the first
                            // item's itype is not 0xFF and its ivalue is not 0xFFFF.
                            for (int equa = 0; equa < 256; equa++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].Equation[equa].EquationItem[0].itype != 0xFF
                                    && _Ram_Globale.LanCluster[_A[0]].Nodo[i].Equation[equa].EquationItem[0].ivalue != 0xFFFF)
                                {
                                    foreach (int y in indiceGruppi)
                                    {
                                        foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[i].MyGrupList[y].GroupIN)
                                        {
                                            IngressoUscite IU = new IngressoUscite();
                                            IU.cabinet = 0xFFFF;
                                            IU.loopModulo = 0;
                                            IU.loopOnModulo = 0;
                                            IU.indice = equa;
                                            IU.tipo = 7;
                                            // Records carry the panel number in protocollo and the
                                            // equation slot in indice; no IngressiNoGruppo entry
                                            // is made.
                                            IU.protocollo = i;
                                            IU.tipoDevice = 0;
                                            IU.gruppo = -1;
                                            // Five-field match against node i's group entries; the
                                            // protocol field of the entry is ignored.
                                            if (gio.A_tipo_IN == IU.tipo && gio.indice_IN == IU.indice && gio.Modulo_IN == IU.loopModulo && gio.Loop_IN == IU.loopOnModulo && gio.commontype_IN == IU.tipoDevice)
                                            {
                                                IU.gruppo = y;
                                                IngressiHornet.Add(IU);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion equazioni
                        #region Panel IN
                        else if (filtroOggetto == "4")
                        {
                            // Panel-input branch for node i: one fixed tipo 100 record is tested
                            // against each requested group, tagged with the panel number.
                            foreach (int y in indiceGruppi)
                            {
                                foreach (AnchiseGeneral.T_GroupList_IN gio in _Ram_Globale.LanCluster[_A[0]].Nodo[i].MyGrupList[y].GroupIN)
                                {
                                    IngressoUscite IUB = new IngressoUscite();
                                    IUB.cabinet = 0xFFFF;
                                    IUB.loopModulo = 0;
                                    IUB.loopOnModulo = 0;
                                    IUB.indice = 0;
                                    IUB.tipo = 100;
                                    IUB.protocollo = i;
                                    IUB.tipoDevice = 0;
                                    IUB.gruppo = -1;
                                    // An entry with tipo 100 and zeros in index, module, loop and
                                    // type is enough; its protocol field is ignored.
                                    if (gio.A_tipo_IN == IUB.tipo && gio.indice_IN == IUB.indice && gio.Modulo_IN == IUB.loopModulo && gio.Loop_IN == IUB.loopOnModulo && gio.commontype_IN == IUB.tipoDevice)
                                    {
                                        IUB.gruppo = y;
                                        IngressiHornet.Add(IUB);
                                        // Stops at the first match, so each other panel
                                        // contributes at most one panel-input record per group.
                                        break;
                                    }
                                }
                            }
                        }
                        #endregion Panel IN
                    }
                }
            }
        }
        #endregion install
    }
}
