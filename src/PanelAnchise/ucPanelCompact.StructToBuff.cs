/*
 * Packs panel programming data into flat byte buffers at fixed offsets, and wires a few navigation
 * clicks on the control. StructToBuff lays the dialer program into FromPanel, mostly at absolute
 * addresses: 32 phone entries, 32 actions, 10 SMS commands, then the GSM, GPRS, options and
 * channel-mask blocks. ScriviDevice writes one 60-byte record per loop device. It hands the
 * 48-byte common-line block to ScriviCommonLine, which writes its 20-byte label through the
 * three-argument ScriviStringa. Numbers this file splits itself are stored low byte first. Several
 * writers only set bits and never clear them, so they depend on the destination bytes being zero
 * beforehand.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucPanelCompact : UserControl
    {
        /// <summary>
        /// Steps past 4 bytes, then writes the phone table as 32 records of 72 bytes. Every later
        /// section jumps to a fixed address (2308, 3204, 3515, 3521, 4016, 4026) instead of
        /// following idx, so the layout only lines up when idx enters as 0: 0 + 4 + 32 × 72 = 2308.
        /// On return idx is 4027. Any exception, such as a short buffer or a value Convert.ToByte
        /// rejects, is swallowed, and the buffer is left written only up to the failing byte.
        /// </summary>
        public void StructToBuff(ref byte[] FromPanel, T_RemoteDialCompactPrg DialPrg, ref int idx)
        {
            try
            {
                idx += 4;
                // Record layout: 0–1 SupervisionTime, 2–7 CodCliente, 8 Tipo, 9–28 Numero, 29
                // ActionOnRecognized, 30 option bits, 31 not written, 32–35 IP, 36–37 Port, 38–69
                // Key, 70 Encryption, 71 SIAFlags.
                for (int i = 0; i < 32; i++)
                {
                    
                    // Masking with 0xFF keeps each part in 0..255, so Convert.ToByte, which throws
                    // on larger values, accepts it. Example: 300 (0x012C) is stored as 0x2C and
                    // then 0x01.
                    FromPanel[idx] = Convert.ToByte(DialPrg.NumTel[i].SupervisionTime & 0xFF);
                    FromPanel[idx + 1] = Convert.ToByte((DialPrg.NumTel[i].SupervisionTime >> 8) & 0xFF);

                    for (int y = 0; y < 6; y++)
                    {
                        // CodCliente and Numero are copied byte for byte, with no encoding step
                        // and no terminator added.
                        FromPanel[(y + idx) + 2] = DialPrg.NumTel[i].CodCliente[y];
                    }
                    FromPanel[idx + 8] = DialPrg.NumTel[i].Tipo;
                    for (int y = 0; y < 20; y++)
                    {
                        FromPanel[(y + idx) + 9] = DialPrg.NumTel[i].Numero[y];
                    }
                    FromPanel[idx + 29] = DialPrg.NumTel[i].ActionOnRecognized;
                    // Only bit 0 of channel and of backupSMS is read. They become bits 0 and 1 of
                    // byte 30. The byte is cleared first, so an option that is off reads as 0.
                    FromPanel[idx + 30] = 0;
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.channel, 0) == true) FromPanel[idx + 30] = 1;
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.backupSMS, 0) == true) FromPanel[idx + 30] = AnchiseFunction.SetBit(FromPanel[idx + 30], 1, true);
                    // IP is split low byte first, with % 256 applied after each shift. Example:
                    // 0x0A0B0C0D is stored as 0D 0C 0B 0A at idx+32..35.
                    FromPanel[idx + 32] = Convert.ToByte(DialPrg.NumTel[i].IP % 256);
                    FromPanel[idx + 32 + 1] = Convert.ToByte((DialPrg.NumTel[i].IP >> 8) % 256);
                    FromPanel[idx + 32 + 2] = Convert.ToByte((DialPrg.NumTel[i].IP >> 16) % 256);
                    FromPanel[idx + 32 + 3] = Convert.ToByte((DialPrg.NumTel[i].IP >> 24) % 256);
                    FromPanel[36 + idx] = Convert.ToByte(DialPrg.NumTel[i].Port % 256);
                    // Port / 256 is not masked. A Port above 65535 would give a high byte that
                    // Convert.ToByte rejects, and the method would end through the catch.
                    FromPanel[37 + idx] = Convert.ToByte(DialPrg.NumTel[i].Port / 256);

                    for (int y = 0; y < 32; y++)
                    {
                        // The 32 Key bytes fill offsets 38–69. The source array must hold at least
                        // 32 bytes, or the index throws.
                        FromPanel[y + 38 + idx] = DialPrg.NumTel[i].Key[y];
                    }
                    FromPanel[70 + idx] = DialPrg.NumTel[i].Encryption;
                    FromPanel[71 + idx] = DialPrg.NumTel[i].SIAFlags;
                    idx += 72;
                }

                // Action table: 32 records of 28 bytes. 2308 + 32 × 28 = 3204, which is exactly
                // where the SMS table begins.
                idx = 2308;

                for (int i = 0; i < 32; i++)
                {
                    // Record layout: 0–3 MaskNumeri (32 bits, low byte first), 4–5 FromZone, 6–7
                    // ToZone, 8–14 single-byte fields, 15–18 CodiceEvento, 19–22 MessaggiVocali,
                    // 23 IdxSms, 24 Flags. Bytes 25–27 of each record are not written.
                    FromPanel[idx] = Convert.ToByte(DialPrg.Action[i].MaskNumeri & 0xFF);
                    FromPanel[idx + 1] = Convert.ToByte((DialPrg.Action[i].MaskNumeri >> 8) & 0xFF);
                    FromPanel[idx + 2] = Convert.ToByte((DialPrg.Action[i].MaskNumeri >> 16) & 0xFF);
                    FromPanel[idx + 3] = Convert.ToByte((DialPrg.Action[i].MaskNumeri >> 24) & 0xFF);
                    FromPanel[idx + 4] = Convert.ToByte(DialPrg.Action[i].BodyAction.FromZone & 0xFF);
                    FromPanel[idx + 5] = Convert.ToByte((DialPrg.Action[i].BodyAction.FromZone >> 8) & 0xFF);
                    FromPanel[idx + 6] = Convert.ToByte(DialPrg.Action[i].BodyAction.ToZone & 0xFF);
                    FromPanel[idx + 7] = Convert.ToByte((DialPrg.Action[i].BodyAction.ToZone >> 8) & 0xFF);
                    FromPanel[idx + 8] = DialPrg.Action[i].BodyAction.FromEvent;
                    FromPanel[idx + 9] = DialPrg.Action[i].BodyAction.ToEvent;
                    FromPanel[idx + 10] = DialPrg.Action[i].BodyAction.FromPoint;
                    FromPanel[idx + 11] = DialPrg.Action[i].BodyAction.ToPoint;
                    FromPanel[idx + 12] = DialPrg.Action[i].BodyAction.Block;
                    FromPanel[idx + 13] = DialPrg.Action[i].BodyAction.Cluster;
                    FromPanel[idx + 14] = DialPrg.Action[i].BodyAction.Panel;
                    for (int y = 0; y < 4; y++)
                    {
                        FromPanel[(idx + 15) + y] = DialPrg.Action[i].BodyAction.CodiceEvento[y];
                    }
                    for (int y = 0; y < 4; y++)
                    {
                        FromPanel[(idx + 19) + y] = DialPrg.Action[i].MessaggiVocali[y];
                    }
                    FromPanel[idx + 23] = DialPrg.Action[i].IdxSms;
                    FromPanel[idx + 24] = DialPrg.Action[i].BodyAction.Flags;
                    idx += 28;
                }

                // Ten SMS commands of 21 bytes each: 20 raw text bytes and an action byte. They
                // end at 3414. Bytes 3414 to 3514 are not written before the GSM block at 3515.
                idx = 3204;
                for (int i = 0; i < 10; i++)
                {
                    for (int y = 0; y < 20; y++)
                    {
                        FromPanel[(idx) + y] = DialPrg.SmsCmdx[i].Text[y];
                    }
                    FromPanel[idx + 20] = DialPrg.SmsCmdx[i].Action;
                    idx += 21;
                }
                idx = 3515;
                // The six GSM bytes occupy 3515–3520, ending just before the GPRS block at 3521.
                FromPanel[idx] = DialPrg.Gsm.VolumeIn;
                FromPanel[idx + 1] = DialPrg.Gsm.VolumeOut;
                FromPanel[idx + 2] = DialPrg.Gsm.VolumeBalance;
                FromPanel[idx + 3] = DialPrg.Gsm.NumSmsRedirect;
                FromPanel[idx + 4] = DialPrg.Gsm.CreditThreshold;
                FromPanel[idx + 5] = DialPrg.Gsm.CreditCheckPeriod;

                // GPRS fields are packed back to back with no gaps: APN, user, password and
                // greeting at 30 bytes each, Port 6, DomainName 100, UserName 16, URLs_Cloud 220
                // and SIA_Key 32. SIA_ModeAES lands at 4015, the byte before the options block.
                // Each source array must be at least as long as its copy loop.
                idx = 3521;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[(idx) + i] = DialPrg.GPRS.APN_Name[i];
                }
                idx += 30;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[(idx) + i] = DialPrg.GPRS.User_APN[i];
                }
                idx += 30;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[(idx) + i] = DialPrg.GPRS.Pass_APN[i];
                }
                idx += 30;

                for (int i = 0; i < 30; i++)
                {
                    FromPanel[(idx) + i] = DialPrg.GPRS.Greeting[i];
                }
                idx += 30;
                for (int i = 0; i < 6; i++)
                {
                    FromPanel[(idx) + i] = DialPrg.GPRS.Port[i];
                }
                idx += 6;
                for (int i = 0; i < 100; i++)
                {
                    FromPanel[(idx) + i] = DialPrg.GPRS.DomainName[i];
                }
                idx += 100;
                for (int i = 0; i < 16; i++)
                {
                    FromPanel[(idx) + i] = DialPrg.GPRS.UserName[i];
                }
                idx += 16;
                for (int i = 0; i < 220; i++)
                {
                    FromPanel[(idx) + i] = DialPrg.GPRS.URLs_Cloud[i];
                }
                idx += 220;
                for (int i = 0; i < 32; i++)
                {
                    FromPanel[(idx) + i] = DialPrg.GPRS.SIA_Key[i];
                }
                idx += 32;
                FromPanel[idx] = DialPrg.GPRS.SIA_ModeAES;

                idx = 4016;
                // Options layout: 4016–4017 DelayMissingPSTN (low byte first), 4018 CallAttempts,
                // 4019 RepeatMessage, 4020 VolumeVoce, 4021 VolumeDTMF, 4022 VolumeToniIngPSTN,
                // 4023–4024 flags.
                FromPanel[idx] = Convert.ToByte(DialPrg.Options.DelayMissingPSTN & 0xFF);
                FromPanel[idx + 1] = Convert.ToByte((DialPrg.Options.DelayMissingPSTN >> 8) & 0xFF);
                FromPanel[idx + 2] = DialPrg.Options.CallAttempts;
                FromPanel[idx + 3] = DialPrg.Options.RepeatMessage;
                FromPanel[idx + 4] = DialPrg.Options.VolumeVoce;
                FromPanel[idx + 5] = DialPrg.Options.VolumeDTMF;
                FromPanel[idx + 6] = DialPrg.Options.VolumeToniIngPSTN;
                // Both flag bytes are cleared before bits are OR-ed in. Bits 0–7 of Flags map
                // straight to 4023, bits 8–10 (256, 512, 1024) become bits 0–2 of 4024, and any
                // higher bit is dropped. Example: Flags 0x0305 gives 4023 = 0x05 and 4024 = 0x03.
                FromPanel[idx + 7] = 0;
                FromPanel[idx + 8] = 0;

                if ((DialPrg.Options.Flags & 1) != 0) FromPanel[idx + 7] |= 1;
                if ((DialPrg.Options.Flags & 2) != 0) FromPanel[idx + 7] |= 2;
                if ((DialPrg.Options.Flags & 4) != 0) FromPanel[idx + 7] |= 4;
                if ((DialPrg.Options.Flags & 8) != 0) FromPanel[idx + 7] |= 8;
                if ((DialPrg.Options.Flags & 16) != 0) FromPanel[idx + 7] |= 16;
                if ((DialPrg.Options.Flags & 32) != 0) FromPanel[idx + 7] |= 32;
                if ((DialPrg.Options.Flags & 64) != 0) FromPanel[idx + 7] |= 64;
                if ((DialPrg.Options.Flags & 128) != 0) FromPanel[idx + 7] |= 128;

                if ((DialPrg.Options.Flags & 256) != 0) FromPanel[idx + 8] |= 1;

                if ((DialPrg.Options.Flags & 512) != 0) FromPanel[idx + 8] |= 2;

                if ((DialPrg.Options.Flags & 1024) != 0) FromPanel[idx + 8] |= 4;

                // Byte 4025 is skipped. The channel mask at 4026 uses bit 0 for IP, bit 1 for
                // GPRS, bit 2 for GSM and bit 3 for PSTN, each taken from bit 0 of its source
                // field. This byte is cleared first.
                idx = 4026;
                FromPanel[idx] = 0;
                // Example: IP = 1, GPRS = 0, GSM = 1 and PSTN = 1 give 1 + 4 + 8 = 0x0D.
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.IP, 0) == true) FromPanel[idx] = 1;
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.GPRS, 0) == true) FromPanel[idx] = AnchiseFunction.SetBit(FromPanel[idx], 1, true);
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.GSM, 0) == true) FromPanel[idx] = AnchiseFunction.SetBit(FromPanel[idx], 2, true);
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.PSTN, 0) == true) FromPanel[idx] = AnchiseFunction.SetBit(FromPanel[idx], 3, true);
                // Leaves idx at 4027, and the caller receives that value through ref.
                idx += 1;
            }
            catch (Exception ex)
            {

            }


        }
        /// <summary>
        /// Writes devices from startDevice up to but not including stopDevice, each as a 60-byte
        /// record from startAd on. A record holds a 4-byte serial, Father, one unwritten byte, the
        /// 48-byte common-line block, and then 6 bytes of sensitivity, timer, options, group and
        /// extended index. On an exception the message is shown with the current device index
        /// appended, false is returned and startAd is not advanced.
        /// </summary>
        public bool ScriviDevice(ref Tag_RAM_Globale _SP_RAM, ref byte[] buffer, ref int startAd,
                          byte stopAd, byte startDevice, byte stopDevice, int modulo,
                          byte loop, byte Cluster, byte Panel, Boolean NewCommonLine)
        {
            // kkk holds the index of the device being written, so the catch can report which
            // device failed.
            int kkk = 0;
            try
            {
                Boolean ret = true;
                System.Text.ASCIIEncoding ASCIIENC = new System.Text.ASCIIEncoding();
                int MyStartAd = 0;

                MyStartAd = startAd;
                /////scrivo i device inseriti
                for (int xD = startDevice; xD < stopDevice; xD++)
                {
                    kkk = xD;
                    //copio il seriale dell'espansione
                    byte[] SerHex = new byte[4] { 0, 0, 0, 0 };
                    // SerHex is filled by AddressUiToByte and then copied byte for byte to record
                    // offsets 0–3.
                    AnchiseFunction.AddressUiToByte(ref SerHex, _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].SerialNumber);
                    for (Byte idxSer = 0; idxSer < SerHex.Length; idxSer++)
                        buffer[MyStartAd + idxSer] = SerHex[idxSer];

                    buffer[MyStartAd + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].Father;
                    // Offset 5 is stepped over, so the common line starts at record offset 6.
                    MyStartAd = MyStartAd + 6;
                    // The result is ignored. ScriviCommonLine shows its own message box on failure
                    // and returns, so this loop carries on with the next field.
                    ScriviCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].CommonLinePrg, ref buffer, MyStartAd);

                    // 48 matches what ScriviCommonLine writes: a 20-byte label plus block bytes
                    // 20–47.
                    MyStartAd = MyStartAd + 48;

                    byte TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].MainSensitivity.MainSensitivityByBit.SmokeSensitivity;
                    // Bits are only set here, never cleared, so the buffer must arrive zeroed for
                    // a clear option to read as 0. Each field keeps its own bit positions:
                    // SmokeSensitivity supplies bits 0–2, HeatSensitivity bits 3–4 and Mode bits
                    // 5–7. Example: HeatSensitivity 0x08 sets bit 3, while a value of 1 adds
                    // nothing.
                    if (AnchiseFunction.IsBitSet(TmpSens, 0) == true) buffer[MyStartAd] = AnchiseFunction.SetBit(buffer[MyStartAd], 0, true);
                    if (AnchiseFunction.IsBitSet(TmpSens, 1) == true) buffer[MyStartAd] = AnchiseFunction.SetBit(buffer[MyStartAd], 1, true);
                    if (AnchiseFunction.IsBitSet(TmpSens, 2) == true) buffer[MyStartAd] = AnchiseFunction.SetBit(buffer[MyStartAd], 2, true);

                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].MainSensitivity.MainSensitivityByBit.HeatSensitivity;
                    if (AnchiseFunction.IsBitSet(TmpSens, 3) == true) buffer[MyStartAd] = AnchiseFunction.SetBit(buffer[MyStartAd], 3, true);
                    if (AnchiseFunction.IsBitSet(TmpSens, 4) == true) buffer[MyStartAd] = AnchiseFunction.SetBit(buffer[MyStartAd], 4, true);

                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].MainSensitivity.MainSensitivityByBit.Mode;
                    if (AnchiseFunction.IsBitSet(TmpSens, 5) == true) buffer[MyStartAd] = AnchiseFunction.SetBit(buffer[MyStartAd], 5, true);
                    if (AnchiseFunction.IsBitSet(TmpSens, 6) == true) buffer[MyStartAd] = AnchiseFunction.SetBit(buffer[MyStartAd], 6, true);
                    if (AnchiseFunction.IsBitSet(TmpSens, 7) == true) buffer[MyStartAd] = AnchiseFunction.SetBit(buffer[MyStartAd], 7, true);

                    TmpSens = 0;
                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity;
                    // The second sensitivity byte, at record offset 55, uses the same bit-for-bit
                    // merge as the main byte at 54.
                    if (AnchiseFunction.IsBitSet(TmpSens, 0) == true) buffer[MyStartAd + 1] = AnchiseFunction.SetBit(buffer[MyStartAd + 1], 0, true);
                    if (AnchiseFunction.IsBitSet(TmpSens, 1) == true) buffer[MyStartAd + 1] = AnchiseFunction.SetBit(buffer[MyStartAd + 1], 1, true);
                    if (AnchiseFunction.IsBitSet(TmpSens, 2) == true) buffer[MyStartAd + 1] = AnchiseFunction.SetBit(buffer[MyStartAd + 1], 2, true);

                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity;
                    if (AnchiseFunction.IsBitSet(TmpSens, 3) == true) buffer[MyStartAd + 1] = AnchiseFunction.SetBit(buffer[MyStartAd + 1], 3, true);
                    if (AnchiseFunction.IsBitSet(TmpSens, 4) == true) buffer[MyStartAd + 1] = AnchiseFunction.SetBit(buffer[MyStartAd + 1], 4, true);

                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].SecondSensitivity.SecondSensitivityByBit.Mode;
                    if (AnchiseFunction.IsBitSet(TmpSens, 5) == true) buffer[MyStartAd + 1] = AnchiseFunction.SetBit(buffer[MyStartAd + 1], 5, true);
                    if (AnchiseFunction.IsBitSet(TmpSens, 6) == true) buffer[MyStartAd + 1] = AnchiseFunction.SetBit(buffer[MyStartAd + 1], 6, true);
                    if (AnchiseFunction.IsBitSet(TmpSens, 7) == true) buffer[MyStartAd + 1] = AnchiseFunction.SetBit(buffer[MyStartAd + 1], 7, true);

                    TmpSens = 0;
                    // TimerIdx, Group and ExtendedDataIndex are stored as plain bytes at record
                    // offsets 56, 58 and 59.
                    buffer[MyStartAd + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].TimerIdx;

                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].Options.FollowGuarded;
                    // The option byte at record offset 57 takes one bit each: FollowGuarded bit 0,
                    // FollowTimer 1, RepeatitionOutput 2, NoIncRemoteNum 3, LedAutoDrived 4,
                    // RemoteBlink 5, LedBlink 6. Each bit is read from the same position in its
                    // source field, and bit 7 is never set.
                    if (AnchiseFunction.IsBitSet(TmpSens, 0) == true) buffer[MyStartAd + 3] = AnchiseFunction.SetBit(buffer[MyStartAd + 3], 0, true);

                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].Options.FollowTimer;
                    if (AnchiseFunction.IsBitSet(TmpSens, 1) == true) buffer[MyStartAd + 3] = AnchiseFunction.SetBit(buffer[MyStartAd + 3], 1, true);

                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].Options.RepeatitionOutput;
                    if (AnchiseFunction.IsBitSet(TmpSens, 2) == true) buffer[MyStartAd + 3] = AnchiseFunction.SetBit(buffer[MyStartAd + 3], 2, true);

                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].Options.NoIncRemoteNum;
                    if (AnchiseFunction.IsBitSet(TmpSens, 3) == true) buffer[MyStartAd + 3] = AnchiseFunction.SetBit(buffer[MyStartAd + 3], 3, true);

                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].Options.LedAutoDrived;
                    if (AnchiseFunction.IsBitSet(TmpSens, 4) == true) buffer[MyStartAd + 3] = AnchiseFunction.SetBit(buffer[MyStartAd + 3], 4, true);

                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].Options.RemoteBlink;
                    if (AnchiseFunction.IsBitSet(TmpSens, 5) == true) buffer[MyStartAd + 3] = AnchiseFunction.SetBit(buffer[MyStartAd + 3], 5, true);

                    TmpSens = 0;
                    TmpSens = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].Options.LedBlink;
                    if (AnchiseFunction.IsBitSet(TmpSens, 6) == true) buffer[MyStartAd + 3] = AnchiseFunction.SetBit(buffer[MyStartAd + 3], 6, true);

                    buffer[MyStartAd + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].Group;
                    buffer[MyStartAd + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[xD].ExtendedDataIndex;

                    // Each device takes 6 + 48 + 6 = 60 bytes.
                    MyStartAd = MyStartAd + 6;
                }

                // startAd grows from the caller's value, not from MyStartAd. The step therefore
                // stays 14460 whatever the device range, even when fewer devices were written.
                startAd = startAd + 14460;
                return ret;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + kkk.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes a 48-byte block at startAd: the label as a 20-byte zero-terminated string, then
        /// 28 bytes of type, mode, 16-bit values, packed flag bytes and timings. Like ScriviDevice,
        /// the flag bytes are only OR-ed into, so they depend on a zeroed buffer. On an exception
        /// it shows the message and returns false.
        /// </summary>
        public bool ScriviCommonLine(ref T_CommonLinePrg myCommnLine, ref byte[] buffer, int startAd)
        {
            try
            {
                Boolean ret = true;
                System.Text.ASCIIEncoding ASCIIENC = new System.Text.ASCIIEncoding();
                int MyStartAd = 0;

                MyStartAd = startAd;

                // The label's true/false result is not checked. If it fails, the 20 label bytes
                // stay as they were, and the rest of the block is still written.
                ScriviStringa(myCommnLine.Label, ref buffer, MyStartAd);

                MyStartAd = MyStartAd + 20;
                buffer[MyStartAd] = myCommnLine.Type;
                buffer[MyStartAd + 1] = myCommnLine.Mode;
                // Zona, InputGroups, OutputGroup, OnActionID and OffActionID are each split low
                // byte first. Example: Zona 260 is stored as 4 and then 1.
                buffer[MyStartAd + 2] = (byte)(myCommnLine.Zona % 256);
                buffer[MyStartAd + 3] = (byte)(myCommnLine.Zona / 256);
                buffer[MyStartAd + 4] = (byte)(myCommnLine.InputGroups % 256);
                buffer[MyStartAd + 5] = (byte)(myCommnLine.InputGroups / 256);
                buffer[MyStartAd + 6] = (byte)(myCommnLine.OutputGroup % 256);
                buffer[MyStartAd + 7] = (byte)(myCommnLine.OutputGroup / 256);
                buffer[MyStartAd + 8] = (byte)(myCommnLine.OnActionID % 256);
                buffer[MyStartAd + 9] = (byte)(myCommnLine.OnActionID / 256);
                buffer[MyStartAd + 10] = (byte)(myCommnLine.OffActionID % 256);
                buffer[MyStartAd + 11] = (byte)(myCommnLine.OffActionID / 256);
                byte tmp = myCommnLine.Output.OutputSignals.ByBit.SigForStdby;
                // Output-signal byte at block offset 32: SigForStdby bits 0–1, SigForEW 2–3,
                // SigForPreal 4–5, SigForAll 6–7. Each pair is taken from the same bit positions
                // of its own field.
                if (AnchiseFunction.IsBitSet(myCommnLine.Output.OutputSignals.ByBit.SigForStdby, 0) == true) buffer[MyStartAd + 12] = AnchiseFunction.SetBit(buffer[MyStartAd + 12], 0, true);
                if (AnchiseFunction.IsBitSet(myCommnLine.Output.OutputSignals.ByBit.SigForStdby, 1) == true) buffer[MyStartAd + 12] = AnchiseFunction.SetBit(buffer[MyStartAd + 12], 1, true);
                tmp = 0;
                tmp = myCommnLine.Output.OutputSignals.ByBit.SigForEW;
                if (AnchiseFunction.IsBitSet(tmp, 2) == true) buffer[MyStartAd + 12] = AnchiseFunction.SetBit(buffer[MyStartAd + 12], 2, true);
                if (AnchiseFunction.IsBitSet(tmp, 3) == true) buffer[MyStartAd + 12] = AnchiseFunction.SetBit(buffer[MyStartAd + 12], 3, true);
                tmp = 0;
                tmp = myCommnLine.Output.OutputSignals.ByBit.SigForPreal;
                if (AnchiseFunction.IsBitSet(tmp, 4) == true) buffer[MyStartAd + 12] = AnchiseFunction.SetBit(buffer[MyStartAd + 12], 4, true);
                if (AnchiseFunction.IsBitSet(tmp, 5) == true) buffer[MyStartAd + 12] = AnchiseFunction.SetBit(buffer[MyStartAd + 12], 5, true);
                tmp = 0;
                tmp = myCommnLine.Output.OutputSignals.ByBit.SigForAll;
                if (AnchiseFunction.IsBitSet(tmp, 6) == true) buffer[MyStartAd + 12] = AnchiseFunction.SetBit(buffer[MyStartAd + 12], 6, true);
                if (AnchiseFunction.IsBitSet(tmp, 7) == true) buffer[MyStartAd + 12] = AnchiseFunction.SetBit(buffer[MyStartAd + 12], 7, true);
                buffer[MyStartAd + 13] = myCommnLine.OutputType;
                tmp = 0;
                // Byte at block offset 34: PreactiveMode bits 0–1, OutDisableMode 2–3, then
                // Enrolled, Unlatching, EvaluateAlert and UndisabledByZone at bits 4–7. A flag
                // registers only if its field has that same bit set, so Enrolled must be 0x10, not
                // 1.
                tmp = myCommnLine.Flags.PreactiveMode;
                if (AnchiseFunction.IsBitSet(tmp, 0) == true) buffer[MyStartAd + 14] = AnchiseFunction.SetBit(buffer[MyStartAd + 14], 0, true);
                if (AnchiseFunction.IsBitSet(tmp, 1) == true) buffer[MyStartAd + 14] = AnchiseFunction.SetBit(buffer[MyStartAd + 14], 1, true);
                tmp = 0;
                tmp = myCommnLine.Flags.OutDisableMode;
                if (AnchiseFunction.IsBitSet(tmp, 2) == true) buffer[MyStartAd + 14] = AnchiseFunction.SetBit(buffer[MyStartAd + 14], 2, true);
                if (AnchiseFunction.IsBitSet(tmp, 3) == true) buffer[MyStartAd + 14] = AnchiseFunction.SetBit(buffer[MyStartAd + 14], 3, true);
                tmp = 0;
                tmp = myCommnLine.Flags.Enrolled;
                if (AnchiseFunction.IsBitSet(tmp, 4) == true) buffer[MyStartAd + 14] = AnchiseFunction.SetBit(buffer[MyStartAd + 14], 4, true);
                tmp = 0;
                tmp = myCommnLine.Flags.Unlatching;
                if (AnchiseFunction.IsBitSet(tmp, 5) == true) buffer[MyStartAd + 14] = AnchiseFunction.SetBit(buffer[MyStartAd + 14], 5, true);
                tmp = 0;
                tmp = myCommnLine.Flags.EvaluateAlert;
                if (AnchiseFunction.IsBitSet(tmp, 6) == true) buffer[MyStartAd + 14] = AnchiseFunction.SetBit(buffer[MyStartAd + 14], 6, true);
                tmp = 0;
                tmp = myCommnLine.Flags.UndisabledByZone;
                if (AnchiseFunction.IsBitSet(tmp, 7) == true) buffer[MyStartAd + 14] = AnchiseFunction.SetBit(buffer[MyStartAd + 14], 7, true);

                tmp = 0;
                // Byte at block offset 35: MoreInfo supplies bits 0–5, Tacitabile bit 6 and
                // LogOutActivation bit 7.
                tmp = myCommnLine.Flags.MoreInfo;
                if (AnchiseFunction.IsBitSet(tmp, 0) == true) buffer[MyStartAd + 15] = AnchiseFunction.SetBit(buffer[MyStartAd + 15], 0, true);
                if (AnchiseFunction.IsBitSet(tmp, 1) == true) buffer[MyStartAd + 15] = AnchiseFunction.SetBit(buffer[MyStartAd + 15], 1, true);
                if (AnchiseFunction.IsBitSet(tmp, 2) == true) buffer[MyStartAd + 15] = AnchiseFunction.SetBit(buffer[MyStartAd + 15], 2, true);
                if (AnchiseFunction.IsBitSet(tmp, 3) == true) buffer[MyStartAd + 15] = AnchiseFunction.SetBit(buffer[MyStartAd + 15], 3, true);
                if (AnchiseFunction.IsBitSet(tmp, 4) == true) buffer[MyStartAd + 15] = AnchiseFunction.SetBit(buffer[MyStartAd + 15], 4, true);
                if (AnchiseFunction.IsBitSet(tmp, 5) == true) buffer[MyStartAd + 15] = AnchiseFunction.SetBit(buffer[MyStartAd + 15], 5, true);
                tmp = 0;
                tmp = myCommnLine.Flags.Tacitabile;
                if (AnchiseFunction.IsBitSet(tmp, 6) == true) buffer[MyStartAd + 15] = AnchiseFunction.SetBit(buffer[MyStartAd + 15], 6, true); ;
                tmp = 0;
                tmp = myCommnLine.Flags.LogOutActivation;
                if (AnchiseFunction.IsBitSet(tmp, 7) == true) buffer[MyStartAd + 15] = AnchiseFunction.SetBit(buffer[MyStartAd + 15], 7, true); ;

                tmp = 0;
                // Byte at block offset 36 holds eight single-bit flags, from IsMultiModule at bit
                // 0 to OutNoSupervision at bit 7.
                tmp = myCommnLine.Flags.IsMultiModule;
                if (AnchiseFunction.IsBitSet(tmp, 0) == true) buffer[MyStartAd + 16] = AnchiseFunction.SetBit(buffer[MyStartAd + 16], 0, true);
                tmp = 0;
                tmp = myCommnLine.Flags.PostResetFiltered;
                if (AnchiseFunction.IsBitSet(tmp, 1) == true) buffer[MyStartAd + 16] = AnchiseFunction.SetBit(buffer[MyStartAd + 16], 1, true);
                tmp = 0;
                tmp = myCommnLine.Flags.Filtered;
                if (AnchiseFunction.IsBitSet(tmp, 2) == true) buffer[MyStartAd + 16] = AnchiseFunction.SetBit(buffer[MyStartAd + 16], 2, true);
                tmp = 0;
                tmp = myCommnLine.Flags.UseVerify;
                if (AnchiseFunction.IsBitSet(tmp, 3) == true) buffer[MyStartAd + 16] = AnchiseFunction.SetBit(buffer[MyStartAd + 16], 3, true);
                tmp = 0;
                tmp = myCommnLine.Flags.NoSupervision;
                if (AnchiseFunction.IsBitSet(tmp, 4) == true) buffer[MyStartAd + 16] = AnchiseFunction.SetBit(buffer[MyStartAd + 16], 4, true);
                tmp = 0;
                tmp = myCommnLine.Flags.OutIgnoreReset;
                if (AnchiseFunction.IsBitSet(tmp, 5) == true) buffer[MyStartAd + 16] = AnchiseFunction.SetBit(buffer[MyStartAd + 16], 5, true);
                tmp = 0;
                tmp = myCommnLine.Flags.Inverted;
                if (AnchiseFunction.IsBitSet(tmp, 6) == true) buffer[MyStartAd + 16] = AnchiseFunction.SetBit(buffer[MyStartAd + 16], 6, true);
                tmp = 0;
                tmp = myCommnLine.Flags.OutNoSupervision;
                if (AnchiseFunction.IsBitSet(tmp, 7) == true) buffer[MyStartAd + 16] = AnchiseFunction.SetBit(buffer[MyStartAd + 16], 7, true);

                tmp = 0;
                // Byte at block offset 37 uses bits 0–4 only; bits 5–7 are never set.
                tmp = myCommnLine.Flags.OutputLatched;
                if (AnchiseFunction.IsBitSet(tmp, 0) == true) buffer[MyStartAd + 17] = AnchiseFunction.SetBit(buffer[MyStartAd + 17], 0, true);
                tmp = 0;
                tmp = myCommnLine.Flags.LowVolume;
                if (AnchiseFunction.IsBitSet(tmp, 1) == true) buffer[MyStartAd + 17] = AnchiseFunction.SetBit(buffer[MyStartAd + 17], 1, true);
                tmp = 0;
                tmp = myCommnLine.Flags.LowLight;
                if (AnchiseFunction.IsBitSet(tmp, 2) == true) buffer[MyStartAd + 17] = AnchiseFunction.SetBit(buffer[MyStartAd + 17], 2, true);
                tmp = 0;
                tmp = myCommnLine.Flags.IndicateSilenced;
                if (AnchiseFunction.IsBitSet(tmp, 3) == true) buffer[MyStartAd + 17] = AnchiseFunction.SetBit(buffer[MyStartAd + 17], 3, true);
                tmp = 0;
                tmp = myCommnLine.Flags.NotSynchronized;
                if (AnchiseFunction.IsBitSet(tmp, 4) == true) buffer[MyStartAd + 17] = AnchiseFunction.SetBit(buffer[MyStartAd + 17], 4, true);

                buffer[MyStartAd + 18] = myCommnLine.EWSensitivity;
                buffer[MyStartAd + 19] = myCommnLine.EW2Sensitivity;
                // Endurance, Delay and Verification_Check_time are 16-bit values stored low byte
                // first. The last byte lands at block offset 47, the final byte of the 48 that
                // ScriviDevice reserves.
                buffer[MyStartAd + 20] = (byte)(myCommnLine.Endurance % 256);
                buffer[MyStartAd + 21] = (byte)(myCommnLine.Endurance / 256);
                buffer[MyStartAd + 22] = (byte)(myCommnLine.Delay % 256);
                buffer[MyStartAd + 23] = (byte)(myCommnLine.Delay / 256);
                buffer[MyStartAd + 24] = myCommnLine.FilterTime;
                buffer[MyStartAd + 25] = myCommnLine.Verification_OFF_Time;
                buffer[MyStartAd + 26] = (byte)(myCommnLine.Verification_Check_time % 256);
                buffer[MyStartAd + 27] = (byte)(myCommnLine.Verification_Check_time / 256);

                
                return ret;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes p as UTF-8 into a field of Len bytes at offset, with byte Len - 1 set to 0, so at
        /// most Len - 1 bytes of text are kept. The text is cut first to Len characters and then to
        /// Len - 1 bytes, so a multi-byte character can be split at the end. A null p, or text
        /// whose encoding needs more than Len + 40 bytes, throws before anything is copied, and the
        /// exception is swallowed.
        /// </summary>
        public void ScriviStringa(string p, ref byte[] buffer, int offset, int Len)
        {
            try
            {
                // Encoding.UTF8 is a read-only shared instance, so it is cloned before a fallback
                // can be set. The empty replacement drops characters UTF-8 cannot encode, such as
                // unpaired surrogates.
                Encoding UTF8 = (Encoding)Encoding.UTF8.Clone();
                UTF8.EncoderFallback =
                      new EncoderReplacementFallback("");
                string unicodeString = "";

                if (p.Length > Len) unicodeString = p.Substring(0, Len); else unicodeString = p;

                unicodeString += "\0";
                byte[] _Tmp = new byte[Len + 40];
                UTF8.GetBytes(unicodeString, 0, unicodeString.Length, _Tmp, 0);
                // The scratch array starts zeroed, so the field is zero-padded. Example: Len 20
                // and "Zona1" give 5 text bytes and 14 zeros, and byte 19 is set to 0 after the
                // loop.
                for (byte i = 0; i < (Len - 1); i++)
                    buffer[offset + i] = _Tmp[i];

                buffer[offset + Len - 1] = 0x00;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Fixed 20-byte form used for labels: up to 19 characters, bytes 0–18 from the encoding
        /// and byte 19 set to 0. Errors return false instead of throwing. The 40-byte scratch array
        /// fits 19 two-byte characters plus the terminator (39 bytes). Nineteen three-byte
        /// characters (58 bytes) make GetBytes throw, and the field is left unwritten.
        /// </summary>
        public Boolean ScriviStringa(string p, ref byte[] buffer, int offset)
        {
            try
            {
                Encoding UTF8 = (Encoding)Encoding.UTF8.Clone();
                UTF8.EncoderFallback =
                      new EncoderReplacementFallback("");
                string unicodeString = "";

                if (p.Length > 19) unicodeString = p.Substring(0, 19); else unicodeString = p;

                unicodeString += "\0";
                byte[] _Tmp = new byte[40];
                UTF8.GetBytes(unicodeString, 0, unicodeString.Length, _Tmp, 0);
                for (byte i = 0; i < (19); i++)
                    buffer[offset + i] = _Tmp[i];

                buffer[offset + 19] = 0x00;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Sets _Main.A from _A and adds the dock panel's current Tag to percorso. Only then does
        /// it call AggiungiControl for "ucCloud", passing "ucPanelCompact" and _A along.
        /// </summary>
        private void pcbCloud_Click(object sender, EventArgs e)
        {
            _Main.A = _A;
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucCloud", "ucPanelCompact", _A, false);
        }

        /// <summary>
        /// Same sequence as pcbCloud_Click, with "ucLanCcom" as the target.
        /// </summary>
        private void pcbCCom_Click(object sender, EventArgs e)
        {
            _Main.A = _A;
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucLanCcom", "ucPanelCompact", _A, false);
        }

        /// <summary>
        /// Also targets "ucLanCcom", the same control that pcbCCom_Click opens.
        /// </summary>
        private void pcbMap_Click(object sender, EventArgs e)
        {
            _Main.A = _A;
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucLanCcom", "ucPanelCompact", _A, false);
        }

        /// <summary>
        /// The target name comes from the clicked button's Tag, so one handler can serve several
        /// buttons. Unlike the picture-box handlers, it does not assign _Main.A. A null Tag throws
        /// on ToString after the percorso entry is already added, and the empty catch ignores it.
        /// </summary>
        private void btnInimEvac_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            try
            {               
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _Main.AggiungiControl(btn.Tag.ToString(), "ucPanelCompact", _A, false);               
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Standard designer pattern: the components container is disposed only when disposing is
        /// true, and base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
