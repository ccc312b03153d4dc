/*
 * Reads the configuration of the modules that one IAS panel lists in its CAN status table into the
 * shared _SP_RAM structure. LeggiDeviceInCanStatusIAS makes two passes over the 44 entries of
 * CanStatusIAS.Modules for the node chosen by Cluster and Panel. The first pass only checks each
 * present module's Address against a limit for its Tipo and notes whether a type-0 module is
 * present. The second pass sends each present module, by Tipo, to a per-type reader such as
 * LeggiModuloLoop, LeggiPsu or LeggiNac, and copies the module's Cabinet and Position into the
 * matching BoardCfg. All readers share one result flag, so the first failing read stops the later
 * reads while the slot copying goes on.
 */
using System;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Returns false when a module's address is out of range, when any exception is thrown, or
        /// when a reader whose return is stored fails; otherwise true. Cluster and Panel index
        /// LanCluster and Nodo. CambiaClusterCanele, DaHornetGateway and HornetGateway are passed
        /// unchanged to every reader. Dialer, Led and Lan go to ClearModuleCanIAS and decide
        /// whether module types 3, 7 and 10 are handled at all.
        /// </summary>
        public bool LeggiDeviceInCanStatusIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,byte Cluster,byte Panel,bool CambiaClusterCanele,bool DaHornetGateway,byte HornetGateway,bool Dialer,bool Led,bool Lan)
        {
            bool result = true;


            try
            {
                // Runs before either pass, so everything the scan writes comes after it. It gets
                // the same Dialer, Led and Lan flags that gate types 3, 7 and 10 below.
                ClearModuleCanIAS(ref _SP_RAM, Cluster, Panel,Dialer,Led,Lan);

                // Reset here so that a panel with no type-0 module in this scan ends with the flag
                // false; the first pass sets it again when one is found.
                _SP_RAM.LanCluster[Cluster].Nodo[Panel].FPMCPU_present = false;
            

                bool ModuloInErrore = false;

                // The first pass writes only FPMCPU_present and ModuloInErrore and calls no
                // reader, so a bad address stops the method before any panel read is made.
                for (int n=0; n< 44;n++)
                {
                    // Entries whose Presence is not 1 are skipped in both passes, so they get no
                    // check, no read and no slot copy.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].ModuleFlag.Presence == 1)
                    {
                        switch (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Tipo)
                        {

                            case 0:
                                // Setting the flag in this pass lets case 4 of the second pass see
                                // a type-0 module even when that module sits at a higher index
                                // than the type-4 entry.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].FPMCPU_present = true;
                                break;

                            case 1:
                                // The limits per Tipo are 8 for type 1, 4 for types 2 and 8, 16
                                // for types 5 and 6, 7 for type 7, 24 for type 11 and 32 for type
                                // 16. For example, a type-5 module at Address 17 sets
                                // ModuloInErrore, while Address 16 passes. Only upper bounds are
                                // checked here.
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address > 8) ModuloInErrore = true;
                                break;

                            case 2:
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address > 4) ModuloInErrore = true;
                                break;

                            case 3:
                                break;

                            case 4:
                                break;

                            case 5:
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address > 16) ModuloInErrore = true;
                                break;

                            case 6:
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address > 16) ModuloInErrore = true;
                                break;

                            case 7:
                                // Type 7 is checked only when Led is true, the same condition
                                // under which the second pass handles type-7 modules.
                                if (Led)
                                {
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address > 7) ModuloInErrore = true;
                                }
                                break;

                            case 8:
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address > 4) ModuloInErrore = true;
                                break;


                            case 9:  //   CCTV  
                                 
                                    break;
                            

                            case 10:
                                break;

                            case 11:
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address > 24) ModuloInErrore = true;
                                break;

                            case 16:
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address > 32) ModuloInErrore = true;
                                break;
                        }
                    }
                }

                // However many modules are out of range, one error box is shown and the method
                // returns false before any read.
                if (ModuloInErrore)
                {
                    MessageBox.Show("_Attention present not adressed module!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);                                         
                    return false;
                }


                // Second pass: every module has already passed its address check, so Address - 1
                // stays within each module array's limit.
                for (int n = 0; n < 44; n++)
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].ModuleFlag.Presence == 1)
                    {
                        switch (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Tipo)
                        {

                            case 0:
                                // The type-0 module's Cabinet and Position go into the panel's own
                                // Info rather than into a BoardCfg.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Info.Cabinet= _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Info.Slot= _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].FPMCPU_present = true;
                                break;

                            case 1:
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Future==1)  //Solo se c'è il flag futures
                                {
                                    // Address is 1-based, so Address 1 maps to array index 0. An
                                    // Address of 0 gives -1, which makes Convert.ToByte throw an
                                    // OverflowException; the catch below turns that into a false
                                    // return.
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address- 1)].Arbitraggio= 1;  //Legge loop

                                    // Each reader runs only while result is still true. After one
                                    // stored failure, the reads for this and all later modules are
                                    // skipped, but the BoardCfg copies that follow still run.
                                    if (result) result = LeggiModuloLoop(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);  //Legge configurazione loop
                                    if (result) result=LeggiTestLampade(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0xff, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);  
                                }

                                // The Cabinet goes into BoardCfg.SLot and the Position into
                                // BoardCfg.Position. Here this happens whether or not Future is 1.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.SLot= _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.Position= _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;

                                break;

                            case 2: //23/07/2021: Se non sono nell'8 e 9 psu interno e psu esterno non ha senso controllare la futures perchè sono fake
                                {
                                    // At Position 8 or below, the PSU is read every time and
                                    // Arbitraggio takes the Future value itself, 0 or 1. Above 8,
                                    // the arbitration, read and slot copy happen only when Future
                                    // is 1.
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position <= 8)
                                    {
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].Arbitraggio= _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Future;  //Solo se c'è il flag futures

                                        if (result) result = LeggiPsu(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);

                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;
                                    }
                                    else
                                    {
                                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Future == 1)
                                        {
                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].Arbitraggio= _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Future; //Solo se c'è il flag futures

                                            if (result) result = LeggiPsu(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);

                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;
                                        }
                                    }
                                }
                          

                                break;

                            case 3:
                                 if (Dialer)
                                    {
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Future == 1)  //Solo se c'è il flag futures
                                    {
                                        // The dialer is read with the fixed arguments 0 and 1
                                        // rather than an index taken from Address. When Dialer is
                                        // true, its slot is copied even if Future is not 1.
                                        if (result) result = LeggiDialer(ref _SP_RAM, 0, 1, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                    }

                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;

                                    }
                           
                                break;

                            case 4:
                                // The Hornet is read only when the first pass found no type-0
                                // module. Its slot and position are copied in either case.
                                if (!_SP_RAM.LanCluster[Cluster].Nodo[Panel].FPMCPU_present) if (result) result = LeggiHornet(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);  //Legge la Hornet
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;
                                break;

                            case 5:

                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Future == 1)  //Solo se c'è il flag futures
                                {
                                    // Arbitraggio is set to 1 before LeggiNac runs; types 1, 6, 7
                                    // and 8 follow the same order.
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].Arbitraggio = 1;
                                    if (result) result = LeggiNac(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                }

                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;
                                break;

                            case 6:
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Future == 1)  //Solo se c'è il flag futures
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].Arbitraggio = 1;
                                    if (result) result = LeggiRele(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                }

                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;
                                break;

                            case 7:
                                if (Led)
                                {
                                    // Unlike types 1, 5, 6 and 8, a type-7 module gets its slot
                                    // and position copied only when Future is 1.
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Future == 1)  //Solo se c'è il flag futures
                                    {
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].Arbitraggio = 1;
                                        if (result) result = LeggiLed(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);

                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;
                                    }
                                }
                                break;

                            case 8:
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Future == 1)  //Solo se c'è il flag futures
                                {
                                    // Type-8 modules use IOModule16 and go through Leggi16IO.
                                    // Their slot copy below runs whether or not Future is 1.
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].Arbitraggio = 1;
                                    if (result) result = Leggi16IO(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                }

                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;

                                break;

                            case 9: //  CCTV
                                break;
                   
                            case 10:
                                if (Lan)
                                {
                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Future == 1)  //Solo se c'è il flag futures
                                    {
                                        // The return of LeggiLan is not stored, so it cannot stop
                                        // later reads; it only runs while result is still true.
                                        if (result) LeggiLan(ref _SP_RAM, 0, 1, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);

                                        // The kind of channel decides the follow-up: a Cloud_FTP
                                        // channel reads the LAN board through
                                        // LeggiSchedaLAN_CLOUD, and any other channel reads camera
                                        // XML and BACnet data.
                                        if(_myCanale.TipoComm== (int)E_Type_Comm.Cloud_FTP)
                                        {
                                            if(!LeggiSchedaLAN_CLOUD(ref _SP_RAM, Cluster,Panel))
                                            {
                                                // When the cloud read fails, three marker strings
                                                // are added to ReadWriteByFTP, and result is left
                                                // unchanged.
                                                _SP_RAM.ReadWriteByFTP.Add("falseOnvif");
                                                    _SP_RAM.ReadWriteByFTP.Add("falseBacnet");
                                                    _SP_RAM.ReadWriteByFTP.Add("falseMap");                                               

                                            }                                         
                                        }
                                        else
                                        {
                                            // These two readers take _DatiGlobali and
                                            // byte-converted Cluster and Panel. Their returns are
                                            // not stored either.
                                            if (result) LeggiXmlCamera(ref _SP_RAM, Convert.ToByte(Cluster), Convert.ToByte(Panel), _DatiGlobali);
                                            if (result) LeggiBacnet(ref _SP_RAM, _DatiGlobali, false,Convert.ToByte(Cluster), Convert.ToByte(Panel));
                                        }
                                    
                                    }
                                    // When Lan is true, the LAN board's slot and position are
                                    // copied whether or not Future is 1.
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;

                                }
                                break;

                            case 11:
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Future == 1)  //Solo se c'è il flag futures
                                {
                                    // Type 11 sets no Arbitraggio before reading, unlike types 5,
                                    // 6 and 8.
                                    if (result) result = LeggiEstinzione(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);  //Legge il futures
                                }

                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;
                                break;

                            case 13:
                                // Type 13 is read whatever its Future value. It uses the fixed
                                // arguments 0 and 1, and its return is not stored.
                                if (result) LeggiIFAMEVAC(ref _SP_RAM,  0, 1,Cluster , Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);

                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;
                                break;

                            case 14:
                                // Types 14, 15 and 16 are read whatever their Future value, and
                                // their returns are stored in result.
                                if (result) result = LeggiIFAMFFT(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);

                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;

                                break;

                            case 15:  //IFAM_IDANET 
                                // LeggiIDANET gets Address - 1, but the slot copy goes to the
                                // single IFAMIDANETModulePrg, which has no index.
                                if (result) result = LeggiIDANET(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;
                                break;

                            case 16:
                                if (result) result = LeggiIFAMAMP(ref _SP_RAM, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1), 0, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);

                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.SLot = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Cabinet;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Address - 1)].BoardCfg.Position = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[n].Position;

                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the overflow from an Address of 0, returns false.
                // Whatever had already been written to _SP_RAM stays there.
                return false;
            }

            // True only if every reader whose return was stored succeeded. A Tipo with no case
            // here, such as 12, is skipped without affecting the result.
            return result;

        }

      

    }
}
