/*
 * Reads a panel node's configuration module by module, driven by the CAN status table held in the
 * shared _SP_RAM structure. For the two model strings tested at the top of the method, it first
 * checks every present module's address against a limit for its type and stops with a message box
 * if any is out of range. Otherwise it makes a second pass that calls the matching Leggi* reader
 * and copies each module's cabinet and position into its BoardCfg. For every other model it runs a
 * fixed sequence of reads against index 0 and then an FTP-based follow-up. Both paths end with a
 * firmware-gated mimic read, and success is one boolean chained through every read.
 */
using System;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Returns true only if every read in the chain succeeded and no exception escaped. The
        /// Dialer, Led and Lan flags decide whether those module kinds are cleared, validated and
        /// read. CambiaClusterCanele, DaHornetGateway and HornetGateway are passed unchanged to
        /// each reader, except LeggiCCCom and LeggiCComFtp, which get false for the first one.
        /// </summary>
        public bool LeggiDeviceInCanStatus(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, Byte Cluster, Byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, Byte HornetGateway, bool Dialer, bool Led, bool Lan)
        {
            // Starts true, and each read is attempted only while it is still true, so after the
            // first failed read the remaining reads are skipped. The BoardCfg slot and position
            // copies are not guarded and keep running for the rest of the scan.
            bool Valorerestituito = true;
            try
            {
                // Clears the module data for this node before anything is read, using the same
                // Dialer, Led and Lan flags that later gate the reads.
                ClearModuleCan(ref _SP_RAM, Cluster, Panel, Dialer, Led, Lan);

                // Reset here because the scans below set it to true when they meet a module of
                // type 0x0C. The IDANET case in the second pass depends on that value.
                _SP_RAM.LanCluster[Cluster].Nodo[Panel].FPAM_present = false;
                // Computed once and used twice: it chooses how many CAN status entries are
                // scanned, and it decides whether LeggiInimEvac runs after the second pass.
                bool NuovaCommonLine = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                // Only these two model strings use the CAN status table. Every other model goes to
                // the fixed sequence in the else branch.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // Set by any out-of-range address in the first pass. It is only checked after
                    // the whole table has been scanned.
                    bool IndirizzoNonRiconosciuto = false;
                    // Number of CAN status entries examined by both passes: 39 normally, and 44
                    // when the node reports a new common line.
                    int scan_canstatus = 39;
                    if (NuovaCommonLine) scan_canstatus = 44;
                    // The first pass only validates and never reads. A single bad address
                    // therefore blocks all module reads for this node, not just the reads for that
                    // module.
                    for (int i = 0; i < scan_canstatus; i++)
                    {
                        // Only entries whose Presence flag is exactly 1 are considered. Empty
                        // slots are ignored in both passes.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].ModuleFlag.Presence == 1)
                        {
                            switch (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Tipo)
                            {
                                // Loop modules accept addresses up to 8. For example, address 9
                                // sets the flag, while address 8 passes and later maps to
                                // LoopModulePrg[7].
                                case AnchiseConst._EMODULE_TYPE_LOOP:
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address > 8)
                                    {
                                        IndirizzoNonRiconosciuto = true;
                                    }
                                    break;
                                // Power supply modules accept addresses up to 4.
                                case AnchiseConst._EMODULE_TYPE_PSU:
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address > 4)
                                    {
                                        IndirizzoNonRiconosciuto = true;
                                    }
                                    break;
                                // Dialer, Hornet and LAN entries have no address limit in this
                                // check.
                                case AnchiseConst._EMODULE_TYPE_DIALER:
                                    break;
                                case AnchiseConst._EMODULE_TYPE_HORNET:
                                    break;
                                // NAC and relay modules each accept addresses up to 16.
                                case AnchiseConst._EMODULE_TYPE_NAC:
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address > 16)
                                    {
                                        IndirizzoNonRiconosciuto = true;
                                    }
                                    break;
                                case AnchiseConst._EMODULE_TYPE_RELE:
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address > 16)
                                    {
                                        IndirizzoNonRiconosciuto = true;
                                    }
                                    break;
                                // LED addresses are validated only when the Led flag is set,
                                // matching the second pass, which reads LED modules only under the
                                // same flag.
                                case AnchiseConst._EMODULE_TYPE_LED:
                                    if (Led)
                                    {
                                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address > 7)
                                        {
                                            IndirizzoNonRiconosciuto = true;
                                        }
                                    }
                                    break;
                                // I/O modules accept addresses up to 4.
                                case AnchiseConst._EMODULE_TYPE_IO:
                                    {
                                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address > 4)
                                        {
                                            IndirizzoNonRiconosciuto = true;
                                        }
                                        break;
                                    }
                                case AnchiseConst._EMODULE_TYPE_LAN:
                                    break;
                                // Type code 11 has no named constant here and accepts addresses up
                                // to 24. This type has no case in the second pass, so it is
                                // validated but never read.
                                case 11:
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address > 24)
                                    {
                                        IndirizzoNonRiconosciuto = true;
                                    }
                                    break;
                                // The module type comes from CanStatus, but the address compared
                                // against 32 comes from the parallel CanStatusIAS table at the
                                // same index.
                                case AnchiseConst._EMODULE_TYPE_IAS_IAM_AMP:
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].Address > 32)
                                    {
                                        IndirizzoNonRiconosciuto = true;
                                    }
                                    break;
                                // Marking type 0x0C in this pass means FPAM_present is already
                                // final before the second pass. The IDANET case therefore sees it
                                // regardless of which entry index the 0x0C module occupies.
                                case 0x0C:
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].FPAM_present = true;
                                    break;
                            }
                        }
                    }
                    // Returns before any module is read, so the cloud, evac and mimic reads
                    // further down are also skipped for this call.
                    if (IndirizzoNonRiconosciuto)//se ho trovato un indirizzo errato segnalo l'anomalia
                    {
                        System.Windows.Forms.MessageBox.Show("_Attention present not adressed module!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }


                    // The second pass reads each present module. For numbered modules, the 1-based
                    // CAN address minus one gives the array index: address 3 selects element 2. An
                    // address of 0 gives -1, which Convert.ToByte rejects with an
                    // OverflowException, and the catch turns that into a false result.
                    for (int i = 0; i < scan_canstatus; i++)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].ModuleFlag.Presence == 1)
                        {
                            switch (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Tipo)
                            {
                                case AnchiseConst._EMODULE_TYPE_LOOP:
                                    // Loop modules are read only when Future is 0. Entries with
                                    // any other Future value are skipped entirely, including their
                                    // slot and position.
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Future == 0)
                                    {
                                        // Arbitraggio is zeroed on the target LoopModulePrg
                                        // element before it is read.
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].Arbitraggio = 0;
                                        if (Valorerestituito)
                                            Valorerestituito = LeggiModuloLoop(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                        // The lamp test is read for the same loop index, passing
                                        // 255 as the second argument instead of the 0 used for the
                                        // module read.
                                        if (Valorerestituito)
                                            Valorerestituito = LeggiTestLampade(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 255, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                        // Cabinet from the status entry goes into BoardCfg.SLot,
                                        // and Position goes into BoardCfg.Position.
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                        // Bess data is read only when all four firmware map
                                        // versions are at least 13. The call uses fixed arguments
                                        // 0 and 255, not the loop index, so it repeats once for
                                        // each present loop module with Future 0.
                                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 13 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 13 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 13 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 13)
                                        {
                                            //Leggo i Bess
                                            if (Valorerestituito)
                                                Valorerestituito = LeggiBess(ref _SP_RAM, 0, 255, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                        }
                                    }
                                    break;
                                case AnchiseConst._EMODULE_TYPE_PSU:
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Future == 0)
                                    {
                                        // Splits on Position 8, but both branches perform the same
                                        // four steps: set Arbitraggio, read the PSU, then copy
                                        // slot and position.
                                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position <= 8)//div relè per slot modulo
                                        {
                                            // Future is known to be 0 inside this block, so
                                            // Arbitraggio is set to 0, the same value the other
                                            // module types assign directly.
                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].Arbitraggio = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Future;
                                            if (Valorerestituito)
                                                Valorerestituito = LeggiPsu(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                        }
                                        //Alimentatori a 16 relè
                                        else
                                        {
                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].Arbitraggio = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Future;
                                            if (Valorerestituito)
                                                Valorerestituito = LeggiPsu(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;

                                        }
                                    }
                                    break;
                                case AnchiseConst._EMODULE_TYPE_DIALER:
                                    // Dialer data is read only when the caller asks for it.
                                    // Otherwise the entry is ignored even though its address
                                    // passed the first pass.
                                    if (Dialer)//solo se il parametro permette la lettura dei dati del dialer
                                    {
                                        // When the module's version byte is non-zero and has bit 4
                                        // set, bit 4 is also set in the dialer's Enrolled flags
                                        // before the dialer is read.
                                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].ModuleFlag.Version > 0)
                                        {
                                            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].ModuleFlag.Version, 4))
                                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.BoardCfg_Flags.Enrolled, 4, true);
                                        }
                                        if (Valorerestituito)
                                            Valorerestituito = LeggiDialer(ref _SP_RAM, 0, 1, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                    }
                                    break;
                                // Hornet entries are read without a Future check. Their address
                                // selects what is read, but slot and position go into the node's
                                // single Hornet record.
                                case AnchiseConst._EMODULE_TYPE_HORNET:
                                    if (Valorerestituito)
                                        Valorerestituito = LeggiHornet(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                    break;
                                case AnchiseConst._EMODULE_TYPE_NAC:
                                    // NAC modules follow the loop pattern: Future must be 0,
                                    // Arbitraggio is cleared, the module is read, then slot and
                                    // position are copied.
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Future == 0)
                                    {
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].Arbitraggio = 0;
                                        if (Valorerestituito)
                                            Valorerestituito = LeggiNac(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                    }
                                    break;
                                case AnchiseConst._EMODULE_TYPE_RELE:
                                    // Relay modules follow the same pattern as NAC modules,
                                    // indexed by address minus one into RelayModule.
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Future == 0)
                                    {
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].Arbitraggio = 0;
                                        if (Valorerestituito)
                                            Valorerestituito = LeggiRele(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                    }
                                    break;
                                case AnchiseConst._EMODULE_TYPE_LED:
                                    // LED modules are read only when the Led flag is set and
                                    // Future is 0.
                                    if (Led)//solo se il parametro permette la lettura dei moduli Led
                                    {
                                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Future == 0)
                                        {
                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].Arbitraggio = 0;
                                            if (Valorerestituito)
                                                Valorerestituito = LeggiLed(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                        }
                                    }
                                    break;
                                case AnchiseConst._EMODULE_TYPE_IO:
                                    // For I/O modules, only the read depends on Future being 0.
                                    // The slot and position copies below sit outside that check
                                    // and run for every present I/O entry.
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Future == 0)
                                    {
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].Arbitraggio = 0;
                                        if (Valorerestituito)
                                            Valorerestituito = Leggi16IO(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                    }
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                    break;
                                // Sounder entries are recognised but nothing is read or recorded
                                // for them.
                                case AnchiseConst._EMODULE_TYPE_SOUNDER:
                                    break;
                                case AnchiseConst._EMODULE_TYPE_LAN:
                                    // The LAN board is read only when the Lan flag is set. It uses
                                    // fixed arguments, and its slot and position go into the
                                    // node's single Lan record.
                                    if (Lan)//solo se il parametro permette la lettura dei dati della Lan
                                    {
                                        if (Valorerestituito)
                                            Valorerestituito = LeggiLan(ref _SP_RAM, 0, 1, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                        //Leggo la scheda di rete
                                        if (_myCanale.TipoComm == JTxCmdType.JTx_CLOUD)
                                        {
                                            // Over the cloud channel the network board is read in
                                            // one call. If that call fails, three marker strings
                                            // are appended to the shared ReadWriteByFTP list and
                                            // the method carries on.
                                            if (!LeggiSchedaLAN_CLOUD(ref _SP_RAM, Cluster, Panel))
                                            {
                                                _SP_RAM.ReadWriteByFTP.Add("falseOnvif");
                                                _SP_RAM.ReadWriteByFTP.Add("falseBacnet");
                                                _SP_RAM.ReadWriteByFTP.Add("falseMap");
                                            }
                                        }
                                        else
                                        {
                                            // On other channels the camera XML and BACnet data are
                                            // read only while the chain is still true. Their
                                            // return values are not stored, so a failure here does
                                            // not stop later reads.
                                            if (Valorerestituito)
                                                LeggiXmlCamera(ref _SP_RAM, Convert.ToByte(Cluster), Convert.ToByte(Panel), _DatiGlobali);
                                            if (Valorerestituito)
                                                LeggiBacnet(ref _SP_RAM, _DatiGlobali, false, Convert.ToByte(Cluster), Convert.ToByte(Panel));
                                        }
                                    }
                                    break;
                                case AnchiseConst._EMODULE_TYPE_ESTINZIONE:
                                    // Extinguishing modules are read without a Future check and
                                    // indexed into Extinguish by address minus one.
                                    if (Valorerestituito)
                                        Valorerestituito = LeggiEstinzione(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                    break;
                                case 0x0C:
                                    // For type 0x0C only position data is recorded: Cabinet goes
                                    // to Info.Cabinet and Position to Info.Slot. FPAM_present is
                                    // set again, although the first pass has already done so.
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Info.Cabinet = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Info.Slot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].FPAM_present = true;
                                    break;
                                case AnchiseConst._EMODULE_TYPE_IAS_IAM:
                                    // The IFAM evac read uses fixed arguments and its result is
                                    // not assigned, so a failure does not clear Valorerestituito.
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Future == 0)
                                    {
                                        //leggo il relativo modulo IFAM
                                        if (Valorerestituito)
                                            LeggiIFAMEVAC(ref _SP_RAM, 0, 1, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                        // Slot comes from CanStatus, while Position is taken from
                                        // the CanStatusIAS table at the same index.
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].Position;
                                    }
                                    break;
                                // Type 0x0E is recognised but nothing is done with it.
                                case 0x0E:
                                    break;
                                case AnchiseConst._EMODULE_TYPE_IDANET:
                                    //se il tipo del modulo è 15 leggo la configurazione.
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].FPAM_present == false)
                                    {
                                        if (Valorerestituito)
                                            Valorerestituito = LeggiIDANET(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Cabinet;
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Position;
                                    }
                                    break;
                                case AnchiseConst._EMODULE_TYPE_IAS_IAM_AMP:
                                    // Amplifier modules are read by address minus one when Future
                                    // is 0. The index comes from CanStatus, but the slot and
                                    // position stored below come from CanStatusIAS.
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Future == 0)
                                    {
                                        //se il tipo del modulo è 0x10 leggo la configurazione.
                                        if (Valorerestituito)
                                            Valorerestituito = LeggiIFAMAMP(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].Cabinet;
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[i].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].Position;
                                    }
                                    break;
                            }
                        }

                    }
                    // The cloud data is read after the module scan only when LeggiSriviCloud
                    // accepts the node's four firmware versions and model.
                    bool NuovoSriviMap = LeggiSriviCloud(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                    if (NuovoSriviMap)
                    {
                        if (Valorerestituito)
                            Valorerestituito = LeggiCloud(ref _SP_RAM, 0, 255, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                    }
                    // The evac data is read only for nodes reporting the new common line, the same
                    // condition that extended the scan to 44 entries.
                    if (NuovaCommonLine)
                    {
                        if (Valorerestituito)
                            Valorerestituito = LeggiInimEvac(ref _SP_RAM, 0, 255, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                    }

                }
                else
                {
                    // Models without a CAN status table get a fixed sequence of reads at index 0.
                    // The Hornet read runs unconditionally and its result seeds the chain.
                    Valorerestituito = LeggiHornet(ref _SP_RAM, Convert.ToByte(0), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);

                    if (Valorerestituito) Valorerestituito = LeggiModuloLoop(ref _SP_RAM, Convert.ToByte(0), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                    // Enrolled is set to 1 on the first loop module whether or not the read
                    // succeeded. The same holds for the NAC and relay modules below.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    if (Valorerestituito) Valorerestituito = LeggiTestLampade(ref _SP_RAM, Convert.ToByte(0), 255, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                    // This branch gates the Bess read on lower thresholds than the CAN branch: map
                    // versions 6, 7, 5 and 7 instead of 13 for all four.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 6 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 7 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 5 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 7)
                    {
                        //Leggo i Bess
                        if (Valorerestituito)
                            Valorerestituito = LeggiBess(ref _SP_RAM, 0, 255, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                    }
                    if (Valorerestituito) Valorerestituito = LeggiNac(ref _SP_RAM, Convert.ToByte(0), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    if (Valorerestituito) Valorerestituito = LeggiRele(ref _SP_RAM, Convert.ToByte(0), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    // The PSU is read at index 0 with no Enrolled flag set afterwards, unlike the
                    // loop, NAC and relay modules.
                    if (Valorerestituito) Valorerestituito = LeggiPsu(ref _SP_RAM, Convert.ToByte(0), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);

                    // With the Dialer flag set, this branch also reads the contact and action
                    // labels after the dialer itself.
                    if (Dialer)
                    {
                        if (Valorerestituito) Valorerestituito = LeggiDialer(ref _SP_RAM, 0, 1, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                        if (Valorerestituito) Valorerestituito = LeggiLabelContact(ref _SP_RAM, 0, 1, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                        if (Valorerestituito) Valorerestituito = LeggiLabelAction(ref _SP_RAM, 0, 1, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                    }
                    // The LED read here uses fixed arguments 0 and 1, unlike the CAN branch, which
                    // indexes by module address.
                    if (Led)
                    {
                        if (Valorerestituito) Valorerestituito = LeggiLed(ref _SP_RAM, 0, 1, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                    }

                    // Extinguishing data is read unconditionally, at index 0 with 1 as the second
                    // argument.
                    if (Valorerestituito) Valorerestituito = LeggiEstinzione(ref _SP_RAM, 0, 1, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);

                    bool NuovoMap = LeggiSriviCloud(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                    if (NuovoMap)
                    {
                        if (Valorerestituito) Valorerestituito = LeggiCloud(ref _SP_RAM, 0, 255, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                        // LeggiCCCom is read right after the cloud data and receives false in
                        // place of CambiaClusterCanele.
                        if (Valorerestituito) Valorerestituito = LeggiCCCom(ref _SP_RAM, 0, 255, Cluster, Panel, false, DaHornetGateway, HornetGateway);
                        //cloud project.
                        if (Valorerestituito)
                        {
                            bool sbloccodem = false;
                            // Repeats the same LeggiSriviCloud test with the same arguments that
                            // already admitted this block.
                            sbloccodem = LeggiSriviCloud(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                            if (sbloccodem)
                            {
                                // The FTP-based follow-up runs only when the CCCom local presence
                                // byte equals 0x03.
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence == 0x03)
                                {
                                    // A failed FTP read appends a marker to ReadWriteByFTP instead
                                    // of clearing Valorerestituito, so the method can still return
                                    // true.
                                    if (!LeggiCComFtp(ref _SP_RAM, 0, 255, Cluster, Panel, false, DaHornetGateway, HornetGateway))
                                        _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                                    // Each later step runs only while ReadWriteByFTP is empty. The
                                    // test covers the whole list, so the first failure, or any
                                    // entry already present, stops the map, camera and BACnet
                                    // reads that follow.
                                    if (_SP_RAM.ReadWriteByFTP.Count == 0)
                                    {
                                        if (!LeggiLanMap(ref _SP_RAM, Cluster, Panel))
                                        {
                                            // The map read failing adds the same marker used for a
                                            // CCCom failure.
                                            _SP_RAM.ReadWriteByFTP.Add("falseCCom");//per rapporto ok ma file non trovato  
                                        }
                                    }

                                    // The camera XML read also runs only while ReadWriteByFTP is
                                    // still empty. A failure adds the same marker, which in turn
                                    // stops the BACnet step below.
                                    if(_SP_RAM.ReadWriteByFTP.Count == 0)
                                        if(!LeggiXmlCamera(ref _SP_RAM, Convert.ToByte(Cluster), Convert.ToByte(Panel), _DatiGlobali))
                                        {
                                            _SP_RAM.ReadWriteByFTP.Add("falseCCom");//per rapporto ok ma file non trovato  
                                        }
                                    // BACnet is the last step in the chain and runs only if the
                                    // CCCom, map and camera steps all left ReadWriteByFTP empty. A
                                    // failure appends the same marker.
                                    if(_SP_RAM.ReadWriteByFTP.Count == 0)
                                        if(!LeggiBacnet(ref _SP_RAM, _DatiGlobali, false, Convert.ToByte(Cluster), Convert.ToByte(Panel)))
                                        {
                                            _SP_RAM.ReadWriteByFTP.Add("falseCCom");//per rapporto ok ma file non trovato  
                                        }
                                }
                            }
                        }
                    }
                }

                // Runs for both branches, but is not reached when the address check returned
                // early. Whether the mimic data is read depends on LeggiSriviMimic accepting the
                // firmware versions and model.
                bool NuovoMimic = LeggiSriviMimic(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                if (NuovoMimic)
                {
                    // The mimic read happens only if every earlier chained read succeeded. Its
                    // result becomes the final value of the chain.
                    if (Valorerestituito) Valorerestituito = LeggiMimic(ref _SP_RAM, 0, 255, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                }
            }
            catch (Exception)
            {
                // Any exception, including an out-of-range index conversion or a reader throwing,
                // ends the whole read with false. Changes already made to _SP_RAM are kept.
                return false;
            }
            // True only if no chained read returned false. Markers added to ReadWriteByFTP and
            // ignored results do not affect this value.
            return Valorerestituito;
        }
    }
}
