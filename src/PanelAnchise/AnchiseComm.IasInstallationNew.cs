/*
 * Reads the installation behind each present cluster through the node its channel reaches, and
 * merges what it finds into the caller's global RAM structure. The connected node is read into
 * Nodo[0] of a scratch copy, TempRamGlob. It gets its ROM signature first, then an address map
 * from CaricaAddress, with one retry after LeggiAndFindModelPanel re-identifies the model. When
 * the version check and the panel flag pass, the node's 48 NodeCfg entries list the nodes behind
 * it. These are recorded at Nodo[i + 1] of a second copy, NoLegge, and nodes with FPAM get their
 * own map, network and panel reads. riordinaStructIAS is called only after the loop, so any early
 * return leaves SP_RAM without this scan's results.
 */
using System;
using System.Windows;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Connection that LeggiImpiantoIAS_New closes and reopens, using the values in _myCanale,
        /// before each signature read on a serial link.
        /// </summary>
        public AnchiseChannel channel;
        /// <summary>
        /// Channel settings read by LeggiImpiantoIAS_New: TipoComm decides whether the channel is
        /// reopened, and IPAddress, MaxTent, LenFrame and the local serial baud rate are the
        /// arguments passed to channel.open.
        /// </summary>
        public AnchiseSerialTcpSetting _myCanale;
        /// <summary>
        /// Scans clusters of SP_RAM and returns true when every selected cluster was handled or
        /// skipped by the user. Results go into local copies, merged into SP_RAM at the end.
        /// Returns false on Cancel, on a failed model lookup or map load, or on any exception.
        /// FromZona, HowManyZone and CambiaCanale are not read in this body.
        /// </summary>
        public bool LeggiImpiantoIAS_New(ref AnchiseGeneral.Tag_RAM_Globale SP_RAM, byte FromZona, byte HowManyZone, bool SoloCentraliPresenti, bool CambiaCanale)
        {
            try
            {

                bool rit = true;
                // Scratch structure that receives each cluster's connected node at Nodo[0], so
                // that node's raw reads never go into SP_RAM directly. Its user and both timeouts
                // are taken from SP_RAM.
                AnchiseGeneral.Tag_RAM_Globale TempRamGlob = new AnchiseGeneral.Tag_RAM_Globale(_DatiGlobali); 
                AnchiseGeneral.T_User MyCurrentUser;
                MyCurrentUser = new AnchiseGeneral.T_User();
                MyCurrentUser = SP_RAM.CurrentUser;
                TempRamGlob.CurrentUser = MyCurrentUser;
                TempRamGlob.TimeOutIP = SP_RAM.TimeOutIP;
                TempRamGlob.TimeOUTSeriale = SP_RAM.TimeOUTSeriale;
                // Result structure handed to riordinaStructIAS at the end. A node found at NodeCfg
                // index i of cluster k is stored at Nodo[i + 1], so the scan itself leaves Nodo[0]
                // of NoLegge untouched.
                AnchiseGeneral.Tag_RAM_Globale NoLegge = new AnchiseGeneral.Tag_RAM_Globale(_DatiGlobali); 
                NoLegge.CurrentUser = MyCurrentUser;
                NoLegge.TimeOutIP = SP_RAM.TimeOutIP;
                NoLegge.TimeOUTSeriale = SP_RAM.TimeOUTSeriale;
                // Every cluster starts absent, with MyCluster 255 in the first 49 NetworkPrg
                // entries. A cluster that is skipped, fails the version or panel check, or lists
                // no nodes therefore reaches the merge as absent.
                for (int i = 0; i < 20; i++)
                {
                    NoLegge.LanCluster[i].IsPresente = false;
             
                    for (int j = 0; j < 49; j++)
                    {
                        NoLegge.LanCluster[i].NetworkPrg[j].MyCluster = 255;
                    }
                }
                // Only the first cluster with RW_Totale set counts; the break ignores any later
                // flagged cluster, and that one cluster becomes the whole scan range.
                int CercaCluster = -1;
                for (int i = 0; i < 20; i++)
                {

                    if (SP_RAM.LanCluster[i].RW_Totale)
                    {
                        CercaCluster = i;
                        break;
                    }


                }
                byte StartIndex = 0;
                byte MaxIndex = 0;
                // With no cluster flagged, every cluster is scanned: k runs from 0 to 19, because
                // MaxIndex is exclusive.
                if (CercaCluster == -1)
                {

                    StartIndex = 0;
                    MaxIndex = 20;
                    TempRamGlob.LanCluster[0].CanaleNodo[0].TipoComm = SP_RAM.LanCluster[0].CanaleNodo[0].TipoComm;

                }
                else
                {

                    // For example, if cluster 3 is flagged then StartIndex is 3 and MaxIndex is 4,
                    // so the loop body runs once with k = 3.
                    StartIndex = Convert.ToByte(CercaCluster);
                    MaxIndex = Convert.ToByte(Convert.ToByte(CercaCluster) + 1);
                    TempRamGlob.LanCluster[CercaCluster].CanaleNodo[CercaCluster].TipoComm = SP_RAM.LanCluster[CercaCluster].CanaleNodo[CercaCluster].TipoComm;
                }

                // LeggiFirmaRom 
                AnchiseGeneral.T_FirmaRom MappaRomIAS = new AnchiseGeneral.T_FirmaRom();
                // k is a byte, but MaxIndex is at most 20, so it cannot wrap. Clusters whose
                // IsPresente is false in SP_RAM are passed over and stay absent in NoLegge.
                for (Byte k = StartIndex; k < MaxIndex; k++)
                {
                    if (SP_RAM.LanCluster[k].IsPresente)
                    {
                        // Index of the node reached over the channel, passed as the last argument
                        // to every read below. One of the three branches always replaces the
                        // default 1.
                        byte NodoConnesso = 1;

                        // The ULTRA test looks at the node at indexCanaleNodoIAS and uses
                        // AssegnaCanaleIAS; the other branches look at indexCanaleNodo. The chosen
                        // model string decides how Nodo[0] of TempRamGlob is initialised.
                        if (SP_RAM.LanCluster[k].Nodo[SP_RAM.LanCluster[k].indexCanaleNodoIAS].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            AssegnaCanaleIAS(k, (byte)SP_RAM.LanCluster[k].indexCanaleNodoIAS,SP_RAM);
                            AnchiseGeneral.inizailizzaNodo(ref TempRamGlob.LanCluster[k].Nodo[0], _DatiGlobali, "PRAESIDIA-ULTRA");
                            NodoConnesso = Convert.ToByte(SP_RAM.LanCluster[k].indexCanaleNodoIAS);

                        }
                        else if (SP_RAM.LanCluster[k].Nodo[SP_RAM.LanCluster[k].indexCanaleNodo].MODELLO == "PRAESIDIA")
                        {

                            AssegnaCanale(k, (byte)SP_RAM.LanCluster[k].indexCanaleNodo, SP_RAM);                             
                            AnchiseGeneral.inizailizzaNodo(ref TempRamGlob.LanCluster[k].Nodo[0], _DatiGlobali, "PRAESIDIA");
                            NodoConnesso = Convert.ToByte(SP_RAM.LanCluster[k].indexCanaleNodo);

                        }
                        else if (SP_RAM.LanCluster[k].Nodo[SP_RAM.LanCluster[k].indexCanaleNodo].MODELLO != "PRAESIDIA")
                        {
                            
                            // This test is true whenever the previous one failed, so any model
                            // other than PRAESIDIA ends up here; its node is initialised with its
                            // own model name.
                            AssegnaCanale(k, (byte)SP_RAM.LanCluster[k].indexCanaleNodo, SP_RAM);
                            AnchiseGeneral.inizailizzaNodo(ref TempRamGlob.LanCluster[k].Nodo[0], _DatiGlobali, SP_RAM.LanCluster[k].Nodo[SP_RAM.LanCluster[k].indexCanaleNodo].MODELLO);
                            NodoConnesso = Convert.ToByte(SP_RAM.LanCluster[k].indexCanaleNodo);
                            
                        }
                       
                        // Set only after a failed signature read answered with Yes or No. It skips
                        // the version check and the node configuration read for this cluster.
                        bool ScontinuaLettura = false;
                        byte NumCfg = 0;
                        // Only a serial link is closed and reopened here; for any other TipoComm
                        // the channel is used as it is.
                        if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Seriale)
                        {
                            channel.close();
                            int apri = channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
                        }
                        
                        // Reads the connected node's ROM signature into TempRamGlob Nodo[0] of
                        // cluster k, with NodoConnesso as the channel index.
                        if (!LeggiFirmaRom(ref TempRamGlob,1, 255, k, NumCfg, false, false, Convert.ToByte(NodoConnesso),0))
                        {

                            // The Yes/No/Cancel prompt joins four texts from string group 243 with
                            // new lines.
                            MessageBoxResult result = System.Windows.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 100) + System.Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 101) + System.Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 102) + System.Environment.NewLine + StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 103), "", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);
                            // Cancel aborts the whole scan before riordinaStructIAS runs, so nodes
                            // already gathered in NoLegge for earlier clusters are dropped.
                            if (result == MessageBoxResult.Cancel)
                            {
                                return false;
                            }
                            else if (result == MessageBoxResult.No)
                            {
                                // No keeps the cluster and its Nodo[1] marked present in NoLegge,
                                // but reads nothing more from them.
                                NoLegge.LanCluster[k].IsPresente = true; // lascia
                                NoLegge.LanCluster[k].Nodo[1].IsPresente = true; // lascia
                                ScontinuaLettura = true;
                            }
                            else if (result == MessageBoxResult.Yes)
                            {
                                // Yes marks the cluster and its Nodo[1] absent, so both reach
                                // riordinaStructIAS as not present.
                                NoLegge.LanCluster[k].IsPresente = false; // lascia
                                NoLegge.LanCluster[k].Nodo[1].IsPresente = false; // lascia
                                ScontinuaLettura = true;
                            }
                        }
                        else
                        {

                            // ULTRA nodes hold their signature in FirmaRomIAS, and other models
                            // hold it in the panel of Repeater[0]. These four versions are the
                            // inputs CaricaAddress uses to load the address map.
                            if (TempRamGlob.LanCluster[k].Nodo[0].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                MappaRomIAS.PrgMapVersion = TempRamGlob.LanCluster[k].Nodo[0].FirmaRomIAS.PrgMapVersion;
                                MappaRomIAS.StructVersion = TempRamGlob.LanCluster[k].Nodo[0].FirmaRomIAS.StructVersion;
                                MappaRomIAS.CmdVersion = TempRamGlob.LanCluster[k].Nodo[0].FirmaRomIAS.CmdVersion;
                                MappaRomIAS.RtMapVersion = TempRamGlob.LanCluster[k].Nodo[0].FirmaRomIAS.RtMapVersion;
                            }
                            else
                            {
                                MappaRomIAS.PrgMapVersion = TempRamGlob.LanCluster[k].Nodo[0].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                MappaRomIAS.StructVersion = TempRamGlob.LanCluster[k].Nodo[0].Repeater[0].Panel.FirmaRom.StructVersion;
                                MappaRomIAS.CmdVersion = TempRamGlob.LanCluster[k].Nodo[0].Repeater[0].Panel.FirmaRom.CmdVersion;
                                MappaRomIAS.RtMapVersion = TempRamGlob.LanCluster[k].Nodo[0].Repeater[0].Panel.FirmaRom.RtMapVersion;
                            }

                            // If no map loads, LeggiAndFindModelPanel looks the model up again and
                            // the versions are reread from the updated node before a second
                            // CaricaAddress. A failed lookup or a failed second load returns false
                            // for the whole scan.
                            if (!CaricaAddress(MappaRomIAS.PrgMapVersion, MappaRomIAS.StructVersion, MappaRomIAS.CmdVersion, MappaRomIAS.RtMapVersion, k, 0, ref TempRamGlob, false,ref MappaRam))
                            {
                                
                                if (!LeggiAndFindModelPanel(ref TempRamGlob, Convert.ToByte(k), Convert.ToByte(NodoConnesso), 0, false, false))
                                    return false;

                                if (TempRamGlob.LanCluster[k].Nodo[0].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    MappaRomIAS.PrgMapVersion = TempRamGlob.LanCluster[k].Nodo[0].FirmaRomIAS.PrgMapVersion;
                                    MappaRomIAS.StructVersion = TempRamGlob.LanCluster[k].Nodo[0].FirmaRomIAS.StructVersion;
                                    MappaRomIAS.CmdVersion = TempRamGlob.LanCluster[k].Nodo[0].FirmaRomIAS.CmdVersion;
                                    MappaRomIAS.RtMapVersion = TempRamGlob.LanCluster[k].Nodo[0].FirmaRomIAS.RtMapVersion;
                                }
                                else
                                {
                                    MappaRomIAS.PrgMapVersion = TempRamGlob.LanCluster[k].Nodo[0].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                    MappaRomIAS.StructVersion = TempRamGlob.LanCluster[k].Nodo[0].Repeater[0].Panel.FirmaRom.StructVersion;
                                    MappaRomIAS.CmdVersion = TempRamGlob.LanCluster[k].Nodo[0].Repeater[0].Panel.FirmaRom.CmdVersion;
                                    MappaRomIAS.RtMapVersion = TempRamGlob.LanCluster[k].Nodo[0].Repeater[0].Panel.FirmaRom.RtMapVersion;
                                }

                                // The retry passes 0 in the same position as the first
                                // attempt.
                                if (!CaricaAddress(MappaRomIAS.PrgMapVersion, MappaRomIAS.StructVersion, MappaRomIAS.CmdVersion, MappaRomIAS.RtMapVersion, k, 0, ref TempRamGlob, false,ref MappaRam))
                                {                                                                                               
                                    return false;
                                }
                               
                            }

                        }


                        // False on the normal path, where the signature was read and a map loaded;
                        // true only after a Yes or No answer to the prompt.
                        if (!ScontinuaLettura)
                        {



                            // The four bytes handed to isGoodVersion depend on the model: 10 each
                            // for PRAESIDIA, 1 each for ULTRA, and 5, 6, 4, 6 for any other model.
                            byte[] VersImpToCheck = new byte[4];
                            if (TempRamGlob.LanCluster[k].Nodo[0].MODELLO == "PRAESIDIA")
                            {
                                VersImpToCheck[0] = 10;
                                VersImpToCheck[1] = 10;
                                VersImpToCheck[2] = 10;
                                VersImpToCheck[3] = 10;
                                // The panel read here uses NodoConnesso as the channel index.
                                LeggiPanel(ref TempRamGlob, 0, 1, k, 0, false, false, Convert.ToByte(NodoConnesso));// per attaccare firme rompanel


                            }
                            else if (TempRamGlob.LanCluster[k].Nodo[0].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                VersImpToCheck[0] = 1;
                                VersImpToCheck[1] = 1;
                                VersImpToCheck[2] = 1;
                                VersImpToCheck[3] = 1;
                            }
                            else
                            {
                                // Any other model also gets the panel read that PRAESIDIA gets
                                // before the version check; ULTRA skips this read.
                                VersImpToCheck[0] = 5;
                                VersImpToCheck[1] = 6;
                                VersImpToCheck[2] = 4;
                                VersImpToCheck[3] = 6;
                                LeggiPanel(ref TempRamGlob, 0, 1, k, 0, false, false, Convert.ToByte(NodoConnesso));// per attaccare firme rompanel

                            }
                            // Both the version check on node 0 and IsPanel equal to 1 are needed;
                            // otherwise nothing is recorded and the cluster stays absent in
                            // NoLegge.
                            if (AnchiseFunction.isGoodVersion(TempRamGlob, k, 0, VersImpToCheck, 0) && TempRamGlob.LanCluster[k].Nodo[0].Panel.Flag.IsPanel == 1)
                            {

                                // If the node configuration read fails, nothing is recorded
                                // either, and the cluster stays absent.
                                bool lettocfg = LeggiNodeCfg(ref TempRamGlob, 0, 1, k, 0, false, false, Convert.ToByte(NodoConnesso));
                                if (lettocfg)
                                {
                                    bool Trovatoqualcosa = false;
                                    // Entry i maps to node i + 1. For example, NodeCfg[0] with
                                    // non-zero Presence marks Nodo[1] present with Hornet address
                                    // 1. An entry with zero Presence leaves its node absent, and
                                    // any entry found marks the whole cluster present.
                                    for (byte i = 0; i < 48; i++)
                                    {
                                        if (TempRamGlob.LanCluster[k].Nodo[0].NodeCfg[i].Presence != (UInt32)0)
                                        {
                                            Trovatoqualcosa = true;
                                            NoLegge.LanCluster[k].Nodo[i + 1].IsPresente = true;
                                            NoLegge.LanCluster[k].IsPresente = true;
                                            NoLegge.LanCluster[k].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);
                                            bool IAS = false;
                                            // Only nodes with HasFPAM set get further reads; the
                                            // rest are recorded with presence and address only.
                                            if (TempRamGlob.LanCluster[k].Nodo[0].NodeCfg[i].HasFPAM != 0)
                                            {
                                                // The node is first initialised as ULTRA.
                                                // LeggiAndFindModelPanel then reads its actual model
                                                // into NoLegge, and a failed lookup aborts the scan.
                                                AnchiseGeneral.inizailizzaNodo(ref NoLegge.LanCluster[k].Nodo[i + 1], _DatiGlobali, "PRAESIDIA-ULTRA");
                                                NoLegge.LanCluster[k].Nodo[i + 1].MODELLO = "PRAESIDIA-ULTRA";
                                                NoLegge.LanCluster[k].Nodo[i + 1].FPAM_present = true;
                                                IAS = true;
                                                NoLegge.LanCluster[k].Nodo[i + 1].FPMCPU_present = Convert.ToBoolean(TempRamGlob.LanCluster[k].Nodo[0].NodeCfg[i].HasFPMCPU);
                                                NoLegge.LanCluster[k].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);

                                                if (!LeggiAndFindModelPanel(ref NoLegge, Convert.ToByte(k), Convert.ToByte(NodoConnesso), Convert.ToByte(i + 1), true, false))
                                                    return false;

                                                // As for the connected node, the model found by the
                                                // lookup decides which signature supplies the four
                                                // versions.
                                                if (NoLegge.LanCluster[k].Nodo[i + 1].MODELLO == "PRAESIDIA-ULTRA")
                                                {

                                                    MappaRomIAS.PrgMapVersion = NoLegge.LanCluster[k].Nodo[i + 1].FirmaRomIAS.PrgMapVersion;
                                                    MappaRomIAS.StructVersion = NoLegge.LanCluster[k].Nodo[i + 1].FirmaRomIAS.StructVersion;
                                                    MappaRomIAS.CmdVersion = NoLegge.LanCluster[k].Nodo[i + 1].FirmaRomIAS.CmdVersion;
                                                    MappaRomIAS.RtMapVersion = NoLegge.LanCluster[k].Nodo[i + 1].FirmaRomIAS.RtMapVersion;


                                                }
                                                else
                                                {

                                                    MappaRomIAS.PrgMapVersion = NoLegge.LanCluster[k].Nodo[i + 1].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                                    MappaRomIAS.StructVersion = NoLegge.LanCluster[k].Nodo[i + 1].Repeater[0].Panel.FirmaRom.StructVersion;
                                                    MappaRomIAS.CmdVersion = NoLegge.LanCluster[k].Nodo[i + 1].Repeater[0].Panel.FirmaRom.CmdVersion;
                                                    MappaRomIAS.RtMapVersion = NoLegge.LanCluster[k].Nodo[i + 1].Repeater[0].Panel.FirmaRom.RtMapVersion;

                                                }
                                                
                                                // Loads the address map for node i + 1 of NoLegge.
                                                // Unlike the connected node, there is no retry: a
                                                // failure ends the scan with false.
                                                if (!CaricaAddress(MappaRomIAS.PrgMapVersion, MappaRomIAS.StructVersion, MappaRomIAS.CmdVersion, MappaRomIAS.RtMapVersion, k, Convert.ToByte(i + 1), ref NoLegge, false,ref MappaRam))
                                                {
                                                    return false;
                                                }
                                                // Only this result decides whether the node's
                                                // channel entry is filled; LeggiPanelFPAM runs
                                                // whatever it returns.
                                                bool CiHoProvato = LeggiNetworkIAS(ref NoLegge, 0, 1, k, Convert.ToByte(i + 1), false, true, Convert.ToByte(NodoConnesso));
                                                LeggiPanelFPAM(ref NoLegge, 0, 1, k, Convert.ToByte(i + 1), false, true, Convert.ToByte(NodoConnesso));
                                                // The Hornet address is set to i + 1 once more after
                                                // the two reads.
                                                NoLegge.LanCluster[k].Nodo[i + 1].Hornet.Address = Convert.ToByte(i + 1);

                                                if (CiHoProvato)
                                                {
                                                    string MyIp = "";
                                                    AnchiseFunction.IntToIp(NoLegge.LanCluster[k].Nodo[i + 1].NetWorkIASPrg.MyIP, ref MyIp);
                                                    NoLegge.LanCluster[k].CanaleNodoIAS[i + 1].IPAddress = MyIp;
                                                    NoLegge.LanCluster[k].CanaleNodoIAS[i + 1].SerialeLocale.NumPorta = NoLegge.LanCluster[k].Nodo[i + 1].NetWorkIASPrg.MyPort.ToString();
                                                    if (MyIp != "0.0.0.0")
                                                        NoLegge.LanCluster[k].CanaleNodoIAS[i + 1].TipoComm = (int)AnchiseGeneral.TipoComunicazione.Tcp;
                                                }



                                            }
                                        }
                                    }

                                }
                            }
                        }

                    }




                }
                // The scan result is merged into SP_RAM for the scanned clusters.
                riordinaStructIAS(NoLegge, ref SP_RAM, StartIndex, MaxIndex, SoloCentraliPresenti);
                // rit is never changed, since every failure returns false directly, so reaching
                // this line always reports success.
                return rit;
            }
            catch (Exception)
            {
                // riordinaStructIAS is not reached on this path, so nothing gathered in NoLegge
                // goes into SP_RAM.
                return false;

            }
        }





    }
}
