/*
 * Decodes the raw configuration block read from the panel into the T_LanPrg structure passed by
 * reference. BuffToStruct walks the byte array at fixed offsets. It builds multi-byte numbers
 * little-endian (lowest byte first), copies fixed-length text fields byte by byte and splits
 * packed flag bytes into separate fields with AnchiseFunction.IsBitSet and SetBit. The layout runs
 * in this order: network settings, service credentials, a 32-entry address book, 100 action rules,
 * a time-zone table, Espa444 settings, a remote evacuation target and 256 evacuation zones. It
 * ends with two 16-bit words at offsets 9400–9403.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.IO.Ports;
using System.Text;


/// <summary>
/// Gestione della comunicazione con la centrale installatore
/// </summary>
namespace PanelAnchise
{
    //----------------------------------------------
    //------------ installatore --------------------
    //----------------------------------------------
    public partial class AnchiseComm
    {

        /// <summary>
        /// FromPanel must hold at least 9404 bytes, and every array inside LanPrg (MAC, user,
        /// Recipient, Key, EvacZonePrg and so on) must already be allocated at its full length,
        /// because the method only writes into them. Fields are assigned straight into the caller's
        /// struct. If a read outside the try block throws, the struct is left partly updated.
        /// </summary>
        public void BuffToStruct(byte[] FromPanel,ref T_LanPrg LanPrg)
        {
            #region[Buffer To Struct]

            // Four bytes, least significant first, are folded by repeated multiply-by-256. For
            // example bytes 0..3 = 192,168,1,10 give ((10*256+1)*256+168)*256+192 = 167880896,
            // which is 0x0A01A8C0. Gateway, DNS, refresh timers and MaskIP use the same pattern at
            // their own offsets.
            LanPrg.LanConfig.ip = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(FromPanel[3] * 256) + FromPanel[2]) * 256) + FromPanel[1]) * 256) + FromPanel[0]);
            LanPrg.LanConfig.subnet_mask = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(FromPanel[7] * 256) + FromPanel[6]) * 256) + FromPanel[5]) * 256) + FromPanel[4]);
            LanPrg.LanConfig.gateway = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(FromPanel[11] * 256) + FromPanel[10]) * 256) + FromPanel[9]) * 256) + FromPanel[8]);
            LanPrg.LanConfig.dns = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(FromPanel[15] * 256) + FromPanel[14]) * 256) + FromPanel[13]) * 256) + FromPanel[12]);
            // 16-bit values are also little-endian: low byte first, high byte times 256. For
            // example bytes 187,1 give 187+256 = 443.
            LanPrg.LanConfig.com_port = Convert.ToUInt16(FromPanel[16] + (FromPanel[17] * 256));
            LanPrg.LanConfig.web_port = Convert.ToUInt16(FromPanel[18] + (FromPanel[19] * 256));
            LanPrg.LanConfig.ssl_port = Convert.ToUInt16(FromPanel[20] + (FromPanel[21] * 256));
            // The six MAC bytes are copied in buffer order without any reordering.
            LanPrg.LanConfig.MAC[0] = FromPanel[22];
            LanPrg.LanConfig.MAC[1] = FromPanel[23];
            LanPrg.LanConfig.MAC[2] = FromPanel[24];
            LanPrg.LanConfig.MAC[3] = FromPanel[25];
            LanPrg.LanConfig.MAC[4] = FromPanel[26];
            LanPrg.LanConfig.MAC[5] = FromPanel[27];
            LanPrg.LanConfig.TBD = FromPanel[28];
            LanPrg.LanConfig.Regulator = FromPanel[29];
            LanPrg.LanConfig.Flags = FromPanel[30];


            // User and password are fixed 50-byte fields (32..81 and 82..131), copied as raw
            // bytes. No string decoding or terminator handling happens here.
            for (int i = 0; i < 50; i++)
            {
                LanPrg.LanServices.auth.user[i] = FromPanel[i + 32];

            }
            for (int i = 0; i < 50; i++)
            {
                LanPrg.LanServices.auth.pass[i] = FromPanel[i + 82];

            }
            // The SMTP port sits at 132–133. The text fields smtp, user, pass, sender and subject
            // follow back to back from 134 up to 533.
            LanPrg.LanServices.email.smtp_port = Convert.ToUInt16(FromPanel[132] + (FromPanel[133] * 256));
            for (int i = 0; i < 100; i++)
            {
                LanPrg.LanServices.email.smtp[i] = FromPanel[i + 134];
            }
            for (int i = 0; i < 100; i++)
            {
                LanPrg.LanServices.email.user[i] = FromPanel[i + 234];
            }
            for (int i = 0; i < 50; i++)
            {
                LanPrg.LanServices.email.pass[i] = FromPanel[i + 334];
            }
            for (int i = 0; i < 100; i++)
            {
                LanPrg.LanServices.email.sender[i] = FromPanel[i + 384];
            }
            for (int i = 0; i < 50; i++)
            {
                LanPrg.LanServices.email.subject[i] = FromPanel[i + 484];
            }
            // The raw byte is cast straight to the enum type, so a value with no named member is
            // stored as is, without any check.
            LanPrg.LanServices.email.ssl = (T_SSL_Mode)FromPanel[534];
            LanPrg.LanServices.email.auth = (T_AutenticationMode)FromPanel[535];
            // The DDNS refresh value occupies 536–539. The domain (100 bytes), user (50) and pass
            // (50) fields then run from 540 to 739.
            LanPrg.LanServices.ddns.refresh = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(FromPanel[539] * 256) + FromPanel[538]) * 256) + FromPanel[537]) * 256) + FromPanel[536]);
            for (int i = 0; i < 100; i++)
            {
                LanPrg.LanServices.ddns.domain[i] = FromPanel[i + 540];
            }
            for (int i = 0; i < 50; i++)
            {
                LanPrg.LanServices.ddns.user[i] = FromPanel[i + 640];
            }
            for (int i = 0; i < 50; i++)
            {
                LanPrg.LanServices.ddns.pass[i] = FromPanel[i + 690];
            }
            // The NTP refresh value starts at 744, and the 100-byte NTP server name follows at
            // 748–847.
            LanPrg.LanServices.ddns.proto = (ddns_proto_t)FromPanel[740];
            LanPrg.LanServices.ntp.refresh = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(FromPanel[747] * 256) + FromPanel[746]) * 256) + FromPanel[745]) * 256) + FromPanel[744]);
            for (int i = 0; i < 100; i++)
            {
                LanPrg.LanServices.ntp.server[i] = FromPanel[i + 748];
            }
            LanPrg.LanServices.SIAFlag.SIAFlags = FromPanel[848];
            LanPrg.LanServices.SIAFlag.SIA_type = FromPanel[849];
            // The SIA period is little-endian at 850–851, after the two single-byte SIA fields at
            // 848 and 849.
            LanPrg.LanServices.SIAFlag.Period = Convert.ToUInt16(FromPanel[851] * 256 + FromPanel[850]);
            // There are 32 recipient records of 144 bytes from offset 852, ending at 5460. Within
            // a record: Tipo at +0, Address at +1..+100, CodCliente at +101..+106, BackupByDialIdx
            // at +107, Port at +108..+109, Encryption at +110 and Key at +111..+142. For example
            // recipient 1 starts at 996.
            for (int i = 0; i < 32; i++)
            {
                LanPrg.AddressBook.Recipient[i].Tipo = FromPanel[852 + (i * 144)];
                for (int k = 0; k < 100; k++)
                {
                    LanPrg.AddressBook.Recipient[i].Address[k] = FromPanel[k + 853 + (i * 144)];
                }
                // A Tipo of 0 makes the method zero the remaining fields instead of reading them.
                // Address is still copied from the buffer before this test.
                if (LanPrg.AddressBook.Recipient[i].Tipo == 0)
                {
                    LanPrg.AddressBook.Recipient[i].Port = 0;
                    for (int k = 0; k < 32; k++)
                        LanPrg.AddressBook.Recipient[i].Key[k] = 0;
                    for (int k = 0; k < 6; k++)
                        LanPrg.AddressBook.Recipient[i].CodCliente[k] = 0;
                    LanPrg.AddressBook.Recipient[i].Encryption = 0;
                    LanPrg.AddressBook.Recipient[i].BackupByDialIdx = 0;
                }
                else
                {
                    for (int k = 0; k < 6; k++)
                    {
                        LanPrg.AddressBook.Recipient[i].CodCliente[k] = FromPanel[k + 953 + (i * 144)];
                    }
                    LanPrg.AddressBook.Recipient[i].BackupByDialIdx = FromPanel[959 + (i * 144)];
                    // The recipient port is little-endian, with its high byte at record offset
                    // +109.
                    LanPrg.AddressBook.Recipient[i].Port = Convert.ToUInt16((FromPanel[961 + (i * 144)] * 256) + FromPanel[960 + (i * 144)]);
                    LanPrg.AddressBook.Recipient[i].Encryption = FromPanel[962 + (i * 144)];
                    for (int k = 0; k < 32; k++)
                    {
                        LanPrg.AddressBook.Recipient[i].Key[k] = FromPanel[k + 963 + (i * 144)];
                    }
                }
            }

            // There are 100 action records of 28 bytes from 5460, ending at 8260. For example lt =
            // 2 starts at 5516, so its MaskIP comes from 5516–5519 and its FromZone from
            // 5520–5521. Fields are read up to record offset +24.
            for (int lt = 0; lt < 100; lt++)
            {
                LanPrg.LanActionPrg[lt].MaskIP = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(FromPanel[5463 + (lt * 28)] * 256) + FromPanel[5462 + (lt * 28)]) * 256) + FromPanel[5461 + (lt * 28)]) * 256) + FromPanel[5460 + (lt * 28)]);
                LanPrg.LanActionPrg[lt].BodyAction.FromZone = Convert.ToUInt16((FromPanel[5465 + (lt * 28)] * 256) + FromPanel[5464 + (lt * 28)]);
                LanPrg.LanActionPrg[lt].BodyAction.ToZone = Convert.ToUInt16((FromPanel[5467 + (lt * 28)] * 256) + FromPanel[5466 + (lt * 28)]);
                LanPrg.LanActionPrg[lt].BodyAction.FromEvent = FromPanel[5468 + (lt * 28)];
                LanPrg.LanActionPrg[lt].BodyAction.ToEvent = FromPanel[5469 + (lt * 28)];
                LanPrg.LanActionPrg[lt].BodyAction.FromPoint = FromPanel[5470 + (lt * 28)];
                LanPrg.LanActionPrg[lt].BodyAction.ToPoint = FromPanel[5471 + (lt * 28)];
                LanPrg.LanActionPrg[lt].BodyAction.Block = FromPanel[5472 + (lt * 28)];
                LanPrg.LanActionPrg[lt].BodyAction.Cluster = FromPanel[5473 + (lt * 28)];
                LanPrg.LanActionPrg[lt].BodyAction.Panel = FromPanel[5474 + (lt * 28)];
                LanPrg.LanActionPrg[lt].Camera.camera = FromPanel[5475 + (lt * 28)];
                LanPrg.LanActionPrg[lt].Camera.preset1 = FromPanel[5476 + (lt * 28)];
                LanPrg.LanActionPrg[lt].Camera.preset2 = FromPanel[5477 + (lt * 28)];
                LanPrg.LanActionPrg[lt].Attach = FromPanel[5478 + (lt * 28)];
                LanPrg.LanActionPrg[lt].BodyIdx = FromPanel[5479 + (lt * 28)];
                // The four event-code bytes sit at record offsets +20..+23, with Flags at +24.
                LanPrg.LanActionPrg[lt].BodyAction.CodiceEvento[0] = FromPanel[5480 + (lt * 28)];
                LanPrg.LanActionPrg[lt].BodyAction.CodiceEvento[1] = FromPanel[5481 + (lt * 28)];
                LanPrg.LanActionPrg[lt].BodyAction.CodiceEvento[2] = FromPanel[5482 + (lt * 28)];
                LanPrg.LanActionPrg[lt].BodyAction.CodiceEvento[3] = FromPanel[5483 + (lt * 28)];
                LanPrg.LanActionPrg[lt].BodyAction.Flags = FromPanel[5484 + (lt * 28)];
            }
            // The time-zone table is 100 raw bytes at 8260–8359.
            for (int i = 0; i < 100; i++)
            {
                LanPrg.TimeZone[i] = FromPanel[i + 8260];

            }

            // Each Espa444 address is a single byte decoded as one ASCII character. ASCIIEncoding
            // turns a byte above 127 into '?'.
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            string EspaAddress = asciiEncoding.GetString(FromPanel, 8360, 1);
            LanPrg.Espa444.MyAddress = EspaAddress;
            EspaAddress = asciiEncoding.GetString(FromPanel, 8361, 1);
            LanPrg.Espa444.PagerAddress = EspaAddress;
            LanPrg.Espa444.Port = Convert.ToByte(FromPanel[8362]);
            LanPrg.Espa444.BitRate = Convert.ToByte(FromPanel[8363]);
            // Every flag field is cleared before its bit test, so a value left in the ref struct
            // from an earlier decode does not survive when the bit is clear.
            LanPrg.Espa444.Flag.IsMaster = 0;
            if (AnchiseFunction.IsBitSet(FromPanel[8364], 0)) LanPrg.Espa444.Flag.IsMaster = 1;
            LanPrg.Espa444.Flag.TBD = 0;
            if (AnchiseFunction.IsBitSet(FromPanel[8364], 1)) LanPrg.Espa444.Flag.TBD = 1;
            LanPrg.Espa444.Flag.DataBit = 0;
            if (AnchiseFunction.IsBitSet(FromPanel[8364], 2)) LanPrg.Espa444.Flag.DataBit = 1;
            LanPrg.Espa444.Flag.Stop = 0;
            if (AnchiseFunction.IsBitSet(FromPanel[8364], 3)) LanPrg.Espa444.Flag.Stop = 1;
            LanPrg.Espa444.Flag.HandShake = 0;
            // Bits 4–5 of byte 8364 form a two-bit HandShake value, and bits 6–7 form Parity. For
            // example 0x30 gives HandShake 3, and 0x50 gives HandShake 1 and Parity 1.
            if (AnchiseFunction.IsBitSet(FromPanel[8364], 4)) LanPrg.Espa444.Flag.HandShake = AnchiseFunction.SetBit(LanPrg.Espa444.Flag.HandShake, 0, true);
            if (AnchiseFunction.IsBitSet(FromPanel[8364], 5)) LanPrg.Espa444.Flag.HandShake = AnchiseFunction.SetBit(LanPrg.Espa444.Flag.HandShake, 1, true);
            LanPrg.Espa444.Flag.Parity = 0;
            if (AnchiseFunction.IsBitSet(FromPanel[8364], 6)) LanPrg.Espa444.Flag.Parity = AnchiseFunction.SetBit(LanPrg.Espa444.Flag.Parity, 0, true);
            if (AnchiseFunction.IsBitSet(FromPanel[8364], 7)) LanPrg.Espa444.Flag.Parity = AnchiseFunction.SetBit(LanPrg.Espa444.Flag.Parity, 1, true);
            // Byte 8365 holds the option bits: 0–3 are single flags, bit 5 is LangCode, and bits
            // 6–7 form the two-bit SupervisionType.
            LanPrg.Espa444.Option.AppendZoneLabel = 0;
            if (AnchiseFunction.IsBitSet(FromPanel[8365], 0)) LanPrg.Espa444.Option.AppendZoneLabel = 1;
            LanPrg.Espa444.Option.AppendPanelLabel = 0;
            if (AnchiseFunction.IsBitSet(FromPanel[8365], 1)) LanPrg.Espa444.Option.AppendPanelLabel = 1;
            LanPrg.Espa444.Option.DiscardEventLabel = 0;
            if (AnchiseFunction.IsBitSet(FromPanel[8365], 2)) LanPrg.Espa444.Option.DiscardEventLabel = 1;
            LanPrg.Espa444.Option.AppendPointAddress = 0;
            if (AnchiseFunction.IsBitSet(FromPanel[8365], 3)) LanPrg.Espa444.Option.AppendPointAddress = 1;
            LanPrg.Espa444.Option.LangCode = 0;
            if (AnchiseFunction.IsBitSet(FromPanel[8365], 5)) LanPrg.Espa444.Option.LangCode = 1;
            LanPrg.Espa444.Option.SupervisionType = 0;
            if (AnchiseFunction.IsBitSet(FromPanel[8365], 6)) LanPrg.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(LanPrg.Espa444.Option.SupervisionType, 0, true);
            if (AnchiseFunction.IsBitSet(FromPanel[8365], 7)) LanPrg.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(LanPrg.Espa444.Option.SupervisionType, 1, true);
            // Future is the little-endian word at 8366–8367, which closes the Espa444 block.
            LanPrg.Espa444.Future = Convert.ToUInt16((FromPanel[8367] * 256) + FromPanel[8366]);
            // The remote evacuation block is 8 bytes: IP at +0..+3, port at +4..+5, then Type and
            // ZoneNumber. It ends at 8376, where the zone table begins.
            const int RemoteOffset = 8368;
            LanPrg.RemoteEvacPrg.IP = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(FromPanel[3 + RemoteOffset] * 256) + FromPanel[2 + RemoteOffset]) * 256) + FromPanel[1 + RemoteOffset]) * 256) + FromPanel[RemoteOffset]);
            LanPrg.RemoteEvacPrg.Port = Convert.ToUInt16((FromPanel[5 + RemoteOffset] * 256) + FromPanel[4 + RemoteOffset]);
            LanPrg.RemoteEvacPrg.Type = Convert.ToByte(FromPanel[6 + RemoteOffset]);
            LanPrg.RemoteEvacPrg.ZoneNumber = Convert.ToByte(FromPanel[7 + RemoteOffset]);
            // Idx is a running cursor that advances 4 bytes per zone. After all 256 zones it
            // reaches 8376 + 1024 = 9400, where the two trailing words are read.
            int Idx = 8376;
            try
            {
                // Each zone record is 4 bytes: EvacGroups little-endian at +0..+1, a byte of four
                // packed two-bit message selectors at +2, and Silenceble at +3.
                for (int i=0;i<256;i++)
                {
                    LanPrg.EvacPrg.EvacZonePrg[i].EvacGroups = Convert.ToUInt16((FromPanel[Idx + 1]*256) + FromPanel[Idx+0]);
                    // Each pair of bits in byte +2 becomes a value from 0 to 3. For example 0xE4
                    // (11100100) gives Stdby 0, Alert 1, PreActive 2 and Active 3.
                    byte Msg = 0;
                    if (AnchiseFunction.IsBitSet(FromPanel[Idx + 2], 0)) Msg = AnchiseFunction.SetBit(Msg, 0, true);
                    if (AnchiseFunction.IsBitSet(FromPanel[Idx + 2], 1)) Msg = AnchiseFunction.SetBit(Msg, 1, true);
                    LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForStdby = Msg;
                    Msg = 0;
                    if (AnchiseFunction.IsBitSet(FromPanel[Idx + 2], 2)) Msg = AnchiseFunction.SetBit(Msg, 0, true);
                    if (AnchiseFunction.IsBitSet(FromPanel[Idx + 2], 3)) Msg = AnchiseFunction.SetBit(Msg, 1, true);
                    LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForAlert = Msg;
                    Msg = 0;
                    if (AnchiseFunction.IsBitSet(FromPanel[Idx + 2], 4)) Msg = AnchiseFunction.SetBit(Msg, 0, true);
                    if (AnchiseFunction.IsBitSet(FromPanel[Idx + 2], 5)) Msg = AnchiseFunction.SetBit(Msg, 1, true);
                    LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForPreActive = Msg;
                    Msg = 0;
                    if (AnchiseFunction.IsBitSet(FromPanel[Idx + 2], 6)) Msg = AnchiseFunction.SetBit(Msg, 0, true);
                    if (AnchiseFunction.IsBitSet(FromPanel[Idx + 2], 7)) Msg = AnchiseFunction.SetBit(Msg, 1, true);
                    LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForActive = Msg;
                    // Silenceble takes the whole byte, not a single bit.
                    LanPrg.EvacPrg.EvacZonePrg[i].Flag.Silenceble = Convert.ToByte(FromPanel[Idx + 3]);
                    Idx = Idx + 4;
                }
            }
            catch (Exception)
            {

            }
            // Any exception in the zone loop is swallowed. In that case the remaining zones keep
            // their previous contents and Idx stays at the start of the zone where the loop
            // stopped, so these two words are read from that position instead of from 9400.
            LanPrg.EvacPrg.EndMsgGroups = Convert.ToUInt16((FromPanel[Idx + 1] * 256) + FromPanel[Idx + 0]);
            LanPrg.EvacPrg.Dummy = Convert.ToUInt16((FromPanel[Idx + 3] * 256) + FromPanel[Idx + 2]);
        }


        #endregion
    }
}
