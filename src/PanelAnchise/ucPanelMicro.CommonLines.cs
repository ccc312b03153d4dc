/*
 * Decodes device programming records from a raw byte buffer into the global RAM structure, which
 * is indexed by cluster, panel, module, loop and device, and it also sets default version fields.
 * leggiCOMMONLINE walks fixed 60-byte device records. It reads each serial number and father byte
 * itself and passes the middle 48 bytes to riempiCommonLine, which unpacks a label, little-endian
 * 16-bit values and bit-packed flags into a T_CommonLinePrg. Bit fields are masked in place rather
 * than shifted down. Both decoders catch any exception, show its message in a message box and
 * return false instead of throwing. InitFirmaRom is independent of the decoders: it sets the four
 * version fields of repeater 0 to 1 when PrgMapVersion reads 255.
 */
using System;
using System.Text;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucPanelMicro : UserControl
    {
        // ************************************************************
        // Common Prg
        //
        //
        // ************************************************************
        public bool riempiCommonLine(ref T_CommonLinePrg myCommnLine, byte[] buffer, int startAd)
        {
            // Fills one common-line record from 48 bytes starting at startAd: a 20-byte label,
            // then 28 bytes of fields at fixed offsets from Pos. If the buffer does not hold
            // startAd + 48 bytes, an exception is thrown, and the catch turns it into a message
            // box and false. When no exception occurs the result is always true. Fields decoded
            // before a failure are already written into myCommnLine, because it is passed by ref.
            try
            {
                bool retVal = true;
                ASCIIEncoding enc = new ASCIIEncoding();
                Int32 Pos = 0;

                Pos = startAd;
                // The label occupies a fixed 20-byte slot, and Pos advances by 20 regardless of
                // how much LeggiStringa actually reads.
                LeggiStringa(ref (myCommnLine.Label), buffer, Pos);
                Pos = Pos + 20;
                // Type and Mode are single bytes. The 16-bit values that follow are little-endian:
                // bytes 0x34, 0x12 give 0x34 + 0x12 * 0x100 = 0x1234. The largest possible result,
                // 65535, fits UInt16.
                myCommnLine.Type = buffer[Pos];
                myCommnLine.Mode = buffer[Pos + 1];
                myCommnLine.Zona = (UInt16)(buffer[Pos+2] + buffer[Pos+3] * 0x100);
                myCommnLine.InputGroups = (UInt16)(buffer[Pos + 4] + buffer[Pos + 5] * 0x100);
                myCommnLine.OutputGroup = (UInt16)(buffer[Pos + 6] + buffer[Pos + 7] * 0x100);
                myCommnLine.OnActionID = (UInt16)(buffer[Pos + 8] + buffer[Pos + 9] * 0x100);
                myCommnLine.OffActionID = (UInt16)(buffer[Pos + 10] + buffer[Pos + 11] * 0x100);

                #region Output Signal
                // Byte +12 holds four 2-bit signal fields, and each field keeps its bits at their
                // original positions instead of being shifted down. A byte of 0x0C therefore
                // yields SigForEW = 0x0C, not 3, so the four fields take values within the masks
                // 0x03, 0x0C, 0x30 and 0xC0.
                byte TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 12], 0)) TMPr = AnchiseFunction.SetBit(TMPr, 0, true);
                if (AnchiseFunction.IsBitSet(buffer[Pos + 12], 1)) TMPr = AnchiseFunction.SetBit(TMPr, 1, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForStdby = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 12], 2)) TMPr = AnchiseFunction.SetBit(TMPr, 2, true);
                if (AnchiseFunction.IsBitSet(buffer[Pos + 12], 3)) TMPr = AnchiseFunction.SetBit(TMPr, 3, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForEW = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 12], 4)) TMPr = AnchiseFunction.SetBit(TMPr, 4, true);
                if (AnchiseFunction.IsBitSet(buffer[Pos + 12], 5)) TMPr = AnchiseFunction.SetBit(TMPr, 5, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForPreal = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 12], 6)) TMPr = AnchiseFunction.SetBit(TMPr, 6, true);
                if (AnchiseFunction.IsBitSet(buffer[Pos + 12], 7)) TMPr = AnchiseFunction.SetBit(TMPr, 7, true);
                myCommnLine.Output.OutputSignals.ByBit.SigForAll = TMPr;
                #endregion
                // Byte +13 is stored whole.
                myCommnLine.OutputType = buffer[Pos + 13];

                #region Flags
                // Flags span bytes +14 to +17 and follow the same in-place rule. Enrolled, for
                // example, is either 0x10 or 0, never 1.
                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 14], 0)) TMPr = AnchiseFunction.SetBit(TMPr, 0, true);
                if (AnchiseFunction.IsBitSet(buffer[Pos + 14], 1)) TMPr = AnchiseFunction.SetBit(TMPr, 1, true);
                myCommnLine.Flags.PreactiveMode = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 14], 2)) TMPr = AnchiseFunction.SetBit(TMPr, 2, true);
                if (AnchiseFunction.IsBitSet(buffer[Pos + 14], 3)) TMPr = AnchiseFunction.SetBit(TMPr, 3, true);
                myCommnLine.Flags.OutDisableMode = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 14], 4)) TMPr = AnchiseFunction.SetBit(TMPr, 4, true);
                myCommnLine.Flags.Enrolled = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 14], 5)) TMPr = AnchiseFunction.SetBit(TMPr, 5, true);
                myCommnLine.Flags.Unlatching = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 14], 6)) TMPr = AnchiseFunction.SetBit(TMPr, 6, true);
                myCommnLine.Flags.EvaluateAlert = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 14], 7)) TMPr = AnchiseFunction.SetBit(TMPr, 7, true);
                myCommnLine.Flags.UndisabledByZone = TMPr;

                // MoreInfo is the six low bits of byte +15, so it equals buffer[Pos + 15] & 0x3F;
                // a byte of 0xFF gives 0x3F.
                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 15], 0)) TMPr = AnchiseFunction.SetBit(TMPr, 0, true);
                if (AnchiseFunction.IsBitSet(buffer[Pos + 15], 1)) TMPr = AnchiseFunction.SetBit(TMPr, 1, true);
                if (AnchiseFunction.IsBitSet(buffer[Pos + 15], 2)) TMPr = AnchiseFunction.SetBit(TMPr, 2, true);
                if (AnchiseFunction.IsBitSet(buffer[Pos + 15], 3)) TMPr = AnchiseFunction.SetBit(TMPr, 3, true);
                if (AnchiseFunction.IsBitSet(buffer[Pos + 15], 4)) TMPr = AnchiseFunction.SetBit(TMPr, 4, true);
                if (AnchiseFunction.IsBitSet(buffer[Pos + 15], 5)) TMPr = AnchiseFunction.SetBit(TMPr, 5, true);
                myCommnLine.Flags.MoreInfo = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 15], 6)) TMPr = AnchiseFunction.SetBit(TMPr, 6, true);
                myCommnLine.Flags.Tacitabile = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 15], 7)) TMPr = AnchiseFunction.SetBit(TMPr, 7, true);
                myCommnLine.Flags.LogOutActivation = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 16], 0)) TMPr = AnchiseFunction.SetBit(TMPr, 0, true);
                myCommnLine.Flags.IsMultiModule = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 16], 1)) TMPr = AnchiseFunction.SetBit(TMPr, 1, true);
                myCommnLine.Flags.PostResetFiltered = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 16], 2)) TMPr = AnchiseFunction.SetBit(TMPr, 2, true);
                myCommnLine.Flags.Filtered = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 16], 3)) TMPr = AnchiseFunction.SetBit(TMPr, 3, true);
                myCommnLine.Flags.UseVerify = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 16], 4)) TMPr = AnchiseFunction.SetBit(TMPr, 4, true);
                myCommnLine.Flags.NoSupervision = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 16], 5)) TMPr = AnchiseFunction.SetBit(TMPr, 5, true);
                myCommnLine.Flags.OutIgnoreReset = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 16], 6)) TMPr = AnchiseFunction.SetBit(TMPr, 6, true);
                myCommnLine.Flags.Inverted = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 16], 7)) TMPr = AnchiseFunction.SetBit(TMPr, 7, true);
                myCommnLine.Flags.OutNoSupervision = TMPr;
                
                // Only bits 0 to 4 of byte +17 are decoded; bits 5 to 7 are not stored anywhere.
                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 17], 0)) TMPr = AnchiseFunction.SetBit(TMPr, 0, true);
                myCommnLine.Flags.OutputLatched = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 17], 1)) TMPr = AnchiseFunction.SetBit(TMPr, 1, true);
                myCommnLine.Flags.LowVolume = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 17], 2)) TMPr = AnchiseFunction.SetBit(TMPr, 2, true);
                myCommnLine.Flags.LowLight = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 17], 3)) TMPr = AnchiseFunction.SetBit(TMPr, 3, true);
                myCommnLine.Flags.IndicateSilenced = TMPr;

                TMPr = 0;
                if (AnchiseFunction.IsBitSet(buffer[Pos + 17], 4)) TMPr = AnchiseFunction.SetBit(TMPr, 4, true);
                myCommnLine.Flags.NotSynchronized = TMPr;

                #endregion
                // Bytes +18 to +27 close the record: two single-byte sensitivities, two
                // little-endian words, two single bytes and one more word. The record ends at
                // offset 27, so its total length is 20 + 28 = 48 bytes, which is the stride
                // leggiCOMMONLINE uses.
                myCommnLine.EWSensitivity = buffer[Pos + 18];
                myCommnLine.EW2Sensitivity = buffer[Pos + 19];

                myCommnLine.Endurance = (UInt16)(buffer[Pos + 20] + buffer[Pos + 21] * 0x100);
                myCommnLine.Delay = (UInt16)(buffer[Pos + 22] + buffer[Pos + 23] * 0x100);
                myCommnLine.FilterTime = buffer[Pos + 24];
                myCommnLine.Verification_OFF_Time = buffer[Pos + 25];
                myCommnLine.Verification_Check_time = (UInt16)(buffer[Pos + 26] + buffer[Pos + 27] * 0x100);
                
                return retVal;
            }
            catch (Exception ex)
            {
                // Any exception, such as an index past the end of the buffer, is shown to the user
                // and reported as false; nothing is rethrown.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public bool leggiCOMMONLINE(ref Tag_RAM_Globale _SP_RAM, Byte[] _buffer, ref Int32 startAd, Byte stopAd, Byte startDevice, Byte stopDevice,Int32 modulo, byte loop, Byte Cluster, Byte Panel)
        {
            // Decodes devices from startDevice up to but excluding stopDevice, reading from buffer
            // at startAd and writing into the device array of the given cluster, panel, module and
            // loop. Each device takes 60 bytes: 6 header bytes, the 48-byte common line and 6
            // trailing bytes. _SP_RAM is passed by ref so the writes reach the caller's variable.
            // If startDevice is not below stopDevice, nothing is decoded but startAd still
            // advances.
            try
            {
                bool retVal = true;
                Int32 Pos = 0;
                System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
                byte[] buffer = new byte[60];
                buffer = _buffer;

                Pos = startAd;
                for (int j = startDevice; j < stopDevice; j++)
                {
                    // The serial number is big-endian, unlike the little-endian words inside the
                    // common line. Bytes 01 02 03 04 give ((1*256+2)*256+3)*256 + 4 = 0x01020304.
                    // The largest partial product, 0xFFFFFF00, plus the last byte still fits
                    // UInt32.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].SerialNumber = Convert.ToUInt32(((Convert.ToUInt32(buffer[Pos]) * 0x100 + buffer[Pos + 1]) * 0x100 + buffer[Pos + 2]) * 0x100) + buffer[Pos + 3];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].Father = buffer[Pos + 4];
                    // Header byte +5 is not decoded; the step of 6 skips over it.
                    Pos = Pos + 6;

                    // The bool result is not checked here. If this record fails, its own message
                    // box appears and the loop goes on reading the following bytes.
                    riempiCommonLine(ref (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].CommonLinePrg), buffer, Pos);
                    // This step of 48 must equal the record length that riempiCommonLine reads.
                    Pos = Pos + 48;

                    #region sensibilita

                    // The main sensitivity byte (Pos) and the second one (Pos + 1) share one
                    // layout: bits 0-2 smoke, bits 3-4 heat and bits 5-7 mode, each kept in place.
                    // A byte of 0xFF therefore gives 0x07, 0x18 and 0xE0.
                    byte TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos], 0)) TMPr = AnchiseFunction.SetBit(TMPr, 0, true);
                    if (AnchiseFunction.IsBitSet(buffer[Pos], 1)) TMPr = AnchiseFunction.SetBit(TMPr, 1, true);
                    if (AnchiseFunction.IsBitSet(buffer[Pos], 2)) TMPr = AnchiseFunction.SetBit(TMPr, 2, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = TMPr;

                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos], 3)) TMPr = AnchiseFunction.SetBit(TMPr, 3, true);
                    if (AnchiseFunction.IsBitSet(buffer[Pos], 4)) TMPr = AnchiseFunction.SetBit(TMPr, 4, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].MainSensitivity.MainSensitivityByBit.HeatSensitivity = TMPr;

                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos], 5)) TMPr = AnchiseFunction.SetBit(TMPr, 5, true);
                    if (AnchiseFunction.IsBitSet(buffer[Pos], 6)) TMPr = AnchiseFunction.SetBit(TMPr, 6, true);
                    if (AnchiseFunction.IsBitSet(buffer[Pos], 7)) TMPr = AnchiseFunction.SetBit(TMPr, 7, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].MainSensitivity.MainSensitivityByBit.Mode = TMPr;

                    TMPr = 0;
                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 1], 0)) TMPr = AnchiseFunction.SetBit(TMPr, 0, true);
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 1], 1)) TMPr = AnchiseFunction.SetBit(TMPr, 1, true);
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 1], 2)) TMPr = AnchiseFunction.SetBit(TMPr, 2, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = TMPr;

                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 1], 3)) TMPr = AnchiseFunction.SetBit(TMPr, 3, true);
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 1], 4)) TMPr = AnchiseFunction.SetBit(TMPr, 4, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = TMPr;

                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 1], 5)) TMPr = AnchiseFunction.SetBit(TMPr, 5, true);
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 1], 6)) TMPr = AnchiseFunction.SetBit(TMPr, 6, true);
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 1], 7)) TMPr = AnchiseFunction.SetBit(TMPr, 7, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].SecondSensitivity.SecondSensitivityByBit.Mode = TMPr;

                    #endregion
                    
                    // Byte Pos + 2 is stored whole as the timer index.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].TimerIdx = buffer[Pos + 2];

                    #region Opzioni
                    // Options use bits 0 to 6 of Pos + 3, and each option is stored in place as
                    // either 0 or its own bit value. Bit 7 is not decoded.
                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 3], 0)) TMPr = AnchiseFunction.SetBit(TMPr, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].Options.FollowGuarded = TMPr;
                    
                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 3], 1)) TMPr = AnchiseFunction.SetBit(TMPr, 1, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].Options.FollowTimer = TMPr;
                    
                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 3], 2)) TMPr = AnchiseFunction.SetBit(TMPr, 2, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].Options.RepeatitionOutput = TMPr;
                    
                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 3], 3)) TMPr = AnchiseFunction.SetBit(TMPr, 3, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].Options.NoIncRemoteNum = TMPr;
                    
                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 3], 4)) TMPr = AnchiseFunction.SetBit(TMPr, 4, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].Options.LedAutoDrived = TMPr;
                    
                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 3], 5)) TMPr = AnchiseFunction.SetBit(TMPr, 5, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].Options.RemoteBlink = TMPr;
                    
                    TMPr = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Pos + 3], 6)) TMPr = AnchiseFunction.SetBit(TMPr, 6, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].Options.LedBlink = TMPr;
                    #endregion

                    // Group and ExtendedDataIndex are the last two bytes of the 60-byte device
                    // record.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].Group = buffer[Pos + 4]; ;
                    
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[j].ExtendedDataIndex = buffer[Pos + 5]; ;
                    // Pos now points at the next device's serial number, 60 bytes after this
                    // device's serial number.
                    Pos = Pos + 6;

                }

                // startAd moves by a fixed 14460 bytes, which is 241 records of 60 bytes, whatever
                // startDevice and stopDevice were. The caller's next read therefore starts at the
                // same place whatever device range was decoded here. startAd is not advanced if an
                // exception occurs.
                startAd = startAd + 14460;
                                    
                return retVal;
            }
            catch (Exception ex)
            {
                // On failure the message is shown and false is returned. Devices already decoded
                // stay written, and startAd keeps its old value.
                MessageBox.Show(ex.Message);

                return false;
            }
        }

        public void InitFirmaRom()
        {
            // The first two elements of _A are converted to bytes and used as the cluster and
            // panel indices into _Ram_Globale.
            byte Cluster = Convert.ToByte(_A[0]);
            byte Panel = Convert.ToByte(_A[1]);
            // Only repeater 0 is examined, and only PrgMapVersion decides the outcome. When it
            // reads 255, all four version fields are set to 1, overwriting whatever StructVersion,
            // CmdVersion and RtMapVersion held. Any other value leaves all four fields unchanged.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion == 255)
            {
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion = 1;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion = 1;
            }
        }
    }
}
