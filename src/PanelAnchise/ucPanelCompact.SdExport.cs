/*
 * Builds the SD-card image of one node's panel programming and writes it as a .dat file into a
 * folder the user picks. ExportPrgSD first loads a fresh RAM map into Comm.MappaRam for the
 * panel's firmware versions. It then fills a zero-initialised main buffer section by section,
 * placing each section at its map address relative to LoopModulePrg so the file keeps the panel's
 * own memory layout. All values come from the shared _Ram_Globale tree for the selected cluster
 * and node. When every section is in place, a 32-bit word sum is stored at the end, then custom
 * images and, for newer firmware, a second checksummed block are added through the same
 * BinaryWriter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NLog;
using System.Runtime.CompilerServices;
using System.IO;
using static PanelAnchise.AnchiseComm;
using System.Drawing;
using InimOnvifCTRL_2010;
using System.Net.Sockets;
using MetroFramework.Controls;
using Ionic.Zip;
using System.Media;
using System.Xml.Serialization;
using NAudio.Wave;
using System.Numerics;
using System.Speech.Synthesis;
using KnobControl;
using System.Net.Http;
using Newtonsoft.Json;
using System.Management;
using Font = System.Drawing.Font;  
using onvif.services;  
using System.ComponentModel.Design;  
using System.Text;  
using Ionic.Crc;  
using System.Windows.Threading;  
using System.Net.WebSockets;  
using System.Net.NetworkInformation;  

namespace PanelAnchise
{
    public partial class ucPanelCompact : UserControl
    {
        /// <summary>
        /// Esporta la programmazione della centrale in un file .dat per la scheda SD
        /// </summary>
        public void ExportPrgSD()
        {
            // The folder chosen here is the only thing the user supplies. The file name inside it
            // comes from the board serial number, so exporting the same node twice into one folder
            // replaces the earlier file instead of adding a second one.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The dialog result is not checked. Cancelling leaves SelectedPath empty, and the
            // empty check below then skips the whole export.
            dialog.ShowDialog();
            if (dialog.SelectedPath != "")
            {
                // CheckImageCustom is called once, before anything is built, and its result is
                // kept in ImgCustom until after the checksum. It has no effect on any of the
                // program sections written in between; it only chooses how much is written to the
                // file at the end.
                int ImgCustom = CheckImageCustom();
                // _A[0] and _A[1] select the cluster and node being exported. Convert.ToByte
                // throws if either one is outside 0..255.
                byte C = Convert.ToByte(_A[0]), N = Convert.ToByte(_A[1]);
                // A new map is built on every export. CaricaAddress must then fill it for this
                // panel's firmware versions before any section offset is read from it.
                Comm.MappaRam = new RamMap();

                // d chooses between two layouts, one per common-line format. It sets the loop
                // stride (14556 or 15038), the common-line size (48 or 50 bytes) and whether each
                // group gets the extra two-byte EvacScenario field.
                bool d = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom,
                        _Ram_Globale.LanCluster[C].Nodo[N].MODELLO);
                // CaricaAddress receives the four firmware versions of Repeater[0].Panel, the
                // cluster and node indices, and Comm.MappaRam by reference. Every section below
                // takes its start as the difference between a MappaRam address and LoopModulePrg,
                // plus 2. Each such difference, and the bytes written after it, must therefore lie
                // inside the 250934-byte buffer. A start past the end makes the first write throw
                // IndexOutOfRangeException, and the newly created file is left with nothing
                // written into it.
                Comm.CaricaAddress(_Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.PrgMapVersion,
                    _Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.StructVersion,
                    _Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.CmdVersion,
                    _Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.RtMapVersion, C, N, ref _Ram_Globale, true, ref Comm.MappaRam); List<string> Errori = new List<string>();

                //Determinazione del nome del file dat da scrivere
                byte[] Matricola = BitConverter.GetBytes(_Ram_Globale.LanCluster[C].Nodo[N].Hornet.BoardCfg.SerialNumber);
                // The name gets one piece per byte of the serial number. BitConverter.GetBytes
                // returns those bytes low byte first on little-endian Windows. Each byte's decimal
                // text is passed to ConvertAny2Any with bases 10 and 16, and PadLeft makes every
                // piece two characters long. The name therefore has two characters per byte of
                // SerialNumber's type, in low-to-high byte order.
                string FileName = "";
                foreach (byte var in Matricola)
                    FileName += AnchiseFunction.ConvertAny2Any(var.ToString(), 10, 16).PadLeft(2, '0');
                // The folder and the name are joined with a literal backslash and the .dat
                // extension. The same path is used for the existence check, the delete, File.Open
                // and the final success message, so all four always refer to one file.
                string FileDaScrivere = dialog.SelectedPath + "\\" + FileName + ".dat";

                // The old file is removed first, so a failed run cannot leave an old file with
                // this name next to a new one.
                if (File.Exists(FileDaScrivere))
                    File.Delete(FileDaScrivere);

                // FileMode.Create truncates the file. Everything is built in memory and written in
                // one or two Write calls at the end, so an exception while filling the buffer
                // leaves an empty or partial file.
                using (BinaryWriter b = new BinaryWriter(File.Open(FileDaScrivere, FileMode.Create)))
                {

                    // The main block has a fixed size of 250934 bytes. That is a 2-byte version
                    // header, the program area laid out by the RAM map, and a 4-byte checksum at
                    // the end. Every section offset below must fit inside this size.
                    byte[] _buffer = new byte[250934];
                    // _buff_i is the write cursor of the main block. Each section sets it again
                    // from the RAM map instead of carrying it on from the section before. A
                    // section that leaves the cursor too far or too short therefore does not shift
                    // where the next section starts.
                    int _buff_i = 0;
                    // _ram_i is used only as the cursor of the second, 1672-byte block written
                    // near the end. It stays 0 until then and has no part in the main block.
                    int _ram_i = 0;

                    // The header is PrgMapVersion as a 16-bit little-endian value. Because of
                    // these two bytes, every RAM-map offset below is shifted by 2.
                    _buffer[_buff_i] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.PrgMapVersion % 0x100);
                    // Shifting right by 8 and taking % 0x100 keeps the second byte of
                    // PrgMapVersion. For example, a version of 0x0203 is stored as the two bytes
                    // 03 02 at offsets 0 and 1.
                    _buffer[_buff_i + 1] = (byte)((_Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.PrgMapVersion >> 8) % 0x100);
                    _buff_i += 2;
                    #region Linee

                    // Only the two loops of module 0 are written. i stays 0, so LoopModulePrg[0]
                    // is always the source.
                    for (byte Loop = 0; Loop < 2; Loop++)
                    {

                        int i = 0;


                        //Linea
                        AnchiseComm.ScriviDevice(ref _Ram_Globale, ref _buffer, ref _buff_i, 0, 0, 241, i, Loop, C, N, d);
                        // Labels take a fixed 20 bytes. The offset always moves by 20, whatever
                        // ScriviStringa writes.
                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                        // Type is a single byte stored right after the 20-byte label. The flag
                        // byte assembled just below follows it at the next offset.
                        _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].Type;
                        _buff_i++;
                        // Each flag is taken from bit 0 of its source byte and set as one bit of
                        // the shared flag byte. The buffer starts at zero, so flags that are off
                        // simply stay clear.
                        byte tx_bit = 0; tx_bit = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].LoopFlags.EvalDirty;
                        if (AnchiseFunction.IsBitSet(tx_bit, 0)) _buffer[_buff_i] = AnchiseFunction.SetBit(_buffer[_buff_i], 0, true);
                        tx_bit = 0; tx_bit = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].LoopFlags.SkipNotEnrolled;
                        if (AnchiseFunction.IsBitSet(tx_bit, 0)) _buffer[_buff_i] = AnchiseFunction.SetBit(_buffer[_buff_i], 1, true);
                        tx_bit = 0; tx_bit = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].LoopFlags.DoppioDriving;
                        if (AnchiseFunction.IsBitSet(tx_bit, 0)) _buffer[_buff_i] = AnchiseFunction.SetBit(_buffer[_buff_i], 2, true);
                        tx_bit = 0; tx_bit = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].LoopFlags.ReCheckLoop;
                        if (AnchiseFunction.IsBitSet(tx_bit, 0)) _buffer[_buff_i] = AnchiseFunction.SetBit(_buffer[_buff_i], 3, true);
                        tx_bit = 0; tx_bit = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].LoopFlags.Wires;
                        if (AnchiseFunction.IsBitSet(tx_bit, 0)) _buffer[_buff_i] = AnchiseFunction.SetBit(_buffer[_buff_i], 4, true);
                        tx_bit = 0; tx_bit = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].LoopFlags.Enrolled;
                        if (AnchiseFunction.IsBitSet(tx_bit, 0)) _buffer[_buff_i] = AnchiseFunction.SetBit(_buffer[_buff_i], 5, true);
                        // MaxNumLedOn and MaxNumRemoteOn take the two bytes after the flag byte,
                        // which is why the cursor then moves by 3 instead of 1. With the label and
                        // Type, the physical blocks begin 24 bytes after the point where
                        // ScriviDevice left the cursor.
                        _buffer[_buff_i + 1] = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].MaxNumLedOn;
                        _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].MaxNumRemoteOn;
                        _buff_i += 3;

                        // 16-bit values are written low byte first (% 0x100, then / 0x100).
                        // Convert.ToByte throws OverflowException if a value is above 0xFFFF,
                        // because its high part is then more than 255. The (byte) casts used
                        // elsewhere truncate instead.
                        _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TH1 % 0x100);
                        _buffer[_buff_i + 1] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TH1 / 0x100);
                        _buffer[_buff_i + 2] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TH0 % 0x100);
                        _buffer[_buff_i + 3] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TH0 / 0x100);
                        _buffer[_buff_i + 4] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TL1 % 0x100);
                        _buffer[_buff_i + 5] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TL1 / 0x100);
                        _buffer[_buff_i + 6] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TL0 % 0x100);
                        _buffer[_buff_i + 7] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TL0 / 0x100);
                        _buffer[_buff_i + 8] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.THI % 0x100);
                        _buffer[_buff_i + 9] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.THI / 0x100);
                        _buffer[_buff_i + 10] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TD % 0x100);
                        _buffer[_buff_i + 11] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TD / 0x100);
                        _buffer[_buff_i + 12] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TP % 0x100);
                        _buffer[_buff_i + 13] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TP / 0x100);
                        _buffer[_buff_i + 14] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TA % 0x100);
                        _buffer[_buff_i + 15] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TA / 0x100);
                        _buffer[_buff_i + 16] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TR % 0x100);
                        _buffer[_buff_i + 17] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.TR / 0x100);
                        _buffer[_buff_i + 18] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.Vp % 0x100);
                        _buffer[_buff_i + 19] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.Vp / 0x100);
                        // The three voltage bytes are copied as they are, with no conversion,
                        // after the ten 16-bit timing values.
                        _buffer[_buff_i + 20] = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.VHighQuiet;
                        _buffer[_buff_i + 21] = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.VHighAlarm;
                        _buffer[_buff_i + 22] = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].InimPhy.VLow;
                        // Only 23 bytes are written for this physical block, but the offset moves
                        // by 24, which leaves one zero byte for alignment.
                        _buff_i += 24;
                        // The second physical block holds ten 16-bit values in bytes 0..19, with
                        // VHigh and VLow at 20..21. Here the step of 22 equals the bytes written,
                        // so no alignment byte follows, unlike the block before it.
                        _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TI % 0x100);
                        _buffer[_buff_i + 1] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TI / 0x100);
                        _buffer[_buff_i + 2] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TP % 0x100);
                        _buffer[_buff_i + 3] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TP / 0x100);
                        _buffer[_buff_i + 4] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TN % 0x100);
                        _buffer[_buff_i + 5] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TN / 0x100);
                        _buffer[_buff_i + 6] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.T1 % 0x100);
                        _buffer[_buff_i + 7] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.T1 / 0x100);
                        _buffer[_buff_i + 8] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.T0 % 0x100);
                        _buffer[_buff_i + 9] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.T0 / 0x100);
                        _buffer[_buff_i + 10] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TW % 0x100);
                        _buffer[_buff_i + 11] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TW / 0x100);
                        _buffer[_buff_i + 12] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TR % 0x100);
                        _buffer[_buff_i + 13] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TR / 0x100);
                        _buffer[_buff_i + 14] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TEX % 0x100);
                        _buffer[_buff_i + 15] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.TEX / 0x100);
                        _buffer[_buff_i + 16] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.Vp % 0x100);
                        _buffer[_buff_i + 17] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.Vp / 0x100);
                        _buffer[_buff_i + 18] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.V2p % 0x100);
                        _buffer[_buff_i + 19] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.V2p / 0x100);
                        _buffer[_buff_i + 20] = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.VHigh;
                        _buffer[_buff_i + 21] = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ApolloPhy.VLow;
                        _buff_i += 22;
                        // The third block holds eleven 16-bit values in bytes 0..21 and three
                        // voltage bytes at 22..24, 25 bytes in all. The cursor is not moved past
                        // this block, because the fixed loop stride set just below replaces it
                        // anyway. The block only has to end before the next loop's fixed start.
                        _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TH1 % 0x100);
                        _buffer[_buff_i + 1] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TH1 / 0x100);
                        _buffer[_buff_i + 2] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TH0 % 0x100);
                        _buffer[_buff_i + 3] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TH0 / 0x100);
                        _buffer[_buff_i + 4] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TL1 % 0x100);
                        _buffer[_buff_i + 5] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TL1 / 0x100);
                        _buffer[_buff_i + 6] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TL0 % 0x100);
                        _buffer[_buff_i + 7] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TL0 / 0x100);
                        _buffer[_buff_i + 8] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.THI % 0x100);
                        _buffer[_buff_i + 9] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.THI / 0x100);
                        _buffer[_buff_i + 10] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TD % 0x100);
                        _buffer[_buff_i + 11] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TD / 0x100);
                        _buffer[_buff_i + 12] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TM % 0x100);
                        _buffer[_buff_i + 13] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TM / 0x100);
                        _buffer[_buff_i + 14] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TS % 0x100);
                        _buffer[_buff_i + 15] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TS / 0x100);
                        _buffer[_buff_i + 16] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TRES % 0x100);
                        _buffer[_buff_i + 17] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TRES / 0x100);
                        _buffer[_buff_i + 18] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TRESH % 0x100);
                        _buffer[_buff_i + 19] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.TRESH / 0x100);
                        _buffer[_buff_i + 20] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.Vp % 0x100);
                        _buffer[_buff_i + 21] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.Vp / 0x100);
                        _buffer[_buff_i + 22] = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.VHighQuiet;
                        _buffer[_buff_i + 23] = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.VHighAlarm;
                        _buffer[_buff_i + 24] = _Ram_Globale.LanCluster[C].Nodo[N].LoopModulePrg[i].LoopPrg[Loop].ArgusPhy.VLow;

                        // The next loop starts at a fixed stride instead of just after the bytes
                        // written above. The stride is 14556 or 15038, depending on d. PRAESIDIA
                        // panels add 10 more, and 2 is added for the header. Example: Loop 0 with
                        // d false on a PRAESIDIA panel gives 10 + 14556 + 2 = 14568.
                        if (_Ram_Globale.LanCluster[C].Nodo[N].MODELLO == "PRAESIDIA")
                        {
                            // Both branches set _buff_i from scratch instead of adding to it.
                            // Wherever ScriviDevice and the writes above left the cursor is
                            // dropped, and loop Loop + 1 always starts at a fixed place. Example:
                            // Loop 1 on a PRAESIDIA panel with d true gives 10 + 2 * 15038 + 2 =
                            // 30088. That value is not used, because the CODES section then resets
                            // the cursor from the RAM map.
                            if (!d)
                                _buff_i = 10 + ((Loop + 1) * 14556);
                            else
                                _buff_i = 10 + ((Loop + 1) * 15038);
                            _buff_i += 2;
                        } 
                        else
                        {
                            // Other models get no extra 10. Example: Loop 0 with d true gives
                            // 15038 + 2 = 15040, so the second loop's data starts 15038 bytes
                            // after the first loop, which began at offset 2. After Loop 1 the
                            // result is discarded in the same way as on the PRAESIDIA branch.
                            if (!d)
                                _buff_i = ((Loop + 1) * 14556);
                            else
                                _buff_i = ((Loop + 1) * 15038);
                            _buff_i += 2;
                        }
                        
                    }

                    #endregion

                    #region CODES

                    // Each section starts at its RAM-map address minus the address of
                    // LoopModulePrg, plus 2 for the header. So the file keeps the panel's own
                    // memory layout, and any gap between sections stays zero. This holds only
                    // after CaricaAddress has filled Comm.MappaRam.
                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.Codes - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // 100 access codes of 26 bytes each: a 20-byte label, 5 digits and 1 level
                    // byte.
                    for (int Loop = 0; Loop < 100; Loop++)
                    {

                        // Only CodeOfCode[0] is exported, so any other CodeOfCode entry held for
                        // this node does not reach the file.
                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].CodiciList.CodeOfCode[0].Codici[Loop].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                        // The five Digit entries and Level are copied as stored bytes, with no
                        // conversion or range check, to bytes 20..25 of the entry.
                        _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].CodiciList.CodeOfCode[0].Codici[Loop].Digit[0];
                        _buffer[_buff_i + 1] = _Ram_Globale.LanCluster[C].Nodo[N].CodiciList.CodeOfCode[0].Codici[Loop].Digit[1];
                        _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].CodiciList.CodeOfCode[0].Codici[Loop].Digit[2];
                        _buffer[_buff_i + 3] = _Ram_Globale.LanCluster[C].Nodo[N].CodiciList.CodeOfCode[0].Codici[Loop].Digit[3];
                        _buffer[_buff_i + 4] = _Ram_Globale.LanCluster[C].Nodo[N].CodiciList.CodeOfCode[0].Codici[Loop].Digit[4];
                        _buffer[_buff_i + 5] = _Ram_Globale.LanCluster[C].Nodo[N].CodiciList.CodeOfCode[0].Codici[Loop].Level;
                        // Code k therefore starts 26*k bytes after the section start. The last
                        // code, k = 99, starts at 2574, and the table ends 2600 bytes in.
                        _buff_i += 6;
                    }

                    #endregion

                    #region ZONE

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.ZonePrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // 1000 zones of 26 bytes each. Zone k therefore starts 26*k bytes into the
                    // section.
                    for (int Loop = 0; Loop < 1000; Loop++)
                    {

                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                        // PreAlarmTime takes bytes 0..1 and RecognizeTime bytes 2..3 after the
                        // label. An out-of-range value throws here and stops the whole export.
                        _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].PreAlarmTime % 0x100);
                        _buffer[_buff_i + 1] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].PreAlarmTime / 0x100);
                        _buffer[_buff_i + 2] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].RecognizeTime % 0x100);
                        _buffer[_buff_i + 3] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].RecognizeTime / 0x100);
                        // Byte 4 gets TwoPrealarmForceAlarm in bit 0 and CorrelationTypeB in bit
                        // 1, each read from bit 0 of its source. The other six bits stay zero,
                        // because nothing else writes this byte and the buffer starts cleared.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].Flags.TwoPrealarmForceAlarm, 0)) _buffer[_buff_i + 4] = AnchiseFunction.SetBit(_buffer[_buff_i + 4], 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].Flags.CorrelationTypeB, 0)) _buffer[_buff_i + 4] = AnchiseFunction.SetBit(_buffer[_buff_i + 4], 1, true);
                        // ClearAir sets the whole byte. Bits 2..7 are then filled from BypassZone,
                        // so only bits 0 and 1 of ClearAir survive as its own; any higher bit of
                        // ClearAir stays set next to the BypassZone bits.
                        _buffer[_buff_i + 5] = _Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].ClearAir;
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].BypassZone, 0)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].BypassZone, 1)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 3, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].BypassZone, 2)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 4, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].BypassZone, 3)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 5, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].BypassZone, 4)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 6, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Zone[Loop].BypassZone, 5)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 7, true);

                        // The step of 6 covers the two 16-bit times, the flag byte and the
                        // ClearAir/BypassZone byte. With the label that makes 26 bytes, so zone
                        // 999 starts 25974 bytes into the section and the table ends at 26000.
                        _buff_i += 6;
                    }

                    #endregion

                    #region TIMERS

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.TimerPrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // 32 timers of 38 bytes each. Byte 13 of each timer is never written and stays
                    // zero.
                    for (int Loop = 0; Loop < 32; Loop++)
                    {

                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                        // Fascia1 and Fascia2 take four bytes each, in the order OraStart,
                        // MinStart, OraStop, MinStop, filling bytes 0..7 after the label.
                        _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Fascia1.OraStart;
                        _buffer[_buff_i + 1] = _Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Fascia1.MinStart;
                        _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Fascia1.OraStop;
                        _buffer[_buff_i + 3] = _Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Fascia1.MinStop;
                        _buffer[_buff_i + 4] = _Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Fascia2.OraStart;
                        _buffer[_buff_i + 5] = _Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Fascia2.MinStart;
                        _buffer[_buff_i + 6] = _Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Fascia2.OraStop;
                        _buffer[_buff_i + 7] = _Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Fascia2.MinStop;
                        // Day, Month and Year are single bytes at 8..10, so Year can carry only
                        // what fits in 0..255.
                        _buffer[_buff_i + 8] = _Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Day;
                        _buffer[_buff_i + 9] = _Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Month;
                        _buffer[_buff_i + 10] = _Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].Year;
                        // Weekday flags fill byte 11 with Sunday in bit 0 and the holiday flag in
                        // bit 7. Byte 12 holds NoFestivo in bit 0 and Enabled in bit 7.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].DayOfWeek.Domenica, 0)) _buffer[_buff_i + 11] = AnchiseFunction.SetBit(_buffer[_buff_i + 11], 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].DayOfWeek.Lunedi, 1)) _buffer[_buff_i + 11] = AnchiseFunction.SetBit(_buffer[_buff_i + 11], 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].DayOfWeek.Martedi, 2)) _buffer[_buff_i + 11] = AnchiseFunction.SetBit(_buffer[_buff_i + 11], 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].DayOfWeek.Mercoledi, 3)) _buffer[_buff_i + 11] = AnchiseFunction.SetBit(_buffer[_buff_i + 11], 3, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].DayOfWeek.Giovedi, 4)) _buffer[_buff_i + 11] = AnchiseFunction.SetBit(_buffer[_buff_i + 11], 4, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].DayOfWeek.Venerdi, 5)) _buffer[_buff_i + 11] = AnchiseFunction.SetBit(_buffer[_buff_i + 11], 5, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].DayOfWeek.Sabato, 6)) _buffer[_buff_i + 11] = AnchiseFunction.SetBit(_buffer[_buff_i + 11], 6, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].DayOfWeek.Festivi, 7)) _buffer[_buff_i + 11] = AnchiseFunction.SetBit(_buffer[_buff_i + 11], 7, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].DayOfWeek.NoFestivo, 0)) _buffer[_buff_i + 12] = AnchiseFunction.SetBit(_buffer[_buff_i + 12], 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].DayOfWeek.Enabled, 0)) _buffer[_buff_i + 12] = AnchiseFunction.SetBit(_buffer[_buff_i + 12], 7, true);
                        // StartActionId and StopActionId are 16-bit values, low byte first, at
                        // bytes 14..17. The cursor then moves 18, which also steps over the unused
                        // byte 13.
                        _buffer[_buff_i + 14] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].StartActionId % 0x100);
                        _buffer[_buff_i + 15] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].StartActionId / 0x100);
                        _buffer[_buff_i + 16] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].StopActionId % 0x100);
                        _buffer[_buff_i + 17] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Timers[Loop].StopActionId / 0x100);
                        _buff_i += 18;
                    }

                    #endregion

                    #region FESTIVE

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.FestivePrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // 15 holidays of 25 bytes each: a label, day/month/year, a weekday mask and
                    // Endurance.
                    for (int Loop = 0; Loop < 15; Loop++)
                    {

                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                        _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].Day;
                        _buffer[_buff_i + 1] = _Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].Month;
                        _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].Year;
                        // The holiday weekday mask is byte 3 and uses bits 0..6 only. Bit 7 stays
                        // zero here, while the timer mask also carries Festivi in bit 7.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].DayOfWeek.Domenica, 0)) _buffer[_buff_i + 3] = AnchiseFunction.SetBit(_buffer[_buff_i + 3], 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].DayOfWeek.Lunedi, 1)) _buffer[_buff_i + 3] = AnchiseFunction.SetBit(_buffer[_buff_i + 3], 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].DayOfWeek.Martedi, 2)) _buffer[_buff_i + 3] = AnchiseFunction.SetBit(_buffer[_buff_i + 3], 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].DayOfWeek.Mercoledi, 3)) _buffer[_buff_i + 3] = AnchiseFunction.SetBit(_buffer[_buff_i + 3], 3, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].DayOfWeek.Giovedi, 4)) _buffer[_buff_i + 3] = AnchiseFunction.SetBit(_buffer[_buff_i + 3], 4, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].DayOfWeek.Venerdi, 5)) _buffer[_buff_i + 3] = AnchiseFunction.SetBit(_buffer[_buff_i + 3], 5, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].DayOfWeek.Sabato, 6)) _buffer[_buff_i + 3] = AnchiseFunction.SetBit(_buffer[_buff_i + 3], 6, true);
                        // Endurance is byte 4. With the 20-byte label, the 15 holidays span 375
                        // bytes from the section start, and holiday k starts at 25*k.
                        _buffer[_buff_i + 4] = _Ram_Globale.LanCluster[C].Nodo[N].Festivita[Loop].Endurance;
                        _buff_i += 5;
                    }

                    #endregion

                    #region NAC
                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.NacModulePrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // Four NAC outputs. Each takes a common line (48 or 50 bytes, depending on d),
                    // five 16-bit thresholds, then the four module-wide patterns of 4 bytes each.
                    // The same Pattern entries are written again for every output.
                    for (int Loop = 0; Loop < 4; Loop++)
                    {
                        // ScriviCommonLine gets the same d that picks the step on the next line,
                        // so the bytes it writes and the 48 or 50 bytes the cursor skips must
                        // agree. If one changed without the other, the thresholds would either
                        // overwrite the end of the common line or leave a gap after it.
                        AnchiseComm.ScriviCommonLine(ref _Ram_Globale.LanCluster[C].Nodo[N].NacsModule[0].NacPrg[Loop].CommonLinePrg, ref _buffer, _buff_i, d);
                        if (!d) _buff_i += 48; else _buff_i += 50;
                        // Threshold[0..4] go to bytes 0..9 after the common line, each low byte
                        // first at jj*2 and jj*2 + 1. For example, Threshold[3] lands at bytes 6
                        // and 7.
                        for (int jj = 0; jj < 5; jj++)
                        {
                            _buffer[_buff_i + (jj * 2)] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].NacsModule[0].NacPrg[Loop].Threshold[jj] % 0x100);
                            _buffer[_buff_i + (jj * 2 + 1)] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].NacsModule[0].NacPrg[Loop].Threshold[jj] / 0x100);
                        }
                        // With the common line and the 16 pattern bytes that follow, one output is
                        // 48 + 10 + 16 = 74 bytes, or 76 when d is true. The four outputs
                        // therefore span 296 or 304 bytes from NacModulePrg.
                        _buff_i += 10;
                        //NacPattern
                        for (int jj = 0; jj < 4; jj++)
                        {
                            _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].NacsModule[0].Pattern[jj].NacPattern % 0x100);
                            _buffer[_buff_i + 1] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].NacsModule[0].Pattern[jj].NacPattern / 0x100);
                            // Each pattern writes NacPattern in bytes 0..1 and Length in byte 2.
                            // Byte 3 is never written and stays zero, since the cursor moves by 4.
                            _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].NacsModule[0].Pattern[jj].Length;
                            _buff_i += 4;
                        }
                    }
                    #endregion

                    #region PSU
                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.PSUModulePrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // MainsFaultDelay is a 32-bit little-endian value; the order of the writes
                    // does not change the result. CanChannel follows it, and the section takes 8
                    // bytes.
                    _buffer[_buff_i + 3] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].PSUModule[0].MainsFaultDelay >> 24);
                    _buffer[_buff_i + 2] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].PSUModule[0].MainsFaultDelay >> 16);
                    _buffer[_buff_i + 1] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].PSUModule[0].MainsFaultDelay >> 8);
                    _buffer[_buff_i] = (byte)_Ram_Globale.LanCluster[C].Nodo[N].PSUModule[0].MainsFaultDelay;
                    // CanChannel goes to byte 4, right after the four MainsFaultDelay bytes. Bytes
                    // 5..7 of the 8-byte step stay zero.
                    _buffer[_buff_i + 4] = _Ram_Globale.LanCluster[C].Nodo[N].PSUModule[0].CanChannel;
                    _buff_i += 8;
                    #endregion

                    #region Extinguish

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.ExtinguishModulePrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // Each group/level pair takes 4 bytes: a 16-bit group, a level byte and one
                    // zero byte. That is why the offsets go 0, 4, 8 ... 24.
                    _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByExt % 0x100);
                    _buffer[_buff_i + 1] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByExt / 0x100);
                    _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.LevelByExt;
                    _buffer[_buff_i + 4] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByPreExt % 0x100);
                    _buffer[_buff_i + 5] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByPreExt / 0x100);
                    _buffer[_buff_i + 6] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.LevelByPreExt;
                    _buffer[_buff_i + 8] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByAutoExt % 0x100);
                    _buffer[_buff_i + 9] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByAutoExt / 0x100);
                    _buffer[_buff_i + 10] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.LevelByAutoExt;
                    _buffer[_buff_i + 12] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByManualExt % 0x100);
                    _buffer[_buff_i + 13] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByManualExt / 0x100);
                    _buffer[_buff_i + 14] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.LevelByManualExt;
                    _buffer[_buff_i + 16] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByManualStop % 0x100);
                    _buffer[_buff_i + 17] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByManualStop / 0x100);
                    _buffer[_buff_i + 18] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.LevelByManualStop;
                    _buffer[_buff_i + 20] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByExternalStop % 0x100);
                    _buffer[_buff_i + 21] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByExternalStop / 0x100);
                    _buffer[_buff_i + 22] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.LevelByExternalStop;
                    _buffer[_buff_i + 24] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByFault % 0x100);
                    _buffer[_buff_i + 25] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupByFault / 0x100);
                    _buffer[_buff_i + 26] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.LevelByFault;
                    _buffer[_buff_i + 28] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupToExt % 0x100);
                    _buffer[_buff_i + 29] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.GroupToExt / 0x100);
                    _buffer[_buff_i + 30] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.ActionOnExt % 0x100);
                    _buffer[_buff_i + 31] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.ActionOnExt / 0x100);
                    _buffer[_buff_i + 32] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.ActionOnPreExt % 0x100);
                    _buffer[_buff_i + 33] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.ActionOnPreExt / 0x100);
                    _buffer[_buff_i + 34] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.ActionOnAutoExt % 0x100);
                    _buffer[_buff_i + 35] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.ActionOnAutoExt / 0x100);
                    _buffer[_buff_i + 36] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.ActionOnManualExt % 0x100);
                    _buffer[_buff_i + 37] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelOnly.ActionOnManualExt / 0x100);
                    // After the seven group/level pairs, one more group and four action ids
                    // follow: 28 + 2 + 8 = 38 bytes.
                    _buff_i += 38;
                    // 10 zone entries of 4 bytes each, then 20 point entries of 3 bytes each.
                    for (int Loop = 0; Loop < 10; Loop++)
                    {
                        // Each zone entry is a 16-bit Zona followed by a Number byte. Byte 3 is
                        // not written and stays zero. The 10 entries fill bytes 38..77 of the
                        // section.
                        _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelModule.ZoneToExt[Loop].Zona % 0x100);
                        _buffer[_buff_i + 1] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelModule.ZoneToExt[Loop].Zona / 0x100);
                        _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelModule.ZoneToExt[Loop].Number;
                        _buff_i += 4;
                    }
                    for (int Loop = 0; Loop < 20; Loop++)
                    {
                        // Point entries are three bytes, Block, Point and Function, with no
                        // padding. The 20 entries fill bytes 78..137, so the module times start at
                        // byte 138.
                        _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelModule.PointToExt[Loop].Block;
                        _buffer[_buff_i + 1] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelModule.PointToExt[Loop].Point;
                        _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.PanelModule.PointToExt[Loop].Function;
                        _buff_i += 3;
                    }
                    // Five 16-bit times are written low byte first: AutoPreExtinguishTime,
                    // ManualPreExtinguishTime, ValveTime, AfterExtWaitTime and AfterCheckWaitTime,
                    // at bytes 138..147 of the section.
                    _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime % 0x100);
                    _buffer[_buff_i + 1] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime / 0x100);
                    _buffer[_buff_i + 2] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime % 0x100);
                    _buffer[_buff_i + 3] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime / 0x100);
                    _buffer[_buff_i + 4] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.ValveTime % 0x100);
                    _buffer[_buff_i + 5] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.ValveTime / 0x100);
                    _buffer[_buff_i + 6] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.AfterExtWaitTime % 0x100);
                    _buffer[_buff_i + 7] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.AfterExtWaitTime / 0x100);
                    _buffer[_buff_i + 8] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime % 0x100);
                    _buffer[_buff_i + 9] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime / 0x100);
                    _buff_i += 10;
                    // UseConfirm is bit 0 of its own byte, and MissingConfirmationTests is in the
                    // byte after it.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.Flag.UseConfirm, 0)) _buffer[_buff_i] = AnchiseFunction.SetBit(_buffer[_buff_i], 0, true);
                    _buff_i++;
                    // MissingConfirmationTests is the last byte, at 149, so the section spans 150
                    // bytes. The cursor is not moved past it, because the group section restarts
                    // from the RAM map.
                    _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].ExtinguishCompact.ModuleOnly.MissingConfirmationTests;
                    #endregion

                    #region GRUP

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.GroupsPrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // 240 groups of 28 bytes each, or 30 bytes when d is true because EvacScenario
                    // follows with one byte of padding.
                    for (int Loop = 0; Loop < 240; Loop++)
                    {

                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                        // activation_time, deactivation_time and AutoAlarmDelay are 16-bit values
                        // at bytes 0..5 after the label, each low byte first.
                        _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].activation_time % 0x100);
                        _buffer[_buff_i + 1] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].activation_time / 0x100);
                        _buffer[_buff_i + 2] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].deactivation_time % 0x100);
                        _buffer[_buff_i + 3] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].deactivation_time / 0x100);
                        _buffer[_buff_i + 4] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].AutoAlarmDelay % 0x100);
                        _buffer[_buff_i + 5] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].AutoAlarmDelay / 0x100);
                        // tBit is declared inside the loop and starts at 0 for every group, so no
                        // flag is carried over from one group to the next.
                        byte tBit = 0;
                        // Group flags are put together in tBit and stored whole. Bit order from 0:
                        // HornetGroup, ClusterGroup, LampDimmer, force_deactivation, Protected,
                        // LampFuncTest, LampBattTest, LampRestMode.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].Flags.HornetGroup, 0)) tBit = AnchiseFunction.SetBit(tBit, 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].Flags.ClusterGroup, 0)) tBit = AnchiseFunction.SetBit(tBit, 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].Flags.LampDimmer, 0)) tBit = AnchiseFunction.SetBit(tBit, 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].Flags.force_deactivation, 0)) tBit = AnchiseFunction.SetBit(tBit, 3, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].Flags.Protected, 0)) tBit = AnchiseFunction.SetBit(tBit, 4, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].Flags.LampFuncTest, 0)) tBit = AnchiseFunction.SetBit(tBit, 5, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].Flags.LampBattTest, 0)) tBit = AnchiseFunction.SetBit(tBit, 6, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].Flags.LampRestMode, 0)) tBit = AnchiseFunction.SetBit(tBit, 7, true);
                        _buffer[_buff_i + 6] = tBit;
                        _buffer[_buff_i + 7] = _Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].Dimming;
                        _buff_i += 8;
                        // EvacScenario is written only in the new common-line format, and its
                        // second byte stays zero. When d is false nothing is written here, so the
                        // 240 groups span 6720 bytes, against 7200 when d is true.
                        if (d)
                        {
                            _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].Gruppi[Loop].EvacScenario;
                            _buff_i += 2;
                        }
                    }

                    #endregion

                    #region GRUP MATRIX

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.GroupsMatrix - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // The group matrix is 240 × 240 = 57600 bytes, written row by row.
                    for (int Loop = 0; Loop < 240; Loop++)
                    {
                        for (int Loop1 = 0; Loop1 < 240; Loop1++)
                        {
                            // Loop1 runs fastest, so cell [Loop][Loop1] lands Loop*240 + Loop1
                            // bytes into the section. For example, [2][5] is at byte 485 and the
                            // last cell, [239][239], at 57599.
                            _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].GrupMatrix[Loop].Row[Loop1];
                            _buff_i++;
                        }
                    }

                    #endregion

                    #region GRUP LIST

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.GroupsList - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // 10000 group-list links of 4 bytes each, a GroupId and a NextGroup, 40000
                    // bytes in all.
                    for (int Loop = 0; Loop < 10000; Loop++)
                    {
                        _buffer[_buff_i] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].GrupList[Loop].GroupId % 0x100);
                        _buffer[_buff_i + 1] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].GrupList[Loop].GroupId / 0x100);
                        // NextGroup follows GroupId in bytes 2..3, so each entry reads as two
                        // little-endian 16-bit words and entry k starts 4*k bytes in.
                        _buffer[_buff_i + 2] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].GrupList[Loop].NextGroup % 0x100);
                        _buffer[_buff_i + 3] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].GrupList[Loop].NextGroup / 0x100);
                        _buff_i += 4;
                    }

                    #endregion

                    #region EQUATION

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.EquationPrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    //Equation

                    int jx = 256;
                    // jx is the number of equations written. It is 64 for any model other than
                    // "PRAESIDIA". For "PRAESIDIA" it stays 256 only when PrgMapVersion,
                    // StructVersion and CmdVersion are all at least 4 and RtMapVersion is at least
                    // 5.
                    if (_Ram_Globale.LanCluster[C].Nodo[N].MODELLO != "PRAESIDIA")
                        jx = 64;
                    else
                    {
                        // Example: a "PRAESIDIA" panel that reports versions 4, 4, 4 and 4 fails
                        // the RtMapVersion test, so jx becomes 64 and only the first 64 Equation
                        // entries are written.
                        if (!(_Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 4 &&
                                _Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.StructVersion >= 4 &&
                                _Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.CmdVersion >= 4 &&
                                _Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.RtMapVersion >= 5))
                        {
                            jx = 64;
                        }
                    }


                    // Each equation takes 20 + 100*4 + 12 = 432 bytes. So 64 equations take 27648
                    // bytes and 256 take 110592.
                    for (int Loop = 0; Loop < jx; Loop++)
                    {

                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                        for (int Loop1 = 0; Loop1 < 100; Loop1++)
                        {
                            // Each item is 4 bytes: a type byte, a byte always set to 255, and a
                            // 16-bit value.
                            _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].EquationItem[Loop1].itype);
                            _buffer[_buff_i + 1] = 255;
                            _buffer[_buff_i + 2] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].EquationItem[Loop1].ivalue % 0x100);
                            _buffer[_buff_i + 3] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].EquationItem[Loop1].ivalue / 0x100);
                            _buff_i += 4;
                        }
                        // After the label and the 100 items, 420 bytes into the entry, come
                        // InputGroups, OnActionId, OffActionId, ValidationTime and SustainTime as
                        // 16-bit values at 0..9, then StatusToGroup at 10. Byte 11 is not written,
                        // so the step of 12 leaves it zero.
                        _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].InputGroups % 0x100);
                        _buffer[_buff_i + 1] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].InputGroups / 0x100);
                        _buffer[_buff_i + 2] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].OnActionId % 0x100);
                        _buffer[_buff_i + 3] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].OnActionId / 0x100);
                        _buffer[_buff_i + 4] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].OffActionId % 0x100);
                        _buffer[_buff_i + 5] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].OffActionId / 0x100);
                        _buffer[_buff_i + 6] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].ValidationTime % 0x100);
                        _buffer[_buff_i + 7] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].ValidationTime / 0x100);
                        _buffer[_buff_i + 8] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].SustainTime % 0x100);
                        _buffer[_buff_i + 9] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].SustainTime / 0x100);
                        _buffer[_buff_i + 10] = _Ram_Globale.LanCluster[C].Nodo[N].Equation[Loop].StatusToGroup;
                        _buff_i += 12;
                    }

                    #endregion

                    #region Trigger

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.TriggerPrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;

                    // 500 triggers of 34 bytes each: a 20-byte label and 14 data bytes.
                    for (int Loop = 0; Loop < 500; Loop++)
                    {

                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                        // Event_start, Event_stop, Panel and Cluster are single bytes at 0..3. The
                        // zone range Zona.Start and Zona.End follows as 16-bit values at 4..7.
                        _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Event_start;
                        _buffer[_buff_i + 1] = _Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Event_stop;
                        _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Panel;
                        _buffer[_buff_i + 3] = _Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Cluster;
                        _buffer[_buff_i + 4] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Zona.Start % 0x100);
                        _buffer[_buff_i + 5] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Zona.Start / 0x100);
                        _buffer[_buff_i + 6] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Zona.End % 0x100);
                        _buffer[_buff_i + 7] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Zona.End / 0x100);
                        // Punto.Block, the two Punto address bytes, and Uscita's block and address
                        // are single bytes at 8..12, so the option byte lands at 13.
                        _buffer[_buff_i + 8] = _Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Punto.Block;
                        _buffer[_buff_i + 9] = _Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Punto.Address.Start;
                        _buffer[_buff_i + 10] = _Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Punto.Address.End;
                        _buffer[_buff_i + 11] = _Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Uscita.block;
                        _buffer[_buff_i + 12] = _Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Uscita.address;
                        // x is declared for each trigger and starts at 0, so byte 13 carries only
                        // this trigger's option bits.
                        byte x = 0x0;
                        // Option byte layout: Mode uses bits 0..1, ActivationEvt bit 2, and Signal
                        // bits 4..5. Bit 3 and bits 6..7 stay clear.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Option.Mode, 0)) x = AnchiseFunction.SetBit(x, 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Option.Mode, 1)) x = AnchiseFunction.SetBit(x, 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Option.ActivationEvt, 0)) x = AnchiseFunction.SetBit(x, 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Option.Signal, 0)) x = AnchiseFunction.SetBit(x, 4, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Triggers[Loop].Option.Signal, 1)) x = AnchiseFunction.SetBit(x, 5, true);
                        _buffer[_buff_i + 13] = x;
                        // The step of 14 equals the bytes written, so triggers are packed with no
                        // padding. Trigger k starts 34*k bytes into the section, and trigger 499
                        // starts at 16966.
                        _buff_i += 14;
                    }

                    #endregion

                    #region Action

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.ActionList - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;

                    // 100 actions of 32 bytes each. The element comes first, then the label, then
                    // the cluster, the panel and the 16-bit NextAction link. Byte 3 of the element
                    // stays zero.
                    for (int Loop = 0; Loop < 100; Loop++)
                    {
                        // What, How and Where.Block fill bytes 0..2. Where.Idx and For are 16-bit
                        // values at 4..5 and 6..7, each low byte first.
                        _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].ActionElement.What;
                        _buffer[_buff_i + 1] = _Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].ActionElement.How;
                        _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].ActionElement.Where.Block;
                        _buffer[_buff_i + 4] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].ActionElement.Where.Idx % 0x100);
                        _buffer[_buff_i + 5] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].ActionElement.Where.Idx / 0x100);
                        _buffer[_buff_i + 6] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].ActionElement.For % 0x100);
                        _buffer[_buff_i + 7] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].ActionElement.For / 0x100);
                        _buff_i += 8;
                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                        _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].Cluster;
                        _buffer[_buff_i + 1] = _Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].Panel;
                        // NextAction is stored low byte first in the last two bytes. With the 8 +
                        // 20 + 4 layout, action k starts 32*k bytes into the section, so the 100
                        // actions span 3200 bytes.
                        _buffer[_buff_i + 2] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].NextAction % 0x100);
                        _buffer[_buff_i + 3] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].ActionList.ActionOfAction[0].Action[Loop].NextAction / 0x100);
                        _buff_i += 4;
                    }
                    #endregion

                    #region PANEL PRG

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.PanelPrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].Panel.Label, ref _buffer, _buff_i);
                    _buff_i += 20;
                    // Panel area: a 20-byte label, 5 customer code bytes, a flag byte, 16-bit
                    // ClearSilenceTime, a gas flag byte, evacuation data, 11 priority bytes and
                    // Model. 28 bytes after the label.
                    byte tbit = 0;
                    // The five CustomerCodes bytes are copied as stored into bytes 0..4 after the
                    // label.
                    _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].Panel.CustomerCodes[0];
                    _buffer[_buff_i + 1] = _Ram_Globale.LanCluster[C].Nodo[N].Panel.CustomerCodes[1];
                    _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].Panel.CustomerCodes[2];
                    _buffer[_buff_i + 3] = _Ram_Globale.LanCluster[C].Nodo[N].Panel.CustomerCodes[3];
                    _buffer[_buff_i + 4] = _Ram_Globale.LanCluster[C].Nodo[N].Panel.CustomerCodes[4];
                    tbit = 0x0;
                    // The panel flags are set directly in byte 5, from BuzzerMute in bit 0 to
                    // LockSilence in bit 7, in the order of these lines. Each flag is read from
                    // bit 0 of its source.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.Flag.BuzzerMute, 0)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.Flag.ModBusTcpDisabled, 0)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.Flag.stopPrealarmOnSilence, 0)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 2, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.Flag.DimLCDOnMainFault, 0)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 3, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.Flag.TwoAlarmSkipPrealarm, 0)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 4, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.Flag.BackupPanel, 0)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 5, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.Flag.IsPanel, 0)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 6, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.Flag.LockSilence, 0)) _buffer[_buff_i + 5] = AnchiseFunction.SetBit(_buffer[_buff_i + 5], 7, true);
                    _buffer[_buff_i + 6] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Panel.ClearSilenceTime % 0x100);
                    _buffer[_buff_i + 7] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Panel.ClearSilenceTime / 0x100);
                    // The gas flags fill bits 0..6 of byte 8. Bit 7 is never set and stays zero.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.GasFlag.MuteGasAlarm, 0)) _buffer[_buff_i + 8] = AnchiseFunction.SetBit(_buffer[_buff_i + 8], 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.GasFlag.MuteGasPrealarm, 1)) _buffer[_buff_i + 8] = AnchiseFunction.SetBit(_buffer[_buff_i + 8], 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.GasFlag.MuteGasAlert, 2)) _buffer[_buff_i + 8] = AnchiseFunction.SetBit(_buffer[_buff_i + 8], 2, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.GasFlag.PopGasAlarm, 3)) _buffer[_buff_i + 8] = AnchiseFunction.SetBit(_buffer[_buff_i + 8], 3, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.GasFlag.PopGasPrelarm, 4)) _buffer[_buff_i + 8] = AnchiseFunction.SetBit(_buffer[_buff_i + 8], 4, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.GasFlag.PopGasAlert, 5)) _buffer[_buff_i + 8] = AnchiseFunction.SetBit(_buffer[_buff_i + 8], 5, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Panel.GasFlag.RestoreSounderOnGas, 6)) _buffer[_buff_i + 8] = AnchiseFunction.SetBit(_buffer[_buff_i + 8], 6, true);
                    // AfterExtinguishLockTime is byte 9 and EvacuateMode.Mode is byte 10. Byte 11
                    // is not written, and EvacuateMode.InputGroups follows as a 16-bit value at
                    // 12..13.
                    _buffer[_buff_i + 9] = _Ram_Globale.LanCluster[C].Nodo[N].Panel.AfterExtinguishLockTime;
                    _buffer[_buff_i + 10] = _Ram_Globale.LanCluster[C].Nodo[N].Panel.EvacuateMode.Mode;
                    _buffer[_buff_i + 12] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Panel.EvacuateMode.InputGroups % 0x100);
                    _buffer[_buff_i + 13] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Panel.EvacuateMode.InputGroups / 0x100);
                    _buffer[_buff_i + 14] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Panel.RepeaterAddress % 0x100);
                    _buffer[_buff_i + 15] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].Panel.RepeaterAddress / 0x100);
                    _buffer[_buff_i + 15] = _Ram_Globale.LanCluster[C].Nodo[N].Panel.AfterResetTime;
                    // ActiveEvtPriority takes bytes 16..26, so jj must stay below 11 or Model at
                    // byte 27 is overwritten.
                    for (int jj = 0; jj < 11; jj++)
                        _buffer[_buff_i + 16 + jj] = _Ram_Globale.LanCluster[C].Nodo[N].Panel.ActiveEvtPriority[jj];
                    // Model is byte 27, directly after the eleven priority bytes.
                    _buffer[_buff_i + 27] = _Ram_Globale.LanCluster[C].Nodo[N].Panel.Model;
                    _buff_i += 28;

                    #endregion

                    #region HORNET MODULE

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.HornetModulePrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    byte[] xx = new byte[4];
                    // The serial number takes 4 bytes in the order AddressUiToByte gives them.
                    // Bytes 4..5 stay zero.
                    AnchiseFunction.AddressUiToByte(ref xx, _Ram_Globale.LanCluster[C].Nodo[N].Hornet.BoardCfg.SerialNumber);
                    for (int i = 0; i < xx.Length; i++) _buffer[i + _buff_i] = xx[i];
                    // Enrolled from BoardCfg_Flags is copied whole into byte 6. It is not reduced
                    // to a single bit.
                    _buffer[_buff_i + 6] = _Ram_Globale.LanCluster[C].Nodo[N].Hornet.BoardCfg.BoardCfg_Flags.Enrolled;
                    // PresenceFilter is stored only for models other than PRAESIDIA. For
                    // PRAESIDIA, byte 7 stays zero.
                    if (_Ram_Globale.LanCluster[C].Nodo[N].MODELLO != "PRAESIDIA") _buffer[_buff_i + 7] = _Ram_Globale.LanCluster[C].Nodo[N].Hornet.PresenceFilter;
                    _buff_i += 8;
                    // The 4-byte array xx is reused for BitRate, which is written at bytes 0..3 of
                    // this second part. Address follows at byte 4.
                    AnchiseFunction.AddressUiToByte(ref xx, _Ram_Globale.LanCluster[C].Nodo[N].Hornet.BitRate);
                    for (int i = 0; i < xx.Length; i++) _buffer[i + _buff_i] = xx[i];
                    _buffer[_buff_i + 4] = _Ram_Globale.LanCluster[C].Nodo[N].Hornet.Address;
                    // The six PanelConfig bytes start at byte 5, so this step is 11 bytes and
                    // CanChannel follows them.
                    for (int i = 0; i < 6; i++)
                    {
                        _buffer[_buff_i + 5 + i] = _Ram_Globale.LanCluster[C].Nodo[N].Hornet.PanelConfig[i];
                    }
                    _buff_i += 11;
                    // CanChannel is the last byte, so the hornet section spans 8 + 11 + 1 = 20
                    // bytes.
                    _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].Hornet.CanChannel;
                    _buff_i += 1;

                    #endregion

                    #region Network

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.NetWorkPrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;

                    // 20 cluster entries of 36 bytes each: a 20-byte label, an IPv4 address in
                    // BitConverter order, a 16-bit port and 5 panel bytes (11 bytes), and
                    // RepeaterOf padded to 5 bytes.
                    for (int Count = 0; Count < 20; Count++)
                    {
                        ScriviStringa(_Ram_Globale.LanCluster[C].NetworkPrg[N].ClusterPrg[Count].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                        // BitConverter.GetBytes returns as many bytes as IP's type has, low byte
                        // first on little-endian Windows. Only the first four are stored.
                        byte[] bIP = BitConverter.GetBytes(_Ram_Globale.LanCluster[C].NetworkPrg[N].ClusterPrg[Count].IP);
                        _buffer[_buff_i] = bIP[0];
                        _buffer[_buff_i + 1] = bIP[1];
                        _buffer[_buff_i + 2] = bIP[2];
                        _buffer[_buff_i + 3] = bIP[3];
                        _buffer[_buff_i + 4] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].NetworkPrg[N].ClusterPrg[Count].Port % 0x100);
                        _buffer[_buff_i + 5] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].NetworkPrg[N].ClusterPrg[Count].Port / 0x100);
                        for (int jj = 0; jj < 5; jj++)
                        {
                            // The five Panels bytes go to bytes 6..10 of this part, right after
                            // the 16-bit Port at 4..5.
                            _buffer[_buff_i + 6 + jj] = _Ram_Globale.LanCluster[C].NetworkPrg[N].ClusterPrg[Count].Panels[jj];
                        }
                        _buff_i += 11;
                        _buffer[_buff_i] = _Ram_Globale.LanCluster[C].NetworkPrg[N].ClusterPrg[Count].RepeaterOf.Cluster;
                        _buffer[_buff_i + 1] = _Ram_Globale.LanCluster[C].NetworkPrg[N].ClusterPrg[Count].RepeaterOf.Panels;
                        _buff_i += 5;

                    }

                    // Netmask, gateway and own IP are each written as 4 bytes in BitConverter
                    // order, low byte first. Port, cluster and gateway flag follow.
                    byte[] cIP = BitConverter.GetBytes(_Ram_Globale.LanCluster[C].NetworkPrg[N].MyNetMask);
                    _buffer[_buff_i] = cIP[0];
                    _buffer[_buff_i + 1] = cIP[1];
                    _buffer[_buff_i + 2] = cIP[2];
                    _buffer[_buff_i + 3] = cIP[3];
                    _buff_i += 4;
                    cIP = BitConverter.GetBytes(_Ram_Globale.LanCluster[C].NetworkPrg[N].MyGateway);
                    _buffer[_buff_i] = cIP[0];
                    _buffer[_buff_i + 1] = cIP[1];
                    _buffer[_buff_i + 2] = cIP[2];
                    _buffer[_buff_i + 3] = cIP[3];
                    _buff_i += 4;
                    cIP = BitConverter.GetBytes(_Ram_Globale.LanCluster[C].NetworkPrg[N].MyIP);
                    _buffer[_buff_i] = cIP[0];
                    _buffer[_buff_i + 1] = cIP[1];
                    _buffer[_buff_i + 2] = cIP[2];
                    _buffer[_buff_i + 3] = cIP[3];
                    _buff_i += 4;
                    // MyPort is stored low byte first at 0..1, then MyCluster and HornetGateway at
                    // 2..3. The network section therefore ends 736 bytes in (720 + 16).
                    _buffer[_buff_i] = (byte)(_Ram_Globale.LanCluster[C].NetworkPrg[N].MyPort % 0x100);
                    _buffer[_buff_i + 1] = (byte)(_Ram_Globale.LanCluster[C].NetworkPrg[N].MyPort / 0x100);
                    _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].NetworkPrg[N].MyCluster;
                    _buffer[_buff_i + 3] = _Ram_Globale.LanCluster[C].NetworkPrg[N].HornetGateway;
                    _buff_i += 4;

                    #endregion

                    #region BMS PRG

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.BMSPrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // BmsPrg is copied as a raw 49-byte block. The source array must hold at least
                    // 49 bytes.
                    for (int i = 0; i < 49; i++)
                    {
                        _buffer[_buff_i + i] = _Ram_Globale.LanCluster[C].Nodo[N].BmsPrg[i];
                    }
                    _buff_i += 49;

                    #endregion

                    #region LED MODULE

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.LedModulePrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // 30 LED entries of 10 bytes each, then the Enrolled byte padded to 4.
                    for (int iPrg = 0; iPrg < 30; iPrg++)
                    {
                        // Each LED entry holds five 16-bit values, low byte first: BmsPanel,
                        // BmsRegister, RedMask, GreenMask and YellowMask, 10 bytes with no
                        // padding. LED k starts at 10*k.
                        _buffer[_buff_i] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].LedModuleCompact.LedPrg[iPrg].BmsPanel % 0x100);
                        _buffer[_buff_i + 1] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].LedModuleCompact.LedPrg[iPrg].BmsPanel / 0x100);
                        _buffer[_buff_i + 2] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].LedModuleCompact.LedPrg[iPrg].BmsRegister % 0x100);
                        _buffer[_buff_i + 3] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].LedModuleCompact.LedPrg[iPrg].BmsRegister / 0x100);
                        _buffer[_buff_i + 4] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].LedModuleCompact.LedPrg[iPrg].RedMask % 0x100);
                        _buffer[_buff_i + 5] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].LedModuleCompact.LedPrg[iPrg].RedMask / 0x100);
                        _buffer[_buff_i + 6] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].LedModuleCompact.LedPrg[iPrg].GreenMask % 0x100);
                        _buffer[_buff_i + 7] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].LedModuleCompact.LedPrg[iPrg].GreenMask / 0x100);
                        _buffer[_buff_i + 8] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].LedModuleCompact.LedPrg[iPrg].YellowMask % 0x100);
                        _buffer[_buff_i + 9] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].LedModuleCompact.LedPrg[iPrg].YellowMask / 0x100);
                        _buff_i += 10;
                    }
                    // Enrolled comes after the 30 entries, 300 bytes into the section. The other 3
                    // bytes of its 4-byte slot stay zero.
                    _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].LedModuleCompact.Flag.Enrolled;
                    _buff_i = _buff_i + 4;

                    #endregion

                    #region RELE MODULE

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.ReleModulePrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // Both writers target the same offset. The AnchiseComm one runs last, so its
                    // output for format d is what stays in the buffer.
                    ScriviCommonLine(ref _Ram_Globale.LanCluster[C].Nodo[N].RelayModule[0].RelePrg[0], ref _buffer, _buff_i);
                    AnchiseComm.ScriviCommonLine(ref _Ram_Globale.LanCluster[C].Nodo[N].RelayModule[0].RelePrg[0], ref _buffer, _buff_i, d);
                    if (!d) _buff_i += 48; else _buff_i += 50;
                    // The four relay patterns use the same 4-byte layout as the NAC patterns, with
                    // byte 3 left zero. The relay area is therefore 48 + 16 = 64 bytes, or 66 when
                    // d is true.
                    for (int jj = 0; jj < 4; jj++)
                    {
                        _buffer[_buff_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].RelayModule[0].Pattern[jj].NacPattern % 0x100);
                        _buffer[_buff_i + 1] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].RelayModule[0].Pattern[jj].NacPattern / 0x100);
                        _buffer[_buff_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].RelayModule[0].Pattern[jj].Length;
                        _buff_i += 4;
                    }

                    #endregion

                    #region Custom Button

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.CustomButtonPrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // 10 custom buttons of 34 bytes each: a 20-byte label, six 16-bit fields and a
                    // flag byte with Enabled in bit 0 and Level in bits 1..4. One byte of padding
                    // follows.
                    for (int i = 0; i < 10; i++)
                    {
                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                        // ActionId, xPos, yPos, xSize, ySize and BitMapNumber follow the label in
                        // that order, each 16-bit and low byte first, at bytes 0..11.
                        _buffer[_buff_i] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].ActionId % 0x100);
                        _buffer[_buff_i + 1] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].ActionId / 0x100);
                        _buffer[_buff_i + 2] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].xPos % 0x100);
                        _buffer[_buff_i + 3] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].xPos / 0x100);
                        _buffer[_buff_i + 4] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].yPos % 0x100);
                        _buffer[_buff_i + 5] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].yPos / 0x100);
                        _buffer[_buff_i + 6] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].xSize % 0x100);
                        _buffer[_buff_i + 7] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].xSize / 0x100);
                        _buffer[_buff_i + 8] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].ySize % 0x100);
                        _buffer[_buff_i + 9] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].ySize / 0x100);
                        _buffer[_buff_i + 10] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].BitMapNumber % 0x100);
                        _buffer[_buff_i + 11] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].BitMapNumber / 0x100);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].Flags.Enabled, 0)) _buffer[_buff_i + 12] = AnchiseFunction.SetBit(_buffer[_buff_i + 12], 0, true);
                        // Bits 0..3 of Level are shifted up by one, into bits 1..4 of byte 12.
                        // Example: a Level of 5 (binary 0101) sets bits 1 and 3, and with Enabled
                        // also set the byte becomes 0x0B.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].Flags.Level, 0)) _buffer[_buff_i + 12] = AnchiseFunction.SetBit(_buffer[_buff_i + 12], 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].Flags.Level, 1)) _buffer[_buff_i + 12] = AnchiseFunction.SetBit(_buffer[_buff_i + 12], 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].Flags.Level, 2)) _buffer[_buff_i + 12] = AnchiseFunction.SetBit(_buffer[_buff_i + 12], 3, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Button[i].Flags.Level, 3)) _buffer[_buff_i + 12] = AnchiseFunction.SetBit(_buffer[_buff_i + 12], 4, true);
                        _buff_i += 14;
                    }

                    #endregion

                    #region CUSTOM BITMAP

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.CustomBmpPrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // 10 bitmap entries of 18 bytes each. Bit 0 of byte 16 is Enabled, and byte 17
                    // stays zero.
                    for (int i = 0; i < 10; i++)
                    {
                        // Seven 16-bit values fill bytes 0..13, each low byte first: xPos, yPos,
                        // xSize, ySize, BmsPanel, BmsRegister and Mask.
                        _buffer[_buff_i] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].xPos % 0x100);
                        _buffer[_buff_i + 1] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].xPos / 0x100);
                        _buffer[_buff_i + 2] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].yPos % 0x100);
                        _buffer[_buff_i + 3] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].yPos / 0x100);
                        _buffer[_buff_i + 4] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].xSize % 0x100);
                        _buffer[_buff_i + 5] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].xSize / 0x100);
                        _buffer[_buff_i + 6] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].ySize % 0x100);
                        _buffer[_buff_i + 7] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].ySize / 0x100);
                        _buffer[_buff_i + 8] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].BmsPanel % 0x100);
                        _buffer[_buff_i + 9] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].BmsPanel / 0x100);
                        _buffer[_buff_i + 10] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].BmsRegister % 0x100);
                        _buffer[_buff_i + 11] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].BmsRegister / 0x100);
                        _buffer[_buff_i + 12] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].Mask % 0x100);
                        _buffer[_buff_i + 13] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].Mask / 0x100);
                        // IdBmpSet and IdBmpUnset are single bytes at 14 and 15. Bitmap k starts
                        // 18*k bytes into the section, so the 10 entries span 180 bytes.
                        _buffer[_buff_i + 14] = _Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].IdBmpSet;
                        _buffer[_buff_i + 15] = _Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].IdBmpUnset;
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Bitmap[i].Flags.Enabled, 0)) _buffer[_buff_i + 16] = AnchiseFunction.SetBit(_buffer[_buff_i + 16], 0, true);
                        _buff_i += 18;
                    }

                    #endregion

                    #region Custom Label

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.CustomLabelPrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    for (int i = 0; i < 10; i++)
                    {
                        // Custom labels use a 50-byte text field instead of the usual 20. The
                        // entry is 64 bytes: 50 + 14.
                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Label[i].Label, ref _buffer, _buff_i, 50);
                        _buff_i += 50;
                        // xPos and yPos fill bytes 0..3 after the 50-byte text, each low byte
                        // first.
                        _buffer[_buff_i] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Label[i].xPos % 0x100);
                        _buffer[_buff_i + 1] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Label[i].xPos / 0x100);
                        _buffer[_buff_i + 2] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Label[i].yPos % 0x100);
                        _buffer[_buff_i + 3] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Label[i].yPos / 0x100);
                        byte[] xxx = new byte[4];
                        // The colour is written in the reverse of the order AddressUiToByte gives,
                        // at bytes 6..9. Bytes 4..5 stay zero.
                        AnchiseFunction.AddressUiToByte(ref xxx, _Ram_Globale.LanCluster[C].Nodo[N].Display[0].Label[i].Color);
                        // If AddressUiToByte returns the bytes a, b, c, d, the buffer gets d, c,
                        // b, a at bytes 6..9. A new 4-byte array is made for every label.
                        _buffer[_buff_i + 6] = xxx[3];
                        _buffer[_buff_i + 7] = xxx[2];
                        _buffer[_buff_i + 8] = xxx[1];
                        _buffer[_buff_i + 9] = xxx[0];
                        // Byte 10 takes bits 0..1 of Font in bits 0..1 and Stile.Enabled in bit 2.
                        // Bytes 11..13 are not written, which completes the 14-byte step.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Label[i].Stile.Font, 0)) _buffer[_buff_i + 10] = AnchiseFunction.SetBit(_buffer[_buff_i + 10], 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Label[i].Stile.Font, 1)) _buffer[_buff_i + 10] = AnchiseFunction.SetBit(_buffer[_buff_i + 10], 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].Display[0].Label[i].Stile.Enabled, 0)) _buffer[_buff_i + 10] = AnchiseFunction.SetBit(_buffer[_buff_i + 10], 2, true);

                        _buff_i += 14;
                    }

                    #endregion

                    #region DIALER

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.DialModulePrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    int r1 = 0;
                    // The dialer structure is flattened by StructToBuff into a fixed 4027-byte
                    // image and copied whole. The stride is 4027 no matter how many bytes
                    // StructToBuff actually used.
                    byte[] DialDevice = new byte[4027];
                    // r1 starts at 0 and is passed by reference. Its value after the call is
                    // overwritten and never used for positioning, so only the contents of
                    // DialDevice matter here.
                    StructToBuff(ref DialDevice, _Ram_Globale.LanCluster[C].Nodo[N].DialerCompact, ref r1);
                    // All 4027 bytes of DialDevice are copied from the DialModulePrg offset,
                    // including any trailing bytes that StructToBuff left at zero.
                    foreach (byte value in DialDevice)
                    {
                        _buffer[_buff_i] = value;
                        _buff_i++;
                    }
                    // The offset is reset to ContactLabels right after, so this step does not
                    // change where anything is written.
                    r1 = 2;
                    _buff_i += r1;
                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.ContactLabels - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // 32 contact labels and 32 dialer action labels, 20 bytes each, each list at
                    // its own RAM-map address.
                    for (int i = 0; i < 32; i++)
                    {
                        // Contact labels are 20-byte fields packed with no gap, so label i starts
                        // 20*i bytes after ContactLabels, and the 32 labels span 640 bytes.
                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].DialerCompact.NumTel[i].Label, ref _buffer, _buff_i);
                        _buff_i += 20;
                    }
                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.DialActionLabels - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    for (int i = 0; i < 32; i++)
                    {
                        // ActionLabel[i] is passed directly to ScriviStringa. The 32 labels take
                        // another 640 bytes from DialActionLabels.
                        ScriviStringa(_Ram_Globale.LanCluster[C].Nodo[N].DialerCompact.ActionLabel[i], ref _buffer, _buff_i);
                        _buff_i += 20;
                    }

                    #endregion

                    #region FILTRO IN

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.FilterAcceptEvent - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // 5 event filters of 166 bytes each: 125 zone mask bytes, 32 event mask bytes,
                    // 3 cluster mask bytes and 6 panel mask bytes.
                    for (int i = 0; i < 5; i++)
                    {
                        for (int j = 0; j < 125; j++)
                        {
                            // The four masks of a filter are written back to back with no padding,
                            // so filter i starts 166*i bytes in. For example, filter 2 starts at
                            // byte 332, and the five filters span 830 bytes.
                            _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].FilterAcceptEvent[i].MskZone[j];
                            _buff_i++;
                        }
                        for (int j = 0; j < 32; j++)
                        {
                            _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].FilterAcceptEvent[i].MskEvent[j];
                            _buff_i++;
                        }
                        for (int j = 0; j < 3; j++)
                        {
                            _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].FilterAcceptEvent[i].MskCluster[j];
                            _buff_i++;
                        }
                        for (int j = 0; j < 6; j++)
                        {
                            _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].FilterAcceptEvent[i].MskPanel[j];
                            _buff_i++;
                        }
                    }

                    #endregion

                    #region GuiStyle

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.GuiStylePrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // The GUI style is a raw 140-byte block. GUIStyle must hold at least 140
                    // entries.
                    for (int i = 0; i < 140; i++)
                    {
                        // The cursor moves one byte per entry, so the style block ends exactly 140
                        // bytes after the GuiStylePrg offset.
                        _buffer[_buff_i] = _Ram_Globale.LanCluster[C].Nodo[N].GUIStyle[i];
                        _buff_i++;
                    }

                    #endregion

                    #region SnapshotInfo

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.SnapShotInfo - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    byte[] iip;
                    // 1000 snapshot entries of 16 bytes each: the IP in BitConverter order, a
                    // 16-bit port, a 16-bit zone, cluster, panel, block, point, camera and preset,
                    // then 2 zero bytes.
                    for (int i = 0; i < 1000; i++)
                    {
                        // BitConverter.GetBytes returns the bytes of IP low byte first on
                        // little-endian Windows, and only the first four are copied.
                        iip = BitConverter.GetBytes(_Ram_Globale.LanCluster[C].Nodo[N].SnapshotInfo[i].IP);
                        _buffer[_buff_i] = iip[0];
                        _buffer[_buff_i + 1] = iip[1];
                        _buffer[_buff_i + 2] = iip[2];
                        _buffer[_buff_i + 3] = iip[3];
                        _buff_i += 4;
                        // After the IP come Port and Zone as 16-bit values at 0..1 and 2..3.
                        // Cluster, Panel, Block, Point, Camera and Preset follow as single bytes
                        // at 4..9.
                        _buffer[_buff_i] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].SnapshotInfo[i].Port % 0x100);
                        _buffer[_buff_i + 1] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].SnapshotInfo[i].Port / 0x100);
                        _buffer[_buff_i + 2] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].SnapshotInfo[i].Zone % 0x100);
                        _buffer[_buff_i + 3] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].SnapshotInfo[i].Zone / 0x100);
                        _buffer[_buff_i + 4] = _Ram_Globale.LanCluster[C].Nodo[N].SnapshotInfo[i].Cluster;
                        _buffer[_buff_i + 5] = _Ram_Globale.LanCluster[C].Nodo[N].SnapshotInfo[i].Panel;
                        _buffer[_buff_i + 6] = _Ram_Globale.LanCluster[C].Nodo[N].SnapshotInfo[i].Block;
                        _buffer[_buff_i + 7] = _Ram_Globale.LanCluster[C].Nodo[N].SnapshotInfo[i].Point;
                        _buffer[_buff_i + 8] = _Ram_Globale.LanCluster[C].Nodo[N].SnapshotInfo[i].Camera;
                        _buffer[_buff_i + 9] = _Ram_Globale.LanCluster[C].Nodo[N].SnapshotInfo[i].Preset;
                        // Counting the 4 IP bytes skipped earlier, entry k starts 16*k bytes into
                        // the section, and the 1000 entries span 16000 bytes.
                        _buff_i += 12;
                    }

                    #endregion

                    #region FaultDataPrg

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.FaultDatePrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    byte[] yyy = new byte[4];
                    // AddressUiToByte fills the 4-byte yyy from FaultDataPrg. The copy loop after
                    // it moves the cursor 4 bytes, which ends this section.
                    AnchiseFunction.AddressUiToByte(ref yyy, _Ram_Globale.LanCluster[C].Nodo[N].FaultDataPrg);
                    // FaultDataPrg is written in the reverse of the order AddressUiToByte gives,
                    // like the label colour.
                    for (int i = 3; i >= 0; i--)
                    {
                        _buffer[_buff_i] = yyy[i];
                        _buff_i++;
                    }
                    #endregion

                    #region Mimic

                    _buff_i = System.Convert.ToInt32(Comm.MappaRam.MimicPrg - Comm.MappaRam.LoopModulePrg);
                    _buff_i += 2;
                    // Only one mimic panel (index 0) is written. It has 5 inputs of 6 bytes, 32
                    // outputs of 6 bytes and a buzzer flag byte padded to 2, so 224 bytes in all.
                    for (int Items = 0; Items < 1; Items++)
                    {
                        //creazione e inizializzazione della parte di input del mimico
                        for (int j = 0; j < 5; j++)
                        {
                            // Each input takes 6 bytes: OnActionId and OffActionId as 16-bit
                            // values at 0..3, Function at 4, and Option.L2Required at 5, stored
                            // whole.
                            _buffer[_buff_i] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicInputPrg[j].OnActionId % 0x100);
                            _buffer[_buff_i + 1] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicInputPrg[j].OnActionId / 0x100);
                            _buffer[_buff_i + 2] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicInputPrg[j].OffActionId % 0x100);
                            _buffer[_buff_i + 3] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicInputPrg[j].OffActionId / 0x100);
                            _buffer[_buff_i + 4] = _Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicInputPrg[j].Function;
                            _buffer[_buff_i + 5] = _Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicInputPrg[j].Option.L2Required;
                            _buff_i += 6;
                        }
                        //creazione e inizializzazione della parte di output del mimico
                        byte ttbit = 0;
                        // Outputs start 30 bytes into the mimic area, after the five inputs. Each
                        // output takes 6 bytes: BmsRegister and Mask as 16-bit values, then
                        // BmsPanel, then the option byte.
                        for (int j = 0; j < 32; j++)
                        {
                            _buffer[_buff_i] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicOutput[j].BmsRegister % 0x100);
                            _buffer[_buff_i + 1] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicOutput[j].BmsRegister / 0x100);
                            _buffer[_buff_i + 2] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicOutput[j].Mask % 0x100);
                            _buffer[_buff_i + 3] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicOutput[j].Mask / 0x100);
                            _buffer[_buff_i + 4] = _Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicOutput[j].BmsPanel;
                            // ttbit is cleared for every output, so BlinkIfFirst, IgnoreForBlink
                            // and IgnoreForBuzzer land in bits 0..2 of this output's byte only.
                            ttbit = 0;
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicOutput[j].Option.BlinkIfFirst, 0)) ttbit = AnchiseFunction.SetBit(ttbit, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicOutput[j].Option.IgnoreForBlink, 0)) ttbit = AnchiseFunction.SetBit(ttbit, 1, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].MimicOutput[j].Option.IgnoreForBuzzer, 0)) ttbit = AnchiseFunction.SetBit(ttbit, 2, true);
                            _buffer[_buff_i + 5] = ttbit;
                            _buff_i += 6;
                        }
                        ttbit = 0;
                        // The buzzer byte comes after 30 + 192 = 222 bytes. It holds BeepInAlarm
                        // in bit 0, BeepInFault in bit 1 and BeepNewLedOn in bit 2, and the step
                        // of 2 leaves the byte after it zero.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].Buzzer.BeepInAlarm, 0)) ttbit = AnchiseFunction.SetBit(ttbit, 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].Buzzer.BeepInFault, 0)) ttbit = AnchiseFunction.SetBit(ttbit, 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].MimicPrg[Items].Buzzer.BeepNewLedOn, 0)) ttbit = AnchiseFunction.SetBit(ttbit, 2, true);
                        _buffer[_buff_i] = ttbit;
                        _buff_i = _buff_i + 2;
                    }

                    #endregion

                    // The checksum covers the main block minus its two-byte version header, so
                    // uBff is the buffer from offset 2 onward: 250934 - 2 = 250932 bytes.
                    uint nnn = 0; byte[] uBff = new byte[250932];
                    // The copy is made only after every section is in place, so the sum covers the
                    // final contents. Only _buffer is written to the file, so uBff is just a
                    // scratch copy for summing.
                    Array.Copy(_buffer, 2, uBff, 0, uBff.Length);
                    // This sums the data as 32-bit little-endian words in steps of 4 (xn += 3 then
                    // xn + 1). It stops before the last 4 bytes of uBff, which are the buffer's
                    // last 4 bytes where the checksum goes. Example: bytes 01 02 03 04 add
                    // 0x04030201. The uint sum wraps modulo 2^32.
                    for (int xn = 0; xn < uBff.Length - 4; )
                    {
                        // The catch branch adds the same 3 as the try branch, so every pass moves
                        // xn by exactly 4. An exception therefore cannot make the loop repeat a
                        // word or skip one.
                        try
                        {
                            // The word is built as ((b3*0x100 + b2)*0x100 + b1)*0x100 + b0. Since
                            // uBff.Length - 4 is 250928, the loop runs for xn = 0, 4, ..., 250924
                            // and adds 62732 words, covering buffer bytes 2..250929.
                            nnn += System.Convert.ToUInt32(((((System.Convert.ToUInt32(uBff[xn + 3]) * 0x100) + uBff[xn + 2]) * 0x100) + uBff[xn + 1]) * 0x100) + uBff[xn];
                            xn += 3;
                        }
                        catch (Exception)
                        {
                            xn += 3;
                        }
                        xn = xn + 1;
                    }
                    // The checksum goes into the last four bytes, low byte first, as BitConverter
                    // gives it on little-endian Windows. It must be written after every section,
                    // because any later change to the buffer would not be covered by it.
                    byte[] vBff = BitConverter.GetBytes(nnn);
                    _buffer[_buffer.Length - 4] = vBff[0];
                    _buffer[_buffer.Length - 3] = vBff[1];
                    _buffer[_buffer.Length - 2] = vBff[2];
                    _buffer[_buffer.Length - 1] = vBff[3];

                    // CheckImageCustom returning 0 means only the checksummed main block is
                    // written. Any other value adds the image table and the image data after it.
                    if (ImgCustom == 0)
                    {
                        // Only the 250934-byte main block goes to the file here. The second block,
                        // when the versions allow it, is added after it further down.
                        b.Write(_buffer, 0, _buffer.Length);
                    }
                    else
                    {
                        //Creazioen di un array bidimensionale [100][8] da aggiungere in coda
                        // imageCustom[i]->img[0]->descrittore[i]->addrInizio + LenImage. 
                        byte[] xBuff = new byte[800];
                        int xi = 0;
                        for (int i = 0; i < 100; i++)
                        {
                            xx = new byte[4];
                            AnchiseFunction.AddressUiToByte(ref xx, _Ram_Globale.LanCluster[C].Nodo[N].Img[0].Descrittore[i].addr_inizio);
                            // Each descriptor is 8 bytes: addr_inizio, then lenImg, both written
                            // in the reverse of the order AddressUiToByte gives. Descriptor i sits
                            // at byte 8*i of the table, so the 100 descriptors fill all 800 bytes.
                            xBuff[xi] = xx[3];
                            xBuff[xi + 1] = xx[2];
                            xBuff[xi + 2] = xx[1];
                            xBuff[xi + 3] = xx[0];
                            AnchiseFunction.AddressUiToByte(ref xx, _Ram_Globale.LanCluster[C].Nodo[N].Img[0].Descrittore[i].lenImg);
                            xBuff[xi + 4] = xx[3];
                            xBuff[xi + 5] = xx[2];
                            xBuff[xi + 6] = xx[1];
                            xBuff[xi + 7] = xx[0];
                            xi += 8;
                        }

                        //Array List con le img come array di byte
                        List<byte[]> myImg = new List<byte[]>();
                        // Images with length 0 are left out of the data, but their descriptor
                        // still has a slot. So images are packed in index order with no gaps, and
                        // readers must locate them through the descriptors. Each File[i].file must
                        // be no longer than lenImg, or CopyTo throws.
                        for (int i = 0; i < 100; i++)
                        {
                            int len = 0;
                            // A lenImg of 0 leaves len at 0, so an empty array is made and not
                            // added to the list. Convert.ToInt32 throws if lenImg is beyond the
                            // range of int.
                            if (_Ram_Globale.LanCluster[C].Nodo[N].Img[0].Descrittore[i].lenImg != 0)
                                len = System.Convert.ToInt32(_Ram_Globale.LanCluster[C].Nodo[N].Img[0].Descrittore[i].lenImg);
                            byte[] mybuff = new byte[len];
                            if (len > 0)
                            {
                                _Ram_Globale.LanCluster[C].Nodo[N].Img[0].File[i].file.CopyTo(mybuff, 0);
                                myImg.Add(mybuff);
                            }
                        }

                        // The output size is main block + 800 + the sum of the image lengths. The
                        // loop then copies each image straight after the previous one.
                        int myLn = 0;
                        // Example: two images of 1000 and 500 bytes give 250934 + 800 + 1500 =
                        // 253234 bytes. The main block is copied to offset 0, the table to 250934,
                        // and the first image to 251734.
                        myLn = _buffer.Length + xBuff.Length;
                        foreach (byte[] var in myImg) myLn += var.Length;
                        byte[] my_buffer = new byte[myLn];
                        _buffer.CopyTo(my_buffer, 0);
                        xBuff.CopyTo(my_buffer, _buffer.Length);
                        myLn = _buffer.Length + xBuff.Length;
                        foreach (byte[] unMyImg in myImg)
                        {
                            Array.Copy(unMyImg, 0, my_buffer, myLn, unMyImg.Length);
                            myLn += unMyImg.Length;
                        }
                        // The main block, the table and the images go to the file in this single
                        // Write call, so none of this data reaches the file if any copy above
                        // throws.
                        b.Write(my_buffer, 0, my_buffer.Length);
                    }


                    // The extra 1672-byte (0x688) block with network, cloud and communication
                    // settings is added only when all four firmware map versions are at least 3.
                    // It always comes after the main block and any images.
                    if (_Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 3 &&
                        _Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.StructVersion >= 3 &&
                        _Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.CmdVersion >= 3 &&
                        _Ram_Globale.LanCluster[C].Nodo[N].Repeater[0].Panel.FirmaRom.RtMapVersion >= 3)
                    {
                        //5.	PrgArea “GlobalPrg” (4 Byte)
                        _ram_i = 0;
                        // _buffer now refers to a new zero-filled 1672-byte block. The main block
                        // has already been passed to b.Write, so reusing the variable does not
                        // change what has been written.
                        _buffer = new byte[0x688];
                        _buffer[0] = Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].MyDNS % 0x100);
                        _buffer[1] = Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].MyDNS >> 0x08) % 0x100);
                        _buffer[2] = Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].MyDNS >> 0x10) % 0x100);
                        _buffer[3] = Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].MyDNS >> 0x18) % 0x100);
                        // DNS takes 4 bytes, low byte first. The cloud area follows at offset 4.
                        _ram_i = _ram_i + 4;

                        //6.	Cloud Prg
                        // Contiene Aes Key
                        for (int i = 0; i <= 15; i++)
                        {
                            // The 16-byte AES key is copied as it is into bytes 4..19 of this
                            // block.
                            _buffer[_ram_i + i] = _Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.AES_Key[i];
                        }
                        _ram_i += 16;
                        // Enrolled is copied whole to byte 20, right after the DNS bytes and the
                        // 16-byte key.
                        _buffer[_ram_i] = _Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.Flags.Enrolled;
                        _ram_i += 1;
                        // Byte 21 holds Ethernet in bit 0, SIM in bit 1, GetTime in bit 2 and
                        // BackupPorts in bit 3, each read from bit 0 of its source. Bits 4..7 stay
                        // zero.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.Flags.Ethernet, 0)) _buffer[_ram_i] = AnchiseFunction.SetBit(_buffer[_ram_i], 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.Flags.SIM, 0)) _buffer[_ram_i] = AnchiseFunction.SetBit(_buffer[_ram_i], 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.Flags.GetTime, 0)) _buffer[_ram_i] = AnchiseFunction.SetBit(_buffer[_ram_i], 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.Flags.BackupPorts, 0)) _buffer[_ram_i] = AnchiseFunction.SetBit(_buffer[_ram_i], 3, true);
                        _ram_i += 1;
                        // EvtToCloud is copied as 32 raw bytes to offsets 22..53 of the block.
                        for (int i = 0; i <= 31; i++)
                        {
                            _buffer[_ram_i + i] = _Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.EvtToCloud[i];
                        }
                        _ram_i += 32;
                        // SoftwareData is copied as 200 raw bytes to offsets 54..253. The source
                        // must hold at least 200 entries.
                        for (int i = 0; i < 200; i++)
                        {
                            _buffer[_ram_i + i] = _Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.SoftwareData[i];
                        }
                        _ram_i += 200;
                        // TimeZone is copied as 32 raw bytes to offsets 254..285.
                        for (int i = 0; i <= 31; i++)
                        {
                            _buffer[_ram_i + i] = _Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.TimeZone[i];
                        }
                        _ram_i += 32;
                        // FailureDelay is stored low byte first at 286..287. The (byte) casts keep
                        // only its low 16 bits.
                        _buffer[_ram_i] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.FailureDelay % 0x100);
                        _buffer[_ram_i + 1] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.FailureDelay / 0x100);
                        _ram_i += 2;
                        // KeepAliveTimeout, TimeArea and TimeRegion are single bytes at 288, 289
                        // and 290.
                        _buffer[_ram_i] = _Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.KeepAliveTimeout;
                        _buffer[_ram_i + 1] = _Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.TimeArea;
                        // Cloud data ends at byte 290 (4 + 16 + 1 + 1 + 32 + 200 + 32 + 2 + 3 =
                        // 291 bytes). CCOM data starts at the fixed offset 292, so byte 291 stays
                        // zero.
                        _buffer[_ram_i + 2] = _Ram_Globale.LanCluster[C].Nodo[N].CloudParametersPrgCOMPACT.TimeRegion;

                        //7.	CCOM
                        // Contiene ComServices
                        // CCOMLocalPrg
                        // Smart485InPrg
                        _ram_i = System.Convert.ToInt32(292);
                        // The four Service entries go to bytes 292..295. Convert.ToByte throws for
                        // any entry outside 0..255.
                        _buffer[_ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Service[0]));
                        _buffer[_ram_i + 1] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Service[1]));
                        _buffer[_ram_i + 2] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Service[2]));
                        _buffer[_ram_i + 3] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Service[3]));
                        _ram_i += 4;

                        // The evacuation address is 4 bytes low first, then a 16-bit port, type
                        // and zone number, padded to 10 bytes.
                        _buffer[_ram_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EvacPrg.Address.IP % 0x100);
                        _buffer[_ram_i + 1] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EvacPrg.Address.IP >> 8) % 0x100);
                        _buffer[_ram_i + 2] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EvacPrg.Address.IP >> 16) % 0x100);
                        _buffer[_ram_i + 3] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EvacPrg.Address.IP >> 24) % 0x100);
                        _buffer[_ram_i + 4] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EvacPrg.Port % 0x100);
                        _buffer[_ram_i + 5] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EvacPrg.Port / 0x100);
                        _buffer[_ram_i + 6] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EvacPrg.Type));
                        _buffer[_ram_i + 7] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EvacPrg.ZoneNumber));
                        _ram_i += 10;
                        string myStr = "";
                        byte[] Schar = new byte[1];
                        ASCIIEncoding Ascii = new ASCIIEncoding();
                        // Only the first character of each Espa444 address is stored, ASCII
                        // encoded. Both strings must hold at least one character, or GetBytes
                        // throws.
                        Ascii.GetBytes(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.MyAddress, 0, 1, Schar, 0);
                        // The two address bytes land at 306 and 307, and BitRate follows at 308.
                        _buffer[_ram_i] = System.Convert.ToByte((Schar[0]));
                        Ascii.GetBytes(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.PagerAddress, 0, 1, Schar, 0);
                        _buffer[_ram_i + 1] = System.Convert.ToByte((Schar[0]));
                        _buffer[_ram_i + 2] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.BitRate));
                        byte ibit = 0;
                        // Serial flags: IsMaster in bit 0, TBD bit 1, DataBit bit 2, Stop bit 3,
                        // HandShake bits 4..5, Parity bits 6..7.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Flag.IsMaster, 0)) ibit = AnchiseFunction.SetBit(ibit, 0, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Flag.TBD, 0)) ibit = AnchiseFunction.SetBit(ibit, 1, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Flag.DataBit, 0)) ibit = AnchiseFunction.SetBit(ibit, 2, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Flag.Stop, 0)) ibit = AnchiseFunction.SetBit(ibit, 3, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Flag.HandShake, 0)) ibit = AnchiseFunction.SetBit(ibit, 4, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Flag.HandShake, 1)) ibit = AnchiseFunction.SetBit(ibit, 5, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Flag.Parity, 0)) ibit = AnchiseFunction.SetBit(ibit, 6, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Flag.Parity, 1)) ibit = AnchiseFunction.SetBit(ibit, 7, true);
                        _buffer[_ram_i + 3] = System.Convert.ToByte((ibit));

                        ibit = 0;

                        // Option byte: the three append/discard flags go in bits 0..2 and
                        // SupervisionType in bits 6..7. Bits 3..5 stay clear.
                        if (
                            AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Option.AppendZoneLabel, 0))
                            ibit = AnchiseFunction.SetBit(ibit, 0, true);
                        if (
                            AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Option.AppendPanelLabel, 0))
                            ibit = AnchiseFunction.SetBit(ibit, 1, true);
                        if (
                            AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Option.DiscardEventLabel, 0))
                            ibit = AnchiseFunction.SetBit(ibit, 2, true);
                        if (
                            AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Option.SupervisionType, 0))
                            ibit = AnchiseFunction.SetBit(ibit, 6, true);
                        if (
                            AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Espa444.Option.SupervisionType, 1))
                            ibit = AnchiseFunction.SetBit(ibit, 7, true);

                        // The serial flag byte went to 309 and this option byte goes to 310. The
                        // step of 5 then moves the cursor to 311.
                        _buffer[_ram_i + 4] = System.Convert.ToByte((ibit));

                        _ram_i += 5;

                        // WWO_Prg.Dummy, LogService_Prg.Format and LogService_Prg.Rts are single
                        // bytes at 311..313.
                        _buffer[_ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.WWO_Prg.Dummy));
                        _buffer[_ram_i + 1] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.LogService_Prg.Format));
                        _buffer[_ram_i + 2] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.LogService_Prg.Rts));
                        _ram_i += 3;
                        // AddressMask is stored low byte first at 314..315. With the two skipped
                        // bytes after it, the Ethernet fields begin at 318.
                        _buffer[_ram_i] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Smart485InPrg.AddressMask % 0x100);
                        _buffer[_ram_i + 1] = (byte)(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.Smart485InPrg.AddressMask / 0x100);
                        _ram_i += 2;

                        // Two more bytes are skipped after the Smart485 address mask before the
                        // Ethernet fields.
                        _ram_i += 2;
                        // ip, netmask, gateway and dns are each split into four bytes by shifting
                        // 0, 8, 16 and 24 bits and keeping % 0x100, low byte first, at 318..333.
                        _buffer[_ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.ip % 0x100));
                        _buffer[_ram_i + 1] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.ip >> 8) % 0x100));
                        _buffer[_ram_i + 2] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.ip >> 16) % 0x100));
                        _buffer[_ram_i + 3] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.ip >> 24) % 0x100));
                        _buffer[_ram_i + 4] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.netmask % 0x100));
                        _buffer[_ram_i + 5] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.netmask >> 8) % 0x100));
                        _buffer[_ram_i + 6] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.netmask >> 16) % 0x100));
                        _buffer[_ram_i + 7] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.netmask >> 24) % 0x100));
                        _buffer[_ram_i + 8] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.gateway % 0x100));
                        _buffer[_ram_i + 9] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.gateway >> 8) % 0x100));
                        _buffer[_ram_i + 10] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.gateway >> 16) % 0x100));
                        _buffer[_ram_i + 11] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.gateway >> 24) % 0x100));
                        _buffer[_ram_i + 12] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.dns % 0x100));
                        _buffer[_ram_i + 13] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.dns >> 8) % 0x100));
                        _buffer[_ram_i + 14] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.dns >> 16) % 0x100));
                        _buffer[_ram_i + 15] = System.Convert.ToByte(((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.dns >> 24) % 0x100));
                        // com_port's high byte is written before its low byte, but to the higher
                        // index, so the port still ends up low byte first at 334..335. web_port is
                        // stored the same way at 336..337.
                        _buffer[_ram_i + 17] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.com_port / 0x100));
                        _buffer[_ram_i + 16] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.com_port % 0x100));
                        _buffer[_ram_i + 19] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.web_port / 0x100));
                        _buffer[_ram_i + 18] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.ComServices.EthernetPrg.web_port % 0x100));
                        // The 20 Ethernet bytes are passed, then Presence and Dummy are written,
                        // and the 256 evacuation zones follow 2 bytes later.
                        _ram_i += 20;
                        // Presence is byte 338 and Dummy is byte 339, so the evacuation zones
                        // start at 340.
                        _buffer[_ram_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.Presence);
                        _buffer[1 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.Dummy));
                        _ram_i += 2;

                        // 256 evacuation zones of 4 bytes each: 16-bit groups, a message byte with
                        // two bits per state (standby, alert, pre-active, active), and Silenceble.
                        for (int i = 0; i < 256; i++)
                        {
                            // Each zone starts with EvacGroups, low byte first. Zone i sits at 340
                            // + 4*i, so the 256 zones end at byte 1363.
                            _buffer[_ram_i] = System.Convert.ToByte(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].EvacGroups % 0x100);
                            _buffer[1 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].EvacGroups / 0x100));
                            byte tt = 0;
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForStdby, 0)) tt = AnchiseFunction.SetBit(tt, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForStdby, 1)) tt = AnchiseFunction.SetBit(tt, 1, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForAlert, 0)) tt = AnchiseFunction.SetBit(tt, 2, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForAlert, 1)) tt = AnchiseFunction.SetBit(tt, 3, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForPreActive, 0)) tt = AnchiseFunction.SetBit(tt, 4, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForPreActive, 1)) tt = AnchiseFunction.SetBit(tt, 5, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForActive, 0)) tt = AnchiseFunction.SetBit(tt, 6, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForActive, 1)) tt = AnchiseFunction.SetBit(tt, 7, true);
                            _buffer[2 + _ram_i] = System.Convert.ToByte(tt);
                            _buffer[3 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Flag.Silenceble));
                            _ram_i += 4;
                        }
                        // EndMsgGroups and Dummy are written high byte first, unlike the other
                        // 16-bit fields in this file.
                        _buffer[_ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups / 0x100));
                        _buffer[_ram_i + 1] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups % 0x100));
                        _buffer[_ram_i + 2] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy / 0x100));
                        _buffer[_ram_i + 3] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy % 0x100));
                        // EndMsgGroups and this Dummy take bytes 1364..1367, and the Smart485
                        // entries start at 1368.
                        _ram_i += 4;
                        // 10 Smart485 entries of 20 bytes each, made of ten 16-bit group fields
                        // written low byte first.
                        for (int i = 0; i < 10; i++)
                        {
                            // Entry i starts at 1368 + 20*i, and the 10 entries end at byte 1567.
                            // Bytes 1568..1667 are never written and stay zero.
                            _buffer[_ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceInGroups % 0x100));
                            _buffer[1 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceInGroups / 0x100));
                            _buffer[2 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDIalerInGroups % 0x100));
                            _buffer[3 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDIalerInGroups / 0x100));
                            _buffer[4 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetInGroups % 0x100));
                            _buffer[5 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetInGroups / 0x100));
                            _buffer[6 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].TestDialerInGroups % 0x100));
                            _buffer[7 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].TestDialerInGroups / 0x100));
                            _buffer[8 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ExtinguishmentOutGroups % 0x100));
                            _buffer[9 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ExtinguishmentOutGroups / 0x100));
                            _buffer[10 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceOutGroups % 0x100));
                            _buffer[11 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceOutGroups / 0x100));
                            _buffer[12 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDialerOutGroups % 0x100));
                            _buffer[13 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDialerOutGroups / 0x100));
                            _buffer[14 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].DialerOnOutGroups % 0x100));
                            _buffer[15 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].DialerOnOutGroups / 0x100));
                            _buffer[16 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].FaultOutGroups % 0x100));
                            _buffer[17 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].FaultOutGroups / 0x100));
                            _buffer[18 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetOutGroups % 0x100));
                            _buffer[19 + _ram_i] = System.Convert.ToByte((_Ram_Globale.LanCluster[C].Nodo[N].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetOutGroups / 0x100));
                            _ram_i += 20;
                        }

                        // This uses the same 32-bit word sum as the main block, over bytes
                        // 0..1667. The sum goes into bytes 1668..1671, so the program data in this
                        // block must stay below offset 1668.
                        nnn = 0;
                        // 0x688 is 1672, so the loop runs for xn = 0, 4, ..., 1664 and adds 417
                        // words.
                        for (int xn = 0; xn < _buffer.Length - 4; )
                        {
                            try
                            {
                                nnn += System.Convert.ToUInt32(((((System.Convert.ToUInt32(_buffer[xn + 3]) * 0x100) + _buffer[xn + 2]) * 0x100) + _buffer[xn + 1]) * 0x100) + _buffer[xn];
                                xn += 3;
                            }
                            catch (Exception) { xn += 3; }
                            xn = xn + 1;
                        }
                        // The sum is stored low byte first in bytes 1668..1671. It is written only
                        // after the loop, so it never includes itself.
                        vBff = BitConverter.GetBytes(nnn);
                        _buffer[_buffer.Length - 4] = vBff[0];
                        _buffer[_buffer.Length - 3] = vBff[1];
                        _buffer[_buffer.Length - 2] = vBff[2];
                        _buffer[_buffer.Length - 1] = vBff[3];

                        // This second block is written to the file after the main block and any
                        // image data, through the same writer b.
                        b.Write(_buffer, 0, _buffer.Length);

                    }
                    // Closing before the message box flushes the file to disk while the message is
                    // on screen. The using block would otherwise close it only after the message
                    // is dismissed.
                    b.Close();
                    // The success message appears only when nothing above has thrown, since any
                    // exception leaves ExportPrgSD before this point.
                    MessageBox.Show("Export  in " + FileDaScrivere + " eseguito con successo!");
                }
            }
        }
    }
}
