/*
 * Fills one panel's configuration model from a raw programming image, one section after another.
 * It starts with the loop records and continues through access codes, zones, groups, equations,
 * display items, the dialer, mimics and the other fixed sections. A further set of extended
 * sections is read only when the firmware version fields pass the check near the end. Because the
 * model is passed by ref, every assignment reaches the caller's variable. Layout choices come from
 * state already in the model (the model name, the firmware signature in Repeater[0] and
 * isGoodVersion), not from the image. Of the helpers called, only leggiCOMMONLINE moves the
 * caller's index.
 */
using System;



using System.Drawing;




using System.Runtime.Remoting;



using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;


using System.Xml.Serialization;

using Ionic.Zip;


using static PanelAnchise.AnchiseGeneral;

using System.Runtime.CompilerServices;


using MetroFramework.Controls;



namespace PanelAnchise { 
    public partial class AnchiseComm
    {
        /// <summary>
        /// Decodes one panel's compact programming image into the configuration model for
        /// LanCluster[Cluster].Nodo[Panel]. LongBuffer begins at the LoopModulePrg address, so each
        /// section's position is its MappaRam address minus MappaRam.LoopModulePrg. Each section is
        /// copied into a fresh local Buffer of fixed size, and fields are read at offsets relative
        /// to bufferIndex. Unless stated otherwise, 16-bit values are little-endian: bytes 0x34, 0x12
        /// give 0x1234 = 4660.
        /// </summary>
        private void LeggiOnBufferCompact(
            ref AnchiseGeneral.Tag_RAM_Globale _Ram_Globale,
            byte Cluster,
            byte Panel,
            byte[] LongBuffer)
        {
            // Set once from the firmware signature and model. It selects the larger common-line
            // layout, which changes the loop stride, the NAC and relay buffer sizes, and the
            // common-line step from 48 to 50 bytes.
            bool newCommonLine = false;
            int bufferIndex = 0;
            // Any exception, including a section lying past the end of LongBuffer, is caught at
            // the bottom with no report. Sections decoded before the failure keep their new
            // values; later ones keep whatever they held before.
            try
            {
                // The firmware signature in Repeater[0] and MODELLO must already be in the model
                // before this call. Nothing in LongBuffer is used to choose the layout, here or in
                // the later model and version checks.
                newCommonLine = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO);
                bufferIndex = 0;
                // The loop section sits at offset 0 of LongBuffer. Every later section replaces
                // Offset with its own address.
                int Offset = 0;
                // Holds both loop records: 2 × 14556 + 12 = 29124 bytes, or 2 × 15038 + 12 = 30088
                // with the newer common line.
                byte[] Buffer = new byte[29124];
                if (newCommonLine)
                    Buffer = new byte[30088];
                // The Length argument is the buffer size, so LongBuffer must hold at least that
                // many bytes from Offset. A shorter image throws and ends decoding.
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
          
                // Two loops are read. Each starts with a common-line block that leggiCOMMONLINE
                // consumes by advancing bufferIndex by reference, followed by a 20-byte label.
                for (byte loopIndex = 0; loopIndex < 2; ++loopIndex)
                {
                    // leggiCOMMONLINE receives bufferIndex by ref, so on return it points just
                    // past this loop's common-line block. The literal arguments are the same for
                    // both loops; only loopIndex and newCommonLine are passed through from the
                    // caller.
                    leggiCOMMONLINE(ref _Ram_Globale, Buffer, ref bufferIndex, 0, 0, 241, 0, loopIndex, Cluster, Panel, newCommonLine);
                    // The label starts right after the common line. LeggiStringa gets the position
                    // by value, so bufferIndex is moved on by hand on the next line.
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
                    // Type is the single byte after the 20-byte label.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].Type = Buffer[bufferIndex];
                    byte loopEvalDirty = 0;
                    // bufferIndex now points at the loop flag byte and stays there while all six
                    // flags are read.
                    ++bufferIndex;
                    // Each loop flag is copied from its own bit of this byte into bit 0 of a
                    // separate field. A set flag is therefore stored as 1, whatever its source
                    // bit.
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 0))
                        loopEvalDirty = AnchiseFunction.SetBit(loopEvalDirty, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].LoopFlags.EvalDirty = loopEvalDirty;
                    byte loopSkipNotEnrolled = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 1))
                        loopSkipNotEnrolled = AnchiseFunction.SetBit(loopSkipNotEnrolled, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].LoopFlags.SkipNotEnrolled = loopSkipNotEnrolled;
                    byte loopDoppioDriving = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 2))
                        loopDoppioDriving = AnchiseFunction.SetBit(loopDoppioDriving, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].LoopFlags.DoppioDriving = loopDoppioDriving;
                    byte loopReCheck = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 3))
                        loopReCheck = AnchiseFunction.SetBit(loopReCheck, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].LoopFlags.ReCheckLoop = loopReCheck;
                    byte loopWires = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 4))
                        loopWires = AnchiseFunction.SetBit(loopWires, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].LoopFlags.Wires = loopWires;
                    byte loopEnrolled = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 5))
                        loopEnrolled = AnchiseFunction.SetBit(loopEnrolled, (byte)0, true);
                    // Bits 6 and 7 of the loop flag byte are not read.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].LoopFlags.Enrolled = loopEnrolled;
                    // The loop board is always marked enrolled, whatever the image contains.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].MaxNumLedOn = Buffer[bufferIndex + 1];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].MaxNumRemoteOn = Buffer[bufferIndex + 2];
                    // Past the flag byte, MaxNumLedOn and MaxNumRemoteOn, which occupy bufferIndex + 1
                    // and bufferIndex + 2.
                    bufferIndex += 3;
                    // First of three per-protocol timing tables. The Inim table has ten 16-bit
                    // values and three bytes, then one unread byte, for 24 bytes in all.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.TH1 = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    // Each 16-bit field sits at an even offset from the table start, low byte
                    // first. TH0 uses +2 and +3, so bytes 0xE8, 0x03 give 1000.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.TH0 = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.TL1 = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.TL0 = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.THI = (ushort)(Buffer[bufferIndex + 8] + Buffer[bufferIndex + 9] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.TD = (ushort)(Buffer[bufferIndex + 10] + Buffer[bufferIndex + 11] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.TP = (ushort)(Buffer[bufferIndex + 12] + Buffer[bufferIndex + 13] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.TA = (ushort)(Buffer[bufferIndex + 14] + Buffer[bufferIndex + 15] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.TR = (ushort)(Buffer[bufferIndex + 16] + Buffer[bufferIndex + 17] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.Vp = (ushort)(Buffer[bufferIndex + 18] + Buffer[bufferIndex + 19] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.VHighQuiet = Buffer[bufferIndex + 20];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.VHighAlarm = Buffer[bufferIndex + 21];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].InimPhy.VLow = Buffer[bufferIndex + 22];
                    // The Apollo table has ten 16-bit values and two bytes, 22 bytes with no
                    // padding.
                    bufferIndex += 24;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.TI = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.TP = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.TN = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.T1 = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.T0 = (ushort)(Buffer[bufferIndex + 8] + Buffer[bufferIndex + 9] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.TW = (ushort)(Buffer[bufferIndex + 10] + Buffer[bufferIndex + 11] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.TR = (ushort)(Buffer[bufferIndex + 12] + Buffer[bufferIndex + 13] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.TEX = (ushort)(Buffer[bufferIndex + 14] + Buffer[bufferIndex + 15] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.Vp = (ushort)(Buffer[bufferIndex + 16] + Buffer[bufferIndex + 17] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.V2p = (ushort)(Buffer[bufferIndex + 18] + Buffer[bufferIndex + 19] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.VHigh = Buffer[bufferIndex + 20];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ApolloPhy.VLow = Buffer[bufferIndex + 21];
                    // The Argus table has eleven 16-bit values and three bytes. Nothing after it
                    // is read, because bufferIndex jumps to the next loop's start.
                    bufferIndex += 22;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.TH1 = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.TH0 = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.TL1 = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.TL0 = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.THI = (ushort)(Buffer[bufferIndex + 8] + Buffer[bufferIndex + 9] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.TD = (ushort)(Buffer[bufferIndex + 10] + Buffer[bufferIndex + 11] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.TM = (ushort)(Buffer[bufferIndex + 12] + Buffer[bufferIndex + 13] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.TS = (ushort)(Buffer[bufferIndex + 14] + Buffer[bufferIndex + 15] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.TRES = (ushort)(Buffer[bufferIndex + 16] + Buffer[bufferIndex + 17] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.TRESH = (ushort)(Buffer[bufferIndex + 18] + Buffer[bufferIndex + 19] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.Vp = (ushort)(Buffer[bufferIndex + 20] + Buffer[bufferIndex + 21] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.VHighQuiet = Buffer[bufferIndex + 22];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.VHighAlarm = Buffer[bufferIndex + 23];
                    // VLow at +24 is the last byte decoded in a loop record.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[loopIndex].ArgusPhy.VLow = Buffer[bufferIndex + 24];
                    // The next loop's start is set absolutely rather than by counting, so bytes
                    // after the Argus table are skipped. On PRAESIDIA the second loop starts at 10
                    // + 14556 = 14566. On other models it starts at 14556, or at 15038 with the
                    // newer common line.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    {
                        // The PRAESIDIA branch uses LOOPMSTRUCT_SIZE whatever newCommonLine is.
                        // After the second pass, the value set here is not read, because the next
                        // section resets bufferIndex.
                        bufferIndex = 10 + (loopIndex + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE;
                    }
                    else
                    {
                        bufferIndex = (loopIndex + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE;
                        if (newCommonLine)
                            bufferIndex = (loopIndex + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE_NEW;
                    }
                }
                // Offset and bufferIndex are reset before each section. Every section then takes its
                // absolute address from MappaRam, so the running sum is replaced before use.
                Offset += bufferIndex;
                bufferIndex = 0;
                // Section positions are address differences. If Codes were 0x100 past
                // LoopModulePrg, the codes would start at LongBuffer[256]. A negative or too-large
                // position makes Array.Copy throw, which ends decoding through the outer catch.
                Offset = Convert.ToInt32(MappaRam.Codes - MappaRam.LoopModulePrg);
                // 100 access codes of 26 bytes each (20-byte label, five digits, one level byte) =
                // 2600.
                Buffer = new byte[2600];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
             
                // Code k starts at 26 × k. For example, code 2 has its label at 52–71, its digits
                // at 72–76 and Level at 77.
                for (int index3 = 0; index3 < 100; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[index3].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
                    // The five digit bytes are stored as raw bytes, with no conversion to
                    // characters.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[index3].Digit[0] = Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[index3].Digit[1] = Buffer[bufferIndex + 1];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[index3].Digit[2] = Buffer[bufferIndex + 2];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[index3].Digit[3] = Buffer[bufferIndex + 3];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[index3].Digit[4] = Buffer[bufferIndex + 4];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[index3].Level = Buffer[bufferIndex + 5];
                    bufferIndex += 6;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.ZonePrg - MappaRam.LoopModulePrg);
                // 1000 zones of 26 bytes each = 26000: a 20-byte label, two 16-bit times and two
                // flag bytes.
                Buffer = new byte[26000];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
         
                // Zone k starts at 26 × k, so zone 999 occupies 25974–25999, the last bytes of the
                // buffer.
                for (int index3 = 0; index3 < 1000; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
                    // PreAlarmTime is at label + 0–1 and RecognizeTime at + 2–3, both low byte
                    // first.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].PreAlarmTime = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].RecognizeTime = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    // Both branches write 0 or 1, so these two flags never keep an earlier value.
                    // Bits 2–7 of this first flag byte are not read.
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 4], 0))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].Flags.TwoPrealarmForceAlarm = 1;
                    else
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].Flags.TwoPrealarmForceAlarm = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 4], 1))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].Flags.CorrelationTypeB = 1;
                    else
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].Flags.CorrelationTypeB = 0;
                    // ClearAir and BypassZone are cleared first, because the following lines only
                    // ever set bits.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].ClearAir = 0;
                    // ClearAir keeps its source bit positions, so its value is 0–3. With bits 0
                    // and 1 both set, it is 3.
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 0))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].ClearAir = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].ClearAir, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 1))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].ClearAir = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].ClearAir, (byte)1, true);
                    // Bits 2–7 of the second flag byte are shifted down two places into BypassZone
                    // bits 0–5. For example, a source byte of 0x0C gives BypassZone = 0x03.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 2))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 3))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone, (byte)1, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 4))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone, (byte)2, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 5))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone, (byte)3, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 6))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone, (byte)4, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 7))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[index3].BypassZone, (byte)5, true);
                    // 20 label bytes + 6 gives the 26-byte zone stride.
                    bufferIndex += 6;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.TimerPrg - MappaRam.LoopModulePrg);
                // 32 timers of 38 bytes = 1216: a 20-byte label, two on/off windows, a date, two
                // day masks, one unread byte and two action IDs.
                Buffer = new byte[1216];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
        
                // Timer k starts at 38 × k. For example, timer 1 starts at 38, and its first
                // window is at 58–61.
                for (int index3 = 0; index3 < 32; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
                    // Each window is four raw bytes: start hour, start minute, stop hour and stop
                    // minute. No range check is applied, so an hour above 23 or a minute above 59
                    // is kept as read.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Fascia1.OraStart = Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Fascia1.MinStart = Buffer[bufferIndex + 1];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Fascia1.OraStop = Buffer[bufferIndex + 2];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Fascia1.MinStop = Buffer[bufferIndex + 3];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Fascia2.OraStart = Buffer[bufferIndex + 4];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Fascia2.MinStart = Buffer[bufferIndex + 5];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Fascia2.OraStop = Buffer[bufferIndex + 6];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Fascia2.MinStop = Buffer[bufferIndex + 7];
                    // The date is three single bytes, and Year is kept as the one stored byte.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Day = Buffer[bufferIndex + 8];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Month = Buffer[bufferIndex + 9];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].Year = Buffer[bufferIndex + 10];
                    // Unlike most flags in this method, each weekday keeps its source bit
                    // position. Lunedi is stored as 2 when set and Sabato as 64; only Domenica is
                    // stored as 1.
                    byte timerDomenica = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 0))
                        timerDomenica = AnchiseFunction.SetBit(timerDomenica, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].DayOfWeek.Domenica = timerDomenica;
                    byte timerLunedi = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 1))
                        timerLunedi = AnchiseFunction.SetBit(timerLunedi, (byte)1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].DayOfWeek.Lunedi = timerLunedi;
                    byte timerMartedi = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 2))
                        timerMartedi = AnchiseFunction.SetBit(timerMartedi, (byte)2, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].DayOfWeek.Martedi = timerMartedi;
                    byte timerMercoledi = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 3))
                        timerMercoledi = AnchiseFunction.SetBit(timerMercoledi, (byte)3, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].DayOfWeek.Mercoledi = timerMercoledi;
                    byte timerGiovedi = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 4))
                        timerGiovedi = AnchiseFunction.SetBit(timerGiovedi, (byte)4, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].DayOfWeek.Giovedi = timerGiovedi;
                    byte timerVenerdi = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 5))
                        timerVenerdi = AnchiseFunction.SetBit(timerVenerdi, (byte)5, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].DayOfWeek.Venerdi = timerVenerdi;
                    byte timerSabato = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 6))
                        timerSabato = AnchiseFunction.SetBit(timerSabato, (byte)6, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].DayOfWeek.Sabato = timerSabato;
                    byte timerFestivi = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 7))
                        timerFestivi = AnchiseFunction.SetBit(timerFestivi, (byte)7, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].DayOfWeek.Festivi = timerFestivi;
                    // Only bits 0 and 7 of the second day byte are read, and both are normalised
                    // to bit 0.
                    byte timerNoFestivo = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 12], 0))
                        timerNoFestivo = AnchiseFunction.SetBit(timerNoFestivo, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].DayOfWeek.NoFestivo = timerNoFestivo;
                    byte timerEnabled = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 12], 7))
                        timerEnabled = AnchiseFunction.SetBit(timerEnabled, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].DayOfWeek.Enabled = timerEnabled;
                    // Byte bufferIndex + 13 is not read; the start action ID begins at + 14.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].StartActionId = (ushort)(Buffer[bufferIndex + 14] + Buffer[bufferIndex + 15] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[index3].StopActionId = (ushort)(Buffer[bufferIndex + 16] + Buffer[bufferIndex + 17] * 256U);
                    // 20 + 18 gives the 38-byte timer stride.
                    bufferIndex += 18;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.FestivePrg - MappaRam.LoopModulePrg);
                // 15 holidays of 25 bytes = 375: a 20-byte label, day, month, year, a weekday mask
                // and an Endurance byte.
                Buffer = new byte[375];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
          
                for (int index3 = 0; index3 < 15; ++index3)
                {
                    // Holiday k starts at 25 × k, so holiday 14 ends at byte 374, the last byte of
                    // the buffer.
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].Day = Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].Month = Buffer[bufferIndex + 1];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].Year = Buffer[bufferIndex + 2];
                    // As for timers, each weekday bit keeps its source position.
                    byte festivitaDomenica = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 0))
                        festivitaDomenica = AnchiseFunction.SetBit(festivitaDomenica, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].DayOfWeek.Domenica = festivitaDomenica;
                    byte festivitaLunedi = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 1))
                        festivitaLunedi = AnchiseFunction.SetBit(festivitaLunedi, (byte)1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].DayOfWeek.Lunedi = festivitaLunedi;
                    byte festivitaMartedi = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 2))
                        festivitaMartedi = AnchiseFunction.SetBit(festivitaMartedi, (byte)2, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].DayOfWeek.Martedi = festivitaMartedi;
                    byte festivitaMercoledi = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 3))
                        festivitaMercoledi = AnchiseFunction.SetBit(festivitaMercoledi, (byte)3, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].DayOfWeek.Mercoledi = festivitaMercoledi;
                    byte festivitaGiovedi = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 4))
                        festivitaGiovedi = AnchiseFunction.SetBit(festivitaGiovedi, (byte)4, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].DayOfWeek.Giovedi = festivitaGiovedi;
                    byte festivitaVenerdi = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 5))
                        festivitaVenerdi = AnchiseFunction.SetBit(festivitaVenerdi, (byte)5, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].DayOfWeek.Venerdi = festivitaVenerdi;
                    byte festivitaSabato = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 6))
                        festivitaSabato = AnchiseFunction.SetBit(festivitaSabato, (byte)6, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].DayOfWeek.Sabato = festivitaSabato;
                    // Unlike the timer mask, bit 7 of the holiday weekday mask is not read, and
                    // there is no second day byte.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[index3].Endurance = Buffer[bufferIndex + 4];
                    // 20 + 5 gives the 25-byte holiday stride.
                    bufferIndex += 5;
                }
                // Overwritten with the known section size; it has no effect, because Offset is
                // recomputed from MappaRam below.
                bufferIndex = 375;
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.NacModulePrg - MappaRam.LoopModulePrg);
                // Four NAC outputs of 48 + 10 + 16 = 74 bytes = 296, or 4 × 76 = 304 when each
                // common line is 50 bytes.
                Buffer = new byte[296];
                if (newCommonLine)
                    Buffer = new byte[304];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
          
                // NAC k starts at 74 × k in the older layout or at 76 × k in the newer one.
                for (int index3 = 0; index3 < 4; ++index3)
                {
                    // riempiCommonLine takes bufferIndex by value, unlike leggiCOMMONLINE in the
                    // loop section, so the index is moved explicitly on the next line.
                    riempiCommonLine(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[0].NacPrg[index3].CommonLinePrg, Buffer, bufferIndex, newCommonLine);
                    // This step must match the common-line size riempiCommonLine decodes under the
                    // same newCommonLine. Otherwise every following NAC field is shifted.
                    bufferIndex = newCommonLine ? bufferIndex + 50 : bufferIndex + 48;
                    for (int index4 = 0; index4 < 5; ++index4)
                    {
                        // Threshold j is at 2 × j after the common line. For NAC 1 in the older
                        // layout, Threshold[0] is at 74 + 48 = 122.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[0].NacPrg[index3].Threshold[index4] = (ushort)(Buffer[bufferIndex + index4 * 2] + Buffer[bufferIndex + index4 * 2 + 1] * 256U);
                    }
                    bufferIndex += 10;
                    // Each NAC record carries four 4-byte patterns, but all four NACs write to the
                    // same module-level Pattern[0..3]. After the loop, the values from the last
                    // NAC remain.
                    for (int index4 = 0; index4 < 4; ++index4)
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[0].Pattern[index4].NacPattern = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                        // Byte +3 of each 4-byte pattern is not read.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[0].Pattern[index4].Length = Buffer[bufferIndex + 2];
                        bufferIndex += 4;
                    }
                }
                // The NAC board is always marked enrolled.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.PSUModulePrg - MappaRam.LoopModulePrg);
                // The PSU block holds the 32-bit delay at 0–3, CanChannel at 4, InvestigateMode at
                // 5 and a 16-bit time, low byte first, at 6–7.
                Buffer = new byte[8];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                // 32-bit little-endian delay. For example, bytes 0x10, 0x27, 0, 0 give 10000.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].MainsFaultDelay = Buffer[bufferIndex + 3] << 24 | Buffer[bufferIndex + 2] << 16 | Buffer[bufferIndex + 1] << 8 | Buffer[bufferIndex];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].CanChannel = Buffer[bufferIndex + 4];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].InvestigateMode = Buffer[bufferIndex + 5];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].SystemInvestigateTime = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                bufferIndex = 8;
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.ExtinguishModulePrg - MappaRam.LoopModulePrg);
                // 150 bytes are decoded (38 panel-only, 40 zone, 60 point, 10 times, 1 flag, 1
                // count), and 152 are copied.
                Buffer = new byte[152];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                // Each group/level pair takes 4 bytes: a 16-bit group, a level byte and one unread
                // byte. Seven pairs end at byte 28.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExt = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExt = Buffer[bufferIndex + 2];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByPreExt = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByPreExt = Buffer[bufferIndex + 6];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByAutoExt = (ushort)(Buffer[bufferIndex + 8] + Buffer[bufferIndex + 9] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByAutoExt = Buffer[bufferIndex + 10];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualExt = (ushort)(Buffer[bufferIndex + 12] + Buffer[bufferIndex + 13] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualExt = Buffer[bufferIndex + 14];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualStop = (ushort)(Buffer[bufferIndex + 16] + Buffer[bufferIndex + 17] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualStop = Buffer[bufferIndex + 18];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExternalStop = (ushort)(Buffer[bufferIndex + 20] + Buffer[bufferIndex + 21] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExternalStop = Buffer[bufferIndex + 22];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByFault = (ushort)(Buffer[bufferIndex + 24] + Buffer[bufferIndex + 25] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByFault = Buffer[bufferIndex + 26];
                // GroupToExt follows the seven pairs at 28–29. The four action IDs then fill
                // 30–37.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupToExt = (ushort)(Buffer[bufferIndex + 28] + Buffer[bufferIndex + 29] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnExt = (ushort)(Buffer[bufferIndex + 30] + Buffer[bufferIndex + 31] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnPreExt = (ushort)(Buffer[bufferIndex + 32] + Buffer[bufferIndex + 33] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt = (ushort)(Buffer[bufferIndex + 34] + Buffer[bufferIndex + 35] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnManualExt = (ushort)(Buffer[bufferIndex + 36] + Buffer[bufferIndex + 37] * 256U);
                bufferIndex += 38;
             
                // Ten zone entries of 4 bytes each: a 16-bit zone, a count and one unread byte.
                for (int index3 = 0; index3 < 10; ++index3)
                {
                    // Zone entry k is at 38 + 4 × k, so the last entry ends at byte 77.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZoneToExt[index3].Zona = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZoneToExt[index3].Number = Buffer[bufferIndex + 2];
                    bufferIndex += 4;
                }
                
                // Twenty point entries of 3 packed bytes: block, point and function.
                for (int index3 = 0; index3 < 20; ++index3)
                {
                    // Point entry k is at 78 + 3 × k, so the last entry ends at byte 137.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[index3].Block = Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[index3].Point = Buffer[bufferIndex + 1];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[index3].Function = Buffer[bufferIndex + 2];
                    bufferIndex += 3;
                }
                // The five module-only times fill 138–147, low byte first.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ValveTime = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime = (ushort)(Buffer[bufferIndex + 8] + Buffer[bufferIndex + 9] * 256U);
                bufferIndex += 10;
                byte useConfirm = 0;
                // Only bit 0 of byte 148 is read.
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 0))
                    useConfirm = AnchiseFunction.SetBit(useConfirm, (byte)0, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.Flag.UseConfirm = useConfirm;
                ++bufferIndex;
                // Byte 149 is kept whole as a count. Bytes 150 and 151 are copied but not read.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.MissingConfirmationTests = Buffer[bufferIndex];
                // Reset to the section size; it has no effect, because Offset is recomputed below.
                bufferIndex = 152;
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.GroupsPrg - MappaRam.LoopModulePrg);
                // 240 groups of 28 bytes = 6720. When isGoodVersion accepts the version list, each
                // group gains 2 bytes: 240 × 30 = 7200.
                Buffer = new byte[6720];
                byte[] referenceVersion = new byte[4];
                // For non-PRAESIDIA models the reference version list is 5.6.4.6. For PRAESIDIA
                // and PRAESIDIA-ULTRA the array is left at its default value.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                {
                    referenceVersion[0] = Convert.ToByte(5);
                    referenceVersion[1] = Convert.ToByte(6);
                    referenceVersion[2] = Convert.ToByte(4);
                    referenceVersion[3] = Convert.ToByte(6);
                }
                bool extendedGroups = AnchiseFunction.isGoodVersion(_Ram_Globale, Cluster, Panel, referenceVersion, 0);
                if (extendedGroups)
                    Buffer = new byte[7200];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
           
                // Group k starts at 28 × k, or at 30 × k with extended groups. For example, group
                // 10 starts at 280 or 300.
                for (int index3 = 0; index3 < 240; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
                    // The three 16-bit times fill label + 0–5. The flag byte is at + 6 and Dimming
                    // at + 7.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].activation_time = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].deactivation_time = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].AutoAlarmDelay = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                    // Every group flag is normalised to bit 0 except Protected, which keeps bit 4
                    // and is therefore stored as 16 when set.
                    byte hornetGroup = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 6], 0))
                        hornetGroup = AnchiseFunction.SetBit(hornetGroup, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].Flags.HornetGroup = hornetGroup;
                    byte clusterGroup = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 6], 1))
                        clusterGroup = AnchiseFunction.SetBit(clusterGroup, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].Flags.ClusterGroup = clusterGroup;
                    byte lampDimmer = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 6], 2))
                        lampDimmer = AnchiseFunction.SetBit(lampDimmer, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].Flags.LampDimmer = lampDimmer;
                    byte forceDeactivation = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 6], 3))
                        forceDeactivation = AnchiseFunction.SetBit(forceDeactivation, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].Flags.force_deactivation = forceDeactivation;
                    byte groupProtected = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 6], 4))
                        groupProtected = AnchiseFunction.SetBit(groupProtected, (byte)4, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].Flags.Protected = groupProtected;
                    byte lampFuncTest = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 6], 5))
                        lampFuncTest = AnchiseFunction.SetBit(lampFuncTest, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].Flags.LampFuncTest = lampFuncTest;
                    byte lampBattTest = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 6], 6))
                        lampBattTest = AnchiseFunction.SetBit(lampBattTest, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].Flags.LampBattTest = lampBattTest;
                    byte lampRestMode = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 6], 7))
                        lampRestMode = AnchiseFunction.SetBit(lampRestMode, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].Flags.LampRestMode = lampRestMode;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].Dimming = Buffer[bufferIndex + 7];
                    bufferIndex += 8;
                    // The extended group fields are read only under the same condition that
                    // enlarged the buffer. Otherwise bufferIndex would not advance by the 2 extra
                    // bytes, and groups from the second onward would be misaligned.
                    if (extendedGroups)
                    {
                        // LogicMode packs source bits 0–1 into a 0–3 value; DoorHolder takes bit
                        // 2.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].EvacScenario = Buffer[bufferIndex];
                        byte logicMode = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 1], 0))
                            logicMode = AnchiseFunction.SetBit(logicMode, (byte)0, true);
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 1], 1))
                            logicMode = AnchiseFunction.SetBit(logicMode, (byte)1, true);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].LogicMode = logicMode;
                        byte doorHolder = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 1], 2))
                            doorHolder = AnchiseFunction.SetBit(doorHolder, (byte)0, true);
                        // Bits 3–7 of the second extended byte are not read.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[index3].DoorHolder = doorHolder;
                        bufferIndex += 2;
                    }
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.GroupsMatrix - MappaRam.LoopModulePrg);
                // A 240 × 240 byte matrix stored row by row, so entry [r][c] is at r × 240 + c.
                // For example, [1][0] is at 240.
                Buffer = new byte[57600];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
         
                // Cells are filled row by row, so after a full pass with no skipped cell,
                // bufferIndex is 57600.
                for (int index3 = 0; index3 < 240; ++index3)
                {
                    for (int index4 = 0; index4 < 240; ++index4)
                    {
                        // This per-cell handler only guards the model array. An exception there
                        // skips one cell, and bufferIndex does not advance.
                        try
                        {
                            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupMatrix[index3].Row[index4] = Buffer[bufferIndex];
                            ++bufferIndex;
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.GroupsList - MappaRam.LoopModulePrg);
                // 10000 list nodes of 4 bytes: a group ID and the index of the next node.
                Buffer = new byte[40000];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
        
                // Node k is at 4 × k, so node 9999 ends at byte 39999. Both fields are stored
                // exactly as read; nothing here follows or checks NextGroup.
                for (int index3 = 0; index3 < 10000; ++index3)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupList[index3].GroupId = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupList[index3].NextGroup = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    bufferIndex += 4;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.EquationPrg - MappaRam.LoopModulePrg);
                // 256 equations only on PRAESIDIA with PrgMap ≥ 4, Struct ≥ 4, Cmd ≥ 4 and RtMap ≥
                // 5. All other cases read 64.
                int equationCount = 256;
                // !(MODELLO != "PRAESIDIA") is simply MODELLO == "PRAESIDIA". This branch is
                // therefore the PRAESIDIA case, and the else covers every other model.
                if (!(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA"))
                {
                    // One version below its threshold is enough. For example, PrgMap, Struct and
                    // Cmd at 4 with RtMap at 4 still give 64.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 4 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 4 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 5)
                        equationCount = 64;
                }
                else
                    equationCount = 64;
                // Each equation is 432 bytes: a 20-byte label, 100 four-byte items and 12 bytes of
                // tail. That gives 27648 bytes for 64 equations and 110592 for 256.
                Buffer = new byte[AnchiseGeneral.EQUATIONSTRUCT_SIZE * equationCount];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
            
                for (int index3 = 0; index3 < equationCount; ++index3)
                {
                    // Equation k starts at 432 × k. In equation 0, the items occupy 20–419 and the
                    // tail 420–431.
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[index3].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
               
                    for (int index4 = 0; index4 < 100; ++index4)
                    {
                        // Each item is a type byte, one unread byte and a 16-bit value at + 2.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[index3].EquationItem[index4].itype = Buffer[bufferIndex];
                        // Byte +1 of each item is not read.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[index3].EquationItem[index4].ivalue = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                        bufferIndex += 4;
                    }
                    // Tail layout: InputGroups at +0, OnActionId at +2, OffActionId at +4,
                    // ValidationTime at +6 and SustainTime at +8, all 16-bit and low byte first,
                    // then StatusToGroup at +10. Byte +11 is not read.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[index3].InputGroups = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[index3].OnActionId = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[index3].OffActionId = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[index3].ValidationTime = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[index3].SustainTime = (ushort)(Buffer[bufferIndex + 8] + Buffer[bufferIndex + 9] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[index3].StatusToGroup = Buffer[bufferIndex + 10];
                    bufferIndex += 12;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.TriggerPrg - MappaRam.LoopModulePrg);
                // 500 triggers of 34 bytes = 17000: a 20-byte label and a 14-byte body.
                Buffer = new byte[17000];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                
                for (int index3 = 0; index3 < 500; ++index3)
                {
                    // Trigger k starts at 34 × k.
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
                    // After the label come the start and stop events at +0 and +1, then panel at
                    // +2 and cluster at +3. The zone range fills +4–7, the point block and address
                    // range +8–10, the output block and address +11–12, and the option byte is
                    // +13.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Event_start = Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Event_stop = Buffer[bufferIndex + 1];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Panel = Buffer[bufferIndex + 2];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Cluster = Buffer[bufferIndex + 3];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Zona.Start = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Zona.End = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Punto.Block = Buffer[bufferIndex + 8];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Punto.Address.Start = Buffer[bufferIndex + 9];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Punto.Address.End = Buffer[bufferIndex + 10];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Uscita.block = Buffer[bufferIndex + 11];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Uscita.address = Buffer[bufferIndex + 12];
                    // Option.Mode takes bits 0–1 as a 0–3 value, ActivationEvt takes bit 2, and
                    // Signal takes bits 4–5. Bit 3 is not read.
                    byte triggerMode = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 13], 0))
                        triggerMode = AnchiseFunction.SetBit(triggerMode, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 13], 1))
                        triggerMode = AnchiseFunction.SetBit(triggerMode, (byte)1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Option.Mode = triggerMode;
                    // ActivationEvt is cleared first, then set from bit 2.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Option.ActivationEvt = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 13], 2))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Option.ActivationEvt = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Option.ActivationEvt, (byte)0, true);
                    byte triggerSignal = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 13], 4))
                        triggerSignal = AnchiseFunction.SetBit(triggerSignal, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 13], 5))
                        triggerSignal = AnchiseFunction.SetBit(triggerSignal, (byte)1, true);
                    // Bits 6 and 7 of the option byte are not read either.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[index3].Option.Signal = triggerSignal;
                    bufferIndex += 14;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.ActionList - MappaRam.LoopModulePrg);
                // 100 actions of 32 bytes = 3200. Unlike the other records, the label sits between
                // the 8-byte element and the 4-byte tail.
                Buffer = new byte[3200];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
         
                // Action k starts at 32 × k. Its label is at 32 × k + 8, and Cluster is at 32 × k
                // + 28.
                for (int index3 = 0; index3 < 100; ++index3)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[index3].ActionElement.What = Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[index3].ActionElement.How = Buffer[bufferIndex + 1];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[index3].ActionElement.Where.Block = Buffer[bufferIndex + 2];
                    // Byte + 3 is not read; Where.Idx starts at + 4.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[index3].ActionElement.Where.Idx = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[index3].ActionElement.For = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                    bufferIndex += 8;
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[index3].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[index3].Cluster = Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[index3].Panel = Buffer[bufferIndex + 1];
                    // NextAction is kept as the raw 16-bit value; nothing here follows or checks
                    // the chain.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[index3].NextAction = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    bufferIndex += 4;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.PanelPrg - MappaRam.LoopModulePrg);
                // 52-byte panel block: a 20-byte label, then the fields below at offsets 20–48
                // from the block start.
                Buffer = new byte[52];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Label, Buffer, bufferIndex);
                bufferIndex += 20;
                // The five customer-code bytes are at 20–24 of the block, and the flag byte is at
                // 25.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[0] = Buffer[bufferIndex];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[1] = Buffer[bufferIndex + 1];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[2] = Buffer[bufferIndex + 2];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[3] = Buffer[bufferIndex + 3];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[4] = Buffer[bufferIndex + 4];
                // Every panel flag bit is normalised to bit 0 of its own field.
                byte buzzerMute = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 0))
                    buzzerMute = AnchiseFunction.SetBit(buzzerMute, (byte)0, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.BuzzerMute = buzzerMute;
                byte modBusTcpDisabled = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 1))
                    modBusTcpDisabled = AnchiseFunction.SetBit(modBusTcpDisabled, (byte)0, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.ModBusTcpDisabled = modBusTcpDisabled;
                byte silenceStopsPrealarm = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 2))
                    silenceStopsPrealarm = AnchiseFunction.SetBit(silenceStopsPrealarm, (byte)0, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.stopPrealarmOnSilence = silenceStopsPrealarm;
                byte dimLcdOnMainFault = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 3))
                    dimLcdOnMainFault = AnchiseFunction.SetBit(dimLcdOnMainFault, (byte)0, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.DimLCDOnMainFault = dimLcdOnMainFault;
                byte twoAlarmSkipPrealarm = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 4))
                    twoAlarmSkipPrealarm = AnchiseFunction.SetBit(twoAlarmSkipPrealarm, (byte)0, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.TwoAlarmSkipPrealarm = twoAlarmSkipPrealarm;
                byte backupPanel = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 5))
                    backupPanel = AnchiseFunction.SetBit(backupPanel, (byte)0, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.BackupPanel = backupPanel;
                byte isPanel = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 6))
                    isPanel = AnchiseFunction.SetBit(isPanel, (byte)0, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel = isPanel;
                byte lockSilence = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 7))
                    lockSilence = AnchiseFunction.SetBit(lockSilence, (byte)0, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.LockSilence = lockSilence;
                // ClearSilenceTime is at 26–27 of the block, low byte first.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.ClearSilenceTime = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                // Gas flags keep their source positions for bits 1–5 (MuteGasPrealarm is stored as
                // 2, PopGasAlert as 32). RestoreSounderOnGas, from bit 6, is stored as 1.
                byte muteGasAlarm = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 8], 0))
                    muteGasAlarm = AnchiseFunction.SetBit(muteGasAlarm, (byte)0, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasAlarm = muteGasAlarm;
                byte muteGasPrealarm = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 8], 1))
                    muteGasPrealarm = AnchiseFunction.SetBit(muteGasPrealarm, (byte)1, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasPrealarm = muteGasPrealarm;
                byte muteGasAlert = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 8], 2))
                    muteGasAlert = AnchiseFunction.SetBit(muteGasAlert, (byte)2, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasAlert = muteGasAlert;
                byte popGasAlarm = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 8], 3))
                    popGasAlarm = AnchiseFunction.SetBit(popGasAlarm, (byte)3, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasAlarm = popGasAlarm;
                byte popGasPrealarm = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 8], 4))
                    popGasPrealarm = AnchiseFunction.SetBit(popGasPrealarm, (byte)4, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasPrelarm = popGasPrealarm;
                byte popGasAlert = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 8], 5))
                    popGasAlert = AnchiseFunction.SetBit(popGasAlert, (byte)5, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasAlert = popGasAlert;
                byte restoreSounderOnGas = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 8], 6))
                    restoreSounderOnGas = AnchiseFunction.SetBit(restoreSounderOnGas, (byte)0, true);
                // Bit 7 of the gas flag byte is not read.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.RestoreSounderOnGas = restoreSounderOnGas;
                // AfterExtinguishLockTime is byte 29 of the block, and EvacuateMode.Mode is byte
                // 30.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.AfterExtinguishLockTime = Buffer[bufferIndex + 9];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.Mode = Buffer[bufferIndex + 10];
                // Three 2-bit evacuation levels are packed into bits 0–1, 2–3 and 4–5. Each
                // becomes a 0–3 value. Bit 6 is not read.
                byte minimLevelToBypass = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 0))
                    minimLevelToBypass = AnchiseFunction.SetBit(minimLevelToBypass, (byte)0, true);
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 1))
                    minimLevelToBypass = AnchiseFunction.SetBit(minimLevelToBypass, (byte)1, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToBypass = minimLevelToBypass;
                byte minimLevelToActivate = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 2))
                    minimLevelToActivate = AnchiseFunction.SetBit(minimLevelToActivate, (byte)0, true);
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 3))
                    minimLevelToActivate = AnchiseFunction.SetBit(minimLevelToActivate, (byte)1, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToActivate = minimLevelToActivate;
                byte minLevelToManage = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 4))
                    minLevelToManage = AnchiseFunction.SetBit(minLevelToManage, (byte)0, true);
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 5))
                    minLevelToManage = AnchiseFunction.SetBit(minLevelToManage, (byte)1, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinLevelToManage = minLevelToManage;
                byte rearmEventManaged = 0;
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 11], 7))
                    rearmEventManaged = AnchiseFunction.SetBit(rearmEventManaged, (byte)0, true);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.RearmEventManaged = rearmEventManaged;
                // InputGroups is at 32–33 of the block and RepeaterAddress at 34–35, both low byte
                // first.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.InputGroups = (ushort)(Buffer[bufferIndex + 12] + Buffer[bufferIndex + 13] * 256U);
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.RepeaterAddress = (ushort)(Buffer[bufferIndex + 14] + Buffer[bufferIndex + 15] * 256U);

                // AfterResetTime comes from relative byte 15 on non-PRAESIDIA models and from byte
                // 28 on PRAESIDIA.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.AfterResetTime = Buffer[bufferIndex + 15];
                else
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.AfterResetTime = Buffer[bufferIndex + 28];

                // Eleven priority bytes at relative 16–26, followed by the model byte at 27.
                for (int index3 = 0; index3 < 11; ++index3)
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.ActiveEvtPriority[index3] = Buffer[bufferIndex + 16 + index3];
                // Model is byte 47 of the block.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Model = Buffer[bufferIndex + 27];
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.HornetModulePrg - MappaRam.LoopModulePrg);
                Buffer = new byte[20];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                // Unlike the little-endian fields elsewhere, this serial number is big-endian. For
                // example, bytes 0, 0, 1, 2 give 258. BitRate below uses the same order.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.SerialNumber = Convert.ToUInt32(((Convert.ToUInt32(Buffer[bufferIndex]) * 256U + Buffer[bufferIndex + 1]) * 256U + Buffer[bufferIndex + 2]) * 256U) + Buffer[bufferIndex + 3];
                // Enrolled takes the whole byte at 6, not a single bit. Bytes 4 and 5 are not
                // read.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.BoardCfg_Flags.Enrolled = Buffer[bufferIndex + 6];
                // PresenceFilter is read only for non-PRAESIDIA models. On PRAESIDIA the model
                // keeps its previous value.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.PresenceFilter = Buffer[bufferIndex + 7];
                bufferIndex += 8;
                // BitRate is at 8–11, big-endian like the serial number. Address is at 12.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BitRate = Convert.ToUInt32(((Convert.ToUInt32(Buffer[bufferIndex]) * 256U + Buffer[bufferIndex + 1]) * 256U + Buffer[bufferIndex + 2]) * 256U) + Buffer[bufferIndex + 3];
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.Address = Buffer[bufferIndex + 4];
              
                // Six panel-config bytes at relative 13–18 (the 8-byte header plus 5 to 10).
                for (int index3 = 0; index3 < 6; ++index3)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.PanelConfig[index3] = Buffer[bufferIndex + 5 + index3];
                }
                bufferIndex += 6;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.CanChannel = Buffer[bufferIndex];
                // This overwrites the value just read from byte 14, so CanChannel ends as byte 19
                // of the block.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.CanChannel = Buffer[bufferIndex + 5];
                ++bufferIndex;
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.NetWorkPrg - MappaRam.LoopModulePrg);
                // 20 cluster entries of 36 bytes = 720, then 16 bytes for this panel's own
                // netmask, gateway, IP, port, cluster and gateway bytes = 736.
                Buffer = new byte[736];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
         
                // Cluster entry k starts at 36 × k.
                for (int index3 = 0; index3 < 20; ++index3)
                {
                    // Network data is stored under LanCluster.NetworkPrg indexed by Panel, not
                    // under Nodo.
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[index3].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
                    // IP addresses are 32-bit little-endian, so the first byte in memory ends up
                    // as the lowest byte of the int.
                    _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[index3].IP = Convert.ToInt32(Convert.ToByte(Buffer[bufferIndex + 3]) << 24 | Convert.ToInt32(Buffer[bufferIndex + 2]) << 16 | Convert.ToInt32(Buffer[bufferIndex + 1]) << 8 | Convert.ToInt32(Buffer[bufferIndex]));
                    // Port is at entry + 24–25, and the five panel bytes are at + 26–30.
                    _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[index3].Port = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);

                    for (int index4 = 0; index4 < 5; ++index4)
                    {
                        _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[index3].Panels[index4] = Buffer[bufferIndex + 6 + index4];
                    }
                    bufferIndex += 11;
                    // RepeaterOf.Cluster and RepeaterOf.Panels are entry bytes 31 and 32.
                    _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[index3].RepeaterOf.Cluster = Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[index3].RepeaterOf.Panels = Buffer[bufferIndex + 1];
                    // Each cluster entry ends with 3 unread bytes after RepeaterOf.
                    bufferIndex += 5;
                }
                // The tail starts at 720: netmask 720–723, gateway 724–727, IP 728–731, port
                // 732–733, cluster 734 and the gateway byte 735. Bytes 192, 168, 1, 10 give
                // 0x0A01A8C0. A fourth byte of 128 or more makes the int negative.
                _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyNetMask = Convert.ToInt32(Convert.ToByte(Buffer[bufferIndex + 3]) << 24 | Convert.ToInt32(Buffer[bufferIndex + 2]) << 16 | Convert.ToInt32(Buffer[bufferIndex + 1]) << 8 | Convert.ToInt32(Buffer[bufferIndex]));
                bufferIndex += 4;
                _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyGateway = Convert.ToInt32(Convert.ToByte(Buffer[bufferIndex + 3]) << 24 | Convert.ToInt32(Buffer[bufferIndex + 2]) << 16 | Convert.ToInt32(Buffer[bufferIndex + 1]) << 8 | Convert.ToInt32(Buffer[bufferIndex]));
                bufferIndex += 4;
                // MyIP and MyPort are the values ScriviCComFtp later writes into its cloudprginfo
                // file.
                _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyIP = Convert.ToInt32(Convert.ToByte(Buffer[bufferIndex + 3]) << 24 | Convert.ToInt32(Buffer[bufferIndex + 2]) << 16 | Convert.ToInt32(Buffer[bufferIndex + 1]) << 8 | Convert.ToInt32(Buffer[bufferIndex]));
                bufferIndex += 4;
                _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyPort = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyCluster = Buffer[bufferIndex + 2];
                _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].HornetGateway = Buffer[bufferIndex + 3];
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.BMSPrg - MappaRam.LoopModulePrg);
                // The BMS block is copied byte for byte: 49 bytes.
                Buffer = new byte[49];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
             
                for (int index3 = 0; index3 < 49; ++index3)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].BmsPrg[index3] = Buffer[bufferIndex];
                    ++bufferIndex;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.LedModulePrg - MappaRam.LoopModulePrg);
                // 30 LED entries of 10 bytes = 300, plus 4 trailing bytes that are skipped.
                Buffer = new byte[304];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
           
                // LED k starts at 10 × k: BmsPanel, StandByCol, then four 16-bit values, low byte
                // first.
                for (int index3 = 0; index3 < 30; ++index3)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[index3].BmsPanel = Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[index3].StandByCol = Buffer[bufferIndex + 1];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[index3].BmsRegister = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[index3].RedMask = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[index3].GreenMask = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[index3].YellowMask = (ushort)(Buffer[bufferIndex + 8] + Buffer[bufferIndex + 9] * 256U);
                    bufferIndex += 10;
                }
                // The LED module is always marked not enrolled, whatever the image holds.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.Flag.Enrolled = 0;
                bufferIndex += 4;
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.ReleModulePrg - MappaRam.LoopModulePrg);
                // One relay common line (48 or 50 bytes) plus four 4-byte patterns is 64 or 66
                // bytes. The copy takes 64 or 68.
                Buffer = new byte[64];
                if (newCommonLine)
                    Buffer = new byte[68];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                bufferIndex = 0;
                // The relay common line is decoded into RelePrg[0]; only one relay entry is read
                // from the image.
                riempiCommonLine(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[0].RelePrg[0], Buffer, bufferIndex, newCommonLine);
                // This step must match the common-line size chosen by the same newCommonLine in
                // riempiCommonLine.
                bufferIndex = newCommonLine ? bufferIndex + 50 : bufferIndex + 48;
              
                for (int index3 = 0; index3 < 4; ++index3)
                {
                    // Pattern j starts at 48 + 4 × j, or at 50 + 4 × j in the newer layout. Byte
                    // +3 of each pattern is not read.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[0].Pattern[index3].NacPattern = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[0].Pattern[index3].Length = Buffer[bufferIndex + 2];
                    bufferIndex += 4;
                }
                // The relay board is always marked enrolled.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.CustomButtonPrg - MappaRam.LoopModulePrg);
                // 10 custom buttons of 34 bytes = 340: a 20-byte label, six 16-bit values, a flag
                // byte and one unread byte.
                Buffer = new byte[340];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
               
                // Button k starts at 34 × k.
                for (int index3 = 0; index3 < 10; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].ActionId = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].xPos = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].yPos = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].xSize = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].ySize = (ushort)(Buffer[bufferIndex + 8] + Buffer[bufferIndex + 9] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].BitMapNumber = (ushort)(Buffer[bufferIndex + 10] + Buffer[bufferIndex + 11] * 256U);
                    // Bit 0 drives both Flags.Enabled and isPresente, so the two always agree
                    // after loading.
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 12], 0))
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].Flags.Enabled = 1;
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].isPresente = true;
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].Flags.Enabled = 0;
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].isPresente = false;
                    }
                    // Button level packs source bits 1–4 into a 0–15 value.
                    byte buttonLevel = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 12], 1))
                        buttonLevel = AnchiseFunction.SetBit(buttonLevel, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 12], 2))
                        buttonLevel = AnchiseFunction.SetBit(buttonLevel, (byte)1, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 12], 3))
                        buttonLevel = AnchiseFunction.SetBit(buttonLevel, (byte)2, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 12], 4))
                        buttonLevel = AnchiseFunction.SetBit(buttonLevel, (byte)3, true);
                    // Bits 5–7 of the button flag byte are not read.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[index3].Flags.Level = buttonLevel;
                    // 20 + 14 gives the 34-byte button stride. The last field read is at +12, so
                    // byte +13 is skipped.
                    bufferIndex += 14;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.CustomBmpPrg - MappaRam.LoopModulePrg);
                // 10 bitmaps of 18 bytes = 180. The final byte of each record is not read.
                Buffer = new byte[180];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
              
                // Bitmap k starts at 18 × k. Only bit 0 of the flag byte at +16 is read.
                for (int index3 = 0; index3 < 10; ++index3)
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].xPos = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].yPos = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].xSize = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].ySize = (ushort)(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].BmsPanel = (ushort)(Buffer[bufferIndex + 8] + Buffer[bufferIndex + 9] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].BmsRegister = (ushort)(Buffer[bufferIndex + 10] + Buffer[bufferIndex + 11] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].Mask = (ushort)(Buffer[bufferIndex + 12] + Buffer[bufferIndex + 13] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].IdBmpSet = Buffer[bufferIndex + 14];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].IdBmpUnset = Buffer[bufferIndex + 15];
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 16], 0))
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].Flags.Enabled = 1;
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].isPresente = true;
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].Flags.Enabled = 0;
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[index3].isPresente = false;
                    }
                    bufferIndex += 18;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.CustomLabelPrg - MappaRam.LoopModulePrg);
                // 10 labels of 64 bytes = 640. Their 50-byte text is longer than the 20-byte
                // labels used elsewhere.
                Buffer = new byte[640];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
             
                // Label k starts at 64 × k. After the text, x and y fill +0–3, bytes +4–5 are not
                // read, Color fills +6–9 and the style byte is +10.
                for (int index3 = 0; index3 < 10; ++index3)
                {
                    // The extra argument 50 matches the 50-byte step on the next line.
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[index3].Label, Buffer, bufferIndex, 50);
                    bufferIndex += 50;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[index3].xPos = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[index3].yPos = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    // A 32-bit little-endian colour from relative bytes 6–9. For example, bytes
                    // 0xFF, 0, 0, 0 give 0x000000FF.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[index3].Color = Convert.ToUInt32(((Convert.ToUInt32(Buffer[bufferIndex + 9]) * 256U + Buffer[bufferIndex + 8]) * 256U + Buffer[bufferIndex + 7]) * 256U) + Buffer[bufferIndex + 6];
                    // Font packs bits 0–1 into a 0–3 value. Bit 2 drives both Stile.Enabled and
                    // isPresente.
                    byte labelFont = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 10], 0))
                        labelFont = AnchiseFunction.SetBit(labelFont, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 10], 1))
                        labelFont = AnchiseFunction.SetBit(labelFont, (byte)1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[index3].Stile.Font = labelFont;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 10], 2))
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[index3].Stile.Enabled = 1;
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[index3].isPresente = true;
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[index3].Stile.Enabled = 0;
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[index3].isPresente = false;
                    }
                    // 50 + 14 gives the 64-byte label stride. Bytes +11 to +13 after the text are
                    // not read.
                    bufferIndex += 14;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.DialModulePrg - MappaRam.LoopModulePrg);
                // The 4027-byte dialer block. Enrolled and Version are taken from its first two
                // bytes, then BuffToStruct maps the whole buffer onto DialerCompact.
                Buffer = new byte[4027];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                
                // Enrolled uses bit 0 of byte 0, and Version is byte 1. Both are set before
                // BuffToStruct receives the same buffer.
                if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 0))
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Enrolled = 1;
                else
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Enrolled = 0;
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Version = Buffer[bufferIndex + 1];
                // BuffToStruct receives all 4027 bytes, including the two just decoded, with the
                // dialer struct passed by ref.
                this.BuffToStruct(Buffer, ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact);
                Offset += 4027;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.ContactLabels - MappaRam.LoopModulePrg);
                // 32 contact labels of 20 bytes = 640. These are read after BuffToStruct, so they
                // replace any NumTel labels it may have set.
                Buffer = new byte[640];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                
                // Contact label k is at 20 × k, one for each of the 32 NumTel entries.
                for (int index3 = 0; index3 < 32; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[index3].Label, Buffer, bufferIndex);
                    bufferIndex += 20;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.DialActionLabels - MappaRam.LoopModulePrg);
                Buffer = new byte[640];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
          
                // Action label k is at 20 × k, so the 32 labels fill all 640 bytes.
                for (int index3 = 0; index3 < 32; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.ActionLabel[index3], Buffer, bufferIndex);
                    bufferIndex += 20;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.FilterAcceptEvent - MappaRam.LoopModulePrg);
                // Five filters of 125 + 32 + 3 + 6 = 166 bytes = 830. All masks are copied byte
                // for byte.
                Buffer = new byte[830];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
              		
                // Filter k starts at 166 × k, with MskZone at 0–124, MskEvent at 125–156,
                // MskCluster at 157–159 and MskPanel at 160–165.
                for (int index3 = 0; index3 < 5; ++index3)
                {
                    
                    for (int index4 = 0; index4 < 125; ++index4)
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[index3].MskZone[index4] = Buffer[bufferIndex];
                        ++bufferIndex;
                    }
                    
                    for (int index4 = 0; index4 < 32; ++index4)
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[index3].MskEvent[index4] = Buffer[bufferIndex];
                        ++bufferIndex;
                    }
                    
                    for (int index4 = 0; index4 < 3; ++index4)
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[index3].MskCluster[index4] = Buffer[bufferIndex];
                        ++bufferIndex;
                    }
                    
                    for (int index4 = 0; index4 < 6; ++index4)
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[index3].MskPanel[index4] = Buffer[bufferIndex];
                        ++bufferIndex;
                    }
                }
                Offset += bufferIndex;
                Offset = Convert.ToInt32(MappaRam.GuiStylePrg - MappaRam.LoopModulePrg);
                // GUIStyle is sized as the gap from GuiStylePrg up to the next section:
                // LanModulePrg on PRAESIDIA, SnapShotInfo on other models. A new array replaces
                // the previous one on every load.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GUIStyle = new byte[(int)(MappaRam.LanModulePrg - MappaRam.GuiStylePrg)];
                }
                else
                {
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GUIStyle = new byte[(int)(MappaRam.SnapShotInfo - MappaRam.GuiStylePrg)];
                }
                // The bytes go straight into the new GUIStyle array, with no intermediate Buffer.
                Array.Copy(LongBuffer, Offset, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GUIStyle, 0, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GUIStyle.Length);
                Offset += 140;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.SnapShotInfo - MappaRam.LoopModulePrg);
                // 1000 snapshot entries of 16 bytes = 16000: a 4-byte IP, six 16-bit or byte
                // fields, and 2 unread bytes.
                Buffer = new byte[16000];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
             
                // Snapshot k starts at 16 × k.
                for (int index3 = 0; index3 < 1000; ++index3)
                {
                    // The same little-endian IP as elsewhere, here kept as uint.
                    uint snapshotIp = ((Buffer[bufferIndex + 3] * 256U + Buffer[bufferIndex + 2]) * 256U + Buffer[bufferIndex + 1]) * 256U + Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[index3].IP = snapshotIp;
                    
                    bufferIndex += 4;
                    // After the IP, Port is at entry 4–5 and Zone at 6–7. Cluster, Panel, Block,
                    // Point, Camera and Preset follow at 8–13.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[index3].Port = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[index3].Zone = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[index3].Cluster = Buffer[bufferIndex + 4];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[index3].Panel = Buffer[bufferIndex + 5];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[index3].Block = Buffer[bufferIndex + 6];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[index3].Point = Buffer[bufferIndex + 7];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[index3].Camera = Buffer[bufferIndex + 8];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[index3].Preset = Buffer[bufferIndex + 9];
                    bufferIndex += 12;
                }
                Offset += bufferIndex;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.FaultDatePrg - MappaRam.LoopModulePrg);
                Buffer = new byte[4];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                // A 32-bit little-endian value stored as uint.
                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FaultDataPrg = (uint)(Buffer[bufferIndex + 3] << 24 | Buffer[bufferIndex + 2] << 16 | Buffer[bufferIndex + 1] << 8) | Buffer[bufferIndex];
                Offset += 4;
                bufferIndex = 0;
                Offset = Convert.ToInt32(MappaRam.MimicPrg - MappaRam.LoopModulePrg);
                // 64 mimic panels of 224 bytes = 14336: five 6-byte inputs, thirty-two 6-byte
                // outputs, and a 2-byte buzzer field of which one byte is read.
                Buffer = new byte[14336];
                Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
          
                // Mimic panel k starts at 224 × k. Inputs fill 0–29, outputs 30–221 and the buzzer
                // byte is 222; byte 223 is not read.
                for (int index3 = 0; index3 < 64; ++index3)
                {
                   
                    for (int index4 = 0; index4 < 5; ++index4)
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].MimicInputPrg[index4].OnActionId = (ushort)(Buffer[bufferIndex + 0] + Buffer[bufferIndex + 1] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].MimicInputPrg[index4].OffActionId = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].MimicInputPrg[index4].Function = Buffer[bufferIndex + 4];
                        // L2Required takes the whole byte at +5, not a single bit.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].MimicInputPrg[index4].Option.L2Required = Buffer[bufferIndex + 5];
                        bufferIndex += 6;
                    }
                    
                    for (int index4 = 0; index4 < 32; ++index4)
                    {
                        // Output j starts at 30 + 6 × j within its panel: register at +0–1, mask
                        // at +2–3, BmsPanel at +4 and the option byte at +5.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].MimicOutput[index4].BmsRegister = (ushort)(Buffer[bufferIndex + 0] + Buffer[bufferIndex + 1] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].MimicOutput[index4].Mask = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].MimicOutput[index4].BmsPanel = Buffer[bufferIndex + 4];
                        // Each mimic output and buzzer option is stored in bit 0, where the
                        // writers read it. For example, IgnoreForBuzzer is stored as 1 when set.
                        byte blinkIfFirst = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 0))
                            blinkIfFirst = AnchiseFunction.SetBit(blinkIfFirst, (byte)0, true);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].MimicOutput[index4].Option.BlinkIfFirst = blinkIfFirst;
                        byte ignoreForBlink = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 1))
                            ignoreForBlink = AnchiseFunction.SetBit(ignoreForBlink, (byte)0, true);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].MimicOutput[index4].Option.IgnoreForBlink = ignoreForBlink;
                        byte ignoreForBuzzer = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 5], 2))
                            ignoreForBuzzer = AnchiseFunction.SetBit(ignoreForBuzzer, (byte)0, true);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].MimicOutput[index4].Option.IgnoreForBuzzer = ignoreForBuzzer;
                        bufferIndex += 6;
                    }
                    byte beepInAlarm = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 0], 0))
                        beepInAlarm = AnchiseFunction.SetBit(beepInAlarm, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].Buzzer.BeepInAlarm = beepInAlarm;
                    byte beepInFault = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 0], 1))
                        beepInFault = AnchiseFunction.SetBit(beepInFault, (byte)0, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].Buzzer.BeepInFault = beepInFault;
                    byte beepNewLedOn = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 0], 2))
                        beepNewLedOn = AnchiseFunction.SetBit(beepNewLedOn, (byte)0, true);
                    // Bits 3–7 of the buzzer byte are not read.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[index3].Buzzer.BeepNewLedOn = beepNewLedOn;
                    bufferIndex += 2;
                }
                Offset += bufferIndex;
                // Once the conditions below are resolved, the extended sections are read exactly
                // when PrgMap, Struct, Cmd and RtMap are all at least 3. If any is below 3, the
                // innermost test requires higher versions than that, so it yields false.
                bool leggiEstesi = true;
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 3 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 3 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 3 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 3)
                {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 3 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 4 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 3 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 3)
                    {
                        // For example, with PrgMap 5, Struct 2, Cmd 5 and RtMap 5, the two outer
                        // tests pass and this test runs. Because Struct 2 is below 5, leggiEstesi
                        // becomes false.
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 5 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 4 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 4)
                            leggiEstesi = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 4 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 5 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 4 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 5;
                    }
                }
                // When this is false, none of the sections inside are touched, so their model
                // fields keep whatever they held before, Checksum included.
                if (leggiEstesi)
                {
                    // The extended sections are located by address only. They have no running
                    // offset and may be read in any order.
                    Offset = Convert.ToInt32(MappaRam.PeriodicActionPrg - MappaRam.LoopModulePrg);
                    Buffer = new byte[40];
                    Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                    bufferIndex = 0;
                    // Five periodic actions of 8 bytes. The action index at + 4 is a 16-bit
                    // value, low byte first.
                    for (int index3 = 0; index3 < 5; ++index3)
                    {
                        // Action k starts at 8 × k, with Delay at +0–1 and Period at +2–3.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PeriodicAction[index3].Delay = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PeriodicAction[index3].Period = (ushort)(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PeriodicAction[index3].ActionIdx = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                        // Enabled is stored as 1 and Now as 2 when set; each keeps its source bit.
                        byte periodicEnabled = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 6], 0))
                            periodicEnabled = AnchiseFunction.SetBit(periodicEnabled, (byte)0, true);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PeriodicAction[index3].Flag.Enabled = periodicEnabled;
                        byte periodicNow = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 6], 1))
                            periodicNow = AnchiseFunction.SetBit(periodicNow, (byte)1, true);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PeriodicAction[index3].Flag.Now = periodicNow;
                        // Byte +7 of each action and bits 2–7 of its flag byte are not read.
                        bufferIndex += 8;
                    }
                    Offset = Convert.ToInt32(MappaRam.DaylightSavingItem - MappaRam.LoopModulePrg);
                    Buffer = new byte[80];
                    Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                    bufferIndex = 0;
                    // Ten 8-byte daylight-saving items are read in pairs, two per pass. Positions
                    // are computed from index3 alone, so the item at index k starts at k × 8. For
                    // example, item 3 is at byte 24, and its signed 16-bit offset is at byte 28.
                    for (int index3 = 0; index3 < 5; ++index3)
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[index3 * 2].DateTime = (uint)Buffer[3 + index3 * 2 * 8] << 24 | (uint)Buffer[2 + index3 * 2 * 8] << 16 | (uint)Buffer[1 + index3 * 2 * 8] << 8 | Buffer[index3 * 2 * 8];
                        // Offset is a signed 16-bit value. Bytes 0xC4, 0xFF give 65476, which the
                        // short cast turns into -60. Bytes +6 and +7 of each item are not read.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[index3 * 2].Offset = (short)(Buffer[4 + index3 * 2 * 8] + Buffer[5 + index3 * 2 * 8] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[index3 * 2 + 1].DateTime = (uint)Buffer[3 + (index3 * 2 + 1) * 8] << 24 | (uint)Buffer[2 + (index3 * 2 + 1) * 8] << 16 | (uint)Buffer[1 + (index3 * 2 + 1) * 8] << 8 | Buffer[(index3 * 2 + 1) * 8];
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[index3 * 2 + 1].Offset = (short)(Buffer[4 + (index3 * 2 + 1) * 8] + Buffer[5 + (index3 * 2 + 1) * 8] * 256U);
                        bufferIndex += 8;
                    }
                    Offset = Convert.ToInt32(MappaRam.DNSServer - MappaRam.LoopModulePrg);
                    Buffer = new byte[4];
                    Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                    bufferIndex = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MyDNS = Convert.ToInt32(Convert.ToByte(Buffer[bufferIndex + 3]) << 24 | Convert.ToInt32(Buffer[bufferIndex + 2]) << 16 | Convert.ToInt32(Buffer[bufferIndex + 1]) << 8 | Convert.ToInt32(Buffer[bufferIndex]));
                    Offset = Convert.ToInt32(MappaRam.CloudPrg - MappaRam.LoopModulePrg);
                    // 287 bytes are decoded (16 key bytes, enrolled, flags, 32, 200, 32, a 16-bit
                    // delay and three bytes), and 290 are copied.
                    Buffer = new byte[290];
                    Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                    bufferIndex = 0;
                    for (int index3 = 0; index3 < 16; ++index3)
                    {
                        // The 16 AES_Key bytes at 0–15 are copied unchanged.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.AES_Key[index3] = Buffer[bufferIndex + index3];
                    }
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.Enrolled = 0;
                    // Enrolled takes the whole byte at 16, replacing the 0 set just before.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.Enrolled = Buffer[bufferIndex + 16];
                    bufferIndex += 17;
                    // These four flags are cleared before decoding, because the following lines
                    // only set bit 0.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.Ethernet = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.GetTime = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.SIM = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.BackupPorts = 0;
                    // Bit 0 of byte 17 is Ethernet, bit 1 SIM, bit 2 GetTime and bit 3
                    // BackupPorts. Bits 4–7 are not read.
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 0))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.Ethernet = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.Ethernet, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 1))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.SIM = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.SIM, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 2))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.GetTime = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.GetTime, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex], 3))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.BackupPorts = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.BackupPorts, (byte)0, true);
                    ++bufferIndex;
                    // EvtToCloud fills 18–49, SoftwareData 50–249 and TimeZone 250–281.
                    for (int index3 = 0; index3 < 32; ++index3)
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.EvtToCloud[index3] = Buffer[bufferIndex + index3];
                    bufferIndex += 32;
                    for (int index3 = 0; index3 < 200; ++index3)
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.SoftwareData[index3] = Buffer[bufferIndex + index3];
                    bufferIndex += 200;
                    for (int index3 = 0; index3 < 32; ++index3)
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.TimeZone[index3] = Buffer[bufferIndex + index3];
                    bufferIndex += 32;
                    // FailureDelay is at 282–283. KeepAliveTimeout, TimeArea and TimeRegion are
                    // bytes 284–286, and bytes 287–289 are copied but not read.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.FailureDelay = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    bufferIndex += 2;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.KeepAliveTimeout = Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.TimeArea = Buffer[bufferIndex + 1];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.TimeRegion = Buffer[bufferIndex + 2];
                    Offset = Convert.ToInt32(MappaRam.CCOMModulePrg - MappaRam.LoopModulePrg);
                    // 44-byte communication block: 4 service bytes, 8 evacuation bytes, 5 ESPA
                    // 4.4.4 bytes, 3 bytes for two services, a 16-bit mask, 2 skipped bytes and a
                    // 20-byte Ethernet record.
                    Buffer = new byte[44];
                    Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                    bufferIndex = 0;
                    // The block's byte positions are: services 0–3, evacuation IP 4–7, port 8–9,
                    // type 10, zone number 11, ESPA bytes 12–16, the three service bytes 17–19,
                    // the mask 20–21 and the Ethernet record 24–43.
                    for (int index3 = 0; index3 < 4; ++index3)
                    {
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Service[index3] = Buffer[bufferIndex + index3];
                    }
                    bufferIndex += 4;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Address.IP = Convert.ToUInt32((uint)Buffer[bufferIndex + 3] << 24 | (uint)Buffer[bufferIndex + 2] << 16 | (uint)Buffer[bufferIndex + 1] << 8 | Buffer[bufferIndex]);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Port = (ushort)(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Type = Buffer[bufferIndex + 6];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.ZoneNumber = Buffer[bufferIndex + 7];
                    bufferIndex += 8;
                    // Both addresses are single bytes stored as decimal text. For example, byte 7
                    // becomes "7".
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress = Convert.ToString(Buffer[bufferIndex]);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress = Convert.ToString(Buffer[bufferIndex + 1]);
                    // BitRate is byte 14, stored as it is. The flag byte at 15 and the option byte
                    // at 16 follow.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.BitRate = Convert.ToByte(Buffer[bufferIndex + 2]);
                    // Every serial flag is cleared first, then set from its bit, so the result
                    // depends only on the image.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.IsMaster = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 0))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.IsMaster = 1;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.TBD = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 1))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.TBD = 1;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.DataBit = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 2))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.DataBit = 1;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Stop = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 3))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Stop = 1;
                    // HandShake packs bits 4–5 into a 0–3 value, and Parity does the same with
                    // bits 6–7.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 4))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 5))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake, (byte)1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 6))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 3], 7))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity, (byte)1, true);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 4], 0))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = 1;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 4], 1))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = 1;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 4], 2))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = 1;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPointAddress = 0;
                    // Bits 4 and 5 of the option byte are not read.
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 4], 3))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPointAddress = 1;
                    // SupervisionType packs bits 6–7 into a 0–3 value.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 4], 6))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 4], 7))
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType, (byte)1, true);
                    bufferIndex += 5;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.WWO_Prg.Dummy = Convert.ToByte(Buffer[bufferIndex]);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.LogService_Prg.Format = Convert.ToByte(Buffer[bufferIndex + 1]);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.LogService_Prg.Rts = Convert.ToByte(Buffer[bufferIndex + 2]);
                    bufferIndex += 3;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Smart485InPrg.AddressMask = (ushort)(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    bufferIndex += 2;
                    // Two bytes after the address mask are not read.
                    bufferIndex += 2;
                    // Each Ethernet address is a uint built low byte first: ip at 24–27, netmask
                    // at 28–31, gateway at 32–35 and dns at 36–39. The two ports follow at 40–41
                    // and 42–43.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip = ((Buffer[bufferIndex + 3] * 256U + Buffer[bufferIndex + 2]) * 256U + Buffer[bufferIndex + 1]) * 256U + Buffer[bufferIndex];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.netmask = ((Buffer[bufferIndex + 7] * 256U + Buffer[bufferIndex + 6]) * 256U + Buffer[bufferIndex + 5]) * 256U + Buffer[bufferIndex + 4];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.gateway = ((Buffer[bufferIndex + 11] * 256U + Buffer[bufferIndex + 10]) * 256U + Buffer[bufferIndex + 9]) * 256U + Buffer[bufferIndex + 8];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.dns = ((Buffer[bufferIndex + 15] * 256U + Buffer[bufferIndex + 14]) * 256U + Buffer[bufferIndex + 13]) * 256U + Buffer[bufferIndex + 12];
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.com_port = Convert.ToUInt16(Buffer[bufferIndex + 16] + Buffer[bufferIndex + 17] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.web_port = Convert.ToUInt16(Buffer[bufferIndex + 18] + Buffer[bufferIndex + 19] * 256U);
                    Offset = Convert.ToInt32(MappaRam.CCOMLocalPrg - MappaRam.LoopModulePrg);
                    // 2 + 256 × 4 + 4 + 15 × 20 = 1330 bytes are decoded, and 1332 are copied.
                    Buffer = new byte[1332];
                    Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                    bufferIndex = 0;
                    // Layout: Presence at 0 and Dummy at 1, then 256 zone entries at 2–1025,
                    // EndMsgGroups at 1026–1027, a second Dummy at 1028–1029 and 15 Smart485
                    // entries at 1030–1329.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence = Convert.ToByte(Buffer[bufferIndex]);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Dummy = Convert.ToByte(Buffer[bufferIndex + 1]);
                    bufferIndex += 2;
                    for (int index3 = 0; index3 < 256; ++index3)
                    {
                        // Zone k starts at 2 + 4 × k, with EvacGroups at +0–1, the message byte at
                        // +2 and the Silenceble byte at +3.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].EvacGroups = Convert.ToUInt16(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                        // Each evacuation zone packs four 2-bit message selections into one byte:
                        // bits 0–1, 2–3, 4–5 and 6–7, each giving a 0–3 value.
                        byte msgForStdby = 0;
                        // For example, a message byte of 0xE4 gives MsgForStdby 0, MsgForAlert 1,
                        // MsgForPreActive 2 and MsgForActive 3.
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 2], 0))
                            msgForStdby = AnchiseFunction.SetBit(msgForStdby, (byte)0, true);
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 2], 1))
                            msgForStdby = AnchiseFunction.SetBit(msgForStdby, (byte)1, true);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].Message.MsgForStdby = msgForStdby;
                        byte msgForAlert = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 2], 2))
                            msgForAlert = AnchiseFunction.SetBit(msgForAlert, (byte)0, true);
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 2], 3))
                            msgForAlert = AnchiseFunction.SetBit(msgForAlert, (byte)1, true);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].Message.MsgForAlert = msgForAlert;
                        byte msgForPreActive = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 2], 4))
                            msgForPreActive = AnchiseFunction.SetBit(msgForPreActive, (byte)0, true);
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 2], 5))
                            msgForPreActive = AnchiseFunction.SetBit(msgForPreActive, (byte)1, true);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].Message.MsgForPreActive = msgForPreActive;
                        byte msgForActive = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 2], 6))
                            msgForActive = AnchiseFunction.SetBit(msgForActive, (byte)0, true);
                        if (AnchiseFunction.IsBitSet(Buffer[bufferIndex + 2], 7))
                            msgForActive = AnchiseFunction.SetBit(msgForActive, (byte)1, true);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].Message.MsgForActive = msgForActive;
                        // Silenceble takes the whole byte, not a single bit.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].Flag.Silenceble = Convert.ToByte(Buffer[bufferIndex + 3]);
                        bufferIndex += 4;
                    }
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = Convert.ToUInt16(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy = Convert.ToUInt16(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                    bufferIndex += 4;
                    for (int index3 = 0; index3 < 15; ++index3)
                    {
                        // Entry k starts at 1030 + 20 × k and holds ten 16-bit group values, low
                        // byte first.
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].SilenceInGroups = Convert.ToUInt16(Buffer[bufferIndex] + Buffer[bufferIndex + 1] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].OffDIalerInGroups = Convert.ToUInt16(Buffer[bufferIndex + 2] + Buffer[bufferIndex + 3] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].ResetInGroups = Convert.ToUInt16(Buffer[bufferIndex + 4] + Buffer[bufferIndex + 5] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].TestDialerInGroups = Convert.ToUInt16(Buffer[bufferIndex + 6] + Buffer[bufferIndex + 7] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].ExtinguishmentOutGroups = Convert.ToUInt16(Buffer[bufferIndex + 8] + Buffer[bufferIndex + 9] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].SilenceOutGroups = Convert.ToUInt16(Buffer[bufferIndex + 10] + Buffer[bufferIndex + 11] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].OffDialerOutGroups = Convert.ToUInt16(Buffer[bufferIndex + 12] + Buffer[bufferIndex + 13] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].DialerOnOutGroups = Convert.ToUInt16(Buffer[bufferIndex + 14] + Buffer[bufferIndex + 15] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].FaultOutGroups = Convert.ToUInt16(Buffer[bufferIndex + 16] + Buffer[bufferIndex + 17] * 256U);
                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].ResetOutGroups = Convert.ToUInt16(Buffer[bufferIndex + 18] + Buffer[bufferIndex + 19] * 256U);
                        bufferIndex += 20;
                    }
                    // The checksum is read big-endian, as are the Hornet serial number and bit
                    // rate. For example, bytes 0, 0, 1, 0 give 256.
                    Offset = Convert.ToInt32(MappaRam.Checksum - MappaRam.LoopModulePrg);
                    Buffer = new byte[4];
                    Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                    bufferIndex = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Checksum = Convert.ToUInt32(((Convert.ToUInt32(Buffer[bufferIndex]) * 256U + Buffer[bufferIndex + 1]) * 256U + Buffer[bufferIndex + 2]) * 256U) + Buffer[bufferIndex + 3];
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
