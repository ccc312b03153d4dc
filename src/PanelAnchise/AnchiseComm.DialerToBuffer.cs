/*
 * Builds the dial-module programming block of one panel as a flat byte array and writes it to the
 * panel's dialer program area in one packet. ScriviDialer picks the buffer size and layout from
 * the node's model string and, for the PRAESIDIA models, from the program map version. It fills a
 * short header with the board serial number and enrolled flag, then passes the buffer to one of
 * three StructToBuff overloads, chosen by the type of dialer record given. Each overload copies
 * its record field by field at fixed byte offsets, with multi-byte numbers low byte first, and
 * repacks option bits into the panel's bit layout. ScriviDialer also points the shared _myCanale
 * channel at the target before the write, and reports success when ScriviPacketStruct returns a
 * positive value.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Net.NetworkInformation;
using System.Linq.Expressions;
using static PanelAnchise.AnchiseGeneral;
using PanelAnchise;
using static PanelAnchise.AnchiseFunction;
using System.Security.Policy;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Returns true only when ScriviPacketStruct reports a positive result for the single
        /// packet. Size and layout by model: "PRAESIDIA" and "PRAESIDIA-ULTRA" get 4072 bytes with
        /// the T_RemoteDialPrg layout, or 7616 bytes with the Dial4G layout when the map version of
        /// Repeater[0] is 12 or more. Any other model gets 4027 bytes with the compact layout.
        /// </summary>
        public bool ScriviDialer(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            AssegnaLabel(1, 30, Cluster, Panel, _SP_RAM, 0);
            byte[] _Buf = new byte[4072];
            // Any model other than "PRAESIDIA" drops to 4027 bytes, the size of the compact layout
            // whose last written byte is index 4026. The next check restores 4072 for
            // "PRAESIDIA-ULTRA", so the order of these two checks matters.
            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                _Buf = new byte[4027];
            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
            {
                _Buf = new byte[4072];
            }
            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
            {
                // Map version 12 and above uses the larger Dial4G record, whose layout ends at
                // index 7615; the version is read from Repeater[0] of the node.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12)
                    _Buf = new byte[7616];
            }
            bool riuscito = true;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            int MAX = 0;
            if (DaHornetGateway)
            {
                // _myCanale is state shared by the class, so the address set here applies to this
                // send and stays in place for later ones until changed; without the gateway the
                // panel address is 0.
                _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
            }
            else
            {
                _myCanale.Panel = 0;
            }
            // When false, _myCanale.Cluster keeps the value left by an earlier call, so the packet
            // goes to that cluster rather than to Cluster.
            if (CambiaClusterCanele)
                _myCanale.Cluster = Cluster;
            if (HowManyPanel == 255)
            {
                MAX = 1;
            }
            else
            {
                MAX = (byte)(FromPanel + HowManyPanel);
            }
            // Start address of the dialer program area; the whole buffer is written from there in
            // one packet.
            uint Mappa = MappaRam.DialModulePrg;
            int indexBuff = 0;
            // PRAESIDIA header: bytes 0-3 hold the board serial number as AddressUiToByte lays it
            // out, and byte 6 holds the enrolled flag. The other header bytes before the record's
            // start offset stay zero.
            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
            {
                byte[] Tempbuff = new byte[4];
                AnchiseFunction.AddressUiToByte(ref Tempbuff, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.SerialNumber);
                for (byte i = 0; i < Tempbuff.Length; i++)
                    _Buf[i] = Tempbuff[i];
                _Buf[indexBuff + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.BoardCfg_Flags.Enrolled;
                indexBuff += 8;
                // Map versions below 12 use the T_RemoteDialPrg overload, whose offsets assume a
                // 12-byte header.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12)
                    StructToBuff(ref _Buf, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer);
                else
                {
                    // The 4G board's serial and enrolled flag overwrite the ones just written from
                    // Dialer, so bytes 0-3 and 6 describe Dialer4G. Resetting indexBuff puts the
                    // flag back at byte 6 rather than 14.
                    indexBuff = 0;
                    Tempbuff = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref Tempbuff, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer4G.BoardCfg.SerialNumber);
                    for (byte j = 0; j < Tempbuff.Length; j++)
                        _Buf[j] = Tempbuff[j];
                    _Buf[indexBuff + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled;
                    indexBuff += 8;
                    // The Dial4G overload starts its record at byte 9, right after this header.
                    StructToBuff(ref _Buf, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer4G);
                }
            }
            else
            {
                // Compact layout: the enrolled flag is byte 0 and the record begins at byte 4, so
                // bytes 1-3 stay zero.
                _Buf[indexBuff] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Enrolled;
                StructToBuff(ref _Buf, _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact);
            }
            // The length passed is the full buffer size, so every byte is sent, including the ones
            // the packers never touch, which are zero in this freshly allocated array.
            // Convert.ToUInt16 holds because the largest size, 7616, is below 65536.
            riuscito &= ScriviPacketStruct(_Buf, Mappa, Convert.ToUInt16(_Buf.Length)) > 0;
            return riuscito;
        }
        /// <summary>
        /// Packs the compact dialer record into a buffer of at least 4027 bytes, starting at byte
        /// 4. Sections sit at fixed offsets: 32 numbers of 72 bytes from 4, 32 actions of 28 bytes
        /// from 2308, and 10 SMS commands of 21 bytes from 3204. GSM starts at 3515, GPRS at 3521,
        /// options at 4016, and the channel byte is at 4026. Any exception, such as a buffer
        /// shorter than these offsets or an array field shorter than the counts copied, ends
        /// packing silently and leaves the rest of the buffer as it was.
        /// </summary>
        public void StructToBuff(ref byte[] FromPanel, AnchiseGeneral.T_RemoteDialCompactPrg DialPrg)
        {
            try
            {
                int indexBuff = 0;
                indexBuff += 4;
                //NumTel
                for (int i = 0; i < 32; i++)
                {
                    // SupervisionTime is stored low byte first at +0 and +1; for example 300
                    // (0x012C) gives 0x2C then 0x01.
                    FromPanel[indexBuff] = Convert.ToByte(DialPrg.NumTel[i].SupervisionTime & 0x00FF);
                    FromPanel[indexBuff + 1] = Convert.ToByte((DialPrg.NumTel[i].SupervisionTime & 0xFF00) >> 8);
                    for (int j = 0; j < 6; j++)
                    {
                        FromPanel[j + indexBuff + 2] = DialPrg.NumTel[i].CodCliente[j];
                    }
                    FromPanel[8 + indexBuff] = DialPrg.NumTel[i].Tipo;
                    for (int j = 0; j < 20; j++)
                    {
                        FromPanel[9 + indexBuff + j] = DialPrg.NumTel[i].Numero[j];
                    }
                    FromPanel[29 + indexBuff] = DialPrg.NumTel[i].ActionOnRecognized;
                    // Byte +30 packs channel into bit 0 and backupSMS into bit 1, each source
                    // tested only at its bit 0. Assigning 1 here replaces the whole byte before
                    // bit 1 may be added.
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.channel, 0))
                        FromPanel[30 + indexBuff] = 1;
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.backupSMS, 0))
                        FromPanel[30 + indexBuff] = AnchiseFunction.SetBit(FromPanel[30 + indexBuff], 1, true);
                    FromPanel[31 + indexBuff] = DialPrg.NumTel[i].SIA_Mode;
                    // The IP value goes out low byte first in bytes +32 to +35; 0x0A000001 gives
                    // 0x01, 0x00, 0x00, 0x0A.
                    FromPanel[indexBuff + 32] = Convert.ToByte((DialPrg.NumTel[i].IP) % 256);
                    FromPanel[1 + indexBuff + 32] = Convert.ToByte(((DialPrg.NumTel[i].IP) >> 8) % 256);
                    FromPanel[2 + indexBuff + 32] = Convert.ToByte(((DialPrg.NumTel[i].IP) >> 16) % 256);
                    FromPanel[3 + indexBuff + 32] = Convert.ToByte(((DialPrg.NumTel[i].IP) >> 24) % 256);
                    // Port in bytes +36 and +37, low byte first: 8080 gives 8080 % 256 = 144, then
                    // 8080 / 256 = 31.
                    FromPanel[36 + indexBuff] = Convert.ToByte((DialPrg.NumTel[i].Port) % 256);
                    FromPanel[37 + indexBuff] = Convert.ToByte((DialPrg.NumTel[i].Port) / 256);
                    for (int j = 0; j < 32; j++)
                    {
                        FromPanel[j + 38 + indexBuff] = DialPrg.NumTel[i].Key[j];
                    }
                    FromPanel[70 + indexBuff] = DialPrg.NumTel[i].Encryption;
                    FromPanel[71 + indexBuff] = DialPrg.NumTel[i].SIAFlags;
                    // Each number entry is 72 bytes, so 32 entries end at 4 + 2304 = 2308.
                    indexBuff += 72;
                }
                // Sets the action table start explicitly to the same 2308 the loop reaches, so the
                // table position is fixed by this constant.
                indexBuff = 72 * 32 + 4;
                //Action
                for (int i = 0; i < 32; i++)
                {
                    // MaskNumeri is split into four bytes, least significant first, at +0 to +3.
                    FromPanel[indexBuff] = Convert.ToByte((DialPrg.Action[i].MaskNumeri) & 0x000000FF);
                    FromPanel[indexBuff + 1] = Convert.ToByte(((DialPrg.Action[i].MaskNumeri) & 0x0000FF00) >> 8);
                    FromPanel[indexBuff + 2] = Convert.ToByte(((DialPrg.Action[i].MaskNumeri) & 0x00FF0000) >> 16);
                    FromPanel[indexBuff + 3] = Convert.ToByte(((DialPrg.Action[i].MaskNumeri) & 0xFF000000) >> 24);
                    FromPanel[indexBuff + 4] = Convert.ToByte(DialPrg.Action[i].BodyAction.FromZone & 0x00FF);
                    FromPanel[indexBuff + 5] = Convert.ToByte((DialPrg.Action[i].BodyAction.FromZone & 0xFF00) >> 8);
                    FromPanel[indexBuff + 6] = Convert.ToByte(DialPrg.Action[i].BodyAction.ToZone & 0x00FF);
                    FromPanel[indexBuff + 7] = Convert.ToByte((DialPrg.Action[i].BodyAction.ToZone & 0xFF00) >> 8);
                    // Zone bounds above are 16-bit, low byte first. Event, point, block, cluster
                    // and panel are single bytes at +8 to +14, followed by 4 event-code bytes at
                    // +15 and 4 voice-message bytes at +19.
                    FromPanel[indexBuff + 8] = DialPrg.Action[i].BodyAction.FromEvent;
                    FromPanel[indexBuff + 9] = DialPrg.Action[i].BodyAction.ToEvent;
                    FromPanel[indexBuff + 10] = DialPrg.Action[i].BodyAction.FromPoint;
                    FromPanel[indexBuff + 11] = DialPrg.Action[i].BodyAction.ToPoint;
                    FromPanel[indexBuff + 12] = DialPrg.Action[i].BodyAction.Block;
                    FromPanel[indexBuff + 13] = DialPrg.Action[i].BodyAction.Cluster;
                    FromPanel[indexBuff + 14] = DialPrg.Action[i].BodyAction.Panel;
                    for (int j = 0; j < 4; j++)
                    {
                        FromPanel[indexBuff + 15 + j] = DialPrg.Action[i].BodyAction.CodiceEvento[j];
                    }
                    for (int j = 0; j < 4; j++)
                    {
                        FromPanel[indexBuff + 19 + j] = DialPrg.Action[i].MessaggiVocali[j];
                    }
                    FromPanel[indexBuff + 23] = DialPrg.Action[i].IdxSms;
                    FromPanel[indexBuff + 24] = DialPrg.Action[i].BodyAction.Flags;
                    // Each action slot is 28 bytes, but only +0 to +24 are written; +25 to +27
                    // keep their previous content.
                    indexBuff += 28;
                }
                // 4 + 2304 + 896 = 3204, the start of the SMS command table.
                indexBuff = (72 * 32) + (32 * 28) + 4;
                //SmsCmdx
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 20; j++)
                    {
                        FromPanel[indexBuff + j] = DialPrg.SmsCmdx[i].Text[j];
                    }
                    FromPanel[indexBuff + 20] = DialPrg.SmsCmdx[i].Action;
                    // Each entry is 20 text bytes and then the action byte, 21 in all; ten entries
                    // end at 3414, and bytes 3414 to 3514 are not written here.
                    indexBuff += 21;
                }
                // GSM block fixed at 3515: six single-byte settings up to 3520.
                indexBuff = 3515;
                //Gsm
                FromPanel[indexBuff] = DialPrg.Gsm.VolumeIn;
                FromPanel[indexBuff + 1] = DialPrg.Gsm.VolumeOut;
                FromPanel[indexBuff + 2] = DialPrg.Gsm.VolumeBalance;
                FromPanel[indexBuff + 3] = DialPrg.Gsm.NumSmsRedirect;
                FromPanel[indexBuff + 4] = DialPrg.Gsm.CreditThreshold;
                FromPanel[indexBuff + 5] = DialPrg.Gsm.CreditCheckPeriod;
                //GPRS
                indexBuff = 3521;
                // GPRS strings are copied as fixed-width byte arrays: APN name, user and password
                // of 30 bytes each from 3521, then greeting 30, port 6, domain 100, user name 16,
                // cloud URLs 220 and SIA key 32, ending at 4014.
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[indexBuff + i] = DialPrg.GPRS.APN_Name[i];
                }
                indexBuff += 30;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[indexBuff + i] = DialPrg.GPRS.User_APN[i];
                }
                indexBuff += 30;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[indexBuff + i] = DialPrg.GPRS.Pass_APN[i];
                }
                indexBuff += 30;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[indexBuff + i] = DialPrg.GPRS.Greeting[i];
                }
                indexBuff += 30;
                for (int i = 0; i < 6; i++)
                {
                    FromPanel[indexBuff + i] = DialPrg.GPRS.Port[i];
                }
                indexBuff += 6;
                for (int i = 0; i < 100; i++)
                {
                    FromPanel[indexBuff + i] = DialPrg.GPRS.DomainName[i];
                }
                indexBuff += 100;
                for (int i = 0; i < 16; i++)
                {
                    FromPanel[indexBuff + i] = DialPrg.GPRS.UserName[i];
                }
                indexBuff += 16;
                for (int i = 0; i < 220; i++)
                {
                    FromPanel[indexBuff + i] = DialPrg.GPRS.URLs_Cloud[i];
                }
                indexBuff += 220;
                for (int i = 0; i < 32; i++)
                {
                    FromPanel[indexBuff + i] = DialPrg.GPRS.SIA_Key[i];
                }
                indexBuff += 32;
                // SIA_ModeAES is the last GPRS byte, at 4015, right before the options block.
                FromPanel[indexBuff] = DialPrg.GPRS.SIA_ModeAES;
                // Options at 4016: DelayMissingPSTN low byte first, then five one-byte settings up
                // to 4022.
                indexBuff = 4016;
                //Opzioni
                FromPanel[indexBuff] = Convert.ToByte(DialPrg.Options.DelayMissingPSTN & 0x00FF);
                FromPanel[indexBuff + 1] = Convert.ToByte((DialPrg.Options.DelayMissingPSTN & 0xFF00) >> 8);
                FromPanel[indexBuff + 2] = DialPrg.Options.CallAttempts;
                FromPanel[indexBuff + 3] = DialPrg.Options.RepeatMessage;
                FromPanel[indexBuff + 4] = DialPrg.Options.VolumeVoce;
                FromPanel[indexBuff + 5] = DialPrg.Options.VolumeDTMF;
                FromPanel[indexBuff + 6] = DialPrg.Options.VolumeToniIngPSTN;
                FromPanel[indexBuff + 7] = 0;
                FromPanel[indexBuff + 8] = 0;
                // Flags bits 0-7 map one to one into byte 4023, and bits 8-10 into bits 0-2 of
                // byte 4024; higher bits are dropped. For Flags = 0x105, 4023 becomes 0x05 and
                // 4024 becomes 0x01.
                if ((DialPrg.Options.Flags & 0x001) != 0) FromPanel[indexBuff + 7] |= 0x01;
                if ((DialPrg.Options.Flags & 0x002) != 0) FromPanel[indexBuff + 7] |= 0x02;
                if ((DialPrg.Options.Flags & 0x004) != 0) FromPanel[indexBuff + 7] |= 0x04;
                if ((DialPrg.Options.Flags & 0x008) != 0) FromPanel[indexBuff + 7] |= 0x08;
                if ((DialPrg.Options.Flags & 0x010) != 0) FromPanel[indexBuff + 7] |= 0x10;
                if ((DialPrg.Options.Flags & 0x020) != 0) FromPanel[indexBuff + 7] |= 0x20;
                if ((DialPrg.Options.Flags & 0x040) != 0) FromPanel[indexBuff + 7] |= 0x40;
                if ((DialPrg.Options.Flags & 0x080) != 0) FromPanel[indexBuff + 7] |= 0x80;
                if ((DialPrg.Options.Flags & 0x100) != 0) FromPanel[indexBuff + 8] |= 0x01;
                if ((DialPrg.Options.Flags & 0x200) != 0) FromPanel[indexBuff + 8] |= 0x02;
                if ((DialPrg.Options.Flags & 0x400) != 0) FromPanel[indexBuff + 8] |= 0x04;
                // Channel byte at 4026, the last byte of a 4027-byte buffer: bit 0 IP, bit 1 GPRS,
                // bit 2 GSM, bit 3 PSTN, each taken from bit 0 of its field. IP is assigned rather
                // than OR-ed, so when set it replaces the byte's previous content.
                indexBuff = 4026;
                //Canali
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.IP, 0))
                    FromPanel[indexBuff] = 1;
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.GPRS, 0))
                    FromPanel[indexBuff] = AnchiseFunction.SetBit(FromPanel[indexBuff], 1, true);
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.GSM, 0))
                    FromPanel[indexBuff] = AnchiseFunction.SetBit(FromPanel[indexBuff], 2, true);
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.PSTN, 0))
                    FromPanel[indexBuff] = AnchiseFunction.SetBit(FromPanel[indexBuff], 3, true);
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Packs the Dial4G record into a buffer of at least 7616 bytes, starting at byte 9. Unlike
        /// the other overloads, offsets are running totals, so changing any section size shifts all
        /// later ones. Layout: 115 labels of 20 bytes from 9, 15 numbers of 146 bytes from 2312,
        /// 100 actions of 28 bytes from 4504, 10 SMS commands from 7304, GSM at 7514, GPRS from
        /// 7516 and options from 7606 to 7615. Exceptions end packing silently, as in the compact
        /// overload.
        /// </summary>
        public void StructToBuff(ref byte[] FromPanel, AnchiseGeneral.T_RemoteDial4GPrg DialPrg)
        {
            try
            {
                int indexBuff = 0;
                indexBuff += 9;
                //NumTel
                for (int i = 0; i < 15; i++)
                {
                    // ScriviStringa writes each label at indexBuff in a 20-byte slot; the 15
                    // number labels and then 100 action labels fill bytes 9 to 2308.
                    ScriviStringa(DialPrg.NumTel[i].Label, ref FromPanel, indexBuff);
                    indexBuff += 20;
                }
                for (int i = 0; i < 100; i++)
                {
                    ScriviStringa(DialPrg.ActionLabel[i], ref FromPanel, indexBuff);
                    indexBuff += 20;
                }
                // Skips bytes 2309 to 2311, which this method does not write, so the number table
                // starts at 2312.
                indexBuff += 3;
                for (int i = 0; i < 15; i++)
                {
                    for (int j = 0; j < 100; j++)
                    {
                        // Each number entry holds 100 bytes of number, 6 of customer code at +100,
                        // type at +106 and ActionOnRecognized at +107. Two option bytes follow at
                        // +108 and +109, then supervision time at +110, a 32-byte key at +112 and
                        // the port at +144, 146 bytes in all.
                        FromPanel[indexBuff + j] = DialPrg.NumTel[i].Numero[j];
                    }
                    for (int j = 0; j < 6; j++)
                    {
                        FromPanel[100 + indexBuff + j] = DialPrg.NumTel[i].CodCliente[j];
                    }
                    FromPanel[106 + indexBuff] = DialPrg.NumTel[i].Tipo;
                    FromPanel[107 + indexBuff] = DialPrg.NumTel[i].ActionOnRecognized;
                    // Byte +108 is built with SetBit on its existing content, so it depends on the
                    // buffer starting at zero. Each option field is tested at the bit index given
                    // (ZoneSet 0, PointSet 1, BlockSet 2, up to PanelLabel 6) and copied to the
                    // same output bit; SIA_SendMac is read at bit 0 and placed at bit 7.
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_ZoneSet, 0))
                        FromPanel[108 + indexBuff] = AnchiseFunction.SetBit(FromPanel[108 + indexBuff], 0, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_PointSet, 1))
                        FromPanel[108 + indexBuff] = AnchiseFunction.SetBit(FromPanel[108 + indexBuff], 1, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_BlockSet, 2))
                        FromPanel[108 + indexBuff] = AnchiseFunction.SetBit(FromPanel[108 + indexBuff], 2, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_EventLabel, 3))
                        FromPanel[108 + indexBuff] = AnchiseFunction.SetBit(FromPanel[108 + indexBuff], 3, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_PointLabel, 4))
                        FromPanel[108 + indexBuff] = AnchiseFunction.SetBit(FromPanel[108 + indexBuff], 4, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_ZoneLabel, 5))
                        FromPanel[108 + indexBuff] = AnchiseFunction.SetBit(FromPanel[108 + indexBuff], 5, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_PanelLabel, 6))
                        FromPanel[108 + indexBuff] = AnchiseFunction.SetBit(FromPanel[108 + indexBuff], 6, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_SendMac, 0))
                        FromPanel[108 + indexBuff] = AnchiseFunction.SetBit(FromPanel[108 + indexBuff], 7, true);
                    // Byte +109: SIA_ModeAes bits 0-1 go to bits 0-1, SIA_Type bits 0-2 to bits
                    // 2-4, LanBackup to bit 6 and canale to bit 7, and bit 5 is never set. For
                    // SIA_Type = 5, bits 2 and 4 are set, giving 0x14.
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_ModeAes, 0))
                        FromPanel[109 + indexBuff] = AnchiseFunction.SetBit(FromPanel[109 + indexBuff], 0, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_ModeAes, 1))
                        FromPanel[109 + indexBuff] = AnchiseFunction.SetBit(FromPanel[109 + indexBuff], 1, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_Type, 0))
                        FromPanel[109 + indexBuff] = AnchiseFunction.SetBit(FromPanel[109 + indexBuff], 2, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_Type, 1))
                        FromPanel[109 + indexBuff] = AnchiseFunction.SetBit(FromPanel[109 + indexBuff], 3, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.SIA_Type, 2))
                        FromPanel[109 + indexBuff] = AnchiseFunction.SetBit(FromPanel[109 + indexBuff], 4, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.LanBackup, 0))
                        FromPanel[109 + indexBuff] = AnchiseFunction.SetBit(FromPanel[109 + indexBuff], 6, true);
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.canale, 0))
                        FromPanel[109 + indexBuff] = AnchiseFunction.SetBit(FromPanel[109 + indexBuff], 7, true);
                    FromPanel[indexBuff + 110] = Convert.ToByte(DialPrg.NumTel[i].SupervisionTime & 0x00FF);
                    FromPanel[indexBuff + 111] = Convert.ToByte((DialPrg.NumTel[i].SupervisionTime & 0xFF00) >> 8);
                    for (int j = 0; j < 32; j++)
                    {
                        FromPanel[112 + indexBuff + j] = DialPrg.NumTel[i].Key[j];
                    }
                    FromPanel[indexBuff + 144] = Convert.ToByte((DialPrg.NumTel[i].Port) & 0x00FF);
                    FromPanel[indexBuff + 145] = Convert.ToByte(((DialPrg.NumTel[i].Port) & 0xFF00) >> 8);
                    indexBuff += 146;
                }
                // The two bytes after the number table, 4502 and 4503, are skipped, which puts the
                // action table at 4504.
                indexBuff += 2;
                //Action
                for (int i = 0; i < 100; i++)
                {
                    // Same 28-byte action entry as in the compact layout, but with 100 entries.
                    FromPanel[indexBuff] = Convert.ToByte((DialPrg.Action[i].MaskNumeri) & 0x000000FF);
                    FromPanel[indexBuff + 1] = Convert.ToByte(((DialPrg.Action[i].MaskNumeri) & 0x0000FF00) >> 8);
                    FromPanel[indexBuff + 2] = Convert.ToByte(((DialPrg.Action[i].MaskNumeri) & 0x00FF0000) >> 16);
                    FromPanel[indexBuff + 3] = Convert.ToByte(((DialPrg.Action[i].MaskNumeri) & 0xFF000000) >> 24);
                    FromPanel[indexBuff + 4] = Convert.ToByte(DialPrg.Action[i].BodyAction.FromZone & 0x00FF);
                    FromPanel[indexBuff + 5] = Convert.ToByte((DialPrg.Action[i].BodyAction.FromZone & 0xFF00) >> 8);
                    FromPanel[indexBuff + 6] = Convert.ToByte(DialPrg.Action[i].BodyAction.ToZone & 0x00FF);
                    FromPanel[indexBuff + 7] = Convert.ToByte((DialPrg.Action[i].BodyAction.ToZone & 0xFF00) >> 8);
                    FromPanel[indexBuff + 8] = DialPrg.Action[i].BodyAction.FromEvent;
                    FromPanel[indexBuff + 9] = DialPrg.Action[i].BodyAction.ToEvent;
                    FromPanel[indexBuff + 10] = DialPrg.Action[i].BodyAction.FromPoint;
                    FromPanel[indexBuff + 11] = DialPrg.Action[i].BodyAction.ToPoint;
                    FromPanel[indexBuff + 12] = DialPrg.Action[i].BodyAction.Block;
                    FromPanel[indexBuff + 13] = DialPrg.Action[i].BodyAction.Cluster;
                    FromPanel[indexBuff + 14] = DialPrg.Action[i].BodyAction.Panel;
                    for (int j = 0; j < 4; j++)
                    {
                        FromPanel[indexBuff + 15 + j] = DialPrg.Action[i].BodyAction.CodiceEvento[j];
                    }
                    for (int j = 0; j < 4; j++)
                    {
                        FromPanel[indexBuff + 19 + j] = DialPrg.Action[i].MessaggiVocali[j];
                    }
                    FromPanel[indexBuff + 23] = DialPrg.Action[i].IdxSms;
                    FromPanel[indexBuff + 24] = DialPrg.Action[i].BodyAction.Flags;
                    // 100 actions of 28 bytes end at 7304, where the SMS command table follows
                    // with no gap.
                    indexBuff += 28;
                }
                //SmsCmdx
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 20; j++)
                    {
                        FromPanel[indexBuff + j] = DialPrg.SmsCmdx[i].Text[j];
                    }
                    FromPanel[indexBuff + 20] = DialPrg.SmsCmdx[i].Action;
                    indexBuff += 21;
                }
                //GSM
                FromPanel[indexBuff] = DialPrg.Gsm.VolumeIn;
                // This layout sends only the two GSM volumes, VolumeIn at 7514 and VolumeOut at
                // 7515.
                FromPanel[indexBuff + 1] = DialPrg.Gsm.VolumeOut;
                indexBuff += 2;
                //GPRS
                for (int i = 0; i < 30; i++)
                {
                    // Three 30-byte GPRS strings (APN name, user and password) fill 7516 to 7605.
                    FromPanel[indexBuff + i] = DialPrg.GPRS.APN_Name[i];
                }
                indexBuff += 30;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[indexBuff + i] = DialPrg.GPRS.User_APN[i];
                }
                indexBuff += 30;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[indexBuff + i] = DialPrg.GPRS.Pass_APN[i];
                }
                indexBuff += 30;
                //OPZIONI
                FromPanel[indexBuff] = Convert.ToByte(DialPrg.Options.DelayMissingPSTN & 0x00FF);
                FromPanel[indexBuff + 1] = Convert.ToByte((DialPrg.Options.DelayMissingPSTN & 0xFF00) >> 8);
                FromPanel[indexBuff + 2] = Convert.ToByte(DialPrg.Options.DelayFaultGsm & 0x00FF);
                FromPanel[indexBuff + 3] = Convert.ToByte((DialPrg.Options.DelayFaultGsm & 0xFF00) >> 8);
                FromPanel[indexBuff + 4] = DialPrg.Options.CallAttempts;
                FromPanel[indexBuff + 5] = DialPrg.Options.RepeatMessage;
                FromPanel[indexBuff + 6] = DialPrg.Options.VolumeVoce;
                FromPanel[indexBuff + 7] = DialPrg.Options.VolumeDTMF;
                FromPanel[indexBuff + 8] = DialPrg.Options.VolumeToniIngPSTN;
                FromPanel[indexBuff + 9] = 0;
                // Only Flags bits 0-6 are carried into byte 7615; higher flag bits are not sent.
                if ((DialPrg.Options.Flags & 0x001) != 0) FromPanel[indexBuff + 9] |= 0x01;
                if ((DialPrg.Options.Flags & 0x002) != 0) FromPanel[indexBuff + 9] |= 0x02;
                if ((DialPrg.Options.Flags & 0x004) != 0) FromPanel[indexBuff + 9] |= 0x04;
                if ((DialPrg.Options.Flags & 0x008) != 0) FromPanel[indexBuff + 9] |= 0x08;
                if ((DialPrg.Options.Flags & 0x010) != 0) FromPanel[indexBuff + 9] |= 0x10;
                if ((DialPrg.Options.Flags & 0x020) != 0) FromPanel[indexBuff + 9] |= 0x20;
                if ((DialPrg.Options.Flags & 0x040) != 0) FromPanel[indexBuff + 9] |= 0x40;
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Packs the T_RemoteDialPrg record used by PRAESIDIA panels with map versions below 12
        /// into a buffer of at least 4072 bytes. Offsets are the record's own positions plus the
        /// 12-byte header: 15 numbers of 29 bytes from 12, the GSM fault delay at 447, 100 actions
        /// from 448, 10 SMS commands from 3248, GSM at 3559 and options at 4060. Options are
        /// written before GSM, but the two ranges do not overlap, so the order has no effect.
        /// Exceptions end packing silently.
        /// </summary>
        public void StructToBuff(ref byte[] FromPanel, AnchiseGeneral.T_RemoteDialPrg DialPrg)
        {
            try
            {
                int indexBuff = 0;
                indexBuff += 12;
                //NumTel
                for (int i = 0; i < 15; i++)
                {
                    for (int j = 0; j < 20; j++)
                    {
                        // Each number entry is 29 bytes: 20 of number and 6 of customer code, then
                        // type, ActionOnRecognized and the Opzioni byte copied unchanged.
                        FromPanel[indexBuff + j] = DialPrg.NumTel[i].Numero[j];
                    }
                    for (int j = 0; j < 6; j++)
                    {
                        FromPanel[20 + indexBuff + j] = DialPrg.NumTel[i].CodCliente[j];
                    }
                    FromPanel[26 + indexBuff] = DialPrg.NumTel[i].Tipo;
                    FromPanel[27 + indexBuff] = DialPrg.NumTel[i].ActionOnRecognized;
                    FromPanel[28 + indexBuff] = DialPrg.NumTel[i].Opzioni;
                    indexBuff += 29;
                }
                // RitardoGuastoGSM takes the single byte right after the 15 entries, at 12 + 435 =
                // 447.
                FromPanel[indexBuff] = DialPrg.RitardoGuastoGSM;
                // 435 + 1 + 12 = 448, the first byte of the action table.
                indexBuff = (29 * 15) + 1 + 12;
                //Action
                for (int i = 0; i < 100; i++)
                {
                    FromPanel[indexBuff] = Convert.ToByte((DialPrg.Action[i].MaskNumeri) & 0x000000FF);
                    FromPanel[indexBuff + 1] = Convert.ToByte(((DialPrg.Action[i].MaskNumeri) & 0x0000FF00) >> 8);
                    FromPanel[indexBuff + 2] = Convert.ToByte(((DialPrg.Action[i].MaskNumeri) & 0x00FF0000) >> 16);
                    FromPanel[indexBuff + 3] = Convert.ToByte(((DialPrg.Action[i].MaskNumeri) & 0xFF000000) >> 24);
                    FromPanel[indexBuff + 4] = Convert.ToByte(DialPrg.Action[i].BodyAction.FromZone & 0x00FF);
                    FromPanel[indexBuff + 5] = Convert.ToByte((DialPrg.Action[i].BodyAction.FromZone & 0xFF00) >> 8);
                    FromPanel[indexBuff + 6] = Convert.ToByte(DialPrg.Action[i].BodyAction.ToZone & 0x00FF);
                    FromPanel[indexBuff + 7] = Convert.ToByte((DialPrg.Action[i].BodyAction.ToZone & 0xFF00) >> 8);
                    FromPanel[indexBuff + 8] = DialPrg.Action[i].BodyAction.FromEvent;
                    FromPanel[indexBuff + 9] = DialPrg.Action[i].BodyAction.ToEvent;
                    FromPanel[indexBuff + 10] = DialPrg.Action[i].BodyAction.FromPoint;
                    FromPanel[indexBuff + 11] = DialPrg.Action[i].BodyAction.ToPoint;
                    FromPanel[indexBuff + 12] = DialPrg.Action[i].BodyAction.Block;
                    FromPanel[indexBuff + 13] = DialPrg.Action[i].BodyAction.Cluster;
                    FromPanel[indexBuff + 14] = DialPrg.Action[i].BodyAction.Panel;
                    for (int j = 0; j < 4; j++)
                    {
                        FromPanel[indexBuff + 15 + j] = DialPrg.Action[i].BodyAction.CodiceEvento[j];
                    }
                    for (int j = 0; j < 4; j++)
                    {
                        FromPanel[indexBuff + 19 + j] = DialPrg.Action[i].MessaggiVocali[j];
                    }
                    FromPanel[indexBuff + 23] = DialPrg.Action[i].IdxSms;
                    FromPanel[indexBuff + 24] = DialPrg.Action[i].BodyAction.Flags;
                    indexBuff += 28;
                }
                // 435 + 1 + 2800 + 12 = 3248; ten 21-byte SMS commands fill bytes up to 3457.
                indexBuff = (29 * 15) + 1 + (100 * 28) + 12;
                //SmsCmdx
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 20; j++)
                    {
                        FromPanel[indexBuff + j] = DialPrg.SmsCmdx[i].Text[j];
                    }
                    FromPanel[indexBuff + 20] = DialPrg.SmsCmdx[i].Action;
                    indexBuff += 21;
                }
                // 4048 plus the 12-byte header gives 4060. The options run to the flag bytes at
                // 4067 and 4068, leaving 4069 to 4071 unwritten.
                indexBuff = 4048;
                //Opzioni
                indexBuff += 12;
                FromPanel[indexBuff] = Convert.ToByte(DialPrg.Options.DelayMissingPSTN & 0x00FF);
                FromPanel[indexBuff + 1] = Convert.ToByte((DialPrg.Options.DelayMissingPSTN & 0xFF00) >> 8);
                FromPanel[indexBuff + 2] = DialPrg.Options.CallAttempts;
                FromPanel[indexBuff + 3] = DialPrg.Options.RepeatMessage;
                FromPanel[indexBuff + 4] = DialPrg.Options.VolumeVoce;
                FromPanel[indexBuff + 5] = DialPrg.Options.VolumeDTMF;
                FromPanel[indexBuff + 6] = DialPrg.Options.VolumeToniIngPSTN;
                FromPanel[indexBuff + 7] = 0;
                FromPanel[indexBuff + 8] = 0;
                // Same split as the compact layout: Flags bits 0-7 go to byte 4067 and bits 8-10
                // to bits 0-2 of byte 4068.
                if ((DialPrg.Options.Flags & 0x001) != 0) FromPanel[indexBuff + 7] |= 0x01;
                if ((DialPrg.Options.Flags & 0x002) != 0) FromPanel[indexBuff + 7] |= 0x02;
                if ((DialPrg.Options.Flags & 0x004) != 0) FromPanel[indexBuff + 7] |= 0x04;
                if ((DialPrg.Options.Flags & 0x008) != 0) FromPanel[indexBuff + 7] |= 0x08;
                if ((DialPrg.Options.Flags & 0x010) != 0) FromPanel[indexBuff + 7] |= 0x10;
                if ((DialPrg.Options.Flags & 0x020) != 0) FromPanel[indexBuff + 7] |= 0x20;
                if ((DialPrg.Options.Flags & 0x040) != 0) FromPanel[indexBuff + 7] |= 0x40;
                if ((DialPrg.Options.Flags & 0x080) != 0) FromPanel[indexBuff + 7] |= 0x80;
                if ((DialPrg.Options.Flags & 0x100) != 0) FromPanel[indexBuff + 8] |= 0x01;
                if ((DialPrg.Options.Flags & 0x200) != 0) FromPanel[indexBuff + 8] |= 0x02;
                if ((DialPrg.Options.Flags & 0x400) != 0) FromPanel[indexBuff + 8] |= 0x04;
                // 3547 plus the header gives 3559; six GSM bytes fill 3559 to 3564.
                indexBuff = 3547;
                //Gsm
                indexBuff += 12;
                FromPanel[indexBuff] = DialPrg.Gsm.VolumeIn;
                FromPanel[indexBuff + 1] = DialPrg.Gsm.VolumeOut;
                FromPanel[indexBuff + 2] = DialPrg.Gsm.VolumeBalance;
                FromPanel[indexBuff + 3] = DialPrg.Gsm.NumSmsRedirect;
                FromPanel[indexBuff + 4] = DialPrg.Gsm.CreditThreshold;
                FromPanel[indexBuff + 5] = DialPrg.Gsm.CreditCheckPeriod;
            }
            catch (Exception exc)
            {
            }
        }
    }
}
