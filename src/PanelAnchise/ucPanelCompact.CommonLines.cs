/*
 * Decodes a panel's raw configuration bytes into the in-memory global RAM structure and seeds the
 * panel's map and version fields. leggiCOMMONLINE walks a range of device records in one loop: it
 * reads each device's own header and trailer and hands the 48-byte middle block to
 * riempiCommonLine, which fills a common-line structure. Both methods read at an offset that moves
 * forward through the buffer. They catch any exception, show its message in a MessageBox and
 * return false. InitFirmaRom sets the four version numbers of the panel selected by _A[0] and
 * _A[1] to 1, but only when PrgMapVersion is 255.
 */
using System;
using System.Text;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using static PanelAnchise.AnchiseFunction;

namespace PanelAnchise
{
    public partial class ucPanelCompact : UserControl
    {
        /// <summary>
        /// Fills one common-line structure from a 48-byte block that starts at startAd: a 20-byte
        /// label, then 28 bytes of fields. The structure is passed by ref, so if a read runs past
        /// the end of the buffer, the fields set before the failing byte stay written in the
        /// caller's copy and the method returns false.
        /// </summary>
        public bool riempiCommonLine(ref T_CommonLinePrg myCommnLine, byte[] buffer, int startAd)
        {

            try
            {
                bool RetBool = true;
                System.Text.ASCIIEncoding RetAscEnc = new System.Text.ASCIIEncoding();
                int myAddress_idx;

                myAddress_idx = startAd;
                // The label occupies the first 20 bytes. The index is moved past it by hand on the
                // next line, not by LeggiStringa.
                LeggiStringa(ref myCommnLine.Label, buffer, myAddress_idx);
                myAddress_idx = myAddress_idx + 20;
                myCommnLine.Type = buffer[myAddress_idx + 0];
                myCommnLine.Mode = buffer[myAddress_idx + 1];
                // Two-byte values are little-endian: low byte first, high byte times 256. For
                // example, bytes 0x34, 0x12 give 0x12 + 0x34 = 0x1234, which is 4660.
                myCommnLine.Zona = (ushort)(buffer[myAddress_idx + 2] + buffer[myAddress_idx + 3] * 256);
                myCommnLine.InputGroups = (ushort)(buffer[myAddress_idx + 4] + buffer[myAddress_idx + 5] * 256);
                myCommnLine.OutputGroup = (ushort)(buffer[myAddress_idx + 6] + buffer[myAddress_idx + 7] * 256);
                myCommnLine.OnActionID = (ushort)(buffer[myAddress_idx + 8] + buffer[myAddress_idx + 9] * 256);
                myCommnLine.OffActionID = (ushort)(buffer[myAddress_idx + 10] + buffer[myAddress_idx + 11] * 256);

                // Byte 12 packs four two-bit signal fields. IsBitSet and SetBit get the same
                // index, so each field keeps its bits where they were rather than shifting them
                // down. From 0xFF, SigForStdby gets 0x03, but SigForEW gets 0x0C, SigForPreal 0x30
                // and SigForAll 0xC0.
                byte mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 12], 0)) mybit = SetBit(mybit, 0, true);
                if (IsBitSet(buffer[myAddress_idx + 12], 1)) mybit = SetBit(mybit, 1, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForStdby = mybit;
                // mybit must be cleared before every field; otherwise bits set for the previous
                // field would carry into the next one.
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 12], 2)) mybit = SetBit(mybit, 2, true);
                if (IsBitSet(buffer[myAddress_idx + 12], 3)) mybit = SetBit(mybit, 3, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForEW = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 12], 4)) mybit = SetBit(mybit, 4, true);
                if (IsBitSet(buffer[myAddress_idx + 12], 5)) mybit = SetBit(mybit, 5, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForPreal = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 12], 6)) mybit = SetBit(mybit, 6, true);
                if (IsBitSet(buffer[myAddress_idx + 12], 7)) mybit = SetBit(mybit, 7, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForAll = mybit;

                myCommnLine.OutputType = buffer[myAddress_idx + 13];
                // Byte 14 holds two two-bit modes in bits 0–1 and 2–3, then four single flags.
                // Every one keeps its original bit position. Enrolled, for example, is either 0 or
                // 0x10, not 0 or 1.
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 14], 0)) mybit = SetBit(mybit, 0, true);
                if (IsBitSet(buffer[myAddress_idx + 14], 1)) mybit = SetBit(mybit, 1, true);
                myCommnLine.Flags.PreactiveMode = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 14], 2)) mybit = SetBit(mybit, 2, true);
                if (IsBitSet(buffer[myAddress_idx + 14], 3)) mybit = SetBit(mybit, 3, true);
                myCommnLine.Flags.OutDisableMode = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 14], 4)) mybit = SetBit(mybit, 4, true);
                myCommnLine.Flags.Enrolled = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 14], 5)) mybit = SetBit(mybit, 5, true);
                myCommnLine.Flags.Unlatching = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 14], 6)) mybit = SetBit(mybit, 6, true);
                myCommnLine.Flags.EvaluateAlert = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 14], 7)) mybit = SetBit(mybit, 7, true);
                myCommnLine.Flags.UndisabledByZone = mybit;

                //15 
                mybit = 0;
                // Bits 0–5 of byte 15 together form MoreInfo, kept unshifted, so MoreInfo is the
                // byte masked with 0x3F.
                if (IsBitSet(buffer[myAddress_idx + 15], 0)) mybit = SetBit(mybit, 0, true);
                if (IsBitSet(buffer[myAddress_idx + 15], 1)) mybit = SetBit(mybit, 1, true);
                if (IsBitSet(buffer[myAddress_idx + 15], 2)) mybit = SetBit(mybit, 2, true);
                if (IsBitSet(buffer[myAddress_idx + 15], 3)) mybit = SetBit(mybit, 3, true);
                if (IsBitSet(buffer[myAddress_idx + 15], 4)) mybit = SetBit(mybit, 4, true);
                if (IsBitSet(buffer[myAddress_idx + 15], 5)) mybit = SetBit(mybit, 5, true);
                myCommnLine.Flags.MoreInfo = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 15], 6)) mybit = SetBit(mybit, 6, true);
                myCommnLine.Flags.Tacitabile = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 15], 7)) mybit = SetBit(mybit, 7, true);
                myCommnLine.Flags.LogOutActivation = mybit;
                //16 
                mybit = 0;
                // Byte 16 is eight independent flags, one per bit. A set flag holds the value of
                // its own bit: 0x01 for IsMultiModule up to 0x80 for OutNoSupervision.
                if (IsBitSet(buffer[myAddress_idx + 16], 0)) mybit = SetBit(mybit, 0, true);
                myCommnLine.Flags.IsMultiModule = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 16], 1)) mybit = SetBit(mybit, 1, true);
                myCommnLine.Flags.PostResetFiltered = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 16], 2)) mybit = SetBit(mybit, 2, true);
                myCommnLine.Flags.Filtered = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 16], 3)) mybit = SetBit(mybit, 3, true);
                myCommnLine.Flags.UseVerify = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 16], 4)) mybit = SetBit(mybit, 4, true);
                myCommnLine.Flags.NoSupervision = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 16], 5)) mybit = SetBit(mybit, 5, true);
                myCommnLine.Flags.OutIgnoreReset = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 16], 6)) mybit = SetBit(mybit, 6, true);
                myCommnLine.Flags.Inverted = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 16], 7)) mybit = SetBit(mybit, 7, true);
                myCommnLine.Flags.OutNoSupervision = mybit;
                //17
                mybit = 0;
                // Only bits 0–4 of byte 17 are decoded. Bits 5–7 are not copied anywhere.
                if (IsBitSet(buffer[myAddress_idx + 17], 0)) mybit = SetBit(mybit, 0, true);
                myCommnLine.Flags.OutputLatched = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 17], 1)) mybit = SetBit(mybit, 1, true);
                myCommnLine.Flags.LowVolume = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 17], 2)) mybit = SetBit(mybit, 2, true);
                myCommnLine.Flags.LowLight = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 17], 3)) mybit = SetBit(mybit, 3, true);
                myCommnLine.Flags.IndicateSilenced = mybit;
                mybit = 0;
                if (IsBitSet(buffer[myAddress_idx + 17], 4)) mybit = SetBit(mybit, 4, true);
                myCommnLine.Flags.NotSynchronized = mybit;

                // The two sensitivity bytes are copied as they are, with no range check.
                myCommnLine.EWSensitivity = buffer[myAddress_idx + 18];
                myCommnLine.EW2Sensitivity = buffer[myAddress_idx + 19];

                // The last fields run to relative offset 27. Together with the 20-byte label, that
                // makes up the 48 bytes that leggiCOMMONLINE skips after this call.
                myCommnLine.Endurance = (ushort)(buffer[myAddress_idx + 20] + (buffer[myAddress_idx + 21]) * 256);
                myCommnLine.Delay = (ushort)(buffer[myAddress_idx + 22] + (buffer[myAddress_idx + 23]) * 256);
                myCommnLine.FilterTime = buffer[myAddress_idx + 24];
                myCommnLine.Verification_OFF_Time = buffer[myAddress_idx + 25];
                myCommnLine.Verification_Check_time = (ushort)(buffer[myAddress_idx + 26] + buffer[myAddress_idx + 27] * 256);

                // RetBool is never changed, so the method returns true whenever no exception is
                // raised.
                return RetBool;

            }
            catch (Exception Ex)
            {
                // The failure is shown to the user as a modal message box, and the error is
                // reported to the caller only as the false return.
                MessageBox.Show(Ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Decodes device records startDevice through stopDevice - 1 of one loop into _SP_RAM,
        /// indexed by Cluster, Panel, modulo and loop. Each record is 60 bytes: 6 header bytes, the
        /// 48-byte common line and 6 trailer bytes. startAd is the offset of the first record. When
        /// the loop finishes, startAd is advanced by a fixed amount, whatever the device range was.
        /// </summary>
        public bool leggiCOMMONLINE(ref Tag_RAM_Globale _SP_RAM, byte[] _buffer, ref int startAd, byte stopAd,
                        byte startDevice, byte stopDevice, int modulo, byte loop, byte Cluster, byte Panel)
        {
            try
            {
                bool RetBool = true;
                System.Text.ASCIIEncoding RetAscEnc = new System.Text.ASCIIEncoding();
                // The 60-byte array is replaced right away by a reference to _buffer, so every
                // read below comes from the caller's buffer itself.
                byte[] _buffer_tmp = new byte[60];
                _buffer_tmp = _buffer;
                int myAddress_idx;
                myAddress_idx = startAd;
                // With startDevice equal to or greater than stopDevice the loop body never runs,
                // yet startAd is still advanced.
                for (int i = startDevice; i < (stopDevice); i++)
                {

                    // Unlike the little-endian fields, the serial number is big-endian. Bytes
                    // 0x01, 0x02, 0x03, 0x04 build up as ((1·256+2)·256+3)·256+4 = 0x01020304,
                    // which is 16909060. Converting the first byte to UInt32 first makes the whole
                    // expression unsigned 32-bit arithmetic.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].SerialNumber =
                        ((Convert.ToUInt32(_buffer_tmp[myAddress_idx + 0]) * 256 + _buffer_tmp[myAddress_idx + 1]) * 256
                                 + _buffer_tmp[myAddress_idx + 2]) * 256 + _buffer_tmp[myAddress_idx + 3];
                    // Header byte 4 is Father. Byte 5 is not read, and the step of 6 below skips
                    // it.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Father = _buffer_tmp[myAddress_idx + 4];

                    myAddress_idx = myAddress_idx + 6;
                    //struttura T_CommonLinePrg
                    riempiCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].CommonLinePrg,
                                        _buffer_tmp, myAddress_idx);
                    // Jumps past the 48 bytes that riempiCommonLine consumed, to the 6-byte
                    // trailer.
                    myAddress_idx = myAddress_idx + 48;
                    byte readbit = 0;
                    readbit = 0;
                    // Trailer byte 0 packs the main sensitivity into SmokeSensitivity (bits 0–2),
                    // HeatSensitivity (bits 3–4) and Mode (bits 5–7). As in riempiCommonLine, each
                    // value keeps its bit positions, so Mode from 0xFF is 0xE0.
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 0], 0)) readbit = SetBit(readbit, 0, true);
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 0], 1)) readbit = SetBit(readbit, 1, true);
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 0], 2)) readbit = SetBit(readbit, 2, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = readbit;  //byte
                    readbit = 0;
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 0], 3)) readbit = SetBit(readbit, 3, true);
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 0], 4)) readbit = SetBit(readbit, 4, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].MainSensitivity.MainSensitivityByBit.HeatSensitivity = readbit;  //byte
                    readbit = 0;
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 0], 5)) readbit = SetBit(readbit, 5, true);
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 0], 6)) readbit = SetBit(readbit, 6, true);
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 0], 7)) readbit = SetBit(readbit, 7, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].MainSensitivity.MainSensitivityByBit.Mode = readbit;  //byte
                    readbit = 0;
                    readbit = 0;
                    // Trailer byte 1 uses the same layout for the second sensitivity.
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 1], 0)) readbit = SetBit(readbit, 0, true);
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 1], 1)) readbit = SetBit(readbit, 1, true);
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 1], 2)) readbit = SetBit(readbit, 2, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = readbit;  //byte
                    readbit = 0;
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 1], 3)) readbit = SetBit(readbit, 3, true);
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 1], 4)) readbit = SetBit(readbit, 4, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = readbit;  //byte
                    readbit = 0;
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 1], 5)) readbit = SetBit(readbit, 5, true);
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 1], 6)) readbit = SetBit(readbit, 6, true);
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 1], 7)) readbit = SetBit(readbit, 7, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].SecondSensitivity.SecondSensitivityByBit.Mode = readbit;  //byte
                    readbit = 0;
                    // Trailer byte 2 is copied whole into TimerIdx.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].TimerIdx = _buffer_tmp[myAddress_idx + 2];
                    readbit = 0;
                    // Trailer byte 3 holds seven single-bit options in bits 0–6, each kept at its
                    // own bit value. Bit 7 is not read.
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 3], 0)) readbit = SetBit(readbit, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.FollowGuarded = readbit;  //byte
                    readbit = 0;
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 3], 1)) readbit = SetBit(readbit, 1, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.FollowTimer = readbit;  //byte
                    readbit = 0;
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 3], 2)) readbit = SetBit(readbit, 2, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.RepeatitionOutput = readbit;  //byte
                    readbit = 0;
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 3], 3)) readbit = SetBit(readbit, 3, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.NoIncRemoteNum = readbit;  //byte
                    readbit = 0;
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 3], 4)) readbit = SetBit(readbit, 4, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.LedAutoDrived = readbit;  //byte
                    readbit = 0;
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 3], 5)) readbit = SetBit(readbit, 5, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.RemoteBlink = readbit;  //byte
                    readbit = 0;
                    if (IsBitSet(_buffer_tmp[myAddress_idx + 3], 6)) readbit = SetBit(readbit, 6, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Options.LedBlink = readbit;  //byte
                    // Trailer bytes 4 and 5 are copied as they are. The step of 6 after them lands
                    // on the next device's serial number.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].Group = _buffer_tmp[myAddress_idx + 4];  //byte
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[i].ExtendedDataIndex = _buffer_tmp[myAddress_idx + 5];  //byte
                    myAddress_idx = myAddress_idx + 6;

                }//for 
                // startAd moves by the constant 14460, not by the local index. The caller's next
                // block therefore starts there, whatever startDevice and stopDevice were. If an
                // exception is raised, this line is never reached and startAd keeps its old value.
                startAd = startAd + 14460;
                return RetBool;

            }
            catch (Exception Ex)
            {
                // After the message box the method returns false. Devices decoded before the
                // failing one stay written in _SP_RAM.
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the cluster and node indices from _A[0] and _A[1]. It writes to repeater 0's panel
        /// FirmaRom only when PrgMapVersion equals 255, and then sets all four version fields to 1.
        /// Any other value leaves every field untouched, so calling it again changes nothing. There
        /// is no try/catch, so a failed conversion or an index out of range propagates to the
        /// caller.
        /// </summary>
        public void InitFirmaRom()
        {

            byte mycluster = Convert.ToByte(_A[0]);
            byte mynodo = Convert.ToByte(_A[1]);
            if (_Ram_Globale.LanCluster[mycluster].Nodo[mynodo].Repeater[0].Panel.FirmaRom.PrgMapVersion == 255)
            {
                // PrgMapVersion is written first. Since it is also the guard, a second call finds
                // 1 and skips the block.
                _Ram_Globale.LanCluster[mycluster].Nodo[mynodo].Repeater[0].Panel.FirmaRom.PrgMapVersion = 1;
                _Ram_Globale.LanCluster[mycluster].Nodo[mynodo].Repeater[0].Panel.FirmaRom.StructVersion = 1;
                _Ram_Globale.LanCluster[mycluster].Nodo[mynodo].Repeater[0].Panel.FirmaRom.CmdVersion = 1;
                _Ram_Globale.LanCluster[mycluster].Nodo[mynodo].Repeater[0].Panel.FirmaRom.RtMapVersion = 1;
            }
        }
    }
}
