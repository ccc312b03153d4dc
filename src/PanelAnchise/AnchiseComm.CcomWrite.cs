/*
 * Packs one node's communication module settings from the in-memory panel image into two
 * little-endian byte frames and writes each frame to its own fixed panel memory area. The single
 * method first sets the instance's channel to the target panel. It then fills a 44-byte module
 * frame and a 1332-byte local programming frame field by field, using a running offset counter.
 * Each frame goes out through ScriviPacketStruct, a positive return counts as success, and the two
 * results are combined with AND. The channel settings it changes stay on the instance after the
 * call.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using NLog;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region scrittura
       
        /// <summary>
        /// Packs the communication module settings of one node into two byte frames and writes each
        /// to its own panel memory area. It returns false if either write reports a
        /// non-positive state or if any step throws. Any exception is shown to the user in a
        /// message box and swallowed.
        /// </summary>
        public bool ScriviCCCom(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,  byte HornetGateway)
        {
            try
            {
                
                // _riu starts true and is ANDed with each write result, so it ends true only when
                // both writes report a positive state.
                bool _riu = true;
                bool panelOneByOne = (HowManyPanel != 0);
                System.Text.ASCIIEncoding utfEncoding = new System.Text.ASCIIEncoding();
                
                
                HowManyPanel = (HowManyPanel == 0 ? (byte)1:HowManyPanel);
                // The module frame is exactly 44 bytes. The offsets reached below end at 43, so
                // every byte is either written or left zero as padding.
                byte[] data = new byte[44];
                System.Text.ASCIIEncoding encodingUTF = new System.Text.ASCIIEncoding();
                byte ToPanel = 0;
                // With a gateway, the channel's Panel becomes the node's Hornet address; otherwise
                // it is reset to 0. Either way the new value stays on this instance after the
                // method returns and applies to both writes.
                if(DaHornetGateway)
                {
                    this._myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    this._myCanale.Panel = 0;
                    FromPanel = 0;
                }
 
                if (HowManyPanel == 255)
                    ToPanel = 5;
                else
                    ToPanel = (byte)(FromPanel + HowManyPanel);
                // The channel's Cluster changes only when asked; otherwise both writes use
                // whatever cluster the channel already held, and a changed cluster is not restored
                // afterwards.
                if (CambiaClusterCanele)
                    this._myCanale.Cluster = Cluster;

                uint _indirizzo = 0;
                // _packFrame is the running write offset into the current frame. Each block writes
                // relative to it and then advances it by the block's size.
                int _packState = 0;
                int _packFrame = 0;

                // Offsets 0 to 3 hold one byte per service entry. Convert.ToByte throws
                // OverflowException for a numeric value above 255, which lands in the catch before
                // anything is written.
                data[0] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Service[0]);
                data[1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Service[1]);
                data[2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Service[2]);
                data[3] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Service[3]);
                _packFrame += 4;

                // Offsets 4 to 7 hold the IP, low byte first: shifting by 8, 16 and 24 and taking
                // the remainder by 256 peels off successive bytes.
                data[_packFrame] = (Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Address.IP % 256));
                data[_packFrame + 1] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Address.IP >> 8) % 256);
                data[_packFrame + 2] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Address.IP >> 16) % 256);
                data[_packFrame + 3] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Address.IP >> 24) % 256);
                // The port is split into a low byte and then a high byte. Example: 10001 gives
                // 10001 % 256 = 17 and 10001 / 256 = 39, so the bytes are 17 and 39. These two
                // bytes use a cast instead of Convert.ToByte.
                data[_packFrame + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Port % 256);
                data[_packFrame + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Port / 256);
                data[_packFrame + 6] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Type);
                data[_packFrame + 7] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.ZoneNumber);
                // After the evacuation block the offset is 12.
                _packFrame += 8;


                string myAddressDisp = "";
                byte[] myAddresDish = new byte[1];


                // A null or empty address is replaced by "0" in the RAM image itself, so the
                // caller's data changes too. Convert.ToByte on an empty string would throw
                // FormatException; non-numeric text or a value above 255 still throws.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress == null)
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress = "0";
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress == "")
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress = "0";
                // Offsets 12, 13 and 14 hold the own address, the pager address and the bit rate.
                data[_packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress);

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress == null)
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress = "0";
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress == "")
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress = "0";
                data[_packFrame + 1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress);
                data[_packFrame + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.BitRate);

                // The flag byte packs booleans and two-bit settings: bit 0 IsMaster, bit 1 TBD,
                // bit 2 DataBit, bit 3 Stop, bits 4 and 5 the two low bits of HandShake, bits 6
                // and 7 the two low bits of Parity. Example: HandShake 2 and Parity 1 set bits 5
                // and 6, giving 0x60 (96). Higher bits of each source value are dropped.
                byte appoggioSpa4444flag = 0;
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.IsMaster, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 0, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.TBD, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 1, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.DataBit, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 2, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Stop, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 3, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 4, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake, 1)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 5, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 6, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity, 1)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 7, true);

                // The flag byte goes to offset 15.
                data[_packFrame + 3] = Convert.ToByte(appoggioSpa4444flag);

                // The same variable is reused for the option byte at offset 16. Bit 4 is never set
                // here and stays 0, bit 5 takes LangCode bit 0, and bits 6 and 7 take the two low
                // bits of SupervisionType.
                appoggioSpa4444flag = 0;
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 0, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 1, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 2, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPointAddress, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 3, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.LangCode, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 5, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType, 0)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 6, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType, 1)) appoggioSpa4444flag = AnchiseFunction.SetBit(appoggioSpa4444flag, 7, true);

                data[_packFrame + 4] = Convert.ToByte(appoggioSpa4444flag);
                // The offset advances to 17.
                _packFrame += 5;



                // Offsets 17, 18 and 19 come next, then the address mask at 20 and 21, low byte
                // first.
                data[_packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.WWO_Prg.Dummy);
                data[_packFrame + 1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.LogService_Prg.Format);
                data[_packFrame + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.LogService_Prg.Rts);
                _packFrame += 3;

                data[_packFrame] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Smart485InPrg.AddressMask % 256);//aggiunto 21/02/2007 Low EUCCM=320
                data[_packFrame + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Smart485InPrg.AddressMask / 256);//aggiunto 21/02/2007 High EUCCM=320
                // The offset becomes 22, and the following increment skips bytes 22 and 23, which
                // stay zero as alignment, so the Ethernet block starts at 24.
                _packFrame += 2;

                //2 byte di allineamento
                _packFrame += 2;


                // In the Ethernet block, the IP takes 24 to 27, the netmask 28 to 31, the gateway
                // 32 to 35 and the DNS 36 to 39, each low byte first.
                data[_packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip % 256);
                data[_packFrame + 1] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip >> 8) % 256);
                data[_packFrame + 2] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip >> 16) % 256);
                data[_packFrame + 3] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip >> 24) % 256);
                
                data[_packFrame + 4] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.netmask % 256);
                data[_packFrame + 5] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.netmask >> 8) % 256);
                data[_packFrame + 6] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.netmask >> 16) % 256);
                data[_packFrame + 7] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.netmask >> 24) % 256);
                data[_packFrame + 8] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.gateway % 256);
                data[_packFrame + 9] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.gateway >> 8) % 256);
                data[_packFrame + 10] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.gateway >> 16) % 256);
                data[_packFrame + 11] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.gateway >> 24) % 256);
                data[_packFrame + 12] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.dns % 256);
                data[_packFrame + 13] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.dns >> 8) % 256);
                data[_packFrame + 14] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.dns >> 16) % 256);
                data[_packFrame + 15] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.dns >> 24) % 256);
                // The two ports take 40 to 41 and 42 to 43, low byte first even though the high
                // byte is assigned first. Convert.ToByte is used here, so a high part above 255
                // throws.
                data[_packFrame + 17] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.com_port / 256));
                data[_packFrame + 16] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.com_port % 256));
                data[_packFrame + 19] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.web_port / 256));
                data[_packFrame + 18] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.web_port % 256));


                // The first frame goes to the module programming area. The returned state is
                // ANDed into the result before the second write.
                _indirizzo = MappaRam.CCOMModulePrg;
                // The first frame is written before the second is built. The second write is
                // attempted even when this one fails. An exception while building the second frame
                // returns false even though this area is already written.
                _packState = ScriviPacketStruct(data, _indirizzo, data.Length);
                _riu &= _packState > 0;


                // The local frame is 1332 bytes. Two header bytes, 256 zone records of 4 bytes, a
                // 4-byte trailer and 10 group records of 20 bytes fill offsets 0 to 1229, and the
                // remaining 102 bytes stay zero.
                data = new byte[1332];
                _packFrame = 0;

                data[0] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence);
                data[1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Dummy);
                _packFrame += 2;
                // Zone i starts at offset 2 + 4*i (zone 10 at 42) and holds the group mask low and
                // high bytes, the message byte and the silence flag.
                for (int i = 0; i < 256; i++)
                {
                    data[_packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].EvacGroups % 256);
                    data[1 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].EvacGroups / 256);

                    // Four two-bit message selections share one byte: standby in bits 0 and 1,
                    // alert in 2 and 3, pre-active in 4 and 5, active in 6 and 7. Example:
                    // MsgForAlert 3 and MsgForActive 1 set bits 2, 3 and 6, giving 0x4C (76).
                    byte appoggioMessage = 0;
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForStdby,0)) appoggioMessage = AnchiseFunction.SetBit(appoggioMessage, 0,true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForStdby,1)) appoggioMessage = AnchiseFunction.SetBit(appoggioMessage, 1, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForAlert, 0)) appoggioMessage = AnchiseFunction.SetBit(appoggioMessage, 2, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForAlert, 1)) appoggioMessage = AnchiseFunction.SetBit(appoggioMessage, 3, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForPreActive, 0)) appoggioMessage = AnchiseFunction.SetBit(appoggioMessage, 4, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForPreActive, 1)) appoggioMessage = AnchiseFunction.SetBit(appoggioMessage, 5, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForActive, 0)) appoggioMessage = AnchiseFunction.SetBit(appoggioMessage, 6, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForActive, 1)) appoggioMessage = AnchiseFunction.SetBit(appoggioMessage, 7, true);
                    data[2 + _packFrame] = appoggioMessage;

                    // Silenceble goes through Convert.ToByte, so a numeric value above 255 throws.
                    data[3 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Flag.Silenceble);
                    _packFrame += 4;
                }

                // After the loop the offset is 1026, and EndMsgGroups and Dummy take 1026 to 1029
                // as low/high pairs.
                data[_packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups % 256);
                data[_packFrame + 1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups / 256);
                data[_packFrame + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy % 256);
                data[_packFrame + 3] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy / 256);
                _packFrame += 4;



                // There are ten group records of ten 16-bit values each. Record i starts at 1030 +
                // 20*i, and every value is low byte first; Convert.ToByte throws if a high part
                // exceeds 255.
                for (int i = 0; i < 10; i++)
                {

                    data[_packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceInGroups % 256);
                    data[1 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceInGroups / 256);
                    data[2 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDIalerInGroups % 256);
                    data[3 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDIalerInGroups / 256);
                    data[4 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetInGroups % 256);
                    data[5 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetInGroups / 256);
                    data[6 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].TestDialerInGroups % 256);
                    data[7 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].TestDialerInGroups / 256);
                    data[8 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ExtinguishmentOutGroups % 256);
                    data[9 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ExtinguishmentOutGroups / 256);
                    data[10 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceOutGroups % 256);
                    data[11 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceOutGroups / 256);
                    data[12 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDialerOutGroups % 256);
                    data[13 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDialerOutGroups / 256);

                    data[14 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].DialerOnOutGroups % 256);
                    data[15 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].DialerOnOutGroups / 256);
                    data[16 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].FaultOutGroups % 256);
                    data[17 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].FaultOutGroups / 256);
                    data[18 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetOutGroups % 256);
                    data[19 + _packFrame] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetOutGroups / 256);

                    // After the tenth record the offset is 1230.
                    _packFrame += 20;
                }

                _indirizzo = MappaRam.CCOMLocalPrg;
                // The same write call is made for the local programming area, and its state is
                // ANDed in like the first.
                _packState = ScriviPacketStruct(data, _indirizzo, data.Length);
                _riu &= _packState > 0;

                // This is true only if both states were positive.
                return _riu;
            }
            catch (Exception ex)
            {
               // An exception from parsing, conversion, array indexing or the writes shows its
               // message in a message box and becomes false. The caller gets no exception and
               // cannot tell which step failed or whether the first area was already written.
               MessageBox.Show(ex.Message);
                return false;
            }
        }

        #endregion
    }
}
