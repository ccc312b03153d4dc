using System;
using System.Web;
using System.Windows;
using NLog;




namespace PanelAnchise
{
    public partial class AnchiseComm
    {

       /// <summary>
       /// Returns false whenever the cloud open fails, the firmware-compatibility remap sends
       /// Address to 4, or Address matches none of 29, 99 or 100.
       /// </summary>
       public bool ReadAggiorna(int Address, ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, ref MetroFramework.Controls.MetroProgressBar _pb, byte start, byte stop, byte Cabinet, byte Cluster, byte Panel, byte Gateway, ref  System.Windows.Forms.Label _label)
        {

              // "R" is stored in the shared RAM structure before the channel is opened, so it is
              // already set when the selected read routine runs.
              _SP_RAM.ReadWrite = "R";        
            System.Threading.Thread.Sleep(100);
            int ico = 0;
            ico = channel.open(_myCanale.TipoComm, _myCanale.IPAddress,
             _myCanale.MaxTent, Convert.ToByte( _myCanale.LenFrame ), _myCanale.SerialeLocale.BaudRate);

            System.Threading.Thread.Sleep(100);

            try
            {
                _myCanale.Cluster = 0;
                _myCanale.Panel = 0;
                // Any exception in this block is caught and ignored, so the read goes on with
                // whatever TimeOutIP and TimeOUTSeriale channel already holds.
                calcolaTimeOut(Convert.ToByte( Cluster ), _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BitRate, _SP_RAM);
                _SP_RAM.TimeOutIP = channel.TimeOutIP;
                _SP_RAM.TimeOUTSeriale = channel.TimeOUTSeriale;
            }
            catch (Exception ex)
            {
            }
            byte[] Buffer = new byte[1000];
            pb = _pb;
            bool ritorno = false;
            lblRW = _label;
            lblRW.Text = "";
            byte[] ritPin = new byte[5];
            // Builds one byte per PIN digit, with 254 in the unused slots; for example, PIN "123"
            // gives 1,2,3,254,254. This assumes a PIN of at most five decimal digits: a sixth
            // character would index past the array, and a non-digit makes Convert.ToByte throw.
            for (int i = 0; i < ritPin.Length; i++) ritPin[i] = 254;
            for (int j = 0; j < _SP_RAM.CurrentUser.Pin_Panel.Length; j++) ritPin[j] = Convert.ToByte(_SP_RAM.CurrentUser.Pin_Panel.Substring(j, 1));
            // Addresses 0, 9, 25 and 29 skip the panel PIN and the cloud direct open.
            if (Address != 0 && Address != 9 && Address != 25 && Address != 29)
            {
                // The panel's own PIN overwrites the user PIN digit by digit, so a shorter panel
                // PIN leaves the user's trailing digits in place.
                for (int j = 0; j < _SP_RAM.LanCluster[Cluster].Nodo[Panel].Pin_Panel.Length; j++) ritPin[j] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Pin_Panel.Substring(j, 1));
                // ret starts at 4, which is the value the check after both branches accepts; a
                // successful cloud DirectOpen returns 0 and is then set back to 4.
                int ret = 4;
                if (Address == 26)
                {
                    if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                    {
                        MyCloud Cloud = new MyCloud();
                        ret = Cloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), channel.ClientID, channel.Token, channel.ID_Panel, ref channel.Handle);
                        if (ret != 0) return false;
                        ret = 4;

                    }

                }
                else
                {
                    if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                    {
                        MyCloud Cloud = new MyCloud();
                        ret = Cloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), channel.ClientID, channel.Token, channel.ID_Panel, ref channel.Handle);
                        if (ret != 0) return false;
                        ret = 4;
                    }

                }

                if (ret != 4) return false;
            }

            bool compatibilita = false;
            // A Repeater[0] signature with all four version fields at 65535 sets compatibilita.
            // Every Address except -1, 0 and 9 is then changed to 4, which no case in the switch
            // below handles, so no read runs.
            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater != null)
            {
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion == 65535 &&
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion == 65535 &&
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion == 65535 &&
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion == 65535)
                {
                    compatibilita = true;
                    if (Address != -1 && Address != 0 && Address != 9)
                    {
                       Address = 4;
                    }

                }
            }


            LongBuffer = new byte[1];
            if (Address != 0 || Address != 9)
            {
                _myCanale.Cluster = 0;
            }
            // The read routines are chosen by Address: 29 reads pass-through commands, 99 reads
            // module firmware and 100 reads the LeggiVarius section; any other value leaves
            // ritorno false.
            switch (Address)
            {
                case 29:
                    ritorno = LeggiPassingCMD(ref _SP_RAM, start, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 99:
                    ritorno = LeggiFWModulo(ref _SP_RAM, start, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                case 100:
                    ritorno = LeggiVarius(ref _SP_RAM, start, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;

            }
            // In compatibility mode only Address -1 or 9 reaches this point, and the all-65535
            // signature is written back onto Repeater[0].
            if (compatibilita)
            {
                if (Address != 4 && Address != 0)
                {
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion = 65535;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion = 65535;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion = 65535;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion = 65535;

                }
            }
            return ritorno;
        }


        /// <summary>
        /// Writes nothing unless the firmware check and the address-map reload both succeed, and
        /// then writes only for Address 30, 99 or 100.
        /// </summary>
        public bool WriteAggiorna(int Address, ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, ref MetroFramework.Controls.MetroProgressBar _pb, byte start, byte stop, byte Cabinet, byte Cluster, byte Panel, byte Gateway, ref System.Windows.Forms.Label _label)
        {

            // The "W" flag, the channel open and the timeout setup mirror ReadAggiorna. The
            // difference is that there is no delay before the open.
            _SP_RAM.ReadWrite = "W";
         
            int ico = 0;
            ico = channel.open(_myCanale.TipoComm, _myCanale.IPAddress,
             _myCanale.MaxTent, Convert.ToByte( _myCanale.LenFrame ), _myCanale.SerialeLocale.BaudRate);

            System.Threading.Thread.Sleep(100);

            byte[] Buffer = new byte[1000];
            pb = _pb;
            bool ritorno = false;
            byte[] ritFW = new byte[40];
            bool ritornoFW = false;
            lblRW = _label;
            lblRW.Text = "";
            try
            {
                _myCanale.Cluster = 0;
                _myCanale.Panel = 0;
                calcolaTimeOut(Convert.ToByte( Cluster ), _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BitRate, _SP_RAM);
                _SP_RAM.TimeOutIP = channel.TimeOutIP;
                _SP_RAM.TimeOUTSeriale = channel.TimeOUTSeriale;
            }
            catch (Exception ex)
            {
            }
            //----------------------------------------
            LongBuffer = new byte[1];
            // Both long buffers are reset to one byte before any transfer.
            LongBufferCloud = new byte[1];
            byte[] ritPin = new byte[5];
            for (int i = 0; i < ritPin.Length; i++) ritPin[i] = 254;
            for (int j = 0; j < _SP_RAM.CurrentUser.Pin_Panel.Length; j++) ritPin[j] = Convert.ToByte(_SP_RAM.CurrentUser.Pin_Panel.Substring(j, 1));
		

            AnchiseGeneral.T_FirmaRom RomNewFirm = new AnchiseGeneral.T_FirmaRom();
            byte ind = start;
            // ind ends up 0 whatever start is, so the firmware comparison and the map reload below
            // always work on Repeater[0].
            ind = 0; // valore di default
            bool modelloUltra = false;
            try
            {
                // A PRAESIDIA-ULTRA node is renamed to PRAESIDIA only while LeggiFirmaRomConfronto
                // runs. The name is restored in the catch and again after the map reload.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    modelloUltra = true;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA";
                }

                // Reads the panel's firmware signature into RomNewFirm. Its success flag becomes
                // ritornoFW, which AggiornaFw and CaricaAddress can then clear.
                ritornoFW = LeggiFirmaRomConfronto(_SP_RAM, ref RomNewFirm, 0, 255,
       Cluster, Panel, false, _myCanale.hornetGateway, Gateway, ind, Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address));
			}
            catch (Exception ex)
            {
                if (modelloUltra) _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
            }

            // finestra di aggiornamento FW scheda principale
            if ((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.PrgMapVersion == 65535 &&
                     _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.StructVersion == 65535 &&
                     _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.CmdVersion == 65535 &&
                     _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.RtMapVersion == 65535)
                     || (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.PrgMapVersion != RomNewFirm.PrgMapVersion ||
                     _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.StructVersion != RomNewFirm.StructVersion ||
                     _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.CmdVersion != RomNewFirm.CmdVersion ||
                     _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.RtMapVersion != RomNewFirm.RtMapVersion))
            {
                // Runs when the stored signature is unset (all 65535) or any of its four fields
                // differs from RomNewFirm. For example, a stored CmdVersion of 3 against a read
                // value of 4 triggers it. ritornoFW is passed by reference.
                AggiornaFw(ref ritornoFW, ref _SP_RAM, Cluster, Panel, ind, RomNewFirm);
            }


            if (ritornoFW)
            {
                // Reloads MappaRam from the four stored version fields; a failed load stops every
                // write below.
                if (!CaricaAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.PrgMapVersion, 
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.StructVersion,
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.CmdVersion, 
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[ind].Panel.FirmaRom.RtMapVersion, Cluster, Panel, ref _SP_RAM, true, ref MappaRam))
                {
                    ritornoFW = false;
                }
            }

            // This restore runs on the normal path; on the exception path the name was already
            // restored in the catch, and writing it again is harmless.
            if (modelloUltra) _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA"; //ripristino per il caso Repeater=0
            if (ritornoFW)
            {
                switch (Address)
                {
                    case 30:
                        ritorno = ScriviPassingCMD(ref _SP_RAM, start, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                    break;
                    case 99:
                        ritorno = ScriviVarius(ref _SP_RAM, start, stop, Cluster, Panel, false, _myCanale.hornetGateway, Gateway);
                        break;
                    case 100:
                      // Address 100 writes only when loop module slot start is enrolled. It uses
                      // that node's own CanaleNodo gateway instead of _myCanale's. The CAN update
                      // follows only after the loop write succeeds, at index start*2; for example,
                      // start 3 updates CAN module 6.
                      if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[start].BoardCfg.BoardCfg_Flags.Enrolled == 1)  
                      {
                          ritorno = ScriviModuloLoop(ref _SP_RAM, start, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                          if (ritorno) ritorno = ScriviUpdateCanModule(ref _SP_RAM, Convert.ToByte(start * 2), 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway, 0, ref ritFW, true);    
                      }
                    break;
                  
                }
            }
            return ritorno;
        }


        /// <summary>
        /// Returns false to block the operation: always when sezione 9 finds cloud use, and when
        /// the user answers No to a sezione 0 warning. Any other sezione value returns true without
        /// checks.
        /// </summary>
        public bool ControllaConnessioneCloud(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, int tipoOp, int sezione)
        {
            //tipoOp 0= Lettura 1=Scrittura
            //sezione 9=Configura Periferiche 0=Main
            bool ritorno = true;
            string stn="";
            // Any nonzero tipoOp picks the write wording (string 102); only 0 picks the read
            // wording (101).
            if (tipoOp == 0) stn = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 101, true); else  stn=StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 102, true) ;
            
            // Configuring peripherals is refused outright when the active channel is Cloud or any
            // present node in the 20 clusters × 49 nodes uses Cloud.
            if (sezione == 9)
            {
                
                //verifico se esistono canali non in Cloud
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                {
                    System.Windows.MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 196, true) + stn + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 197, true), "", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
                for (byte iddc = 0; iddc < 20; iddc++)
                {
                    if (_SP_RAM.LanCluster[iddc].IsPresente)
                    {
                        for (byte IdNo = 0; IdNo < 49; IdNo++)
                        {
                            if (_SP_RAM.LanCluster[iddc].Nodo[IdNo].IsPresente)
                            {
                                if (_SP_RAM.LanCluster[iddc].CanaleNodo[IdNo].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                                {
                                    System.Windows.MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 196, true) + stn + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 197, true), "", MessageBoxButton.OK, MessageBoxImage.Hand);
                                    return false;
                                }

                            }
                        }
                    }
                }
            }
            else if (sezione == 0)
            {
                //verifico se esistono più LAN o un Panel in Cloud
                int lan = 0;
                bool PanelCommCloud = false;
                int np = 0;
                // Counts present clusters in lan and present nodes in np, checking only node
                // indexes 0–19 of each cluster, and flags any of those nodes that uses a cloud
                // channel.
                for (byte iddc = 0; iddc < 20; iddc++)
                {
                    if (_SP_RAM.LanCluster[iddc].IsPresente)
                    {
                        lan++;
                        for (byte IdNo = 0; IdNo < 20; IdNo++)
                        {
                            if (_SP_RAM.LanCluster[iddc].Nodo[IdNo].IsPresente)
                            {
                                np++;
                                if (_SP_RAM.LanCluster[iddc].CanaleNodo[IdNo].TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                                {
                                    PanelCommCloud = true;
                                }

                            }
                        }
                    }

                }
                // Three warning cases ask Yes/No, with Yes giving true. The first is an active
                // cloud channel with one cluster holding more than one panel. The second is an
                // active cloud channel with several clusters. The third is a non-cloud active
                // channel with several clusters where some node uses cloud. For example, two
                // clusters with the active channel on Cloud fall into the second case. tipoOp is
                // inserted as its number, 0 or 1, between the message strings.
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud && lan == 1 && np>1)
                {
                    if (MessageBoxResult.Yes == System.Windows.MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 198, true)+ StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 199, true) + tipoOp.ToString() +StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 400, true), "", MessageBoxButton.YesNo, MessageBoxImage.Hand))
                    { ritorno = true; }
                    else ritorno = false;
                }
                else if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud && lan > 1)
                {
                    if (System.Windows.MessageBoxResult.Yes == System.Windows.MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 198, true)+ StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 401, true) + tipoOp.ToString() + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 400, true), "", MessageBoxButton.YesNo, MessageBoxImage.Hand))
                    { ritorno = true; }
                    else ritorno = false;
                }
                else if (_myCanale.TipoComm != (int)AnchiseGeneral.TipoComunicazione.Cloud && lan > 1 && PanelCommCloud)
                {
                    if (System.Windows.MessageBoxResult.Yes == System.Windows.MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 198, true)+ StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 401, true) + tipoOp.ToString() +StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 400, true) , "", MessageBoxButton.YesNo, MessageBoxImage.Hand))
                    { ritorno = true; }
                    else ritorno = false;
                }

                
                
            }




            // Stays true when no warning case applies, such as a single cluster with one panel.
            return ritorno;
        }

    }
}
