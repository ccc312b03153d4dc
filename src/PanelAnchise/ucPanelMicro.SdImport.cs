/*
 * Imports a binary panel programming image from a .dat file the user picks, and writes it into the
 * shared _Ram_Globale configuration of the cluster and panel whose indices are held in _A. The
 * method reads the whole file into memory and takes the leading version word, then sets the four
 * FirmaRom version fields from it. It then has Comm.CaricaAddress fill Comm.MappaRam, and after
 * that it walks the image one block at a time. Each block starts at its MappaRam address minus
 * LoopModulePrg plus 2; it is sliced into a scratch buffer and decoded with a running index. Flag
 * bytes are unpacked bit by bit through AnchiseFunction.IsBitSet and SetBit. Version 3 files add
 * cloud, serial and local-communication data at fixed positions, and long enough files also carry
 * up to 100 images.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MetroFramework.Controls;
using NLog;
using System.Xml.Serialization;
using PanelAnchise.Properties;
using System.Security.Policy;
using System.Drawing.Drawing2D;

namespace PanelAnchise
{
    public partial class ucPanelMicro : UserControl
    {

        #region Import

        /// <summary>
        /// Reads a panel programming image (.dat) from disk and copies each block into the
        /// in-memory configuration of the panel selected by _A. The file starts with a 2-byte
        /// little-endian version word. Every block below is located by its offset from
        /// LoopModulePrg in the RAM map, plus 2 to skip that version word. Any exception, including
        /// a file shorter than a block expects, is caught at the end of the method. In that case
        /// the import stops partway with an error message, and the configuration can be left
        /// partly overwritten.
        /// </summary>
        private void ImportPrgSD()
        {
            // The dialog, the file read and every block decode share this one try. An out-of-range
            // index or a failed Array.Copy anywhere below skips the remaining blocks and ends in
            // the single catch at the bottom, which shows the failure text with the exception
            // message.
            try
            {
                // Cancellation is detected through FileName still being empty rather than through
                // the DialogResult returned by ShowDialog, so the code after the call relies only
                // on FileName.
                var ofd = new OpenFileDialog();
                // The filter lists only .dat files. Once a name is chosen, the code never checks
                // the extension or content again, so the version word and the block offsets alone
                // decide how the bytes are read.
                ofd.Filter = "Program File (*.dat)|*.dat";
                ofd.ShowDialog();

                // When the user closes the dialog without choosing, FileName stays empty. The
                // whole import is then skipped, including the success message, and _Ram_Globale is
                // left untouched.
                if (ofd.FileName != "")
                {
                    List<string> line = new List<string>();
                    string path = ofd.FileName;
                    // The existence check covers a path that was selected but is no longer on
                    // disk. In that case no block is decoded and no version field is changed.
                    if (File.Exists(path))
                    {
                        // size and xx start out empty and are replaced inside the using block once
                        // the real length is known. Only the array read from the file is used
                        // afterwards.
                        long size = 0;
                        byte[] xx = new byte[size];
                        // FileMode.Open requires the file to exist. The reader, and with it the
                        // file handle, is released at the end of the using block, so the whole
                        // decode below works on the in-memory copy and leaves the file closed.
                        using (BinaryReader reader = new BinaryReader(File.Open(path, FileMode.Open)))
                        {
                            // The length comes from FileInfo instead of the stream, and it sizes a
                            // single array big enough for the entire image. Every block below is
                            // an Array.Copy out of this array.
                            size = new FileInfo(path).Length;
                            xx = new byte[size];
                            // A single Read call fills xx from offset 0. From here on the image is
                            // addressed by byte position in xx; the file is not touched again.
                            reader.Read(xx, 0, xx.Length);
                        }

                        ushort version = 0;
                        byte cluster = 0;
                        byte panel = 0;
                        // indirizzo is the running position inside the current scratch buffer
                        // data. It is reset to 0 for each block, while addr holds that block's
                        // starting position inside xx.
                        int indirizzo = 0;
                        int addr;
                        // newCommonLine is a layout switch: when true, the loop records, NAC
                        // outputs, group records and the relay common line are all wider.
                        bool newCommonLine;
                        // newFlag is a scratch byte reused for unpacking nearly every flag byte in
                        // the image. Each use starts by setting it back to 0.
                        byte newFlag = 0;

                        // The version is little-endian. Example: bytes 03 00 give 3. It selects
                        // the FirmaRom values that CaricaAddress uses to build the RAM map, so
                        // every block offset below depends on it.
                        version = (ushort)(xx[0] + xx[1] * 256);
                        // The target cluster and panel come from _A, not from the file, so the
                        // same file can be loaded into whichever panel is currently selected.
                        cluster = Convert.ToByte(_A[0]);
                        // Convert.ToByte throws for a value outside 0 to 255. Such a failure lands
                        // in the outer catch before any configuration field has been written.
                        panel = Convert.ToByte(_A[1]);

                        // A fresh map is created before CaricaAddress fills it. Every later
                        // "MappaRam.X - MappaRam.LoopModulePrg" offset is computed from this map.
                        Comm.MappaRam = new AnchiseComm.RamMap();
                        // Only versions 1, 3 and 4 set the FirmaRom fields. For any other version
                        // word the four fields keep whatever the panel held before, and the RAM
                        // map is then built from those older values.
                        if (version == 1)
                        {
                            // For version 1 all four version fields take the same value as the
                            // file version.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion = 1;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion = 1;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion = 1;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion = 1;
                        }
                        else if(version == 3)
                        {
                            // Version 3 likewise sets all four fields to 3. Later, version 3 also
                            // selects the later image position and enables the fixed-position
                            // cloud and serial block.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion = 3;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion = 3;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion = 3;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion = 3;
                        }
                        else if (version == 4)
                        {
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion = 4;
                            // Version 4 is the one case where the fields differ from the file
                            // version: StructVersion becomes 5 while the other three become 4.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion = 5;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion = 4;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion = 4;
                        }

                        // CaricaAddress receives the four versions, the cluster and panel,
                        // _Ram_Globale by ref and the fresh map by ref. It must run after the
                        // FirmaRom fields are set and before any block offset is computed, because
                        // every "X - LoopModulePrg" below reads the addresses it has just filled.
                        Comm.CaricaAddress(_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion,
                                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion,
                                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion,
                                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion,
                                            cluster,
                                            panel,
                                            ref _Ram_Globale,
                                            true,
                                            ref Comm.MappaRam);

                        addr = 0;

                        //****************************************************

                        addr = 0; // indirizzo LoopModuleLine ad inizio blocco

                        indirizzo = 0;
                        // c is the loop block's start in xx: the two version bytes come first, so
                        // the block begins at byte 2. Every later block adds the same 2 to its map
                        // offset.
                        int c = 2;

                        // newCommonLine widens several blocks (loop, NAC, groups, relay), so it
                        // must be known before any of the buffers below are sized.
                        newCommonLine = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO);
                        // These are the sizes of the two-loop block: 2 × 14556 = 29112 plus 12 for
                        // the older common line, and 2 × 15038 = 30076 plus 12 for the newer one.
                        byte[] data = new byte[29124];
                        // Only the buffer length depends on the flag here. The matching per-loop
                        // stride is chosen at the end of the loop body from the same flag.
                        if (newCommonLine)
                            data = new byte[30088];

                        // The loop block is read from offset 2, right after the version word.
                        Array.Copy(xx, c, data, 0, data.Length);

                        // Two loop records are decoded. The steps inside write into LoopPrg[j] and
                        // move indirizzo field by field, and j then fixes the absolute position
                        // where the next record begins.
                        for (byte j = 0; j < 2; j++)
                        {
                            // COMMONLINE + PARAMETERS
                            AnchiseComm.leggiCOMMONLINE(ref _Ram_Globale, data, ref indirizzo, 0, 0, 241, 0, j, cluster, panel, newCommonLine);
                            // leggiCOMMONLINE takes indirizzo by ref, so the label is read from
                            // wherever that call leaves the index. The label is then skipped as a
                            // fixed 20 bytes.
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].Label, data, indirizzo);
                            indirizzo += 20;

                            // The field offsets inside each loop record come right after the
                            // 20-byte label written by leggiCOMMONLINE/LeggiStringa. The order of
                            // the steps fixes the layout.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].Type = data[indirizzo];


                            // newFlag has to be cleared before each flag. SetBit only turns bits
                            // on, so without the reset a set flag would carry over into the next
                            // field.
                            newFlag = 0;
                            // A single byte carries six independent loop flags in bits 0 to 5.
                            // Each flag is stored as 0 or 1 in its own field.
                            indirizzo++;

                            // CICLO LOOP FLAG (5 BIT * 8)
                            if (AnchiseFunction.IsBitSet(data[indirizzo], 0))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);               // Il nuovo è impostato
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].LoopFlags.EvalDirty = newFlag; // Assegno il valore impostato al registro

                            // Each of the six flags is built in a newFlag that starts from 0. A
                            // clear source bit therefore stores 0 even when the field held 1
                            // before the import.
                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo], 1))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].LoopFlags.SkipNotEnrolled = newFlag;

                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo], 2))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].LoopFlags.DoppioDriving = newFlag;

                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo], 3))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].LoopFlags.ReCheckLoop = newFlag;

                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo], 4))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].LoopFlags.Wires = newFlag;

                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo], 5))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].LoopFlags.Enrolled = newFlag;

                            // Both counts are read relative to the flags byte before the index
                            // moves. Example: with the flags byte at position f, MaxNumLedOn is at
                            // f+1 and MaxNumRemoteOn at f+2, and the following advance of 3 lands
                            // on TH1.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].MaxNumLedOn = data[indirizzo + 1];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].MaxNumRemoteOn = data[indirizzo + 2];
                            // Skips the flags byte and the two count bytes that were read relative
                            // to it.
                            indirizzo += 3;

                            // Each InimPhy timing is a little-endian 16-bit word, with the low
                            // byte first. Example: bytes E8 03 give 0x03E8 = 1000.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.TH1 = (ushort)(data[indirizzo + 0] + data[indirizzo + 1] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.TH0 = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.TL1 = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.TL0 = (ushort)(data[indirizzo + 6] + data[indirizzo + 7] * 256);

                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.THI = (ushort)(data[indirizzo + 8] + data[indirizzo + 9] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.TD = (ushort)(data[indirizzo + 10] + data[indirizzo + 11] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.TP = (ushort)(data[indirizzo + 12] + data[indirizzo + 13] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.TA = (ushort)(data[indirizzo + 14] + data[indirizzo + 15] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.TR = (ushort)(data[indirizzo + 16] + data[indirizzo + 17] * 256);
                            // Vp is the tenth and last word of this group, at offsets 18 to 19.
                            // The three voltage limits after it are single bytes at offsets 20 to
                            // 22.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.Vp = (ushort)(data[indirizzo + 18] + data[indirizzo + 19] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.VHighQuiet = data[indirizzo + 20];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.VHighAlarm = data[indirizzo + 21];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].InimPhy.VLow = data[indirizzo + 22];

                            // This group is 24 bytes, although only 23 are read, so one byte is
                            // padding.
                            indirizzo += 24;

                            // APOLLO
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.TI = (ushort)(data[indirizzo + 0] + data[indirizzo + 1] * 256);
                            // The Apollo timings follow the same low-byte-first rule. Ten words
                            // fill offsets 0 to 19 of this group.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.TP = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.TN = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.T1 = (ushort)(data[indirizzo + 6] + data[indirizzo + 7] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.T0 = (ushort)(data[indirizzo + 8] + data[indirizzo + 9] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.TW = (ushort)(data[indirizzo + 10] + data[indirizzo + 11] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.TR = (ushort)(data[indirizzo + 12] + data[indirizzo + 13] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.TEX = (ushort)(data[indirizzo + 14] + data[indirizzo + 15] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.Vp = (ushort)(data[indirizzo + 16] + data[indirizzo + 17] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.V2p = (ushort)(data[indirizzo + 18] + data[indirizzo + 19] * 256);
                            // VHigh and VLow are single bytes at offsets 20 and 21, unlike the
                            // word-sized timings before them.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.VHigh = data[indirizzo + 20];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ApolloPhy.VLow = data[indirizzo + 21];

                            // This group is 22 bytes, all of them read.
                            indirizzo += 22;

                            //*******************************************
                            // ARGUS message 2013/09/23

                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.TH1 = (ushort)(data[indirizzo + 0] + data[indirizzo + 1] * 256);
                            // The Argus group repeats the first six InimPhy field names and then
                            // adds TM, TS, TRES and TRESH. Together with Vp, eleven words take
                            // offsets 0 to 21.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.TH0 = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.TL1 = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.TL0 = (ushort)(data[indirizzo + 6] + data[indirizzo + 7] * 256);

                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.THI = (ushort)(data[indirizzo + 8] + data[indirizzo + 9] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.TD = (ushort)(data[indirizzo + 10] + data[indirizzo + 11] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.TM = (ushort)(data[indirizzo + 12] + data[indirizzo + 13] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.TS = (ushort)(data[indirizzo + 14] + data[indirizzo + 15] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.TRES = (ushort)(data[indirizzo + 16] + data[indirizzo + 17] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.TRESH = (ushort)(data[indirizzo + 18] + data[indirizzo + 19] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.Vp = (ushort)(data[indirizzo + 20] + data[indirizzo + 21] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.VHighQuiet = data[indirizzo + 22];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.VHighAlarm = data[indirizzo + 23];
                            // VLow is read at offset 24 and the index is not advanced afterwards.
                            // Whatever lies between this field and the next loop record is passed
                            // over by the absolute jump below.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[j].ArgusPhy.VLow = data[indirizzo + 24];

                            // The model string is compared exactly and case-sensitively. Any other
                            // value, including a null model, takes the else branch.
                            if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO == "PRAESIDIA")
                            {
                                // Each loop record is jumped to by absolute position rather than
                                // by the accumulated field sizes. Example: for j = 0 the next loop
                                // starts at 14556, or at 14566 on PRAESIDIA, or at 15038 with the
                                // new common line.
                                indirizzo = (10 + ((j + 1) * 14556));
                            }
                            else
                            {
                                // For j = 1 the final index is 29112, or 30076 with the new common
                                // line. Each is 12 bytes short of the buffer length chosen before
                                // the loop.
                                indirizzo = (((j + 1) * 14556));
                                if (newCommonLine)
                                    indirizzo = (((j + 1) * 15038));
                            }
                        }

                        addr += indirizzo;

                        //****************************************************

                        indirizzo = 0;
                        // From here on, "addr += indirizzo" results are overwritten by the
                        // map-based offset that follows. Only that offset locates the block.
                        addr = Convert.ToInt32(Comm.MappaRam.Codes- Comm.MappaRam.LoopModulePrg);
                        // The map-based offset is turned into a file position by adding the 2
                        // version bytes. Example: if Codes lies 29200 bytes above LoopModulePrg,
                        // the codes block starts at byte 29202 of xx.
                        addr += 2;
                        // 100*26 bytes
                        data = new byte[2600];
                        // Array.Copy throws when xx ends before this block does. The import then
                        // stops here, and the loop records already decoded keep their new values.
                        Array.Copy(xx, addr, data, 0, data.Length);

                        // CODICI *********************************************************

                        for (int i = 0; i < 100; i++)
                        {
                            // Each of the 100 code records is 26 bytes: a 20-byte label, five
                            // digit bytes and one level byte. Example: record 3 starts at 3 × 26 =
                            // 78, and its digits sit at 98 to 102.
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Label, data, indirizzo);
                            indirizzo += 20;
                            // The digits are copied as raw bytes, one per position, without any
                            // conversion to characters or numbers.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Digit[0] = data[indirizzo];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Digit[1] = data[indirizzo + 1];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Digit[2] = data[indirizzo + 2];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Digit[3] = data[indirizzo + 3];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Digit[4] = data[indirizzo + 4];
                            // Level is the sixth byte after the label. The following advance of 6
                            // completes the 26-byte record.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Level = data[indirizzo + 5];
                            indirizzo += 6;
                        }

                        // ZONE & SOGLIE *********************************************************
                        addr += indirizzo;
                        // indirizzo restarts at 0 for every block because it indexes the freshly
                        // sized data buffer, not xx.
                        indirizzo = 0;

                        // The zones block is located only through the map, so its position follows
                        // the version fields set before CaricaAddress ran.
                        addr = Convert.ToInt32(Comm.MappaRam.ZonePrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The zones block holds 1000 records of 26 bytes each: a 20-byte label, 2
                        // time words, a flags byte and a clear-air/bypass byte.
                        data = new byte[26000];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // Zone i starts at 26 × i. The last zone, 999, starts at 25974 and ends
                        // exactly at the end of the 26000-byte buffer.
                        for (int i = 0; i < 1000; i++)
                        {
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].Label, data, indirizzo);
                            indirizzo += 20;
                            // Both times are little-endian words at offsets 20 to 23 of the
                            // record. Example: bytes 3C 00 give PreAlarmTime 60.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].PreAlarmTime = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].RecognizeTime = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);

                            // CICLO ZONE FLAG (5 BIT * 8)

                            if (AnchiseFunction.IsBitSet(data[indirizzo + 4], 0))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].Flags.TwoPrealarmForceAlarm = 1;
                            else
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].Flags.TwoPrealarmForceAlarm = 0;
                            // Only bits 0 and 1 of the flags byte are read, and each is stored as
                            // 1 or 0. Bits 2 to 7 of that byte are ignored.
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 4], 1))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].Flags.CorrelationTypeB = 1;
                            else
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].Flags.CorrelationTypeB = 0;

                            // ClearAir takes bits 0 to 1 and BypassZone takes bits 2 to 7 of the
                            // same byte. Both are shifted down to start at bit 0. Example:
                            // 0b0000_0110 gives ClearAir 2 and BypassZone 1.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].ClearAir = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 0))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].ClearAir = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].ClearAir, 0, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 1))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].ClearAir = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].ClearAir, 1, true);

                            // BypassZone is zeroed before being rebuilt, as ClearAir is. Because
                            // SetBit only turns bits on, the old value would otherwise mix with
                            // the bits from the file.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 2))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 0, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 3))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 1, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 4))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 2, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 5))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 3, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 6))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 4, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 7))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 5, true);

                            // The label advance of 20 and this advance of 6 together make up the
                            // 26-byte zone record.
                            indirizzo += 6;
                        }

                        // TIMERS *********************************************************
                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.TimerPrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The timers block holds 32 records of 38 bytes each: a 20-byte label and
                        // 18 bytes of data.
                        data = new byte[1216];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // Timer i starts at 38 × i. The last one, i = 31, starts at 1178 and ends
                        // at 1215, the final byte of the buffer.
                        for (int i = 0; i < 32; i++)
                        {
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Label, data, indirizzo);
                            indirizzo += 20;

                            // The first time band takes the first four data bytes after the label
                            // and the second band the next four, one raw byte per field.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia1.OraStart = data[indirizzo];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia1.MinStart = data[indirizzo + 1];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia1.OraStop = data[indirizzo + 2];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia1.MinStop = data[indirizzo + 3];

                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia2.OraStart = data[indirizzo + 4];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia2.MinStart = data[indirizzo + 5];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia2.OraStop = data[indirizzo + 6];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia2.MinStop = data[indirizzo + 7];

                            // Day, Month and Year are single bytes, so Year holds whatever 0 to
                            // 255 value the file carries.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Day = data[indirizzo + 8];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Month = data[indirizzo + 9];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Year = data[indirizzo + 10];

                            // CICLO TIMER DayOfWeek (5 BIT * 8)

                            byte newDOW = new byte();

                            // Each day flag keeps its bit position, so a set Monday flag is stored
                            // as 2, not 1, and Saturday as 64. Enabled, read from bit 7 of the
                            // next byte, is stored as 1.
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 11], 0))
                                newDOW = AnchiseFunction.SetBit(newDOW, 0, true);                            // Domenica
                            // new byte() starts newDOW at 0, so the first day needs no explicit
                            // reset. Each later day clears it first.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Domenica = newDOW;

                            newDOW = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 11], 1))
                                newDOW = AnchiseFunction.SetBit(newDOW, 1, true);                            // Lunedì
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Lunedi = newDOW;

                            newDOW = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 11], 2))
                                newDOW = AnchiseFunction.SetBit(newDOW, 2, true);                            // Martedì
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Martedi = newDOW;

                            newDOW = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 11], 3))
                                newDOW = AnchiseFunction.SetBit(newDOW, 3, true);                            // Mercoledì
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Mercoledi = newDOW;

                            newDOW = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 11], 4))
                                newDOW = AnchiseFunction.SetBit(newDOW, 4, true);                            // Giovedì
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Giovedi = newDOW;

                            newDOW = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 11], 5))
                                newDOW = AnchiseFunction.SetBit(newDOW, 5, true);                            // Venerdì
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Venerdi = newDOW;

                            newDOW = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 11], 6))
                                newDOW = AnchiseFunction.SetBit(newDOW, 6, true);                            // Sabato
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Sabato = newDOW;

                            newDOW = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 11], 7))
                                newDOW = AnchiseFunction.SetBit(newDOW, 7, true);                            // Festivo
                            // Bit 7 of the first weekday byte is stored as 128, in keeping with
                            // the rule that each day flag keeps its position.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Festivi = newDOW;

                            newDOW = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 12], 0))
                                newDOW = AnchiseFunction.SetBit(newDOW, 0, true);                            // NonFestivo
                            // NoFestivo comes from bit 0 of the second weekday byte and is stored
                            // as 1.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.NoFestivo = newDOW;

                            newDOW = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 12], 7))
                                newDOW = AnchiseFunction.SetBit(newDOW, 0, true);                            // Timer Attivo Nel Day Of week
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Enabled = newDOW;


                            newDOW = 0;
                            // Byte 13 of the record is skipped and the action ids are read from
                            // bytes 14 to 17.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].StartActionId = (ushort)(data[indirizzo + 14] + data[indirizzo + 15] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].StopActionId = (ushort)(data[indirizzo + 16] + data[indirizzo + 17] * 256);
                            // The 20-byte label plus these 18 data bytes make up one 38-byte timer
                            // record. Record byte 13 and bits 1 to 6 of record byte 12 are never
                            // read.
                            indirizzo += 18;
                        }

                        // FESTIVITA *********************************************************
                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.FestivePrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The holidays block holds 15 records of 25 bytes each, 375 bytes in
                        // total.
                        data = new byte[375];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // Holiday i starts at 25 × i: a label, then day, month and year bytes, a
                        // weekday byte and Endurance. The last holiday, i = 14, starts at 350.
                        for (int i = 0; i < 15; i++)
                        {
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].Label, data, indirizzo);
                            indirizzo += 20;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].Day = data[indirizzo];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].Month = data[indirizzo + 1];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].Year = data[indirizzo + 2];

                            // CICLO FEST. DayOfWeek (5 BIT * 8)

                            byte newFest = new byte();

                            // As with the timers, each weekday flag keeps its bit position, so a
                            // set Sabato is stored as 64. Bit 7 of this byte is not read here.
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 0))
                                newFest = AnchiseFunction.SetBit(newFest, 0, true);                            // Domenica
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Domenica = newFest;

                            newFest = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 1))
                                newFest = AnchiseFunction.SetBit(newFest, 1, true);                            // Lunedì
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Lunedi = newFest;

                            newFest = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 2))
                                newFest = AnchiseFunction.SetBit(newFest, 2, true);                            // Martedì
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Martedi = newFest;

                            newFest = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 3))
                                newFest = AnchiseFunction.SetBit(newFest, 3, true);                            // Mercoledì
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Mercoledi = newFest;

                            newFest = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 4))
                                newFest = AnchiseFunction.SetBit(newFest, 4, true);                            // Giovedì
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Giovedi = newFest;

                            newFest = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 5))
                                newFest = AnchiseFunction.SetBit(newFest, 5, true);                            // Venerdì
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Venerdi = newFest;

                            newFest = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 6))
                                newFest = AnchiseFunction.SetBit(newFest, 6, true);                            // Sabato
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Sabato = newFest;

                            // Endurance is the fifth byte after the label. The advance of 5 that
                            // follows completes the record.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].Endurance = data[indirizzo + 4];

                            indirizzo += 5;
                        }
                        // 375 equals the position the loop has already reached, 15 × 25.
                        indirizzo = 375;

                        // NACS MODULE *********************************************************
                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.NacModulePrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The NAC block holds 4 outputs, each with a common line of 48 bytes (or
                        // 50 with the new common line), 10 threshold bytes and 16 pattern bytes.
                        // Example: 4 × (48 + 10 + 16) = 296, and 4 × 76 = 304.
                        data = new byte[296];
                        if (newCommonLine)
                            data = new byte[304];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // NAC output i starts at 74 × i, or at 76 × i with the new common line.
                        // Output 3 therefore starts at 222, or at 228.
                        for (int i = 0; i < 4; i++)
                        {
                            // riempiCommonLine takes indirizzo by value, so the caller moves the
                            // index past the common line itself, by 50 or 48 bytes.
                            AnchiseComm.riempiCommonLine(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].NacPrg[i].CommonLinePrg, data, indirizzo, newCommonLine);
                            if (newCommonLine)
                                indirizzo += 50;
                            else
                                indirizzo += 48;

                            // The five thresholds are little-endian words at offsets 0 to 9 after
                            // the common line. Example: j = 2 reads bytes +4 and +5.
                            for (int j = 0; j < 5; j++)
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].NacPrg[i].Threshold[j] = (ushort)(data[indirizzo + j * 2] + data[indirizzo + j * 2 + 1] * 256);
                            }
                            indirizzo += 10;

                            // Each NAC output rewrites the same Pattern[0..3], so only the last
                            // output's patterns remain.
                            for (int j = 0; j < 4; j++)
                            {
                                // ALERT STATUS
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].Pattern[j].NacPattern = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                                // Length is the third byte of each 4-byte pattern entry. The
                                // fourth byte is skipped by the advance.
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].Pattern[j].Length = data[indirizzo + 2];
                                indirizzo += 4;
                            }
                        }

                        // PSU MODULE *********************************************************
                        addr += indirizzo;
                        indirizzo = 0;

                        // The PSU block is 8 bytes. The delay takes bytes 0 to 3 and the CAN
                        // channel byte 4; bytes 5 to 7 are not read.
                        addr = Convert.ToInt32(Comm.MappaRam.PSUModulePrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        data = new byte[8];
                        Array.Copy(xx, addr, data, 0, data.Length);

                        // This is a 32-bit little-endian value. Example: bytes 10 27 00 00 give
                        // 10000.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].PSUModule[0].MainsFaultDelay = ((data[indirizzo + 3] << 24) | (data[indirizzo + 2] << 16) | (data[indirizzo + 1] << 8) | data[indirizzo]);
                        // CanChannel is stored as a raw byte.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].PSUModule[0].CanChannel = data[indirizzo + 4];

                        // Setting the index to 8 marks the full block length, although only 5
                        // bytes were read.
                        indirizzo = 8;

                        // EXT-COMPACT *********************************************************
                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.ExtinguishModulePrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // 19 * 8 bytes
                        data = new byte[152];
                        Array.Copy(xx, addr, data, 0, data.Length);

                        // PanelOnly is laid out in 4-byte slots, each with a group word at +0 and
                        // a level byte at +2, while +3 is not read. Seven slots cover offsets 0 to
                        // 27.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByExt = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByExt = data[indirizzo + 2];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByPreExt = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByPreExt = data[indirizzo + 6];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByAutoExt = (ushort)(data[indirizzo + 8] + data[indirizzo + 9] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByAutoExt = data[indirizzo + 10];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByManualExt = (ushort)(data[indirizzo + 12] + data[indirizzo + 13] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByManualExt = data[indirizzo + 14];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByManualStop = (ushort)(data[indirizzo + 16] + data[indirizzo + 17] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByManualStop = data[indirizzo + 18];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByExternalStop = (ushort)(data[indirizzo + 20] + data[indirizzo + 21] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByExternalStop = data[indirizzo + 22];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByFault = (ushort)(data[indirizzo + 24] + data[indirizzo + 25] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByFault = data[indirizzo + 26];

                        // GroupToExt and the four action ids are words at offsets 28 to 37, which
                        // is why the index then moves by 38.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupToExt = (ushort)(data[indirizzo + 28] + data[indirizzo + 29] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnExt = (ushort)(data[indirizzo + 30] + data[indirizzo + 31] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnPreExt = (ushort)(data[indirizzo + 32] + data[indirizzo + 33] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt = (ushort)(data[indirizzo + 34] + data[indirizzo + 35] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnManualExt = (ushort)(data[indirizzo + 36] + data[indirizzo + 37] * 256);

                        indirizzo += 38;

                        // The ten ZoneToExt entries take 4 bytes each at offsets 38 to 77: a Zona
                        // word and a Number byte, with the fourth byte not read.
                        for (int i = 0; i < 10; i++)
                        {
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.ZoneToExt[i].Number = data[indirizzo + 2];
                            indirizzo += 4;
                        }

                        // The twenty PointToExt entries are 3 bytes each, with block, point and
                        // function, at offsets 78 to 137.
                        for (int i = 0; i < 20; i++)
                        {
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.PointToExt[i].Block = data[indirizzo];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.PointToExt[i].Point = data[indirizzo + 1];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.PointToExt[i].Function = data[indirizzo + 2];
                            indirizzo += 3;
                        }

                        // The five ModuleOnly times are little-endian words at offsets 138 to 147
                        // of the block.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.ValveTime = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime = (ushort)(data[indirizzo + 6] + data[indirizzo + 7] * 256);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime = (ushort)(data[indirizzo + 8] + data[indirizzo + 9] * 256);
                        indirizzo += 10;

                        // UseConfirm comes from bit 0 of the flag byte at offset 148 and is stored
                        // as 0 or 1. The byte's other bits are ignored.
                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo], 0))
                            newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.Flag.UseConfirm = newFlag;
                        indirizzo++;

                        // MissingConfirmationTests is the byte at offset 149.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.MissingConfirmationTests = data[indirizzo];

                        // Jumping to 152 passes over the last two bytes, 150 and 151, which are
                        // not read.
                        indirizzo = 152;

                        //  GRUPPI *********************************************************
                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.GroupsPrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The groups block holds 240 records of 28 bytes, or 30 bytes with the new
                        // common line, which adds EvacScenario plus a padding byte. Example: 240 ×
                        // 28 = 6720, and 240 × 30 = 7200.
                        data = new byte[6720];
                        if (newCommonLine)
                            data = new byte[7200];
                        Array.Copy(xx, addr, data, 0, data.Length);

                        // Group i starts at 28 × i, or at 30 × i with the new common line. Group
                        // 239 therefore starts at 6692, or at 7170.
                        for (int i = 0; i < 240; i++)
                        {
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Label, data, indirizzo);
                            indirizzo += 20;
                            // The three group times are little-endian words in record bytes 20 to
                            // 25, right after the label.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].activation_time = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].deactivation_time = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].AutoAlarmDelay = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);

                            newFlag = 0;
                            // Bits 0 to 4 keep their bit position in the stored value, while bits
                            // 5 to 7 are stored as 1. Code that reads these flags must treat any
                            // non-zero value as set.
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 6], 0))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);                  // HornetGroup
                            // HornetGroup comes from bit 0 and so is stored as 1 when set, while
                            // ClusterGroup through Protected are stored as 2, 4, 8 and 16.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.HornetGroup = newFlag;

                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 6], 1))
                                newFlag = AnchiseFunction.SetBit(newFlag, 1, true);                  // ClusterGroup
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.ClusterGroup = newFlag;

                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 6], 2))
                                newFlag = AnchiseFunction.SetBit(newFlag, 2, true);                  // LampDimmer
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.LampDimmer = newFlag;

                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 6], 3))
                                newFlag = AnchiseFunction.SetBit(newFlag, 3, true);                  // force_deactivation
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.force_deactivation = newFlag;

                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 6], 4))
                                newFlag = AnchiseFunction.SetBit(newFlag, 4, true);                  // Protected
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.Protected = newFlag;


                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 6], 5))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);                  // LampFuncTest
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.LampFuncTest = newFlag;

                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 6], 6))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);                  // LampBattTest
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.LampBattTest = newFlag;

                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 6], 7))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);                  // LampRestMode 
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.LampRestMode = newFlag;

                            // Dimming is the raw byte after the flag byte, at record offset 27.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Dimming = data[indirizzo + 7];

                            indirizzo += 8;

                            if (newCommonLine)
                            {
                                // EvacScenario takes one byte, and the advance of 2 passes over
                                // the byte that follows it.
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].EvacScenario = data[indirizzo];
                                indirizzo += 2;
                            }
                        }

                        // MATRICE *********************************************************
                        addr += indirizzo;
                        indirizzo = 0;
                        addr = Convert.ToInt32(Comm.MappaRam.GroupsMatrix - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The matrix block is 240 × 240, one byte per cell.
                        data = new byte[57600];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // Cell (i, j) is byte 240 × i + j of the buffer. Example: row 2, column 5
                        // is byte 485.
                        for (int i = 0; i < 240; i++)
                        {
                            for (int j = 0; j < 240; j++)
                            {
                                // A failing cell assignment is swallowed and the loop goes on, so
                                // an undersized Row leaves the remaining cells unset without
                                // stopping the import.
                                try
                                {
                                    _Ram_Globale.LanCluster[cluster].Nodo[panel].GrupMatrix[i].Row[j] = data[indirizzo];
                                    indirizzo++;
                                }
                                catch (Exception ex) { string ss = ex.Message; }
                            }
                        }

                        addr += indirizzo;
                        indirizzo = 0;

                        // LISTA *********************************************************
                        addr = Convert.ToInt32(Comm.MappaRam.GroupsList - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The list block holds 10000 entries of 4 bytes each: a group id and the
                        // next link.
                        data = new byte[40000];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // Entry i starts at 4 × i. GroupId and NextGroup are little-endian words,
                        // and NextGroup is stored as read without any range check against the
                        // list.
                        for (int i = 0; i < 10000; i++)
                        {
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].GrupList[i].GroupId = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].GrupList[i].NextGroup = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            indirizzo += 4;
                        }

                        // EQUAZIONI *********************************************************
                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.EquationPrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // There are 256 equations only on PRAESIDIA with PrgMap, Struct and Cmd
                        // all at least 4 and RtMap at least 5. Every other case reads 64. Each
                        // equation is 432 bytes: a 20-byte label, 100 items of 4 bytes and 12
                        // trailing bytes.
                        int func_number = 256;
                        if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA")
                            func_number = 64;
                        else
                        {
                            // With the values set from the version word, version 1, 3 and 4 files
                            // all leave RtMapVersion below 5, so 64 equations are read. The
                            // exception is when CaricaAddress, which receives _Ram_Globale by ref,
                            // has changed them.
                            if (
                                 !(
                                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 4
                                     && _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion >= 4
                                     && _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 4
                             ) || _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 5
                            )
                            {
                                func_number = 64;
                            }
                        }

                        // The buffer is 432 × 256 = 110592 bytes for the full count, or 432 × 64 =
                        // 27648 otherwise.
                        data = new byte[432 * func_number];
                        
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // Equation p starts at 432 × p, so equation 63 starts at 27216.
                        for (int p = 0; p < func_number; p++)
                        {
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[p].Label, data, indirizzo);
                            indirizzo += 20;
                            for (int i = 0; i < 100; i++)
                            {
                                // The second byte of each item is skipped.
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[p].EquationItem[i].itype = data[indirizzo];
                                // Item i of equation p starts at 432 × p + 20 + 4 × i. Example: p
                                // = 1 and i = 2 give 460, where itype is read, and ivalue is read
                                // from 462 to 463.
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[p].EquationItem[i].ivalue = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                                indirizzo += 4;
                            }


                            // After the 100 items the index sits at record offset 420. Five words
                            // fill 420 to 429, StatusToGroup is at 430, and 431 is skipped by the
                            // advance of 12.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[p].InputGroups = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[p].OnActionId = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[p].OffActionId = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[p].ValidationTime = (ushort)(data[indirizzo + 6] + data[indirizzo + 7] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[p].SustainTime = (ushort)(data[indirizzo + 8] + data[indirizzo + 9] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[p].StatusToGroup = data[indirizzo + 10];
                            indirizzo += 12;
                        }

                        // TRIGGERS ***************************************
                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.TriggerPrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The triggers block holds 500 records of 34 bytes each: a 20-byte label
                        // and 14 bytes of data.
                        data = new byte[17000];
                        Array.Copy(xx, addr, data, 0, data.Length);

                        // Trigger p starts at 34 × p. The last trigger, 499, starts at 16966.
                        for (int p = 0; p < 500; p++)
                        {
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Label, data, indirizzo);
                            indirizzo += 20;
                            // The two event bytes come first, then panel before cluster in the
                            // file, at record offsets 22 and 23.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Event_start = data[indirizzo];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Event_stop = data[indirizzo + 1];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Panel = data[indirizzo + 2];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Cluster = data[indirizzo + 3];
                            // The zone range is a pair of little-endian words, start then end.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Zona.Start = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Zona.End = (ushort)(data[indirizzo + 6] + data[indirizzo + 7] * 256);
                            // The point is a block byte followed by start and end address bytes.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Punto.Block = data[indirizzo + 8];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Punto.Address.Start = data[indirizzo + 9];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Punto.Address.End = data[indirizzo + 10];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Uscita.block = data[indirizzo + 11];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Uscita.address = data[indirizzo + 12];

                            newFlag = 0;
                            // Bits 0 to 1 form Mode, bit 2 sets ActivationEvt and bits 4 to 5 form
                            // Signal. Bit 3 and bits 6 to 7 are ignored.
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 13], 0))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 13], 1))
                                newFlag = AnchiseFunction.SetBit(newFlag, 1, true);
                            // Example: an option byte of 0x13 gives Mode 3, ActivationEvt 0 and
                            // Signal 1.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Option.Mode = newFlag;

                            newFlag = 0;
                            // ActivationEvt is cleared first and set only when bit 2 is set.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Option.ActivationEvt = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 13], 2))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Option.ActivationEvt = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Option.ActivationEvt, 0, true);
                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 13], 4))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 13], 5))
                                newFlag = AnchiseFunction.SetBit(newFlag, 1, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[p].Option.Signal = newFlag;


                            // The 20-byte label plus these 14 bytes make up one 34-byte trigger
                            // record.
                            indirizzo += 14;
                        }

                        // LISTA AZIONI *********************************************************
                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.ActionList - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The actions block holds 100 records of 32 bytes each: 8 element bytes, a
                        // 20-byte label and 4 routing bytes.
                        data = new byte[3200];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // Action i starts at 32 × i. Unlike the other labelled blocks, here the
                        // label sits in the middle of the record, after 8 element bytes.
                        for (int i = 0; i < 100; i++)
                        {
                            // What and How are bytes 0 and 1 and Where.Block is byte 2. Byte 3 is
                            // not read, Where.Idx is the word at 4 to 5 and For the word at 6 to
                            // 7.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.What = data[indirizzo];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.How = data[indirizzo + 1];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.Where.Block = data[indirizzo + 2];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.Where.Idx = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.For = (ushort)(data[indirizzo + 6] + data[indirizzo + 7] * 256);
                            indirizzo += 8;
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].Label, data, indirizzo);
                            indirizzo += 20;
                            // The routing bytes follow the label: cluster, panel, and a
                            // little-endian NextAction word.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].Cluster = data[indirizzo];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].Panel = data[indirizzo + 1];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].NextAction = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            indirizzo += 4;
                        }

                        // PANEL PRG *********************************************************

                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.PanelPrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The panel block is 48 bytes: a 20-byte label followed by 28 bytes of
                        // settings read at offsets 0 to 27 after it.
                        data = new byte[48];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Label, data, indirizzo);
                        indirizzo += 20;

                        // The five customer code bytes are copied raw.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[0] = data[indirizzo];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[1] = data[indirizzo + 1];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[2] = data[indirizzo + 2];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[3] = data[indirizzo + 3];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[4] = data[indirizzo + 4];
                        
                        // All eight bits of this byte map to panel flags, and each is stored as 0
                        // or 1 through bit 0 of newFlag.
                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 0))
                            newFlag = AnchiseFunction.SetBit(newFlag, 0, true);             // BuzzerMute
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.BuzzerMute = newFlag;


                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 1))
                            newFlag = AnchiseFunction.SetBit(newFlag, 0, true);             // ModBusTcpDisabled
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.ModBusTcpDisabled = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 2))
                            newFlag = AnchiseFunction.SetBit(newFlag, 0, true);             // stopPrealarmOnSilence
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.stopPrealarmOnSilence = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 3))
                            newFlag = AnchiseFunction.SetBit(newFlag, 0, true);             // DimLCDOnMainFault
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.DimLCDOnMainFault = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 4))
                            newFlag = AnchiseFunction.SetBit(newFlag, 0, true);             // TwoAlarmSkipPrealarm
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.TwoAlarmSkipPrealarm = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 5))
                            newFlag = AnchiseFunction.SetBit(newFlag, 0, true);             // BackupPanel
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.BackupPanel = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 6))
                            newFlag = AnchiseFunction.SetBit(newFlag, 0, true);             // IsPanel
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.IsPanel = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 7))
                            newFlag = AnchiseFunction.SetBit(newFlag, 0, true);             // LockSilence
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.LockSilence = newFlag;
                        // ClearSilenceTime is the little-endian word in the two bytes right after
                        // the flags byte.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.ClearSilenceTime = (ushort)(data[indirizzo + 6] + data[indirizzo + 7] * 256);

                        // In the gas byte, MuteGasPrealarm through PopGasAlert keep their
                        // positions and are stored as 2, 4, 8, 16 and 32, while MuteGasAlarm and
                        // RestoreSounderOnGas are stored as 1. Bit 7 is not read.
                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 8], 0))
                            newFlag = AnchiseFunction.SetBit(newFlag, 0, true);              // MuteGasAlarm
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.MuteGasAlarm = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 8], 1))
                            newFlag = AnchiseFunction.SetBit(newFlag, 1, true);              // MuteGasPrealarm
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.MuteGasPrealarm = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 8], 2))
                            newFlag = AnchiseFunction.SetBit(newFlag, 2, true);              // MuteGasAlert
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.MuteGasAlert = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 8], 3))
                            newFlag = AnchiseFunction.SetBit(newFlag, 3, true);              // PopGasAlarm
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.PopGasAlarm = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 8], 4))
                            newFlag = AnchiseFunction.SetBit(newFlag, 4, true);              // PopGasPrelarm
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.PopGasPrelarm = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 8], 5))
                            newFlag = AnchiseFunction.SetBit(newFlag, 5, true);              // PopGasAlert
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.PopGasAlert = newFlag;

                        newFlag = 0;
                        if (AnchiseFunction.IsBitSet(data[indirizzo + 8], 6))
                            newFlag = AnchiseFunction.SetBit(newFlag, 0, true);             // RestoreSounderOnGas
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.RestoreSounderOnGas = newFlag;

                        // The lock time is the raw byte at offset 9 and the evacuation mode is at
                        // 10. Offset 11 is skipped, and InputGroups is the word at 12 to 13.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.AfterExtinguishLockTime = data[indirizzo + 9];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.EvacuateMode.Mode = data[indirizzo + 10];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.EvacuateMode.InputGroups = (ushort)(data[indirizzo + 12] + data[indirizzo + 13] * 256);
                        // RepeaterAddress is the word at offsets 14 to 15.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.RepeaterAddress = (ushort)(data[indirizzo + 14] + data[indirizzo + 15] * 256);
                        // AfterResetTime reuses byte 15, which is also the high byte of
                        // RepeaterAddress.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.AfterResetTime = data[indirizzo + 15];
                        //sicurezza
                        for (int k = 0; k < 11; k++)
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.ActiveEvtPriority[k] = data[indirizzo + 16 + k];

                        // Model is the byte at offset 27, the last one after the label: 20 + 27 =
                        // 47 is the final index of the 48-byte buffer.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Model = data[indirizzo + 27];

                        // HORNET PRG *********************************************************

                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.HornetModulePrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The Hornet block is 20 bytes: serial number, an enrolled byte, a
                        // presence byte, bit rate, address, six config bytes and a CAN channel.
                        data = new byte[20];
                        Array.Copy(xx, addr, data, 0, data.Length);

                        // The serial number is assembled big-endian. Example: bytes 00 01 00 02
                        // give 65538.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.BoardCfg.SerialNumber = Convert.ToUInt32(((Convert.ToUInt32(data[indirizzo + 0]) * 256 + data[indirizzo + 1]) * 256 + data[indirizzo + 2]) * 256) + data[indirizzo + 3];

                        // Enrolled takes the whole byte at offset 6. Bytes 4 and 5 are not read.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.BoardCfg.BoardCfg_Flags.Enrolled = data[indirizzo + 6];

                        //se archiviava filtro anche per praesidia
                        if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA") 
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.PresenceFilter = data[indirizzo + 7];
                        
                        // On PRAESIDIA, PresenceFilter keeps its earlier value, yet this advance
                        // of 8 still passes over byte 7 so the fields after it line up.
                        indirizzo += 8;

                        // BitRate is assembled big-endian, like the serial number. Example: bytes
                        // 00 01 C2 00 give 0x0001C200 = 115200.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.BitRate = Convert.ToUInt32(((Convert.ToUInt32(data[indirizzo + 0]) * 256 + data[indirizzo + 1]) * 256 + data[indirizzo + 2]) * 256) + data[indirizzo + 3];
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.Address = data[indirizzo + 4];
                        // The six PanelConfig bytes lie at block offsets 13 to 18.
                        for (int i = 0; i < 6; i++)
                        {
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.PanelConfig[i] = data[indirizzo + 5 + i];
                        }
                        // The index advances by 11, past PanelConfig, so CanChannel comes from the
                        // byte right after it.
                        indirizzo += 11;

                        // CanChannel is byte 19, the final byte of the 20-byte buffer.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.CanChannel = data[indirizzo];
                        indirizzo++;
                        // NETWORK PRG *********************************************************

                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.NetWorkPrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The network block holds 20 cluster records of 36 bytes (720 bytes), then
                        // the netmask, gateway, IP, port, cluster and gateway flag.
                        data = new byte[736];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // Cluster record k starts at 36 × k, so the last one, k = 19, starts at
                        // 684.
                        for (int k = 0; k < 20; k++)
                        {
                            // The network settings are stored per panel under NetworkPrg of the
                            // cluster, not under Nodo like the other blocks.
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[k].Label, data, indirizzo);
                            indirizzo += 20;
                            // This IP is little-endian: byte 0 becomes the lowest octet of the
                            // int.
                            _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[k].IP = Convert.ToInt32(Convert.ToByte(data[indirizzo + 3]) << 24 | Convert.ToByte(data[indirizzo + 2]) << 16 | Convert.ToByte(data[indirizzo + 1]) << 8 | Convert.ToByte(data[indirizzo]));
                            // Each cluster's port is a little-endian word at record offsets 24 to
                            // 25, right after the IP.
                            _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[k].Port = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);

                            // The five panel bytes lie at record offsets 26 to 30.
                            for (int j = 0; j < 5; j++)
                            {
                                _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[k].Panels[j] = data[indirizzo + 6 + j];
                            }

                            indirizzo += 11;
                            _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[k].RepeaterOf.Cluster = data[indirizzo];
                            _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[k].RepeaterOf.Panels = data[indirizzo + 1];
                            // 20 + 11 + 5 = 36, so the three bytes after the repeater pair are
                            // skipped.
                            indirizzo += 5;
                        }
                        // After the 20 records the index is 720. Netmask, gateway and own IP each
                        // take 4 little-endian bytes at 720, 724 and 728. Example: bytes 01 02 03
                        // 04 give 0x04030201.
                        _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyNetMask = Convert.ToInt32(Convert.ToByte(data[indirizzo + 3]) << 24 | Convert.ToByte(data[indirizzo + 2]) << 16 | Convert.ToByte(data[indirizzo + 1]) << 8 | Convert.ToByte(data[indirizzo]));
                        indirizzo += 4;
                        _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyGateway = Convert.ToInt32(Convert.ToByte(data[indirizzo + 3]) << 24 | Convert.ToByte(data[indirizzo + 2]) << 16 | Convert.ToByte(data[indirizzo + 1]) << 8 | Convert.ToByte(data[indirizzo]));
                        indirizzo += 4;
                        _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyIP = Convert.ToInt32(Convert.ToByte(data[indirizzo + 3]) << 24 | Convert.ToByte(data[indirizzo + 2]) << 16 | Convert.ToByte(data[indirizzo + 1]) << 8 | Convert.ToByte(data[indirizzo]));
                        indirizzo += 4;
                        // MyPort is the word at 732 to 733, MyCluster is at 734 and HornetGateway
                        // at 735, which fills the 736-byte buffer exactly.
                        _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyPort = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                        _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyCluster = data[indirizzo + 2];

                        _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].HornetGateway = data[indirizzo + 3];
                        // BMS PRG *********************************************************

                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.BMSPrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        data = new byte[49];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // The BMS bytes are copied one for one using i. indirizzo counts along in
                        // step and reaches 49.
                        for (int i = 0; i < 49; i++)
                        {
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].BmsPrg[i] = data[i];
                            indirizzo++;
                        }

                        // LEDS PRG *********************************************************

                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.LedModulePrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // Ten bytes are read per LED but the index advances by 10 and then 4 more,
                        // so the block needs the 304-byte buffer.
                        data = new byte[304]; // 1+30*10 = 301   + 3  -->  304
                        Array.Copy(xx, addr, data, 0, data.Length);

                        for (int i = 0; i < 30; i++)
                        {
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].BmsPanel = data[indirizzo];
                            // The second assignment overwrites the first, so BmsPanel ends up
                            // holding byte 1 of each record.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].BmsPanel = data[indirizzo + 1];
                            // The register and the three colour masks are little-endian words at
                            // record offsets 2 to 9.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].BmsRegister = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].RedMask = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].GreenMask = (ushort)(data[indirizzo + 6] + data[indirizzo + 7] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].YellowMask = (ushort)(data[indirizzo + 8] + data[indirizzo + 9] * 256);
                            indirizzo += 10;
                        }

                        // Enrolled is forced to 0 on import regardless of the file.
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.Flag.Enrolled = 0;
                        // After 30 records of 10 bytes the index is 300, and adding 4 gives 304,
                        // the buffer length.
                        indirizzo += 4;

                        // RELE PRG *********************************************************

                        // cambia commonline

                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.ReleModulePrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The common line plus four 4-byte patterns use 64 bytes, or 66 of the 68
                        // bytes copied when the new common line is in use.
                        data = new byte[64];
                        if (newCommonLine)
                            data = new byte[68];
                        Array.Copy(xx, addr, data, 0, data.Length);

                        indirizzo = 0;
                        // The relay module uses a different riempiCommonLine overload with no
                        // newCommonLine argument, but the advance still follows the flag (50 or 48
                        // bytes).
                        riempiCommonLine(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].RelayModule[0].RelePrg[0], data, indirizzo);
                        if (newCommonLine)
                            indirizzo += 50;
                        else
                            indirizzo += 48;

                        for (int j = 0; j < 4; j++)
                        {
                            // The relay patterns use the same 4-byte layout as the NAC patterns: a
                            // word, a length byte and one byte that is not read.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].RelayModule[0].Pattern[j].NacPattern = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].RelayModule[0].Pattern[j].Length = data[indirizzo + 2];
                            indirizzo += 4;
                        }

                        // BUTTON PRG *********************************************************

                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.CustomButtonPrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The buttons block holds 10 records of 34 bytes each: a 20-byte label and
                        // 14 bytes of data.
                        data = new byte[340];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // Button i starts at 34 × i, with its label first.
                        for (int i = 0; i < 10; i++)
                        {
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].Label, data, indirizzo);
                            indirizzo += 20;

                            // Action id, position, size and bitmap number are six little-endian
                            // words at record offsets 20 to 31.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].ActionId = (ushort)(data[indirizzo + 0] + data[indirizzo + 1] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].xPos = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].yPos = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].xSize = (ushort)(data[indirizzo + 6] + data[indirizzo + 7] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].ySize = (ushort)(data[indirizzo + 8] + data[indirizzo + 9] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].BitMapNumber = (ushort)(data[indirizzo + 10] + data[indirizzo + 11] * 256);

                            // isPresente mirrors the Enabled bit so the UI shows the button only
                            // when the file enables it.
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 12], 0))
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].Flags.Enabled = 1;
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].isPresente = true;
                            }
                            else
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].Flags.Enabled = 0;
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].isPresente = false;
                            }

                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 12], 1))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 12], 2))
                                newFlag = AnchiseFunction.SetBit(newFlag, 1, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 12], 3))
                                newFlag = AnchiseFunction.SetBit(newFlag, 2, true);
                            // Bits 1 to 4 form a 4-bit access level. Example: bits 1 and 3 set
                            // give level 5.
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 12], 4))
                                newFlag = AnchiseFunction.SetBit(newFlag, 3, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].Flags.Level = newFlag;

                            // Record byte 33 is not read, and 20 + 14 = 34 closes the record.
                            indirizzo += 14;
                        }

                        // BITMAP PRG *********************************************************

                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.CustomBmpPrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The bitmap block is 10 records of 18 bytes: seven words, set and unset
                        // ids, a flag byte and one byte that is not read.
                        data = new byte[180];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        for (int i = 0; i < 10; i++)
                        {
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].xPos = (ushort)(data[indirizzo + 0] + data[indirizzo + 1] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].yPos = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].xSize = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].ySize = (ushort)(data[indirizzo + 6] + data[indirizzo + 7] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].BmsPanel = (ushort)(data[indirizzo + 8] + data[indirizzo + 9] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].BmsRegister = (ushort)(data[indirizzo + 10] + data[indirizzo + 11] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].Mask = (ushort)(data[indirizzo + 12] + data[indirizzo + 13] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].IdBmpSet = data[indirizzo + 14];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].IdBmpUnset = data[indirizzo + 15];

                            // As with the buttons, only bit 0 decides both Enabled and isPresente.
                            // The other bits of this byte are not read.
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 16], 0))
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].Flags.Enabled = 1;
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].isPresente = true;
                            }
                            else
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].Flags.Enabled = 0;
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].isPresente = false;
                            }

                            indirizzo += 18;
                        }

                        // LABEL PRG *********************************************************
                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.CustomLabelPrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The labels block holds 10 records of 64 bytes each: a 50-byte text and
                        // 14 bytes of data.
                        data = new byte[640];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        for (int i = 0; i < 10; i++)
                        {
                            // This LeggiStringa overload takes an explicit length of 50, matching
                            // the wider text field of this block.
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].Label, data, indirizzo, 50);
                            indirizzo += 50;

                            // The positions are the words at record offsets 50 to 53. Offsets 54
                            // to 55 are not read before the colour.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].xPos = (ushort)(data[indirizzo + 0] + data[indirizzo + 1] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].yPos = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            // The colour is a 32-bit little-endian value read from bytes 6 to 9 of
                            // the record.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].Color = Convert.ToUInt32(((Convert.ToUInt32(data[indirizzo + 9]) * 256 + data[indirizzo + 8]) * 256 + data[indirizzo + 7]) * 256) + data[indirizzo + 6];

                            // Font comes from bits 0 to 1 and Enabled from bit 2. Example: a style
                            // byte of 0x07 gives Font 3 and a present label.
                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 10], 0))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 10], 1))
                                newFlag = AnchiseFunction.SetBit(newFlag, 1, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].Stile.Font = newFlag;

                            if (AnchiseFunction.IsBitSet(data[indirizzo + 10], 2))
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].Stile.Enabled = 1;
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].isPresente = true;
                            }
                            else
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].Stile.Enabled = 0;
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].isPresente = false;
                            }

                            // 50 + 14 = 64 bytes per label record.
                            indirizzo += 14;
                        }

                        // COMPO + PARAM SERIAL DIALER ******************
                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.DialModulePrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;

                        // The dialer block is copied whole into the DialerCompact structure. Its
                        // 4027-byte length has to match what BuffToStruct consumes.
                        data = new byte[4027];
                        
                        Array.Copy(xx, addr, data, 0, data.Length);

                        // BuffToStruct fills DialerCompact by ref from the whole 4027-byte buffer.
                        BuffToStruct(data, ref _Ram_Globale.LanCluster[cluster].Nodo[panel].DialerCompact);

                        addr += 4027;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.ContactLabels - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // Each of these blocks holds 32 labels of 20 bytes each, 640 bytes in
                        // total.
                        data = new byte[640];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // The contact labels are read after BuffToStruct, so they replace whatever
                        // that call left in NumTel[i].Label.
                        for (int i = 0; i < 32; i++)
                        {
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].DialerCompact.NumTel[i].Label, data, indirizzo);
                            indirizzo += 20;
                        }
                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.DialActionLabels - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        data = new byte[640];
                        Array.Copy(xx, addr, data, 0, data.Length);
                        // The action labels are stored straight into the ActionLabel string slots,
                        // again after BuffToStruct has run.
                        for (int i = 0; i < 32; i++)
                        {
                            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].DialerCompact.ActionLabel[i], data, indirizzo);
                            indirizzo += 20;
                        }

                        // FILTRO EVENTI ********************************
                        addr += indirizzo;
                        indirizzo = 0;
                        addr = Convert.ToInt32(Comm.MappaRam.FilterAcceptEvent - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        data = new byte[830]; // 5*(125+32+3+6)
                        Array.Copy(xx, addr, data, 0, data.Length);

                        // Filter record i starts at 166 × i: 125 zone mask bytes, 32 event bytes,
                        // 3 cluster bytes and 6 panel bytes.
                        for (int i = 0; i < 5; i++)
                        {
                            for (int j = 0; j < 125; j++)
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[i].MskZone[j] = data[indirizzo];
                                indirizzo++;
                            }
                            for (int j = 0; j < 32; j++)
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[i].MskEvent[j] = data[indirizzo];
                                indirizzo++;


                            }
                            for (int j = 0; j < 3; j++)
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[i].MskCluster[j] = data[indirizzo];
                                indirizzo++;


                            }
                            for (int j = 0; j < 6; j++)
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[i].MskPanel[j] = data[indirizzo];
                                indirizzo++;
                            }
                        }

                        addr += indirizzo;

                        // ENTITIES *************

                        addr = Convert.ToInt32(Comm.MappaRam.GuiStylePrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;

                        // The GUI style block (7 × 20 bytes) is skipped and not loaded.
                        addr += 20 * 7;

                        // SNAPSHOT INFO ********************************

                        indirizzo = 0;
                        addr = Convert.ToInt32(Comm.MappaRam.SnapShotInfo - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        data = new byte[16000]; // 1000*(16)
                        Array.Copy(xx, addr, data, 0, data.Length);

                        // Snapshot record i starts at 16 × i, so the last one starts at 15984.
                        for (int i = 0; i < 1000; i++)
                        {
                            // This IP is little-endian across the 4 bytes. Each of the 1000
                            // records is 16 bytes, and bytes 10 to 11 are not read.
                            uint ip = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(data[indirizzo + 3]) * 256) + data[indirizzo + 2]) * 256) + data[indirizzo + 1]) * 256) + data[indirizzo];

                            _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].IP = ip;
                            indirizzo += 4;
                            // Port and zone are words at record offsets 4 to 7, followed by six
                            // single bytes at 8 to 13.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Port = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Zone = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Cluster = data[indirizzo + 4];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Panel = data[indirizzo + 5];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Block = data[indirizzo + 6];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Point = data[indirizzo + 7];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Camera = data[indirizzo + 8];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Preset = data[indirizzo + 9];

                            // The 4 IP bytes plus this advance of 12 make up one 16-byte record.
                            indirizzo += 12;
                        }

                        // DATA GUASTO *********************************************************

                        addr += indirizzo;
                        indirizzo = 0;

                        addr = Convert.ToInt32(Comm.MappaRam.FaultDatePrg - Comm.MappaRam.LoopModulePrg);
                        addr += 2;
                        // The four bytes are combined below low byte first. Example: bytes 01 00
                        // 00 00 give 1.
                        data = new byte[4];
                        Array.Copy(xx, addr, data, 0, data.Length);

                        // data eccezione PSU
                        _Ram_Globale.LanCluster[cluster].Nodo[panel].FaultDataPrg = ((uint)(data[indirizzo + 3]) << 24) | ((uint)(data[indirizzo + 2]) << 16) | ((uint)(data[indirizzo + 1]) << 8) | data[indirizzo];

                        addr += 4;
                        indirizzo = 0;

                        // ARCHIVIAZIONE SINOTTICI ********************************

                        addr = Convert.ToInt32(Comm.MappaRam.MimicPrg - Comm.MappaRam.LoopModulePrg);
                        // The mimic block is found through the map, like the earlier blocks. The
                        // image and version 3 data that follow use fixed positions instead.
                        addr += 2;
                        // The mimic block holds 64 records of 224 bytes each: 5 inputs of 6 bytes,
                        // 32 outputs of 6 bytes and 2 buzzer bytes.
                        data = new byte[64 * 224];
                        Array.Copy(xx, addr, data, 0, data.Length);

                        // 64 sinottici

                        for (int imic = 0; imic < 64; imic++)
                        {
                            // 5 input
                            for (int i = 0; i < 5; i++)
                            {
                                // Input i of mimic m starts at 224 × m + 6 × i. L2Required takes
                                // the whole sixth byte.
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].MimicInputPrg[i].OnActionId = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].MimicInputPrg[i].OffActionId = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].MimicInputPrg[i].Function = data[indirizzo + 4];
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].MimicInputPrg[i].Option.L2Required = data[indirizzo + 5];
                                indirizzo += 6;
                            }

                            // 32 out
                            for (int i = 0; i < 32; i++)
                            {
                                // Outputs begin at record offset 30. Output i of mimic m starts at
                                // 224 × m + 30 + 6 × i; for example m = 1 and i = 0 give 254.
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].MimicOutput[i].BmsRegister = (ushort)(data[indirizzo] + data[indirizzo + 1] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].MimicOutput[i].Mask = (ushort)(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].MimicOutput[i].BmsPanel = data[indirizzo + 4];
                                newFlag = 0;
                                if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 0))
                                    newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                                // Every output option, like the buzzer flags below, is stored in
                                // bit 0, so a set option is stored as 1.
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].MimicOutput[i].Option.BlinkIfFirst = newFlag;

                                newFlag = 0;
                                if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 1))
                                    newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].MimicOutput[i].Option.IgnoreForBlink = newFlag;

                                newFlag = 0;
                                if (AnchiseFunction.IsBitSet(data[indirizzo + 5], 2))
                                    newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].MimicOutput[i].Option.IgnoreForBuzzer = newFlag;

                                indirizzo += 6;
                            }

                            // 3 buzzer
                            newFlag = 0;
                            // The buzzer flags come from bits 0 to 2 of record byte 222, and byte
                            // 223 is skipped by the advance of 2.
                            if (AnchiseFunction.IsBitSet(data[indirizzo], 0))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].Buzzer.BeepInAlarm = newFlag;
                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo], 1))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].Buzzer.BeepInFault = newFlag;
                            newFlag = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo], 2))
                                newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[imic].Buzzer.BeepNewLedOn = newFlag;
                            indirizzo += 2;

                        }

                        addr += indirizzo;

                        // Immagini

                        int indice = 250934;
                        // indice is a fixed position in xx, not a map offset. Version 3 files put
                        // the image area 1810 bytes further on.
                        if (version == 3)
                            indice = 252744;
                        int ext = 0;

                        // Images are read only when the file extends past the fixed image start.
                        // Shorter files leave Img untouched and ext stays 0.
                        if (xx.Length > indice)
                        {
                            indirizzo = 0;

                            ext = 0;

                            // This holds 100 descriptors of 8 bytes each: a 32-bit little-endian
                            // start address and a 32-bit little-endian length.
                            data = new byte[800]; // 100 descrittori * 8
                            // The descriptor table needs 800 bytes starting at indice. A file that
                            // passes the length test but ends inside the table fails here and goes
                            // to the outer catch.
                            Array.Copy(xx, indice, data, 0, data.Length);

                            // Descriptor i is the 8 bytes at 8 × i. Each slot is tagged as a
                            // bitmap file type whatever its contents.
                            for (int i = 0; i < 100; i++)
                            {
                                // descrittori
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[i].addr_inizio = Convert.ToUInt32(((Convert.ToUInt32(data[indirizzo + 3]) * 256 + data[indirizzo + 2]) * 256 + data[indirizzo + 1]) * 256) + data[indirizzo];
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[i].lenImg = Convert.ToUInt32(((Convert.ToUInt32(data[indirizzo + 7]) * 256 + data[indirizzo + 6]) * 256 + data[indirizzo + 5]) * 256) + data[indirizzo + 4];
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[i].ext = "bmp";
                                indirizzo += 8;
                            }

                            // Images are stored back to back after the descriptors in descriptor
                            // order. The start addresses are not used to locate them.
                            indirizzo = indice;
                            // From here indirizzo and ext both count absolute positions in xx
                            // instead of positions in data.
                            ext = indice;

                            indirizzo += 800; //+ l'indirizzo dei descrittori
                            ext += 800;

                            // A failure while copying images is caught here. Images before the
                            // failing slot keep their new bytes, that slot and the later ones keep
                            // their earlier values, and the import carries on.
                            try
                            {


                                // immagini
                                for (int i = 0; i < 100; i++)
                                {
                                    uint len = 0;
                                    if (_Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[i].lenImg != 0)
                                    {
                                        // An image is read only when its length is non-zero and
                                        // differs from its start address. Any other slot gets a
                                        // null file and uses no bytes.
                                        if (_Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[i].lenImg != _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[i].addr_inizio)
                                        {
                                            // Example: a descriptor with length 1000 and start
                                            // 5000 copies 1000 bytes from the current position and
                                            // then moves that position on by 1000.
                                            len = Convert.ToUInt32(_Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[i].lenImg);
                                            data = new byte[len];
                                        }
                                    }


                                    if (len != 0)
                                    {
                                        Array.Copy(xx, indirizzo, data, 0, data.Length);
                                        // The image bytes are placed in a new array of the same
                                        // length, so the stored file does not share the scratch
                                        // buffer.
                                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].File[i].file = new byte[data.Length];
                                        data.CopyTo(_Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].File[i].file, 0);
                                        indirizzo += data.Length;
                                        ext += data.Length;
                                    }
                                    else
                                        _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].File[i].file = null;
                                }
                            }
                            catch (Exception) { }
                        }


                        // This block runs only for version 3. It reads the DNS value and the cloud
                        // settings at the fixed base of 250934, ahead of the image area at 252744,
                        // so their place does not move with the images read.
                        if (version == 3)
                        {
                            // accesso remoto server esterno

                            indice = 250934;

                            // MyDNS is the 4 little-endian bytes at 250934.
                            data = new byte[4];
                            Array.Copy(xx, indice, data, 0, data.Length);

                            indirizzo = 0;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].MyDNS = Convert.ToInt32(Convert.ToByte(data[indirizzo + 3]) << 24 | Convert.ToByte(data[indirizzo + 2]) << 16 | Convert.ToByte(data[indirizzo + 1]) << 8 | Convert.ToByte(data[indirizzo]));

                            indice = 250938;

                            // The cloud fields fill 287 of the 288 bytes copied: key 16, Enrolled
                            // 1, flags 1, events 32, software data 200, time zone 32, delay 2 and
                            // three single bytes.
                            data = new byte[288];
                            Array.Copy(xx, indice, data, 0, data.Length);
                            indirizzo = 0;

                            for (int i = 0; i < 16; i++)
                            {
                                // The 16 key bytes are copied raw in file order.
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.AES_Key[i] = data[indirizzo + i];
                            }

                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Enrolled = 0;
                            // Enrolled takes the whole byte, not a single bit.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Enrolled = data[indirizzo + 16];
                            indirizzo += 17;


                            // The four cloud flags are cleared before the bits are applied.
                            // Ethernet is bit 0, SIM bit 1, GetTime bit 2 and BackupPorts bit 3,
                            // each stored as 1 when set.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Ethernet = 0;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.GetTime = 0;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.SIM = 0;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.BackupPorts = 0;

                            if (AnchiseFunction.IsBitSet(data[indirizzo], 0))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Ethernet = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Ethernet, 0, true);

                            if (AnchiseFunction.IsBitSet(data[indirizzo], 1))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.SIM = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.SIM, 0, true);

                            if (AnchiseFunction.IsBitSet(data[indirizzo], 2))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.GetTime = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.GetTime, 0, true);

                            if (AnchiseFunction.IsBitSet(data[indirizzo], 3))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.BackupPorts = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.BackupPorts, 0, true);
                            indirizzo += 1;


                            // The three byte tables follow one another with no gaps: 32 event
                            // bytes, 200 software bytes and 32 time zone bytes.
                            for (int i = 0; i < 32; i++)
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.EvtToCloud[i] = data[indirizzo + i];
                            }
                            indirizzo += 32;

                            for (int i = 0; i < 200; i++)
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.SoftwareData[i] = data[indirizzo + i];
                            }
                            indirizzo += 200;

                            for (int i = 0; i < 32; i++)
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.TimeZone[i] = data[indirizzo + i];
                            }
                            indirizzo += 32;

                            // FailureDelay is a little-endian word, and the three single bytes
                            // after it close the cloud area.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.FailureDelay = (ushort)(data[indirizzo + 0] + data[indirizzo + 1] * 256);
                            indirizzo += 2;

                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.KeepAliveTimeout = data[indirizzo];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.TimeArea = data[indirizzo + 1];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.TimeRegion = data[indirizzo + 2];

                            // parametri seriali ************
                            indice = 251226;

                            // 251226 = 250938 + 288, so the serial parameters begin right after
                            // the cloud area.
                            data = new byte[44];
                            Array.Copy(xx, indice, data, 0, data.Length);
                            indirizzo = 0;

                            // The four service bytes are copied raw.
                            for (int i = 0; i < 4; i++)
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Service[i] = data[indirizzo + i];
                            }
                            indirizzo += 4;

                            // The evacuation IP is read low byte first, followed by the port word
                            // and the type and zone bytes.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Address.IP = Convert.ToUInt32((uint)data[indirizzo + 3] << 24 | Convert.ToByte(data[indirizzo + 2]) << 16 | Convert.ToByte(data[indirizzo + 1]) << 8 | Convert.ToByte(data[indirizzo]));
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Port = (ushort)(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Type = data[indirizzo + 6];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.ZoneNumber = data[indirizzo + 7];


                            // The index advances by 10, so bytes 8 to 9 of this group are skipped.
                            indirizzo += 10;

                            ASCIIEncoding encoding = new ASCIIEncoding();
                            // Each ESPA address is a single ASCII character.
                            string str = encoding.GetString(data, indirizzo, 1);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.MyAddress = str;
                            str = encoding.GetString(data, indirizzo + 1, 1);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.PagerAddress = str;

                            // BitRate is the raw byte at ESPA offset 2. It is stored as read, with
                            // no rate lookup.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.BitRate = Convert.ToByte(data[indirizzo + 2]);

                            // Bits 0 to 3 of the flag byte each store 1 or 0.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.IsMaster = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 0))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.IsMaster = 1;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.TBD = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 1))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.TBD = 1;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.DataBit = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 2))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.DataBit = 1;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Stop = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 3))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Stop = 1;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake = 0;
                            // HandShake is built from bits 4 to 5 and Parity from bits 6 to 7.
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 4))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake, 0, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 5))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake, 1, true);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 6))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity, 0, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 3], 7))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity, 1, true);

                            // Options use bits 0 to 2 and, for SupervisionType, bits 6 to 7. Bits
                            // 3 to 5 are not read.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 4], 0))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = 1;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 4], 1))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = 1;
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 4], 2))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = 1;

                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType = 0;
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 4], 6))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType, 0, true);
                            if (AnchiseFunction.IsBitSet(data[indirizzo + 4], 7))
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType, 1, true);
                            indirizzo += 5;

                            // The next three bytes are a dummy byte, the log format and the RTS
                            // byte.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.WWO_Prg.Dummy = Convert.ToByte(data[indirizzo]);

                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.LogService_Prg.Format = Convert.ToByte(data[indirizzo + 1]);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.LogService_Prg.Rts = Convert.ToByte(data[indirizzo + 2]);
                            indirizzo += 3;

                            // AddressMask is the word at offsets 22 to 23 of the serial block.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Smart485InPrg.AddressMask = (ushort)(data[indirizzo + 0] + data[indirizzo + 1] * 256);
                            indirizzo += 2;

                            // lan log net
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.ip = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(data[indirizzo + 3]) * 256) + data[indirizzo + 2]) * 256) + data[indirizzo + 1]) * 256) + data[indirizzo];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.netmask = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(data[indirizzo + 7]) * 256) + data[indirizzo + 6]) * 256) + data[indirizzo + 5]) * 256) + data[indirizzo + 4];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.gateway = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(data[indirizzo + 11]) * 256) + data[indirizzo + 10]) * 256) + data[indirizzo + 9]) * 256) + data[indirizzo + 8];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.dns = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(data[indirizzo + 15]) * 256) + data[indirizzo + 14]) * 256) + data[indirizzo + 13]) * 256) + data[indirizzo + 12];
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.com_port = Convert.ToUInt16(data[indirizzo + 16] + data[indirizzo + 17] * 256);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.web_port = Convert.ToUInt16(data[indirizzo + 18] + data[indirizzo + 19] * 256);

                            // CCOM LOCAL RPG
                            indice = 251270;

                            // 251270 = 251226 + 44. The local block uses 1326 of the 1332 bytes
                            // copied: 2 header bytes, 256 × 4 zone bytes and 15 × 20 group bytes.
                            data = new byte[1332];
                            Array.Copy(xx, indice, data, 0, data.Length);
                            indirizzo = 0;

                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.Presence = Convert.ToByte(data[indirizzo]);
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.Dummy = Convert.ToByte(data[indirizzo + 1]);
                            indirizzo += 2;

                            // Evacuation zone k starts at 2 + 4 × k: a groups word, a message byte
                            // and a silence byte.
                            for (int k = 0; k < 256; k++)
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].EvacGroups = Convert.ToUInt16(data[indirizzo] + data[indirizzo + 1] * 256);
                                newFlag = 0;
                                if (AnchiseFunction.IsBitSet(data[indirizzo + 2], 0))
                                    newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                                if (AnchiseFunction.IsBitSet(data[indirizzo + 2], 1))
                                    newFlag = AnchiseFunction.SetBit(newFlag, 1, true);
                                // Each message field is 2 bits wide. Example: a byte of 0xE4 gives
                                // standby 0, alert 1, pre-active 2 and active 3.
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForStdby = newFlag;

                                newFlag = 0;
                                if (AnchiseFunction.IsBitSet(data[indirizzo + 2], 2))
                                    newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                                if (AnchiseFunction.IsBitSet(data[indirizzo + 2], 3))
                                    newFlag = AnchiseFunction.SetBit(newFlag, 1, true);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForAlert = newFlag;

                                newFlag = 0;
                                if (AnchiseFunction.IsBitSet(data[indirizzo + 2], 4))
                                    newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                                if (AnchiseFunction.IsBitSet(data[indirizzo + 2], 5))
                                    newFlag = AnchiseFunction.SetBit(newFlag, 1, true);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForPreActive = newFlag;

                                newFlag = 0;
                                if (AnchiseFunction.IsBitSet(data[indirizzo + 2], 6))
                                    newFlag = AnchiseFunction.SetBit(newFlag, 0, true);
                                if (AnchiseFunction.IsBitSet(data[indirizzo + 2], 7))
                                    newFlag = AnchiseFunction.SetBit(newFlag, 1, true);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForActive = newFlag;

                                // Silenceble takes the whole fourth byte of the zone entry.
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Flag.Silenceble = Convert.ToByte(data[indirizzo + 3]);
                                indirizzo += 4;
                            }

                            // The 15 group records start at 1026, 20 bytes each. Every field is a
                            // little-endian word.
                            for (int k = 0; k < 15; k++)
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[k].SilenceInGroups = Convert.ToUInt16(data[indirizzo] + data[indirizzo + 1] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[k].OffDIalerInGroups = Convert.ToUInt16(data[indirizzo + 2] + data[indirizzo + 3] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[k].ResetInGroups = Convert.ToUInt16(data[indirizzo + 4] + data[indirizzo + 5] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[k].TestDialerInGroups = Convert.ToUInt16(data[indirizzo + 6] + data[indirizzo + 7] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[k].ExtinguishmentOutGroups = Convert.ToUInt16(data[indirizzo + 8] + data[indirizzo + 9] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[k].SilenceOutGroups = Convert.ToUInt16(data[indirizzo + 10] + data[indirizzo + 11] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[k].OffDialerOutGroups = Convert.ToUInt16(data[indirizzo + 12] + data[indirizzo + 13] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[k].DialerOnOutGroups = Convert.ToUInt16(data[indirizzo + 14] + data[indirizzo + 15] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[k].FaultOutGroups = Convert.ToUInt16(data[indirizzo + 16] + data[indirizzo + 17] * 256);
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[k].ResetOutGroups = Convert.ToUInt16(data[indirizzo + 18] + data[indirizzo + 19] * 256);
                                indirizzo += 20;
                            }

                            //chesum
                            addr = Convert.ToInt32(Comm.MappaRam.Checksum - Comm.MappaRam.LoopModulePrg);
                            // The checksum is read only for version 3 files. It is located through
                            // the map again, not at a fixed position.
                            addr += 2;

                            // The checksum's four bytes are copied from xx the same way as the
                            // other blocks.
                            data = new byte[4];
                            Array.Copy(xx, addr, data, 0, data.Length);
                            indirizzo = 0;

                            // The checksum is assembled big-endian (the first byte is most
                            // significant), unlike almost every other multi-byte field in this
                            // file. Example: bytes 12 34 56 78 give 0x12345678.
                            _Ram_Globale.LanCluster[cluster].Nodo[panel].Checksum = Convert.ToUInt32(((Convert.ToUInt32(data[indirizzo]) * 256 + data[indirizzo + 1]) * 256 + data[indirizzo + 2]) * 256) + data[indirizzo + 3];
                        }

                    }
                    // This message is shown even when the file does not exist, because only
                    // reaching this point is required.
                    MessageBox.Show("Importazione da file eseguita con successo!");




                }
            }
            catch (Exception ex) { MessageBox.Show("Importazione da file non riuscita: " + ex.Message); }
        }

        #endregion

    }
}
