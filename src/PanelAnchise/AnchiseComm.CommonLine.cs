/*
 * Decodes raw configuration bytes from a panel into the program's in-memory structures, and sends
 * channel requests for live point data, object status commands and device error counters.
 * riempiCommonLine decodes one common-line record. leggiCOMMONLINE and leggiDeviceCOMMONLINE walk
 * a run of device records, each holding a common-line record between a 6-byte header and a 6-byte
 * trailer, and then move the caller's offset past a fixed-size block. The instance methods first
 * point the shared _myCanale at the target cluster and panel, then call a lower-level read or
 * command and keep the reply only if enough bytes came back. Every method catches exceptions,
 * shows the message in a message box and returns false.
 */
using System;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Properties Common Line
        /// </summary>
        public static Boolean riempiCommonLine(ref AnchiseGeneral.T_CommonLinePrg myCommnLine, byte[] buffer, int startAd, Boolean NewCommonLine)
        {
            // The record starts at startAd with a 20-byte label followed by 28 fields bytes, or 30
            // when NewCommonLine is set, so it spans 48 or 50 bytes. That is exactly how far the
            // callers advance after this call. The buffer must hold at least startAd + 48 (or +
            // 50) bytes.
            try
            {
                // Nothing changes _result, so the method returns true whenever it reaches the end
                // without an exception.
                Boolean _result = true;

                int stopAd = 0;
                stopAd = startAd;
                // The label starts at stopAd. Its 20-byte width is set by the next line's offset,
                // not by this call.
                LeggiStringa(ref myCommnLine.Label, buffer, stopAd);
                stopAd = stopAd + 20; // 20
                myCommnLine.Type = buffer[stopAd];
                myCommnLine.Mode = buffer[stopAd + 1];
                // Each 16-bit field is little-endian: the low byte comes first and the next byte
                // is multiplied by 256. For example, bytes 0x34, 0x12 give 52 + 18*256 = 4660
                // (0x1234). The largest result is 255 + 255*256 = 65535, which always fits the
                // UInt16 conversion.
                myCommnLine.Zona = System.Convert.ToUInt16(buffer[stopAd + 2] + (System.Convert.ToUInt16(buffer[stopAd + 3]) * 256));
                myCommnLine.InputGroups = System.Convert.ToUInt16(buffer[stopAd + 4] + (System.Convert.ToUInt16(buffer[stopAd + 5]) * 256));
                myCommnLine.OutputGroup = System.Convert.ToUInt16(buffer[stopAd + 6] + (System.Convert.ToUInt16(buffer[stopAd + 7]) * 256));
                myCommnLine.OnActionID = System.Convert.ToUInt16(buffer[stopAd + 8] + (System.Convert.ToUInt16(buffer[stopAd + 9]) * 256));
                myCommnLine.OffActionID = System.Convert.ToUInt16(buffer[stopAd + 10] + (System.Convert.ToUInt16(buffer[stopAd + 11]) * 256));
                // Each flag field receives only its own bits, kept at their original positions,
                // which is the same as masking the source byte. For example, if byte +12 is 0x0C,
                // SigForStdby and SigForPreal get 0, SigForEW gets 0x0C rather than 3, and
                // SigForAll gets 0.
                byte temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 12], 0)) temp = AnchiseFunction.SetBit(temp, 0, true);
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 12], 1)) temp = AnchiseFunction.SetBit(temp, 1, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForStdby = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 12], 2)) temp = AnchiseFunction.SetBit(temp, 2, true);
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 12], 3)) temp = AnchiseFunction.SetBit(temp, 3, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForEW = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 12], 4)) temp = AnchiseFunction.SetBit(temp, 4, true);
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 12], 5)) temp = AnchiseFunction.SetBit(temp, 5, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForPreal = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 12], 6)) temp = AnchiseFunction.SetBit(temp, 6, true);
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 12], 7)) temp = AnchiseFunction.SetBit(temp, 7, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForAll = temp;
                // Byte +13 is stored unchanged. It is the only byte between the two flag bytes
                // that is not split into bits.
                myCommnLine.OutputType = buffer[stopAd + 13];
                temp = 0;
                // Byte +14 splits into bits 0-1 for PreactiveMode, bits 2-3 for OutDisableMode,
                // then one field each for bits 4 to 7. A single-bit field therefore holds 0 or
                // that bit's own value; for example, Unlatching is 0 or 0x20.
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 14], 0)) temp = AnchiseFunction.SetBit(temp, 0, true);
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 14], 1)) temp = AnchiseFunction.SetBit(temp, 1, true);
                myCommnLine.Flags.PreactiveMode = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 14], 2)) temp = AnchiseFunction.SetBit(temp, 2, true);
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 14], 3)) temp = AnchiseFunction.SetBit(temp, 3, true);
                myCommnLine.Flags.OutDisableMode = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 14], 4)) temp = AnchiseFunction.SetBit(temp, 4, true);
                myCommnLine.Flags.Enrolled = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 14], 5)) temp = AnchiseFunction.SetBit(temp, 5, true);
                myCommnLine.Flags.Unlatching = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 14], 6)) temp = AnchiseFunction.SetBit(temp, 6, true);
                myCommnLine.Flags.EvaluateAlert = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 14], 7)) temp = AnchiseFunction.SetBit(temp, 7, true);
                myCommnLine.Flags.UndisabledByZone = temp;
                temp = 0;
                // MoreInfo takes bits 0-5 of byte +15, so it equals that byte masked with 0x3F.
                // Bits 6 and 7 go to their own fields.
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 15], 0)) temp = AnchiseFunction.SetBit(temp, 0, true);
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 15], 1)) temp = AnchiseFunction.SetBit(temp, 1, true);
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 15], 2)) temp = AnchiseFunction.SetBit(temp, 2, true);
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 15], 3)) temp = AnchiseFunction.SetBit(temp, 3, true);
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 15], 4)) temp = AnchiseFunction.SetBit(temp, 4, true);
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 15], 5)) temp = AnchiseFunction.SetBit(temp, 5, true);
                myCommnLine.Flags.MoreInfo = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 15], 6)) temp = AnchiseFunction.SetBit(temp, 6, true);
                myCommnLine.Flags.Tacitabile = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 15], 7)) temp = AnchiseFunction.SetBit(temp, 7, true);
                myCommnLine.Flags.LogOutActivation = temp;
                temp = 0;
                // Byte +16 supplies eight single-bit flags, one per bit, each kept in place.
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 16], 0)) temp = AnchiseFunction.SetBit(temp, 0, true);
                myCommnLine.Flags.IsMultiModule = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 16], 1)) temp = AnchiseFunction.SetBit(temp, 1, true);
                myCommnLine.Flags.PostResetFiltered = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 16], 2)) temp = AnchiseFunction.SetBit(temp, 2, true);
                myCommnLine.Flags.Filtered = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 16], 3)) temp = AnchiseFunction.SetBit(temp, 3, true);
                myCommnLine.Flags.UseVerify = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 16], 4)) temp = AnchiseFunction.SetBit(temp, 4, true);
                myCommnLine.Flags.NoSupervision = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 16], 5)) temp = AnchiseFunction.SetBit(temp, 5, true);
                myCommnLine.Flags.OutIgnoreReset = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 16], 6)) temp = AnchiseFunction.SetBit(temp, 6, true);
                myCommnLine.Flags.Inverted = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 16], 7)) temp = AnchiseFunction.SetBit(temp, 7, true);
                myCommnLine.Flags.OutNoSupervision = temp;
                temp = 0;
                // Byte +17 supplies seven single-bit flags from bits 0 to 6. Bit 7 of this byte is
                // not read.
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 17], 0)) temp = AnchiseFunction.SetBit(temp, 0, true);
                myCommnLine.Flags.OutputLatched = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 17], 1)) temp = AnchiseFunction.SetBit(temp, 1, true);
                myCommnLine.Flags.LowVolume = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 17], 2)) temp = AnchiseFunction.SetBit(temp, 2, true);
                myCommnLine.Flags.LowLight = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 17], 3)) temp = AnchiseFunction.SetBit(temp, 3, true);
                myCommnLine.Flags.IndicateSilenced = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 17], 4)) temp = AnchiseFunction.SetBit(temp, 4, true);
                myCommnLine.Flags.NotSynchronized = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 17], 5)) temp = AnchiseFunction.SetBit(temp, 5, true);
                myCommnLine.Flags.AlertToSupervise = temp;
                temp = 0;
                if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[stopAd + 17], 6)) temp = AnchiseFunction.SetBit(temp, 6, true);
                myCommnLine.Flags.NonFireFault = temp;
                // Both sensitivity bytes are copied unchanged.
                myCommnLine.EWSensitivity = buffer[stopAd + 18];
                myCommnLine.EW2Sensitivity = buffer[stopAd + 19];
                // Endurance and Delay use the same little-endian pair decoding as Zona.
                myCommnLine.Endurance = System.Convert.ToUInt16(buffer[stopAd + 20] + (System.Convert.ToUInt16(buffer[stopAd + 21]) * 256));
                myCommnLine.Delay = System.Convert.ToUInt16(buffer[stopAd + 22] + (System.Convert.ToUInt16(buffer[stopAd + 23]) * 256));
                // The two time fields at +24 and +25 are single bytes. The check time after them
                // is a little-endian 16-bit value.
                myCommnLine.FilterTime = buffer[stopAd + 24];
                myCommnLine.Verification_OFF_Time = buffer[stopAd + 25];
                myCommnLine.Verification_Check_time = System.Convert.ToUInt16(buffer[stopAd + 26] + (System.Convert.ToUInt16(buffer[stopAd + 27]) * 256));
                // Only the longer layout carries bytes +28 and +29. With the shorter layout,
                // AssociatedAudioZone keeps whatever value the by-ref struct already held, because
                // nothing here clears it.
                if (NewCommonLine) myCommnLine.AssociatedAudioZone = System.Convert.ToUInt16(buffer[stopAd + 28] + (System.Convert.ToUInt16(buffer[stopAd + 29]) * 256));
                return _result;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and reported as false, for example an index
                // past the end of a short buffer. Fields decoded before the failure stay written
                // in myCommnLine.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Properties Common Line Device
        /// </summary>
        public static Boolean leggiCOMMONLINE(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte[] _buffer, ref int startAd, byte stopAd, byte startDevice, byte stopDevice, int modulo, byte loop, byte Cluster, byte Panel, bool NewCommonLine)
        {
            // Each device record is a 6-byte header (4-byte serial number, father byte, one byte
            // that is not read), then the common-line record, then a 6-byte trailer. That makes 60
            // bytes per device, or 62 with NewCommonLine. Devices startDevice to stopDevice - 1
            // are decoded. If startDevice is not below stopDevice, no device is touched, but
            // startAd is still advanced.
            try
            {
                Boolean _result = true;
                byte[] buffer = new byte[60];
                if (NewCommonLine) buffer = new byte[62];
                // From here on, buffer refers to the caller's array, so every offset below is an
                // absolute position in _buffer.
                buffer = _buffer;

                int _start = 0;

                // _start is the moving cursor. The by-ref startAd changes only once, at the end,
                // and by a fixed amount.
                _start = startAd;

                // Record number i is written to Device[i] of the selected cluster, panel, module
                // and loop. The device array there must therefore have at least stopDevice
                // elements.
                for (int i = startDevice; i < stopDevice; i++)
                {
                    // The serial number is big-endian, unlike the little-endian fields in
                    // riempiCommonLine. For example, bytes 00 01 02 03 give ((0*256 + 1)*256 +
                    // 2)*256 + 3 = 66051.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].SerialNumber = System.Convert.ToUInt32((((System.Convert.ToUInt32(buffer[_start]) * 256) + buffer[_start + 1]) * 256 + buffer[_start + 2]) * 256) + buffer[_start + 3];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Father = buffer[_start + 4];
                    // The header is 6 bytes long even though only 5 are read. Skipping the sixth
                    // keeps the common-line record aligned.
                    _start = _start + 6;
                    // The false result from riempiCommonLine is not checked, so decoding continues
                    // with the trailer bytes even after that call has shown its message box.
                    riempiCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].CommonLinePrg, buffer, _start, NewCommonLine);
                    // This step must match the record length that riempiCommonLine decodes: 20
                    // label bytes + 28 = 48, or 20 + 30 = 50 with the longer layout.
                    if (!NewCommonLine) _start = _start + 48; else _start = _start + 50; // +50-->(NewCommonLine)
                    // Trailer byte 0 is stored whole and also split, keeping bit positions: bits
                    // 0-2 for smoke, 3-4 for heat, 5-7 for mode. For example, 0x29 gives smoke
                    // 0x01, heat 0x08 and mode 0x20.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].MainSensitivity.ByByte = buffer[_start];
                    byte temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 0)) temp = AnchiseFunction.SetBit(temp, 0, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 1)) temp = AnchiseFunction.SetBit(temp, 1, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 2)) temp = AnchiseFunction.SetBit(temp, 2, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 3)) temp = AnchiseFunction.SetBit(temp, 3, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 4)) temp = AnchiseFunction.SetBit(temp, 4, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].MainSensitivity.MainSensitivityByBit.HeatSensitivity = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 5)) temp = AnchiseFunction.SetBit(temp, 5, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 6)) temp = AnchiseFunction.SetBit(temp, 6, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 7)) temp = AnchiseFunction.SetBit(temp, 7, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].MainSensitivity.MainSensitivityByBit.Mode = temp;
                    temp = 0;

                    // Trailer byte 1 is stored and split with the same bit layout as the main
                    // sensitivity byte.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].SecondSensitivity.ByByte = buffer[_start + 1];
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 0)) temp = AnchiseFunction.SetBit(temp, 0, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 1)) temp = AnchiseFunction.SetBit(temp, 1, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 2)) temp = AnchiseFunction.SetBit(temp, 2, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 3)) temp = AnchiseFunction.SetBit(temp, 3, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 4)) temp = AnchiseFunction.SetBit(temp, 4, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 5)) temp = AnchiseFunction.SetBit(temp, 5, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 6)) temp = AnchiseFunction.SetBit(temp, 6, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 7)) temp = AnchiseFunction.SetBit(temp, 7, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].SecondSensitivity.SecondSensitivityByBit.Mode = temp;
                    temp = 0;

                    // Trailer byte 2 is the timer index. Bits 0 to 6 of trailer byte 3 each go to
                    // one option field at their own position, so LedBlink, for instance, is 0 or
                    // 0x40.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].TimerIdx = buffer[_start + 2];
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 0)) temp = AnchiseFunction.SetBit(temp, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.FollowGuarded = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 1)) temp = AnchiseFunction.SetBit(temp, 1, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.FollowTimer = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 2)) temp = AnchiseFunction.SetBit(temp, 2, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.RepeatitionOutput = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 3)) temp = AnchiseFunction.SetBit(temp, 3, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.NoIncRemoteNum = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 4)) temp = AnchiseFunction.SetBit(temp, 4, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.LedAutoDrived = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 5)) temp = AnchiseFunction.SetBit(temp, 5, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.RemoteBlink = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 6)) temp = AnchiseFunction.SetBit(temp, 6, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.LedBlink = temp;

                    temp = 0;
                    // Split reads bit 7 but stores it at bit 0, so Split is 0 or 1, unlike the
                    // other option fields.
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 7)) temp = AnchiseFunction.SetBit(temp, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.Split = temp;

                    // Trailer bytes 4 and 5 are copied whole.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Group = buffer[_start + 4];

                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].ExtendedDataIndex = buffer[_start + 5];
                    // After this step _start points at the next device's serial number: 6 + 48 + 6
                    // = 60 bytes on, or 62.
                    _start = _start + 6;
                }
                // The offset moves by a fixed block regardless of the device range decoded: 14460
                // = 241 × 60 and 14942 = 241 × 62. A caller that decodes only part of the range
                // still lands after a full block of 241 records.
                if (!NewCommonLine) startAd = startAd + 14460; else startAd = startAd + 14942;
                return _result;
            }
            catch (Exception ex)
            {
                // As in riempiCommonLine, devices decoded before an exception keep their new
                // values while the method returns false.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Decodes the same 60- or 62-byte device records as leggiCOMMONLINE, but into the caller's
        /// Device array instead of the global RAM tree. The array must have at least stopDevice
        /// elements, and startAd moves by the same fixed 241-record block.
        /// </summary>
        public static Boolean leggiDeviceCOMMONLINE(ref AnchiseGeneral.T_LoopDevPrg[] Device, byte[] _buffer, ref int startAd, byte stopAd, byte startDevice, byte stopDevice, int modulo, byte loop, byte Cluster, byte Panel, bool NewCommonLine)
        {
            try
            {
                Boolean _result = true;
                byte[] buffer = new byte[60];
                // Offsets below are absolute positions in the caller's _buffer.
                buffer = _buffer;
                int _start = 0;

                _start = startAd;


                for (int i = startDevice; i < stopDevice; i++)
                {
                    // The serial number is big-endian, as in leggiCOMMONLINE.
                    Device[i].SerialNumber = System.Convert.ToUInt32((((System.Convert.ToUInt32(buffer[_start]) * 256) + buffer[_start + 1]) * 256 + buffer[_start + 2]) * 256) + buffer[_start + 3];
                    Device[i].Father = buffer[_start + 4];
                    _start = _start + 6;
                    riempiCommonLine(ref Device[i].CommonLinePrg, buffer, _start, NewCommonLine);
                    // The step must stay equal to the common-line length decoded by
                    // riempiCommonLine.
                    if (!NewCommonLine) _start = _start + 48; else _start = _start + 50; // +50 -->(NewCommonLine)
                    // The sensitivity, timer and option decoding below mirrors leggiCOMMONLINE
                    // field for field. Any change to the layout has to be made in both methods.
                    Device[i].MainSensitivity.ByByte = buffer[_start];
                    byte temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 0)) temp = AnchiseFunction.SetBit(temp, 0, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 1)) temp = AnchiseFunction.SetBit(temp, 1, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 2)) temp = AnchiseFunction.SetBit(temp, 2, true);
                    Device[i].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 3)) temp = AnchiseFunction.SetBit(temp, 3, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 4)) temp = AnchiseFunction.SetBit(temp, 4, true);
                    Device[i].MainSensitivity.MainSensitivityByBit.HeatSensitivity = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 5)) temp = AnchiseFunction.SetBit(temp, 5, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 6)) temp = AnchiseFunction.SetBit(temp, 6, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start], 7)) temp = AnchiseFunction.SetBit(temp, 7, true);
                    Device[i].MainSensitivity.MainSensitivityByBit.Mode = temp;
                    temp = 0;

                    Device[i].SecondSensitivity.ByByte = buffer[_start + 1];
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 0)) temp = AnchiseFunction.SetBit(temp, 0, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 1)) temp = AnchiseFunction.SetBit(temp, 1, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 2)) temp = AnchiseFunction.SetBit(temp, 2, true);
                    Device[i].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 3)) temp = AnchiseFunction.SetBit(temp, 3, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 4)) temp = AnchiseFunction.SetBit(temp, 4, true);
                    Device[i].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 5)) temp = AnchiseFunction.SetBit(temp, 5, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 6)) temp = AnchiseFunction.SetBit(temp, 6, true);
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 1], 7)) temp = AnchiseFunction.SetBit(temp, 7, true);
                    Device[i].SecondSensitivity.SecondSensitivityByBit.Mode = temp;
                    temp = 0;

                    Device[i].TimerIdx = buffer[_start + 2];
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 0)) temp = AnchiseFunction.SetBit(temp, 0, true);
                    Device[i].Options.FollowGuarded = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 1)) temp = AnchiseFunction.SetBit(temp, 1, true);
                    Device[i].Options.FollowTimer = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 2)) temp = AnchiseFunction.SetBit(temp, 2, true);
                    Device[i].Options.RepeatitionOutput = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 3)) temp = AnchiseFunction.SetBit(temp, 3, true);
                    Device[i].Options.NoIncRemoteNum = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 4)) temp = AnchiseFunction.SetBit(temp, 4, true);
                    Device[i].Options.LedAutoDrived = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 5)) temp = AnchiseFunction.SetBit(temp, 5, true);
                    Device[i].Options.RemoteBlink = temp;
                    temp = 0;
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 6)) temp = AnchiseFunction.SetBit(temp, 6, true);
                    Device[i].Options.LedBlink = temp;

                    temp = 0;
                    // As in leggiCOMMONLINE, bit 7 is stored as bit 0 of Split.
                    if (PanelAnchise.AnchiseFunction.IsBitSet(buffer[_start + 3], 7)) temp = AnchiseFunction.SetBit(temp, 0, true);
                    Device[i].Options.Split = temp;

                    Device[i].Group = buffer[_start + 4];

                    Device[i].ExtendedDataIndex = buffer[_start + 5];
                    _start = _start + 6;
                }
                // The advance is fixed at 241 records, matching leggiCOMMONLINE.
                if (!NewCommonLine) startAd = startAd + 14460; else startAd = startAd + 14942;
                return _result;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the live state of one point, chosen by block and point, through the channel and
        /// hands back the raw reply bytes.
        /// </summary>
        public bool LeggiRealTimePoint(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, ref byte[] bufferRet, byte Module, byte block, byte point, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                Boolean _result = true;
                byte[] buffer = new byte[19];
                // _myCanale is instance state, so these settings remain in place for later calls
                // on this object. The cluster changes only on request, but the panel is always
                // overwritten: the gateway's address when going through the gateway, otherwise 0.
                if (CambiaClusterCanele) this._myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    this._myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else this._myCanale.Panel = 0;

                uint Memory = 0;
                int retCode = 0;

                // This fixed address is passed to every read variant below.
                Memory = 1073152;

                // The module index sent with the request is always 0.
                byte ModuleCounter = 0;

                // The model is matched by exact, case-sensitive string comparison. A null or
                // unrecognised model falls through to the standard 19-byte read.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                        retCode = LeggiRealTimePoint(ref buffer, Memory, 19, 0, System.Convert.ToByte(ModuleCounter), block, point);
                    else
                    {
                        // An ULTRA panel uses the standard read only when FPMCPU_present is set;
                        // otherwise it uses the ULTRA variant with the same 19-byte size.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].FPMCPU_present) retCode = LeggiRealTimePoint(ref buffer, Memory, 19, 0, System.Convert.ToByte(ModuleCounter), block, point);
                        else retCode = LeggiRealTimePoint_ULTRA(ref buffer, Memory, 19, 0, System.Convert.ToByte(ModuleCounter), block, point);
                    }
                }
                else
                {
                    // The MICRO model needs a longer 24-byte reply, so the buffer is replaced
                    // before the call.
                    buffer = new byte[24];
                    retCode = LeggiRealTimePoint_CONV(ref buffer, Memory, 24, 0, System.Convert.ToByte(ModuleCounter), block, point);
                }
                // The read counts as successful only when retCode is at least the buffer length,
                // 19 or 24. On a short or negative result the method returns false and leaves
                // bufferRet untouched. On success, bufferRet refers to the new array.
                if (retCode >= buffer.Length)
                {
                    bufferRet = buffer;
                }
                else return false;

                return _result;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends a status command for one object, chosen by block and point, carrying item,
        /// operation, value and Option, and hands back the 14-byte reply.
        /// </summary>
        public bool cmdSetobjectStatus(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, ref byte[] bufferRet, byte Module, byte block, byte point, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, byte item, byte operation, byte value, ushort Option)
        {
            try
            {
                Boolean _result = true;
                byte[] buffer = new byte[14];
                // The channel is set up the same way as in LeggiRealTimePoint, and the change
                // persists on this instance.
                if (CambiaClusterCanele) this._myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    this._myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else this._myCanale.Panel = 0;
                int retCode = 0;
                // The device index sent is always 0. The object is selected only by block and
                // point.
                byte deviceCounter = 0;

                retCode = SetobjectStatus(ref buffer, 14, 0, System.Convert.ToByte(deviceCounter), block, point, item, operation, value, Option);
                // A reply shorter than 14 bytes, or a negative code, makes the method return false
                // without touching bufferRet.
                if (retCode >= buffer.Length)
                {
                    bufferRet = buffer;
                }
                else return false;
                return _result;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads a 2048-byte block of 32-bit error counters for one module and stores 2 × 241
        /// counters into DeviceInfoBackup of that module.
        /// </summary>
        public bool LeggiErrorCounter(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 19, Cluster, Panel, _SP_RAM, 0);
                Boolean _result = true;
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
                // The buffer is larger than the 2048 bytes requested. Only offsets below 2048 are
                // decoded.
                byte[] buffer = new byte[8192];
                if (CambiaClusterCanele) this._myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    this._myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else this._myCanale.Panel = 0;

                uint PrgStructNexus = 0;
                int retCode = 0;
                int howMemory = 0;
                // The read address depends on an exact model-name match. Any other model,
                // including an empty name, uses the second address.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") PrgStructNexus = 49892;
                else PrgStructNexus = 62720;

                byte ModuleCounter = 0;
                // FromPanel is used both as the module number in the request and as the
                // LoopModulePrg index that receives the counters.
                ModuleCounter = FromPanel;
                // Unlike the other methods, any positive retCode is accepted. The decoding below
                // reads the same fixed offsets whatever the number of bytes returned.
                retCode = LeggiPacketStructModuleLoop(ref buffer, PrgStructNexus, 2048, 1, System.Convert.ToByte(ModuleCounter));
                if (retCode > 0)
                {
                    // The loop bounds allow exactly one pass, with i equal to FromPanel.
                    for (int i = ModuleCounter; i < ModuleCounter + 1; i++)
                    {
                        // Each of the two blocks holds 241 counters. Each counter is 4 bytes,
                        // little-endian.
                        for (byte f = 0; f < 2; f++)
                        {
                            for (byte d = 0; d < 241; d++)
                            {
                                // For example, bytes 10 27 00 00 give 0x27*256 + 0x10 = 10000.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].DeviceInfoBackup[f].Lamp[d].ErrorCounter = 
                                    System.Convert.ToUInt32((((((System.Convert.ToUInt32(buffer[howMemory + 3]) * 256) + buffer[howMemory + 2]) * 256) + buffer[howMemory + 1]) * 256) + buffer[howMemory]);
                                howMemory = howMemory + 4;
                            }
                            // The first block uses bytes 0 to 963 (241 × 4 = 964). The second
                            // block starts at 1024 and ends at 1987, inside the 2048 bytes read.
                            // The reset after the second block has no further effect.
                            howMemory = 1024;
                        }
                    }
                }
                else return false;
                return _result;
            }
            catch (Exception ex)
            {
                // Counters stored before an exception stay written while the method returns false.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
