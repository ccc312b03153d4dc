/*
 * Reads one panel node's CCCom configuration from device memory and unpacks it into the shared
 * _Ram_Globale tree at LanCluster[Cluster].Nodo[Panel].CCCom. LeggiCCCom_MICRO first sets the
 * object's _myCanale target. It then reads a 44-byte block at MappaRam.CCOMModulePrg into
 * ComServices and an 1858-byte block at MappaRam.CCOMLocalPrg into CCOMLocalPrg, walking each
 * buffer with a running offset. Multi-byte values are little-endian, and many single bytes are
 * split into one-bit flags or two-bit fields. When the second block reports Presence 3, further
 * loaders run in a chain and record their failures in _Ram_Globale.ReadWriteByFTP rather than in
 * the return value.
 */
using NLog;
using System;
using static PanelAnchise.AnchiseGeneral;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using Ionic.Zip;
using System.Management;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region CARICAMENTO COMUNICAZIONE DA PANNELLI


        /// <summary>
        /// Recupera le informazioni dalle varie parti del pannello
        /// a cosa serve il pannello selezionato
        /// </summary>
        /// <param name="_Ram_Globale">comunicazione</param>
        /// <param name="FromPanel">da quale pannello partire</param>
        /// <param name="HowManyPanel">quanti pannelli prendere</param>
        /// <param name="Cluster">qual'è il cluster interessato</param>
        /// <param name="Panel">qual'è il pannello</param>
        /// <param name="CambiaClusterCanele">cambiare il cluster'</param>
        /// <param name="DaHornetGateway">da hornet</param>
        /// <param name="HornetGateway">da hornet gateway</param>
        /// <returns></returns>
        public bool LeggiCCCom_MICRO(ref Tag_RAM_Globale _Ram_Globale, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Any exception in the parsing below reaches the outer catch, including an
            // out-of-range Cluster or Panel index. Fields already written into _Ram_Globale before
            // the throw keep their new values.
            try
            {
                bool _Rit = true;
                bool AFunzioneSistemiInCluster = HowManyPanel != 0;

                ASCIIEncoding EncodeAsAscii = new ASCIIEncoding();

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                // 44 bytes is exactly the ComServices layout parsed below: offsets 0-3 are
                // services, 4-11 EvacPrg, 12-16 Espa444, 17-19 WWO and log service, 20-23 Smart485
                // and SmartLevel, and 24-43 Ethernet.
                byte[] myRead = new byte[44];

                ASCIIEncoding encoding = new ASCIIEncoding();

                //Byte di controllo ultimo pannello da leggere
                byte _CountPannelBuffer = 0;

                // _myCanale is object state, not a local, so the panel set here stays in place for
                // the reads below and after this call returns. Through a Hornet gateway the
                // channel panel is that node's Hornet.Address; otherwise it is 0.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }

                if (HowManyPanel == 255)
                {
                    _CountPannelBuffer = 5; // Leggi da 0 a x
                }
                else
                {
                    _CountPannelBuffer = (byte)(FromPanel + HowManyPanel);
                }

                // When CambiaClusterCanele is false, _myCanale.Cluster is left as it was, while
                // Cluster is still used to index where the results are stored.
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                UInt32 _Indirizzo = 0;
                int _ValoreLetto = 0;


                _Indirizzo = MappaRam.CCOMModulePrg;
                // The call gets the target address, the byte count (the buffer length) and the
                // packet length and serial and IP timeouts taken from _Ram_Globale. The returned
                // count decides success.
                _ValoreLetto = LeggiPacketStruct(ref myRead, _Indirizzo, Convert.ToUInt32(myRead.Length), _Ram_Globale.LenPacket, _Ram_Globale.TimeOUTSeriale, _Ram_Globale.TimeOutIP);
                // A failed first read returns before anything under CCCom is written, so the
                // values already stored there are left unchanged.
                if (_ValoreLetto <= 0) return false;

                int _BufferIndexRead = 0;

                _BufferIndexRead = 0;
                // Offsets 0-3 hold one byte per service slot, copied as is.
                for (int iy = 0; iy < 4; iy++)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Service[iy] = myRead[_BufferIndexRead + iy];
                }
                _BufferIndexRead += 4;
                try
                {
                    // Offsets 4-7 form the EvacPrg IP with the lowest byte first: bytes 0A 01 A8
                    // C0 give 0xC0A8010A.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Address.IP = (UInt32)myRead[_BufferIndexRead + 3] << 24 | (UInt32)myRead[_BufferIndexRead + 2] << 16 | (UInt32)myRead[_BufferIndexRead + 1] << 8 | myRead[_BufferIndexRead + 0];
                }
                catch (Exception) { }
                // Offsets 8-9 are the port, low byte first: 0x90 then 0x1F give 0x90 + 0x1F*256 =
                // 8080. Offsets 10 and 11 are then taken whole.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Port = (UInt16)(myRead[_BufferIndexRead + 4] + myRead[_BufferIndexRead + 5] * 256);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Type = myRead[_BufferIndexRead + 6];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.ZoneNumber = myRead[_BufferIndexRead + 7];
                _BufferIndexRead += 8;
                // Espa444 starts at offset 12. Both addresses are stored as the byte's decimal
                // text, so a byte of 7 becomes "7".
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress = Convert.ToString(myRead[_BufferIndexRead + 0]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress = Convert.ToString(myRead[_BufferIndexRead + 1]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.BitRate = Convert.ToByte(myRead[_BufferIndexRead + 2]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.IsMaster = 0;
                // Offset 15 is a flag byte. Each field is zeroed before its bit is tested, so a
                // value from an earlier read never survives. Bits 0-3 give the four one-bit flags.
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 3], 0)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.IsMaster = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.TBD = 0;
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 3], 1)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.TBD = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.DataBit = 0;
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 3], 2)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.DataBit = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Stop = 0;
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 3], 3)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Stop = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake = 0;
                // Bits 4-5 and bits 6-7 become two-bit values held in bits 0-1 of HandShake and
                // Parity. For a flag byte of 0xB5 the result is IsMaster 1, TBD 0, DataBit 1, Stop
                // 0, HandShake 3 and Parity 2.
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 3], 4)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake, 0, true);
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 3], 5)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake, 1, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity = 0;
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 3], 6)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity, 0, true);
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 3], 7)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity, 1, true);
                // Offset 16 holds the options. Bits 0-3 map to four one-bit options, bits 4 and 5
                // are not read, and bits 6-7 become SupervisionType 0-3. A byte of 0xC1 gives
                // AppendZoneLabel 1 and SupervisionType 3.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = 0;
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 4], 0)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = 0;
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 4], 1)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = 0;
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 4], 2)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPointAddress = 0;
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 4], 3)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPointAddress = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType = 0;
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 4], 6)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType, 0, true);
                if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 4], 7)) _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType, 1, true);
                // The Espa444 group spans five bytes (offsets 12-16), so the next group starts at
                // offset 17.
                _BufferIndexRead += 5;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.WWO_Prg.Dummy = Convert.ToByte(myRead[_BufferIndexRead]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.LogService_Prg.Format = Convert.ToByte(myRead[_BufferIndexRead + 1]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.LogService_Prg.Rts = Convert.ToByte(myRead[_BufferIndexRead + 2]);
                _BufferIndexRead += 3;
                // Offsets 20-21 are one 16-bit value, low byte first. SmartLevel then uses offsets
                // 22 and 23 as two single bytes.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Smart485InPrg.AddressMask = (UInt16)(myRead[_BufferIndexRead] + myRead[_BufferIndexRead + 1] * 256);
                _BufferIndexRead += 2;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.SmartLevelPrg.AddressMask = Convert.ToByte(myRead[_BufferIndexRead]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.SmartLevelPrg.Dummy = Convert.ToByte(myRead[_BufferIndexRead + 1]);
                _BufferIndexRead += 2;
                try
                {
                    // Ethernet starts at offset 24. ip, netmask, gateway and dns are little-endian
                    // 32-bit words at offsets 24, 28, 32 and 36. The nested conversions build
                    // b3*256^3 + b2*256^2 + b1*256 + b0, whose largest value is 0xFFFFFFFF, which
                    // still fits a UInt32.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(myRead[_BufferIndexRead + 3] * 256) + myRead[_BufferIndexRead + 2]) * 256) + myRead[_BufferIndexRead + 1]) * 256) + myRead[_BufferIndexRead + 0]);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.netmask = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(myRead[_BufferIndexRead + 7] * 256) + myRead[_BufferIndexRead + 6]) * 256) + myRead[_BufferIndexRead + 5]) * 256) + myRead[_BufferIndexRead + 4]);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.gateway = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(myRead[_BufferIndexRead + 11] * 256) + myRead[_BufferIndexRead + 10]) * 256) + myRead[_BufferIndexRead + 9]) * 256) + myRead[_BufferIndexRead + 8]);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.dns = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(myRead[_BufferIndexRead + 15] * 256) + myRead[_BufferIndexRead + 14]) * 256) + myRead[_BufferIndexRead + 13]) * 256) + myRead[_BufferIndexRead + 12]);
                }
                catch (Exception) { }
                // Offsets 40-43 are two little-endian ports, ending exactly at the 44th byte.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.com_port = Convert.ToUInt16(myRead[_BufferIndexRead + 16] + myRead[_BufferIndexRead + 17] * 256);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.web_port = Convert.ToUInt16(myRead[_BufferIndexRead + 18] + myRead[_BufferIndexRead + 19] * 256);

                // A new 1858-byte buffer holds the CCOMLocalPrg block: 2 header bytes, 256 zones
                // of 4 bytes, 4 more bytes, 15 groups of 20 and 12 modules of 44. That gives 2 +
                // 1024 + 4 + 300 + 528 = 1858.
                myRead = new byte[1858];

                _Indirizzo = MappaRam.CCOMLocalPrg;
                _ValoreLetto = LeggiPacketStruct(ref myRead, _Indirizzo, Convert.ToUInt32(myRead.Length), _Ram_Globale.LenPacket, _Ram_Globale.TimeOUTSeriale, _Ram_Globale.TimeOutIP);

                _BufferIndexRead = 0;

                // A failed first read has already returned false. The count checked below is
                // the one from this second read.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence = Convert.ToByte(myRead[_BufferIndexRead]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Dummy = Convert.ToByte(myRead[_BufferIndexRead + 1]);
                _BufferIndexRead += 2;

                // There are 256 zone records of 4 bytes each, starting at offset 2. Each holds a
                // 16-bit EvacGroups word, one byte packing four two-bit message selectors, and one
                // Silenceble byte.
                for (int i = 0; i < 256; i++)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].EvacGroups = Convert.ToUInt16(myRead[_BufferIndexRead] + myRead[_BufferIndexRead + 1] * 256);
                    byte _Status = 0;
                    // Each two-bit pair is shifted down into bits 0-1, so every selector ranges
                    // 0-3. A byte of 0x1B gives MsgForStdby 3, MsgForAlert 2, MsgForPreActive 1
                    // and MsgForActive 0.
                    if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 2], 0)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                    if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 2], 1)) _Status = AnchiseFunction.SetBit(_Status, 1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForStdby = _Status;
                    _Status = 0;
                    if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 2], 2)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                    if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 2], 3)) _Status = AnchiseFunction.SetBit(_Status, 1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForAlert = _Status;
                    _Status = 0;
                    if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 2], 4)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                    if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 2], 5)) _Status = AnchiseFunction.SetBit(_Status, 1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForPreActive = _Status;
                    _Status = 0;
                    if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 2], 6)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                    if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 2], 7)) _Status = AnchiseFunction.SetBit(_Status, 1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForActive = _Status;
                    // The fourth zone byte is stored whole. Zone i starts at 2 + 4*i, so the last
                    // zone, 255, starts at offset 1022.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Flag.Silenceble = Convert.ToByte(myRead[_BufferIndexRead + 3]);
                    _BufferIndexRead += 4;
                }
                // After the zones, offset 1026 holds two 16-bit words, which leaves the index at
                // 1030.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = Convert.ToUInt16(myRead[_BufferIndexRead] + myRead[_BufferIndexRead + 1] * 256);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy = Convert.ToUInt16(myRead[_BufferIndexRead + 2] + myRead[_BufferIndexRead + 3] * 256);
                _BufferIndexRead += 4;

                // 15 Smart485 records of 20 bytes fill offsets 1030-1329. Each record is ten
                // consecutive little-endian 16-bit values in a fixed field order.
                for (int i = 0; i < 15; i++)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceInGroups = Convert.ToUInt16(myRead[_BufferIndexRead] + myRead[_BufferIndexRead + 1] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDIalerInGroups = Convert.ToUInt16(myRead[_BufferIndexRead + 2] + myRead[_BufferIndexRead + 3] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetInGroups = Convert.ToUInt16(myRead[_BufferIndexRead + 4] + myRead[_BufferIndexRead + 5] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].TestDialerInGroups = Convert.ToUInt16(myRead[_BufferIndexRead + 6] + myRead[_BufferIndexRead + 7] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ExtinguishmentOutGroups = Convert.ToUInt16(myRead[_BufferIndexRead + 8] + myRead[_BufferIndexRead + 9] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceOutGroups = Convert.ToUInt16(myRead[_BufferIndexRead + 10] + myRead[_BufferIndexRead + 11] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDialerOutGroups = Convert.ToUInt16(myRead[_BufferIndexRead + 12] + myRead[_BufferIndexRead + 13] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].DialerOnOutGroups = Convert.ToUInt16(myRead[_BufferIndexRead + 14] + myRead[_BufferIndexRead + 15] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].FaultOutGroups = Convert.ToUInt16(myRead[_BufferIndexRead + 16] + myRead[_BufferIndexRead + 17] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetOutGroups = Convert.ToUInt16(myRead[_BufferIndexRead + 18] + myRead[_BufferIndexRead + 19] * 256);
                    _BufferIndexRead += 20;
                }

                // Four racks of three modules, 44 bytes per module, fill offsets 1330-1857. Module
                // m of rack r starts at 1330 + (r*3 + m)*44, so rack 1 module 2 starts at 1330 +
                // 5*44 = 1550.
                for (int _RackNo = 0; _RackNo < 4; _RackNo++)
                {
                    for (int _ModuleNo = 0; _ModuleNo < 3; _ModuleNo++)
                    {
                        // Each module is built in a new T_CommonLineMicroPrg and is stored into
                        // the node only after all its fields are set.
                        T_CommonLineMicroPrg _M = new T_CommonLineMicroPrg();

                        // The label occupies a fixed 20-byte slot. The index advances by 20
                        // whatever LeggiStringa does, and the remaining 24 bytes are addressed
                        // relative to the new index.
                        LeggiStringa(ref _M.Label, myRead, _BufferIndexRead);
                        _BufferIndexRead += 20;

                        // Byte 1 after the label is not read. The 16-bit values at bytes 2-9 are
                        // little-endian.
                        _M.Mode = myRead[_BufferIndexRead];
                        _M.InputGroups = (UInt16)(myRead[_BufferIndexRead+2] + myRead[_BufferIndexRead+ 3]*256);
                        _M.OutputGroup = (UInt16)(myRead[_BufferIndexRead+4] + myRead[_BufferIndexRead+ 5]*256);
                        _M.OnActionID = (UInt16)(myRead[_BufferIndexRead+6] + myRead[_BufferIndexRead+ 7]*256);
                        _M.OffActionID = (UInt16)(myRead[_BufferIndexRead+8] + myRead[_BufferIndexRead+9]*256);

                        byte _Status = 0;
                        // Byte 10 splits into four two-bit signal fields, each pair masked in
                        // place instead of shifted down. A byte of 0x0C gives SigForStdby 0 and
                        // SigForEW 0x0C, and bits 6-7 set give SigForAll 0xC0.
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 10], 0)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 10], 1)) _Status = AnchiseFunction.SetBit(_Status, 1, true);
                        _M.Output.OutputSignals.ByBit.SigForStdby = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 10], 2)) _Status = AnchiseFunction.SetBit(_Status, 2, true);
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 10], 3)) _Status = AnchiseFunction.SetBit(_Status, 3, true);
                        _M.Output.OutputSignals.ByBit.SigForEW = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 10], 4)) _Status = AnchiseFunction.SetBit(_Status, 4, true);
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 10], 5)) _Status = AnchiseFunction.SetBit(_Status, 5, true);
                        _M.Output.OutputSignals.ByBit.SigForPreal = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 10], 6)) _Status = AnchiseFunction.SetBit(_Status, 6, true);
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 10], 7)) _Status = AnchiseFunction.SetBit(_Status, 7, true);
                        _M.Output.OutputSignals.ByBit.SigForAll = _Status;
                        _Status = 0;
                        // In byte 11, bits 0-1 and bits 2-3 are shifted down into two values of
                        // 0-3, and bits 4 to 7 each give a 0/1 flag.
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 11], 0)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 11], 1)) _Status = AnchiseFunction.SetBit(_Status, 1, true);
                        _M.Flags.PreactiveMode = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 11], 2)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 11], 3)) _Status = AnchiseFunction.SetBit(_Status, 1, true);
                        _M.Flags.OutDisableMode = _Status; _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 11], 4)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.Unlatching = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 11], 5)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.EvaluateAlert = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 11], 6)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.Tacitabile = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 11], 7)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.LogOutActivation = _Status;
                        _Status = 0;
                        // Byte 12 holds eight one-bit flags, starting from bit 0. Byte 13 is not
                        // read.
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 12], 0)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.PostResetFiltered = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 12], 1)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.Filtered = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 12], 2)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.UseVerify = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 12], 3)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.NoSupervision = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 12], 4)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.Inverted = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 12], 5)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.OutputLatched = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 12], 6)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.AlertToSupervise = _Status;
                        _Status = 0;
                        if (AnchiseFunction.IsBitSet(myRead[_BufferIndexRead + 12], 7)) _Status = AnchiseFunction.SetBit(_Status, 0, true);
                        _M.Flags.NoPullup = _Status;
                        // Offsets 14-23 hold two 16-bit values, two single bytes, then two more
                        // 16-bit values, all low byte first.
                        _M.Endurance = (UInt16)(myRead[_BufferIndexRead + 14] + myRead[_BufferIndexRead+15]*256);//2
                        _M.Delay = (UInt16)(myRead[_BufferIndexRead + 16] + myRead[_BufferIndexRead+17]*256);//2
                        _M.FilterTime = myRead[_BufferIndexRead + 18];
                        _M.Verification_OFF_Time = myRead[_BufferIndexRead+19];
                        _M.Verification_Check_time = (UInt16)(myRead[_BufferIndexRead+20] + myRead[_BufferIndexRead+21]*256);//2
                        _M.AssociatedAudioZone = (UInt16)(myRead[_BufferIndexRead+22] + myRead[_BufferIndexRead+23]*256);//2
                        // The finished module goes into Outputs[_ModuleNo] of
                        // LocalSmartLevel[_RackNo], and the index moves on to the next 44-byte
                        // record.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmartLevel[_RackNo].Outputs[_ModuleNo] = _M;
                        _BufferIndexRead += 24;
                    }
                }

                // _Rit starts true and a failed first read has already returned, so only the
                // second read can turn the result false here.
                _Rit &= (_ValoreLetto > 0);

                if (_Rit)
                {
                    // Only Presence 3 starts the extra loaders. Any other value, or a failed
                    // second read, leaves just the data read from memory.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence == 3)
                    {
                        // LeggiCComFtp always runs here, with start 0 and count 255. Each failure
                        // in this chain appends "falseCCom" to ReadWriteByFTP instead of changing
                        // the return value, so callers must inspect that list.
                        if (!LeggiCComFtp(ref _Ram_Globale, 0, 255, Cluster, Panel, false, DaHornetGateway, HornetGateway))         _Ram_Globale.ReadWriteByFTP.Add("falseCCom");
                        // Each later loader runs only while ReadWriteByFTP is empty. The list is
                        // not cleared in this method, so an entry left from before this call also
                        // skips LeggiLanMap, LeggiXmlCamera and LeggiBacnet.
                        if (_Ram_Globale.ReadWriteByFTP.Count == 0)
                        {
                            if (!LeggiLanMap(ref _Ram_Globale, Cluster, Panel))
                            {
                                _Ram_Globale.ReadWriteByFTP.Add("falseCCom");
                            }
                        }
                        // LeggiXmlCamera and then LeggiBacnet follow the same rule, so the first
                        // failure in the chain stops the loaders after it.
                        if (_Ram_Globale.ReadWriteByFTP.Count == 0)         if (!LeggiXmlCamera(ref _Ram_Globale, Convert.ToByte(Cluster), Convert.ToByte(Panel), _DatiGlobali))         _Ram_Globale.ReadWriteByFTP.Add("falseCCom");
                        if (_Ram_Globale.ReadWriteByFTP.Count == 0)         if (!LeggiBacnet(ref _Ram_Globale, _DatiGlobali, false, Convert.ToByte(Cluster), Convert.ToByte(Panel)))   _Ram_Globale.ReadWriteByFTP.Add("falseCCom");

                    }
                }
                // true means both memory reads succeeded. The results of the loaders above are not
                // part of it.
                return _Rit;
            }
            catch (Exception ex)
            {
                // Any exception is shown in a modal message box, which blocks the calling thread
                // until it is dismissed, and is then reported as false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }


        #endregion
    }
}
