/*
 * Converts the LAN module's programming between the T_LanPrg record held in the RAM image and the
 * flat byte layout stored in panel memory, and moves the map files that go with it over FTP.
 * StructToBuff packs the record at fixed offsets, with multi-byte integers stored low byte first.
 * LeggiLan and ScriviLan wrap that layout in 9412-byte packets whose first 8 bytes carry the board
 * serial number and enrolled flag. Both methods point _myCanale at the target before any transfer.
 * Afterwards they run the map step only when the channel is not Cloud and ReadWriteByFTP is still
 * empty. ScriviLanMap uploads icons and a generated map.xml to the panel's address and records
 * each failure as a string entry in ReadWriteByFTP. That entry then stops later calls from running
 * the map step.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using System.Web.Configuration;
using System.Net;
using System.Xml.Linq;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Fills FromPanel from LanPrg at fixed offsets and writes nothing else. The last bytes
        /// written are 9400..9403, so the array must hold at least 9404 bytes, which is the size
        /// ScriviLan allocates. Gap bytes that are never written, such as 31 and 741..743, keep
        /// whatever the array already held. Convert.ToByte throws OverflowException when a quotient
        /// exceeds 255; for example, a port of 70000 gives 70000/256 = 273. ScriviLan catches that
        /// exception and returns false.
        /// </summary>
        public void StructToBuff(ref byte[] FromPanel, T_LanPrg LanPrg)
        {
            // Stored low byte first: an ip value of 0x0101A8C0 becomes C0 A8 01 01 in bytes 0..3.
            // The mask, gateway and dns fields follow at 4..7, 8..11 and 12..15.
            FromPanel[0] = Convert.ToByte(LanPrg.LanConfig.ip % 256);
            FromPanel[1] = Convert.ToByte((LanPrg.LanConfig.ip >> 8) % 256);
            FromPanel[2] = Convert.ToByte((LanPrg.LanConfig.ip >> 16) % 256);
            FromPanel[3] = Convert.ToByte((LanPrg.LanConfig.ip >> 24) % 256);
            FromPanel[4] = Convert.ToByte(LanPrg.LanConfig.subnet_mask % 256);
            FromPanel[5] = Convert.ToByte((LanPrg.LanConfig.subnet_mask >> 8) % 256);
            FromPanel[6] = Convert.ToByte((LanPrg.LanConfig.subnet_mask >> 16) % 256);
            FromPanel[7] = Convert.ToByte((LanPrg.LanConfig.subnet_mask >> 24) % 256);
            FromPanel[8] = Convert.ToByte(LanPrg.LanConfig.gateway % 256);
            FromPanel[9] = Convert.ToByte((LanPrg.LanConfig.gateway >> 8) % 256);
            FromPanel[10] = Convert.ToByte((LanPrg.LanConfig.gateway >> 16) % 256);
            FromPanel[11] = Convert.ToByte((LanPrg.LanConfig.gateway >> 24) % 256);
            FromPanel[12] = Convert.ToByte(LanPrg.LanConfig.dns % 256);
            FromPanel[13] = Convert.ToByte((LanPrg.LanConfig.dns >> 8) % 256);
            FromPanel[14] = Convert.ToByte((LanPrg.LanConfig.dns >> 16) % 256);
            FromPanel[15] = Convert.ToByte((LanPrg.LanConfig.dns >> 24) % 256);
            // The 16-bit ports are split with /256 for the high byte and %256 for the low byte, so
            // 8080 (0x1F90) puts 0x90 in byte 16 and 0x1F in byte 17. The statement order does not
            // affect the layout.
            FromPanel[17] = Convert.ToByte(LanPrg.LanConfig.com_port / 256);
            FromPanel[16] = Convert.ToByte(LanPrg.LanConfig.com_port % 256);
            FromPanel[19] = Convert.ToByte(LanPrg.LanConfig.web_port / 256);
            FromPanel[18] = Convert.ToByte(LanPrg.LanConfig.web_port % 256);
            FromPanel[21] = Convert.ToByte(LanPrg.LanConfig.ssl_port / 256);
            FromPanel[20] = Convert.ToByte(LanPrg.LanConfig.ssl_port % 256);
            // The MAC occupies bytes 22..27 and needs at least 6 entries, otherwise indexing
            // throws.
            FromPanel[22] = LanPrg.LanConfig.MAC[0];
            FromPanel[23] = LanPrg.LanConfig.MAC[1];
            FromPanel[24] = LanPrg.LanConfig.MAC[2];
            FromPanel[25] = LanPrg.LanConfig.MAC[3];
            FromPanel[26] = LanPrg.LanConfig.MAC[4];
            FromPanel[27] = LanPrg.LanConfig.MAC[5];
            FromPanel[28] = LanPrg.LanConfig.TBD;
            FromPanel[29] = LanPrg.LanConfig.Regulator;
            FromPanel[30] = LanPrg.LanConfig.Flags;
            // servizi email e ddns
            for (int i = 0;i<50;i++)
            {
                // Credentials occupy bytes 32..81, and byte 31 is skipped. Each fixed-length field
                // is copied in full, so the source arrays must be at least as long as the loop
                // count, otherwise IndexOutOfRangeException aborts the pack.
                FromPanel[i + 32] = LanPrg.LanServices.auth.user[i];
            }

            for (int i = 0; i < 50; i++)
            {
                // The password occupies bytes 82..131.
                FromPanel[i + 82] = LanPrg.LanServices.auth.pass[i];
            }

            // The SMTP port is stored low byte first at 132..133.
            FromPanel[133] = Convert.ToByte(LanPrg.LanServices.email.smtp_port / 256);
            FromPanel[132] = Convert.ToByte(LanPrg.LanServices.email.smtp_port % 256);

            for (int i = 0; i < 100; i++)
            {
                // The SMTP server occupies 100 bytes, 134..233.
                FromPanel[i + 134] = LanPrg.LanServices.email.smtp[i];
            }


            for (int i = 0; i < 100; i++)
            {
                // The mail user occupies bytes 234..333.
                FromPanel[i + 234] = LanPrg.LanServices.email.user[i];
            }

            for (int i = 0; i < 50; i++)
            {
                // The mail password occupies bytes 334..383.
                FromPanel[i + 334] = LanPrg.LanServices.email.pass[i];
            }

            for (int i = 0; i < 100; i++)
            {
                // The sender occupies bytes 384..483.
                FromPanel[i + 384] = LanPrg.LanServices.email.sender[i];
            }

            for (int i = 0; i < 50; i++)
            {
                // The subject occupies bytes 484..533.
                FromPanel[i + 484] = LanPrg.LanServices.email.subject[i];
            }

            // ssl and auth take one byte each; a value above 255 makes Convert.ToByte throw.
            FromPanel[534] = Convert.ToByte(LanPrg.LanServices.email.ssl);
            FromPanel[535] = Convert.ToByte(LanPrg.LanServices.email.auth);
            // The DDNS refresh value is 32-bit, low byte first, at 536..539.
            FromPanel[536] = Convert.ToByte(LanPrg.LanServices.ddns.refresh % 256);
            FromPanel[537] = Convert.ToByte((LanPrg.LanServices.ddns.refresh >> 8) % 256);
            FromPanel[538] = Convert.ToByte((LanPrg.LanServices.ddns.refresh >> 16) % 256);
            FromPanel[539] = Convert.ToByte((LanPrg.LanServices.ddns.refresh >> 24) % 256);

            for (int i = 0; i < 100; i++)
            {
                // The domain occupies bytes 540..639.
                FromPanel[i + 540] = LanPrg.LanServices.ddns.domain[i];
            }

            for (int i = 0; i < 50; i++)
            {
                // The DDNS user occupies bytes 640..689.
                FromPanel[i + 640] = LanPrg.LanServices.ddns.user[i];
            }

            for (int i = 0; i < 50; i++)
            {
                // The DDNS password occupies bytes 690..739.
                FromPanel[i + 690] = LanPrg.LanServices.ddns.pass[i];
            }

            // The proto byte sits at 740. The NTP refresh starts at 744, leaving 741..743
            // unwritten.
            FromPanel[740] = Convert.ToByte(LanPrg.LanServices.ddns.proto);
            FromPanel[744] = Convert.ToByte(LanPrg.LanServices.ntp.refresh % 256);
            FromPanel[745] = Convert.ToByte((LanPrg.LanServices.ntp.refresh >> 8) % 256);
            FromPanel[746] = Convert.ToByte((LanPrg.LanServices.ntp.refresh >> 16) % 256);
            FromPanel[747] = Convert.ToByte((LanPrg.LanServices.ntp.refresh >> 24) % 256);

            for (int i = 0; i < 100; i++)
            {
                // The NTP server occupies bytes 748..847.
                FromPanel[i + 748] = LanPrg.LanServices.ntp.server[i];
            }

            // The SIA fields sit at 848 and 849, with Period stored low byte first at 850..851.
            FromPanel[848] = LanPrg.LanServices.SIAFlag.SIAFlags;
            FromPanel[849] = LanPrg.LanServices.SIAFlag.SIA_type;
            FromPanel[851] = Convert.ToByte(LanPrg.LanServices.SIAFlag.Period / 256);
            FromPanel[850] = Convert.ToByte(LanPrg.LanServices.SIAFlag.Period % 256);

            for (int i = 0; i < 32; i++) //NumeroAddress
            {
                // There are 32 recipient records of 144 bytes each, starting at 852, so record 1
                // starts at 996. Within a record the layout is: type at +0, address at +1..+100,
                // CodCliente at +101..+106, BackupByDialIdx at +107, port low/high at +108..+109,
                // encryption at +110 and key at +111..+142; +143 is left unwritten. The table ends
                // at 852+32*144 = 5460.
                FromPanel[852 + i * 144] = LanPrg.AddressBook.Recipient[i].Tipo;

                for (int j = 0; j < 100; j++)// lan address
                {
                    FromPanel[j + 853 + i * 144] = LanPrg.AddressBook.Recipient[i].Address[j];
                }
            
                for (int j = 0; j < 6; j++) //cod cliente
                {
                    FromPanel[j + 953 + i * 144] = LanPrg.AddressBook.Recipient[i].CodCliente[j];
                }

                FromPanel[959 + i * 144] = LanPrg.AddressBook.Recipient[i].BackupByDialIdx; 
                FromPanel[961 + i * 144] = Convert.ToByte(LanPrg.AddressBook.Recipient[i].Port / 256);
                FromPanel[960 + i * 144] = Convert.ToByte(LanPrg.AddressBook.Recipient[i].Port % 256);
                FromPanel[962 + i * 144] = LanPrg.AddressBook.Recipient[i].Encryption;

                for (int j = 0; j < 32; j++)
                {
                    FromPanel[j + 963 + i * 144] = LanPrg.AddressBook.Recipient[i].Key[j];
                }
            }

            for (int i = 0; i < 100; i++) //mascheraIp
            {
                // There are 100 action entries of 28 bytes each, starting at 5460. The layout is:
                // MaskIP at +0..+3, FromZone and ToZone low byte first at +4..+7, event and point
                // bounds at +8..+11, Block/Cluster/Panel at +12..+14, camera and presets at
                // +15..+17, Attach at +18, BodyIdx at +19, CodiceEvento at +20..+23 and Flags at
                // +24. The table ends at 5460+2800 = 8260.
                FromPanel[5460 + i * 28] = Convert.ToByte(LanPrg.LanActionPrg[i].MaskIP % 256);
                FromPanel[5461 + i * 28] = Convert.ToByte((LanPrg.LanActionPrg[i].MaskIP >> 8) % 256);
                FromPanel[5462 + i * 28] = Convert.ToByte((LanPrg.LanActionPrg[i].MaskIP >> 16) % 256);
                FromPanel[5463 + i * 28] = Convert.ToByte((LanPrg.LanActionPrg[i].MaskIP >> 24) % 256);

                FromPanel[5464 + i * 28] = Convert.ToByte(LanPrg.LanActionPrg[i].BodyAction.FromZone % 256);
                FromPanel[5465 + i * 28] = Convert.ToByte(LanPrg.LanActionPrg[i].BodyAction.FromZone / 256);
                FromPanel[5466 + i * 28] = Convert.ToByte(LanPrg.LanActionPrg[i].BodyAction.ToZone % 256);
                FromPanel[5467 + i * 28] = Convert.ToByte(LanPrg.LanActionPrg[i].BodyAction.ToZone / 256);
                FromPanel[5468 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.FromEvent;
                FromPanel[5469 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.ToEvent;
                FromPanel[5470 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.FromPoint;
                FromPanel[5471 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.ToPoint;

                FromPanel[5472 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.Block;
                FromPanel[5473 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.Cluster;
                FromPanel[5474 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.Panel;
                FromPanel[5475 + i * 28] = LanPrg.LanActionPrg[i].Camera.camera;
                FromPanel[5476 + i * 28] = LanPrg.LanActionPrg[i].Camera.preset1;
                FromPanel[5477 + i * 28] = LanPrg.LanActionPrg[i].Camera.preset2;
                FromPanel[5478 + i * 28] = LanPrg.LanActionPrg[i].Attach;
                FromPanel[5479 + i * 28] = LanPrg.LanActionPrg[i].BodyIdx;

                FromPanel[5480 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.CodiceEvento[0];
                FromPanel[5481 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.CodiceEvento[1];
                FromPanel[5482 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.CodiceEvento[2];
                FromPanel[5483 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.CodiceEvento[3];

                FromPanel[5484 + i * 28] = LanPrg.LanActionPrg[i].BodyAction.Flags;
            }

            for (int i = 0; i < 100; i++) //time zone
            {
                // The time zone occupies 100 bytes, 8260..8359.
                FromPanel[8260 + i] = LanPrg.TimeZone[i];
            }

            //port 444
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            string str = "";
            byte[] BufByte = new byte[1];
            try
			{
                // Only the first character of MyAddress is encoded. If the string is null or
                // empty, GetBytes throws, the exception is swallowed, and BufByte keeps its
                // earlier content. A non-ASCII character becomes '?', per ASCIIEncoding's default
                // replacement.
                asciiEncoding.GetBytes(LanPrg.Espa444.MyAddress, 0, 1, BufByte, 0);
			}
			catch (Exception)
			{				
			}
        
            FromPanel[8360] = Convert.ToByte(BufByte[0]);
		
		
			try
			{
				// The same one-character encoding is applied to PagerAddress for byte 8361,
				// reusing the same BufByte.
				asciiEncoding.GetBytes(LanPrg.Espa444.PagerAddress, 0, 1, BufByte, 0);
			}
			catch (Exception)
			{				
			}
           

            FromPanel[8361] = Convert.ToByte(BufByte[0]);
            // Port and BitRate take one byte each at 8362 and 8363.
            FromPanel[8362] = Convert.ToByte(LanPrg.Espa444.Port);
            FromPanel[8363] = Convert.ToByte(LanPrg.Espa444.BitRate);

            // Each source field contributes one or two of its low bits at fixed positions in a
            // packed flag byte. IsMaster, TBD, DataBit and Stop map to bits 0..3, HandShake bits
            // 0..1 to bits 4..5, and Parity bits 0..1 to bits 6..7. For example, IsMaster=1,
            // HandShake=2 and Parity=1 give 0x01|0x20|0x40 = 0x61.
            byte Tempo_Flag = 0;

            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Flag.IsMaster, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 0, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Flag.TBD, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 1, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Flag.DataBit, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 2, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Flag.Stop, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 3, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Flag.HandShake, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 4, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Flag.HandShake, 1)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 5, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Flag.Parity, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 6, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Flag.Parity, 1)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 7, true));

            FromPanel[8364] = Convert.ToByte(Tempo_Flag);
            Tempo_Flag = 0;

            // The option byte uses bits 0..3 for the four label/address options, leaves bit 4
            // clear, puts LangCode bit 0 in bit 5 and SupervisionType in bits 6..7. For example,
            // AppendZoneLabel=1 with SupervisionType=3 gives 0xC1.
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Option.AppendZoneLabel, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 0, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Option.AppendPanelLabel, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 1, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Option.DiscardEventLabel, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 2, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Option.AppendPointAddress, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 3, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Option.LangCode, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 5, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Option.SupervisionType, 0)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 6, true));
            if (AnchiseFunction.IsBitSet(LanPrg.Espa444.Option.SupervisionType, 1)) Tempo_Flag = (AnchiseFunction.SetBit(Tempo_Flag, 7, true));

            
            FromPanel[8365] = Convert.ToByte(Tempo_Flag);
            // Future is stored low byte first at 8366..8367, which closes the block that starts at
            // 8360.
            FromPanel[8366] = Convert.ToByte(LanPrg.Espa444.Future % 256);
            FromPanel[8367] = Convert.ToByte(LanPrg.Espa444.Future / 256);

            // The remote evacuation record takes 8 bytes at 8368: IP low byte first at 8368..8371,
            // port at 8372..8373, type at 8374 and zone number at 8375.
            int OffSetBuff = 8368;

            FromPanel[OffSetBuff] = Convert.ToByte(LanPrg.RemoteEvacPrg.IP % 256);
            FromPanel[1 + OffSetBuff] = Convert.ToByte((LanPrg.RemoteEvacPrg.IP >> 8) % 256);
            FromPanel[2 + OffSetBuff] = Convert.ToByte((LanPrg.RemoteEvacPrg.IP >> 16) % 256);
            FromPanel[3 + OffSetBuff] = Convert.ToByte((LanPrg.RemoteEvacPrg.IP >> 24) % 256);
            FromPanel[4 + OffSetBuff] = Convert.ToByte(LanPrg.RemoteEvacPrg.Port % 256);
            FromPanel[5 + OffSetBuff] = Convert.ToByte(LanPrg.RemoteEvacPrg.Port / 256);
            FromPanel[6 + OffSetBuff] = Convert.ToByte(LanPrg.RemoteEvacPrg.Type);
            FromPanel[7 + OffSetBuff] = Convert.ToByte(LanPrg.RemoteEvacPrg.ZoneNumber);

            OffSetBuff = OffSetBuff + 8;

            // There are 256 zone entries of 4 bytes each, from 8376: EvacGroups low byte first, a
            // message byte, and Silenceble. In the message byte, the two-bit codes for Stdby,
            // Alert, PreActive and Active fill bit pairs 0-1, 2-3, 4-5 and 6-7. For example,
            // MsgForAlert=2 and MsgForActive=1 give 0x08|0x40 = 0x48.
            for (int i = 0; i < 256; i++)
            {
            FromPanel[OffSetBuff] = Convert.ToByte(LanPrg.EvacPrg.EvacZonePrg[i].EvacGroups % 256);
            FromPanel[1 + OffSetBuff] = Convert.ToByte(LanPrg.EvacPrg.EvacZonePrg[i].EvacGroups / 256);
            byte cFlag = 0;
            if (AnchiseFunction.IsBitSet(LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForStdby, 0)) cFlag = (AnchiseFunction.SetBit(cFlag, 0, true));
            if (AnchiseFunction.IsBitSet(LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForStdby, 1)) cFlag = (AnchiseFunction.SetBit(cFlag, 1, true));
            if (AnchiseFunction.IsBitSet(LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForAlert, 0)) cFlag = (AnchiseFunction.SetBit(cFlag, 2, true));
            if (AnchiseFunction.IsBitSet(LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForAlert, 1)) cFlag = (AnchiseFunction.SetBit(cFlag, 3, true));
            if (AnchiseFunction.IsBitSet(LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForPreActive, 0)) cFlag = (AnchiseFunction.SetBit(cFlag, 4, true));
            if (AnchiseFunction.IsBitSet(LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForPreActive, 1)) cFlag = (AnchiseFunction.SetBit(cFlag, 5, true));
            if (AnchiseFunction.IsBitSet(LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForActive, 0)) cFlag = (AnchiseFunction.SetBit(cFlag, 6, true));
            if (AnchiseFunction.IsBitSet(LanPrg.EvacPrg.EvacZonePrg[i].Message.MsgForActive, 1)) cFlag = (AnchiseFunction.SetBit(cFlag, 7, true));
            FromPanel[2 + OffSetBuff] = cFlag;
            FromPanel[3 + OffSetBuff] = Convert.ToByte(LanPrg.EvacPrg.EvacZonePrg[i].Flag.Silenceble);
            OffSetBuff = OffSetBuff + 4;
            }

            // After the loop OffSetBuff is 8376+1024 = 9400, so these four bytes are the last ones
            // written.
            FromPanel[OffSetBuff] = Convert.ToByte(LanPrg.EvacPrg.EndMsgGroups % 256);
            FromPanel[1 + OffSetBuff] = Convert.ToByte(LanPrg.EvacPrg.EndMsgGroups / 256);
            FromPanel[2 + OffSetBuff] = Convert.ToByte(LanPrg.EvacPrg.Dummy % 256);
            FromPanel[3 + OffSetBuff] = Convert.ToByte(LanPrg.EvacPrg.Dummy / 256);
        }


        /// <summary>
        /// Returns true once every requested packet has been read and decoded. It returns false
        /// when a read comes back short, and it shows a message box and returns false on any
        /// exception.
        /// </summary>
        public bool LeggiLan(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {              
                AssegnaLabel(0, 49, Cluster, Panel, _SP_RAM,0);

                bool MiaColonna = true;

                bool IsOneBlock = (HowManyPanel != 0);
                // A count of 0 is treated as 1.
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;

                byte[] buffer = new byte[9412];
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();

                byte HmTemp = 0; 
                // The channel's cluster changes only on request; otherwise it keeps the cluster
                // set by an earlier call.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                // Through a Hornet gateway, the channel targets the gateway node address;
                // otherwise it targets panel 0.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // 255 sets the loop bound to 1, so the loop runs once only when FromPanel is 0.
                if (HowManyPanel == 255)
                {
                    HmTemp = 1;
                }
                else
                {
                    // The sum is truncated to a byte. FromPanel=2 with HowManyPanel=3 reads x = 2,
                    // 3, 4, but 200+100 wraps to 44 and the loop does not run.
                    HmTemp = (byte)(FromPanel + HowManyPanel);
                }

                uint Offset = 0;
                int i = 0;
                int OffsetBuffer = 0;

                for (int x = FromPanel; x < HmTemp; x++)
                {
                    // Offsets for the panel read and the copy from LongBuffer both step by 9412
                    // per panel.
                    Offset = MappaRam.LanModulePrg + ((uint)(x * 9412));

                    // A LongBuffer of length 1 means the packet is read over the channel.
                    // Otherwise the packet is taken from LongBuffer, whose index 0 corresponds to
                    // LoopModulePrg, hence the subtraction.
                    if ((long)LongBuffer.Length == 1)
                    {
                        i = LeggiPacketStruct(ref buffer, Offset, 9412, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        uint OffsetDeltaMap = MappaRam.LanModulePrg - MappaRam.LoopModulePrg;
                        Array.Copy(LongBuffer, OffsetDeltaMap + x * 9412, buffer, 0, buffer.Length);
                        i = buffer.Length;
                    }

                    // A read shorter than 9412 bytes ends the whole call with false; any packets
                    // decoded before it stay in _SP_RAM.
                    if (i >= buffer.Length)
                    {
                        OffsetBuffer = 0;
                        // The header's serial number is big-endian in bytes 0..3: the bytes 00 01
                        // 02 03 give 1*65536 + (2*256+3) = 66051.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.SerialNumber = Convert.ToUInt32((Convert.ToUInt32(buffer[OffsetBuffer]) * 256 + buffer[OffsetBuffer + 1]) * 256 * 256) + (uint)(buffer[OffsetBuffer + 2] * 256 + buffer[OffsetBuffer + 3]);
                        // Only bit 0 of header byte 6 is used here, as Enrolled; bytes 4, 5 and 7
                        // are ignored.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.BoardCfg_Flags.Enrolled = (byte)(AnchiseFunction.IsBitSet(buffer[OffsetBuffer + 6], 0) ? 1 : 0);
                        OffsetBuffer = OffsetBuffer + 8;

                        // The payload is shifted down past the 8-byte header. bufferTemp keeps
                        // 9412 bytes, so its last 8 entries stay zero.
                        byte[] bufferTemp = new byte[9412];
                        for (int j = 8; j < bufferTemp.Length; j++)
                            bufferTemp[j - 8] = buffer[j];
                        BuffToStruct(bufferTemp, ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan);
                    }
                    else
                    {
                        return false;
                    }
                }
                // The map is read only for non-Cloud channels, and only when no FTP results are
                // pending. Its outcome does not change the return value.
                if (_myCanale.TipoComm != (int)AnchiseGeneral.TipoComunicazione.Cloud)
                {
                    if (_SP_RAM.ReadWriteByFTP.Count == 0)
                        LeggiLanMap(ref _SP_RAM, Cluster, Panel);
                }

                return MiaColonna;
            }
            catch (Exception ex)
            {
                // The exception message is shown to the user before returning false.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the header (serial number and enrolled flag at offset 6) followed by the encoded
        /// block in one 9412-byte packet at LanModulePrg. Every decoded field therefore has to be
        /// valid; an encoding exception aborts the write and returns false.
        /// </summary>
        public bool ScriviLan(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                // The label call runs with mode 1 here, where LeggiLan uses 0.
                AssegnaLabel(1, 49, Cluster, Panel, _SP_RAM, 0);

                byte[] buffer = new byte[9412];

                bool MiaColonna = true;

                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();

                int HmTemp = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                if (HowManyPanel == 255)
                {
                    HmTemp = 1;
                }
                else
                {
                    HmTemp = (byte)(FromPanel + HowManyPanel);
                }
                int OffsetBuffer = 0;
                for (int x = FromPanel; x < HmTemp; x++)
                {
                    byte[] SerialNumberBuffer = new byte[4];
                    // Header bytes 0..3 take the serial number as converted by AddressUiToByte;
                    // bytes 4, 5 and 7 remain zero.
                    AnchiseFunction.AddressUiToByte(ref SerialNumberBuffer, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.SerialNumber);
                    for (byte n = 0; n < SerialNumberBuffer.Length; n++)
                        buffer[n] = SerialNumberBuffer[n];
                    buffer[OffsetBuffer + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.BoardCfg_Flags.Enrolled;
                    // 9404 is exactly the span StructToBuff writes, 0..9403. If packing throws,
                    // the method returns false before anything is sent.
                    byte[] bufferTemp = new byte[9404];
                    try
                    {
                        StructToBuff(ref bufferTemp, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    // The payload fills packet bytes 8..9411, right after the header.
                    for (int J = 8; J < buffer.Length; J++) buffer[J] = bufferTemp[J - 8];
                }

                uint OffSet = MappaRam.LanModulePrg;
                // Any positive result from ScriviPacketStruct counts as success.
                MiaColonna &= (ScriviPacketStruct(buffer, OffSet, 9412) > 0);


                // The map is written under the same condition as the read in LeggiLan. Its result
                // is not folded into MiaColonna.
                if (_myCanale.TipoComm != (int)AnchiseGeneral.TipoComunicazione.Cloud)
                {
                    if (_SP_RAM.ReadWriteByFTP.Count == 0)
                        ScriviLanMap(ref _SP_RAM, Cluster, Panel);
                }
                return MiaColonna;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Connects by FTP to the panel's current ip, not Old_ip, and removes map.xml under
        /// offlineMapPath if it exists. Exceptions are swallowed, and the callers shown here ignore
        /// the result.
        /// </summary>
        public bool EliminaMappa(ref Tag_RAM_Globale _RamGlobale, byte Cluster, byte Panel)
        {
            bool MiaColonna = false;
            try
            {
                IPAddress ip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip);
                string ipAddr = ip.ToString();

                AnchiseFTP _FTP = new AnchiseFTP(ipAddr, null, null);

                if (_FTP.existFile(offlineMapPath + "map.xml"))
                {
                    _FTP.deleteFile(offlineMapPath + "map.xml");
                }
            }
            catch (Exception)
            {
                MiaColonna = false;
            }

            return MiaColonna;
        }
        public bool ScriviLanMap(ref Tag_RAM_Globale _RamGlobale, byte Cluster, byte Panel)
        {
            try
            {
                // With no maps, the remote map.xml is removed and the call reports success.
                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.Maps == null)
                {
                    EliminaMappa(ref _RamGlobale, Cluster, Panel);
                    return true;
                }

                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.Maps.Count == 0)
                {
                    EliminaMappa(ref _RamGlobale, Cluster, Panel);
                    return true;
                }

                // When Old_ip is nonzero and differs from ip, the upload goes to Old_ip instead of
                // the newly configured address.
                IPAddress ip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip);
                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip != 0)
                    if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip != _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip)
                        ip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip);
                string ipAddr = ip.ToString();

                AnchiseFTP _FTP = new AnchiseFTP(ipAddr, null, null);

                // The local offline folder is created before any remote check.
                createFolderIfNotExists(offline_file_path);
                // A missing remote folder records "falseSD" but still returns true. Because
                // ReadWriteByFTP is then non-empty, later LeggiLan/ScriviLan calls skip the map
                // step.
                if (!_FTP.existDir(ftp_file_path))
                {
                    _RamGlobale.ReadWriteByFTP.Add("falseSD");
                    return true;
                }

                // Because of short-circuit evaluation, the icons are transferred only after
                // checkStatus succeeds. Either failure records "falseMapImage".
                if ((!_FTP.checkStatus()) || (!trasferisciIconeMap(_FTP, _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.Maps)))
                {
                    _RamGlobale.ReadWriteByFTP.Add("falseMapImage");
                    return false;
                }
                
                // A null document returns false without adding any entry to ReadWriteByFTP.
                XDocument _xMap = CreaFileLanMap(ref _RamGlobale, Cluster, Panel);

                if (_xMap == null) return false;

                // The XML is first saved next to the executable, and that local copy is the one
                // uploaded.
                _xMap.Save(System.Windows.Forms.Application.StartupPath + "\\map.xml");

                //invio il file ftp

                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\map.xml"))
                {
                    // The remote map.xml is deleted before the upload whenever the local file is
                    // present, which it is after a successful Save.
                    _FTP.deleteFile(offlineMapPath + "map.xml");
                }

                // An upload failure records "falseMapFile"; an exception further down returns
                // false with no entry.
                if (!_FTP.sendFile(offlineMapPath + "map.xml", System.Windows.Forms.Application.StartupPath + "\\map.xml"))
                {
                    _RamGlobale.ReadWriteByFTP.Add("falseMapFile");
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes every map's background, object, link and button images into offline_file_path,
        /// using only each file's name without its directories. Any exception outside the button
        /// section ends the whole pass, including a null Maps list.
        /// </summary>
        public bool CreaCartellaMappeConIMG(ref Tag_RAM_Globale _RamGlobale, byte Cluster, byte Panel)
        {

            bool MiaColonna = false;
            try
            {
                createFolderIfNotExists(offline_file_path);
                // An empty map list returns true after the folder has been ensured.
                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.Maps.Count == 0) return true;
                foreach (T_LanMap Mp in _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.Maps)
                {
                        // Each background is decoded from the stored bytes and saved under its
                        // bare file name.
                        Image img = AnchiseFunction.byteArrayToImage(Mp.FileData);
                        string imgFileName = Path.GetFileName(Mp.ImgFileName);
                        img.Save(offline_file_path + imgFileName);
                  
                    img.Dispose();
                    int n = 0;

                    foreach (T_LanMap_Object t in Mp.LanObj)
                    {
                        //label
                        for (int i = 0; i < t.ImgFileName.Length; i++)
                            if (!string.IsNullOrEmpty(t.ImgFileName[i]))
                            {
                                string localPath = offline_file_path + t.ImgFileName[i];
                                string remotePath = ftp_file_path + t.ImgFileName[i];
                                if (!File.Exists(localPath))
                                {

                                }

                                // Only index 0 of an object's images has data in FileData. The
                                // other indices are reloaded from files that must already exist in
                                // the offline folder; a missing file throws FileNotFoundException
                                // and ends the method.
                                if (i == 0)
                                {
                                    Image imgObj = AnchiseFunction.byteArrayToImage(t.FileData);
                                    imgFileName = Path.GetFileName(t.ImgFileName[i]);
                                    imgObj.Save(offline_file_path + imgFileName);
                                    imgObj.Dispose();
                                }
                                else
                                {
                                    imgFileName = Path.GetFileName(t.ImgFileName[i]);
                                    Image img1;
                               
                                        // The file is copied into a MemoryStream and closed before
                                        // the Save to the same path, because GDI+ needs its source
                                        // stream to stay readable and an open handle on the file
                                        // would block overwriting it.
                                        using (var bmpTemp = new FileStream(offline_file_path + imgFileName, FileMode.Open, FileAccess.Read))
                                        {
                                            var ms = new MemoryStream();
                                            bmpTemp.CopyTo(ms);
                                            ms.Position = 0;
                                            img1 = Image.FromStream(ms);
                                        }

                                        img1.Save(offline_file_path + imgFileName);
                                   
                                    img1.Dispose();
                                }
                            }
                    } //end foreach

                    //link
                    for (int n1 = 0; n1 < Mp.LanLink.Count; n1++)
                        if (!string.IsNullOrEmpty(Mp.LanLink[n1].ImgFileName))
                        {
                            string localPath = offline_file_path + Mp.LanLink[n1].ImgFileName;
                            string remotePath = ftp_file_path + Mp.LanLink[n1].ImgFileName;
                            if (!File.Exists(localPath))
                            {

                            }


                            // Link images have no per-item catch, so one bad image stops all
                            // remaining maps.
                            Image imgLink = AnchiseFunction.byteArrayToImage(Mp.LanLink[n1].FileData);
                            imgFileName = Path.GetFileName(Mp.LanLink[n1].ImgFileName);
                            imgLink.Save(offline_file_path + imgFileName);
                            imgLink.Dispose();
                        }

                    //buttons
                    for (int n2 = 0; n2 < Mp.LanBtn.Count; n2++)
                        if (!string.IsNullOrEmpty(Mp.LanBtn[n2].ImgFileName))
                        {
                            // Button images save to the bare file name in the offline folder.
                            imgFileName = Path.GetFileName(Mp.LanBtn[n2].ImgFileName);
                            string localPath = offline_file_path + imgFileName;
                            string remotePath = ftp_file_path + Mp.LanBtn[n2].ImgFileName;
                            if (!File.Exists(localPath))
                            {

                            }


                            // A failure on one button is logged and skipped, so the remaining
                            // buttons and maps are still written.
                            try
                            {
                                Image imgBtn = AnchiseFunction.byteArrayToImage(Mp.LanBtn[n2].FileData);
                                imgBtn.Save(localPath);
                                imgBtn.Dispose();
                            }
                            catch(Exception ex)
                            {
                                logger.Error("Lettura con versione del software diversa - " + ex.Message);
                                
                            }
                        }
                }
            }
            catch(Exception)
            {

            }
            return MiaColonna;
        }
    }
}
