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
        /// to index1. Unless stated otherwise, 16-bit values are little-endian: bytes 0x34, 0x12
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
            bool flag = false;
            int index1 = 0;
            // Any exception, including a section lying past the end of LongBuffer, is caught at
            // the bottom with no report. Sections decoded before the failure keep their new
            // values; later ones keep whatever they held before.
            try
            {
                flag = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MODELLO);
                index1 = 0;
                int Offset = 0;
                // Holds both loop records: 2 × 14556 + 12 = 29124 bytes, or 2 × 15038 + 12 = 30088
                // with the newer common line.
                byte[] Buffer = new byte[29124];
                if (flag)
                    Buffer = new byte[30088];
                // The Length argument is the buffer size, so LongBuffer must hold at least that
                // many bytes from Offset. A shorter image throws and ends decoding.
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
          
                // Two loops are read. Each starts with a common-line block that leggiCOMMONLINE
                // consumes by advancing index1 by reference, followed by a 20-byte label.
                for (byte Index3 = 0; (int)Index3 < 2; ++Index3)
                {
                    leggiCOMMONLINE(ref _Ram_Globale, Buffer, ref index1, (byte)0, (byte)0, (byte)241, (byte)0, Index3, Cluster, Panel, flag);
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].Label, Buffer, index1);
                    index1 += 20;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].Type = Buffer[index1];
                    byte num2 = 0;
                    ++index1;
                    // Each loop flag is copied from its own bit of this byte into bit 0 of a
                    // separate field. A set flag is therefore stored as 1, whatever its source
                    // bit.
                    if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)0))
                        num2 = AnchiseFunction.SetBit(num2, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].LoopFlags.EvalDirty = num2;
                    byte num3 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)1))
                        num3 = AnchiseFunction.SetBit(num3, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].LoopFlags.SkipNotEnrolled = num3;
                    byte num4 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)2))
                        num4 = AnchiseFunction.SetBit(num4, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].LoopFlags.DoppioDriving = num4;
                    byte num5 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)3))
                        num5 = AnchiseFunction.SetBit(num5, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].LoopFlags.ReCheckLoop = num5;
                    byte num6 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)4))
                        num6 = AnchiseFunction.SetBit(num6, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].LoopFlags.Wires = num6;
                    byte num7 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)5))
                        num7 = AnchiseFunction.SetBit(num7, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].LoopFlags.Enrolled = num7;
                    // The loop board is always marked enrolled, whatever the image contains.
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].MaxNumLedOn = Buffer[index1 + 1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].MaxNumRemoteOn = Buffer[index1 + 2];
                    // Past the flag byte, MaxNumLedOn and MaxNumRemoteOn, which occupy index1 + 1
                    // and index1 + 2.
                    index1 += 3;
                    // First of three per-protocol timing tables. The Inim table has ten 16-bit
                    // values and three bytes, then one unread byte, for 24 bytes in all.
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.TH1 = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.TH0 = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.TL1 = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.TL0 = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.THI = (ushort)((uint)Buffer[index1 + 8] + (uint)Buffer[index1 + 9] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.TD = (ushort)((uint)Buffer[index1 + 10] + (uint)Buffer[index1 + 11] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.TP = (ushort)((uint)Buffer[index1 + 12] + (uint)Buffer[index1 + 13] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.TA = (ushort)((uint)Buffer[index1 + 14] + (uint)Buffer[index1 + 15] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.TR = (ushort)((uint)Buffer[index1 + 16] + (uint)Buffer[index1 + 17] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.Vp = (ushort)((uint)Buffer[index1 + 18] + (uint)Buffer[index1 + 19] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.VHighQuiet = Buffer[index1 + 20];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.VHighAlarm = Buffer[index1 + 21];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].InimPhy.VLow = Buffer[index1 + 22];
                    // The Apollo table has ten 16-bit values and two bytes, 22 bytes with no
                    // padding.
                    index1 += 24;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.TI = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.TP = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.TN = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.T1 = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.T0 = (ushort)((uint)Buffer[index1 + 8] + (uint)Buffer[index1 + 9] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.TW = (ushort)((uint)Buffer[index1 + 10] + (uint)Buffer[index1 + 11] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.TR = (ushort)((uint)Buffer[index1 + 12] + (uint)Buffer[index1 + 13] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.TEX = (ushort)((uint)Buffer[index1 + 14] + (uint)Buffer[index1 + 15] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.Vp = (ushort)((uint)Buffer[index1 + 16] + (uint)Buffer[index1 + 17] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.V2p = (ushort)((uint)Buffer[index1 + 18] + (uint)Buffer[index1 + 19] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.VHigh = Buffer[index1 + 20];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ApolloPhy.VLow = Buffer[index1 + 21];
                    // The Argus table has eleven 16-bit values and three bytes. Nothing after it
                    // is read, because index1 jumps to the next loop's start.
                    index1 += 22;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.TH1 = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.TH0 = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.TL1 = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.TL0 = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.THI = (ushort)((uint)Buffer[index1 + 8] + (uint)Buffer[index1 + 9] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.TD = (ushort)((uint)Buffer[index1 + 10] + (uint)Buffer[index1 + 11] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.TM = (ushort)((uint)Buffer[index1 + 12] + (uint)Buffer[index1 + 13] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.TS = (ushort)((uint)Buffer[index1 + 14] + (uint)Buffer[index1 + 15] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.TRES = (ushort)((uint)Buffer[index1 + 16] + (uint)Buffer[index1 + 17] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.TRESH = (ushort)((uint)Buffer[index1 + 18] + (uint)Buffer[index1 + 19] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.Vp = (ushort)((uint)Buffer[index1 + 20] + (uint)Buffer[index1 + 21] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.VHighQuiet = Buffer[index1 + 22];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.VHighAlarm = Buffer[index1 + 23];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LoopModulePrg[0].LoopPrg[(int)Index3].ArgusPhy.VLow = Buffer[index1 + 24];
                    // The next loop's start is set absolutely rather than by counting, so bytes
                    // after the Argus table are skipped. On PRAESIDIA the second loop starts at 10
                    // + 14556 = 14566. On other models it starts at 14556, or at 15038 with the
                    // newer common line.
                    if (_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MODELLO == "PRAESIDIA")
                    {
                        index1 = 10 + (int)(Index3 + (byte)1) * 14556;
                    }
                    else
                    {
                        index1 = (int)(Index3 + (byte)1) * 14556;
                        if (flag)
                            index1 = (int)(Index3 + (byte)1) * 15038;
                    }
                }
                // Offset and index1 are reset before each section. Every section then takes its
                // absolute address from MappaRam, so the running sum is replaced before use.
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.Codes - MappaRam.LoopModulePrg);
                // 100 access codes of 26 bytes each (20-byte label, five digits, one level byte) =
                // 2600.
                Buffer = new byte[2600];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
             
                for (int index3 = 0; index3 < 100; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CodiciList.CodeOfCode[0].Codici[index3].Label, Buffer, index1);
                    index1 += 20;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CodiciList.CodeOfCode[0].Codici[index3].Digit[0] = Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CodiciList.CodeOfCode[0].Codici[index3].Digit[1] = Buffer[index1 + 1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CodiciList.CodeOfCode[0].Codici[index3].Digit[2] = Buffer[index1 + 2];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CodiciList.CodeOfCode[0].Codici[index3].Digit[3] = Buffer[index1 + 3];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CodiciList.CodeOfCode[0].Codici[index3].Digit[4] = Buffer[index1 + 4];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CodiciList.CodeOfCode[0].Codici[index3].Level = Buffer[index1 + 5];
                    index1 += 6;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.ZonePrg - MappaRam.LoopModulePrg);
                // 1000 zones of 26 bytes each = 26000: a 20-byte label, two 16-bit times and two
                // flag bytes.
                Buffer = new byte[26000];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
         
                for (int index3 = 0; index3 < 1000; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].Label, Buffer, index1);
                    index1 += 20;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].PreAlarmTime = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].RecognizeTime = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 4], (byte)0))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].Flags.TwoPrealarmForceAlarm = (byte)1;
                    else
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].Flags.TwoPrealarmForceAlarm = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 4], (byte)1))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].Flags.CorrelationTypeB = (byte)1;
                    else
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].Flags.CorrelationTypeB = (byte)0;
                    // ClearAir and BypassZone are cleared first, because the following lines only
                    // ever set bits.
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].ClearAir = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)0))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].ClearAir = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].ClearAir, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)1))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].ClearAir = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].ClearAir, (byte)1, true);
                    // Bits 2–7 of the second flag byte are shifted down two places into BypassZone
                    // bits 0–5. For example, a source byte of 0x0C gives BypassZone = 0x03.
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)2))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)3))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone, (byte)1, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)4))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone, (byte)2, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)5))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone, (byte)3, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)6))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone, (byte)4, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)7))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Zone[index3].BypassZone, (byte)5, true);
                    index1 += 6;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.TimerPrg - MappaRam.LoopModulePrg);
                // 32 timers of 38 bytes = 1216: a 20-byte label, two on/off windows, a date, two
                // day masks, one unread byte and two action IDs.
                Buffer = new byte[1216];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
        
                for (int index3 = 0; index3 < 32; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Label, Buffer, index1);
                    index1 += 20;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Fascia1.OraStart = Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Fascia1.MinStart = Buffer[index1 + 1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Fascia1.OraStop = Buffer[index1 + 2];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Fascia1.MinStop = Buffer[index1 + 3];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Fascia2.OraStart = Buffer[index1 + 4];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Fascia2.MinStart = Buffer[index1 + 5];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Fascia2.OraStop = Buffer[index1 + 6];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Fascia2.MinStop = Buffer[index1 + 7];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Day = Buffer[index1 + 8];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Month = Buffer[index1 + 9];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].Year = Buffer[index1 + 10];
                    // Unlike most flags in this method, each weekday keeps its source bit
                    // position. Lunedi is stored as 2 when set and Sabato as 64; only Domenica is
                    // stored as 1.
                    byte num8 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)0))
                        num8 = AnchiseFunction.SetBit(num8, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].DayOfWeek.Domenica = num8;
                    byte num9 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)1))
                        num9 = AnchiseFunction.SetBit(num9, (byte)1, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].DayOfWeek.Lunedi = num9;
                    byte num10 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)2))
                        num10 = AnchiseFunction.SetBit(num10, (byte)2, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].DayOfWeek.Martedi = num10;
                    byte num11 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)3))
                        num11 = AnchiseFunction.SetBit(num11, (byte)3, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].DayOfWeek.Mercoledi = num11;
                    byte num12 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)4))
                        num12 = AnchiseFunction.SetBit(num12, (byte)4, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].DayOfWeek.Giovedi = num12;
                    byte num13 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)5))
                        num13 = AnchiseFunction.SetBit(num13, (byte)5, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].DayOfWeek.Venerdi = num13;
                    byte num14 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)6))
                        num14 = AnchiseFunction.SetBit(num14, (byte)6, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].DayOfWeek.Sabato = num14;
                    byte num15 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)7))
                        num15 = AnchiseFunction.SetBit(num15, (byte)7, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].DayOfWeek.Festivi = num15;
                    // Only bits 0 and 7 of the second day byte are read, and both are normalised
                    // to bit 0.
                    byte num16 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 12], (byte)0))
                        num16 = AnchiseFunction.SetBit(num16, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].DayOfWeek.NoFestivo = num16;
                    byte num17 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 12], (byte)7))
                        num17 = AnchiseFunction.SetBit(num17, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].DayOfWeek.Enabled = num17;
                    // Byte index1 + 13 is not read; the start action ID begins at + 14.
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].StartActionId = (ushort)((uint)Buffer[index1 + 14] + (uint)Buffer[index1 + 15] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Timers[index3].StopActionId = (ushort)((uint)Buffer[index1 + 16] + (uint)Buffer[index1 + 17] * 256U);
                    index1 += 18;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.FestivePrg - MappaRam.LoopModulePrg);
                // 15 holidays of 25 bytes = 375: a 20-byte label, day, month, year, a weekday mask
                // and an Endurance byte.
                Buffer = new byte[375];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
          
                for (int index3 = 0; index3 < 15; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].Label, Buffer, index1);
                    index1 += 20;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].Day = Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].Month = Buffer[index1 + 1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].Year = Buffer[index1 + 2];
                    // As for timers, each weekday bit keeps its source position.
                    byte num19 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)0))
                        num19 = AnchiseFunction.SetBit(num19, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].DayOfWeek.Domenica = num19;
                    byte num20 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)1))
                        num20 = AnchiseFunction.SetBit(num20, (byte)1, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].DayOfWeek.Lunedi = num20;
                    byte num21 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)2))
                        num21 = AnchiseFunction.SetBit(num21, (byte)2, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].DayOfWeek.Martedi = num21;
                    byte num22 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)3))
                        num22 = AnchiseFunction.SetBit(num22, (byte)3, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].DayOfWeek.Mercoledi = num22;
                    byte num23 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)4))
                        num23 = AnchiseFunction.SetBit(num23, (byte)4, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].DayOfWeek.Giovedi = num23;
                    byte num24 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)5))
                        num24 = AnchiseFunction.SetBit(num24, (byte)5, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].DayOfWeek.Venerdi = num24;
                    byte num25 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)6))
                        num25 = AnchiseFunction.SetBit(num25, (byte)6, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].DayOfWeek.Sabato = num25;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Festivita[index3].Endurance = Buffer[index1 + 4];
                    index1 += 5;
                }
                // Overwritten with the known section size; it has no effect, because Offset is
                // recomputed from MappaRam below.
                index1 = 375;
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.NacModulePrg - MappaRam.LoopModulePrg);
                // Four NAC outputs of 48 + 10 + 16 = 74 bytes = 296, or 4 × 76 = 304 when each
                // common line is 50 bytes.
                Buffer = new byte[296];
                if (flag)
                    Buffer = new byte[304];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
          
                for (int index3 = 0; index3 < 4; ++index3)
                {
                    riempiCommonLine(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].NacsModule[0].NacPrg[index3].CommonLinePrg, Buffer, index1, flag);
                    // This step must match the common-line size riempiCommonLine decodes under the
                    // same flag. Otherwise every following NAC field is shifted.
                    index1 = flag ? index1 + 50 : index1 + 48;
                    for (int index4 = 0; index4 < 5; ++index4)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].NacsModule[0].NacPrg[index3].Threshold[index4] = (ushort)((uint)Buffer[index1 + index4 * 2] + (uint)Buffer[index1 + index4 * 2 + 1] * 256U);
                    }
                    index1 += 10;
                    // Each NAC record carries four 4-byte patterns, but all four NACs write to the
                    // same module-level Pattern[0..3]. After the loop, the values from the last
                    // NAC remain.
                    for (int index4 = 0; index4 < 4; ++index4)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].NacsModule[0].Pattern[index4].NacPattern = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].NacsModule[0].Pattern[index4].Length = Buffer[index1 + 2];
                        index1 += 4;
                    }
                }
                // The NAC board is always marked enrolled.
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].NacsModule[0].BoardCfg.BoardCfg_Flags.Enrolled = (byte)1;
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.PSUModulePrg - MappaRam.LoopModulePrg);
                Buffer = new byte[8];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                // 32-bit little-endian delay. For example, bytes 0x10, 0x27, 0, 0 give 10000.
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].PSUModule[0].MainsFaultDelay = (int)Buffer[index1 + 3] << 24 | (int)Buffer[index1 + 2] << 16 | (int)Buffer[index1 + 1] << 8 | (int)Buffer[index1];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].PSUModule[0].CanChannel = Buffer[index1 + 4];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].PSUModule[0].InvestigateMode = Buffer[index1 + 5];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].PSUModule[0].SystemInvestigateTime = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                index1 = 8;
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.ExtinguishModulePrg - MappaRam.LoopModulePrg);
                // 150 bytes are decoded (38 panel-only, 40 zone, 60 point, 10 times, 1 flag, 1
                // count), and 152 are copied.
                Buffer = new byte[152];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                // Each group/level pair takes 4 bytes: a 16-bit group, a level byte and one unread
                // byte. Seven pairs end at byte 28.
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.GroupByExt = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.LevelByExt = Buffer[index1 + 2];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.GroupByPreExt = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.LevelByPreExt = Buffer[index1 + 6];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.GroupByAutoExt = (ushort)((uint)Buffer[index1 + 8] + (uint)Buffer[index1 + 9] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.LevelByAutoExt = Buffer[index1 + 10];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.GroupByManualExt = (ushort)((uint)Buffer[index1 + 12] + (uint)Buffer[index1 + 13] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.LevelByManualExt = Buffer[index1 + 14];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.GroupByManualStop = (ushort)((uint)Buffer[index1 + 16] + (uint)Buffer[index1 + 17] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.LevelByManualStop = Buffer[index1 + 18];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.GroupByExternalStop = (ushort)((uint)Buffer[index1 + 20] + (uint)Buffer[index1 + 21] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.LevelByExternalStop = Buffer[index1 + 22];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.GroupByFault = (ushort)((uint)Buffer[index1 + 24] + (uint)Buffer[index1 + 25] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.LevelByFault = Buffer[index1 + 26];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.GroupToExt = (ushort)((uint)Buffer[index1 + 28] + (uint)Buffer[index1 + 29] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.ActionOnExt = (ushort)((uint)Buffer[index1 + 30] + (uint)Buffer[index1 + 31] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.ActionOnPreExt = (ushort)((uint)Buffer[index1 + 32] + (uint)Buffer[index1 + 33] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt = (ushort)((uint)Buffer[index1 + 34] + (uint)Buffer[index1 + 35] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelOnly.ActionOnManualExt = (ushort)((uint)Buffer[index1 + 36] + (uint)Buffer[index1 + 37] * 256U);
                index1 += 38;
             
                // Ten zone entries of 4 bytes each: a 16-bit zone, a count and one unread byte.
                for (int index3 = 0; index3 < 10; ++index3)
                {
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelModule.ZoneToExt[index3].Zona = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelModule.ZoneToExt[index3].Number = Buffer[index1 + 2];
                    index1 += 4;
                }
                
                // Twenty point entries of 3 packed bytes: block, point and function.
                for (int index3 = 0; index3 < 20; ++index3)
                {
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelModule.PointToExt[index3].Block = Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelModule.PointToExt[index3].Point = Buffer[index1 + 1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.PanelModule.PointToExt[index3].Function = Buffer[index1 + 2];
                    index1 += 3;
                }
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.ModuleOnly.ValveTime = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime = (ushort)((uint)Buffer[index1 + 8] + (uint)Buffer[index1 + 9] * 256U);
                index1 += 10;
                byte num26 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)0))
                    num26 = AnchiseFunction.SetBit(num26, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.ModuleOnly.Flag.UseConfirm = num26;
                ++index1;
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ExtinguishCompact.ModuleOnly.MissingConfirmationTests = Buffer[index1];
                // Reset to the section size; it has no effect, because Offset is recomputed below.
                index1 = 152;
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.GroupsPrg - MappaRam.LoopModulePrg);
                // 240 groups of 28 bytes = 6720. When isGoodVersion accepts the version list, each
                // group gains 2 bytes: 240 × 30 = 7200.
                Buffer = new byte[6720];
                byte[] numArray1 = new byte[4];
                // For non-PRAESIDIA models the reference version list is 5.6.4.6. For PRAESIDIA
                // and PRAESIDIA-ULTRA the array is left at its default value.
                if (_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MODELLO != "PRAESIDIA-ULTRA")
                {
                    numArray1[0] = Convert.ToByte(5);
                    numArray1[1] = Convert.ToByte(6);
                    numArray1[2] = Convert.ToByte(4);
                    numArray1[3] = Convert.ToByte(6);
                }
                bool num27 = AnchiseFunction.isGoodVersion(_Ram_Globale, Cluster, Panel, numArray1, (byte)0);
                if (num27)
                    Buffer = new byte[7200];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
           
                for (int index3 = 0; index3 < 240; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].Label, Buffer, index1);
                    index1 += 20;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].activation_time = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].deactivation_time = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].AutoAlarmDelay = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                    // Every group flag is normalised to bit 0 except Protected, which keeps bit 4
                    // and is therefore stored as 16 when set.
                    byte num28 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 6], (byte)0))
                        num28 = AnchiseFunction.SetBit(num28, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].Flags.HornetGroup = num28;
                    byte num29 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 6], (byte)1))
                        num29 = AnchiseFunction.SetBit(num29, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].Flags.ClusterGroup = num29;
                    byte num30 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 6], (byte)2))
                        num30 = AnchiseFunction.SetBit(num30, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].Flags.LampDimmer = num30;
                    byte num31 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 6], (byte)3))
                        num31 = AnchiseFunction.SetBit(num31, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].Flags.force_deactivation = num31;
                    byte num32 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 6], (byte)4))
                        num32 = AnchiseFunction.SetBit(num32, (byte)4, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].Flags.Protected = num32;
                    byte num33 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 6], (byte)5))
                        num33 = AnchiseFunction.SetBit(num33, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].Flags.LampFuncTest = num33;
                    byte num34 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 6], (byte)6))
                        num34 = AnchiseFunction.SetBit(num34, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].Flags.LampBattTest = num34;
                    byte num35 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 6], (byte)7))
                        num35 = AnchiseFunction.SetBit(num35, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].Flags.LampRestMode = num35;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].Dimming = Buffer[index1 + 7];
                    index1 += 8;
                    // The extended group fields are read only under the same condition that
                    // enlarged the buffer. Otherwise index1 would not advance by the 2 extra
                    // bytes, and groups from the second onward would be misaligned.
                    if (num27)
                    {
                        // LogicMode packs source bits 0–1 into a 0–3 value; DoorHolder takes bit
                        // 2.
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].EvacScenario =(byte)Buffer[index1];
                        byte num36 = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 1], (byte)0))
                            num36 = AnchiseFunction.SetBit(num36, (byte)0, true);
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 1], (byte)1))
                            num36 = AnchiseFunction.SetBit(num36, (byte)1, true);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].LogicMode = num36;
                        byte num37 = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 1], (byte)2))
                            num37 = AnchiseFunction.SetBit(num37, (byte)0, true);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Gruppi[index3].DoorHolder = num37;
                        index1 += 2;
                    }
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.GroupsMatrix - MappaRam.LoopModulePrg);
                // A 240 × 240 byte matrix stored row by row, so entry [r][c] is at r × 240 + c.
                // For example, [1][0] is at 240.
                Buffer = new byte[57600];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
         
                for (int index3 = 0; index3 < 240; ++index3)
                {
                    for (int index4 = 0; index4 < 240; ++index4)
                    {
                        // This per-cell handler only guards the model array. An exception there
                        // skips one cell, and index1 does not advance.
                        try
                        {
                            _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].GrupMatrix[index3].Row[index4] = Buffer[index1];
                            ++index1;
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.GroupsList - MappaRam.LoopModulePrg);
                // 10000 list nodes of 4 bytes: a group ID and the index of the next node.
                Buffer = new byte[40000];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
        
                for (int index3 = 0; index3 < 10000; ++index3)
                {
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].GrupList[index3].GroupId = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].GrupList[index3].NextGroup = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    index1 += 4;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.EquationPrg - MappaRam.LoopModulePrg);
                // 256 equations only on PRAESIDIA with PrgMap ≥ 4, Struct ≥ 4, Cmd ≥ 4 and RtMap ≥
                // 5. All other cases read 64.
                int num38 = 256;
                if (!(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MODELLO != "PRAESIDIA"))
                {
                    if (_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < (byte)4 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.StructVersion < (byte)4 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.CmdVersion < (byte)4 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < (byte)5)
                        num38 = 64;
                }
                else
                    num38 = 64;
                // Each equation is 432 bytes: a 20-byte label, 100 four-byte items and 12 bytes of
                // tail. That gives 27648 bytes for 64 equations and 110592 for 256.
                Buffer = new byte[432 * num38];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
            
                for (int index3 = 0; index3 < num38; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Equation[index3].Label, Buffer, index1);
                    index1 += 20;
               
                    for (int index4 = 0; index4 < 100; ++index4)
                    {
                        // Each item is a type byte, one unread byte and a 16-bit value at + 2.
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Equation[index3].EquationItem[index4].itype = Buffer[index1];
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Equation[index3].EquationItem[index4].ivalue = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                        index1 += 4;
                    }
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Equation[index3].InputGroups = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Equation[index3].OnActionId = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Equation[index3].OffActionId = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Equation[index3].ValidationTime = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Equation[index3].SustainTime = (ushort)((uint)Buffer[index1 + 8] + (uint)Buffer[index1 + 9] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Equation[index3].StatusToGroup = Buffer[index1 + 10];
                    index1 += 12;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.TriggerPrg - MappaRam.LoopModulePrg);
                // 500 triggers of 34 bytes = 17000: a 20-byte label and a 14-byte body.
                Buffer = new byte[17000];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                
                for (int index3 = 0; index3 < 500; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Label, Buffer, index1);
                    index1 += 20;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Event_start = Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Event_stop = Buffer[index1 + 1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Panel = Buffer[index1 + 2];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Cluster = Buffer[index1 + 3];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Zona.Start = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Zona.End = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Punto.Block = Buffer[index1 + 8];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Punto.Address.Start = Buffer[index1 + 9];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Punto.Address.End = Buffer[index1 + 10];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Uscita.block = Buffer[index1 + 11];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Uscita.address = Buffer[index1 + 12];
                    // Option.Mode takes bits 0–1 as a 0–3 value, ActivationEvt takes bit 2, and
                    // Signal takes bits 4–5. Bit 3 is not read.
                    byte num39 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 13], (byte)0))
                        num39 = AnchiseFunction.SetBit(num39, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 13], (byte)1))
                        num39 = AnchiseFunction.SetBit(num39, (byte)1, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Option.Mode = num39;
                    // ActivationEvt is cleared first, then set from bit 2.
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Option.ActivationEvt = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 13], (byte)2))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Option.ActivationEvt = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Option.ActivationEvt, (byte)0, true);
                    byte num41 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 13], (byte)4))
                        num41 = AnchiseFunction.SetBit(num41, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 13], (byte)5))
                        num41 = AnchiseFunction.SetBit(num41, (byte)1, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Triggers[index3].Option.Signal = num41;
                    index1 += 14;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.ActionList - MappaRam.LoopModulePrg);
                // 100 actions of 32 bytes = 3200. Unlike the other records, the label sits between
                // the 8-byte element and the 4-byte tail.
                Buffer = new byte[3200];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
         
                for (int index3 = 0; index3 < 100; ++index3)
                {
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ActionList.ActionOfAction[0].Action[index3].ActionElement.What = Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ActionList.ActionOfAction[0].Action[index3].ActionElement.How = Buffer[index1 + 1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ActionList.ActionOfAction[0].Action[index3].ActionElement.Where.Block = Buffer[index1 + 2];
                    // Byte + 3 is not read; Where.Idx starts at + 4.
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ActionList.ActionOfAction[0].Action[index3].ActionElement.Where.Idx = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ActionList.ActionOfAction[0].Action[index3].ActionElement.For = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                    index1 += 8;
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ActionList.ActionOfAction[0].Action[index3].Label, Buffer, index1);
                    index1 += 20;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ActionList.ActionOfAction[0].Action[index3].Cluster = Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ActionList.ActionOfAction[0].Action[index3].Panel = Buffer[index1 + 1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].ActionList.ActionOfAction[0].Action[index3].NextAction = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    index1 += 4;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.PanelPrg - MappaRam.LoopModulePrg);
                // 52-byte panel block: a 20-byte label, then the fields below at offsets 20–48
                // from the block start.
                Buffer = new byte[52];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.Label, Buffer, index1);
                index1 += 20;
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.CustomerCodes[0] = Buffer[index1];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.CustomerCodes[1] = Buffer[index1 + 1];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.CustomerCodes[2] = Buffer[index1 + 2];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.CustomerCodes[3] = Buffer[index1 + 3];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.CustomerCodes[4] = Buffer[index1 + 4];
                // Every panel flag bit is normalised to bit 0 of its own field.
                byte num42 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)0))
                    num42 = AnchiseFunction.SetBit(num42, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.Flag.BuzzerMute = num42;
                byte num43 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)1))
                    num43 = AnchiseFunction.SetBit(num43, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.Flag.ModBusTcpDisabled = num43;
                byte num44 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)2))
                    num44 = AnchiseFunction.SetBit(num44, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.Flag.stopPrealarmOnSilence = num44;
                byte num45 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)3))
                    num45 = AnchiseFunction.SetBit(num45, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.Flag.DimLCDOnMainFault = num45;
                byte num46 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)4))
                    num46 = AnchiseFunction.SetBit(num46, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.Flag.TwoAlarmSkipPrealarm = num46;
                byte num47 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)5))
                    num47 = AnchiseFunction.SetBit(num47, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.Flag.BackupPanel = num47;
                byte num48 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)6))
                    num48 = AnchiseFunction.SetBit(num48, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.Flag.IsPanel = num48;
                byte num49 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)7))
                    num49 = AnchiseFunction.SetBit(num49, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.Flag.LockSilence = num49;
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.ClearSilenceTime = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                // Gas flags keep their source positions for bits 1–5 (MuteGasPrealarm is stored as
                // 2, PopGasAlert as 32). RestoreSounderOnGas, from bit 6, is stored as 1.
                byte num50 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 8], (byte)0))
                    num50 = AnchiseFunction.SetBit(num50, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.GasFlag.MuteGasAlarm = num50;
                byte num51 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 8], (byte)1))
                    num51 = AnchiseFunction.SetBit(num51, (byte)1, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.GasFlag.MuteGasPrealarm = num51;
                byte num52 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 8], (byte)2))
                    num52 = AnchiseFunction.SetBit(num52, (byte)2, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.GasFlag.MuteGasAlert = num52;
                byte num53 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 8], (byte)3))
                    num53 = AnchiseFunction.SetBit(num53, (byte)3, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.GasFlag.PopGasAlarm = num53;
                byte num54 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 8], (byte)4))
                    num54 = AnchiseFunction.SetBit(num54, (byte)4, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.GasFlag.PopGasPrelarm = num54;
                byte num55 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 8], (byte)5))
                    num55 = AnchiseFunction.SetBit(num55, (byte)5, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.GasFlag.PopGasAlert = num55;
                byte num56 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 8], (byte)6))
                    num56 = AnchiseFunction.SetBit(num56, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.GasFlag.RestoreSounderOnGas = num56;
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.AfterExtinguishLockTime = Buffer[index1 + 9];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.EvacuateMode.Mode = Buffer[index1 + 10];
                // Three 2-bit evacuation levels are packed into bits 0–1, 2–3 and 4–5. Each
                // becomes a 0–3 value. Bit 6 is not read.
                byte num57 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)0))
                    num57 = AnchiseFunction.SetBit(num57, (byte)0, true);
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)1))
                    num57 = AnchiseFunction.SetBit(num57, (byte)1, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.EvacuateMode.MinimLevelToBypass = num57;
                byte num58 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)2))
                    num58 = AnchiseFunction.SetBit(num58, (byte)0, true);
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)3))
                    num58 = AnchiseFunction.SetBit(num58, (byte)1, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.EvacuateMode.MinimLevelToActivate = num58;
                byte num59 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)4))
                    num59 = AnchiseFunction.SetBit(num59, (byte)0, true);
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)5))
                    num59 = AnchiseFunction.SetBit(num59, (byte)1, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.EvacuateMode.MinLevelToManage = num59;
                byte num60 = 0;
                if (AnchiseFunction.IsBitSet(Buffer[index1 + 11], (byte)7))
                    num60 = AnchiseFunction.SetBit(num60, (byte)0, true);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.EvacuateMode.RearmEventManaged = num60;
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.EvacuateMode.InputGroups = (ushort)((uint)Buffer[index1 + 12] + (uint)Buffer[index1 + 13] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.RepeaterAddress = (ushort)((uint)Buffer[index1 + 14] + (uint)Buffer[index1 + 15] * 256U);

                // AfterResetTime comes from relative byte 15 on non-PRAESIDIA models and from byte
                // 28 on PRAESIDIA.
                if (_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MODELLO != "PRAESIDIA")
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.AfterResetTime = Buffer[index1 + 15];
                else
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.AfterResetTime = Buffer[index1 + 28];

                // Eleven priority bytes at relative 16–26, followed by the model byte at 27.
                for (int index3 = 0; index3 < 11; ++index3)
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.ActiveEvtPriority[index3] = Buffer[index1 + 16 + index3];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Panel.Model = Buffer[index1 + 27];
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.HornetModulePrg - MappaRam.LoopModulePrg);
                Buffer = new byte[20];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                // Unlike the little-endian fields elsewhere, this serial number is big-endian. For
                // example, bytes 0, 0, 1, 2 give 258. BitRate below uses the same order.
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Hornet.BoardCfg.SerialNumber = Convert.ToUInt32(((Convert.ToUInt32(Buffer[index1]) * 256U + (uint)Buffer[index1 + 1]) * 256U + (uint)Buffer[index1 + 2]) * 256U) + (uint)Buffer[index1 + 3];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Hornet.BoardCfg.BoardCfg_Flags.Enrolled = Buffer[index1 + 6];
                // PresenceFilter is read only for non-PRAESIDIA models. On PRAESIDIA the model
                // keeps its previous value.
                if (_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MODELLO != "PRAESIDIA")
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Hornet.PresenceFilter = Buffer[index1 + 7];
                index1 += 8;
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Hornet.BitRate = Convert.ToUInt32(((Convert.ToUInt32(Buffer[index1]) * 256U + (uint)Buffer[index1 + 1]) * 256U + (uint)Buffer[index1 + 2]) * 256U) + (uint)Buffer[index1 + 3];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Hornet.Address = Buffer[index1 + 4];
              
                // Six panel-config bytes at relative 13–18 (the 8-byte header plus 5 to 10).
                for (int index3 = 0; index3 < 6; ++index3)
                {
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Hornet.PanelConfig[index3] = Buffer[index1 + 5 + index3];
                }
                index1 += 6;
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Hornet.CanChannel = Buffer[index1];
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Hornet.CanChannel = Buffer[index1 + 5];
                ++index1;
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.NetWorkPrg - MappaRam.LoopModulePrg);
                // 20 cluster entries of 36 bytes = 720, then 16 bytes for this panel's own
                // netmask, gateway, IP, port, cluster and gateway bytes = 736.
                Buffer = new byte[736];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
         
                for (int index3 = 0; index3 < 20; ++index3)
                {
                    // Network data is stored under LanCluster.NetworkPrg indexed by Panel, not
                    // under Nodo.
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].ClusterPrg[index3].Label, Buffer, index1);
                    index1 += 20;
                    // IP addresses are 32-bit little-endian, so the first byte in memory ends up
                    // as the lowest byte of the int.
                    _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].ClusterPrg[index3].IP = Convert.ToInt32(Convert.ToByte(Buffer[index1 + 3]) << 24 | Convert.ToInt32(Buffer[index1 + 2]) << 16 | Convert.ToInt32(Buffer[index1 + 1]) << 8 | Convert.ToInt32(Buffer[index1]));
                    _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].ClusterPrg[index3].Port = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);

                    for (int index4 = 0; index4 < 5; ++index4)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].ClusterPrg[index3].Panels[index4] = Buffer[index1 + 6 + index4];
                    }
                    index1 += 11;
                    _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].ClusterPrg[index3].RepeaterOf.Cluster = Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].ClusterPrg[index3].RepeaterOf.Panels = Buffer[index1 + 1];
                    // Each cluster entry ends with 3 unread bytes after RepeaterOf.
                    index1 += 5;
                }
                _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].MyNetMask = Convert.ToInt32(Convert.ToByte(Buffer[index1 + 3]) << 24 | Convert.ToInt32(Buffer[index1 + 2]) << 16 | Convert.ToInt32(Buffer[index1 + 1]) << 8 | Convert.ToInt32(Buffer[index1]));
                index1 += 4;
                _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].MyGateway = Convert.ToInt32(Convert.ToByte(Buffer[index1 + 3]) << 24 | Convert.ToInt32(Buffer[index1 + 2]) << 16 | Convert.ToInt32(Buffer[index1 + 1]) << 8 | Convert.ToInt32(Buffer[index1]));
                index1 += 4;
                _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].MyIP = Convert.ToInt32(Convert.ToByte(Buffer[index1 + 3]) << 24 | Convert.ToInt32(Buffer[index1 + 2]) << 16 | Convert.ToInt32(Buffer[index1 + 1]) << 8 | Convert.ToInt32(Buffer[index1]));
                index1 += 4;
                _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].MyPort = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].MyCluster = Buffer[index1 + 2];
                _Ram_Globale.LanCluster[(int)Cluster].NetworkPrg[(int)Panel].HornetGateway = Buffer[index1 + 3];
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.BMSPrg - MappaRam.LoopModulePrg);
                // The BMS block is copied byte for byte: 49 bytes.
                Buffer = new byte[49];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
             
                for (int index3 = 0; index3 < 49; ++index3)
                {
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].BmsPrg[index3] = Buffer[index1];
                    ++index1;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.LedModulePrg - MappaRam.LoopModulePrg);
                // 30 LED entries of 10 bytes = 300, plus 4 trailing bytes that are skipped.
                Buffer = new byte[304];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
           
                for (int index3 = 0; index3 < 30; ++index3)
                {
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LedModuleCompact.LedPrg[index3].BmsPanel = Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LedModuleCompact.LedPrg[index3].StandByCol = Buffer[index1 + 1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LedModuleCompact.LedPrg[index3].BmsRegister = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LedModuleCompact.LedPrg[index3].RedMask = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LedModuleCompact.LedPrg[index3].GreenMask = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LedModuleCompact.LedPrg[index3].YellowMask = (ushort)((uint)Buffer[index1 + 8] + (uint)Buffer[index1 + 9] * 256U);
                    index1 += 10;
                }
                // The LED module is always marked not enrolled, whatever the image holds.
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].LedModuleCompact.Flag.Enrolled = (byte)0;
                index1 += 4;
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.ReleModulePrg - MappaRam.LoopModulePrg);
                // One relay common line (48 or 50 bytes) plus four 4-byte patterns is 64 or 66
                // bytes. The copy takes 64 or 68.
                Buffer = new byte[64];
                if (flag)
                    Buffer = new byte[68];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                index1 = 0;
                riempiCommonLine(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].RelayModule[0].RelePrg[0], Buffer, index1, flag);
                // This step must match the common-line size chosen by the same flag in
                // riempiCommonLine.
                index1 = flag ? index1 + 50 : index1 + 48;
              
                for (int index3 = 0; index3 < 4; ++index3)
                {
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].RelayModule[0].Pattern[index3].NacPattern = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].RelayModule[0].Pattern[index3].Length = Buffer[index1 + 2];
                    index1 += 4;
                }
                // The relay board is always marked enrolled.
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].RelayModule[0].BoardCfg.BoardCfg_Flags.Enrolled = (byte)1;
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.CustomButtonPrg - MappaRam.LoopModulePrg);
                // 10 custom buttons of 34 bytes = 340: a 20-byte label, six 16-bit values, a flag
                // byte and one unread byte.
                Buffer = new byte[340];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
               
                for (int index3 = 0; index3 < 10; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].Label, Buffer, index1);
                    index1 += 20;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].ActionId = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].xPos = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].yPos = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].xSize = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].ySize = (ushort)((uint)Buffer[index1 + 8] + (uint)Buffer[index1 + 9] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].BitMapNumber = (ushort)((uint)Buffer[index1 + 10] + (uint)Buffer[index1 + 11] * 256U);
                    // Bit 0 drives both Flags.Enabled and isPresente, so the two always agree
                    // after loading.
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 12], (byte)0))
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].Flags.Enabled = (byte)1;
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].isPresente = true;
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].Flags.Enabled = (byte)0;
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].isPresente = false;
                    }
                    // Button level packs source bits 1–4 into a 0–15 value.
                    byte num62 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 12], (byte)1))
                        num62 = AnchiseFunction.SetBit(num62, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 12], (byte)2))
                        num62 = AnchiseFunction.SetBit(num62, (byte)1, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 12], (byte)3))
                        num62 = AnchiseFunction.SetBit(num62, (byte)2, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 12], (byte)4))
                        num62 = AnchiseFunction.SetBit(num62, (byte)3, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Button[index3].Flags.Level = num62;
                    index1 += 14;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.CustomBmpPrg - MappaRam.LoopModulePrg);
                // 10 bitmaps of 18 bytes = 180. The final byte of each record is not read.
                Buffer = new byte[180];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
              
                for (int index3 = 0; index3 < 10; ++index3)
                {
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].xPos = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].yPos = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].xSize = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].ySize = (ushort)((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].BmsPanel = (ushort)((uint)Buffer[index1 + 8] + (uint)Buffer[index1 + 9] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].BmsRegister = (ushort)((uint)Buffer[index1 + 10] + (uint)Buffer[index1 + 11] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].Mask = (ushort)((uint)Buffer[index1 + 12] + (uint)Buffer[index1 + 13] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].IdBmpSet = Buffer[index1 + 14];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].IdBmpUnset = Buffer[index1 + 15];
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 16], (byte)0))
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].Flags.Enabled = (byte)1;
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].isPresente = true;
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].Flags.Enabled = (byte)0;
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Bitmap[index3].isPresente = false;
                    }
                    index1 += 18;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.CustomLabelPrg - MappaRam.LoopModulePrg);
                // 10 labels of 64 bytes = 640. Their 50-byte text is longer than the 20-byte
                // labels used elsewhere.
                Buffer = new byte[640];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
             
                for (int index3 = 0; index3 < 10; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Label[index3].Label, Buffer, index1, 50);
                    index1 += 50;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Label[index3].xPos = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Label[index3].yPos = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    // A 32-bit little-endian colour from relative bytes 6–9. For example, bytes
                    // 0xFF, 0, 0, 0 give 0x000000FF.
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Label[index3].Color = Convert.ToUInt32(((Convert.ToUInt32(Buffer[index1 + 9]) * 256U + (uint)Buffer[index1 + 8]) * 256U + (uint)Buffer[index1 + 7]) * 256U) + (uint)Buffer[index1 + 6];
                    // Font packs bits 0–1 into a 0–3 value. Bit 2 drives both Stile.Enabled and
                    // isPresente.
                    byte num63 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 10], (byte)0))
                        num63 = AnchiseFunction.SetBit(num63, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 10], (byte)1))
                        num63 = AnchiseFunction.SetBit(num63, (byte)1, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Label[index3].Stile.Font = num63;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 10], (byte)2))
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Label[index3].Stile.Enabled = (byte)1;
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Label[index3].isPresente = true;
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Label[index3].Stile.Enabled = (byte)0;
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Display[0].Label[index3].isPresente = false;
                    }
                    index1 += 14;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.DialModulePrg - MappaRam.LoopModulePrg);
                // The 4027-byte dialer block. Enrolled and Version are taken from its first two
                // bytes, then BuffToStruct maps the whole buffer onto DialerCompact.
                Buffer = new byte[4027];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                
                if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)0))
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].DialerCompact.Enrolled = (byte)1;
                else
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].DialerCompact.Enrolled = (byte)0;
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].DialerCompact.Version = Buffer[index1 + 1];
                this.BuffToStruct(Buffer, ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].DialerCompact);
                Offset += 4027;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.ContactLabels - MappaRam.LoopModulePrg);
                // 32 contact labels of 20 bytes = 640. These are read after BuffToStruct, so they
                // replace any NumTel labels it may have set.
                Buffer = new byte[640];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                
                for (int index3 = 0; index3 < 32; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].DialerCompact.NumTel[index3].Label, Buffer, index1);
                    index1 += 20;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.DialActionLabels - MappaRam.LoopModulePrg);
                Buffer = new byte[640];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
          
                for (int index3 = 0; index3 < 32; ++index3)
                {
                    LeggiStringa(ref _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].DialerCompact.ActionLabel[index3], Buffer, index1);
                    index1 += 20;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.FilterAcceptEvent - MappaRam.LoopModulePrg);
                // Five filters of 125 + 32 + 3 + 6 = 166 bytes = 830. All masks are copied byte
                // for byte.
                Buffer = new byte[830];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
              		
                for (int index3 = 0; index3 < 5; ++index3)
                {
                    
                    for (int index4 = 0; index4 < 125; ++index4)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].FilterAcceptEvent[index3].MskZone[index4] = Buffer[index1];
                        ++index1;
                    }
                    
                    for (int index4 = 0; index4 < 32; ++index4)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].FilterAcceptEvent[index3].MskEvent[index4] = Buffer[index1];
                        ++index1;
                    }
                    
                    for (int index4 = 0; index4 < 3; ++index4)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].FilterAcceptEvent[index3].MskCluster[index4] = Buffer[index1];
                        ++index1;
                    }
                    
                    for (int index4 = 0; index4 < 6; ++index4)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].FilterAcceptEvent[index3].MskPanel[index4] = Buffer[index1];
                        ++index1;
                    }
                }
                Offset += index1;
                Offset = Convert.ToInt32(MappaRam.GuiStylePrg - MappaRam.LoopModulePrg);
                // GUIStyle is sized as the gap from GuiStylePrg up to the next section:
                // LanModulePrg on PRAESIDIA, SnapShotInfo on other models. A new array replaces
                // the previous one on every load.
                if (_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MODELLO == "PRAESIDIA")
                {
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].GUIStyle = new byte[(int)(MappaRam.LanModulePrg - MappaRam.GuiStylePrg)];
                }
                else
                {
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].GUIStyle = new byte[(int)(MappaRam.SnapShotInfo - MappaRam.GuiStylePrg)];
                }
                Array.Copy((Array)LongBuffer, Offset, (Array)_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].GUIStyle, 0, _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].GUIStyle.Length);
                Offset += 140;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.SnapShotInfo - MappaRam.LoopModulePrg);
                // 1000 snapshot entries of 16 bytes = 16000: a 4-byte IP, six 16-bit or byte
                // fields, and 2 unread bytes.
                Buffer = new byte[16000];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
             
                for (int index3 = 0; index3 < 1000; ++index3)
                {
                    // The same little-endian IP as elsewhere, here kept as uint.
                    uint num64 = (((uint)Buffer[index1 + 3] * 256U + (uint)Buffer[index1 + 2]) * 256U + (uint)Buffer[index1 + 1]) * 256U + (uint)Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].SnapshotInfo[index3].IP = num64;
                    
                    index1 += 4;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].SnapshotInfo[index3].Port = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].SnapshotInfo[index3].Zone = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].SnapshotInfo[index3].Cluster = Buffer[index1 + 4];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].SnapshotInfo[index3].Panel = Buffer[index1 + 5];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].SnapshotInfo[index3].Block = Buffer[index1 + 6];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].SnapshotInfo[index3].Point = Buffer[index1 + 7];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].SnapshotInfo[index3].Camera = Buffer[index1 + 8];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].SnapshotInfo[index3].Preset = Buffer[index1 + 9];
                    index1 += 12;
                }
                Offset += index1;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.FaultDatePrg - MappaRam.LoopModulePrg);
                Buffer = new byte[4];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                // A 32-bit little-endian value stored as uint.
                _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].FaultDataPrg = (uint)((int)Buffer[index1 + 3] << 24 | (int)Buffer[index1 + 2] << 16 | (int)Buffer[index1 + 1] << 8) | (uint)Buffer[index1];
                Offset += 4;
                index1 = 0;
                Offset = Convert.ToInt32(MappaRam.MimicPrg - MappaRam.LoopModulePrg);
                // 64 mimic panels of 224 bytes = 14336: five 6-byte inputs, thirty-two 6-byte
                // outputs, and a 2-byte buzzer field of which one byte is read.
                Buffer = new byte[14336];
                Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
          
                for (int index3 = 0; index3 < 64; ++index3)
                {
                   
                    for (int index4 = 0; index4 < 5; ++index4)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].MimicInputPrg[index4].OnActionId = (ushort)((uint)Buffer[index1 + 0] + (uint)Buffer[index1 + 1] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].MimicInputPrg[index4].OffActionId = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].MimicInputPrg[index4].Function = Buffer[index1 + 4];
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].MimicInputPrg[index4].Option.L2Required = Buffer[index1 + 5];
                        index1 += 6;
                    }
                    
                    for (int index4 = 0; index4 < 32; ++index4)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].MimicOutput[index4].BmsRegister = (ushort)((uint)Buffer[index1 + 0] + (uint)Buffer[index1 + 1] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].MimicOutput[index4].Mask = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].MimicOutput[index4].BmsPanel = Buffer[index1 + 4];
                        // Each mimic output and buzzer option is stored in bit 0, where the
                        // writers read it. For example, IgnoreForBuzzer is stored as 1 when set.
                        byte num65 = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)0))
                            num65 = AnchiseFunction.SetBit(num65, (byte)0, true);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].MimicOutput[index4].Option.BlinkIfFirst = num65;
                        byte num66 = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)1))
                            num66 = AnchiseFunction.SetBit(num66, (byte)0, true);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].MimicOutput[index4].Option.IgnoreForBlink = num66;
                        byte num67 = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 5], (byte)2))
                            num67 = AnchiseFunction.SetBit(num67, (byte)0, true);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].MimicOutput[index4].Option.IgnoreForBuzzer = num67;
                        index1 += 6;
                    }
                    byte num68 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 0], (byte)0))
                        num68 = AnchiseFunction.SetBit(num68, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].Buzzer.BeepInAlarm = num68;
                    byte num69 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 0], (byte)1))
                        num69 = AnchiseFunction.SetBit(num69, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].Buzzer.BeepInFault = num69;
                    byte num70 = 0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 0], (byte)2))
                        num70 = AnchiseFunction.SetBit(num70, (byte)0, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MimicPrg[index3].Buzzer.BeepNewLedOn = num70;
                    index1 += 2;
                }
                Offset += index1;
                // Once the conditions below are resolved, the extended sections are read exactly
                // when PrgMap, Struct, Cmd and RtMap are all at least 3. If any is below 3, the
                // innermost test requires higher versions than that, so it yields false.
                bool leggiEstesi = true;
                if (_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < (byte)3 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.StructVersion < (byte)3 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.CmdVersion < (byte)3 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < (byte)3)
                {
                    if (_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < (byte)3 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.StructVersion < (byte)4 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.CmdVersion < (byte)3 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < (byte)3)
                    {
                        if (_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < (byte)4 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.StructVersion < (byte)5 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.CmdVersion < (byte)4 || _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < (byte)4)
                            leggiEstesi = _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= (byte)4 && _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.StructVersion >= (byte)5 && _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= (byte)4 && _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= (byte)5;
                    }
                }
                if (leggiEstesi)
                {
                    // The extended sections are located by address only. They have no running
                    // offset and may be read in any order.
                    Offset = Convert.ToInt32(MappaRam.PeriodicActionPrg - MappaRam.LoopModulePrg);
                    Buffer = new byte[40];
                    Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                    index1 = 0;
                    // Five periodic actions of 8 bytes. The action index at + 4 is a 16-bit
                    // value, low byte first.
                    for (int index3 = 0; index3 < 5; ++index3)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].PeriodicAction[index3].Delay = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].PeriodicAction[index3].Period = (ushort)((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].PeriodicAction[index3].ActionIdx = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                        // Enabled is stored as 1 and Now as 2 when set; each keeps its source bit.
                        byte num71 = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 6], (byte)0))
                            num71 = AnchiseFunction.SetBit(num71, (byte)0, true);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].PeriodicAction[index3].Flag.Enabled = num71;
                        byte num72 = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 6], (byte)1))
                            num72 = AnchiseFunction.SetBit(num72, (byte)1, true);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].PeriodicAction[index3].Flag.Now = num72;
                        index1 += 8;
                    }
                    Offset = Convert.ToInt32(MappaRam.DaylightSavingItem - MappaRam.LoopModulePrg);
                    Buffer = new byte[80];
                    Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                    index1 = 0;
                    // Ten 8-byte daylight-saving items are read in pairs, two per pass. Positions
                    // are computed from index3 alone, so the item at index k starts at k × 8. For
                    // example, item 3 is at byte 24, and its signed 16-bit offset is at byte 28.
                    for (int index3 = 0; index3 < 5; ++index3)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].DaylightSavingItem[index3 * 2].DateTime = (uint)Buffer[3 + index3 * 2 * 8] << 24 | (uint)Buffer[2 + index3 * 2 * 8] << 16 | (uint)Buffer[1 + index3 * 2 * 8] << 8 | (uint)Buffer[index3 * 2 * 8];
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].DaylightSavingItem[index3 * 2].Offset = (short)((uint)Buffer[4 + index3 * 2 * 8] + (uint)Buffer[5 + index3 * 2 * 8] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].DaylightSavingItem[index3 * 2 + 1].DateTime = (uint)Buffer[3 + (index3 * 2 + 1) * 8] << 24 | (uint)Buffer[2 + (index3 * 2 + 1) * 8] << 16 | (uint)Buffer[1 + (index3 * 2 + 1) * 8] << 8 | (uint)Buffer[(index3 * 2 + 1) * 8];
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].DaylightSavingItem[index3 * 2 + 1].Offset = (short)((uint)Buffer[4 + (index3 * 2 + 1) * 8] + (uint)Buffer[5 + (index3 * 2 + 1) * 8] * 256U);
                        index1 += 8;
                    }
                    Offset = Convert.ToInt32(MappaRam.DNSServer - MappaRam.LoopModulePrg);
                    Buffer = new byte[4];
                    Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                    index1 = 0;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].MyDNS = Convert.ToInt32(Convert.ToByte(Buffer[index1 + 3]) << 24 | Convert.ToInt32(Buffer[index1 + 2]) << 16 | Convert.ToInt32(Buffer[index1 + 1]) << 8 | Convert.ToInt32(Buffer[index1]));
                    Offset = Convert.ToInt32(MappaRam.CloudPrg - MappaRam.LoopModulePrg);
                    // 287 bytes are decoded (16 key bytes, enrolled, flags, 32, 200, 32, a 16-bit
                    // delay and three bytes), and 290 are copied.
                    Buffer = new byte[290];
                    Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                    index1 = 0;
                    for (int index3 = 0; index3 < 16; ++index3)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.AES_Key[index3] = Buffer[index1 + index3];
                    }
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.Enrolled = (byte)0;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.Enrolled = Buffer[index1 + 16];
                    index1 += 17;
                    // These four flags are cleared before decoding, because the following lines
                    // only set bit 0.
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.Ethernet = (byte)0;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.GetTime = (byte)0;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.SIM = (byte)0;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.BackupPorts = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)0))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.Ethernet = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.Ethernet, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)1))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.SIM = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.SIM, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)2))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.GetTime = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.GetTime, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1], (byte)3))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.BackupPorts = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.Flags.BackupPorts, (byte)0, true);
                    ++index1;
                    for (int index3 = 0; index3 < 32; ++index3)
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.EvtToCloud[index3] = Buffer[index1 + index3];
                    index1 += 32;
                    for (int index3 = 0; index3 < 200; ++index3)
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.SoftwareData[index3] = Buffer[index1 + index3];
                    index1 += 200;
                    for (int index3 = 0; index3 < 32; ++index3)
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.TimeZone[index3] = Buffer[index1 + index3];
                    index1 += 32;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.FailureDelay = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    index1 += 2;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.KeepAliveTimeout = Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.TimeArea = Buffer[index1 + 1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CloudParametersPrgCOMPACT.TimeRegion = Buffer[index1 + 2];
                    Offset = Convert.ToInt32(MappaRam.CCOMModulePrg - MappaRam.LoopModulePrg);
                    // 44-byte communication block: 4 service bytes, 8 evacuation bytes, 5 ESPA
                    // 4.4.4 bytes, 3 bytes for two services, a 16-bit mask, 2 skipped bytes and a
                    // 20-byte Ethernet record.
                    Buffer = new byte[44];
                    Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                    index1 = 0;
                    for (int index3 = 0; index3 < 4; ++index3)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Service[index3] = Buffer[index1 + index3];
                    }
                    index1 += 4;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.EvacPrg.Address.IP = Convert.ToUInt32((uint)Buffer[index1 + 3] << 24 | (uint)Buffer[index1 + 2] << 16 | (uint)Buffer[index1 + 1] << 8 | (uint)Buffer[index1]);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.EvacPrg.Port = (ushort)((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.EvacPrg.Type = Buffer[index1 + 6];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.EvacPrg.ZoneNumber = Buffer[index1 + 7];
                    index1 += 8;
                    // Both addresses are single bytes stored as decimal text. For example, byte 7
                    // becomes "7".
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.MyAddress = Convert.ToString(Buffer[index1]);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.PagerAddress = Convert.ToString(Buffer[index1 + 1]);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.BitRate = Convert.ToByte(Buffer[index1 + 2]);
                    // Every serial flag is cleared first, then set from its bit, so the result
                    // depends only on the image.
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.IsMaster = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)0))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.IsMaster = (byte)1;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.TBD = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)1))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.TBD = (byte)1;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.DataBit = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)2))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.DataBit = (byte)1;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.Stop = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)3))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.Stop = (byte)1;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.HandShake = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)4))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.HandShake = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.HandShake, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)5))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.HandShake = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.HandShake, (byte)1, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.Parity = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)6))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.Parity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.Parity, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 3], (byte)7))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.Parity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Flag.Parity, (byte)1, true);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 4], (byte)0))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = (byte)1;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 4], (byte)1))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = (byte)1;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 4], (byte)2))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = (byte)1;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.AppendPointAddress = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 4], (byte)3))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.AppendPointAddress = (byte)1;
                    // SupervisionType packs bits 6–7 into a 0–3 value.
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.SupervisionType = (byte)0;
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 4], (byte)6))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.SupervisionType, (byte)0, true);
                    if (AnchiseFunction.IsBitSet(Buffer[index1 + 4], (byte)7))
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Espa444.Option.SupervisionType, (byte)1, true);
                    index1 += 5;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.WWO_Prg.Dummy = Convert.ToByte(Buffer[index1]);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.LogService_Prg.Format = Convert.ToByte(Buffer[index1 + 1]);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.LogService_Prg.Rts = Convert.ToByte(Buffer[index1 + 2]);
                    index1 += 3;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.Smart485InPrg.AddressMask = (ushort)((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    index1 += 2;
                    // Two bytes after the address mask are not read.
                    index1 += 2;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.EthernetPrg.ip = (((uint)Buffer[index1 + 3] * 256U + (uint)Buffer[index1 + 2]) * 256U + (uint)Buffer[index1 + 1]) * 256U + (uint)Buffer[index1];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.EthernetPrg.netmask = (((uint)Buffer[index1 + 7] * 256U + (uint)Buffer[index1 + 6]) * 256U + (uint)Buffer[index1 + 5]) * 256U + (uint)Buffer[index1 + 4];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.EthernetPrg.gateway = (((uint)Buffer[index1 + 11] * 256U + (uint)Buffer[index1 + 10]) * 256U + (uint)Buffer[index1 + 9]) * 256U + (uint)Buffer[index1 + 8];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.EthernetPrg.dns = (((uint)Buffer[index1 + 15] * 256U + (uint)Buffer[index1 + 14]) * 256U + (uint)Buffer[index1 + 13]) * 256U + (uint)Buffer[index1 + 12];
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.EthernetPrg.com_port = Convert.ToUInt16((uint)Buffer[index1 + 16] + (uint)Buffer[index1 + 17] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.ComServices.EthernetPrg.web_port = Convert.ToUInt16((uint)Buffer[index1 + 18] + (uint)Buffer[index1 + 19] * 256U);
                    Offset = Convert.ToInt32(MappaRam.CCOMLocalPrg - MappaRam.LoopModulePrg);
                    // 2 + 256 × 4 + 4 + 15 × 20 = 1330 bytes are decoded, and 1332 are copied.
                    Buffer = new byte[1332];
                    Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                    index1 = 0;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.Presence = Convert.ToByte(Buffer[index1]);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.Dummy = Convert.ToByte(Buffer[index1 + 1]);
                    index1 += 2;
                    for (int index3 = 0; index3 < 256; ++index3)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].EvacGroups = Convert.ToUInt16((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                        // Each evacuation zone packs four 2-bit message selections into one byte:
                        // bits 0–1, 2–3, 4–5 and 6–7, each giving a 0–3 value.
                        byte num74 = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 2], (byte)0))
                            num74 = AnchiseFunction.SetBit(num74, (byte)0, true);
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 2], (byte)1))
                            num74 = AnchiseFunction.SetBit(num74, (byte)1, true);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].Message.MsgForStdby = num74;
                        byte num75 = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 2], (byte)2))
                            num75 = AnchiseFunction.SetBit(num75, (byte)0, true);
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 2], (byte)3))
                            num75 = AnchiseFunction.SetBit(num75, (byte)1, true);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].Message.MsgForAlert = num75;
                        byte num76 = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 2], (byte)4))
                            num76 = AnchiseFunction.SetBit(num76, (byte)0, true);
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 2], (byte)5))
                            num76 = AnchiseFunction.SetBit(num76, (byte)1, true);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].Message.MsgForPreActive = num76;
                        byte num77 = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 2], (byte)6))
                            num77 = AnchiseFunction.SetBit(num77, (byte)0, true);
                        if (AnchiseFunction.IsBitSet(Buffer[index1 + 2], (byte)7))
                            num77 = AnchiseFunction.SetBit(num77, (byte)1, true);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].Message.MsgForActive = num77;
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index3].Flag.Silenceble = Convert.ToByte(Buffer[index1 + 3]);
                        index1 += 4;
                    }
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = Convert.ToUInt16((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy = Convert.ToUInt16((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                    index1 += 4;
                    for (int index3 = 0; index3 < 15; ++index3)
                    {
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].SilenceInGroups = Convert.ToUInt16((uint)Buffer[index1] + (uint)Buffer[index1 + 1] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].OffDIalerInGroups = Convert.ToUInt16((uint)Buffer[index1 + 2] + (uint)Buffer[index1 + 3] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].ResetInGroups = Convert.ToUInt16((uint)Buffer[index1 + 4] + (uint)Buffer[index1 + 5] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].TestDialerInGroups = Convert.ToUInt16((uint)Buffer[index1 + 6] + (uint)Buffer[index1 + 7] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].ExtinguishmentOutGroups = Convert.ToUInt16((uint)Buffer[index1 + 8] + (uint)Buffer[index1 + 9] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].SilenceOutGroups = Convert.ToUInt16((uint)Buffer[index1 + 10] + (uint)Buffer[index1 + 11] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].OffDialerOutGroups = Convert.ToUInt16((uint)Buffer[index1 + 12] + (uint)Buffer[index1 + 13] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].DialerOnOutGroups = Convert.ToUInt16((uint)Buffer[index1 + 14] + (uint)Buffer[index1 + 15] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].FaultOutGroups = Convert.ToUInt16((uint)Buffer[index1 + 16] + (uint)Buffer[index1 + 17] * 256U);
                        _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[index3].ResetOutGroups = Convert.ToUInt16((uint)Buffer[index1 + 18] + (uint)Buffer[index1 + 19] * 256U);
                        index1 += 20;
                    }
                    // The checksum is read big-endian, as are the Hornet serial number and bit
                    // rate. For example, bytes 0, 0, 1, 0 give 256.
                    Offset = Convert.ToInt32(MappaRam.Checksum - MappaRam.LoopModulePrg);
                    Buffer = new byte[4];
                    Array.Copy((Array)LongBuffer, Offset, (Array)Buffer, 0, Buffer.Length);
                    index1 = 0;
                    _Ram_Globale.LanCluster[(int)Cluster].Nodo[(int)Panel].Checksum = Convert.ToUInt32(((Convert.ToUInt32(Buffer[index1]) * 256U + (uint)Buffer[index1 + 1]) * 256U + (uint)Buffer[index1 + 2]) * 256U) + (uint)Buffer[index1 + 3];
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
