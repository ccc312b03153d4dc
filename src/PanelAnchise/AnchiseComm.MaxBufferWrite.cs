/*
 * Serializes one panel's whole configuration, read from _Ram_Globale.LanCluster[Cluster] (mostly
 * Nodo[Panel], plus NetworkPrg[Panel] for the network block), into a flat byte image and copies
 * that image to the start of LongBuffer. The layout has two variants, chosen once by
 * IsNewCommonLine from the panel's FirmaRom and model: the newer one uses a 700000-byte image,
 * 50-byte common lines and the *_NEW struct sizes, while the older uses 600000 bytes and 48-byte
 * lines. Each section starts at a fixed offset, a MappaRam address minus MappaRam.LoopModulePrg,
 * so the image begins at the loop-module area and no section depends on where the previous one
 * stopped. Within a section a running index moves field by field, and module records are
 * re-aligned to base + stride × (n + 1) after each one. Most 16-bit values are stored low byte
 * first, labels go through ScriviStringa, and flags are set bit by bit on the zero-filled image,
 * so any byte the code does not write stays zero.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.CodeDom;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        //'Scrivi nel buffer tutto quello riguardante ARAM del panello, che poi si scrivera'
        //'in flash su client o su server che sia.
        public void ScriviToBufferMax(ref Tag_RAM_Globale _Ram_Globale, byte Cluster, byte Panel, ref Byte[] LongBuffer)
        {
            // An exception anywhere in this body, such as an index past the end of FlashBuf or a
            // Convert.ToByte overflow, goes on to the caller, as in ScriviToBufferCompact. Because
            // the copy into LongBuffer is the last step, a failure part-way leaves LongBuffer
            // exactly as the caller passed it.
            try
            {
                // IsNewCommonLine fixes the layout for the whole call from
                // Repeater[0].Panel.FirmaRom and MODELLO. Every later branch on _PrtTipo2 has to
                // agree with it: the image size, the common-line width, the module strides, the
                // group record length and the PSU padding. For that reason it is computed once
                // here and also passed down to ScriviDevice and ScriviCommonLine.
                var _PrtTipo2 = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO);
                // A new array is zero-filled, and the flag code below relies on that: bits are
                // only ever set, never cleared, so a flag whose source bit is clear stays 0 and
                // every gap or unused byte in a record stays 0. The image is 700000 bytes for the
                // new layout and 600000 for the old. LongBuffer must be at least this long,
                // because the whole image is copied into it at index 0 at the end.
                Byte[] FlashBuf = _PrtTipo2 ? new byte[700000] : new byte[600000];
                //********************************************************************************************************

                //****** SCRIVI PARAMETRI LOOP A BUFFER RAM ECC....*************
                int idx = 0, j = 0;
                byte Appo;
                //'Scrittura Parametri delle Schede di Loop
                for (byte i = 0; i < 8; i++)
                {
                    // Each of the 8 loop boards starts at j, which the outer loop keeps at a
                    // multiple of the board stride (LOOPMODULESTRUCT_SIZE, or its _NEW form). The
                    // board header is 10 bytes: the serial number at +0..+3, the enrolled byte at
                    // +6 and the two resistance thresholds at +8 and +9. Bytes +4, +5 and +7 are
                    // never written, so they stay zero.
                    Byte[] appo = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref appo, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].BoardCfg.SerialNumber);
                    // The four serial bytes are copied to board +0..+3 in the order
                    // AddressUiToByte places them in appo.
                    for (byte k = 0; k < appo.Length; k++)
                        FlashBuf[j + k] = appo[k];
                    // The enrolled byte is stored at j + 6 before j moves, so its offset is
                    // relative to the board start; j += 8 then jumps to the threshold bytes.
                    FlashBuf[j + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled;
                    j += 8;
                    // Both resistance thresholds are single bytes, at board +8 and board +9.
                    FlashBuf[j] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].ResistenceThreshold1;
                    FlashBuf[j + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].ResistenceThreshold2;
                    // j is now board start + 10, where the first loop's data begins; the constant
                    // 10 in the PRAESIDIA offset formula below stands for this same header.
                    j += 2;


                    //'Info sui singoli loop


                    for (byte l = 0; l < 2; l++)
                    {
                        //'Scrittura parametro loop "EnableProgLoop"
                        ScriviDevice(ref _Ram_Globale, ref FlashBuf, ref j, 0, 0, 241, i, l, Cluster, Panel, _PrtTipo2);
                        //'Nome loop
                        ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].Label, ref FlashBuf, j);
                        // ScriviDevice takes j by reference, so how far it advances j decides
                        // where the label lands. ScriviStringa receives j by value and cannot move
                        // it, which is why the 20-byte label field is skipped by hand here.
                        j += 20;
                        //'Type loop
                        FlashBuf[j] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].Type;
                        // Type takes one byte; j now points at the loop flags byte, which is built
                        // in place.
                        j += 1;

                        //'Loop Flags
                        byte bitset = 0x00;
                        // Each LoopFlags field is read as a one-bit value: bit 0 of the source is
                        // tested and, if set, the matching bit of the byte at j is set. The
                        // mapping is EvalDirty→0, SkipNotEnrolled→1, DoppioDriving→2,
                        // ReCheckLoop→3, Wires→4 and Enrolled→5, while bits 6 and 7 stay zero.
                        // Because the image starts zeroed, a clear source leaves its bit 0.
                        // Example: EvalDirty = 1 and Wires = 1 give 0x11.
                        bitset = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].LoopFlags.EvalDirty;
                        if (AnchiseFunction.IsBitSet(bitset, 0)) FlashBuf[j] = AnchiseFunction.SetBit(FlashBuf[j], 0, true);
                        bitset = 0;
                        bitset = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].LoopFlags.SkipNotEnrolled;
                        if (AnchiseFunction.IsBitSet(bitset, 0)) FlashBuf[j] = AnchiseFunction.SetBit(FlashBuf[j], 1, true);
                        bitset = 0;
                        bitset = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].LoopFlags.DoppioDriving;
                        if (AnchiseFunction.IsBitSet(bitset, 0)) FlashBuf[j] = AnchiseFunction.SetBit(FlashBuf[j], 2, true);
                        bitset = 0;
                        bitset = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].LoopFlags.ReCheckLoop;
                        if (AnchiseFunction.IsBitSet(bitset, 0)) FlashBuf[j] = AnchiseFunction.SetBit(FlashBuf[j], 3, true);
                        bitset = 0;
                        bitset = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].LoopFlags.Wires;
                        if (AnchiseFunction.IsBitSet(bitset, 0)) FlashBuf[j] = AnchiseFunction.SetBit(FlashBuf[j], 4, true);
                        bitset = 0;
                        bitset = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].LoopFlags.Enrolled;
                        if (AnchiseFunction.IsBitSet(bitset, 0)) FlashBuf[j] = AnchiseFunction.SetBit(FlashBuf[j], 5, true);
                        bitset = 0;

                        // MaxNumLedOn and MaxNumRemoteOn sit right after the flags byte, at j+1
                        // and j+2; j += 3 then steps over the flags byte and both counts together.
                        FlashBuf[j + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].MaxNumLedOn;
                        FlashBuf[j + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].MaxNumRemoteOn;
                        j += 3;
                        // InimPhy timings are stored as 16-bit little-endian pairs: % 0x100 gives
                        // the low byte and / 0x100 the high byte. For TH1 = 0x1234 (4660) the
                        // bytes are 0x34 then 0x12. The (byte) cast keeps only the low 8 bits in
                        // the default unchecked context, so above 65535 the high byte wraps: 70000
                        // / 256 = 273 is stored as 17.
                        FlashBuf[j] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TH1 % 0x100);
                        FlashBuf[j + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TH1 / 0x100);
                        FlashBuf[j + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TH0 % 0x100);
                        FlashBuf[j + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TH0 / 0x100);
                        FlashBuf[j + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TL1 % 0x100);
                        FlashBuf[j + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TL1 / 0x100);
                        FlashBuf[j + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TL0 % 0x100);
                        FlashBuf[j + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TL0 / 0x100);
                        FlashBuf[j + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.THI % 0x100);
                        FlashBuf[j + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.THI / 0x100);
                        FlashBuf[j + 10] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TD % 0x100);
                        FlashBuf[j + 11] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TD / 0x100);
                        FlashBuf[j + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TP % 0x100);
                        FlashBuf[j + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TP / 0x100);
                        FlashBuf[j + 14] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TA % 0x100);
                        FlashBuf[j + 15] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TA / 0x100);
                        FlashBuf[j + 16] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TR % 0x100);
                        FlashBuf[j + 17] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.TR / 0x100);
                        FlashBuf[j + 18] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.Vp % 0x100);
                        FlashBuf[j + 19] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.Vp / 0x100);
                        // After ten 16-bit timings (TH1, TH0, TL1, TL0, THI, TD, TP, TA, TR, Vp)
                        // at +0..+19 come three single-byte voltages at +20..+22.
                        FlashBuf[j + 20] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.VHighQuiet;
                        FlashBuf[j + 21] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.VHighAlarm;
                        FlashBuf[j + 22] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].InimPhy.VLow;
                        // The Talmenex block takes 24 bytes, but only 23 are written, so its last
                        // byte stays zero.
                        j += 24;

                        // The ApolloPhy block starts right after the 24-byte InimPhy block. It
                        // holds ten 16-bit little-endian fields (TI, TP, TN, T1, T0, TW, TR, TEX,
                        // Vp, V2p) at +0..+19, followed by VHigh and VLow as single bytes at +20
                        // and +21, exactly 22 bytes.
                        FlashBuf[j] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TI % 0x100);
                        FlashBuf[j + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TI / 0x100);
                        FlashBuf[j + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TP % 0x100);
                        FlashBuf[j + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TP / 0x100);
                        FlashBuf[j + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TN % 0x100);
                        FlashBuf[j + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TN / 0x100);
                        FlashBuf[j + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.T1 % 0x100);
                        FlashBuf[j + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.T1 / 0x100);
                        FlashBuf[j + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.T0 % 0x100);
                        FlashBuf[j + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.T0 / 0x100);
                        FlashBuf[j + 10] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TW % 0x100);
                        FlashBuf[j + 11] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TW / 0x100);
                        FlashBuf[j + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TR % 0x100);
                        FlashBuf[j + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TR / 0x100);
                        FlashBuf[j + 14] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TEX % 0x100);
                        FlashBuf[j + 15] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.TEX / 0x100);
                        FlashBuf[j + 16] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.Vp % 0x100);
                        FlashBuf[j + 17] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.Vp / 0x100);
                        FlashBuf[j + 18] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.V2p % 0x100);
                        FlashBuf[j + 19] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.V2p / 0x100);
                        FlashBuf[j + 20] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.VHigh;
                        FlashBuf[j + 21] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ApolloPhy.VLow;
                        // j now points at the ArgusPhy block, the last data written for this loop.
                        j += 22;

                        // ArgusPhy writes eleven 16-bit fields (TH1, TH0, TL1, TL0, THI, TD, TM,
                        // TS, TRES, TRESH, Vp) at +0..+21 and three single bytes at +22..+24, 25
                        // bytes in all. j is not advanced past them. The position of the next loop
                        // is recomputed from the struct sizes below rather than from how far j has
                        // moved, so the size of this block does not shift anything after it.
                        FlashBuf[j] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TH1 % 0x100);
                        FlashBuf[j + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TH1 / 0x100);
                        FlashBuf[j + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TH0 % 0x100);
                        FlashBuf[j + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TH0 / 0x100);
                        FlashBuf[j + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TL1 % 0x100);
                        FlashBuf[j + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TL1 / 0x100);
                        FlashBuf[j + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TL0 % 0x100);
                        FlashBuf[j + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TL0 / 0x100);
                        FlashBuf[j + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.THI % 0x100);
                        FlashBuf[j + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.THI / 0x100);
                        FlashBuf[j + 10] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TD % 0x100);
                        FlashBuf[j + 11] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TD / 0x100);
                        FlashBuf[j + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TM % 0x100);
                        FlashBuf[j + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TM / 0x100);
                        FlashBuf[j + 14] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TS % 0x100);
                        FlashBuf[j + 15] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TS / 0x100);
                        FlashBuf[j + 16] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TRES % 0x100);
                        FlashBuf[j + 17] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TRES / 0x100);
                        FlashBuf[j + 18] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TRESH % 0x100);
                        FlashBuf[j + 19] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.TRESH / 0x100);
                        FlashBuf[j + 20] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.Vp % 0x100);
                        FlashBuf[j + 21] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.Vp / 0x100);
                        FlashBuf[j + 22] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.VHighQuiet;
                        FlashBuf[j + 23] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.VHighAlarm;
                        FlashBuf[j + 24] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].ArgusPhy.VLow;



                        //'/* I due loop per scheda non sono posizionati con la struttura loop */
                        //'/* di 29KB circa all'inizio della struttura loop in ram...   */
                        //'/* come dopo e' stato fatto con gli altri loop,        */
                        //'/* questo poiche i parametri di sensibilita'dei due   */
                        //'/* loop della scheda sono in comune...          */

                        //'Questo e'stato fatto per non perdere parametri LOOP
                        //'che saranno usati dal firmware

                        if ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") | (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA"))
                        {
                            // For PRAESIDIA and PRAESIDIA-ULTRA, j is rebuilt from the board base:
                            // board i starts at i × board stride, its 10-byte header comes first,
                            // and loop l+1 starts one loop stride further per loop. Example with
                            // the old sizes, i = 2 and l = 0: j = 2 × LOOPMODULESTRUCT_SIZE + 10 +
                            // LOOPMSTRUCT_SIZE, the start of board 2's second loop. The | on two
                            // bools evaluates both comparisons and acts as a logical OR.
                            j = AnchiseGeneral.LOOPMODULESTRUCT_SIZE * i;
                            // The old-layout board stride is always assigned first and is then
                            // overwritten by the _NEW stride when the newer layout is active.
                            if (_PrtTipo2) j = AnchiseGeneral.LOOPMODULESTRUCT_SIZE_NEW * i;
                            // On the pass for the first loop, this places j at the second loop's
                            // start. On the second pass the value computed here is discarded,
                            // because once both loops are done the board loop resets j to the
                            // start of the next board.
                            if (!_PrtTipo2)
                            {
                                j += (10 + ((l + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE));
                            }
                            else
                            {
                                j += (10 + ((l + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE_NEW));
                            }
                        }
                        else
                        {
                            j = (l + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE;
                            if (_PrtTipo2) j = (l + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE_NEW;
                        }
                    }

                    //'Prosegue la solita danza da 29KB per schede loop...
                    if (!_PrtTipo2) j = AnchiseGeneral.LOOPMODULESTRUCT_SIZE * (i + 1); else j = AnchiseGeneral.LOOPMODULESTRUCT_SIZE_NEW * (i + 1);

                }//'Chiude scheda loop


                //'STRUTTURE VARIE NON VINCOLATE AL SISTEMA
                //'Codes
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI AI CODES
                idx = Convert.ToInt32(MappaRam.Codes - MappaRam.LoopModulePrg);

                // 100 code records of 26 bytes each (a 20-byte label, five digit bytes and one
                // level byte) are laid out back to back from the Codes offset. Only CodeOfCode[0]
                // is written. idx is set from the MappaRam difference, so this section does not
                // depend on where the loop boards ended.
                for (int cc = 0; cc < 100; cc++)
                {
                    // ScriviStringa receives idx by value and cannot move it, so every label write
                    // in this method is followed by an explicit idx += 20 (50 for custom labels).
                    // The label field therefore keeps its full width even when a label is short or
                    // empty.
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[cc].Label, ref FlashBuf, idx);

                    // idx += 20 moves past the label; the five digits then occupy +0..+4.
                    idx += 20;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[cc].Digit[0];
                    FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[cc].Digit[1];
                    FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[cc].Digit[2];
                    FlashBuf[idx + 3] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[cc].Digit[3];
                    FlashBuf[idx + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[cc].Digit[4];
                    // Level sits at +5, so each code record ends six bytes after its label.
                    FlashBuf[idx + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[cc].Level;
                    // Code cc starts 26 × cc bytes after the Codes offset, so code 99 starts at
                    // +2574 and the section ends at +2600.
                    idx += 6;
                }
                //'Zone
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A ZONED
                idx = Convert.ToInt32(MappaRam.ZonePrg - MappaRam.LoopModulePrg);

                // 1000 zone records of 26 bytes each. After the 20-byte label come PreAlarmTime
                // and RecognizeTime as 16-bit little-endian pairs at +0..+3, a flags byte at +4
                // and a shared ClearAir/bypass byte at +5.
                for (int zc = 0; zc < 1000; zc++)
                {
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].Label, ref FlashBuf, idx);
                    idx += 20;
                    FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].PreAlarmTime % 0x100);
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].PreAlarmTime / 0x100);
                    FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].RecognizeTime % 0x100);
                    FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].RecognizeTime / 0x100);
                    // Zone flags: TwoPrealarmForceAlarm goes to bit 0 and CorrelationTypeB to bit
                    // 1 of the byte at +4, each taken from bit 0 of its source field.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].Flags.TwoPrealarmForceAlarm, 0)) FlashBuf[idx + 4] = AnchiseFunction.SetBit(FlashBuf[idx + 4], 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].Flags.CorrelationTypeB, 0)) FlashBuf[idx + 4] = AnchiseFunction.SetBit(FlashBuf[idx + 4], 1, true);

                    // ClearAir is written whole first, then the bypass bits are set on top, so the
                    // byte carries both: BypassZone bit n lands at bit n+2. Example: ClearAir 0x01
                    // with BypassZone 0x05 gives 0x01 | 0x04 | 0x10 = 0x15. Writing ClearAir after
                    // the bypass bits would erase them, and any of bits 2–7 already set in
                    // ClearAir stays set whatever BypassZone holds.
                    FlashBuf[idx + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].ClearAir;

                    //'BYPASS
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].BypassZone, 0)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 2, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].BypassZone, 1)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 3, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].BypassZone, 2)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 4, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].BypassZone, 3)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 5, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].BypassZone, 4)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 6, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[zc].BypassZone, 5)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 7, true);
                    // Zone zc starts 26 × zc bytes after ZonePrg, so zone 999 begins at +25974 and
                    // the section ends at +26000.
                    idx += 6;


                }
                //'Timer
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A TIMERD
                idx = Convert.ToInt32(MappaRam.TimerPrg - MappaRam.LoopModulePrg);

                // 32 timer records of 38 bytes (a 20-byte label plus 18). Two time bands of start
                // hour, start minute, stop hour and stop minute fill +0..+7, then day, month and
                // year sit at +8..+10. The weekday mask is at +11 and a second mask byte at +12,
                // +13 stays zero, and the start and stop action IDs are 16-bit pairs at +14..+17.
                for (int tmr = 0; tmr < 32; tmr++)
                {
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Label, ref FlashBuf, idx);
                    idx += 20;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Fascia1.OraStart;
                    FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Fascia1.MinStart;
                    FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Fascia1.OraStop;
                    FlashBuf[idx + 3] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Fascia1.MinStop;
                    FlashBuf[idx + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Fascia2.OraStart;
                    FlashBuf[idx + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Fascia2.MinStart;
                    FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Fascia2.OraStop;
                    FlashBuf[idx + 7] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Fascia2.MinStop;
                    FlashBuf[idx + 8] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Day;
                    FlashBuf[idx + 9] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Month;
                    FlashBuf[idx + 10] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].Year;

                    //'DAY OF WEEK MASK
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].DayOfWeek.Domenica, 0)) FlashBuf[idx + 11] = AnchiseFunction.SetBit(FlashBuf[idx + 11], 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].DayOfWeek.Lunedi, 1)) FlashBuf[idx + 11] = AnchiseFunction.SetBit(FlashBuf[idx + 11], 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].DayOfWeek.Martedi, 2)) FlashBuf[idx + 11] = AnchiseFunction.SetBit(FlashBuf[idx + 11], 2, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].DayOfWeek.Mercoledi, 3)) FlashBuf[idx + 11] = AnchiseFunction.SetBit(FlashBuf[idx + 11], 3, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].DayOfWeek.Giovedi, 4)) FlashBuf[idx + 11] = AnchiseFunction.SetBit(FlashBuf[idx + 11], 4, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].DayOfWeek.Venerdi, 5)) FlashBuf[idx + 11] = AnchiseFunction.SetBit(FlashBuf[idx + 11], 5, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].DayOfWeek.Sabato, 6)) FlashBuf[idx + 11] = AnchiseFunction.SetBit(FlashBuf[idx + 11], 6, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].DayOfWeek.Festivi, 7)) FlashBuf[idx + 11] = AnchiseFunction.SetBit(FlashBuf[idx + 11], 7, true);
                    // The byte at +12 takes NoFestivo at bit 0 and Enabled at bit 7, both read
                    // from bit 0 of their fields; bits 1–6 stay zero.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].DayOfWeek.NoFestivo, 0)) FlashBuf[idx + 12] = AnchiseFunction.SetBit(FlashBuf[idx + 12], 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].DayOfWeek.Enabled, 0)) FlashBuf[idx + 12] = AnchiseFunction.SetBit(FlashBuf[idx + 12], 7, true);

                    // +13 is skipped, so the two action IDs start at +14, low byte first.
                    FlashBuf[idx + 14] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].StartActionId % 0x100);
                    FlashBuf[idx + 15] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].StartActionId / 0x100);
                    FlashBuf[idx + 16] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].StopActionId % 0x100);
                    FlashBuf[idx + 17] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[tmr].StopActionId / 0x100);

                    // With the 20-byte label the timer stride is 38 bytes, so timer 31 starts 31 ×
                    // 38 = 1178 bytes after TimerPrg and the section ends at +1216.
                    idx += 18;


                }
                //'FestiveDay
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A FESTIVEDAY
                idx = Convert.ToInt32(MappaRam.FestivePrg - MappaRam.LoopModulePrg);

                // 15 holiday records of 25 bytes: the label, then day, month and year, a weekday
                // mask at +3 and Endurance at +4. In the mask, Domenica→0 through Sabato→6, each
                // tested at its own bit number as in the timers, and bit 7 stays unused.
                for (int fst = 0; fst < 15; fst++)
                {
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].Label, ref FlashBuf, idx);
                    idx += 20;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].Day;
                    FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].Month;
                    FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].Year;

                    //'Day Masks
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].DayOfWeek.Domenica, 0)) FlashBuf[idx + 3] = AnchiseFunction.SetBit(FlashBuf[idx + 3], 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].DayOfWeek.Lunedi, 1)) FlashBuf[idx + 3] = AnchiseFunction.SetBit(FlashBuf[idx + 3], 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].DayOfWeek.Martedi, 2)) FlashBuf[idx + 3] = AnchiseFunction.SetBit(FlashBuf[idx + 3], 2, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].DayOfWeek.Mercoledi, 3)) FlashBuf[idx + 3] = AnchiseFunction.SetBit(FlashBuf[idx + 3], 3, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].DayOfWeek.Giovedi, 4)) FlashBuf[idx + 3] = AnchiseFunction.SetBit(FlashBuf[idx + 3], 4, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].DayOfWeek.Venerdi, 5)) FlashBuf[idx + 3] = AnchiseFunction.SetBit(FlashBuf[idx + 3], 5, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].DayOfWeek.Sabato, 6)) FlashBuf[idx + 3] = AnchiseFunction.SetBit(FlashBuf[idx + 3], 6, true);

                    FlashBuf[idx + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[fst].Endurance;

                    // Holiday records are packed at 25 bytes, so the 15 of them take 375 bytes.
                    idx += 5;


                }
                //'Moduli NAC
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A NACMODULEPRG
                idx = Convert.ToInt32(MappaRam.NacModulePrg - MappaRam.LoopModulePrg);

                // 16 NAC module records, each at NacModulePrg offset + n × NACMODULESTRUCT_SIZE
                // (or _NEW). Four NacPrg lines follow the 10-byte header, each a 48- or 50-byte
                // common line plus five 16-bit thresholds, and then four 4-byte patterns. In the
                // old layout that is 10 + 4 × 58 + 16 = 258 bytes, and everything from there up to
                // the next stride stays zero.
                for (int md = 0; md < 16; md++)
                {
                    Byte[] appo = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref appo, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[md].BoardCfg.SerialNumber);
                    for (byte j2 = 0; j2 < appo.Length; j2++)
                        FlashBuf[idx + j2] = appo[j2];
                    // The enrolled byte is written only when Arbitraggio is 0; otherwise +6 keeps
                    // the zero the image was created with.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[md].Arbitraggio == 0)
                    {
                        FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[md].BoardCfg.BoardCfg_Flags.Enrolled; ;
                    }
                    // idx += 8 reaches CanChannel at record +8; +9 is left zero and idx += 2 moves
                    // to the first line at +10.
                    idx += 8;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[md].CanChannel;
                    idx += 2;

                    for (int safeti = 0; safeti < 4; safeti++)
                    {
                        //'CommonLine
                        ScriviCommonLine(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[md].NacPrg[safeti].CommonLinePrg, ref FlashBuf, idx, _PrtTipo2);
                        // ScriviCommonLine gets idx by value, so idx is advanced here by the
                        // common-line width of the active layout: 48 bytes in the old one and 50
                        // in the new. This advance and the width ScriviCommonLine uses for the
                        // same _PrtTipo2 have to agree, because the thresholds are placed right
                        // after it.
                        if (!_PrtTipo2) idx += 48; else idx += 50;

                        //'Threshold
                        for (int g = 0; g < 5; g++)
                        {
                            // Threshold g is a 16-bit little-endian pair at idx + 2g, so g = 3
                            // lands at +6/+7; idx += 10 then moves past all five.
                            FlashBuf[idx + g * 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[md].NacPrg[safeti].Threshold[g] % 0x100);
                            FlashBuf[idx + g * 2 + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[md].NacPrg[safeti].Threshold[g] / 0x100);
                        }
                        idx += 10;
                    }

                    //'Pattern
                    for (int p = 0; p < 4; p++)
                    {
                        // Each pattern is 4 bytes: NacPattern as a 16-bit pair, Length at +2, and
                        // +3 left zero.
                        FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[md].Pattern[p].NacPattern % 0x100);
                        FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[md].Pattern[p].NacPattern / 0x100);
                        FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[md].Pattern[p].Length;
                        idx += 4;
                    }

                    //'Calcolo Indirizzo scheda NAC Successiva
                    if (!_PrtTipo2) idx = Convert.ToInt32(MappaRam.NacModulePrg - MappaRam.LoopModulePrg) + (AnchiseGeneral.NACMODULESTRUCT_SIZE * (md + 1)); else idx = Convert.ToInt32(MappaRam.NacModulePrg - MappaRam.LoopModulePrg) + (AnchiseGeneral.NACMODULESTRUCT_SIZE_NEW * (md + 1));
                }
                //'Moduli PSU
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A PSUMODULEPRG
                idx = Convert.ToInt32(MappaRam.PSUModulePrg - MappaRam.LoopModulePrg);

                // 4 PSU module records. The header and the three NacPrg lines have the same shape
                // as in the NAC section. After the patterns, the new layout inserts 2 padding
                // bytes, then MainsFaultDelay as 4 bytes, then the two fan temperatures for panels
                // that IsNewPsuModule accepts.
                for (int md = 0; md < 4; md++)
                {
                    Byte[] appo = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref appo, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].BoardCfg.SerialNumber);
                    bool paSmartPsu;
                    for (byte j2 = 0; j2 < appo.Length; j2++)
                        FlashBuf[idx + j2] = appo[j2];
                    // As with the NAC modules, the enrolled byte is written only when Arbitraggio
                    // is 0.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].Arbitraggio == 0)
                    {
                        FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].BoardCfg.BoardCfg_Flags.Enrolled; ;
                    }
                    idx += 8;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].CanChannel;
                    idx += 2;

                    for (int safeti = 0; safeti < 3; safeti++)
                    {
                        //'CommonLine
                        ScriviCommonLine(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].NacPrg[safeti].CommonLinePrg, ref FlashBuf, idx, _PrtTipo2);
                        // Three lines of common-line width plus 10 threshold bytes take 3 × 58 =
                        // 174 bytes in the old layout and 3 × 60 = 180 in the new.
                        if (!_PrtTipo2) idx += 48; else idx += 50;

                        //'Threshold
                        for (int g = 0; g < 5; g++)
                        {
                            FlashBuf[idx + g * 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].NacPrg[safeti].Threshold[g] % 0x100);
                            FlashBuf[idx + g * 2 + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].NacPrg[safeti].Threshold[g] / 0x100);
                        }
                        idx += 10;
                    }

                    //'Pattern
                    for (int p = 0; p < 4; p++)
                    {
                        FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].Pattern[p].NacPattern % 0x100);
                        FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].Pattern[p].NacPattern / 0x100);
                        FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].Pattern[p].Length;
                        idx += 4;
                    }
                    //'PadByte
                    if (_PrtTipo2) idx += 2;

                    //'MainsFaultDelay
                    FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].MainsFaultDelay >> 24);
                    // MainsFaultDelay is stored as four bytes, least significant first, built by
                    // shifting: +3 holds bits 24–31, +2 bits 16–23, +1 bits 8–15 and +0 bits 0–7.
                    // Example: 300 (0x12C) is stored as 2C 01 00 00. Each (byte) cast keeps only
                    // the low 8 bits of its shifted value.
                    FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].MainsFaultDelay >> 16);
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].MainsFaultDelay >> 8);
                    FlashBuf[idx] = (byte)_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].MainsFaultDelay;
                    idx += 4;

                    // IsNewPsuModule gets the same FirmaRom and MODELLO on every pass, so
                    // paSmartPsu has the same value for all four modules. It decides both whether
                    // the two fan-temperature bytes are written and, in the new layout, whether
                    // PSU1000MODULESTRUCT_SIZE is the stride.
                    paSmartPsu = AnchiseFunction.IsNewPsuModule(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO);
                    if (paSmartPsu)
                    {
                        // The fan temperatures sit at +0 and +1 after MainsFaultDelay. They are
                        // written whenever paSmartPsu holds, in either layout.
                        FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].FanActivationTemperature;
                        FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[md].FanRestoreTemperature;
                    }


                    //'Calcolo Indirizzo scheda PSU Successiva
                    if (!_PrtTipo2) idx = Convert.ToInt32(MappaRam.PSUModulePrg - MappaRam.LoopModulePrg) + (AnchiseGeneral.PSUMODULESTRUCT_SIZE * (md + 1)); else
                    {
                        // In the new layout the stride is PSUMODULESTRUCT_SIZE_NEW, replaced by
                        // PSU1000MODULESTRUCT_SIZE when paSmartPsu holds. The old layout uses
                        // PSUMODULESTRUCT_SIZE whatever paSmartPsu says, and the next module
                        // always starts at base + stride × (md + 1).
                        idx = Convert.ToInt32(MappaRam.PSUModulePrg - MappaRam.LoopModulePrg) + (AnchiseGeneral.PSUMODULESTRUCT_SIZE_NEW * (md + 1));
                        if (paSmartPsu)
                        {
                            idx = Convert.ToInt32(MappaRam.PSUModulePrg - MappaRam.LoopModulePrg) + (AnchiseGeneral.PSU1000MODULESTRUCT_SIZE * (md + 1));
                        }
                    }
                }


                //'Groups
                idx = Convert.ToInt32(MappaRam.GroupsPrg - MappaRam.LoopModulePrg);

                // 240 group records. Each has a 20-byte label, three 16-bit times (activation,
                // deactivation, AutoAlarmDelay) at +0..+5, a flags byte at +6 and Dimming at +7,
                // 28 bytes in all. The new layout appends EvacScenario and a second bit byte,
                // giving 30. Records are packed, so group 100 starts 2800 or 3000 bytes after
                // GroupsPrg.
                for (int gr = 0; gr < 240; gr++)
                {
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].Label, ref FlashBuf, idx);

                    idx += 20;
                    FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].activation_time % 0x100);
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].activation_time / 0x100);
                    FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].deactivation_time % 0x100);
                    FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].deactivation_time / 0x100);
                    FlashBuf[idx + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].AutoAlarmDelay % 0x100);
                    FlashBuf[idx + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].AutoAlarmDelay / 0x100);
                    // These bits are built in a local byte and stored whole rather than set in
                    // place, so bitset must start at 0 for every group; declaring it inside the
                    // loop ensures that.
                    byte bitset = 0x00;
                    //'Group Flags
                    {
                        // withBlock is only read here. Each flag comes from bit 0 of its field:
                        // HornetGroup→0, ClusterGroup→1, LampDimmer→2, force_deactivation→3,
                        // Protected→4, LampFuncTest→5, LampBattTest→6, LampRestMode→7.
                        var withBlock = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].Flags;
                        if (AnchiseFunction.IsBitSet(withBlock.HornetGroup, 0)) bitset = AnchiseFunction.SetBit(bitset, 0, true);
                        if (AnchiseFunction.IsBitSet(withBlock.ClusterGroup, 0)) bitset = AnchiseFunction.SetBit(bitset, 1, true);
                        if (AnchiseFunction.IsBitSet(withBlock.LampDimmer, 0)) bitset = AnchiseFunction.SetBit(bitset, 2, true);
                        if (AnchiseFunction.IsBitSet(withBlock.force_deactivation, 0)) bitset = AnchiseFunction.SetBit(bitset, 3, true);
                        if (AnchiseFunction.IsBitSet(withBlock.Protected, 0)) bitset = AnchiseFunction.SetBit(bitset, 4, true);
                        if (AnchiseFunction.IsBitSet(withBlock.LampFuncTest, 0)) bitset = AnchiseFunction.SetBit(bitset, 5, true);
                        if (AnchiseFunction.IsBitSet(withBlock.LampBattTest, 0)) bitset = AnchiseFunction.SetBit(bitset, 6, true);
                        if (AnchiseFunction.IsBitSet(withBlock.LampRestMode, 0)) bitset = AnchiseFunction.SetBit(bitset, 7, true);
                    }

                    // The built flags byte goes to +6 and Dimming to +7, and idx += 8 closes the
                    // old-layout record.
                    FlashBuf[idx + 6] = bitset;
                    FlashBuf[idx + 7] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].Dimming;
                    idx += 8;

                    // Only the new layout has these two extra bytes; old images keep 28-byte group
                    // records.
                    if (_PrtTipo2)
                    {
                        FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].EvacScenario;
                        // bitset is reused, so it is cleared before the second byte is built,
                        // otherwise the +6 group flags would carry into it. LogicMode bits 0 and 1
                        // go to bits 0 and 1, and DoorHolder bit 0 goes to bit 2.
                        bitset = 0x00;
                        //'LogicMode
                        {
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].LogicMode, 0)) bitset = AnchiseFunction.SetBit(bitset, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].LogicMode, 1)) bitset = AnchiseFunction.SetBit(bitset, 1, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[gr].DoorHolder, 0)) bitset = AnchiseFunction.SetBit(bitset, 2, true);
                        }

                        FlashBuf[idx + 1] = bitset;
                        // idx += 2 makes the new-layout group record 30 bytes long.
                        idx += 2;
                    }
                }//'Chiude il for sui gruppi


                //'GroupEquation
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A GroupsMatrix
                idx = Convert.ToInt32(MappaRam.GroupsMatrix - MappaRam.LoopModulePrg);

                // The 240 × 240 group matrix is written row by row, one byte per cell, 57600 bytes
                // in all. Cell (i, ff) lands at GroupsMatrix offset + i × 240 + ff, so row 2,
                // column 5 is at +485.
                for (int i = 0; i < 240; i++)
                {
                    for (int ff = 0; ff < 240; ff++)
                    {
                        FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupMatrix[i].Row[ff];
                        idx += 1;
                    }
                }
                //'Equation
                
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A EquationPrg
                idx = Convert.ToInt32(MappaRam.EquationPrg - MappaRam.LoopModulePrg);

                // j is reused as the number of equations to write. It is 256 only for a PRAESIDIA
                // panel whose FirmaRom reports PrgMapVersion, StructVersion and CmdVersion of at
                // least 4 and RtMapVersion of at least 5. Any other model, PRAESIDIA-ULTRA
                // included, gets 64.
                j = 256;
                if ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA"))
                    j = 64;
                else
                {
                    {
                        // Example: versions 4/4/4/4 fail the RtMapVersion test and give 64, while
                        // 4/4/4/5 keep 256.
                        if (!((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 4) && (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 4) && (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 4)
                                && (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 5)))
                        {
                            j = 64;
                        }
                    }
                }
                // Each equation record is 432 bytes: a 20-byte label, 100 operand items of 4 bytes
                // and 12 bytes of settings. With 256 equations the section spans 110592 bytes,
                // with 64 it spans 27648, and the space for entries beyond j stays zero.
                for (int opg = 0; opg < j; opg++)
                {
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].Label, ref FlashBuf, idx);
                    idx += 20;
                    for (int ioper = 0; ioper < 100; ioper++)
                    {
                        //operand item
                        FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].EquationItem[ioper].itype;
                        // Each operand item is itype at +0, a constant 255 at +1 and ivalue as a
                        // 16-bit pair at +2/+3; the 255 is written for every item whatever its
                        // type.
                        FlashBuf[idx + 1] = 255;
                        FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].EquationItem[ioper].ivalue % 0x100);
                        FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].EquationItem[ioper].ivalue / 0x100);
                        idx += 4;
                    }

                    //'InputGroups
                    FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].InputGroups % 0x100);
                    // The settings block after the items holds InputGroups, OnActionId,
                    // OffActionId, ValidationTime and SustainTime as 16-bit pairs at +0..+9 and
                    // StatusToGroup at +10; +11 stays zero.
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].InputGroups / 0x100);
                    //'OnActionId
                    FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].OnActionId % 0x100);
                    FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].OnActionId / 0x100);
                    //'OffActionId
                    FlashBuf[idx + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].OffActionId % 0x100);
                    FlashBuf[idx + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].OffActionId / 0x100);
                    //'ValidationTime
                    FlashBuf[idx + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].ValidationTime % 0x100);
                    FlashBuf[idx + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].ValidationTime / 0x100);
                    //'SustainTime
                    FlashBuf[idx + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].SustainTime % 0x100);
                    FlashBuf[idx + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].SustainTime / 0x100);
                    //'StatusToGroup
                    FlashBuf[idx + 10] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[opg].StatusToGroup;
                    // idx += 12 covers the whole settings block, including its unwritten last
                    // byte, so equation opg starts at 432 × opg.
                    idx += 12;


                }
                //'Triggers
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A TRIGGERSPRG
                idx = Convert.ToInt32(MappaRam.TriggerPrg - MappaRam.LoopModulePrg);

                // 500 trigger records of 34 bytes. After the 20-byte label come event start and
                // stop, panel and cluster at +0..+3, and the zone range as two 16-bit pairs at
                // +4..+7. Then the point block and address range take +8..+10, the output block
                // and address +11 and +12, and an option byte +13.
                for (int trg = 0; trg < 500; trg++)
                {
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Label, ref FlashBuf, idx);
                    idx += 20;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Event_start;
                    FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Event_stop;
                    FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Panel;
                    FlashBuf[idx + 3] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Cluster;
                    // Convert.ToByte throws when the value does not fit. The % 0x100 half is
                    // always in range, but a Start or End of 65536 or more makes the / 0x100 half
                    // throw, which ends the whole method.
                    FlashBuf[idx + 4] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Zona.Start % 0x100);
                    FlashBuf[idx + 5] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Zona.Start / 0x100);
                    FlashBuf[idx + 6] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Zona.End % 0x100);
                    FlashBuf[idx + 7] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Zona.End / 0x100);
                    FlashBuf[idx + 8] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Punto.Block;
                    FlashBuf[idx + 9] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Punto.Address.Start;
                    FlashBuf[idx + 10] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Punto.Address.End;
                    FlashBuf[idx + 11] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Uscita.block;
                    FlashBuf[idx + 12] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Uscita.address;
                    byte bitset = 0x00;
                    //'Option
                    {
                        // Option byte, built in a fresh local byte per trigger and stored whole:
                        // Mode bits 0–1 go to bits 0–1, ActivationEvt bit 0 to bit 2, and Signal
                        // bits 0–1 to bits 4–5. Bits 3, 6 and 7 stay zero.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Option.Mode, 0)) bitset = AnchiseFunction.SetBit(bitset, 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Option.Mode, 1)) bitset = AnchiseFunction.SetBit(bitset, 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Option.ActivationEvt, 0)) bitset = AnchiseFunction.SetBit(bitset, 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Option.Signal, 0)) bitset = AnchiseFunction.SetBit(bitset, 4, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[trg].Option.Signal, 1)) bitset = AnchiseFunction.SetBit(bitset, 5, true);
                    }

                    FlashBuf[idx + 13] = bitset;
                    // Trigger trg starts 34 × trg bytes after TriggerPrg, so the 500 records take
                    // 17000 bytes.
                    idx += 14;


                }
                //'Actions
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A ACTIONPRG
                idx = Convert.ToInt32(MappaRam.ActionList - MappaRam.LoopModulePrg);

                // 100 action records of 32 bytes, taken only from ActionOfAction[0]. Unlike the
                // other labelled records, the action element comes first: What, How and
                // Where.Block at +0..+2, +3 untouched, and Where.Idx and For as 16-bit pairs at
                // +4..+7. The 20-byte label follows, then Cluster, Panel and NextAction.
                for (int actFor = 0; actFor < 100; actFor++)
                {
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].ActionElement.What;
                    FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].ActionElement.How;
                    FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].ActionElement.Where.Block;
                    // These bytes go through Convert.ToByte as the trigger zone range does, so a
                    // Where.Idx, For or NextAction of 65536 or more throws instead of wrapping.
                    FlashBuf[idx + 4] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].ActionElement.Where.Idx % 0x100);
                    FlashBuf[idx + 5] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].ActionElement.Where.Idx / 0x100);
                    FlashBuf[idx + 6] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].ActionElement.For % 0x100);
                    FlashBuf[idx + 7] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].ActionElement.For / 0x100);
                    idx += 8;

                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].Label, ref FlashBuf, idx);
                    idx += 20;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].Cluster;
                    FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].Panel;
                    FlashBuf[idx + 2] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].NextAction % 0x100);
                    FlashBuf[idx + 3] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[actFor].NextAction / 0x100);
                    // The action record ends at 8 + 20 + 4 = 32 bytes, so action 99 starts at
                    // +3168.
                    idx += 4;

                }
                //'Panel
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A PANEL
                idx = Convert.ToInt32(MappaRam.PanelPrg - MappaRam.LoopModulePrg);

                // The panel settings form a single record: a 20-byte label, five customer-code
                // bytes at +0..+4, flags at +5, ClearSilenceTime at +6/+7 and gas flags at +8,
                // followed by the lock time, the evacuation settings and the priorities up to +28.
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Label, ref FlashBuf, idx);
                idx += 20;
                Appo = 0x00;
                FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[0];
                FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[1];
                FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[2];
                FlashBuf[idx + 3] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[3];
                FlashBuf[idx + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[4];
                Appo = 0x00;
                // Panel flags at +5, each read from bit 0: BuzzerMute→0, ModBusTcpDisabled→1,
                // stopPrealarmOnSilence→2, DimLCDOnMainFault→3, TwoAlarmSkipPrealarm→4,
                // BackupPanel→5, IsPanel→6, LockSilence→7.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.BuzzerMute, 0)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 0, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.ModBusTcpDisabled, 0)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 1, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.stopPrealarmOnSilence, 0)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 2, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.DimLCDOnMainFault, 0)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 3, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.TwoAlarmSkipPrealarm, 0)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 4, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.BackupPanel, 0)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 5, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel, 0)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 6, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.LockSilence, 0)) FlashBuf[idx + 5] = AnchiseFunction.SetBit(FlashBuf[idx + 5], 7, true);
                FlashBuf[idx + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.ClearSilenceTime % 0x100);
                FlashBuf[idx + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.ClearSilenceTime / 0x100);
                {
                    // Gas flags at +8: MuteGasAlarm, MuteGasPrealarm, MuteGasAlert, PopGasAlarm,
                    // PopGasPrelarm and PopGasAlert go to bits 0–5. As with the timer weekdays,
                    // each is tested at the same bit number it is written to, not at bit 0.
                    var withBlock = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag;
                    if (AnchiseFunction.IsBitSet(withBlock.MuteGasAlarm, 0)) FlashBuf[idx + 8] = AnchiseFunction.SetBit(FlashBuf[idx + 8], 0, true);
                    if (AnchiseFunction.IsBitSet(withBlock.MuteGasPrealarm, 1)) FlashBuf[idx + 8] = AnchiseFunction.SetBit(FlashBuf[idx + 8], 1, true);
                    if (AnchiseFunction.IsBitSet(withBlock.MuteGasAlert, 2)) FlashBuf[idx + 8] = AnchiseFunction.SetBit(FlashBuf[idx + 8], 2, true);
                    if (AnchiseFunction.IsBitSet(withBlock.PopGasAlarm, 3)) FlashBuf[idx + 8] = AnchiseFunction.SetBit(FlashBuf[idx + 8], 3, true);
                    if (AnchiseFunction.IsBitSet(withBlock.PopGasPrelarm, 4)) FlashBuf[idx + 8] = AnchiseFunction.SetBit(FlashBuf[idx + 8], 4, true);
                    if (AnchiseFunction.IsBitSet(withBlock.PopGasAlert, 5)) FlashBuf[idx + 8] = AnchiseFunction.SetBit(FlashBuf[idx + 8], 5, true);
                }

                FlashBuf[idx + 9] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.AfterExtinguishLockTime;
                FlashBuf[idx + 10] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.Mode;
                // +11 is skipped. EvacuateMode.InputGroups and RepeaterAddress follow as 16-bit
                // pairs at +12/+13 and +14/+15, and the 11 ActiveEvtPriority bytes fill +16..+26,
                // ahead of Model at +27.
                FlashBuf[idx + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.InputGroups % 0x100);
                FlashBuf[idx + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.InputGroups / 0x100);
                FlashBuf[idx + 14] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.RepeaterAddress % 0x100);
                FlashBuf[idx + 15] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.RepeaterAddress / 0x100);
                for (int i = 0; i < 11; i++)
                    FlashBuf[idx + 16 + i] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.ActiveEvtPriority[i];
                FlashBuf[idx + 27] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Model;//Model
                // Where AfterResetTime goes depends on the model. PRAESIDIA gives it its own byte
                // at +28. Any other model writes it to +15, replacing the high byte of
                // RepeaterAddress stored just above, so the write order decides what ends up at
                // +15.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                    FlashBuf[idx + 15] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.AfterResetTime;
                else
                    FlashBuf[idx + 28] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.AfterResetTime;
                idx += 28;

                //'CustomButton
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A CustomButtonPrg
                idx = Convert.ToInt32(MappaRam.CustomButtonPrg - MappaRam.LoopModulePrg);

                // 10 custom button records of 34 bytes. After the 20-byte label come ActionId,
                // xPos, yPos, xSize and ySize as five 16-bit pairs at +0..+9. BitMapNumber follows
                // at +10/+11, a flags byte at +12 and a zero byte at +13.
                for (int i = 0; i < 10; i++)
                {
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].Label, ref FlashBuf, idx);
                    idx += 20;
                    FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].ActionId % 0x100);
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].ActionId / 0x100);
                    FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].xPos % 0x100);
                    FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].xPos / 0x100);
                    FlashBuf[idx + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].yPos % 0x100);
                    FlashBuf[idx + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].yPos / 0x100);
                    FlashBuf[idx + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].xSize % 0x100);
                    FlashBuf[idx + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].xSize / 0x100);
                    FlashBuf[idx + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].ySize % 0x100);
                    FlashBuf[idx + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].ySize / 0x100);
                    FlashBuf[idx + 10] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].BitMapNumber % 0x100);
                    FlashBuf[idx + 11] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].BitMapNumber / 0x100);
                    // Button flags at +12: Enabled bit 0 goes to bit 0, and Level bits 0–3 go to
                    // bits 1–4. Example: Level 5 (binary 101) with Enabled set gives bits 0, 1 and
                    // 3, i.e. 0x0B.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].Flags.Enabled, 0)) FlashBuf[idx + 12] = AnchiseFunction.SetBit(FlashBuf[idx + 12], 0, true);

                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].Flags.Level, 0)) FlashBuf[idx + 12] = AnchiseFunction.SetBit(FlashBuf[idx + 12], 1, true);

                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].Flags.Level, 1)) FlashBuf[idx + 12] = AnchiseFunction.SetBit(FlashBuf[idx + 12], 2, true);

                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].Flags.Level, 2)) FlashBuf[idx + 12] = AnchiseFunction.SetBit(FlashBuf[idx + 12], 3, true);

                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Button[i].Flags.Level, 3)) FlashBuf[idx + 12] = AnchiseFunction.SetBit(FlashBuf[idx + 12], 4, true);
                    // idx += 14 covers the flags byte and the zero byte after it, closing the
                    // 34-byte record.
                    idx += 14;


                }
                //'HornetModulePrg
                idx = Convert.ToInt32(MappaRam.HornetModulePrg - MappaRam.LoopModulePrg);

                // The Hornet board record has the serial at +0..+3, enrolled at +6 and
                // PresenceFilter at +7 for models other than PRAESIDIA. From +8 it holds the bit
                // rate, the address, six panel-config bytes and the CAN channel.
                Byte[] appo2 = new byte[4];
                AnchiseFunction.AddressUiToByte(ref appo2, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.SerialNumber);
                for (byte j2 = 0; j2 < appo2.Length; j2++)
                    FlashBuf[idx + j2] = appo2[j2];
                FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.BoardCfg_Flags.Enrolled;
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA") FlashBuf[idx + 7] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.PresenceFilter;
                idx += 8;

                // appo2 is reused for BitRate; AddressUiToByte refills it, and its four bytes go
                // to record +8..+11 in the order placed in the array.
                AnchiseFunction.AddressUiToByte(ref appo2, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BitRate);
                for (byte j2 = 0; j2 < appo2.Length; j2++)
                    FlashBuf[j2 + idx] = appo2[j2];
                FlashBuf[idx + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.Address;

                // With idx at record +8, Address lands at +12 and PanelConfig at +13..+18 through
                // idx + 5 + i.
                for (int i = 0; i < 6; i++)
                {
                    FlashBuf[idx + 5 + i] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.PanelConfig[i];
                }

                // After idx += 6, idx is record +14, so idx + 5 puts CanChannel at record +19,
                // right after the last PanelConfig byte.
                idx += 6;

                FlashBuf[idx + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.CanChannel;


                //'NetWork
                idx = Convert.ToInt32(MappaRam.NetWorkPrg - MappaRam.LoopModulePrg);

                // 20 cluster entries of 36 bytes, read from NetworkPrg[Panel] rather than
                // Nodo[Panel]. Each has a 20-byte label, the IP as 4 bytes, Port as a 16-bit pair
                // and five panel bytes. idx += 11 steps past these, RepeaterOf.Cluster and
                // RepeaterOf.Panels take the next two bytes, and idx += 5 leaves three zero bytes
                // before the next entry.
                for (int clusCnt = 0; clusCnt < 20; clusCnt++)
                {
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[clusCnt].Label, ref FlashBuf, idx);
                    idx += 20;
                    // BitConverter.GetBytes returns the value in the machine's byte order, least
                    // significant byte first on little-endian platforms such as x86 and x64. Only
                    // the first four bytes of the result are copied.
                    Byte[] ipPart = BitConverter.GetBytes(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[clusCnt].IP);
                    FlashBuf[idx] = ipPart[0];
                    FlashBuf[idx + 1] = ipPart[1];
                    FlashBuf[idx + 2] = ipPart[2];
                    FlashBuf[idx + 3] = ipPart[3];
                    FlashBuf[idx + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[clusCnt].Port % 0x100);
                    FlashBuf[idx + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[clusCnt].Port / 0x100);
                    for (int i = 0; i < 5; i++)
                    {
                        FlashBuf[idx + 6 + i] = _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[clusCnt].Panels[i];
                    }
                    idx += 11;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[clusCnt].RepeaterOf.Cluster;
                    FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[clusCnt].RepeaterOf.Panels;
                    idx += 5;

                }
                // After the 20 entries come MyNetMask, MyGateway and MyIP, each as 4 bytes from
                // BitConverter.GetBytes. MyPort follows as a 16-bit pair, then MyCluster and
                // HornetGateway, 16 bytes in all.
                Byte[] netPart = BitConverter.GetBytes(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyNetMask);
                FlashBuf[idx] = netPart[0];
                FlashBuf[idx + 1] = netPart[1];
                FlashBuf[idx + 2] = netPart[2];
                FlashBuf[idx + 3] = netPart[3];
                idx += 4;
                netPart = BitConverter.GetBytes(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyGateway);
                FlashBuf[idx] = netPart[0];
                FlashBuf[idx + 1] = netPart[1];
                FlashBuf[idx + 2] = netPart[2];
                FlashBuf[idx + 3] = netPart[3];
                idx += 4;
                netPart = BitConverter.GetBytes(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyIP);
                FlashBuf[idx] = netPart[0];
                FlashBuf[idx + 1] = netPart[1];
                FlashBuf[idx + 2] = netPart[2];
                FlashBuf[idx + 3] = netPart[3];
                idx += 4;
                FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyPort % 0x100);
                FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyPort / 0x100);
                FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyCluster;
                FlashBuf[idx + 3] = _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].HornetGateway;
                idx += 4;

                //'Panel - BMS
                idx = Convert.ToInt32(MappaRam.BMSPrg - MappaRam.LoopModulePrg);

                // The 49 BMS bytes are copied unchanged, one to one.
                for (int p = 0; p < 49; p++)
                {
                    FlashBuf[idx + p] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].BmsPrg[p];
                }
                idx += 49;

                //'Schede Led-Printer
                idx = Convert.ToInt32(MappaRam.LedModulePrg - MappaRam.LoopModulePrg);

                // 7 LED/printer module records at LedModulePrg offset + n × LEDMODULESTRUCT_SIZE,
                // one stride for both layouts. The header is as for the other boards, with
                // HasPrinter at +9. Then come 50 LED entries and a printer filter of 125 zone, 32
                // event, 3 cluster and 6 panel mask bytes, 10 + 500 + 166 = 676 bytes.
                for (int md = 0; md < 7; md++)
                {
                    Byte[] appo = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref appo, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].BoardCfg.SerialNumber);
                    for (byte j2 = 0; j2 < appo.Length; j2++)
                        FlashBuf[idx + j2] = appo[j2];
                    // As in the other board sections, the enrolled byte is written only when
                    // Arbitraggio is 0.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].Arbitraggio == 0)
                    {
                        FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].BoardCfg.BoardCfg_Flags.Enrolled; ;
                    }
                    idx += 8;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].CanChannel;

                    // HasPrinter takes the header byte after CanChannel, so this header has no
                    // zero byte at +9.
                    FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].HasPrinter;
                    idx += 2;

                    //'Info LedPrinter
                    for (int g = 0; g < 50; g++)
                    {
                        // Each LED entry is 10 bytes: BmsPanel, BmsRegister and the red, green and
                        // yellow masks as 16-bit little-endian pairs.
                        FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].LedPrg[g].BmsPanel % 0x100);
                        FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].LedPrg[g].BmsPanel / 0x100);
                        FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].LedPrg[g].BmsRegister % 0x100);
                        FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].LedPrg[g].BmsRegister / 0x100);
                        FlashBuf[idx + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].LedPrg[g].RedMask % 0x100);
                        FlashBuf[idx + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].LedPrg[g].RedMask / 0x100);
                        FlashBuf[idx + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].LedPrg[g].GreenMask % 0x100);
                        FlashBuf[idx + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].LedPrg[g].GreenMask / 0x100);
                        FlashBuf[idx + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].LedPrg[g].YellowMask % 0x100);
                        FlashBuf[idx + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].LedPrg[g].YellowMask / 0x100);
                        idx += 10;
                    }

                    for (int g = 0; g < 125; g++)
                    {
                        // The printer filter masks follow the LED entries directly, using the same
                        // 125/32/3/6 split as the FilterAcceptEvent records written later.
                        FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].PrinterFilter.MskZone[g];
                        idx += 1;
                    }
                    for (int g = 0; g < 32; g++)
                    {
                        FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].PrinterFilter.MskEvent[g];
                        idx += 1;
                    }
                    for (int g = 0; g < 3; g++)
                    {
                        FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].PrinterFilter.MskCluster[g];
                        idx += 1;
                    }
                    for (int g = 0; g < 6; g++)
                    {
                        FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModule[md].PrinterFilter.MskPanel[g];
                        idx += 1;
                    }


                    // The next module's start comes from the stride, not from idx, so bytes
                    // between +676 and LEDMODULESTRUCT_SIZE stay zero.
                    idx = Convert.ToInt32(MappaRam.LedModulePrg - MappaRam.LoopModulePrg) + (AnchiseGeneral.LEDMODULESTRUCT_SIZE * (md + 1));



                }
                // 'Gestione Moduli Rele'
                idx = Convert.ToInt32(MappaRam.ReleModulePrg - MappaRam.LoopModulePrg);

                // 16 relay module records with stride RELEMODULESTRUCT_SIZE, or its _NEW form. The
                // header is the same as for the NAC modules, followed by four common lines taken
                // directly from RelePrg with no thresholds after them, then four 4-byte patterns.
                for (int md = 0; md < 16; md++)
                {
                    Byte[] appo = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref appo, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[md].BoardCfg.SerialNumber);
                    for (byte j2 = 0; j2 < appo.Length; j2++)
                        FlashBuf[idx + j2] = appo[j2];
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[md].Arbitraggio == 0)
                    {
                        FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[md].BoardCfg.BoardCfg_Flags.Enrolled;
                    }
                    idx += 8;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[md].CanChannel;
                    idx += 2;

                    for (int safeti = 0; safeti < 4; safeti++)
                    {
                        //'CommonLine
                        ScriviCommonLine(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[md].RelePrg[safeti], ref FlashBuf, idx, _PrtTipo2);
                        // The common-line width follows the layout as elsewhere, so the four relay
                        // lines take 192 bytes in the old layout and 200 in the new.
                        if (!_PrtTipo2) idx += 48; else idx += 50;
                    }

                    //'Pattern
                    for (int p = 0; p < 4; p++)
                    {
                        FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[md].Pattern[p].NacPattern % 0x100);
                        FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[md].Pattern[p].NacPattern / 0x100);
                        FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[md].Pattern[p].Length;
                        idx += 4;
                    }

                    //'Calcolo Indirizzo scheda RELE Successiva
                    if (!_PrtTipo2) idx = Convert.ToInt32(MappaRam.ReleModulePrg - MappaRam.LoopModulePrg) + (AnchiseGeneral.RELEMODULESTRUCT_SIZE * (md + 1)); else idx = Convert.ToInt32(MappaRam.ReleModulePrg - MappaRam.LoopModulePrg) + (AnchiseGeneral.RELEMODULESTRUCT_SIZE_NEW * (md + 1));
                }


                //'Gestione comandi da ripetitori
                idx = Convert.ToInt32(MappaRam.RepeaterPrg - MappaRam.LoopModulePrg);

                // 15 repeater entries of 21 bytes: the 20-byte label and the Enrolled byte.
                // Repeater[0] is also where this method reads the FirmaRom versions from.
                for (int z = 0; z < 15; z++)
                {
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[z].Label, ref FlashBuf, idx);
                    idx += 20;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[z].Flag.Enrolled;
                    idx += 1;

                }
                //'************CUSTOM BITMAP**********************
                idx = Convert.ToInt32(MappaRam.CustomBmpPrg - MappaRam.LoopModulePrg);

                // 10 custom bitmap records of 18 bytes. Position, size, BMS panel, register and
                // mask come first as seven 16-bit pairs at +0..+13. The set and unset bitmap IDs
                // sit at +14 and +15, Enabled at bit 0 of +16, and +17 stays zero.
                for (int g = 0; g < 10; g++)
                {
                    FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].xPos % 0x100);
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].xPos / 0x100);
                    FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].yPos % 0x100);
                    FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].yPos / 0x100);
                    FlashBuf[idx + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].xSize % 0x100);
                    FlashBuf[idx + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].xSize / 0x100);
                    FlashBuf[idx + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].ySize % 0x100);
                    FlashBuf[idx + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].ySize / 0x100);
                    FlashBuf[idx + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].BmsPanel % 0x100);
                    FlashBuf[idx + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].BmsPanel / 0x100);
                    FlashBuf[idx + 10] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].BmsRegister % 0x100);
                    FlashBuf[idx + 11] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].BmsRegister / 0x100);
                    FlashBuf[idx + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].Mask % 0x100);
                    FlashBuf[idx + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].Mask / 0x100);
                    FlashBuf[idx + 14] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].IdBmpSet;
                    FlashBuf[idx + 15] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].IdBmpUnset;
                    {
                        var withBlock = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Bitmap[g].Flags;
                        if (AnchiseFunction.IsBitSet(withBlock.Enabled, 0)) FlashBuf[idx + 16] = AnchiseFunction.SetBit(FlashBuf[idx + 16], 0, true);
                    }
                    // idx += 18 includes the unwritten last byte, so bitmap g starts 18 × g after
                    // CustomBmpPrg.
                    idx += 18;
                }
                //'************CUSTOM LABEL**********************
                idx = Convert.ToInt32(MappaRam.CustomLabelPrg - MappaRam.LoopModulePrg);

                // 10 custom label records of 64 bytes. The text field is 50 bytes wide here,
                // passed to ScriviStringa as its fourth argument, not the 20 used elsewhere. Then
                // come x and y at +0..+3, +4/+5 untouched, the colour at +6..+9 and a style byte
                // at +10.
                for (int g = 0; g < 10; g++)
                {
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[g].Label, ref FlashBuf, idx, 50);
                    idx += 50;
                    FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[g].xPos % 0x100);
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[g].xPos / 0x100);
                    FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[g].yPos % 0x100);
                    FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[g].yPos / 0x100);
                    Byte[] appo = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref appo, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[g].Color);
                    // The colour bytes are written in reverse of the order AddressUiToByte places
                    // them (appo[3] first), unlike the serial numbers and the Hornet bit rate,
                    // which keep that order.
                    FlashBuf[idx + 6] = appo[3];
                    FlashBuf[idx + 7] = appo[2];
                    FlashBuf[idx + 8] = appo[1];
                    FlashBuf[idx + 9] = appo[0];
                    {
                        var withBlock = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[0].Label[g].Stile;
                        // Style byte at +10: Font bits 0–1 go to bits 0–1 and Enabled bit 0 goes
                        // to bit 2.
                        if (AnchiseFunction.IsBitSet(withBlock.Font, 0)) FlashBuf[idx + 10] = AnchiseFunction.SetBit(FlashBuf[idx + 10], 0, true);
                        if (AnchiseFunction.IsBitSet(withBlock.Font, 1)) FlashBuf[idx + 10] = AnchiseFunction.SetBit(FlashBuf[idx + 10], 1, true);
                        if (AnchiseFunction.IsBitSet(withBlock.Enabled, 0)) FlashBuf[idx + 10] = AnchiseFunction.SetBit(FlashBuf[idx + 10], 2, true);
                    }

                    idx += 14;


                }
                //'************GRUPPI**********************
                idx = Convert.ToInt32(MappaRam.GroupsList - MappaRam.LoopModulePrg);

                // 10000 group-list entries of 4 bytes each, GroupId then NextGroup as 16-bit
                // pairs; the section spans 40000 bytes.
                for (int h3 = 0; h3 < 10000; h3++)
                {
                    FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupList[h3].GroupId % 0x100);
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupList[h3].GroupId / 0x100);
                    FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupList[h3].NextGroup % 0x100);
                    FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupList[h3].NextGroup / 0x100);
                    idx += 4;

                }
                //'*************** I/O MODULES ***********
                idx = Convert.ToInt32(MappaRam.IOModulePrg - MappaRam.LoopModulePrg);

                // 4 I/O modules with 16 common lines each, stride IO16MODULESTRUCT_SIZE or its
                // _NEW form. The header and patterns are as for the relay modules, and the lines
                // alone take 16 × 48 = 768 or 16 × 50 = 800 bytes.
                for (int i = 0; i < 4; i++)
                {
                    Byte[] appo = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref appo, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[i].BoardCfg.SerialNumber);
                    for (byte j2 = 0; j2 < appo.Length; j2++)
                        FlashBuf[idx + j2] = appo[j2];
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[i].Arbitraggio == 0)
                    {
                        FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled; ;
                    }
                    idx += 8;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[i].CanChannel;
                    idx += 2;

                    for (int safeti = 0; safeti < 16; safeti++)
                    {
                        //'CommonLine
                        ScriviCommonLine(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[i].LinePrg[safeti], ref FlashBuf, idx, _PrtTipo2);
                        if (!_PrtTipo2) idx += 48; else idx += 50;
                    }

                    //'Pattern
                    for (int p = 0; p < 4; p++)
                    {
                        FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[i].Pattern[p].NacPattern % 0x100);
                        FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[i].Pattern[p].NacPattern / 0x100);
                        FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[i].Pattern[p].Length;
                        idx += 4;
                    }

                    //'Calcolo Indirizzo scheda I/O Modules
                    if (!_PrtTipo2) idx = Convert.ToInt32(MappaRam.IOModulePrg - MappaRam.LoopModulePrg) + (AnchiseGeneral.IO16MODULESTRUCT_SIZE * (i + 1)); else idx = Convert.ToInt32(MappaRam.IOModulePrg - MappaRam.LoopModulePrg) + (AnchiseGeneral.IO16MODULESTRUCT_SIZE_NEW * (i + 1));
                }
                // '*************** DIALER MODULE ***********
                idx = Convert.ToInt32(MappaRam.DialModulePrg - MappaRam.LoopModulePrg);

                // The dialer record has the usual serial-and-enrolled header, written without the
                // Arbitraggio test, followed at +8 by the block StructToBuff produces from the
                // Dialer struct.
                Byte[] appoDialer = new byte[4];
                AnchiseFunction.AddressUiToByte(ref appoDialer, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.SerialNumber);
                for (byte j2 = 0; j2 < appoDialer.Length; j2++)
                    FlashBuf[idx + j2] = appoDialer[j2];
                FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.BoardCfg_Flags.Enrolled;
                idx += 8;
                // tmpByte is passed by ref, so the copy below walks whatever array tmpByte refers
                // to after StructToBuff returns: the 4072-byte array unless the call replaces it.
                // Every element is copied, so any part left unfilled is written as zero.
                Byte[] tmpByte = new Byte[4072];
                StructToBuff(ref tmpByte, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Dialer);

                {
                    foreach (byte vOneByte in tmpByte)
                    {
                        FlashBuf[idx] = vOneByte;
                        idx += 1;
                    }
                }

                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A FilterAcceptEvent
                idx = Convert.ToInt32(MappaRam.FilterAcceptEvent - MappaRam.LoopModulePrg);

                // Five event filters of 166 bytes each (125 zone, 32 event, 3 cluster and 6 panel
                // mask bytes) are packed back to back. idx++ advances after each store, so filter
                // i starts at +166 × i.
                for (int i = 0; i < 5; i++)
                {
                    for (int k = 0; k < 125; k++)
                        FlashBuf[idx++] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[i].MskZone[k];         //'Maschera Zone
                    for (int k = 0; k < 32; k++)
                        FlashBuf[idx++] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[i].MskEvent[k];        //'Maschera Eventi
                    for (int k = 0; k < 3; k++)
                        FlashBuf[idx++] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[i].MskCluster[k];     //'Maschera Cluster
                    for (int k = 0; k < 6; k++)
                        FlashBuf[idx++] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[i].MskPanel[k];       //'Maschera Panel
                }
                idx = Convert.ToInt32(MappaRam.GuiStylePrg - MappaRam.LoopModulePrg);

                // The 140 GUI style bytes are copied unchanged, one to one.
                for (int i = 0; i < 140; i++)
                {
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GUIStyle[i];
                    idx += 1;
                }
                //'Scheda Moduli Rete
                idx = Convert.ToInt32(MappaRam.LanModulePrg - MappaRam.LoopModulePrg);

                // The LAN module record follows the dialer's pattern: a serial-and-enrolled
                // header, then the StructToBuff output from the Lan struct starting at +8.
                Byte[] appoLan = new byte[4];
                AnchiseFunction.AddressUiToByte(ref appoLan, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.SerialNumber);
                for (byte j2 = 0; j2 < appoLan.Length; j2++)
                    FlashBuf[idx + j2] = appoLan[j2];
                FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Lan.BoardCfg.BoardCfg_Flags.Enrolled;
                idx += 8;
                // As with the dialer, the loop below copies every element of whatever array
                // tmpByteLan refers to once StructToBuff returns, 9404 bytes unless the call
                // replaces it.
                Byte[] tmpByteLan = new Byte[9404];
                StructToBuff(ref tmpByteLan, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Lan);
                {
                    foreach (byte vOneByte in tmpByteLan)
                    {
                        FlashBuf[idx] = vOneByte;
                        idx += 1;
                    }
                }
                //'Scheda Modulo Spegnimenti
                idx = Convert.ToInt32(MappaRam.ExtinguishModulePrg - MappaRam.LoopModulePrg);

                // 24 extinguishing module records at ExtinguishModulePrg offset + n ×
                // EXTINGUISHMODULESTRUCT_SIZE, one stride for both layouts. Unlike the NAC, PSU,
                // LED, relay and I/O sections, the enrolled byte is written without checking
                // Arbitraggio. From the header to the confirmation-test byte, each record covers
                // 1052 bytes.
                for (int md = 0; md < 24; md++)
                {
                    Byte[] appo = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref appo, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].BoardCfg.SerialNumber);
                    for (byte j2 = 0; j2 < appo.Length; j2++)
                        FlashBuf[idx + j2] = appo[j2];
                    FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].BoardCfg.BoardCfg_Flags.Enrolled; ;

                    idx += 8;
                    ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].Label, ref FlashBuf, idx);
                    idx += 20;
                    // PanelOnly holds six group/level triplets on a 4-byte spacing: the group as a
                    // 16-bit pair, the level as one byte, and the fourth byte skipped, as the IDX
                    // + n markers show. Ext starts at +0, PreExt at +4, AutoExt at +8, ManualExt
                    // at +12, ManualStop at +16, ExternalStop at +20 and Fault at +24.
                    FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByExt % 0x100);
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByExt / 0x100);
                    FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.LevelByExt;
                    //'IDX + 3
                    FlashBuf[idx + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByPreExt % 0x100);
                    FlashBuf[idx + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByPreExt / 0x100);
                    FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.LevelByPreExt;
                    //'IDX + 7
                    FlashBuf[idx + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByAutoExt % 0x100);
                    FlashBuf[idx + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByAutoExt / 0x100);
                    FlashBuf[idx + 10] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.LevelByAutoExt;
                    //'IDX + 11
                    FlashBuf[idx + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByManualExt % 0x100);
                    FlashBuf[idx + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByManualExt / 0x100);
                    FlashBuf[idx + 14] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.LevelByManualExt;
                    //'IDX + 15
                    FlashBuf[idx + 16] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByManualStop % 0x100);
                    FlashBuf[idx + 17] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByManualStop / 0x100);
                    FlashBuf[idx + 18] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.LevelByManualStop;
                    //'IDX + 19
                    FlashBuf[idx + 20] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByExternalStop % 0x100);
                    FlashBuf[idx + 21] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByExternalStop / 0x100);
                    FlashBuf[idx + 22] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.LevelByExternalStop;
                    //'IDX + 23
                    FlashBuf[idx + 24] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByFault % 0x100);
                    FlashBuf[idx + 25] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupByFault / 0x100);
                    FlashBuf[idx + 26] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.LevelByFault;

                    // +27 stays zero. GroupToExt and the four ActionOn IDs follow as 16-bit pairs
                    // at +28..+37, and idx += 38 closes PanelOnly.
                    FlashBuf[idx + 28] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupToExt % 0x100);
                    FlashBuf[idx + 29] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.GroupToExt / 0x100);
                    FlashBuf[idx + 30] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.ActionOnExt % 0x100);
                    FlashBuf[idx + 31] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.ActionOnExt / 0x100);
                    FlashBuf[idx + 32] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.ActionOnPreExt % 0x100);
                    FlashBuf[idx + 33] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.ActionOnPreExt / 0x100);
                    FlashBuf[idx + 34] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.ActionOnAutoExt % 0x100);
                    FlashBuf[idx + 35] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.ActionOnAutoExt / 0x100);
                    FlashBuf[idx + 36] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.ActionOnManualExt % 0x100);
                    FlashBuf[idx + 37] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelOnly.ActionOnManualExt / 0x100);
                    idx += 38;

                    // Ten zone entries of 4 bytes: Zona as a 16-bit pair, Number at +2 and +3
                    // zero.
                    for (int x = 0; x < 10; x++)
                    {
                        FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelModule.ZoneToExt[x].Zona % 0x100);
                        FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelModule.ZoneToExt[x].Zona / 0x100);
                        FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelModule.ZoneToExt[x].Number;
                        idx += 4;
                    }

                    // Twenty point entries of 3 bytes each (block, point, function), packed with
                    // no padding: 60 bytes.
                    for (int x = 0; x < 20; x++)
                    {
                        FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelModule.PointToExt[x].Block;
                        FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelModule.PointToExt[x].Point;
                        FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].PanelModule.PointToExt[x].Function;
                        idx += 3;
                    }

                    // Four output settings of 10 bytes: the open and short thresholds, delay and
                    // endurance as 16-bit pairs at +0..+7, a parameter byte at +8 and +9 zero.
                    for (int x = 0; x < 4; x++)
                    {
                        FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtOut[x].Threshold.Open % 0x100);
                        FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtOut[x].Threshold.Open / 0x100);
                        FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtOut[x].Threshold.Short % 0x100);
                        FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtOut[x].Threshold.Short / 0x100);
                        FlashBuf[idx + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtOut[x].Delay % 0x100);
                        FlashBuf[idx + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtOut[x].Delay / 0x100);
                        FlashBuf[idx + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtOut[x].Endurance % 0x100);
                        FlashBuf[idx + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtOut[x].Endurance / 0x100);

                        {
                            var withBlock = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtOut[x].Parameters;
                            // NoSupervision is tested at bit 0 and Inverted at bit 1 of their
                            // fields, and they land at bits 0 and 1 of +8.
                            if (AnchiseFunction.IsBitSet(withBlock.NoSupervision, 0)) FlashBuf[idx + 8] = AnchiseFunction.SetBit(FlashBuf[idx + 8], 0, true);
                            if (AnchiseFunction.IsBitSet(withBlock.Inverted, 1)) FlashBuf[idx + 8] = AnchiseFunction.SetBit(FlashBuf[idx + 8], 1, true);
                        }
                        idx += 10;
                    }

                    // Three input settings of 6 bytes: the open, alarm and short thresholds as
                    // 16-bit pairs.
                    for (int x = 0; x < 3; x++)
                    {
                        FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtIn[x].Open % 0x100);
                        FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtIn[x].Open / 0x100);
                        FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtIn[x].Alarm % 0x100);
                        FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtIn[x].Alarm / 0x100);
                        FlashBuf[idx + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtIn[x].Short % 0x100);
                        FlashBuf[idx + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PrgExtIn[x].Short / 0x100);
                        idx += 6;
                    }

                    // Four output patterns of 4 bytes, laid out like the NAC patterns.
                    for (int x = 0; x < 4; x++)
                    {
                        FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.OutPattern[x].NacPattern % 0x100);
                        FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.OutPattern[x].NacPattern / 0x100);
                        FlashBuf[idx + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.OutPattern[x].Length;
                        idx += 4;
                    }

                    // Five timings as 16-bit pairs: auto and manual pre-extinguish time, valve
                    // time, after-extinguish wait and after-check wait.
                    FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.AutoPreExtinguishTime % 0x100);
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.AutoPreExtinguishTime / 0x100);
                    FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.ManualPreExtinguishTime % 0x100);
                    FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.ManualPreExtinguishTime / 0x100);
                    FlashBuf[idx + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.ValveTime % 0x100);
                    FlashBuf[idx + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.ValveTime / 0x100);
                    FlashBuf[idx + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.AfterExtWaitTime % 0x100);
                    FlashBuf[idx + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.AfterExtWaitTime / 0x100);
                    FlashBuf[idx + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.AfterCheckWaitTime % 0x100);
                    FlashBuf[idx + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.AfterCheckWaitTime / 0x100);
                    idx += 10;

                    // 200 point-to-zone entries of 4 bytes (block, point, Zona as a 16-bit pair),
                    // 800 bytes; they end at record +1050.
                    for (int x = 0; x < 200; x++)
                    {
                        FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PointToZoneExt[x].Block;
                        FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PointToZoneExt[x].Point;
                        FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PointToZoneExt[x].Zona % 0x100);
                        FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.PointToZoneExt[x].Zona / 0x100);
                        idx += 4;
                    }

                    //'Byte 203 lasciato per estensione feature
                    {
                        // The flag byte at record +1050 is set in place: PressostateAsFlowswitch
                        // goes to bit 0, UseConfirm to bit 1, and LocalStopMode bits 0–1 to bits
                        // 2–3. It is split over two blocks but both write the same byte.
                        var withBlock = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.Flag;
                        if (AnchiseFunction.IsBitSet(withBlock.PressostateAsFlowswitch, 0)) FlashBuf[idx] = AnchiseFunction.SetBit(FlashBuf[idx], 0, true);
                        if (AnchiseFunction.IsBitSet(withBlock.UseConfirm, 0)) FlashBuf[idx] = AnchiseFunction.SetBit(FlashBuf[idx], 1, true);
                    }

                    {
                        var withBlock = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.Flag;
                        if (AnchiseFunction.IsBitSet(withBlock.LocalStopMode, 0)) FlashBuf[idx] = AnchiseFunction.SetBit(FlashBuf[idx], 2, true);
                        if (AnchiseFunction.IsBitSet(withBlock.LocalStopMode, 1)) FlashBuf[idx] = AnchiseFunction.SetBit(FlashBuf[idx], 3, true);
                    }

                    // MissingConfirmationTests takes the byte right after the flags, record +1051.
                    FlashBuf[idx + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[md].ModuleOnly.MissingConfirmationTests; ;
                    idx += 1;
                    // The next module's position comes only from the stride; how far idx moved
                    // inside the record is not carried over.
                    idx = Convert.ToInt32(MappaRam.ExtinguishModulePrg - MappaRam.LoopModulePrg) + (AnchiseGeneral.EXTINGUISHMODULESTRUCT_SIZE * (md + 1));
                }

                //'***************************SNAPSHOT *******************************************************************************************************
                //' Esiste il SnapshotInfo per ogni modulo LAN
                //'GESTIONE SNAPSHOT
                //'SCRIVE NELLA RAM AD UNA POSIZIONE PREDEFINITA I PARAMETRI
                //'LEGATI A SnapshotInfo
                idx = Convert.ToInt32(MappaRam.SnapShotInfo - MappaRam.LoopModulePrg);

                // 1000 snapshot entries on a 16-byte stride: the IP as 4 bytes from
                // BitConverter.GetBytes, port and zone as 16-bit pairs, and cluster, panel, block,
                // point, camera and preset as single bytes. The last two bytes of each entry stay
                // zero, and entry 10 starts 160 bytes after SnapShotInfo.
                for (int i = 0; i < 1000; i++)
                {
                    Byte[] ipPart = BitConverter.GetBytes(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[i].IP);
                    FlashBuf[idx] = ipPart[0];
                    FlashBuf[idx + 1] = ipPart[1];
                    FlashBuf[idx + 2] = ipPart[2];
                    FlashBuf[idx + 3] = ipPart[3];

                    idx += 4;
                    FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[i].Port % 0x100);
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[i].Port / 0x100);
                    FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[i].Zone % 0x100);
                    FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[i].Zone / 0x100);
                    FlashBuf[idx + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[i].Cluster;
                    FlashBuf[idx + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[i].Panel;
                    FlashBuf[idx + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[i].Block;
                    FlashBuf[idx + 7] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[i].Point;
                    FlashBuf[idx + 8] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[i].Camera;
                    FlashBuf[idx + 9] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[i].Preset;
                    // idx already moved 4 past the IP, so adding 12 puts the next entry 16 bytes
                    // after this one's start.
                    idx = idx + 12;
                }

                //'***************************************************************************************************
                //'***********************  FAULT DATA PRG *******************
                idx = Convert.ToInt32(MappaRam.FaultDatePrg - MappaRam.LoopModulePrg);

                // FaultDataPrg is turned into four bytes by AddressUiToByte and stored from
                // appo[3] down to appo[0], the reverse of the array order, as with the custom
                // label colour.
                Byte[] appofaultPrg = new byte[4];
                AnchiseFunction.AddressUiToByte(ref appofaultPrg, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FaultDataPrg);
                for (int k = 3; k >= 0; k--)
                {
                    FlashBuf[idx] = appofaultPrg[k];
                    idx += 1;
                }

                //'***************************************************************************************************
                //'***********************  MIMIC MODULE PRG *******************
                idx = Convert.ToInt32(MappaRam.MimicPrg - MappaRam.LoopModulePrg);

                // Only one mimic record (index 0) is written. It has five inputs of 6 bytes (on
                // and off action IDs as 16-bit pairs, function, L2Required), 32 outputs of 6 bytes
                // (BMS register and mask as 16-bit pairs, BMS panel, option byte) and one buzzer
                // byte, 30 + 192 + 1 = 223 bytes.
                for (int i = 0; i < 1; i++)
                {

                    for (int k = 0; k < 5; k++)
                    {
                        FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[k].OnActionId % 0x100);
                        FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[k].OnActionId / 0x100);
                        FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[k].OffActionId % 0x100);
                        FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[k].OffActionId / 0x100);
                        FlashBuf[idx + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[k].Function;
                        FlashBuf[idx + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[k].Option.L2Required;
                        idx += 6;
                    }
                    byte appo_mimic= 0;
                    for (int k = 0; k < 32; k++)
                    {
                        FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[k].BmsRegister % 0x100);
                        FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[k].BmsRegister / 0x100);
                        FlashBuf[idx + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[k].Mask % 0x100);
                        FlashBuf[idx + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[k].Mask / 0x100);
                        FlashBuf[idx + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[k].BmsPanel;
                        // appo_mimic is cleared for each output so one output's options do not
                        // carry into the next: BlinkIfFirst goes to bit 0, IgnoreForBlink to bit 1
                        // and IgnoreForBuzzer to bit 2.
                        appo_mimic = 0;
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[k].Option.BlinkIfFirst, 0)) appo_mimic = AnchiseFunction.SetBit(appo_mimic, 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[k].Option.IgnoreForBlink, 0)) appo_mimic = AnchiseFunction.SetBit(appo_mimic, 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[k].Option.IgnoreForBuzzer, 0)) appo_mimic = AnchiseFunction.SetBit(appo_mimic, 2, true);

                        FlashBuf[idx + 5] = appo_mimic; 
                        idx += 6;
                    }

                    // The buzzer byte is built the same way, BeepInAlarm→0, BeepInFault→1,
                    // BeepNewLedOn→2, and stored right after the last output.
                    appo_mimic = 0;
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].Buzzer.BeepInAlarm, 0)) appo_mimic = AnchiseFunction.SetBit(appo_mimic, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].Buzzer.BeepInFault, 0)) appo_mimic = AnchiseFunction.SetBit(appo_mimic, 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].Buzzer.BeepNewLedOn, 0)) appo_mimic = AnchiseFunction.SetBit(appo_mimic, 2, true);
                    FlashBuf[idx] = appo_mimic;

                }

                //'************************CLOUD**********************
                //HA NECESSITA' DI NUOVE VERSIONI DEL FIRMWARE


                bool paCloud = LeggiSriviCloud(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion,
                            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO);

                // LeggiSriviCloud decides from the four FirmaRom versions and the model whether
                // the cloud block is written; when it returns false, the CloudParametersPrg area
                // stays all zero. When true, the block is 268 bytes: 32 event, 200 software-data
                // and 32 time-zone bytes copied unchanged, then FaultSocketTimeout as a 16-bit
                // pair, KeepAliveTimeout and a flags byte.
                if (paCloud)
                {
                    //GESTIONE APPLICAZIONI IFM
                    idx = Convert.ToInt32(MappaRam.CloudParametersPrg - MappaRam.LoopModulePrg);
                    for (int i = 0; i < 32; i++)
                    {
                        FlashBuf[idx + i] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.EvtToCloud[i];
                    }

                    idx += 32;
                    for (int i = 0; i < 200; i++)
                    {
                        FlashBuf[idx + i] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.SoftwareData[i];
                    }
                    idx += 200;
                    for (int i = 0; i < 32; i++)
                    {
                        FlashBuf[idx + i] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.TimeZone[i];
                    }
                    idx += 32;
                    FlashBuf[idx] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.FaultSocketTimeout % 0x100);
                    FlashBuf[idx + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.FaultSocketTimeout / 0x100);
                    idx += 2;
                    FlashBuf[idx] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.KeepAliveTimeout;
                    idx += 1;
                    // Cloud flags, each read from bit 0: IFMLanEnabled goes to bit 0,
                    // IFMDialEnabled to bit 1 and GetTime to bit 2.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.IFMLanEnabled, 0)) FlashBuf[idx] = AnchiseFunction.SetBit(FlashBuf[idx], 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.IFMDialEnabled, 0)) FlashBuf[idx] = AnchiseFunction.SetBit(FlashBuf[idx], 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.GetTime, 0)) FlashBuf[idx] = AnchiseFunction.SetBit(FlashBuf[idx], 2, true);
                }
                //'''************CHIUDE NEW FIRMWARE**********************
                FlashBuf.CopyTo(LongBuffer, 0);

            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception object unchanged, keeping its
                // original stack trace.
                throw;
            }
        }
    }
}
