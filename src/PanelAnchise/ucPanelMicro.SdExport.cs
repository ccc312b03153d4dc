/*
 * Serializes one panel's whole configuration from the shared _Ram_Globale tree into the byte
 * layout the panel keeps in memory, and writes it to a file in a folder the user chooses. The
 * method first reloads Comm.MappaRam for the panel's four firmware version numbers. It then fills
 * a 250934-byte buffer section by section, placing each section at its map address minus
 * LoopModulePrg, plus the two version bytes. A 32-bit word sum goes into the last four bytes.
 * Depending on CheckImageCustom, the image is written alone or followed by a custom image table
 * and data. Firmware whose four versions are all at least 3 also gets a separately checksummed
 * 1672-byte communicator block, and a message box reports success.
 */
using System;
using System.Collections.Generic;

namespace PanelAnchise
{
    partial class ucPanelMicro
    {
        /// <summary>
        /// Builds the panel's full programming image for the cluster and node selected in _A and
        /// writes it to "&lt;serial&gt;.dat" in a folder the user picks. The file holds a
        /// checksummed main image, then optional custom images, then an optional communicator block
        /// with its own checksum.
        /// </summary>
        public void ExportPrgSD()
        {
            // ShowDialog is modal, so nothing below runs until the user closes the folder dialog.
            // Its return code is never looked at; only SelectedPath decides what happens next.
            System.Windows.Forms.FolderBrowserDialog fld = new System.Windows.Forms.FolderBrowserDialog();
            fld.ShowDialog();

            // An empty SelectedPath means the dialog was cancelled or nothing was picked, so no
            // file is written.
            if (fld.SelectedPath != "")
            {
                // A result of 0 means no custom images, and the main image is written alone. Any
                // other value appends the descriptor table and the image data after it.
                int True_Image = CheckImageCustom();

                // The first two entries of _A become the cluster and node indexes used in every
                // _Ram_Globale lookup below. Convert.ToByte throws if either value does not fit in
                // 0 to 255, and that happens before the output file is created.
                byte cluster = Convert.ToByte(_A[0]);
                byte panel = Convert.ToByte(_A[1]);

                // The RAM map is rebuilt for this panel's firmware versions. Every section offset
                // below comes from it, so it must be loaded before anything is written.
                Comm.MappaRam = new AnchiseComm.RamMap();
                // CL picks the newer common-line layout. It changes the loop stride, the
                // common-line record size (48 or 50) and whether each group gets two extra bytes.
                bool CL = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO);

                // The four FirmaRom version numbers choose which address layout CaricaAddress
                // loads into MappaRam. Every section start below is a MappaRam address minus
                // LoopModulePrg, so a wrong version moves whole sections of the file, not single
                // fields. Because the field itself is passed by ref, the later reads of
                // Comm.MappaRam see whatever object CaricaAddress leaves there.
                Comm.CaricaAddress(_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion,
                                                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion,
                                                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion,
                                                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion,
                                                                cluster, panel, ref _Ram_Globale, true, ref Comm.MappaRam);

                List<String> logMessage = new List<String>();

                // The file name is the board serial number as hex, in BitConverter byte order. On
                // little-endian Windows a serial of 0x0A0B0C0D gives "0D0C0B0A".
                byte[] snb = BitConverter.GetBytes(_Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.BoardCfg.SerialNumber);
                String PnlAddr = "";
                // PadLeft keeps every byte at two hex digits, so 0x05 becomes "05" and the name
                // always has a fixed length.
                foreach (byte ab in snb)
                    PnlAddr += (AnchiseFunction.ConvertAny2Any(ab.ToString(), 10, 16)).PadLeft(2, '0');

                // With a four-byte serial the name is eight hex digits plus .dat, placed directly
                // in the chosen folder.
                String FileName = fld.SelectedPath + "\\" + PnlAddr + ".dat";
                // An earlier export of the same board to the same folder is replaced, never
                // appended to.
                if (System.IO.File.Exists(FileName))
                    System.IO.File.Delete(FileName);
                // The writer owns the file stream, so leaving the using block closes the file even
                // when building the image throws. FileMode.Create makes the file exist and be
                // empty from this point. Nothing is written until the checksum is in place, so an
                // exception in any section leaves a zero-length file behind instead of a partial
                // image.
                using (System.IO.BinaryWriter bWriter = new System.IO.BinaryWriter(System.IO.File.Open(FileName, System.IO.FileMode.Create)))
                {
                    // 2 version bytes plus 250932 bytes of programming. The checksum takes the
                    // last 4 bytes, 250930 to 250933.
                    byte[] BuffPrg = new byte[250934];
                    // calc_ind is the single write cursor into BuffPrg. jpm and i are reused as
                    // counters by many later sections. Each section resets calc_ind from the RAM
                    // map instead of relying on where the previous section stopped, so an
                    // off-by-one in one section cannot shift the next.
                    int jpm = 0, calc_ind = 0, i = 0;

                    // Two-byte values are stored low byte first. For example, 300 is stored as
                    // 0x2C, 0x01.
                    BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion % 256);
                    // Convert.ToByte throws OverflowException once the quotient passes 255, so a
                    // version of 65536 or more aborts the export. A negative value also throws,
                    // because its remainder is negative. The same holds for every 16-bit field
                    // split with % 256 and / 256 below.
                    BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion / 256);
                    // Everything after these two version bytes is shifted by 2. That is why each
                    // section offset below adds 2 to its RAM map distance.
                    calc_ind += 2;

                    // Two loops are written, each with a fixed-size record.
                    for (jpm = 0; jpm < 2; jpm++)
                    {
                        // Only loop module 0 is exported. jpm picks which of its two loop programs
                        // is written, and the record for jpm 1 starts exactly one stride after the
                        // record for jpm 0.
                        i = 0;
                        // ScriviDevice fills the device part of the record and advances calc_ind
                        // past it, so the loop header fields follow it directly.
                        AnchiseComm.ScriviDevice(ref _Ram_Globale, ref BuffPrg, ref calc_ind, 0, 0, 241, i, (byte)jpm, cluster, panel, CL);
                        // ScriviStringa gets calc_ind by value, so it cannot move the cursor, and
                        // the caller adds the fixed label width itself. Every label written below
                        // follows the same pattern.
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].Label, ref BuffPrg, calc_ind);
                        // Labels always take 20 bytes, whatever the text length.
                        calc_ind += 20;
                        // Type is copied whole as one byte right after the 20-byte label. The flag
                        // byte follows it.
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].Type;    //su LOOP
                        calc_ind++;
                        // SetBit only ever turns bits on here, so the flag byte depends on BuffPrg
                        // being zero-filled when it was allocated. The two loops use different
                        // offsets, so the second loop does not inherit the first loop's bits.
                        byte bit = 0;
                        // Only bit 0 of EvalDirty is tested. A value of 2 leaves flag bit 0 clear,
                        // while 3 sets it.
                        bit = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].LoopFlags.EvalDirty;
                        // Each loop flag uses only bit 0 of its source field and packs into one
                        // bit of a single flag byte, bits 0 to 5.
                        if (AnchiseFunction.IsBitSet(bit, 0))
                            BuffPrg[calc_ind] = AnchiseFunction.SetBit(BuffPrg[calc_ind], 0, true);

                        bit = 0;
                        // SkipNotEnrolled, DoppioDriving, ReCheckLoop, Wires and Enrolled follow
                        // the same bit 0 rule and land in bits 1 to 5 in that order, so bits 6 and
                        // 7 of the flag byte stay clear.
                        bit = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].LoopFlags.SkipNotEnrolled;
                        if (AnchiseFunction.IsBitSet(bit, 0))
                            BuffPrg[calc_ind] = AnchiseFunction.SetBit(BuffPrg[calc_ind], 1, true);
                        bit = 0;
                        bit = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].LoopFlags.DoppioDriving;
                        if (AnchiseFunction.IsBitSet(bit, 0))
                            BuffPrg[calc_ind] = AnchiseFunction.SetBit(BuffPrg[calc_ind], 2, true);
                        bit = 0;
                        bit = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].LoopFlags.ReCheckLoop;
                        if (AnchiseFunction.IsBitSet(bit, 0))
                            BuffPrg[calc_ind] = AnchiseFunction.SetBit(BuffPrg[calc_ind], 3, true);
                        bit = 0;
                        bit = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].LoopFlags.Wires;
                        if (AnchiseFunction.IsBitSet(bit, 0))
                            BuffPrg[calc_ind] = AnchiseFunction.SetBit(BuffPrg[calc_ind], 4, true);
                        bit = 0;
                        bit = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].LoopFlags.Enrolled;
                        if (AnchiseFunction.IsBitSet(bit, 0))
                            BuffPrg[calc_ind] = AnchiseFunction.SetBit(BuffPrg[calc_ind], 5, true);

                        // The two max counts are stored whole at flag byte + 1 and + 2. The cursor
                        // moves past all three bytes at once afterwards.
                        BuffPrg[calc_ind + 1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].MaxNumLedOn;
                        BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].MaxNumRemoteOn;
                        // The flag byte plus the two max counts make 3 bytes.
                        calc_ind += 3;

                        //******INIM
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TH1 % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TH1 / 256);
                        // After TH1 at offsets 0 and 1, the remaining nine 16-bit values follow in
                        // pairs up to offset 19, each low byte first. A TH0 of 1000 (0x03E8) puts
                        // 0xE8 at offset 2 and 0x03 at offset 3.
                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TH0 % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TH0 / 256);
                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TL1 % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TL1 / 256);
                        BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TL0 % 256);
                        BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TL0 / 256);
                        BuffPrg[calc_ind + 8] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.THI % 256);
                        BuffPrg[calc_ind + 9] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.THI / 256);
                        BuffPrg[calc_ind + 10] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TD % 256);
                        BuffPrg[calc_ind + 11] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TD / 256);
                        BuffPrg[calc_ind + 12] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TP % 256);
                        BuffPrg[calc_ind + 13] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TP / 256);
                        BuffPrg[calc_ind + 14] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TA % 256);
                        BuffPrg[calc_ind + 15] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TA / 256);
                        BuffPrg[calc_ind + 16] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TR % 256);
                        BuffPrg[calc_ind + 17] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.TR / 256);
                        BuffPrg[calc_ind + 18] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.Vp % 256);
                        BuffPrg[calc_ind + 19] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.Vp / 256);
                        // The three voltage fields are stored whole, one byte each, at offsets 20
                        // to 22 of the block.
                        BuffPrg[calc_ind + 20] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.VHighQuiet;
                        BuffPrg[calc_ind + 21] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.VHighAlarm;
                        BuffPrg[calc_ind + 22] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].InimPhy.VLow;
                        // 23 bytes are written but the step is 24, which leaves one unused pad
                        // byte so the block keeps its size.
                        calc_ind += 24;
                        //*******APOLLO
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TI % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TI / 256);
                        // The Apollo block holds ten 16-bit values at offsets 0 to 19, low byte
                        // first, then VHigh and VLow as single bytes at 20 and 21.
                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TP % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TP / 256);
                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TN % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TN / 256);
                        BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.T1 % 256);
                        BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.T1 / 256);
                        BuffPrg[calc_ind + 8] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.T0 % 256);
                        BuffPrg[calc_ind + 9] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.T0 / 256);
                        BuffPrg[calc_ind + 10] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TW % 256);
                        BuffPrg[calc_ind + 11] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TW / 256);
                        BuffPrg[calc_ind + 12] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TR % 256);
                        BuffPrg[calc_ind + 13] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TR / 256);
                        BuffPrg[calc_ind + 14] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TEX % 256);
                        BuffPrg[calc_ind + 15] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.TEX / 256);
                        BuffPrg[calc_ind + 16] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.Vp % 256);
                        BuffPrg[calc_ind + 17] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.Vp / 256);
                        BuffPrg[calc_ind + 18] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.V2p % 256);
                        BuffPrg[calc_ind + 19] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.V2p / 256);
                        BuffPrg[calc_ind + 20] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.VHigh;
                        BuffPrg[calc_ind + 21] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ApolloPhy.VLow;
                        // The Apollo block is exactly 22 bytes, with no pad byte.
                        calc_ind += 22;
                        //***********ARGUS
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TH1 % 256);
                        // The Argus block has eleven 16-bit values at offsets 0 to 21 and three
                        // voltage bytes at 22 to 24, 25 bytes in all. The cursor is not moved past
                        // them, because the stride computed next replaces it.
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TH1 / 256);
                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TH0 % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TH0 / 256);
                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TL1 % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TL1 / 256);
                        BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TL0 % 256);
                        BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TL0 / 256);
                        BuffPrg[calc_ind + 8] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.THI % 256);
                        BuffPrg[calc_ind + 9] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.THI / 256);
                        BuffPrg[calc_ind + 10] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TD % 256);
                        BuffPrg[calc_ind + 11] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TD / 256);
                        BuffPrg[calc_ind + 12] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TM % 256);
                        BuffPrg[calc_ind + 13] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TM / 256);
                        BuffPrg[calc_ind + 14] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TS % 256);
                        BuffPrg[calc_ind + 15] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TS / 256);
                        BuffPrg[calc_ind + 16] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TRES % 256);
                        BuffPrg[calc_ind + 17] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TRES / 256);
                        BuffPrg[calc_ind + 18] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TRESH % 256);
                        BuffPrg[calc_ind + 19] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.TRESH / 256);
                        BuffPrg[calc_ind + 20] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.Vp % 256);
                        BuffPrg[calc_ind + 21] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.Vp / 256);
                        BuffPrg[calc_ind + 22] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.VHighQuiet;
                        BuffPrg[calc_ind + 23] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.VHighAlarm;
                        BuffPrg[calc_ind + 24] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[i].LoopPrg[jpm].ArgusPhy.VLow;
                        // The next loop record starts at a fixed stride, not where the fields
                        // ended. PRAESIDIA records start 10 bytes later. With !CL, loop 0 on
                        // PRAESIDIA ends at 10 + 14556 + 2 = 14568.
                        if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO == "PRAESIDIA")
                        {
                            // Whatever ScriviDevice and the three physical blocks wrote, the
                            // cursor is recomputed from jpm alone. A change in their sizes
                            // therefore never shifts where the second loop begins, but it could
                            // run into it. CL switches the stride from 14556 to 15038 bytes.
                            if (!CL)
                                calc_ind = 10 + (jpm + 1) * 14556;
                            else
                                calc_ind = 10 + (jpm + 1) * 15038;
                            // The +2 accounts for the two version bytes at the start of the
                            // buffer.
                            calc_ind += 2;
                        }
                        else
                        {
                            // On a panel that is not PRAESIDIA, with CL set, loop 0 leaves
                            // calc_ind at 15038 + 2 = 15040 and loop 1 at 2 × 15038 + 2 = 30078.
                            // The value left after the last loop is never used, because the code
                            // table resets the cursor.
                            if (!CL)
                                calc_ind = (jpm + 1) * 14556;
                            else
                                calc_ind = (jpm + 1) * 15038;
                            calc_ind += 2;
                        }
                    }
                    // From here on, each section is placed at its RAM map address minus
                    // LoopModulePrg, plus 2. This keeps the file layout the same as the panel's
                    // memory layout even where sections have gaps between them.
                    calc_ind = Convert.ToInt32(Comm.MappaRam.Codes - Comm.MappaRam.LoopModulePrg);
                    // Suppose a map places a section so that its records run past the 250934-byte
                    // buffer. The index then throws IndexOutOfRangeException and the export stops,
                    // leaving the empty file created above. Convert.ToInt32 also throws if the
                    // address difference does not fit in an int.
                    calc_ind += 2;
                    // 100 access codes, each 20 label bytes + 5 digits + 1 level = 26 bytes.
                    for (i = 0; i < 100; i++)
                    {
                        // Only the first code set, CodeOfCode[0], is exported. Each record takes
                        // 20 label bytes before the digits.
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Label, ref BuffPrg, calc_ind);
                        calc_ind += 20;
                        // The five digits are copied as raw bytes at record offsets 20 to 24, with
                        // no conversion, and Level follows at 25.
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Digit[0];
                        BuffPrg[calc_ind + 1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Digit[1];
                        BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Digit[2];
                        BuffPrg[calc_ind + 3] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Digit[3];
                        BuffPrg[calc_ind + 4] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Digit[4];
                        BuffPrg[calc_ind + 5] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[i].Level;
                        calc_ind += 6;
                    }
                    // Sections are written in this fixed order and each starts at its own map
                    // address, so bytes between sections that no code writes stay zero. If two map
                    // addresses ever made sections overlap, the section written later would keep
                    // its bytes.
                    calc_ind = Convert.ToInt32(Comm.MappaRam.ZonePrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // 1000 zones of 26 bytes each: label, two 16-bit times, a flag byte and a byte
                    // for clear air and bypass.
                    for (i = 0; i < 1000; i++)
                    {
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].Label, ref BuffPrg, calc_ind);
                        calc_ind += 20;
                        // PreAlarmTime and RecognizeTime are 16-bit values at record offsets 20 to
                        // 23, low byte first.
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].PreAlarmTime % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].PreAlarmTime / 256);
                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].RecognizeTime % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].RecognizeTime / 256);
                        // The zone flag byte at record offset 24 takes bit 0 of
                        // TwoPrealarmForceAlarm into bit 0 and bit 0 of CorrelationTypeB into bit
                        // 1. Bits 2 to 7 stay clear.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].Flags.TwoPrealarmForceAlarm, 0))
                            BuffPrg[calc_ind + 4] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 4], 0, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].Flags.CorrelationTypeB, 0))
                            BuffPrg[calc_ind + 4] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 4], 1, true);

                        // ClearAir is written first, then bypass bits 0 to 5 are ORed into bits 2
                        // to 7 of the same byte. So ClearAir only keeps its own value in bits 0
                        // and 1 when the bypass bits are clear.
                        BuffPrg[calc_ind + 5] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].ClearAir;
                        // For example, ClearAir 1 with BypassZone 0x05 first stores 0x01. Bit 0 of
                        // BypassZone then sets bit 2 and bit 2 sets bit 4, giving 0x15.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 0))
                            BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 1))
                            BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 3, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 2))
                            BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 4, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 3))
                            BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 5, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 4))
                            BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 6, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[i].BypassZone, 5))
                            BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 7, true);
                        // At 26 bytes per zone, the 1000 zones take 26000 bytes from ZonePrg, and
                        // zone 10 starts 260 bytes in.
                        calc_ind += 6;
                    }
                    calc_ind = Convert.ToInt32(Comm.MappaRam.TimerPrg - Comm.MappaRam.LoopModulePrg);
                    // The timer table starts at its own map address, however much space the zone
                    // table used.
                    calc_ind += 2;
                    // 32 timers of 38 bytes each. Byte 13 is left at zero.
                    for (i = 0; i < 32; i++)
                    {
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Label, ref BuffPrg, calc_ind);
                        calc_ind += 20;
                        // Fascia1 and Fascia2 each take four bytes, in the order OraStart,
                        // MinStart, OraStop, MinStop, at record offsets 20 to 27.
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia1.OraStart;
                        BuffPrg[calc_ind + 1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia1.MinStart;
                        BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia1.OraStop;
                        BuffPrg[calc_ind + 3] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia1.MinStop;
                        BuffPrg[calc_ind + 4] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia2.OraStart;
                        BuffPrg[calc_ind + 5] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia2.MinStart;
                        BuffPrg[calc_ind + 6] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia2.OraStop;
                        BuffPrg[calc_ind + 7] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Fascia2.MinStop;
                        // Day, Month and Year are copied as they are into single bytes at record
                        // offsets 28 to 30.
                        BuffPrg[calc_ind + 8] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Day;
                        BuffPrg[calc_ind + 9] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Month;
                        BuffPrg[calc_ind + 10] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].Year;
                        // Each weekday is tested at its own bit position in its source field, not
                        // at bit 0. Festivi uses bit 7 and NoFestivo bit 0.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Domenica, 0))
                            BuffPrg[calc_ind + 11] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 11], 0, true);
                        // Lunedi is tested at bit 1, so a Lunedi value of 1 leaves day bit 1 clear
                        // while a value of 2 sets it. Domenica is tested at bit 0, so it reads
                        // like the other flags in this file.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Lunedi, 1))
                            BuffPrg[calc_ind + 11] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 11], 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Martedi, 2))
                            BuffPrg[calc_ind + 11] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 11], 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Mercoledi, 3))
                            BuffPrg[calc_ind + 11] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 11], 3, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Giovedi, 4))
                            BuffPrg[calc_ind + 11] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 11], 4, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Venerdi, 5))
                            BuffPrg[calc_ind + 11] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 11], 5, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Sabato, 6))
                            BuffPrg[calc_ind + 11] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 11], 6, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Festivi, 7))
                            BuffPrg[calc_ind + 11] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 11], 7, true);
                        // NoFestivo goes into bit 0 of the second day byte, at record offset 32.
                        // The first day byte at 31 already uses all eight bits.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.NoFestivo, 0))
                            BuffPrg[calc_ind + 12] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 12], 0, true);

                        // Enabled goes into bit 7 of the second day byte, apart from NoFestivo in
                        // bit 0.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].DayOfWeek.Enabled, 0))
                            BuffPrg[calc_ind + 12] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 12], 7, true);

                        // StartActionId and StopActionId are 16-bit values at record offsets 34 to
                        // 37, which ends the 38-byte timer record.
                        BuffPrg[calc_ind + 14] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].StartActionId % 256);
                        BuffPrg[calc_ind + 15] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].StartActionId / 256);

                        BuffPrg[calc_ind + 16] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].StopActionId % 256);
                        BuffPrg[calc_ind + 17] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[i].StopActionId / 256);
                        calc_ind += 18;
                    }
                    calc_ind = Convert.ToInt32(Comm.MappaRam.FestivePrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // 15 holiday entries of 25 bytes each.
                    for (i = 0; i < 15; i++)
                    {
                        // Each holiday entry holds its label, then Day, Month and Year at 20 to
                        // 22, weekday bits at 23 and Endurance at 24.
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].Label, ref BuffPrg, calc_ind);
                        calc_ind += 20;
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].Day;
                        BuffPrg[calc_ind + 1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].Month;
                        BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].Year;
                        // The weekday bits follow the same rule as the timers, each tested at its
                        // own position. There is no Festivi bit here, so bit 7 of this byte always
                        // stays clear.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Domenica, 0))
                            BuffPrg[calc_ind + 3] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 3], 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Lunedi, 1))
                            BuffPrg[calc_ind + 3] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 3], 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Martedi, 2))
                            BuffPrg[calc_ind + 3] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 3], 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Mercoledi, 3))
                            BuffPrg[calc_ind + 3] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 3], 3, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Giovedi, 4))
                            BuffPrg[calc_ind + 3] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 3], 4, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Venerdi, 5))
                            BuffPrg[calc_ind + 3] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 3], 5, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].DayOfWeek.Sabato, 6))
                            BuffPrg[calc_ind + 3] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 3], 6, true);
                        BuffPrg[calc_ind + 4] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[i].Endurance;
                        calc_ind += 5;
                    }
                    // The NAC section reads only NacsModule[0], both for the four outputs and for
                    // the patterns.
                    calc_ind = Convert.ToInt32(Comm.MappaRam.NacModulePrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // Four NAC outputs. Each one is a common-line record (48 or 50 bytes), five
                    // 16-bit thresholds and four 4-byte patterns.
                    for (i = 0; i < 4; i++)
                    {
                        // ScriviCommonLine gets calc_ind by value along with the CL flag. The
                        // caller then adds 48 or 50 itself, so these two widths must match what
                        // ScriviCommonLine writes for each CL value.
                        AnchiseComm.ScriviCommonLine(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].NacPrg[i].CommonLinePrg, ref BuffPrg, calc_ind, CL);
                        if (!CL)
                            calc_ind += 48;
                        else
                            calc_ind += 50;
                        // The five thresholds take ten bytes after the common line, low byte
                        // first. With CL false each NAC record is 48 + 10 + 16 = 74 bytes, and
                        // with CL true it is 76, so the four outputs span 296 or 304 bytes.
                        for (int t = 0; t < 5; t++)
                        {
                            BuffPrg[calc_ind + t * 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].NacPrg[i].Threshold[t] % 256);
                            BuffPrg[calc_ind + t * 2 + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].NacPrg[i].Threshold[t] / 256);
                        }
                        calc_ind += 10;
                        // The patterns come from the module, not from the output, so all four NACs
                        // get the same four patterns.
                        for (int t = 0; t < 4; t++)
                        {
                            // Only three bytes of each four-byte pattern slot are written, and the
                            // fourth stays zero.
                            BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].Pattern[t].NacPattern % 256);
                            BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].Pattern[t].NacPattern / 256);
                            BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].Pattern[t].Length;
                            calc_ind += 4;
                        }
                    }

                    // Only PSUModule[0] is exported.
                    calc_ind = Convert.ToInt32(Comm.MappaRam.PSUModulePrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    // The mains fault delay is 32 bits stored low byte first. It is written in
                    // descending index order, but each byte lands in its own slot.
                    BuffPrg[calc_ind + 3] = (byte)(_Ram_Globale.LanCluster[cluster].Nodo[panel].PSUModule[0].MainsFaultDelay >> 24);
                    BuffPrg[calc_ind + 2] = (byte)(_Ram_Globale.LanCluster[cluster].Nodo[panel].PSUModule[0].MainsFaultDelay >> 16);
                    BuffPrg[calc_ind + 1] = (byte)(_Ram_Globale.LanCluster[cluster].Nodo[panel].PSUModule[0].MainsFaultDelay >> 8);
                    BuffPrg[calc_ind + 0] = (byte)(_Ram_Globale.LanCluster[cluster].Nodo[panel].PSUModule[0].MainsFaultDelay);

                    // CanChannel sits at offset 4, and offsets 5 to 7 stay zero. The +8 advance
                    // has no effect on placement, since the next section resets the cursor from
                    // the map.
                    BuffPrg[calc_ind + 4] = _Ram_Globale.LanCluster[cluster].Nodo[panel].PSUModule[0].CanChannel;
                    calc_ind += 8;

                    calc_ind = Convert.ToInt32(Comm.MappaRam.ExtinguishModulePrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // The extinguishing group settings use 4-byte slots: a 16-bit group, a level
                    // byte and one unused byte.
                    BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByExt % 256);
                    // A GroupByExt of 0x0102 puts 0x02 at offset 0 and 0x01 at offset 1.
                    // LevelByExt goes to 2 and offset 3 stays zero. Seven such group and level
                    // slots fill offsets 0 to 27.
                    BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByExt / 256);
                    BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByExt;

                    BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByPreExt % 256);
                    BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByPreExt / 256);
                    BuffPrg[calc_ind + 6] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByPreExt;

                    BuffPrg[calc_ind + 8] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByAutoExt % 256);
                    BuffPrg[calc_ind + 9] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByAutoExt / 256);
                    BuffPrg[calc_ind + 10] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByAutoExt;

                    BuffPrg[calc_ind + 12] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByManualExt % 256);
                    BuffPrg[calc_ind + 13] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByManualExt / 256);
                    BuffPrg[calc_ind + 14] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByManualExt;

                    BuffPrg[calc_ind + 16] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByManualStop % 256);
                    BuffPrg[calc_ind + 17] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByManualStop / 256);
                    BuffPrg[calc_ind + 18] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByManualStop;

                    BuffPrg[calc_ind + 20] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByExternalStop % 256);
                    BuffPrg[calc_ind + 21] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByExternalStop / 256);
                    BuffPrg[calc_ind + 22] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByExternalStop;

                    BuffPrg[calc_ind + 24] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByFault % 256);
                    BuffPrg[calc_ind + 25] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByFault / 256);
                    BuffPrg[calc_ind + 26] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByFault;

                    // From offset 28 the layout changes to plain 16-bit words: GroupToExt, then
                    // the four ActionOn values, ending at offset 37.
                    BuffPrg[calc_ind + 28] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupToExt % 256);
                    BuffPrg[calc_ind + 29] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupToExt / 256);

                    BuffPrg[calc_ind + 30] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnExt % 256);
                    BuffPrg[calc_ind + 31] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnExt / 256);

                    BuffPrg[calc_ind + 32] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnPreExt % 256);
                    BuffPrg[calc_ind + 33] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnPreExt / 256);

                    BuffPrg[calc_ind + 34] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt % 256);
                    BuffPrg[calc_ind + 35] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt / 256);

                    BuffPrg[calc_ind + 36] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnManualExt % 256);
                    BuffPrg[calc_ind + 37] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnManualExt / 256);
                    calc_ind += 38;
                    // Ten zone links of 4 bytes each, followed directly by twenty point links of 3
                    // bytes each.
                    for (i = 0; i < 10; i++)
                    {
                        // Zona is 16-bit at link offsets 0 and 1, Number sits at 2 and offset 3
                        // stays zero. The ten links take 40 bytes.
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona / 256);
                        BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.ZoneToExt[i].Number;
                        calc_ind += 4;
                    }
                    for (i = 0; i < 20; i++)
                    {
                        // Each point link stores Block, Point and Function as three single bytes
                        // with no padding, unlike the four-byte zone links. The twenty links take
                        // 60 bytes.
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.PointToExt[i].Block;
                        BuffPrg[calc_ind + 1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.PointToExt[i].Point;
                        BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.PointToExt[i].Function;
                        calc_ind += 3;
                    }
                    // The five module timers begin 38 + 40 + 60 = 138 bytes after
                    // ExtinguishModulePrg and take 10 bytes, low byte first.
                    BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime % 256);
                    BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime / 256);

                    BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime % 256);
                    BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime / 256);

                    BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.ValveTime % 256);
                    BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.ValveTime / 256);

                    BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime % 256);
                    BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime / 256);

                    BuffPrg[calc_ind + 8] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime % 256);
                    BuffPrg[calc_ind + 9] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime / 256);
                    calc_ind += 10;

                    // The confirm flag byte and the missing-confirmation count come right after
                    // the five timer words.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.Flag.UseConfirm, 0))
                        BuffPrg[calc_ind] = AnchiseFunction.SetBit(BuffPrg[calc_ind], 0, true);

                    // Only bit 0 of the confirm flag byte at offset 148 is ever set.
                    calc_ind++;
                    // MissingConfirmationTests is stored whole at offset 149, right after the flag
                    // byte. The cursor is not moved past it, because the group section resets it.
                    BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.MissingConfirmationTests;

                    calc_ind = Convert.ToInt32(Comm.MappaRam.GroupsPrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    // 240 groups. Each record is 28 bytes, or 30 with CL, where the extra bytes
                    // hold the evacuation scenario plus one pad byte.
                    for (i = 0; i < 240; i++)
                    {
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Label, ref BuffPrg, calc_ind);
                        calc_ind += 20;
                        // activation_time, deactivation_time and AutoAlarmDelay take record
                        // offsets 20 to 25, each low byte first.
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].activation_time % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].activation_time / 256);

                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].deactivation_time % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].deactivation_time / 256);

                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].AutoAlarmDelay % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].AutoAlarmDelay / 256);

                        // The eight group flags pack into one byte, each taken from bit 0 of its
                        // source field.
                        byte CFG_Gruppo;
                        // The group flags are built in a local byte and stored once at record
                        // offset 26, and Dimming goes whole to offset 27. Resetting the local to 0
                        // for each group keeps one group's bits out of the next.
                        CFG_Gruppo = 0;
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.HornetGroup, 0))
                            CFG_Gruppo = AnchiseFunction.SetBit(CFG_Gruppo, 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.ClusterGroup, 0))
                            CFG_Gruppo = AnchiseFunction.SetBit(CFG_Gruppo, 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.LampDimmer, 0))
                            CFG_Gruppo = AnchiseFunction.SetBit(CFG_Gruppo, 2, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.force_deactivation, 0))
                            CFG_Gruppo = AnchiseFunction.SetBit(CFG_Gruppo, 3, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.Protected, 0))
                            CFG_Gruppo = AnchiseFunction.SetBit(CFG_Gruppo, 4, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.LampFuncTest, 0))
                            CFG_Gruppo = AnchiseFunction.SetBit(CFG_Gruppo, 5, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.LampBattTest, 0))
                            CFG_Gruppo = AnchiseFunction.SetBit(CFG_Gruppo, 6, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Flags.LampRestMode, 0))
                            CFG_Gruppo = AnchiseFunction.SetBit(CFG_Gruppo, 7, true);
                        BuffPrg[calc_ind + 6] = CFG_Gruppo;
                        BuffPrg[calc_ind + 7] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].Dimming;


                        calc_ind += 8;
                        // With CL, EvacScenario goes to record offset 28 and offset 29 stays zero.
                        // Group 5 therefore starts 5 × 28 = 140 bytes into the table without CL,
                        // and 5 × 30 = 150 bytes with it.
                        if (CL)
                        {
                            BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[i].EvacScenario;
                            calc_ind += 2;
                        }
                    }

                    // The matrix start is read from the map like every other section, so any space
                    // after the 240 group records keeps zeros.
                    calc_ind = Convert.ToInt32(Comm.MappaRam.GroupsMatrix - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    // The group matrix is 240 × 240 bytes = 57600, written row by row.
                    for (int t2 = 0; t2 < 240; t2++)
                    {
                        for (int t = 0; t < 240; t++)
                        {
                            // GrupMatrix[t2].Row[t] lands at matrix offset t2 × 240 + t, so row 1,
                            // column 3 is at byte 243 of the matrix.
                            BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].GrupMatrix[t2].Row[t];
                            calc_ind++;
                        }
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.GroupsList - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    // 10000 group list links of 4 bytes: the group ID and the next link.
                    for (int t = 0; t < 10000; t++)
                    {
                        // GroupId and NextGroup must each be below 65536, or Convert.ToByte
                        // throws. The 10000 links take 40000 bytes.
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].GrupList[t].GroupId % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].GrupList[t].GroupId / 256);

                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].GrupList[t].NextGroup % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].GrupList[t].NextGroup / 256);
                        calc_ind += 4;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.EquationPrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // PRAESIDIA panels with versions of at least 4/4/4/5 get 256 equations. All
                    // other panels get 64. The RAM map offsets must allow room for the larger
                    // count.
                    Int32 NumEqz = 256;
                    // A PRAESIDIA panel with versions 4, 4, 4, 4 fails the RtMapVersion test and
                    // gets 64 equations, while 4, 4, 4, 5 keeps 256. At 432 bytes each, 256
                    // equations take 110592 bytes and 64 take 27648.
                    if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA")
                        NumEqz = 64;
                    else
                        if (_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 4 && _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion >= 4 && _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 4 && _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 5)
                        { }
                        else NumEqz = 64;

                    // Equations are written back to back from EquationPrg, so equation i starts
                    // 432 × i bytes in. Equation 63 starts at 27216.
                    for (i = 0; i < NumEqz; i++)
                    {
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].Label, ref BuffPrg, calc_ind);
                        calc_ind += 20;
                        // Each equation holds 100 terms of 4 bytes: the type, a fixed 0xFF and a
                        // 16-bit value. The whole record is 20 + 400 + 12 = 432 bytes.
                        for (int t = 0; t < 100; t++)//riempimento equazioni
                        {
                            // Term t starts 20 + 4t bytes into the equation record. itype is at
                            // +0, the 0xFF at +1, and ivalue is at +2 and +3, low byte first.
                            BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].EquationItem[t].itype;
                            BuffPrg[calc_ind + 1] = 0xFF;
                            BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].EquationItem[t].ivalue % 256);
                            BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].EquationItem[t].ivalue / 256);
                            calc_ind += 4;
                        }
                        // After the 400 term bytes, InputGroups, OnActionId, OffActionId,
                        // ValidationTime and SustainTime fill offsets 0 to 9. StatusToGroup goes
                        // to 10 and offset 11 stays zero.
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].InputGroups % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].InputGroups / 256);
                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].OnActionId % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].OnActionId / 256);
                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].OffActionId % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].OffActionId / 256);
                        BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].ValidationTime % 256);
                        BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].ValidationTime / 256);
                        BuffPrg[calc_ind + 8] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].SustainTime % 256);
                        BuffPrg[calc_ind + 9] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].SustainTime / 256);
                        BuffPrg[calc_ind + 10] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[i].StatusToGroup;
                        calc_ind += 12;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.TriggerPrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    // 500 triggers of 34 bytes each.
                    for (i = 0; i < 500; i++)
                    {
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Label, ref BuffPrg, calc_ind);
                        calc_ind += 20;
                        // Event_start, Event_stop, Panel and Cluster are single bytes at record
                        // offsets 20 to 23. Zona.Start and Zona.End are 16-bit at 24 to 27, low
                        // byte first.
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Event_start;
                        BuffPrg[calc_ind + 1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Event_stop;
                        BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Panel;
                        BuffPrg[calc_ind + 3] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Cluster;
                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Zona.Start % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Zona.Start / 256);
                        BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Zona.End % 256);
                        BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Zona.End / 256);
                        // The Punto fields fill record offsets 28 to 30, and the Uscita block and
                        // address fill 31 and 32, leaving the option byte at 33.
                        BuffPrg[calc_ind + 8] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Punto.Block;
                        BuffPrg[calc_ind + 9] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Punto.Address.Start;
                        BuffPrg[calc_ind + 10] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Punto.Address.End;

                        BuffPrg[calc_ind + 11] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Uscita.block;
                        BuffPrg[calc_ind + 12] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Uscita.address;


                        // For example, Mode 3, ActivationEvt 1 and Signal 2 give 0x01 | 0x02 |
                        // 0x04 | 0x20 = 0x27.
                        byte OptTrigger = 0;
                        // Mode takes two bits (0 and 1), ActivationEvt bit 2 and Signal bits 4 and
                        // 5. Bit 3 stays clear.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Option.Mode, 0))
                            OptTrigger = AnchiseFunction.SetBit(OptTrigger, 0, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Option.Mode, 1))
                            OptTrigger = AnchiseFunction.SetBit(OptTrigger, 1, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Option.ActivationEvt, 0))
                            OptTrigger = AnchiseFunction.SetBit(OptTrigger, 2, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Option.Signal, 0))
                            OptTrigger = AnchiseFunction.SetBit(OptTrigger, 4, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[i].Option.Signal, 1))
                            OptTrigger = AnchiseFunction.SetBit(OptTrigger, 5, true);

                        // The option byte goes whole to record offset 33. Bits 3, 6 and 7 are
                        // never set.
                        BuffPrg[calc_ind + 13] = OptTrigger;
                        calc_ind += 14;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.ActionList - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    // 100 actions. Each record puts the 8-byte action element before the label,
                    // then cluster, panel and the next action link.
                    for (i = 0; i < 100; i++)
                    {
                        // What, How and Where.Block are single bytes at element offsets 0 to 2.
                        // Where.Idx is 16-bit at 4 and 5, and For is at 6 and 7.
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.What;

                        BuffPrg[calc_ind + 1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.How;

                        BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.Where.Block;

                        // Byte 3 of the action element is left at zero.
                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.Where.Idx % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.Where.Idx / 256);

                        BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.For % 256);
                        BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].ActionElement.For / 256);

                        calc_ind += 8;
                        // The action label starts at record offset 8, after the element, so its 20
                        // bytes span offsets 8 to 27.
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].Label, ref BuffPrg, calc_ind);
                        calc_ind += 20;
                        // Cluster, Panel and NextAction follow the label at record offsets 28 to
                        // 31, so each action is 32 bytes and the 100 actions take 3200. NextAction
                        // is 16-bit, low byte first.
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].Cluster;
                        BuffPrg[calc_ind + 1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].Panel;

                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].NextAction % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[i].NextAction / 256);
                        calc_ind += 4;

                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.PanelPrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    // The panel block starts with its 20-byte label. The offsets used in the
                    // writes below count from the end of that label.
                    ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Label, ref BuffPrg, calc_ind);
                    calc_ind += 20;

                    jpm = 0;
                    // The five CustomerCodes bytes are copied raw to offsets 0 to 4, and the flag
                    // byte follows at 5.
                    BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[0];
                    BuffPrg[calc_ind + 1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[1];
                    BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[2];
                    BuffPrg[calc_ind + 3] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[3];
                    BuffPrg[calc_ind + 4] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[4];

                    jpm = 0;

                    // Eight panel flags pack into a single byte, one bit each.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.BuzzerMute, 0))
                        BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 0, true);

                    // BuzzerMute is bit 0, and the seven flags after it take bits 1 to 7 in the
                    // order written, each from bit 0 of its source.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.ModBusTcpDisabled, 0))
                        BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 1, true);

                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.stopPrealarmOnSilence, 0))
                        BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 2, true);

                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.DimLCDOnMainFault, 0))
                        BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 3, true);

                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.TwoAlarmSkipPrealarm, 0))
                        BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 4, true);

                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.BackupPanel, 0))
                        BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 5, true);

                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.IsPanel, 0))
                        BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 6, true);

                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.LockSilence, 0))
                        BuffPrg[calc_ind + 5] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 5], 7, true);

                    // ClearSilenceTime is 16-bit at offsets 6 and 7, low byte first.
                    BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.ClearSilenceTime % 256);
                    BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.ClearSilenceTime / 256);

                    // Each gas flag is tested at its own bit position in its source field, not at
                    // bit 0.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.MuteGasAlarm, 0))
                        BuffPrg[calc_ind + 8] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 8], 0, true);
                    // MuteGasPrealarm is tested at bit 1, so a value of 1 is ignored and a value
                    // of 2 sets gas bit 1. Bit 7 of the gas byte is never set.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.MuteGasPrealarm, 1))
                        BuffPrg[calc_ind + 8] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 8], 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.MuteGasAlert, 2))
                        BuffPrg[calc_ind + 8] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 8], 2, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.PopGasAlarm, 3))
                        BuffPrg[calc_ind + 8] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 8], 3, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.PopGasPrelarm, 4))
                        BuffPrg[calc_ind + 8] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 8], 4, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.PopGasAlert, 5))
                        BuffPrg[calc_ind + 8] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 8], 5, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.RestoreSounderOnGas, 6))
                        BuffPrg[calc_ind + 8] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 8], 6, true);

                    // AfterExtinguishLockTime sits at offset 9 and EvacuateMode.Mode at 10. Offset
                    // 11 stays zero, and EvacuateMode.InputGroups fills 12 and 13.
                    BuffPrg[calc_ind + 9] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.AfterExtinguishLockTime;

                    BuffPrg[calc_ind + 10] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.EvacuateMode.Mode;

                    BuffPrg[calc_ind + 12] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.EvacuateMode.InputGroups % 256);
                    BuffPrg[calc_ind + 13] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.EvacuateMode.InputGroups / 256);

                    BuffPrg[calc_ind + 14] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.RepeaterAddress % 256);
                    BuffPrg[calc_ind + 15] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.RepeaterAddress / 256);
                    BuffPrg[calc_ind + 15] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.AfterResetTime;

                    // Eleven event priority bytes fill offsets 16 to 26, and the model goes in the
                    // last byte of the 28-byte block.
                    for (int t = 0; t < 11; t++)
                    {
                        BuffPrg[calc_ind + 16 + t] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.ActiveEvtPriority[t];
                    }

                    // Model is a single byte at offset 27. With the 20-byte label, the panel block
                    // spans 48 bytes.
                    BuffPrg[calc_ind + 27] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Model;

                    calc_ind += 28;

                    calc_ind = Convert.ToInt32(Comm.MappaRam.HornetModulePrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    // The serial number and the bit rate both go through AddressUiToByte and are
                    // copied in the order it returns.
                    byte[] ab = new Byte[4];
                    // The serial bytes go to Hornet block offsets 0 to 3. Offsets 4 and 5 stay
                    // zero, and the Enrolled byte goes to 6.
                    AnchiseFunction.AddressUiToByte(ref ab, _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.BoardCfg.SerialNumber);

                    for (byte ib = 0; ib < ab.Length; ib++) BuffPrg[ib + calc_ind] = ab[ib];
                    BuffPrg[calc_ind + 6] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.BoardCfg.BoardCfg_Flags.Enrolled;

                    // Only non-PRAESIDIA panels get the presence filter byte. On PRAESIDIA that
                    // byte stays at zero.
                    if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA")
                        BuffPrg[calc_ind + 7] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.PresenceFilter;
                    calc_ind += 8;
                    // After the +8, BitRate fills offsets 8 to 11. Address goes to 12, the six
                    // PanelConfig bytes to 13 to 18, and CanChannel to 19.
                    AnchiseFunction.AddressUiToByte(ref ab, _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.BitRate);

                    for (byte ib = 0; ib < ab.Length; ib++) BuffPrg[ib + calc_ind] = ab[ib];
                    BuffPrg[calc_ind + 4] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.Address;

                    for (jpm = 0; jpm < 6; jpm++)
                    {
                        BuffPrg[calc_ind + 5 + jpm] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.PanelConfig[jpm];
                    }
                    calc_ind += 11;
                    BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.CanChannel;
                    calc_ind++;

                    calc_ind = Convert.ToInt32(Comm.MappaRam.NetWorkPrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    // 20 cluster entries of 36 bytes each. The IP comes from BitConverter, so it
                    // is in the host's byte order.
                    for (i = 0; i < 20; i++)
                    {
                        // Cluster entries come from LanCluster[cluster].NetworkPrg[panel], not
                        // from the Nodo tree that feeds the other sections. Only the first 20 are
                        // written.
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[i].Label, ref BuffPrg, calc_ind);
                        calc_ind += 20;
                        byte[] ip = BitConverter.GetBytes(_Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[i].IP);
                        BuffPrg[calc_ind] = ip[0];
                        BuffPrg[calc_ind + 1] = ip[1];
                        BuffPrg[calc_ind + 2] = ip[2];
                        BuffPrg[calc_ind + 3] = ip[3];

                        // Port is 16-bit at record offsets 24 and 25, and the five Panels bytes
                        // fill 26 to 30.
                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[i].Port % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[i].Port / 256);

                        for (jpm = 0; jpm < 5; jpm++)
                        {
                            BuffPrg[calc_ind + 6 + jpm] = _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[i].Panels[jpm];
                        }
                        calc_ind += 11;

                        // RepeaterOf.Cluster and RepeaterOf.Panels go to record offsets 31 and 32.
                        // Offsets 33 to 35 stay zero, which makes the 36-byte record.
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[i].RepeaterOf.Cluster;
                        BuffPrg[calc_ind + 1] = _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[i].RepeaterOf.Panels;

                        calc_ind += 5;
                    }

                    // After the 20 × 36 = 720 bytes of entries, MyNetMask, MyGateway and MyIP
                    // follow as four bytes each in BitConverter order.
                    byte[] dd = BitConverter.GetBytes(_Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyNetMask);
                    BuffPrg[calc_ind] = dd[0];
                    BuffPrg[calc_ind + 1] = dd[1];
                    BuffPrg[calc_ind + 2] = dd[2];
                    BuffPrg[calc_ind + 3] = dd[3];
                    calc_ind += 4;

                    dd = BitConverter.GetBytes(_Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyGateway);
                    BuffPrg[calc_ind] = dd[0];
                    BuffPrg[calc_ind + 1] = dd[1];
                    BuffPrg[calc_ind + 2] = dd[2];
                    BuffPrg[calc_ind + 3] = dd[3];
                    calc_ind += 4;

                    dd = BitConverter.GetBytes(_Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyIP);
                    BuffPrg[calc_ind] = dd[0];
                    BuffPrg[calc_ind + 1] = dd[1];
                    BuffPrg[calc_ind + 2] = dd[2];
                    BuffPrg[calc_ind + 3] = dd[3];
                    calc_ind += 4;

                    // In this tail, MyPort is 16-bit at offsets 12 and 13, low byte first,
                    // MyCluster goes to 14 and HornetGateway to 15.
                    BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyPort % 256);
                    BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyPort / 256);

                    BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyCluster;
                    BuffPrg[calc_ind + 3] = _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].HornetGateway;
                    calc_ind += 4;

                    calc_ind = Convert.ToInt32(Comm.MappaRam.BMSPrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // The BMS block is copied as 49 raw bytes.
                    for (i = 0; i < 49; i++)
                    {
                        // BmsPrg must hold at least 49 bytes, or the index throws.
                        BuffPrg[calc_ind + i] = _Ram_Globale.LanCluster[cluster].Nodo[panel].BmsPrg[i];
                    }
                    calc_ind += 49;

                    calc_ind = Convert.ToInt32(Comm.MappaRam.LedModulePrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    // 30 LED entries of 10 bytes: panel, register and the red, green and yellow
                    // masks, each 16 bits.
                    for (i = 0; i < 30; i++)
                    {
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].BmsPanel % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].BmsPanel / 256);

                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].BmsRegister % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].BmsRegister / 256);

                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].RedMask % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].RedMask / 256);

                        BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].GreenMask % 256);
                        BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].GreenMask / 256);

                        BuffPrg[calc_ind + 8] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].YellowMask % 256);
                        BuffPrg[calc_ind + 9] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[i].YellowMask / 256);

                        calc_ind += 10;
                    }
                    // Flag.Enrolled goes right after the 300 bytes of LED entries. The +4 has no
                    // effect on placement, since the relay section resets the cursor.
                    BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.Flag.Enrolled;

                    calc_ind += 4;

                    calc_ind = Convert.ToInt32(Comm.MappaRam.ReleModulePrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    ScriviCommonLine(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].RelayModule[0].RelePrg[0], ref BuffPrg, calc_ind);
                    AnchiseComm.ScriviCommonLine(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].RelayModule[0].RelePrg[0], ref BuffPrg, calc_ind, CL);
                    if (!CL)
                        calc_ind += 48;
                    else
                        calc_ind += 50;

                    // The four relay patterns follow the relay's common-line record, as they do
                    // for the NACs.
                    for (int t = 0; t < 4; t++)
                    {
                        // Only RelayModule[0].RelePrg[0] is exported. Its four pattern slots
                        // follow its common-line record, three bytes each, with the fourth left
                        // zero.
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].RelayModule[0].Pattern[t].NacPattern % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].RelayModule[0].Pattern[t].NacPattern / 256);
                        BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].RelayModule[0].Pattern[t].Length;
                        calc_ind += 4;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.CustomButtonPrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    // 10 custom buttons of 34 bytes each. The flag byte holds Enabled in bit 0 and
                    // four level bits in bits 1 to 4.
                    for (i = 0; i < 10; i++)
                    {
                        // After the label, the button offsets are: ActionId 0 and 1, xPos 2 and 3,
                        // yPos 4 and 5, xSize 6 and 7, ySize 8 and 9, BitMapNumber 10 and 11,
                        // flags 12, and a zero byte at 13.
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].Label, ref BuffPrg, calc_ind);
                        calc_ind += 20;
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].ActionId % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].ActionId / 256);

                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].xPos % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].xPos / 256);

                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].yPos % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].yPos / 256);

                        BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].xSize % 256);
                        BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].xSize / 256);

                        BuffPrg[calc_ind + 8] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].ySize % 256);
                        BuffPrg[calc_ind + 9] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].ySize / 256);

                        BuffPrg[calc_ind + 10] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].BitMapNumber % 256);
                        BuffPrg[calc_ind + 11] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].BitMapNumber / 256);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].Flags.Enabled, 0))
                            BuffPrg[calc_ind + 12] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 12], 0, true);

                        // Flags.Level bits 0 to 3 move up by one place. A Level of 5 sets bits 1
                        // and 3, so with Enabled set the byte is 0x0B.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].Flags.Level, 0))
                            BuffPrg[calc_ind + 12] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 12], 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].Flags.Level, 1))
                            BuffPrg[calc_ind + 12] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 12], 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].Flags.Level, 2))
                            BuffPrg[calc_ind + 12] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 12], 3, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[i].Flags.Level, 3))
                            BuffPrg[calc_ind + 12] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 12], 4, true);

                        calc_ind += 14;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.CustomBmpPrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // 10 custom bitmaps of 18 bytes each.
                    for (i = 0; i < 10; i++)
                    {
                        // xPos, yPos, xSize, ySize, BmsPanel, BmsRegister and Mask are 16-bit
                        // pairs filling offsets 0 to 13. IdBmpSet goes to 14, IdBmpUnset to 15,
                        // the Enabled bit to 16, and offset 17 stays zero.
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].xPos % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].xPos / 256);

                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].yPos % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].yPos / 256);

                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].xSize % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].xSize / 256);

                        BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].ySize % 256);
                        BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].ySize / 256);

                        BuffPrg[calc_ind + 8] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].BmsPanel % 256);
                        BuffPrg[calc_ind + 9] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].BmsPanel / 256);

                        BuffPrg[calc_ind + 10] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].BmsRegister % 256);
                        BuffPrg[calc_ind + 11] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].BmsRegister / 256);

                        BuffPrg[calc_ind + 12] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].Mask % 256);
                        BuffPrg[calc_ind + 13] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].Mask / 256);

                        BuffPrg[calc_ind + 14] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].IdBmpSet;
                        BuffPrg[calc_ind + 15] = _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].IdBmpUnset;

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[i].Flags.Enabled, 0))
                            BuffPrg[calc_ind + 16] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 16], 0, true);

                        calc_ind += 18;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.CustomLabelPrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // Custom labels have a 50-byte text field instead of the usual 20, and the
                    // record is 64 bytes in total.
                    for (i = 0; i < 10; i++)
                    {
                        // This ScriviStringa call passes a width of 50, and the caller advances by
                        // the same 50.
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].Label, ref BuffPrg, calc_ind, 50);
                        calc_ind += 50;

                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].xPos % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].xPos / 256);

                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].yPos % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].yPos / 256);

                        // Offsets 4 and 5 after the text stay zero, and the four color bytes fill
                        // 6 to 9.
                        byte[] ip = new Byte[4];
                        // The color bytes are written in the reverse of AddressUiToByte's order,
                        // at offsets 6 to 9.
                        AnchiseFunction.AddressUiToByte(ref ip, _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].Color);
                        BuffPrg[calc_ind + 6] = ip[3];
                        BuffPrg[calc_ind + 7] = ip[2];
                        BuffPrg[calc_ind + 8] = ip[1];
                        BuffPrg[calc_ind + 9] = ip[0];

                        // Font bits 0 and 1 go to style bits 0 and 1, and Enabled goes to bit 2.
                        // Offsets 11 to 13 stay zero, which gives 50 + 14 = 64 bytes per label.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].Stile.Font, 0))
                            BuffPrg[calc_ind + 10] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 10], 0, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].Stile.Font, 1))
                            BuffPrg[calc_ind + 10] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 10], 1, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[i].Stile.Enabled, 0))
                            BuffPrg[calc_ind + 10] = AnchiseFunction.SetBit(BuffPrg[calc_ind + 10], 2, true);

                        calc_ind += 14;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.DialModulePrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;

                    Int32 lenStruct = 0;
                    // The dialer structure is serialized into 4027 bytes, and all of them are
                    // copied whatever lenStruct reports.
                    byte[] b1 = new byte[4027];
                    StructToBuff(ref b1, _Ram_Globale.LanCluster[cluster].Nodo[panel].DialerCompact, ref lenStruct);
                    foreach (byte ib in b1)
                    {
                        BuffPrg[calc_ind] = ib;
                        calc_ind++;
                    }
                    lenStruct = 2;
                    calc_ind += lenStruct;

                    calc_ind = Convert.ToInt32(Comm.MappaRam.ContactLabels - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    for (i = 0; i < 32; i++)
                    {
                        // The 32 contact labels of 20 bytes, 640 bytes in all, are taken from
                        // DialerCompact.NumTel in index order.
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].DialerCompact.NumTel[i].Label, ref BuffPrg, calc_ind);
                        calc_ind += 20;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.DialActionLabels - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    for (i = 0; i < 32; i++)
                    {
                        // The 32 action labels are plain strings in DialerCompact.ActionLabel and
                        // take another 640 bytes.
                        ScriviStringa(_Ram_Globale.LanCluster[cluster].Nodo[panel].DialerCompact.ActionLabel[i], ref BuffPrg, calc_ind);
                        calc_ind += 20;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.FilterAcceptEvent - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // Five event filters of 166 bytes each: 125 zone mask bytes, 32 event, 3
                    // cluster and 6 panel.
                    for (jpm = 0; jpm < 5; jpm++)
                    {
                        // Filter n starts n × 166 bytes after FilterAcceptEvent, so filter 2
                        // starts at 332. Within a filter, the zone mask is bytes 0 to 124, events
                        // 125 to 156, clusters 157 to 159 and panels 160 to 165.
                        for (i = 0; i < 125; i++)
                        {
                            BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[jpm].MskZone[i];
                            calc_ind++;
                        }

                        for (i = 0; i < 32; i++)
                        {
                            BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[jpm].MskEvent[i];
                            calc_ind++;
                        }

                        for (i = 0; i < 3; i++)
                        {
                            BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[jpm].MskCluster[i];
                            calc_ind++;
                        }

                        for (i = 0; i < 6; i++)
                        {
                            BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[jpm].MskPanel[i];
                            calc_ind++;
                        }
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.GuiStylePrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // GUIStyle is copied as 140 raw bytes, so the array must hold at least that
                    // many.
                    for (i = 0; i < 140; i++)
                    {
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].GUIStyle[i];
                        calc_ind++;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.SnapShotInfo - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // 1000 snapshot entries of 12 bytes each. The last two bytes stay at zero.
                    for (i = 0; i < 1000; i++)
                    {
                        // The four IP bytes plus the twelve that follow make each snapshot entry
                        // 16 bytes, so entry 10 starts 160 bytes after SnapShotInfo. Port and Zone
                        // are 16-bit at entry offsets 4 to 7, the four single bytes fill 8 to 11,
                        // Camera and Preset take 12 and 13, and 14 and 15 stay zero.
                        byte[] ip = BitConverter.GetBytes(_Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].IP);
                        BuffPrg[calc_ind] = ip[0];
                        BuffPrg[calc_ind + 1] = ip[1];
                        BuffPrg[calc_ind + 2] = ip[2];
                        BuffPrg[calc_ind + 3] = ip[3];
                        calc_ind += 4;
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Port % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Port / 256);

                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Zone % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Zone / 256);

                        BuffPrg[calc_ind + 4] = _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Cluster;
                        BuffPrg[calc_ind + 5] = _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Panel;
                        BuffPrg[calc_ind + 6] = _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Block;
                        BuffPrg[calc_ind + 7] = _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Point;

                        BuffPrg[calc_ind + 8] = _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Camera;
                        BuffPrg[calc_ind + 9] = _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[i].Preset;
                        calc_ind += 12;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.FaultDatePrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    b1 = new byte[4];
                    // b1 is reallocated to four bytes first, so AddressUiToByte fills a fresh
                    // array here.
                    AnchiseFunction.AddressUiToByte(ref b1, _Ram_Globale.LanCluster[cluster].Nodo[panel].FaultDataPrg);
                    // The fault date is written in the reverse of AddressUiToByte's order.
                    for (i = 3; i >= 0; i--)
                    {
                        BuffPrg[calc_ind] = b1[i];
                        calc_ind++;
                    }

                    calc_ind = Convert.ToInt32(Comm.MappaRam.MimicPrg - Comm.MappaRam.LoopModulePrg);
                    calc_ind += 2;
                    // Only MimicPrg[0] is written. Its layout is 5 inputs of 6 bytes, 32 outputs
                    // of 6 bytes, and a buzzer byte plus a zero byte: 30 + 192 + 2 = 224 bytes.
                    for (i = 0; i < 1; i++)
                    {
                        for (int t = 0; t < 5; t++)
                        {
                            BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicInputPrg[t].OnActionId % 256);
                            BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicInputPrg[t].OnActionId / 256);

                            BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicInputPrg[t].OffActionId % 256);
                            BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicInputPrg[t].OffActionId / 256);

                            // Function and Option.L2Required are stored whole at input offsets 4
                            // and 5.
                            BuffPrg[calc_ind + 4] = _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicInputPrg[t].Function;
                            BuffPrg[calc_ind + 5] = _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicInputPrg[t].Option.L2Required;
                            calc_ind += 6;
                        }

                        // The 32 outputs start 30 bytes after MimicPrg, straight after the five
                        // inputs.
                        byte val1 = 0;
                        for (int t = 0; t < 32; t++)
                        {
                            // BmsRegister and Mask are 16-bit at output offsets 0 to 3, and
                            // BmsPanel is a single byte at 4. The option bits go to 5.
                            BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicOutput[t].BmsRegister % 256);
                            BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicOutput[t].BmsRegister / 256);

                            BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicOutput[t].Mask % 256);
                            BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicOutput[t].Mask / 256);

                            BuffPrg[calc_ind + 4] = _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicOutput[t].BmsPanel;

                            val1 = 0;
                            // val1 is cleared for every output. With BlinkIfFirst and
                            // IgnoreForBuzzer both set, the byte is 0x05.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicOutput[t].Option.BlinkIfFirst, 0))
                                val1 = AnchiseFunction.SetBit(val1, 0, true);

                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicOutput[t].Option.IgnoreForBlink, 0))
                                val1 = AnchiseFunction.SetBit(val1, 1, true);

                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].MimicOutput[t].Option.IgnoreForBuzzer, 0))
                                val1 = AnchiseFunction.SetBit(val1, 2, true);

                            BuffPrg[calc_ind + 5] = val1;
                            calc_ind += 6;
                        }

                        val1 = 0;
                        // The buzzer byte packs BeepInAlarm, BeepInFault and BeepNewLedOn into
                        // bits 0 to 2, each from bit 0 of its source.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].Buzzer.BeepInAlarm, 0))
                            val1 = AnchiseFunction.SetBit(val1, 0, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].Buzzer.BeepInFault, 0))
                            val1 = AnchiseFunction.SetBit(val1, 1, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[i].Buzzer.BeepNewLedOn, 0))
                            val1 = AnchiseFunction.SetBit(val1, 2, true);

                        BuffPrg[calc_ind] = val1;
                        // The +2 covers the buzzer byte and one zero byte after it.
                        calc_ind += 2;
                    }

                    UInt32 CTRL_SUM = 0;

                    // The checksum covers the buffer from byte 2 onward, so the two version bytes
                    // are not included.
                    byte[] BuffFwSum = new Byte[250932];
                    // Array.Copy takes the 250932 bytes from index 2 to the end, so BuffFwSum[k]
                    // equals BuffPrg[k + 2]. The summed words are therefore aligned to buffer
                    // offset 2, and 62732 of them are added before the checksum slot.
                    Array.Copy(BuffPrg, 2, BuffFwSum, 0, BuffFwSum.Length);
                    int jp;
                    // The loop reads 4 bytes at a time as a little-endian 32-bit word. Bytes 01 02
                    // 03 04 add 0x04030201. It stops 4 bytes short, so the checksum slot is never
                    // summed.
                    for (jp = 0; jp < (BuffFwSum.Length) - 4; )
                    {
                        // Whether the addition succeeds or throws, jp moves by 3 here and by 1
                        // below, so each pass uses exactly one 4-byte word.
                        try
                        {
                            // The uint sum wraps silently modulo 2^32, because C# arithmetic is
                            // unchecked by default.
                            CTRL_SUM += Convert.ToUInt32((((Convert.ToUInt32(BuffFwSum[jp + 3])) * 256 + BuffFwSum[jp + 2]) * 256 + BuffFwSum[jp + 1]) * 256) + BuffFwSum[jp];
                            jp += 3;
                        }
                        catch (Exception)
                        {
                            jp += 3;
                        }
                        jp++;
                    }

                    byte[] bt2 = new byte[4];
                    bt2 = BitConverter.GetBytes(CTRL_SUM);
                    // The checksum is stored low byte first in the last four bytes of the main
                    // image.
                    BuffPrg[BuffPrg.Length - 4] = bt2[0];
                    BuffPrg[BuffPrg.Length - 3] = bt2[1];
                    BuffPrg[BuffPrg.Length - 2] = bt2[2];
                    BuffPrg[BuffPrg.Length - 1] = bt2[3];
                    // In both branches the 250934 checksummed bytes come first. Only the custom
                    // image branch adds bytes after them.
                    if (True_Image == 0)
                    {
                        bWriter.Write(BuffPrg, 0, BuffPrg.Length);
                    }
                    else//in presenza di immagini custom ->> MODIFICO ARRAY DI BYTE x ospitare i campi x la gestione tecnica delle img custom!!!
                    {
                        //metodo:: copio intero file e poi aggiungo array con 800 byte (8 * 100) cmq attaccato all'ultimo file salavato!!!
                        byte[] BuffAcc = new byte[800];
                        // The descriptor table has 100 entries of 8 bytes: start address, then
                        // length. Each value is in the reverse of AddressUiToByte's order.
                        int jpc = 0;
                        // Descriptor i occupies bytes 8i to 8i + 7 of the table, so descriptor 3
                        // starts at byte 24. All 100 descriptors are written, including those with
                        // lenImg 0.
                        for (i = 0; i < 100; i++)
                        {//riempimento byte array (descrittori)
                            b1 = new byte[4];
                            AnchiseFunction.AddressUiToByte(ref b1, _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[i].addr_inizio);
                            BuffAcc[jpc] = b1[3];
                            BuffAcc[jpc + 1] = b1[2];
                            BuffAcc[jpc + 2] = b1[1];
                            BuffAcc[jpc + 3] = b1[0];

                            AnchiseFunction.AddressUiToByte(ref b1, _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[i].lenImg);
                            BuffAcc[jpc + 4] = b1[3];
                            BuffAcc[jpc + 5] = b1[2];
                            BuffAcc[jpc + 6] = b1[1];
                            BuffAcc[jpc + 7] = b1[0];
                            jpc += 8;
                        }
                        // The list keeps the copied images in descriptor index order, and its
                        // total size decides the final file length.
                        List<byte[]> ListImgCustom = new List<byte[]>();
                        // Images with lenImg 0 are skipped, so the data that follows contains only
                        // the non-empty images, in index order.
                        for (i = 0; i < 100; i++)
                        {//riempimento imamgini custom
                            Int32 lenImgC = 0;
                            if (_Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[i].lenImg != 0)
                                lenImgC = Convert.ToInt32(_Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[i].lenImg);
                            // A descriptor with lenImg 0 still gets a zero-length array, but
                            // nothing is copied or listed for it.
                            byte[] soloImg = new Byte[lenImgC];
                            if (lenImgC > 0)
                            {
                                // If File[i].file holds more bytes than lenImg, CopyTo throws
                                // before anything is written. If it holds fewer, the tail of
                                // soloImg stays zero.
                                _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].File[i].file.CopyTo(soloImg, 0);
                                ListImgCustom.Add(soloImg);
                            }
                        }
                        Int32 lengthF = 0;
                        // For example, two images of 1000 and 500 bytes give 250934 + 800 + 1500 =
                        // 253234 bytes.
                        lengthF = BuffPrg.Length + BuffAcc.Length;
                        foreach (byte[] ib in ListImgCustom)
                            lengthF += ib.Length;

                        // Layout: main image, then the 800-byte descriptor table, then the image
                        // data. The appended part is not covered by the main checksum.
                        byte[] BuffFinal = new Byte[lengthF];
                        BuffPrg.CopyTo(BuffFinal, 0);
                        // The descriptor table starts at byte 250934, straight after the main
                        // checksum.
                        BuffAcc.CopyTo(BuffFinal, BuffPrg.Length);
                        // lengthF is reset to the start of the image data and then used as the
                        // write offset for each image in turn.
                        lengthF = BuffPrg.Length + BuffAcc.Length;
                        foreach (byte[] ib in ListImgCustom)
                        {
                            Array.Copy(ib, 0, BuffFinal, lengthF, ib.Length);
                            lengthF += ib.Length;
                        }
                        // This single Write puts all the data in the file for the custom image
                        // case. Before it runs the file is empty, and after it the file holds the
                        // whole combined buffer.
                        bWriter.Write(BuffFinal, 0, BuffFinal.Length);
                    }

                    // The communicator block is written only when all four firmware versions are
                    // at least 3. It follows everything written above in the same file.
                    if (_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 3 &&
                    _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion >= 3 &&
                    _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 3 &&
                    _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 3)
                    {
                        //PARSING PER I MODULI COMPACT COMPATIBILI CON PRAE - C3
                        calc_ind = 0;
                        // The communicator block is a fixed 1672 bytes, with its own checksum in
                        // the last 4.
                        BuffPrg = new Byte[1672];
                        // The 32-bit DNS value is split low byte first, using a shift and % 256.
                        BuffPrg[0] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].MyDNS % 256);
                        // For a MyDNS of 0x0A0B0C0D, offsets 0 to 3 get 0x0D, 0x0C, 0x0B and 0x0A.
                        BuffPrg[1] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].MyDNS >> 8) % 256);
                        BuffPrg[2] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].MyDNS >> 16) % 256);
                        BuffPrg[3] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].MyDNS >> 24) % 256);
                        calc_ind += 4;
                        //AES_KEY
                        for (int t = 0; t < 16; t++)
                        {
                            // AES_Key is copied as 16 raw bytes to offsets 4 to 19.
                            BuffPrg[calc_ind + t] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.AES_Key[t];
                        }

                        calc_ind += 16;

                        // Enrolled is stored whole at offset 20, and the four connection flags are
                        // packed into bits 0 to 3 of offset 21.
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Enrolled;
                        calc_ind++;

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Ethernet, 0))
                            BuffPrg[calc_ind] = AnchiseFunction.SetBit(BuffPrg[calc_ind], 0, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.SIM, 0))
                            BuffPrg[calc_ind] = AnchiseFunction.SetBit(BuffPrg[calc_ind], 1, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.GetTime, 0))
                            BuffPrg[calc_ind] = AnchiseFunction.SetBit(BuffPrg[calc_ind], 2, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.BackupPorts, 0))
                            BuffPrg[calc_ind] = AnchiseFunction.SetBit(BuffPrg[calc_ind], 3, true);

                        calc_ind++;

                        // EvtToCloud fills offsets 22 to 53, SoftwareData 54 to 253 and TimeZone
                        // 254 to 285, each copied raw.
                        for (int t = 0; t < 32; t++)
                        {
                            BuffPrg[calc_ind + t] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.EvtToCloud[t];
                        }
                        calc_ind += 32;

                        for (int t = 0; t < 200; t++)
                        {
                            BuffPrg[calc_ind + t] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.SoftwareData[t];
                        }
                        calc_ind += 200;

                        for (int t = 0; t < 32; t++)
                        {
                            BuffPrg[calc_ind + t] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.TimeZone[t];
                        }

                        calc_ind += 32;

                        // FailureDelay is 16-bit at offsets 286 and 287, low byte first.
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.FailureDelay % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.FailureDelay / 256);
                        calc_ind += 2;

                        // KeepAliveTimeout, TimeArea and TimeRegion fill offsets 288 to 290.
                        // Offset 291 stays zero, because the next part starts at the fixed offset
                        // 292 rather than following on.
                        BuffPrg[calc_ind] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.KeepAliveTimeout;

                        BuffPrg[calc_ind + 1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.TimeArea;
                        BuffPrg[calc_ind + 2] = _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.TimeRegion;

                        //*********************DATI COMUNICATORE

                        calc_ind = Convert.ToInt32(292);

                        // Each of the four service values takes one byte of this slot.
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Service[0]);
                        // Convert.ToByte throws if a service value exceeds 255. The four services
                        // take offsets 292 to 295.
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Service[1]);
                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Service[2]);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Service[3]);

                        calc_ind += 4;

                        // The evacuation address fills offsets 296 to 299, low byte first. Port
                        // takes 300 and 301, Type 302 and ZoneNumber 303, and 304 and 305 stay
                        // zero.
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Address.IP % 256);
                        BuffPrg[calc_ind + 1] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Address.IP >> 8) % 256);
                        BuffPrg[calc_ind + 2] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Address.IP >> 16) % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Address.IP >> 24) % 256);
                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Port % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Port / 256);
                        // Type and ZoneNumber go through Convert.ToByte, which throws for values
                        // above 255.
                        BuffPrg[calc_ind + 6] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Type);
                        BuffPrg[calc_ind + 7] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.ZoneNumber);

                        // The evacuation block writes 8 bytes but takes 10.
                        calc_ind += 10;

                        //*************ESPA444
                        string tmp_s = "";
                        byte[] tmp_b = new Byte[1];
                        // Characters outside ASCII are encoded as the encoding's replacement
                        // character '?'.
                        System.Text.ASCIIEncoding ac = new System.Text.ASCIIEncoding();
                        // Only the first ASCII character of each ESPA 4.4.4 address is stored. An
                        // empty string makes GetBytes throw.
                        ac.GetBytes(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.MyAddress, 0, 1, tmp_b, 0);
                        BuffPrg[calc_ind] = Convert.ToByte(tmp_b[0]);
                        // PagerAddress follows the same one-character rule and overwrites tmp_b.
                        // The two addresses fill offsets 306 and 307.
                        ac.GetBytes(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.PagerAddress, 0, 1, tmp_b, 0);
                        BuffPrg[calc_ind + 1] = Convert.ToByte(tmp_b[0]);

                        // BitRate is stored as one byte at offset 308. The flag byte goes to 309
                        // and the option byte to 310.
                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.BitRate);

                        byte xbit = 0;
                        // IsMaster 1, HandShake 2 and Parity 1 give 0x01 | 0x20 | 0x40 = 0x61.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.IsMaster, 0))
                            xbit = AnchiseFunction.SetBit(xbit, 0, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.TBD, 0))
                            xbit = AnchiseFunction.SetBit(xbit, 1, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.DataBit, 0))
                            xbit = AnchiseFunction.SetBit(xbit, 2, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Stop, 0))
                            xbit = AnchiseFunction.SetBit(xbit, 3, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake, 0))
                            xbit = AnchiseFunction.SetBit(xbit, 4, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake, 1))
                            xbit = AnchiseFunction.SetBit(xbit, 5, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity, 0))
                            xbit = AnchiseFunction.SetBit(xbit, 6, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity, 1))
                            xbit = AnchiseFunction.SetBit(xbit, 7, true);

                        BuffPrg[calc_ind + 3] = Convert.ToByte(xbit);

                        xbit = 0;

                        // AppendZoneLabel, AppendPanelLabel and DiscardEventLabel take bits 0 to 2
                        // of the option byte, each from bit 0 of its source.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel, 0))
                            xbit = AnchiseFunction.SetBit(xbit, 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel, 0))
                            xbit = AnchiseFunction.SetBit(xbit, 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel, 0))
                            xbit = AnchiseFunction.SetBit(xbit, 2, true);

                        // SupervisionType takes bits 6 and 7. Bits 3 to 5 of the option byte stay
                        // clear.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType, 0))
                            xbit = AnchiseFunction.SetBit(xbit, 6, true);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType, 1))
                            xbit = AnchiseFunction.SetBit(xbit, 7, true);

                        BuffPrg[calc_ind + 4] = Convert.ToByte(xbit);
                        calc_ind += 5;

                        //************WWO

                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.WWO_Prg.Dummy);
                        // These three single bytes fill offsets 311 to 313.
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.LogService_Prg.Format);
                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.LogService_Prg.Rts);

                        calc_ind += 3;

                        //************S485IN
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Smart485InPrg.AddressMask % 256);
                        // AddressMask is 16-bit at offsets 314 and 315, low byte first.
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Smart485InPrg.AddressMask / 256);

                        calc_ind += 2;

                        //***********ETHERNET

                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.ip % 256);
                        // The Ethernet part runs from offset 316: ip at 316 to 319, netmask 320 to
                        // 323, gateway 324 to 327 and dns 328 to 331, each low byte first.
                        // com_port follows at 332 and web_port at 334.
                        BuffPrg[calc_ind + 1] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.ip >> 8) % 256);
                        BuffPrg[calc_ind + 2] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.ip >> 16) % 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.ip >> 24) % 256);
                        BuffPrg[calc_ind + 4] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.netmask % 256);
                        BuffPrg[calc_ind + 5] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.netmask >> 8) % 256);
                        BuffPrg[calc_ind + 6] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.netmask >> 16) % 256);
                        BuffPrg[calc_ind + 7] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.netmask >> 24) % 256);
                        BuffPrg[calc_ind + 8] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.gateway % 256);
                        BuffPrg[calc_ind + 9] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.gateway >> 8) % 256);
                        BuffPrg[calc_ind + 10] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.gateway >> 16) % 256);
                        BuffPrg[calc_ind + 11] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.gateway >> 24) % 256);
                        BuffPrg[calc_ind + 12] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.dns % 256);
                        BuffPrg[calc_ind + 13] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.dns >> 8) % 256);
                        BuffPrg[calc_ind + 14] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.dns >> 16) % 256);
                        BuffPrg[calc_ind + 15] = Convert.ToByte((_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.dns >> 24) % 256);
                        // Ports are stored low byte first, so the low byte goes at +16 and the
                        // high byte at +17, whatever order the statements run in.
                        BuffPrg[calc_ind + 17] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.com_port / 256);
                        BuffPrg[calc_ind + 16] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.com_port % 256);

                        BuffPrg[calc_ind + 19] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.web_port / 256);
                        BuffPrg[calc_ind + 18] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.web_port % 256);
                        calc_ind += 20;

                        //******************CCOMLOCAL
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.Presence);
                        // Presence and Dummy fill offsets 336 and 337, so the first evacuation
                        // zone entry starts at 338.
                        BuffPrg[1 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.Dummy);
                        calc_ind += 2;

                        // 256 evacuation zone entries of 4 bytes: a 16-bit group, a message byte
                        // and a silenceable byte.
                        for (jpm = 0; jpm < 256; jpm++)
                        {
                            // Zone entry n starts at 338 + 4n, so entry 255 starts at 1358 and the
                            // loop leaves the cursor at 1362.
                            BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[jpm].EvacGroups % 256);
                            BuffPrg[1 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[jpm].EvacGroups / 256);

                            // xb1 is declared inside the loop, so each zone entry starts from a
                            // clear message byte.
                            byte xb1 = 0;

                            // Each message state takes two bits: standby in bits 0 and 1, alert in
                            // 2 and 3, pre-active in 4 and 5, active in 6 and 7.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[jpm].Message.MsgForStdby, 0))
                                xb1 = AnchiseFunction.SetBit(xb1, 0, true);

                            // MsgForAlert 3 sets bits 2 and 3. Together with MsgForActive 1 the
                            // byte is 0x04 | 0x08 | 0x40 = 0x4C.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[jpm].Message.MsgForStdby, 1))
                                xb1 = AnchiseFunction.SetBit(xb1, 1, true);

                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[jpm].Message.MsgForAlert, 0))
                                xb1 = AnchiseFunction.SetBit(xb1, 2, true);

                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[jpm].Message.MsgForAlert, 1))
                                xb1 = AnchiseFunction.SetBit(xb1, 3, true);

                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[jpm].Message.MsgForPreActive, 0))
                                xb1 = AnchiseFunction.SetBit(xb1, 4, true);

                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[jpm].Message.MsgForPreActive, 1))
                                xb1 = AnchiseFunction.SetBit(xb1, 5, true);

                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[jpm].Message.MsgForActive, 0))
                                xb1 = AnchiseFunction.SetBit(xb1, 6, true);

                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[jpm].Message.MsgForActive, 1))
                                xb1 = AnchiseFunction.SetBit(xb1, 7, true);

                            BuffPrg[calc_ind + 2] = xb1;

                            // Flag.Silenceble is converted whole to one byte at entry offset 3.
                            BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[jpm].Flag.Silenceble);
                            calc_ind += 4;
                        }

                        // These two values are stored high byte first, unlike the rest of the
                        // file.
                        BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups / 256);
                        // For an EndMsgGroups of 0x0102, offset 1362 gets 0x01 and 1363 gets 0x02.
                        // Dummy follows the same order at 1364 and 1365.
                        BuffPrg[calc_ind + 1] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups % 256);

                        BuffPrg[calc_ind + 2] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy / 256);
                        BuffPrg[calc_ind + 3] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy % 256);

                        calc_ind += 4;


                        //CONFIGURAZIONE PER GLI ULTIMI SIMIL SMARTING -> GESTIONE LATO CC (x macchina stati su PRAE)

                        for (jpm = 0; jpm < 10; jpm++)
                        {
                            // Ten entries of ten 16-bit group words each, low byte first, run from
                            // offset 1366 to 1565. Bytes 1566 to 1667 stay zero before the
                            // checksum.
                            BuffPrg[calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].SilenceInGroups % 256);
                            BuffPrg[1 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].SilenceInGroups / 256);

                            BuffPrg[2 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].OffDIalerInGroups % 256);
                            BuffPrg[3 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].OffDIalerInGroups / 256);

                            BuffPrg[4 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].ResetInGroups % 256);
                            BuffPrg[5 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].ResetInGroups / 256);

                            BuffPrg[6 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].TestDialerInGroups % 256);
                            BuffPrg[7 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].TestDialerInGroups / 256);

                            BuffPrg[8 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].ExtinguishmentOutGroups % 256);
                            BuffPrg[9 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].ExtinguishmentOutGroups / 256);

                            BuffPrg[10 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].SilenceOutGroups % 256);
                            BuffPrg[11 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].SilenceOutGroups / 256);

                            BuffPrg[12 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].OffDialerOutGroups % 256);
                            BuffPrg[13 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].OffDialerOutGroups / 256);

                            BuffPrg[14 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].DialerOnOutGroups % 256);
                            BuffPrg[15 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].DialerOnOutGroups / 256);

                            BuffPrg[16 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].FaultOutGroups % 256);
                            BuffPrg[17 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].FaultOutGroups / 256);

                            BuffPrg[18 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].ResetOutGroups % 256);
                            BuffPrg[19 + calc_ind] = Convert.ToByte(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[jpm].ResetOutGroups / 256);

                            // Each Smart485In entry is 20 bytes, with SilenceInGroups first and
                            // ResetOutGroups last.
                            calc_ind += 20;
                        }

                        // The sum restarts from zero, so the main checksum does not feed into this
                        // one. Here the words are aligned to the start of the block, and 417 of
                        // them are added.
                        CTRL_SUM = 0;

                        // The block checksum uses the same 32-bit word sum as the main image, over
                        // bytes 0 to 1667.
                        for (jp = 0; jp < (BuffPrg.Length) - 4; )
                        {
                            try
                            {
                                CTRL_SUM += Convert.ToUInt32((((Convert.ToUInt32(BuffPrg[jp + 3])) * 256 + BuffPrg[jp + 2]) * 256 + BuffPrg[jp + 1]) * 256) + BuffPrg[jp];
                                jp += 3;
                            }
                            catch (Exception)
                            {
                                jp += 3;
                            }
                            jp++;
                        }

                        // The block checksum goes to offsets 1668 to 1671 in BitConverter order,
                        // the same way as the main one.
                        bt2 = BitConverter.GetBytes(CTRL_SUM);
                        BuffPrg[BuffPrg.Length - 4] = bt2[0];
                        BuffPrg[BuffPrg.Length - 3] = bt2[1];
                        BuffPrg[BuffPrg.Length - 2] = bt2[2];
                        BuffPrg[BuffPrg.Length - 1] = bt2[3];

                        // The communicator block is written straight after the main image and any
                        // images, with no separator or length prefix.
                        bWriter.Write(BuffPrg, 0, BuffPrg.Length);
                    }

                    // The file is closed before the success message, so it is complete when the
                    // user sees the message.
                    bWriter.Close();
                    // The message shows the full path of the file. The using block disposes the
                    // writer again on exit, which has no effect on a writer that is already
                    // closed.
                    System.Windows.Forms.MessageBox.Show("Export  in " + FileName + " eseguito con successo!");
                }
            }
        }
    }
}
