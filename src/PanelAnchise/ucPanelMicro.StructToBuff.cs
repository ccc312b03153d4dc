/*
 * Packs panel configuration structures into flat byte arrays at fixed offsets, and adds click
 * handlers that open other controls. StructToBuff lays out a T_RemoteDialCompactPrg in this order:
 * phone entries, actions, SMS commands, GSM and GPRS settings, options, and a channel mask whose
 * byte is at 4026. ScriviDevice writes a 60-byte record per loop device and calls ScriviCommonLine
 * for the 48-byte middle of each record; ScriviCommonLine in turn calls the three-argument
 * ScriviStringa for its 20-byte label. Multi-byte numbers are stored low byte first. In
 * ScriviDevice and ScriviCommonLine, flag bits are only ever set and never cleared, so the target
 * bytes must be zero beforehand for the output to match the fields.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucPanelMicro : UserControl
    {
        /// <summary>
        /// Writes the whole dial program into FromPanel. Only the phone-entry block depends on the
        /// incoming idx. Every later section sits at an absolute offset, so the blocks line up only
        /// when idx starts at 0 (0 + 4 + 32 × 72 = 2308). On a normal return idx is 4027, one past
        /// the channel mask. Any exception is swallowed by the empty catch. Examples are an index
        /// past the array end, or Convert.ToByte given a value outside 0..255. The buffer is then
        /// left partly written and idx stops where the failure happened.
        /// </summary>
        public void StructToBuff(ref byte[] FromPanel, T_RemoteDialCompactPrg DialPrg, ref int idx)
        {
            try
            {
                // The first 4 bytes at idx are skipped and not written by this method.
                idx = idx + 4;
                // Each of the 32 phone entries takes 72 bytes. Supervision time is at 0–1, client
                // code (6) at 2, type at 8, number (20) at 9 and action at 29. The flag byte is at
                // 30, IP (4) at 32, port (2) at 36, key (32) at 38, encryption at 70 and SIA flags
                // at 71.
                for (int i = 0; i < 32; i++)
                {
                    // Low byte first. For example, a SupervisionTime of 600 is written as 88 then
                    // 2 (2 × 256 + 88).
                    FromPanel[idx] = Convert.ToByte(DialPrg.NumTel[i].SupervisionTime & 255);
                    FromPanel[idx + 1] = Convert.ToByte((DialPrg.NumTel[i].SupervisionTime >> 8) & 255);
                    for (int j = 0; j < 6; j++)
                    {
                        // The client code and number arrays are copied byte for byte with no
                        // terminator added, so each source array needs at least 6 and 20 elements.
                        FromPanel[j + idx + 2] = DialPrg.NumTel[i].CodCliente[j];
                    }
                    FromPanel[8 + idx] = DialPrg.NumTel[i].Tipo;
                    for (int j = 0; j < 20; j++)
                    {
                        FromPanel[9 + idx + j] = DialPrg.NumTel[i].Numero[j];
                    }
                    FromPanel[29 + idx] = DialPrg.NumTel[i].ActionOnRecognized;

                    // Byte 30 is cleared first, then a bit is set for each flag. Bit 0 is the
                    // channel and bit 1 is the SMS backup. When neither flag is set, the byte is
                    // 0. Byte 31 of the entry is never written.
                    FromPanel[30 + idx] = 0;
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.channel, 0))
                        FromPanel[30 + idx] = 1;
                    if (AnchiseFunction.IsBitSet(DialPrg.NumTel[i].Opzioni.backupSMS, 0))
                        FromPanel[30 + idx] = AnchiseFunction.SetBit(FromPanel[30 + idx], 1, true);
               
                    // The IP value is stored least significant byte first. For example, 0x0A000001
                    // becomes 01 00 00 0A.
                    FromPanel[idx + 32] = Convert.ToByte((DialPrg.NumTel[i].IP) % 256);
                    FromPanel[1 + idx + 32] = Convert.ToByte((DialPrg.NumTel[i].IP >> 8) % 256);
                    FromPanel[2 + idx + 32] = Convert.ToByte((DialPrg.NumTel[i].IP >> 16) % 256);
                    FromPanel[3 + idx + 32] = Convert.ToByte((DialPrg.NumTel[i].IP >> 24) % 256);
                    // The port is split with % 256 and / 256. For example, 5000 becomes 136 and 19
                    // (19 × 256 = 4864). A value whose quotient exceeds 255 would make
                    // Convert.ToByte throw and end the method through the catch.
                    FromPanel[36 + idx] = Convert.ToByte((DialPrg.NumTel[i].Port) % 256);
                    FromPanel[37 + idx] = Convert.ToByte((DialPrg.NumTel[i].Port) / 256);

                    for (int j = 0; j < 32; j++)
                    {
                        FromPanel[j + 38 + idx] = DialPrg.NumTel[i].Key[j];
                    }
                    FromPanel[70 + idx] = DialPrg.NumTel[i].Encryption;
                    FromPanel[71 + idx] = DialPrg.NumTel[i].SIAFlags;

                    // Moves to the next entry. Since idx is passed by ref, the caller also sees
                    // this position if the method stops early.
                    idx = idx + 72;
                }
                // The action table starts at absolute offset 2308 and holds 32 entries of 28
                // bytes, ending at 3204. Per entry: MaskNumeri (4 bytes) at 0, FromZone at 4–5,
                // ToZone at 6–7, the event, point, block, cluster and panel bytes at 8–14, event
                // code at 15–18, voice messages at 19–22, SMS index at 23 and flags at 24. Bytes
                // 25–27 are left untouched.
                idx = 2308;
                for (int j = 0; j < 32; j++)
                {
                    // MaskNumeri is split into four bytes, lowest first, by shifting 0, 8, 16 and
                    // 24 bits and masking with 255.
                    FromPanel[idx] = Convert.ToByte((DialPrg.Action[j].MaskNumeri) & 255);
                    FromPanel[idx + 1] = Convert.ToByte((DialPrg.Action[j].MaskNumeri >> 8) & 255);
                    FromPanel[idx + 2] = Convert.ToByte((DialPrg.Action[j].MaskNumeri >> 16) & 255);
                    FromPanel[idx + 3] = Convert.ToByte((DialPrg.Action[j].MaskNumeri >> 24) & 255);
                    FromPanel[idx + 4] = Convert.ToByte((DialPrg.Action[j].BodyAction.FromZone) & 255);
                    FromPanel[idx + 5] = Convert.ToByte((DialPrg.Action[j].BodyAction.FromZone >> 8) & 255);
                    FromPanel[idx + 6] = Convert.ToByte((DialPrg.Action[j].BodyAction.ToZone) & 255);
                    FromPanel[idx + 7] = Convert.ToByte((DialPrg.Action[j].BodyAction.ToZone >> 8) & 255);
                    FromPanel[idx + 8] = DialPrg.Action[j].BodyAction.FromEvent;
                    FromPanel[idx + 9] = DialPrg.Action[j].BodyAction.ToEvent;
                    FromPanel[idx + 10] = DialPrg.Action[j].BodyAction.FromPoint;
                    FromPanel[idx + 11] = DialPrg.Action[j].BodyAction.ToPoint;
                    FromPanel[idx + 12] = DialPrg.Action[j].BodyAction.Block;
                    FromPanel[idx + 13] = DialPrg.Action[j].BodyAction.Cluster;
                    FromPanel[idx + 14] = DialPrg.Action[j].BodyAction.Panel;

                    for (int i = 0; i < 4; i++)
                    {
                        FromPanel[idx + 15 + i] = DialPrg.Action[j].BodyAction.CodiceEvento[i];
                    }

                    for (int i = 0; i < 4; i++)
                    {
                        FromPanel[idx + 19 + i] = DialPrg.Action[j].MessaggiVocali[i];
                    }

                    FromPanel[idx + 23] = DialPrg.Action[j].IdxSms;
                    FromPanel[idx + 24] = DialPrg.Action[j].BodyAction.Flags;
                    idx = idx + 28;
                }

                // Ten SMS commands of 21 bytes each (20 text bytes plus an action byte) fill
                // 3204–3413. idx then jumps to 3515, so bytes 3414–3514 are not written.
                idx = 3204;
                for (int j = 0; j < 10; j++)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        FromPanel[idx + i] = DialPrg.SmsCmdx[j].Text[i];
                    }
                    FromPanel[idx + 20] = DialPrg.SmsCmdx[j].Action;
                    idx = idx + 21;
                }
                idx = 3515;
                // The six GSM settings are single bytes at 3515–3520.
                FromPanel[idx] = DialPrg.Gsm.VolumeIn;
                FromPanel[idx + 1] = DialPrg.Gsm.VolumeOut;
                FromPanel[idx + 2] = DialPrg.Gsm.VolumeBalance;
                FromPanel[idx + 3] = DialPrg.Gsm.NumSmsRedirect;
                FromPanel[idx + 4] = DialPrg.Gsm.CreditThreshold;
                FromPanel[idx + 5] = DialPrg.Gsm.CreditCheckPeriod;

                // The GPRS fields follow back to back as fixed-width byte runs. APN is at 3521,
                // user at 3551, password at 3581, greeting at 3611, port (6) at 3641, domain (100)
                // at 3647, user name (16) at 3747, cloud URLs (220) at 3763, SIA key (32) at 3983
                // and AES mode at 4015. No terminator is added, so each source array must be at
                // least as long as its field.
                idx = 3521;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[idx + i] = DialPrg.GPRS.APN_Name[i];
                }
                idx = idx + 30;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[idx + i] = DialPrg.GPRS.User_APN[i];
                }
                idx = idx + 30;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[idx + i] = DialPrg.GPRS.Pass_APN[i];
                }
                idx = idx + 30;
                for (int i = 0; i < 30; i++)
                {
                    FromPanel[idx + i] = DialPrg.GPRS.Greeting[i];
                }
                idx = idx + 30;
                for (int i = 0; i < 6; i++)
                {
                    FromPanel[idx + i] = DialPrg.GPRS.Port[i];
                }
                idx = idx + 6;
                for (int i = 0; i < 100; i++)
                {
                    FromPanel[idx + i] = DialPrg.GPRS.DomainName[i];
                }
                idx = idx + 100;

                for (int i = 0; i < 16; i++)
                {
                    FromPanel[idx + i] = DialPrg.GPRS.UserName[i];
                }
                idx = idx + 16;

                for (int i = 0; i < 220; i++)
                {
                    FromPanel[idx + i] = DialPrg.GPRS.URLs_Cloud[i];
                }
                idx = idx + 220;

                for (int i = 0; i < 32; i++)
                {
                    FromPanel[idx + i] = DialPrg.GPRS.SIA_Key[i];
                }
                idx = idx + 32;
                FromPanel[idx] = DialPrg.GPRS.SIA_ModeAES;

                // The options block starts at 4016. DelayMissingPSTN takes two bytes, low first.
                // Five single bytes follow at 4018–4022, and the Flags word is spread over 4023
                // and 4024.
                idx = 4016;
                FromPanel[idx] = Convert.ToByte(DialPrg.Options.DelayMissingPSTN & 255);
                FromPanel[idx + 1] = Convert.ToByte((DialPrg.Options.DelayMissingPSTN >> 8) & 255);
                FromPanel[idx + 2] = DialPrg.Options.CallAttempts;
                FromPanel[idx + 3] = DialPrg.Options.RepeatMessage;
                FromPanel[idx + 4] = DialPrg.Options.VolumeVoce;
                FromPanel[idx + 5] = DialPrg.Options.VolumeDTMF;
                FromPanel[idx + 6] = DialPrg.Options.VolumeToniIngPSTN;
                // Both flag bytes are zeroed before the bit tests below, so only bits from Flags
                // can appear in them.
                FromPanel[idx + 7] = 0;
                FromPanel[idx + 8] = 0;

                // Bits 0–7 of Flags go to the same bits of byte 4023. Bits 8–10 go to bits 0–2 of
                // 4024, and higher bits are dropped. For example, Flags = 773 (512 + 256 + 4 + 1)
                // gives 4023 = 5 and 4024 = 3.
                if ((DialPrg.Options.Flags & 1) != 0)
                    FromPanel[idx + 7] |= 1;

                if ((DialPrg.Options.Flags & 2) != 0)
                    FromPanel[idx + 7] |= 2;

                if ((DialPrg.Options.Flags & 4) != 0)
                    FromPanel[idx + 7] |= 4;

                if ((DialPrg.Options.Flags & 8) != 0)
                    FromPanel[idx + 7] |= 8;

                if ((DialPrg.Options.Flags & 16) != 0)
                    FromPanel[idx + 7] |= 16;

                if ((DialPrg.Options.Flags & 32) != 0)
                    FromPanel[idx + 7] |= 32;

                if ((DialPrg.Options.Flags & 64) != 0)
                    FromPanel[idx + 7] |= 64;

                if ((DialPrg.Options.Flags & 128) != 0)
                    FromPanel[idx + 7] |= 128;

                if ((DialPrg.Options.Flags & 256) != 0)
                    FromPanel[idx + 8] |= 1;

                if ((DialPrg.Options.Flags & 512) != 0)
                    FromPanel[idx + 8] |= 2;

                if ((DialPrg.Options.Flags & 1024) != 0)
                    FromPanel[idx + 8] |= 4;

                // Communication channel mask at 4026: IP is bit 0, GPRS bit 1, GSM bit 2 and PSTN
                // bit 3. Byte 4025 is not written. As in the phone entries, the byte is cleared
                // first, so it is 0 when all channels are off.
                idx = 4026;
                FromPanel[idx] = 0;
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.IP, 0))
                    FromPanel[idx] = 1;
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.GPRS, 0))
                    FromPanel[idx] = AnchiseFunction.SetBit(FromPanel[idx], 1, true);
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.GSM, 0))
                    FromPanel[idx] = AnchiseFunction.SetBit(FromPanel[idx], 2, true);
                if (AnchiseFunction.IsBitSet(DialPrg.CommChannels.PSTN, 0))
                    FromPanel[idx] = AnchiseFunction.SetBit(FromPanel[idx], 3, true);

                // Leaves idx at 4027 so the caller can see where the block ends.
                idx = idx + 1;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// For each device index from startDevice up to but not including stopDevice, writes a
        /// 60-byte record starting at startAd. The record holds a 4-byte serial number, the parent
        /// at byte 4 (byte 5 untouched), 48 common-line bytes, then six bytes of sensitivity,
        /// timer, options, group and extended-data index. Device n starts at startAd + (n −
        /// startDevice) × 60; for example, with startAd 1000 and startDevice 2, device 3 starts at
        /// 1060. If startDevice is not below stopDevice, nothing is written.
        /// </summary>
        public bool ScriviDevice(ref Tag_RAM_Globale _SP_RAM, ref byte[] buffer, ref int startAd, byte stopAd, byte startDevice, byte stopDevice, int modulo, byte loop, byte Cluster, byte Panel, bool NewCommonLine)
        {
            int nLoop = 0;
            try
            {
                bool a = true;
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                int i = 0;
                i = startAd;
                for (int nD = startDevice; nD < stopDevice; nD++)
                {
                    // nLoop keeps the current device index so the error message can report which
                    // device failed.
                    nLoop = nD;
                    byte[] sn = new byte[4];
                    // AddressUiToByte fills the 4-byte sn from the serial number, and the bytes
                    // are copied in the order it produces.
                    AnchiseFunction.AddressUiToByte(ref sn, _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].SerialNumber);
                    for (byte d = 0; d < sn.Length; d++)
                        buffer[i + d] = sn[d];
                    buffer[i + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].Father;
                    i += 6;

                    // The struct field is passed by ref, and the result of ScriviCommonLine is not
                    // checked. On failure it shows its own message box and returns false, and this
                    // loop still advances i by 48 and continues.
                    ScriviCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].CommonLinePrg, ref buffer, i);
                    i = i + 48;
                    byte app = 0;

                    // The two sensitivity bytes are built only by setting bits, so bits already
                    // set in buffer[i] and buffer[i + 1] survive. Each field is tested at the same
                    // bit it lands in, with no shifting: smoke uses bits 0–2, heat bits 3–4 and
                    // mode bits 5–7. For example, HeatSensitivity 1 sets nothing, while
                    // HeatSensitivity 8 sets bit 3.
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].MainSensitivity.MainSensitivityByBit.SmokeSensitivity;
                    if (AnchiseFunction.IsBitSet(app, 0)) buffer[i] = AnchiseFunction.SetBit(buffer[i], 0, true);
                    if (AnchiseFunction.IsBitSet(app, 1)) buffer[i] = AnchiseFunction.SetBit(buffer[i], 1, true);
                    if (AnchiseFunction.IsBitSet(app, 2)) buffer[i] = AnchiseFunction.SetBit(buffer[i], 2, true);
                    app = 0;
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].MainSensitivity.MainSensitivityByBit.HeatSensitivity;
                    if (AnchiseFunction.IsBitSet(app, 3)) buffer[i] = AnchiseFunction.SetBit(buffer[i], 3, true);
                    if (AnchiseFunction.IsBitSet(app, 4)) buffer[i] = AnchiseFunction.SetBit(buffer[i], 4, true);
                    app = 0;
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].MainSensitivity.MainSensitivityByBit.Mode;
                    if (AnchiseFunction.IsBitSet(app, 5)) buffer[i] = AnchiseFunction.SetBit(buffer[i], 5, true);
                    if (AnchiseFunction.IsBitSet(app, 6)) buffer[i] = AnchiseFunction.SetBit(buffer[i], 6, true);
                    if (AnchiseFunction.IsBitSet(app, 7)) buffer[i] = AnchiseFunction.SetBit(buffer[i], 7, true);
                    app = 0;
    
                    app = 0;
                    // The second sensitivity uses the same bit layout as the first, written into
                    // buffer[i + 1].
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity;
                    if (AnchiseFunction.IsBitSet(app, 0)) buffer[i + 1] = AnchiseFunction.SetBit(buffer[i + 1], 0, true);
                    if (AnchiseFunction.IsBitSet(app, 1)) buffer[i + 1] = AnchiseFunction.SetBit(buffer[i + 1], 1, true);
                    if (AnchiseFunction.IsBitSet(app, 2)) buffer[i + 1] = AnchiseFunction.SetBit(buffer[i + 1], 2, true);
                    app = 0;
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity;
                    if (AnchiseFunction.IsBitSet(app, 3)) buffer[i + 1] = AnchiseFunction.SetBit(buffer[i + 1], 3, true);
                    if (AnchiseFunction.IsBitSet(app, 4)) buffer[i + 1] = AnchiseFunction.SetBit(buffer[i + 1], 4, true);
                    app = 0;
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].SecondSensitivity.SecondSensitivityByBit.Mode;
                    if (AnchiseFunction.IsBitSet(app, 5)) buffer[i + 1] = AnchiseFunction.SetBit(buffer[i + 1], 5, true);
                    if (AnchiseFunction.IsBitSet(app, 6)) buffer[i + 1] = AnchiseFunction.SetBit(buffer[i + 1], 6, true);
                    if (AnchiseFunction.IsBitSet(app, 7)) buffer[i + 1] = AnchiseFunction.SetBit(buffer[i + 1], 7, true);
                    app = 0;

                    // The timer index is copied as a whole byte into i + 2.
                    buffer[i + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].TimerIdx;
        
                    app = 0;
                    // Options go into byte i + 3. Each option is tested at its own destination
                    // bit: FollowGuarded at bit 0 through LedBlink at bit 6. FollowTimer must
                    // therefore be 2, not 1, for bit 1 to appear. Bit 7 is never set.
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].Options.FollowGuarded;
                    if (AnchiseFunction.IsBitSet(app, 0)) buffer[i + 3] = AnchiseFunction.SetBit(buffer[i + 3], 0, true);
                    app = 0;
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].Options.FollowTimer;
                    if (AnchiseFunction.IsBitSet(app, 1)) buffer[i + 3] = AnchiseFunction.SetBit(buffer[i + 3], 1, true);
                    app = 0;
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].Options.RepeatitionOutput;
                    if (AnchiseFunction.IsBitSet(app, 2)) buffer[i + 3] = AnchiseFunction.SetBit(buffer[i + 3], 2, true);
                    app = 0;
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].Options.NoIncRemoteNum;
                    if (AnchiseFunction.IsBitSet(app, 3)) buffer[i + 3] = AnchiseFunction.SetBit(buffer[i + 3], 3, true);
                    app = 0;
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].Options.LedAutoDrived;
                    if (AnchiseFunction.IsBitSet(app, 4)) buffer[i + 3] = AnchiseFunction.SetBit(buffer[i + 3], 4, true);
                    app = 0;
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].Options.RemoteBlink;
                    if (AnchiseFunction.IsBitSet(app, 5)) buffer[i + 3] = AnchiseFunction.SetBit(buffer[i + 3], 5, true);
                    app = 0;
                    app = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].Options.LedBlink;
                    if (AnchiseFunction.IsBitSet(app, 6)) buffer[i + 3] = AnchiseFunction.SetBit(buffer[i + 3], 6, true);

                    buffer[i + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].Group;
                    buffer[i + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[nD].ExtendedDataIndex;
                    // Steps past the six tail bytes, completing 6 + 48 + 6 = 60 bytes per device.
                    i += 6;

                }
                // startAd advances by a fixed 14460 whatever the device range was. It only
                // advances when no exception occurred.
                startAd = startAd + 14460;

                return a;
            }
            catch (Exception ex)
            {
                // The device index is appended directly to the exception message with no
                // separator. startAd is left unchanged.
                System.Windows.Forms.MessageBox.Show(ex.Message + nLoop.ToString());
                return false;
            }
        }
        /// <summary>
        /// Writes 48 bytes starting at startAd: a 20-byte label, then 28 bytes of type, mode, five
        /// 16-bit values, four flag bytes and timing values. startAd is passed by value, so the
        /// caller must advance its own position by 48. On any exception it shows a message box and
        /// returns false, possibly after writing part of the record.
        /// </summary>
        public bool ScriviCommonLine(ref T_CommonLinePrg myCommnLine, ref byte[] buffer, int startAd)
        {
            try
            {
                bool a = true;
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                int i = 0;
                i = startAd;

                // The label goes through the three-argument ScriviStringa, which fills 20 bytes:
                // at most 19 encoded bytes followed by a zero. Its return value is not checked.
                ScriviStringa(myCommnLine.Label, ref buffer, i);
                i += 20;
                buffer[i] = myCommnLine.Type;
                buffer[i + 1] = myCommnLine.Mode;
                // The 16-bit values are written low byte first using % 256 and / 256. For example,
                // Zona 300 is written as 44 then 1.
                buffer[i + 2] = (byte)(myCommnLine.Zona % 256);
                buffer[i + 3] = (byte)(myCommnLine.Zona / 256);
                buffer[i + 4] = (byte)(myCommnLine.InputGroups % 256);
                buffer[i + 5] = (byte)(myCommnLine.InputGroups / 256);
                buffer[i + 6] = (byte)(myCommnLine.OutputGroup % 256);
                buffer[i + 7] = (byte)(myCommnLine.OutputGroup / 256);
                buffer[i + 8] = (byte)(myCommnLine.OnActionID % 256);
                buffer[i + 9] = (byte)(myCommnLine.OnActionID / 256);
                buffer[i + 10] = (byte)(myCommnLine.OffActionID % 256);
                buffer[i + 11] = (byte)(myCommnLine.OffActionID / 256);

                // Output signals go into byte i + 12 as bit pairs, each tested at its destination
                // positions. Standby uses bits 0–1, EW bits 2–3, preal bits 4–5 and all bits 6–7.
                // Bits are only set, so the byte must start at zero.
                byte app = myCommnLine.Output.OutputSignals.ByBit.SigForStdby;
                if (AnchiseFunction.IsBitSet(myCommnLine.Output.OutputSignals.ByBit.SigForStdby, 0)) buffer[i + 12] = AnchiseFunction.SetBit(buffer[i + 12], 0, true);
                if (AnchiseFunction.IsBitSet(myCommnLine.Output.OutputSignals.ByBit.SigForStdby, 1)) buffer[i + 12] = AnchiseFunction.SetBit(buffer[i + 12], 1, true);
                app = 0;
                app = myCommnLine.Output.OutputSignals.ByBit.SigForEW;
                if (AnchiseFunction.IsBitSet(app, 2)) buffer[i + 12] = AnchiseFunction.SetBit(buffer[i + 12], 2, true);
                if (AnchiseFunction.IsBitSet(app, 3)) buffer[i + 12] = AnchiseFunction.SetBit(buffer[i + 12], 3, true);
                app = 0;
                app = myCommnLine.Output.OutputSignals.ByBit.SigForPreal;
                if (AnchiseFunction.IsBitSet(app, 4)) buffer[i + 12] = AnchiseFunction.SetBit(buffer[i + 12], 4, true);
                if (AnchiseFunction.IsBitSet(app, 5)) buffer[i + 12] = AnchiseFunction.SetBit(buffer[i + 12], 5, true);
                app = 0;
                app = myCommnLine.Output.OutputSignals.ByBit.SigForAll;
                if (AnchiseFunction.IsBitSet(app, 6)) buffer[i + 12] = AnchiseFunction.SetBit(buffer[i + 12], 6, true);
                if (AnchiseFunction.IsBitSet(app, 7)) buffer[i + 12] = AnchiseFunction.SetBit(buffer[i + 12], 7, true);
                buffer[i + 13] = myCommnLine.OutputType;
                app = 0;
                // Flag byte i + 14 holds PreactiveMode at bits 0–1, OutDisableMode at 2–3,
                // Enrolled at 4, Unlatching at 5, EvaluateAlert at 6 and UndisabledByZone at 7.
                // Each value must already hold its bits in those positions.
                app = myCommnLine.Flags.PreactiveMode;
                if (AnchiseFunction.IsBitSet(app, 0)) buffer[i + 14] = AnchiseFunction.SetBit(buffer[i + 14], 0, true);
                if (AnchiseFunction.IsBitSet(app, 1)) buffer[i + 14] = AnchiseFunction.SetBit(buffer[i + 14], 1, true);
                app = 0;
                app = myCommnLine.Flags.OutDisableMode;
                if (AnchiseFunction.IsBitSet(app, 2)) buffer[i + 14] = AnchiseFunction.SetBit(buffer[i + 14], 2, true);
                if (AnchiseFunction.IsBitSet(app, 3)) buffer[i + 14] = AnchiseFunction.SetBit(buffer[i + 14], 3, true);
                app = 0;
                app = myCommnLine.Flags.Enrolled;
                if (AnchiseFunction.IsBitSet(app, 4)) buffer[i + 14] = AnchiseFunction.SetBit(buffer[i + 14], 4, true);
                app = 0;
                app = myCommnLine.Flags.Unlatching;
                if (AnchiseFunction.IsBitSet(app, 5)) buffer[i + 14] = AnchiseFunction.SetBit(buffer[i + 14], 5, true);
                app = 0;
                app = myCommnLine.Flags.EvaluateAlert;
                if (AnchiseFunction.IsBitSet(app, 6)) buffer[i + 14] = AnchiseFunction.SetBit(buffer[i + 14], 6, true);
                app = 0;
                app = myCommnLine.Flags.UndisabledByZone;
                if (AnchiseFunction.IsBitSet(app, 7)) buffer[i + 14] = AnchiseFunction.SetBit(buffer[i + 14], 7, true);
                app = 0;
                // In byte i + 15, MoreInfo fills bits 0–5 as a group, Tacitabile bit 6 and
                // LogOutActivation bit 7.
                app = myCommnLine.Flags.MoreInfo;
                if (AnchiseFunction.IsBitSet(app, 0)) buffer[i + 15] = AnchiseFunction.SetBit(buffer[i + 15], 0, true);
                if (AnchiseFunction.IsBitSet(app, 1)) buffer[i + 15] = AnchiseFunction.SetBit(buffer[i + 15], 1, true);
                if (AnchiseFunction.IsBitSet(app, 2)) buffer[i + 15] = AnchiseFunction.SetBit(buffer[i + 15], 2, true);
                if (AnchiseFunction.IsBitSet(app, 3)) buffer[i + 15] = AnchiseFunction.SetBit(buffer[i + 15], 3, true);
                if (AnchiseFunction.IsBitSet(app, 4)) buffer[i + 15] = AnchiseFunction.SetBit(buffer[i + 15], 4, true);
                if (AnchiseFunction.IsBitSet(app, 5)) buffer[i + 15] = AnchiseFunction.SetBit(buffer[i + 15], 5, true);
                app = 0;
                app = myCommnLine.Flags.Tacitabile;
                if (AnchiseFunction.IsBitSet(app, 6)) buffer[i + 15] = AnchiseFunction.SetBit(buffer[i + 15], 6, true);
                app = 0;
                app = myCommnLine.Flags.LogOutActivation;
                if (AnchiseFunction.IsBitSet(app, 7)) buffer[i + 15] = AnchiseFunction.SetBit(buffer[i + 15], 7, true);
                app = 0;
                // Byte i + 16 carries eight single-bit flags, IsMultiModule at bit 0 through
                // OutNoSupervision at bit 7.
                app = myCommnLine.Flags.IsMultiModule;
                if (AnchiseFunction.IsBitSet(app, 0)) buffer[i + 16] = AnchiseFunction.SetBit(buffer[i + 16], 0, true);
                app = 0;
                app = myCommnLine.Flags.PostResetFiltered;
                if (AnchiseFunction.IsBitSet(app, 1)) buffer[i + 16] = AnchiseFunction.SetBit(buffer[i + 16], 1, true);
                app = 0;
                app = myCommnLine.Flags.Filtered;
                if (AnchiseFunction.IsBitSet(app, 2)) buffer[i + 16] = AnchiseFunction.SetBit(buffer[i + 16], 2, true);
                app = 0;
                app = myCommnLine.Flags.UseVerify;
                if (AnchiseFunction.IsBitSet(app, 3)) buffer[i + 16] = AnchiseFunction.SetBit(buffer[i + 16], 3, true);
                app = 0;
                app = myCommnLine.Flags.NoSupervision;
                if (AnchiseFunction.IsBitSet(app, 4)) buffer[i + 16] = AnchiseFunction.SetBit(buffer[i + 16], 4, true);
                app = 0;
                app = myCommnLine.Flags.OutIgnoreReset;
                if (AnchiseFunction.IsBitSet(app, 5)) buffer[i + 16] = AnchiseFunction.SetBit(buffer[i + 16], 5, true);
                app = 0;
                app = myCommnLine.Flags.Inverted;
                if (AnchiseFunction.IsBitSet(app, 6)) buffer[i + 16] = AnchiseFunction.SetBit(buffer[i + 16], 6, true);
                app = 0;
                app = myCommnLine.Flags.OutNoSupervision;
                if (AnchiseFunction.IsBitSet(app, 7)) buffer[i + 16] = AnchiseFunction.SetBit(buffer[i + 16], 7, true);
                app = 0;
                // Byte i + 17 carries five single-bit flags at bits 0–4. Bits 5–7 are never set.
                app = myCommnLine.Flags.OutputLatched;
                if (AnchiseFunction.IsBitSet(app, 0)) buffer[i + 17] = AnchiseFunction.SetBit(buffer[i + 17], 0, true);
                app = 0;
                app = myCommnLine.Flags.LowVolume;
                if (AnchiseFunction.IsBitSet(app, 1)) buffer[i + 17] = AnchiseFunction.SetBit(buffer[i + 17], 1, true);
                app = 0;
                app = myCommnLine.Flags.LowLight;
                if (AnchiseFunction.IsBitSet(app, 2)) buffer[i + 17] = AnchiseFunction.SetBit(buffer[i + 17], 2, true);
                app = 0;
                app = myCommnLine.Flags.IndicateSilenced;
                if (AnchiseFunction.IsBitSet(app, 3)) buffer[i + 17] = AnchiseFunction.SetBit(buffer[i + 17], 3, true);
                app = 0;
                app = myCommnLine.Flags.NotSynchronized;
                if (AnchiseFunction.IsBitSet(app, 4)) buffer[i + 17] = AnchiseFunction.SetBit(buffer[i + 17], 4, true);

                // The last ten bytes, at offsets 18–27, hold two sensitivities, Endurance and
                // Delay low byte first, filter and off times as single bytes, and the check time
                // low byte first. The final byte lands at startAd + 47.
                buffer[i + 18] = myCommnLine.EWSensitivity;
                buffer[i + 19] = myCommnLine.EW2Sensitivity;
                buffer[i + 20] = (byte)(myCommnLine.Endurance % 256);
                buffer[i + 21] = (byte)(myCommnLine.Endurance / 256);
                buffer[i + 22] = (byte)(myCommnLine.Delay % 256);
                buffer[i + 23] = (byte)(myCommnLine.Delay / 256);
                buffer[i + 24] = myCommnLine.FilterTime;
                buffer[i + 25] = myCommnLine.Verification_OFF_Time;
                buffer[i + 26] = (byte)(myCommnLine.Verification_Check_time % 256);
                buffer[i + 27] = (byte)(myCommnLine.Verification_Check_time / 256);

                return a;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
               }
        }
        /// <summary>
        /// Writes p as UTF-8 into a Len-byte field at offset, always ending with a 0 byte. The text
        /// is cut first to Len characters and then to Len − 1 bytes, so a multi-byte character at
        /// the cut can be split. Shorter text is padded with zeros because the scratch array starts
        /// zeroed. Any exception, including a null p, is swallowed and nothing is reported to the
        /// caller.
        /// </summary>
        public void ScriviStringa(string p, ref byte[] buffer, int offset, int Len)
        {
            try
            {
                // The encoding is cloned because instances returned by GetEncoding are read-only,
                // and setting EncoderFallback on them throws. The empty replacement drops
                // characters that cannot be encoded instead of writing a substitute.
                System.Text.Encoding encoding = (System.Text.Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();
                encoding.EncoderFallback = new EncoderReplacementFallback("");
                string bb = "";
                if (p.Length > Len) bb = p.Substring(0, Len);
                else bb = p;
                // The appended NUL ends the text inside the scratch array; the bytes after it are
                // already zero.
                bb = bb + "\0";
                // The scratch array holds Len + 40 bytes. If the encoded text needs more, GetBytes
                // throws ArgumentException and nothing is copied into buffer.
                byte[] n = new byte[Len + 40];
                encoding.GetBytes(bb, 0, bb.Length, n, 0);
                for (byte j = 0; j < Len - 1; j++)
                    buffer[offset + j] = n[j];
                // Forcing the last byte to zero keeps the field terminated even when the text
                // fills it completely.
                buffer[offset + Len - 1] = 0;
            }
            catch (Exception)
            {
      
            }
        }

        /// <summary>
        /// Fixed 20-byte version that writes at most 19 encoded bytes and then a zero. For example,
        /// "Smoke" gives the five letter bytes followed by 15 zeros, and a 25-character ASCII label
        /// keeps its first 19 characters. It returns true on success and false on any exception,
        /// such as a null p or offset + 19 past the end of buffer.
        /// </summary>
        public bool ScriviStringa(string p, ref byte[] buffer, int offset)
        {
            try
            {
                System.Text.Encoding encoding = (System.Text.Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();
                encoding.EncoderFallback = new EncoderReplacementFallback("");
                string bb = "";
                if (p.Length > 19) bb = p.Substring(0, 19);
                else bb = p;
                bb = bb + "\0";
                // Nineteen characters of up to 3 UTF-8 bytes each, plus the NUL, can reach 58
                // bytes, which exceeds these 40. GetBytes then throws and the method returns false
                // without copying anything.
                byte[] n = new byte[40];
                encoding.GetBytes(bb, 0, bb.Length, n, 0);
                for (byte j = 0; j < 19; j++)
                    buffer[offset + j] = n[j];
                buffer[offset + 19] = 0;
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }
        /// <summary>
        /// Copies _A into _Main.A and appends the current dock's Tag text to _Main.percorso. It
        /// then asks AggiungiControl for "ucCloud", passing "ucPanelMicro" as the second argument.
        /// There is no try here, so a null dock Tag throws out of the handler.
        /// </summary>
        private void pcbCloud_Click(object sender, EventArgs e)
        {
            _Main.A = _A;
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucCloud", "ucPanelMicro", _A, false);
        }

        /// <summary>
        /// Same sequence as pcbCloud_Click, but requests "ucLanCcom".
        /// </summary>
        private void pcbCCom_Click(object sender, EventArgs e)
        {
            _Main.A = _A;
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucLanCcom", "ucPanelMicro", _A, false);
        }

        /// <summary>
        /// Same sequence as pcbCCom_Click, also requesting "ucLanCcom".
        /// </summary>
        private void pcbMap_Click(object sender, EventArgs e)
        {
            _Main.A = _A;
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucLanCcom", "ucPanelMicro", _A, false);
        }

        /// <summary>
        /// The control name comes from the clicked button's Tag, so any button can share this
        /// handler. Unlike the picture-box handlers, it does not assign _Main.A.
        /// </summary>
        private void btnInimEvac_Click(object sender, EventArgs e)
        {
            // The cast sits outside the try, so a sender that is not a Button throws from the
            // handler. Only failures in the two calls below are swallowed.
            Button btn = (Button)sender;
            try
            {
                // The entry is appended to percorso before AggiungiControl runs, so it stays even
                // if that call throws.
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _Main.AggiungiControl(btn.Tag.ToString(), "ucPanelMicro", _A, false);
            }
            catch (Exception)
            {
 
            }
        }

    }
}
