/*
 * Decodes a configuration buffer received from a panel into one of three programming structures,
 * picked by the type of the ref argument. Each overload walks the buffer with a byte position,
 * rxPos. It copies single bytes directly and builds 16- and 32-bit values low byte first. The same
 * 28-byte action record layout appears in all three overloads. Every overload wraps its work in a
 * try that swallows any exception. If the buffer is short or an array in the structure is missing,
 * the fields decoded so far keep their new values and the rest keep whatever they held before.
 */
using System;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        //-------------------------------------------------------------------
        // CONVERSIONE DELLA RICEZIONE IN UNA STRUTTURA
        //-------------------------------------------------------------------
        public void BuffToStruct(byte[] FromPanel, ref AnchiseGeneral.T_RemoteDialCompactPrg DialPrg)
        {
            // Reads the compact layout, mostly at fixed absolute offsets. The method fills arrays
            // that already exist inside DialPrg and never allocates them, so NumTel and Action
            // must hold at least 32 entries and SmsCmdx at least 10. The highest index read is
            // 4026, so the buffer needs at least 4027 bytes for every field to be filled; a
            // shorter one stops at the first out-of-range read.
            try
            {
                //---------------------------
                //    Numetri telefonici
                //---------------------------
                int rxPos = 0;
                // A 4-byte header comes before the first phone entry. With 32 entries of 72 bytes,
                // the loop ends at 4 + 32 × 72 = 2308, which is the same fixed offset the action
                // section restarts from below.
                rxPos += 4;
                int num;
                for (num = 0; num < 32; num++)
                {
                    // A 16-bit little-endian value: bytes 0x2C, 0x01 give 0x012C = 300. Entry
                    // layout: 0–1 supervision time, 2–7 client code, 8 type, 9–28 number, 29
                    // action, 30 option bits, 31 SIA mode, 32–35 IP, 36–37 port, 38–69 key, 70
                    // encryption, 71 SIA flags.
                    DialPrg.NumTel[num].SupervisionTime = Convert.ToUInt16(FromPanel[rxPos] + (FromPanel[rxPos + 1] << 8));
                    for (int a = 0; a < 6; a++)
                    {
                        DialPrg.NumTel[num].CodCliente[a] = FromPanel[2 + rxPos + a];
                    }
                    DialPrg.NumTel[num].Tipo = FromPanel[8 + rxPos];
                    for (int a = 0; a < 20; a++)
                    {
                        DialPrg.NumTel[num].Numero[a] = FromPanel[9 + rxPos + a];
                    }
                    DialPrg.NumTel[num].ActionOnRecognized = FromPanel[29 + rxPos];
                    // Both options are cleared first, so a byte with the bit off still resets a
                    // value left over from an earlier decode. A byte of 0x03 sets both channel and
                    // backupSMS to 1, and 0x02 sets only backupSMS.
                    DialPrg.NumTel[num].Opzioni.backupSMS = 0;
                    DialPrg.NumTel[num].Opzioni.channel = 0;
                    if (AnchiseFunction.IsBitSet(FromPanel[30 + rxPos], 0)) DialPrg.NumTel[num].Opzioni.channel = 1;
                    if (AnchiseFunction.IsBitSet(FromPanel[30 + rxPos], 1)) DialPrg.NumTel[num].Opzioni.backupSMS = 1;
                    DialPrg.NumTel[num].SIA_Mode = FromPanel[31 + rxPos];
                    // The nested multiply-by-256 sums build a 32-bit value in which the byte at
                    // offset 32 is the least significant. Bytes 1,0,0,0 give 1, and bytes 0,0,0,1
                    // give 16777216.
                    DialPrg.NumTel[num].IP = Convert.ToUInt32(
                        Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(FromPanel[32 + rxPos + 3] * 256) + FromPanel[32 + rxPos + 2]) * 256) + FromPanel[32 + rxPos + 1]) * 256) + FromPanel[32 + rxPos]);
                    DialPrg.NumTel[num].Port = Convert.ToUInt16(FromPanel[36 + rxPos] + (FromPanel[36 + rxPos + 1] << 8));
                    for (int a = 0; a < 32; a++) DialPrg.NumTel[num].Key[a] = FromPanel[38 + rxPos + a];
                    DialPrg.NumTel[num].Encryption = FromPanel[70 + rxPos];
                    DialPrg.NumTel[num].SIAFlags = FromPanel[71 + rxPos];
                    // The stride matches the layout exactly: offsets 0 to 71 are all read, and no
                    // byte is skipped between entries.
                    rxPos += 72;
                }
                //---------------------------
                //    Azioni di intervento
                //---------------------------
                rxPos = 2308;
                // Each action record is 28 bytes, so 32 records starting at 2308 end at 2308 + 896
                // = 3204, the fixed offset used for the SMS commands.
                int a1 = 0;
                while (a1 < 32)
                {
                    try
                    {
                        // The shifts are done in int. A top byte of 0x80 or more makes the sum
                        // negative: bytes 01 00 00 80 sum to −2147483647. Convert.ToUInt32 then
                        // throws OverflowException, and the catch handles that case.
                        DialPrg.Action[a1].MaskNumeri = Convert.ToUInt32(FromPanel[rxPos] + (FromPanel[rxPos + 1] << 8) + (FromPanel[rxPos + 2] << 16) + (FromPanel[rxPos + 3] << 24));
                    }
                    catch (Exception)
                    {
                        // BitConverter reads the same four bytes in the machine's byte order. On
                        // little-endian hosts this gives the value the line above would have
                        // produced, which is 0x80000001 in the example. If rxPos is past the end,
                        // this call throws too, and the outer catch ends the decode.
                        DialPrg.Action[a1].MaskNumeri = BitConverter.ToUInt32(FromPanel, rxPos);
                    }
                    // Record layout after the mask: 4–5 from zone, 6–7 to zone, 8–9 event range,
                    // 10–11 point range, 12 block, 13 cluster, 14 panel, 15–18 event code, 19–22
                    // voice messages, 23 SMS index, 24 flags.
                    DialPrg.Action[a1].BodyAction.FromZone = Convert.ToUInt16(FromPanel[rxPos + 4] + (FromPanel[rxPos + 5] << 8));
                    DialPrg.Action[a1].BodyAction.ToZone = Convert.ToUInt16(FromPanel[rxPos + 6] + (FromPanel[rxPos + 7] << 8));
                    DialPrg.Action[a1].BodyAction.FromEvent = FromPanel[rxPos + 8];
                    DialPrg.Action[a1].BodyAction.ToEvent = FromPanel[rxPos + 9];
                    DialPrg.Action[a1].BodyAction.FromPoint = FromPanel[rxPos + 10];
                    DialPrg.Action[a1].BodyAction.ToPoint = FromPanel[rxPos + 11];
                    DialPrg.Action[a1].BodyAction.Block = FromPanel[rxPos + 12];
                    DialPrg.Action[a1].BodyAction.Cluster = FromPanel[rxPos + 13];
                    DialPrg.Action[a1].BodyAction.Panel = FromPanel[rxPos + 14];
                    for (int a = 0; a < 4; a++)
                    {
                        DialPrg.Action[a1].BodyAction.CodiceEvento[a] = FromPanel[rxPos + 15 + a];
                    }
                    for (int a = 0; a < 4; a++) DialPrg.Action[a1].MessaggiVocali[a] = FromPanel[rxPos + 19 + a];
                    DialPrg.Action[a1].IdxSms = FromPanel[rxPos + 23];
                    DialPrg.Action[a1].BodyAction.Flags = FromPanel[rxPos + 24];
                    // The 28-byte stride leaves bytes 25–27 of each record unread.
                    rxPos += 28;
                    a1++;
                }
                //---------------------------    Comandi SMS
                rxPos = 3204;
                // Ten records of 20 text bytes plus one action byte, 21 bytes each, run from 3204
                // to 3413. The next section is read at a fixed 3515, so bytes 3414–3514 are not
                // decoded here.
                for (int a = 0; a < 10; a++)
                {
                    for (int b = 0; b < 20; b++)
                        DialPrg.SmsCmdx[a].Text[b] = FromPanel[rxPos + b];
                    DialPrg.SmsCmdx[a].Action = FromPanel[rxPos + 20];
                    rxPos += 21;
                }

                //---------------------------    Auto Gsm
                rxPos = 3515;
                // The six GSM bytes occupy 3515–3520, so the GPRS block starts right after them at
                // the fixed 3521.
                DialPrg.Gsm.VolumeIn = FromPanel[rxPos];
                DialPrg.Gsm.VolumeOut = FromPanel[rxPos + 1];
                DialPrg.Gsm.VolumeBalance = FromPanel[rxPos + 2];
                DialPrg.Gsm.NumSmsRedirect = FromPanel[rxPos + 3];
                DialPrg.Gsm.CreditThreshold = FromPanel[rxPos + 4];
                DialPrg.Gsm.CreditCheckPeriod = FromPanel[rxPos + 5];

                //---------------------------    GPRS - APN
                rxPos = 3521;
                // The GPRS fields sit back to back: four 30-byte fields, 6 port bytes, 100 domain,
                // 16 user, 220 URLs and a 32-byte key. Their lengths add up to 3521 + 494 = 4015,
                // where SIA_ModeAES is read.
                for (int a = 0; a < 30; a++)
                    DialPrg.GPRS.APN_Name[a] = FromPanel[rxPos + a];

                rxPos += 30;
                for (int a = 0; a < 30; a++)
                    DialPrg.GPRS.User_APN[a] = FromPanel[rxPos + a];

                rxPos += 30;
                for (int a = 0; a < 30; a++)
                    DialPrg.GPRS.Pass_APN[a] = FromPanel[rxPos + a];

                rxPos += 30;
                for (int a = 0; a < 30; a++)
                    DialPrg.GPRS.Greeting[a] = FromPanel[rxPos + a];

                rxPos += 30;
                for (int a = 0; a < 6; a++)
                    DialPrg.GPRS.Port[a] = FromPanel[rxPos + a];

                rxPos += 6;
                for (int a = 0; a < 100; a++)
                    DialPrg.GPRS.DomainName[a] = FromPanel[rxPos + a];

                rxPos += 100;
                for (int a = 0; a < 16; a++)
                    DialPrg.GPRS.UserName[a] = FromPanel[rxPos + a];

                rxPos += 16;
                for (int a = 0; a < 220; a++)
                    DialPrg.GPRS.URLs_Cloud[a] = FromPanel[rxPos + a];

                rxPos += 220;
                for (int a = 0; a < 32; a++)
                    DialPrg.GPRS.SIA_Key[a] = FromPanel[rxPos + a];

                rxPos += 32;
                // This single byte at 4015 is the last GPRS byte. Options begin at the next
                // offset, 4016.
                DialPrg.GPRS.SIA_ModeAES = FromPanel[rxPos];

                //----------------------------    Varie: Opzioni
                rxPos = 4016;
                // Options layout: 0–1 delay (little-endian), 2 call attempts, 3 repeat count, 4–6
                // volumes, 7 flag bits 0–7, 8 flag bits 8–10.
                DialPrg.Options.DelayMissingPSTN = Convert.ToUInt16(FromPanel[rxPos] + (FromPanel[rxPos + 1] << 8));
                DialPrg.Options.CallAttempts = FromPanel[rxPos + 2];
                DialPrg.Options.RepeatMessage = FromPanel[rxPos + 3];
                DialPrg.Options.VolumeVoce = FromPanel[rxPos + 4];
                DialPrg.Options.VolumeDTMF = FromPanel[rxPos + 5];
                DialPrg.Options.VolumeToniIngPSTN = FromPanel[rxPos + 6];
                // Flags is cleared and then rebuilt bit by bit. The result equals byte 7 plus the
                // low three bits of byte 8 shifted up by 8. Byte 7 = 0x05 and byte 8 = 0x03 give 5
                // + 256 + 512 = 773.
                DialPrg.Options.Flags = 0;
                if ((FromPanel[rxPos + 7] & 1) != 0)
                    DialPrg.Options.Flags |= 1;
                if ((FromPanel[rxPos + 7] & 2) != 0)
                    DialPrg.Options.Flags |= 2;
                if ((FromPanel[rxPos + 7] & 4) != 0)
                    DialPrg.Options.Flags |= 4;
                if ((FromPanel[rxPos + 7] & 8) != 0)
                    DialPrg.Options.Flags |= 8;
                if ((FromPanel[rxPos + 7] & 16) != 0)
                    DialPrg.Options.Flags |= 16;
                if ((FromPanel[rxPos + 7] & 32) != 0)
                    DialPrg.Options.Flags |= 32;
                if ((FromPanel[rxPos + 7] & 64) != 0)
                    DialPrg.Options.Flags |= 64;
                if ((FromPanel[rxPos + 7] & 128) != 0)
                    DialPrg.Options.Flags |= 128;
                // Only bits 0–2 of the second flag byte are carried over; its bits 3–7 never reach
                // Flags.
                if ((FromPanel[rxPos + 7 + 1] & 1) != 0)
                    DialPrg.Options.Flags |= 256;
                if ((FromPanel[rxPos + 7 + 1] & 2) != 0)
                    DialPrg.Options.Flags |= 512;
                if ((FromPanel[rxPos + 7 + 1] & 4) != 0)
                    DialPrg.Options.Flags |= 1024;

                //----------------------------    Session settings
                rxPos = 4026;
                // The channel byte sits at the fixed offset 4026, so byte 4025 after the options
                // is not read. The four channel fields are reset to 0 and then set to 1 from bits
                // 0–3. Bits 4–7 are ignored.
                DialPrg.CommChannels.IP = 0;
                DialPrg.CommChannels.GPRS = 0;
                DialPrg.CommChannels.GSM = 0;
                DialPrg.CommChannels.PSTN = 0;
                if (AnchiseFunction.IsBitSet(FromPanel[rxPos], 0)) DialPrg.CommChannels.IP = 1;
                if (AnchiseFunction.IsBitSet(FromPanel[rxPos], 1)) DialPrg.CommChannels.GPRS = 1;
                if (AnchiseFunction.IsBitSet(FromPanel[rxPos], 2)) DialPrg.CommChannels.GSM = 1;
                if (AnchiseFunction.IsBitSet(FromPanel[rxPos], 3)) DialPrg.CommChannels.PSTN = 1;
            }
            catch (Exception)
            {
            }
        }
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        // CONVERSIONE DELLA RICEZIONE IN UNA STRUTTURA
        //-------------------------------------------------------------------
        public void BuffToStruct(byte[] FromPanel, ref AnchiseGeneral.T_RemoteDial4GPrg DialPrg)
        {
            // Unlike the compact overload, every section here follows on from the running rxPos,
            // with no fixed offsets. Changing any count, stride or skip therefore shifts every
            // later section. The last byte read is 7615, so a complete decode needs at least 7616
            // bytes and 15 phone, 100 action and 10 SMS entries already allocated.
            try
            {
                //---------------------------
                //           Comuni
                //---------------------------
                int rxPos = 0;
                // The data starts after a 9-byte header.
                rxPos += 9;
                //---------------------------
                //    Numetri di telefono
                //---------------------------
                int num;
                for (num = 0; num < 15; num++)
                {
                    // LeggiStringa receives the buffer and the slot's start offset, and the
                    // 20-byte advance happens here. Fifteen labels therefore move rxPos from 9 to
                    // 309.
                    LeggiStringa(ref DialPrg.NumTel[num].Label, FromPanel, rxPos);
                    rxPos += 20;
                }
                //---------------------------
                //          Azioni
                //---------------------------
                int a = 0;
                for (a = 0; a < 100; a++)
                {
                    // One hundred 20-byte action labels move rxPos from 309 to 2309.
                    LeggiStringa(ref DialPrg.ActionLabel[a], FromPanel, rxPos);
                    rxPos += 20;
                }

                //---------------------------
                // Campi: numeri; cod.clt; ecc.
                //---------------------------
                rxPos += 3;
                // Three bytes are skipped after the labels, so phone data starts at 2312. Each
                // entry is 146 bytes, so 15 entries end at 2312 + 2190 = 4502.
                for (int idxPhone = 0; idxPhone < 15; idxPhone++)
                {
                    for (int a1 = 0; a1 < 100; a1++)
                    {
                        // Entry layout: 0–99 number, 100–105 client code, 106 type, 107 action,
                        // 108 and 109 option bits, 110–111 supervision time, 112–143 key, 144–145
                        // port.
                        DialPrg.NumTel[idxPhone].Numero[a1] = FromPanel[rxPos + a1];
                    }
                    for (int a1 = 0; a1 < 6; a1++)
                    {
                        DialPrg.NumTel[idxPhone].CodCliente[a1] = FromPanel[100 + rxPos + a1];
                    }
                    DialPrg.NumTel[idxPhone].Tipo = FromPanel[106 + rxPos];
                    DialPrg.NumTel[idxPhone].ActionOnRecognized = FromPanel[107 + rxPos];
                    //Opzioni sia -IP
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_ZoneSet = 0;
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_PointSet = 0;
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_BlockSet = 0;
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_EventLabel = 0;
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_PointLabel = 0;
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_ZoneLabel = 0;
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_PanelLabel = 0;
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_SendMac = 0;
                    if (AnchiseFunction.IsBitSet(FromPanel[108 + rxPos], 0)) DialPrg.NumTel[idxPhone].Opzioni.SIA_ZoneSet = 1;      // SIA_ZoneSet
                    if (AnchiseFunction.IsBitSet(FromPanel[108 + rxPos], 1)) DialPrg.NumTel[idxPhone].Opzioni.SIA_PointSet = 2;     // SIA_PointSet
                    if (AnchiseFunction.IsBitSet(FromPanel[108 + rxPos], 2)) DialPrg.NumTel[idxPhone].Opzioni.SIA_BlockSet = 4;     // SIA_BlockSet
                    if (AnchiseFunction.IsBitSet(FromPanel[108 + rxPos], 3)) DialPrg.NumTel[idxPhone].Opzioni.SIA_EventLabel = 8;    // SIA_EventLabel
                    if (AnchiseFunction.IsBitSet(FromPanel[108 + rxPos], 4)) DialPrg.NumTel[idxPhone].Opzioni.SIA_PointLabel = 16;   // SIA_PointLabel
                    if (AnchiseFunction.IsBitSet(FromPanel[108 + rxPos], 5)) DialPrg.NumTel[idxPhone].Opzioni.SIA_ZoneLabel = 32;    // SIA_ZoneLabel
                    if (AnchiseFunction.IsBitSet(FromPanel[108 + rxPos], 6)) DialPrg.NumTel[idxPhone].Opzioni.SIA_PanelLabel = 64;   // SIA_PanelLabel
                    if (AnchiseFunction.IsBitSet(FromPanel[108 + rxPos], 7)) DialPrg.NumTel[idxPhone].Opzioni.SIA_SendMac = 1;       // SIA_SendMac
                    //Opzioni SIA IP
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_ModeAes = 0;
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_Type = 0;
                    DialPrg.NumTel[idxPhone].Opzioni.LanBackup = 0;
                    DialPrg.NumTel[idxPhone].Opzioni.canale = 0;
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_ModeAes = AnchiseFunction.SetBit(DialPrg.NumTel[idxPhone].Opzioni.SIA_ModeAes, 0, AnchiseFunction.IsBitSet(FromPanel[109 + rxPos], 0)); //SIA_AES_MODE
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_ModeAes = AnchiseFunction.SetBit(DialPrg.NumTel[idxPhone].Opzioni.SIA_ModeAes, 1, AnchiseFunction.IsBitSet(FromPanel[109 + rxPos], 1));
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_Type = AnchiseFunction.SetBit(DialPrg.NumTel[idxPhone].Opzioni.SIA_Type, 0, AnchiseFunction.IsBitSet(FromPanel[109 + rxPos], 2)); //SIA_SIA_CONTACTIDMODE
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_Type = AnchiseFunction.SetBit(DialPrg.NumTel[idxPhone].Opzioni.SIA_Type, 1, AnchiseFunction.IsBitSet(FromPanel[109 + rxPos], 3)); //SIA_SIA_MODE
                    DialPrg.NumTel[idxPhone].Opzioni.SIA_Type = AnchiseFunction.SetBit(DialPrg.NumTel[idxPhone].Opzioni.SIA_Type, 2, AnchiseFunction.IsBitSet(FromPanel[109 + rxPos], 4)); //SIA_O2OD_MODE
                    DialPrg.NumTel[idxPhone].Opzioni.LanBackup = AnchiseFunction.SetBit(DialPrg.NumTel[idxPhone].Opzioni.LanBackup, 0, AnchiseFunction.IsBitSet(FromPanel[109 + rxPos], 6));      //LanBackup
                    if (AnchiseFunction.IsBitSet(FromPanel[109 + rxPos], 7)) DialPrg.NumTel[idxPhone].Opzioni.canale = 1;            //Canale invio

                    // Supervision time and port are little-endian 16-bit values at entry offsets
                    // 110 and 144. The 32-byte key fills offsets 112–143 between them.
                    DialPrg.NumTel[idxPhone].SupervisionTime = Convert.ToUInt16(FromPanel[110 + rxPos] + (FromPanel[110 + rxPos + 1] << 8));
                    for (int a1 = 0; a1 < 32; a1++) DialPrg.NumTel[idxPhone].Key[a1] = FromPanel[112 + rxPos + a1];
                    DialPrg.NumTel[idxPhone].Port = Convert.ToUInt16(FromPanel[144 + rxPos] + (FromPanel[144 + rxPos + 1] << 8));
                    // The 146-byte stride covers offsets 0–145 exactly.
                    rxPos += 146;
                }
                //---------------------------
                //     Azioni di intervento
                //---------------------------
                rxPos += 2;
                // After the phone entries, two more bytes are skipped, so actions start at 4504.
                // One hundred 28-byte records end at 4504 + 2800 = 7304.
                int idxAction = 0;
                while (idxAction < 100)
                {
                    try
                    {
                        // An int sum that goes negative, because the top byte is 0x80 or more,
                        // makes Convert.ToUInt32 throw. The catch then rereads the four bytes with
                        // BitConverter.
                        DialPrg.Action[idxAction].MaskNumeri = Convert.ToUInt32(FromPanel[rxPos] + (FromPanel[rxPos + 1] << 8) + (FromPanel[rxPos + 2] << 16) + (FromPanel[rxPos + 3] << 24));
                    }
                    catch (Exception)
                    {
                        DialPrg.Action[idxAction].MaskNumeri = BitConverter.ToUInt32(FromPanel, rxPos);
                    }
                    DialPrg.Action[idxAction].BodyAction.FromZone = Convert.ToUInt16(FromPanel[rxPos + 4] + (FromPanel[rxPos + 5] << 8));
                    DialPrg.Action[idxAction].BodyAction.ToZone = Convert.ToUInt16(FromPanel[rxPos + 6] + (FromPanel[rxPos + 7] << 8));
                    DialPrg.Action[idxAction].BodyAction.FromEvent = FromPanel[rxPos + 8];
                    DialPrg.Action[idxAction].BodyAction.ToEvent = FromPanel[rxPos + 9];
                    DialPrg.Action[idxAction].BodyAction.FromPoint = FromPanel[rxPos + 10];
                    DialPrg.Action[idxAction].BodyAction.ToPoint = FromPanel[rxPos + 11];
                    DialPrg.Action[idxAction].BodyAction.Block = FromPanel[rxPos + 12];
                    DialPrg.Action[idxAction].BodyAction.Cluster = FromPanel[rxPos + 13];
                    DialPrg.Action[idxAction].BodyAction.Panel = FromPanel[rxPos + 14];
                    for (int a1 = 0; a1 < 4; a1++)
                    {
                        DialPrg.Action[idxAction].BodyAction.CodiceEvento[a1] = FromPanel[rxPos + 15 + a1];
                    }
                    for (int a1 = 0; a1 < 4; a1++) DialPrg.Action[idxAction].MessaggiVocali[a1] = FromPanel[rxPos + 19 + a1];
                    DialPrg.Action[idxAction].IdxSms = FromPanel[rxPos + 23];
                    DialPrg.Action[idxAction].BodyAction.Flags = FromPanel[rxPos + 24];
                    // As in the other overloads, bytes 25–27 of each record are skipped by the
                    // stride.
                    rxPos += 28;
                    idxAction++;
                }


                //---------------------------
                //     Sms Command
                //---------------------------
                for (int idxSmsCmd = 0; idxSmsCmd < 10; idxSmsCmd++)
                {
                    // Ten 21-byte SMS command records run from 7304 to 7513.
                    for (int a1 = 0; a1 < 20; a1++)
                        DialPrg.SmsCmdx[idxSmsCmd].Text[a1] = FromPanel[rxPos + a1];
                    DialPrg.SmsCmdx[idxSmsCmd].Action = FromPanel[rxPos + 20];
                    rxPos += 21;
                }
                //---------------------------------
                //      Recording
                //---------------------------------
                DialPrg.Gsm.VolumeIn = FromPanel[rxPos];
                // Only two GSM bytes are read here, at 7514–7515; the balance and credit fields of
                // the compact layout are not filled.
                DialPrg.Gsm.VolumeOut = FromPanel[rxPos + 1];
                rxPos += 2;
                //---------------------------------
                //          GPRS - APN
                //---------------------------------
                for (int a1 = 0; a1 < 30; a1++)
                    DialPrg.GPRS.APN_Name[a1] = FromPanel[rxPos + a1];
                // Three 30-byte APN fields occupy 7516–7605, and the options follow immediately at
                // 7606.
                rxPos += 30;
                for (int a1 = 0; a1 < 30; a1++)
                    DialPrg.GPRS.User_APN[a1] = FromPanel[rxPos + a1];
                rxPos += 30;
                for (int a1 = 0; a1 < 30; a1++)
                    DialPrg.GPRS.Pass_APN[a1] = FromPanel[rxPos + a1];
                rxPos += 30;

                //---------------------------------
                //          Session settings
                //---------------------------------
                DialPrg.Options.DelayMissingPSTN = Convert.ToUInt16(FromPanel[rxPos] + (FromPanel[rxPos + 1] << 8));
                // Options layout: 0–1 and 2–3 are two little-endian delays, 4 is call attempts, 5
                // is the repeat count, 6–8 are volumes and 9 holds the flags. The last byte read
                // is 7615.
                DialPrg.Options.DelayFaultGsm = Convert.ToUInt16(FromPanel[rxPos + 2] + (FromPanel[rxPos + 3] << 8));
                DialPrg.Options.CallAttempts = FromPanel[rxPos + 4];
                DialPrg.Options.RepeatMessage = FromPanel[rxPos + 5];
                DialPrg.Options.VolumeVoce = FromPanel[rxPos + 6];
                DialPrg.Options.VolumeDTMF = FromPanel[rxPos + 7];
                DialPrg.Options.VolumeToniIngPSTN = FromPanel[rxPos + 8];
                DialPrg.Options.Flags = 0;
                // Only bits 0–6 of one flag byte are copied, so Flags ranges from 0 to 127 and bit
                // 7 is ignored.
                if ((FromPanel[rxPos + 9] & 1) != 0)
                    DialPrg.Options.Flags |= 1;
                if ((FromPanel[rxPos + 9] & 2) != 0)
                    DialPrg.Options.Flags |= 2;
                if ((FromPanel[rxPos + 9] & 4) != 0)
                    DialPrg.Options.Flags |= 4;
                if ((FromPanel[rxPos + 9] & 8) != 0)
                    DialPrg.Options.Flags |= 8;
                if ((FromPanel[rxPos + 9] & 16) != 0)
                    DialPrg.Options.Flags |= 16;
                if ((FromPanel[rxPos + 9] & 32) != 0)
                    DialPrg.Options.Flags |= 32;
                if ((FromPanel[rxPos + 9] & 64) != 0)
                    DialPrg.Options.Flags |= 64;
            }
            catch (Exception)
            {
            }
        }
        //-------------------------------------------------------------------
        // CONVERSIONE DELLA RICEZIONE IN UNA STRUTTURA
        //-------------------------------------------------------------------

        public void BuffToStruct(byte[] FromPanel, ref AnchiseGeneral.T_RemoteDialPrg DialPrg)
        {
            try
            {
                // The buffer carries a 12-byte header. The fixed offsets below are written as a
                // header-relative constant plus 12.
                int rxPos = 0;
                rxPos += 12;
                //---------------------------
                //    GSM: Numetri telefonici
                //---------------------------
                int num;
                // Each GSM phone entry is 29 bytes: 0–19 number, 20–25 client code, 26 type, 27
                // action, 28 options. Fifteen entries run from 12 to 446.
                for (num = 0; num < 15; num++)
                {
                    for (int a = 0; a < 20; a++)
                    {
                        DialPrg.NumTel[num].Numero[a] = FromPanel[rxPos + a];
                    }
                    for (int a = 0; a < 6; a++)
                    {
                        DialPrg.NumTel[num].CodCliente[a] = FromPanel[20 + rxPos + a];
                    }
                    DialPrg.NumTel[num].Tipo = FromPanel[26 + rxPos];
                    DialPrg.NumTel[num].ActionOnRecognized = FromPanel[27 + rxPos];
                    // This overload copies the option byte whole instead of splitting it into
                    // bits.
                    DialPrg.NumTel[num].Opzioni = FromPanel[28 + rxPos];
                    rxPos += 29;
                }
                // The byte right after the entries, 12 + 435 = 447, holds the GSM fault delay.
                DialPrg.RitardoGuastoGSM = FromPanel[rxPos];
                // Together with the 12 added next, this gives 448, the byte directly after the
                // fault delay.
                rxPos = 436;

                //---------------------------
                //    GSM: Azioni di intervento
                //---------------------------
                rxPos += 12;
                // One hundred 28-byte action records starting at 448 end at 3248.
                int a1 = 0;
                while (a1 < 100)
                {
                    try
                    {
                        // When the top byte is 0x80 or more, the int sum is negative and
                        // Convert.ToUInt32 throws. The catch then reads the four bytes through
                        // BitConverter instead.
                        DialPrg.Action[a1].MaskNumeri = Convert.ToUInt32(FromPanel[rxPos] + (FromPanel[rxPos + 1] << 8) + (FromPanel[rxPos + 2] << 16) + (FromPanel[rxPos + 3] << 24));
                    }
                    catch (Exception)
                    {
                        DialPrg.Action[a1].MaskNumeri = BitConverter.ToUInt32(FromPanel, rxPos);
                    }
                    DialPrg.Action[a1].BodyAction.FromZone = Convert.ToUInt16(FromPanel[rxPos + 4] + (FromPanel[rxPos + 5] << 8));
                    DialPrg.Action[a1].BodyAction.ToZone = Convert.ToUInt16(FromPanel[rxPos + 6] + (FromPanel[rxPos + 7] << 8));
                    DialPrg.Action[a1].BodyAction.FromEvent = FromPanel[rxPos + 8];
                    DialPrg.Action[a1].BodyAction.ToEvent = FromPanel[rxPos + 9];
                    DialPrg.Action[a1].BodyAction.FromPoint = FromPanel[rxPos + 10];
                    DialPrg.Action[a1].BodyAction.ToPoint = FromPanel[rxPos + 11];
                    DialPrg.Action[a1].BodyAction.Block = FromPanel[rxPos + 12];
                    DialPrg.Action[a1].BodyAction.Cluster = FromPanel[rxPos + 13];
                    DialPrg.Action[a1].BodyAction.Panel = FromPanel[rxPos + 14];
                    for (int a = 0; a < 4; a++)
                    {
                        DialPrg.Action[a1].BodyAction.CodiceEvento[a] = FromPanel[rxPos + 15 + a];
                    }
                    for (int a = 0; a < 4; a++) DialPrg.Action[a1].MessaggiVocali[a] = FromPanel[rxPos + 19 + a];
                    DialPrg.Action[a1].IdxSms = FromPanel[rxPos + 23];
                    DialPrg.Action[a1].BodyAction.Flags = FromPanel[rxPos + 24];
                    rxPos += 28;
                    a1++;
                }
                //---------------------------    Comandi SMS
                rxPos = 3236;
                // 3236 + 12 = 3248 matches where the action loop ends. Ten 21-byte records then
                // run to 3457.
                rxPos += 12;
                for (int a = 0; a < 10; a++)
                {
                    for (int b = 0; b < 20; b++)
                        DialPrg.SmsCmdx[a].Text[b] = FromPanel[rxPos + b];
                    DialPrg.SmsCmdx[a].Action = FromPanel[rxPos + 20];
                    rxPos += 21;
                }

                //----------------------------    Varie: Opzioni
                rxPos = 4048;
                // The options are read at 4060–4068, with the same layout and flag mapping as the
                // compact overload. Index 4068 is the highest read, so a complete decode needs
                // 4069 bytes.
                rxPos += 12;
                DialPrg.Options.DelayMissingPSTN = Convert.ToUInt16(FromPanel[rxPos] + (FromPanel[rxPos + 1] << 8));
                DialPrg.Options.CallAttempts = FromPanel[rxPos + 2];
                DialPrg.Options.RepeatMessage = FromPanel[rxPos + 3];
                DialPrg.Options.VolumeVoce = FromPanel[rxPos + 4];
                DialPrg.Options.VolumeDTMF = FromPanel[rxPos + 5];
                DialPrg.Options.VolumeToniIngPSTN = FromPanel[rxPos + 6];
                DialPrg.Options.Flags = 0;
                if ((FromPanel[rxPos + 7] & 1) != 0)
                    DialPrg.Options.Flags |= 1;
                if ((FromPanel[rxPos + 7] & 2) != 0)
                    DialPrg.Options.Flags |= 2;
                if ((FromPanel[rxPos + 7] & 4) != 0)
                    DialPrg.Options.Flags |= 4;
                if ((FromPanel[rxPos + 7] & 8) != 0)
                    DialPrg.Options.Flags |= 8;
                if ((FromPanel[rxPos + 7] & 16) != 0)
                    DialPrg.Options.Flags |= 16;
                if ((FromPanel[rxPos + 7] & 32) != 0)
                    DialPrg.Options.Flags |= 32;
                if ((FromPanel[rxPos + 7] & 64) != 0)
                    DialPrg.Options.Flags |= 64;
                if ((FromPanel[rxPos + 7] & 128) != 0)
                    DialPrg.Options.Flags |= 128;
                // Of the second flag byte, only bits 0–2 are kept, mapped to 256, 512 and 1024.
                if ((FromPanel[rxPos + 7 + 1] & 1) != 0)
                    DialPrg.Options.Flags |= 256;
                if ((FromPanel[rxPos + 7 + 1] & 2) != 0)
                    DialPrg.Options.Flags |= 512;
                if ((FromPanel[rxPos + 7 + 1] & 4) != 0)
                    DialPrg.Options.Flags |= 1024;


                //---------------------------    Avvicendamento gsm e sim
                rxPos = 3547;
                // 3547 + 12 = 3559, so the six GSM bytes are 3559–3564. They are read after the
                // options even though they lie earlier in the buffer. A buffer long enough for
                // them but shorter than 4069 bytes throws on the options first, which leaves these
                // GSM fields unread.
                rxPos += 12;
                //---------------------------    Auto Gsm
                DialPrg.Gsm.VolumeIn = FromPanel[rxPos];
                DialPrg.Gsm.VolumeOut = FromPanel[rxPos + 1];
                DialPrg.Gsm.VolumeBalance = FromPanel[rxPos + 2];
                DialPrg.Gsm.NumSmsRedirect = FromPanel[rxPos + 3];
                DialPrg.Gsm.CreditThreshold = FromPanel[rxPos + 4];
                DialPrg.Gsm.CreditCheckPeriod = FromPanel[rxPos + 5];
            }
            catch (Exception)
            {
            }
        }


        //-------------------------------------------------------------------
    }
}
