/*
 * Clears the enrollment record (Enrolled flag, SLot and Position, all set to 0) of expansion
 * boards belonging to one panel of one cluster in the global RAM image passed by ref, in two
 * variants. ClearModuleCan scans the CAN module table CanStatus, where present PSU entries with
 * Future 0 clear PSU records. It then resets the PSU, NACs, IO and relay records whose Arbitraggio
 * is 0, the loop, Hornet and Extinguish records without any test, and the LED, dialer and LAN
 * records only when the matching flag is set. ClearModuleCanIAS scans CanStatusIAS instead, reacts
 * to Future 1, resets the records whose Arbitraggio is 1, and always resets the IFAM records.
 * Neither method reads a field the other writes, so they can run in either order.
 */
using static PanelAnchise.AnchiseGeneral;
using NLog;
using NLog.Fluent;


namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Resets enrollment data for panel Panel of cluster Cluster. Cluster and Panel are used
        /// directly as indexes, so they must address existing entries. The method only writes
        /// through _Ram_Globale and never replaces it. The boolean flags decide whether the LED,
        /// dialer and LAN records are reset. Nothing is returned; the caller sees the result only
        /// in the zeroed BoardCfg fields.
        /// </summary>
        public void ClearModuleCan(ref Tag_RAM_Globale _Ram_Globale, byte Cluster, byte Panel,
            bool Dialer, bool Led, bool Lan)
        {


            // Visits all 44 slots of the CAN status table of this panel. An entry changes data
            // here only when it is present and its Tipo is 2.
            for (var c = 0; c < 44; c++)
            {
                // Only a Presence of exactly 1 counts as present. Any other value skips the entry,
                // so a PSU entry with Future 0 but Presence 0 leaves the PSU records untouched.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].ModuleFlag.Presence !=1) continue;
                
                // A Tipo value not listed below falls through the switch and changes nothing.
                switch (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Tipo)
                {
                    case 0: //centrale stessa
                        break;

                    case 1: //loop Analog
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Future ==1)
                        {
                        }
                        break;


                    case 2: //PSU
                        // The entry's Position picks the scope. Position 8 or less resets every
                        // PSU record; a higher Position resets only the record chosen by the
                        // entry's Address.
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Position <= 8) //Alimentatori
                        {
                         
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Future == 0) //arbitraggio
                            {
                                // Indexes 0 to 3 are reset here, which includes index 3. The
                                // Arbitraggio loop further down does not reach index 3.
                                for (var p = 0; p < 4; p++)
                                {
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[p].BoardCfg.BoardCfg_Flags.Enrolled= 0;
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[p].BoardCfg.SLot = 0;
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[p].BoardCfg.Position = 0;
                                }
                            }
                        }
                        else
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Future == 0) //arbitraggio
                            {
                                // Address is 1-based. For example, an entry with Position 9,
                                // Future 0 and Address 2 gives IdxTemp 1 and resets PSUModule[1].
                                // Address 0 would give index -1, so this branch needs Address to
                                // be at least 1 and no larger than the PSUModule array.
                                int IdxTemp = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Address - 1;
                                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[IdxTemp].BoardCfg.BoardCfg_Flags.Enrolled= 0;
                                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[IdxTemp].BoardCfg.SLot = 0;
                                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[IdxTemp].BoardCfg.Position = 0;

                            }

                        }

                        break;

                    case 3: //Dialer
                            if (Dialer)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Future ==1)
                            {
                                
                            }

                      
                        }
                        break;


                    case 4: //Nacs
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Future == 1) //Arbitraggio
                        {
                        }
                        break;


                    case 5: //Relay
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Future == 1) //Arbitraggio
                        {
                           
                        }
                        break;



                    case 6: //IO
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Future == 1) //Arbitraggio
                        {
                          
                        }
                        break;


                    case 7: //Expander
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Future == 1) //Arbitraggio
                        {
                            
                        }
                        break;


                    case 8: //Keyboard
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Future == 1) //Arbitraggio
                        {
                   
                        }
                        break;
                    case 9: //ELPS
                        break;
                        
                    case 10: //Led
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Future ==1)
                        {

                           
                        }

                        break;


                    case 11://Lan
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[c].Future == 1) //Arbitraggio
                        {
                        }
                        break;
                }
            }//cicloc


            // Runs after the CAN scan. It resets PSU records 0 to 2 whose Arbitraggio is 0,
            // whether or not the scan already did. Records with Arbitraggio 1 are kept here;
            // ClearModuleCanIAS handles those.
            for (var c = 0; c < 3; c++)
            
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[c].Arbitraggio == 0)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[c].BoardCfg.SLot = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[c].BoardCfg.Position = 0;

                }

            // All eight loop module records are reset with no Arbitraggio test. The single Hornet
            // record just below is treated the same way.
            for (var c = 0; c < 8; c++) 
            {
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[c].BoardCfg.SLot = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[c].BoardCfg.Position = 0;

            }
            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.BoardCfg_Flags.Enrolled = 0;
            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.SLot = 0;
            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.Position = 0;

            // Each of the 16 NACs records is reset only when its Arbitraggio is 0, using the same
            // split as the PSU loop above.
            for (var c = 0; c < 16; c++)
            
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[c].Arbitraggio == 0)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[c].BoardCfg.SLot = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[c].BoardCfg.Position = 0;
                }

            // The four IOModule16 records follow the same Arbitraggio 0 rule.
            for (var c = 0; c < 4; c++)
            
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[c].Arbitraggio == 0)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[c].BoardCfg.SLot = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[c].BoardCfg.Position = 0;
                }

            // The 16 relay records follow the same Arbitraggio 0 rule.
            for (var c = 0; c < 16; c++)
            
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[c].Arbitraggio == 0)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[c].BoardCfg.SLot = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[c].BoardCfg.Position = 0;
                }

            // All 24 Extinguish records are reset with no Arbitraggio test and no flag test, so
            // they are cleared on every call.
            for (var c = 0; c < 24; c++)
            {
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[c].BoardCfg.BoardCfg_Flags.Enrolled =0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[c].BoardCfg.SLot =0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[c].BoardCfg.Position =0;

            }

            // With Led set, the seven LED records with Arbitraggio 0 are reset. With Led false,
            // every LED record keeps its slot and position.
            if (Led)
                for (var c = 0; c < 7; c++)
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[c].Arbitraggio == 0)
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[c].BoardCfg.SLot = 0;
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[c].BoardCfg.Position = 0;

                    }

            // Dialer controls both the Dialer and Dialer4G records together, so neither can be
            // reset without the other.
            if (Dialer)
            {
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.SLot = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.Position = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Dialer4G.BoardCfg.SLot =0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Dialer4G.BoardCfg.Position =0;

            }

            // The LAN record is reset only when Lan is true; it has no Arbitraggio test.
            if (Lan)
            {
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.SLot = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.Position = 0;

            }
        }



        /// <summary>
        /// Follows ClearModuleCan with the same arguments and the same zeroing of Enrolled, SLot
        /// and Position. It differs in three ways: it scans CanStatusIAS, it selects records whose
        /// Arbitraggio is 1 instead of 0, and it always resets the IFAM records at the end. Cluster
        /// and Panel must again be valid indexes.
        /// </summary>
        public void ClearModuleCanIAS(ref Tag_RAM_Globale _Ram_Globale, byte Cluster, byte Panel,
            bool Dialer, bool Led, bool Lan)
        {


            // Scans the 44 entries of the IAS status table, which is separate from CanStatus. Only
            // present entries with Tipo 2 change data.
            for (var c = 0; c < 44; c++)
            {
                // As in ClearModuleCan, any Presence other than 1 skips the entry.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].ModuleFlag.Presence != 1) continue;

                switch (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Tipo)
                {
                    case 0: //centrale stessa
                        break;

                    case 1: //loop Analog
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Future == 1)
                        {
                        }
                        break;


                    case 2: //PSU
                        // The Position test matches ClearModuleCan, but here only Position 8 or
                        // less has an effect. An IAS PSU entry with a higher Position leaves every
                        // PSU record as it is.
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Position <= 8) //Alimentatori
                        {

                            // The test is Future 1, the opposite of the CAN scan. For example, a
                            // present IAS entry with Tipo 2, Position 3 and Future 1 resets all
                            // four PSU records; the same entry with Future 0 resets none.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Future == 1) //arbitraggio
                            {
                                for (var p = 0; p < 4; p++)
                                {
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[p].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[p].BoardCfg.SLot = 0;
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[p].BoardCfg.Position = 0;
                                }
                            }
                        }
                        else
                        {
                        }

                        break;

                    case 3: //Dialer
                        if (Dialer)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Future == 1)
                            {

                            }


                        }
                        break;


                    case 4: //Nacs
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Future == 1) //Arbitraggio
                        {
                        }
                        break;


                    case 5: //Relay
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Future == 1) //Arbitraggio
                        {

                        }
                        break;



                    case 6: //IO
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Future == 1) //Arbitraggio
                        {

                        }
                        break;


                    case 7: //Expander
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Future == 1) //Arbitraggio
                        {

                        }
                        break;


                    case 8: //Keyboard
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Future == 1) //Arbitraggio
                        {

                        }
                        break;
                    case 9: //ELPS
                        break;

                    case 10: //Led
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Future == 1)
                        {


                        }

                        break;


                    case 11://Lan
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[c].Future == 1) //Arbitraggio
                        {
                        }
                        break;
                }
            }//cicloc

            // Covers all four PSU records, indexes 0 to 3. It resets those whose Arbitraggio is 1
            // and keeps the rest for ClearModuleCan.
            for (var c = 0; c < 4; c++)
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[c].Arbitraggio == 1)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[c].BoardCfg.SLot = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[c].BoardCfg.Position = 0;

                }

 
            // The 16 NACs records with Arbitraggio 1 are reset here.
            for (var c = 0; c < 16; c++)

                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[c].Arbitraggio == 1)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[c].BoardCfg.SLot = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[c].BoardCfg.Position = 0;
                }

            // The four IOModule16 records with Arbitraggio 1 are reset here.
            for (var c = 0; c < 4; c++)

                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[c].Arbitraggio == 1)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[c].BoardCfg.SLot = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[c].BoardCfg.Position = 0;
                }

            // The 16 relay records with Arbitraggio 1 are reset here.
            for (var c = 0; c < 16; c++)

                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[c].Arbitraggio == 1)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[c].BoardCfg.SLot = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[c].BoardCfg.Position = 0;
                }


            // With Led set, the seven LED records with Arbitraggio 1 are reset. In this method the
            // Led flag is the only one that gates a reset.
            if (Led)
                for (var c = 0; c < 7; c++)
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[c].Arbitraggio == 1)
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[c].BoardCfg.SLot = 0;
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[c].BoardCfg.Position = 0;

                    }

    
                // From here to the end, nothing depends on the flags or on Arbitraggio. The
                // IFAMEVACModulePrg record is reset on every call.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.SLot = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.Position = 0;

                // All 32 IFAMAMPModulePrg records are reset with no selection.
                for (var c = 0; c < 32; c++)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[c].BoardCfg.SLot = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[c].BoardCfg.Position = 0;

                }

                // All 16 IFAMFFTModulePrg records are reset with no selection.
                for (var c = 0; c < 16; c++)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[c].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[c].BoardCfg.SLot = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[c].BoardCfg.Position = 0;
                }

                // The single IFAMIDANETModulePrg record is reset last. The order of these IFAM
                // resets is free, because none of them reads another record.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.SLot = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.Position = 0;

 
        }
    }
}
