/*
 * Reads a communication module's configuration from a panel and decodes it into that panel's entry
 * in the shared RAM image, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom. The channel's panel
 * address, and optionally its cluster, are set first. Then two blocks are read with
 * LeggiPacketStruct: a 44-byte module block and a 1332-byte local block. Each buffer is decoded by
 * advancing a running offset field by field, and multi-byte values are read low byte first. Fields
 * decoded before any exception keep their new values, so a failed call can leave the RAM image
 * partly updated.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;
using NLog;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Cluster and Panel select the RAM image entry that is filled in place. The return value
        /// only reports success: false if the first read yields no data or anything throws,
        /// otherwise whether the second read returned data.
        /// </summary>
        public bool LeggiCCCom(ref AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Everything, including indexing LanCluster[Cluster].Nodo[Panel] with out-of-range
            // values, is under this try, so any failure ends in the message box below rather than
            // propagating.
            try
            {
                // Starts true so that the final result depends only on the second read's length
                // check.
                bool ret = true;
                bool CcomModulePrg = HowManyPanel != 0;
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

                HowManyPanel = (HowManyPanel == 0 ? (byte) 1 : HowManyPanel);

                byte[] RecPacket = new byte[44];
                ASCIIEncoding E = new ASCIIEncoding();
                byte MaxPanel = 0;

                // Through a Hornet gateway, the channel's panel address becomes the Hornet address
                // stored for this node; otherwise it is forced to 0. In both cases it is assigned
                // before the first read is issued.
                if (DaHornetGateway)
                    _myCanale.Panel = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }

                if (HowManyPanel == 255)
                    MaxPanel = 5;
                else
                    MaxPanel = (byte) (FromPanel + HowManyPanel);
                // Without this flag, _myCanale.Cluster keeps whatever value it already held when
                // the reads start.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                Int32 index = 0;
                int lung = 0;
                // The module block's start address comes from the MappaRam enum and is passed to
                // LeggiPacketStruct as an unsigned address.
                index = (int) MappaRam.CCOMModulePrg;
                // The 44-byte buffer matches the block layout decoded below: services at 0-3,
                // evacuation at 4-11, Espa444 at 12-16, WWO and log at 17-19, Smart485 mask at
                // 20-21, two bytes skipped at 22-23, and Ethernet at 24-43. A failed first read
                // returns false before anything is decoded.
                lung = LeggiPacketStruct(ref RecPacket, (uint) index, Convert.ToUInt32(RecPacket.Length), _Ram_Globale.LenPacket,
                    _Ram_Globale.TimeOUTSeriale, _Ram_Globale.TimeOutIP);
                if (lung <= 0) return false;
                /*=======================================
                CCCOM_MODULE_PRG    
                ========================================*/

                int offset = 0;
                // offset advances by each group's width, so each group's position depends on every
                // group before it.
                offset = 0;
                // Bytes 0-3 are copied unchanged into the four service slots.
                for (int i = 0; i < 4; i++)
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Service[i] = RecPacket[offset + i];
                offset += 4;
                // The evacuation IP is little-endian: the byte at offset is the lowest. For
                // example, bytes 192,168,1,10 produce 0x0A01A8C0.
                try
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Address.IP =
                        Convert.ToUInt32(
                            (uint) RecPacket[offset + 3] << 24 |
                            Convert.ToByte(RecPacket[offset + 2]) << 16 |
                            Convert.ToByte(RecPacket[offset + 1]) << 8 |
                            Convert.ToByte(RecPacket[offset]));
                }
                catch (Exception loe)
                {
                } 

                // The port is low byte first, so bytes 0x50,0x00 give 80 and 0x90,0x1F give 8080.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Port =
                    Convert.ToUInt16(RecPacket[offset + 4] + RecPacket[offset + 5] * 256);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Type = RecPacket[offset + 6];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.ZoneNumber = RecPacket[offset + 7];
                // offset moves from 4 to 12, past the 4 IP bytes, 2 port bytes, type and zone
                // number.
                offset += 8;
                // Both Espa444 addresses are stored as the decimal text of a single byte, so byte
                // 7 becomes "7" and byte 0 becomes "0".
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress =
                    Convert.ToString(RecPacket[offset]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress =
                    Convert.ToString(RecPacket[offset + 1]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.BitRate =
                    Convert.ToByte(RecPacket[offset + 2]);
                // Flag byte offset+3, absolute byte 15, is split bit by bit. Each single-bit flag
                // is cleared first, then set to 1 only if its packet bit is set. Bits 0-3 give
                // IsMaster, TBD, DataBit and Stop.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.IsMaster = 0;
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 3], 0))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.IsMaster = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.TBD = 0;
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 3], 1))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.TBD = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.DataBit = 0;
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 3], 2))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.DataBit = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Stop = 0;
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 3], 3))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Stop = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake = 0;
                // Packet bits 4 and 5 become HandShake bits 0 and 1 through SetBit, giving a
                // two-bit value.
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 3], 4))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake =
                        AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake, 0,
                            true);
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 3], 5))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake =
                        AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake, 1,
                            true);
                // Parity is a two-bit value with its bits 0 and 1 taken from packet bits 6 and 7.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity = 0;
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 3], 6))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity =
                        AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity, 0,
                            true);
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 3], 7))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity =
                        AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity, 1,
                            true);

                // Option byte offset+4, absolute byte 16, gives four single-bit options from bits
                // 0-3. Bit 4 is not read, bit 5 gives LangCode, and bits 6-7 give a two-bit
                // SupervisionType. For example, 0xC1 gives AppendZoneLabel 1, the other bit
                // options 0, and SupervisionType 3.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = 0;
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 4], 0))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = 0;
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 4], 1))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = 0;
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 4], 2))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPointAddress = 0;
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 4], 3))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPointAddress = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.LangCode = 0;
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 4], 5))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.LangCode = 1;
                // SupervisionType is cleared before its two bits are applied, so the result is
                // exactly 0-3 from packet bits 6 and 7.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType = 0;
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 4], 6))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType =
                        AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType,
                            0, true);
                if (AnchiseFunction.IsBitSet(RecPacket[offset + 4], 7))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType =
                        AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType,
                            1, true);
                // offset moves from 12 to 17, past the two address bytes, the bit rate, the flag
                // byte and the option byte.
                offset += 5;
                // Bytes 17-19 are copied unchanged as single bytes.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.WWO_Prg.Dummy =
                    Convert.ToByte(RecPacket[offset]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.LogService_Prg.Format =
                    Convert.ToByte(RecPacket[offset + 1]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.LogService_Prg.Rts =
                    Convert.ToByte(RecPacket[offset + 2]);
                offset += 3;
                // The Smart485 address mask is the 16-bit little-endian value in bytes 20-21.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Smart485InPrg.AddressMask =
                    Convert.ToUInt16(RecPacket[offset] + RecPacket[offset + 1] * 256);
                offset += 2;
                offset += 2;
                try
                {
                    // Each Ethernet address is built as ((b3*256 + b2)*256 + b1)*256 + b0. This is
                    // the same low-byte-first order as the evacuation IP. For example, bytes 24-27
                    // = 10,0,0,1 give 16777216 + 10 = 0x0100000A. Netmask, gateway and DNS follow
                    // in bytes 28-31, 32-35 and 36-39.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip =
                        Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(RecPacket[offset + 3] * 256) + RecPacket[offset + 2]) * 256u) + RecPacket[offset + 1]) * 256u) + RecPacket[offset]);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.netmask =
                        Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(RecPacket[offset + 7] * 256) + RecPacket[offset + 6]) * 256u) + RecPacket[offset + 5]) * 256u) + RecPacket[offset + 4]);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.gateway =
                        Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(RecPacket[offset + 11] * 256) + RecPacket[offset + 10]) * 256u) + RecPacket[offset + 9]) * 256u) + RecPacket[offset + 8]);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.dns =
                        Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(RecPacket[offset + 15] * 256) + RecPacket[offset + 14]) * 256u) + RecPacket[offset + 13]) * 256u) + RecPacket[offset + 12]);
                }
                catch (Exception exip)
                {
                   
                }

                // The two ports take bytes 40-41 and 42-43. Byte 43 is the last byte of the
                // 44-byte buffer.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.com_port =
                    Convert.ToUInt16(RecPacket[offset + 16] + RecPacket[offset + 17] * 256);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.web_port =
                    Convert.ToUInt16(RecPacket[offset + 18] + RecPacket[offset + 19] * 256);

                //' Aggiorno il CCCOM_LOCAL_PRG
                RecPacket = new byte[1332];
                // The local block is read into a fresh 1332-byte buffer. Its length is not checked
                // before decoding; it only affects the return value at the end.
                index = (int) MappaRam.CCOMLocalPrg;
                lung = LeggiPacketStruct(ref RecPacket, (uint) index, Convert.ToUInt32(RecPacket.Length), _Ram_Globale.LenPacket,
                    _Ram_Globale.TimeOUTSeriale, _Ram_Globale.TimeOutIP);
                // The first two bytes hold Presence and Dummy, so the zone records start at offset
                // 2.
                offset = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence = Convert.ToByte(RecPacket[offset]);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Dummy =
                    Convert.ToByte(RecPacket[offset + 1]);
                offset += 2;
                // There are 256 zone records of 4 bytes each, so offset runs from 2 to 1026. Each
                // record holds a 16-bit group mask, a byte of four packed two-bit message
                // selectors, and a silence byte.
                for (int j = 0; j < 256; j++)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[j].EvacGroups =
                        Convert.ToUInt16(RecPacket[offset] + RecPacket[offset + 1] * 256);
                    // Out is rebuilt from two packet bits for each of the four messages: bits 0-1
                    // standby, 2-3 alert, 4-5 pre-active, 6-7 active. For example, 0xE4 gives
                    // standby 0, alert 1, pre-active 2 and active 3.
                    byte Out = 0;
                    if (AnchiseFunction.IsBitSet(RecPacket[offset + 2], 0))
                        Out = AnchiseFunction.SetBit(Out, 0, true);
                    if (AnchiseFunction.IsBitSet(RecPacket[offset + 2], 1))
                        Out = AnchiseFunction.SetBit(Out, 1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[j].Message.MsgForStdby =
                        Out;
                    // Out is reset before each message, so bits from the previous two-bit value
                    // never carry into the next one.
                    Out = 0;
                    if (AnchiseFunction.IsBitSet(RecPacket[offset + 2], 2))
                        Out = AnchiseFunction.SetBit(Out, 0, true);
                    if (AnchiseFunction.IsBitSet(RecPacket[offset + 2], 3))
                        Out = AnchiseFunction.SetBit(Out, 1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[j].Message.MsgForAlert = Out;
                    Out = 0;
                    if (AnchiseFunction.IsBitSet(RecPacket[offset + 2], 4))
                        Out = AnchiseFunction.SetBit(Out, 0, true);
                    if (AnchiseFunction.IsBitSet(RecPacket[offset + 2], 5))
                        Out = AnchiseFunction.SetBit(Out, 1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[j].Message.MsgForPreActive =
                        Out;
                    Out = 0;
                    if (AnchiseFunction.IsBitSet(RecPacket[offset + 2], 6))
                        Out = AnchiseFunction.SetBit(Out, 0, true);
                    if (AnchiseFunction.IsBitSet(RecPacket[offset + 2], 7))
                        Out = AnchiseFunction.SetBit(Out, 1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[j].Message.MsgForActive =
                        Out;
                    // Silenceble takes the whole fourth byte, not a single bit.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[j].Flag.Silenceble =
                        Convert.ToByte(RecPacket[offset + 3]);
                    offset += 4;
                }

                // After the zone loop, offset is 1026. EndMsgGroups is bytes 1026-1027 and Dummy
                // is bytes 1028-1029, both little-endian.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups =
                    Convert.ToUInt16(RecPacket[offset] + RecPacket[offset + 1] * 256);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy =
                    Convert.ToUInt16(RecPacket[offset + 2] + RecPacket[offset + 3] * 256);
                offset += 4;
                // There are 15 Smart485 group records of 20 bytes each, covering bytes 1030-1329.
                // Each holds ten little-endian 16-bit group masks, four input masks then six
                // output masks, in the order assigned below. The last two of the buffer's 1332
                // bytes are not decoded.
                for (int i = 0; i < 15; i++)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i]
                        .SilenceInGroups = Convert.ToUInt16(RecPacket[offset] + RecPacket[offset + 1] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i]
                        .OffDIalerInGroups = Convert.ToUInt16(RecPacket[offset + 2] + RecPacket[offset + 3] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i]
                        .ResetInGroups = Convert.ToUInt16(RecPacket[offset + 4] + RecPacket[offset + 5] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i]
                        .TestDialerInGroups = Convert.ToUInt16(RecPacket[offset + 6] + RecPacket[offset + 7] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i]
                        .ExtinguishmentOutGroups = Convert.ToUInt16(RecPacket[offset + 8] + RecPacket[offset + 9] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i]
                        .SilenceOutGroups = Convert.ToUInt16(RecPacket[offset + 10] + RecPacket[offset + 11] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i]
                        .OffDialerOutGroups = Convert.ToUInt16(RecPacket[offset + 12] + RecPacket[offset + 13] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i]
                        .DialerOnOutGroups = Convert.ToUInt16(RecPacket[offset + 14] + RecPacket[offset + 15] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i]
                        .FaultOutGroups = Convert.ToUInt16(RecPacket[offset + 16] + RecPacket[offset + 17] * 256);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i]
                        .ResetOutGroups = Convert.ToUInt16(RecPacket[offset + 18] + RecPacket[offset + 19] * 256);

                    // Each record is exactly ten 2-byte fields, so offset reaches 1330 after the
                    // fifteenth.
                    offset += 20;
                }

                // The first read has already been checked, so this second read's length decides
                // the result.
                ret &= lung > 0;

                // ret is true only when the first read succeeded, since a failure returned early,
                // and the second read returned a positive length.
                return ret;
            }
            catch (Exception exm)
            {
                // The exception text is shown in a message box and the call reports false. RAM
                // fields and _myCanale values already written are not rolled back.
                MessageBox.Show(exm.Message);
                return false;
            }


        }
    }

}
