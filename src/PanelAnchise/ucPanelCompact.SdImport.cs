/*
 * Loads a binary panel program file into _Ram_Globale for the cluster and panel numbers taken from
 * _A[0] and _A[1]. The first two bytes form a little-endian version that sets the four FirmaRom
 * version fields. CaricaAddress turns those fields into Comm.MappaRam, the table of section
 * addresses. Each section is then found at its map address minus LoopModulePrg plus 2, copied into
 * the scratch buffer _tbuff and decoded field by field with the cursor Puntatore. IsNewCommonLine
 * and MODELLO change several section sizes, and version 3 files carry extra blocks at fixed file
 * offsets.
 */
using static PanelAnchise.AnchiseComm;
using Microsoft.VisualBasic;
using MetroFramework;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using NLog.Targets;
using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System.Speech.Synthesis;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Automation;
using System.Windows.Forms.DataVisualization.Charting;
using static PanelAnchise.AnchiseFunction;
using static PanelAnchise.ucPanelCompact;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.CompilerServices;


namespace PanelAnchise
{
    public partial class ucPanelCompact:System.Windows.Forms.UserControl
    {
    /// <summary>
    /// Reads a panel programming file picked by the operator and loads every section into
    /// _Ram_Globale for the node selected by _A[0] (cluster) and _A[1] (panel). Each section's file
    /// offset comes from the RAM map built by CaricaAddress, so the map must be loaded before any
    /// section is read. Any exception, including a file too short for a section copy, ends the
    /// import with an error message instead of the success message.
    /// </summary>
    private void ImportPrgSD()
    {
      try
      {
        // The dialog result is not checked; only FileName is tested below. Cancelling leaves
        // FileName empty, so the method returns with neither the success message nor the failure
        // message.
        OpenFileDialog ofd = new OpenFileDialog();
        ofd.Filter = "Program File (*.dat)|*.dat";
        ofd.ShowDialog();
        if (ofd.FileName != "")
        {
          List<string> list = new List<string>();
          string f = ofd.FileName;
          if (System.IO.File.Exists(f))
          {
            long length = 0;
            byte[] bytes = new byte[length];
            // The whole file is read into bytes in one call, and every section below is copied out
            // of this array by absolute offset. The file is therefore closed before any decoding
            // starts.
            using (BinaryReader reader = new BinaryReader(File.Open(f, FileMode.Open)))
            {
              // The array is sized to the length from FileInfo. An empty file gives a zero-length
              // array, so the version read below throws IndexOutOfRangeException, which the outer
              // catch reports.
              length = new FileInfo(f).Length;
              bytes = new byte[length];
              reader.Read(bytes, 0, bytes.Length);
            }

            // Little-endian 16-bit version word at the start of the file. Bytes 03 00 give 3 + 0 ×
            // 256 = 3, while 00 03 would give 768 and match none of the branches below.
            ushort Ver = (ushort)(bytes[0] + bytes[1] * 256);
            // Cluster and panel indexes go through Convert.ToByte. A value that does not fit in a
            // byte throws before anything in _Ram_Globale is written, and the outer catch reports
            // it.
            byte cluster = System.Convert.ToByte(_A[0]);
            byte panel = System.Convert.ToByte(_A[1]);

            // A fresh RamMap replaces the previous object, so the section addresses always come
            // from this call's CaricaAddress, which fills the map through the ref argument.
            Comm.MappaRam = new AnchiseComm.RamMap();

            // Only versions 1, 3 and 4 set the FirmaRom fields. Any other value leaves the four
            // fields as they were for this node, and CaricaAddress then builds the map from those
            // earlier values.
            if (Ver == 0x1)
            {
              // Ver 1
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion = 1;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion = 1;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion = 1;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion = 1;
            }
            else if (Ver == 0x3)
            {
              // Ver 3
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion = 3;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion = 3;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion = 3;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion = 3;
            }
            else if (Ver == 0x4)
            {
              // Ver 4
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion = 4;
              // Version 4 is the one case where the fields differ: StructVersion becomes 5 while
              // the other three become 4.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion = 5;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion = 4;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion = 4;
            }

            // Must run after the version fields are set and before the first map-based copy,
            // because every offset below subtracts Comm.MappaRam.LoopModulePrg from another
            // address filled here.
            Comm.CaricaAddress(
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion,
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion,
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion,
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion,
                cluster,
                panel,
                ref _Ram_Globale,
                true,
                ref Comm.MappaRam);


            // Puntatore is the cursor inside the current scratch buffer and restarts at 0 for each
            // section. i is the file offset of the section being read; it starts at 2 to skip the
            // version word.
            int Puntatore = 0;
            Puntatore = 0;

            // j stays 0 and is only passed, as a byte, to leggiCOMMONLINE.
            int j = 0;
            j = 0;
            int i = 2;


            // Decided once from the node's FirmaRom and MODELLO and reused for the loop, NAC,
            // group and relay sections. Each of these grows when the flag is true: 29124 to 30088,
            // 296 to 304, 6720 to 7200 and 64 to 68 bytes.
            bool IsNewCommonLine = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO);
            // Room for two loop records plus 12 bytes. 2 × 14556 = 29112 and 29124 − 29112 = 12;
            // with the newer common line, 2 × 15038 = 30076 and 30088 − 30076 = 12.
            byte[] _tbuff = new byte[29124];

            if (IsNewCommonLine)
                _tbuff = new byte[30088];

            // The loop section sits straight after the version word, so this copy starts at i = 2
            // rather than at a map-derived offset.
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);

            // Two loop records are decoded. leggiCOMMONLINE receives Puntatore by ref and leaves
            // it after the common-line part it consumed, which is where the 20-byte label, the
            // type byte and the flag byte follow.
            for (byte Index = 0; Index < 2; Index++)
            {
              AnchiseComm.leggiCOMMONLINE(ref _Ram_Globale, _tbuff, ref Puntatore, (byte)j, 0, 0xF1, 0, Index, cluster, panel, IsNewCommonLine);

              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
              // Type sits right after the label. The post-increment leaves Puntatore on the loop
              // flag byte, which the next six tests read without moving the cursor.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].Type = _tbuff[Puntatore]; Puntatore++;

              // Each of bits 0–5 of the flag byte becomes its own field: a cleared byte gets bit 0
              // set through SetBit when the source bit is set. For a flag byte 0x21 (bits 0 and
              // 5), EvalDirty and Enrolled are set and the other four stay 0.
              byte flag = 0;

              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 0))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].LoopFlags.EvalDirty = flag;

              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 1))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].LoopFlags.SkipNotEnrolled = flag;

              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 2))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].LoopFlags.DoppioDriving = flag;

              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 3))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].LoopFlags.ReCheckLoop = flag;

              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 4))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].LoopFlags.Wires = flag;

              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 5))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].LoopFlags.Enrolled = flag;

              // The two counts are the bytes after the flag byte. Adding 3 skips the flag byte,
              // MaxNumLedOn and MaxNumRemoteOn together.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].MaxNumLedOn = _tbuff[Puntatore + 1];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].MaxNumRemoteOn = _tbuff[Puntatore + 2];
              Puntatore = Puntatore + 3;

              // Ten 16-bit values follow, each little-endian: bytes 0x10 0x27 give 0x10 + 0x27 ×
              // 256 = 16 + 9984 = 10000. Three single-byte voltages close the block at offsets
              // 20–22.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.TH1 = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.TH0 = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.TL1 = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.TL0 = (ushort)(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.THI = (ushort)(_tbuff[Puntatore + 8] + _tbuff[Puntatore + 9] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.TD = (ushort)(_tbuff[Puntatore + 10] + _tbuff[Puntatore + 11] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.TP = (ushort)(_tbuff[Puntatore + 12] + _tbuff[Puntatore + 13] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.TA = (ushort)(_tbuff[Puntatore + 14] + _tbuff[Puntatore + 15] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.TR = (ushort)(_tbuff[Puntatore + 16] + _tbuff[Puntatore + 17] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.Vp = (ushort)(_tbuff[Puntatore + 18] + _tbuff[Puntatore + 19] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.VHighQuiet = _tbuff[Puntatore + 20];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.VHighAlarm = _tbuff[Puntatore + 21];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].InimPhy.VLow = _tbuff[Puntatore + 22];
              // The Talmenex block takes 23 bytes of data plus 1 padding byte, so the cursor moves
              // by 24.
              Puntatore = Puntatore + 24;

              // ApolloPhy has ten 16-bit values and two voltage bytes, 22 bytes in all with no
              // padding, so the cursor moves by exactly 22.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.TI = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.TP = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.TN = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.T1 = (ushort)(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.T0 = (ushort)(_tbuff[Puntatore + 8] + _tbuff[Puntatore + 9] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.TW = (ushort)(_tbuff[Puntatore + 10] + _tbuff[Puntatore + 11] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.TR = (ushort)(_tbuff[Puntatore + 12] + _tbuff[Puntatore + 13] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.TEX = (ushort)(_tbuff[Puntatore + 14] + _tbuff[Puntatore + 15] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.Vp = (ushort)(_tbuff[Puntatore + 16] + _tbuff[Puntatore + 17] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.V2p = (ushort)(_tbuff[Puntatore + 18] + _tbuff[Puntatore + 19] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.VHigh = _tbuff[Puntatore + 20];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ApolloPhy.VLow = _tbuff[Puntatore + 21];
              Puntatore = Puntatore + 22;

              // ArgusPhy has eleven 16-bit values and three voltage bytes, 25 bytes in all. The
              // cursor is not advanced past them because the next step sets Puntatore to an
              // absolute record start.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.TH1 = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.TH0 = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.TL1 = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.TL0 = (ushort)(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.THI = (ushort)(_tbuff[Puntatore + 8] + _tbuff[Puntatore + 9] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.TD = (ushort)(_tbuff[Puntatore + 10] + _tbuff[Puntatore + 11] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.TM = (ushort)(_tbuff[Puntatore + 12] + _tbuff[Puntatore + 13] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.TS = (ushort)(_tbuff[Puntatore + 14] + _tbuff[Puntatore + 15] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.TRES = (ushort)(_tbuff[Puntatore + 16] + _tbuff[Puntatore + 17] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.TRESH = (ushort)(_tbuff[Puntatore + 18] + _tbuff[Puntatore + 19] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.Vp = (ushort)(_tbuff[Puntatore + 20] + _tbuff[Puntatore + 21] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.VHighQuiet = _tbuff[Puntatore + 22];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.VHighAlarm = _tbuff[Puntatore + 23];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[0].LoopPrg[Index].ArgusPhy.VLow = _tbuff[Puntatore + 24];

              // The cursor jumps to the start of the next loop record rather than relying on what
              // was consumed, so unread bytes inside a record cannot shift the next one. For Index
              // 0 the next record starts at 14566 for PRAESIDIA, 14556 for the older common line
              // and 15038 for the newer one. The PRAESIDIA stride ignores IsNewCommonLine.
              if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO == "PRAESIDIA")
                Puntatore = 10 + (Index + 1) * 14556;
              else
              {
                Puntatore = (Index + 1) * 14556;

                if (IsNewCommonLine)
                  Puntatore = (Index + 1) * 15038;
              }
            }

            i = i + Puntatore;
            Puntatore = 0;

            // The running total in i is discarded here. Each section's offset is its map address
            // minus LoopModulePrg, plus 2 for the version word; if Codes lay 29124 bytes after
            // LoopModulePrg, the copy would start at file byte 29126.
            i = System.Convert.ToInt32(Comm.MappaRam.Codes - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 100 code entries of 26 bytes make 2600: a 20-byte label, five digit bytes and one
            // level byte.
            _tbuff = new byte[2600];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int Index = 0; Index < 100; Index++)
            {
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[Index].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[Index].Digit[0] = _tbuff[Puntatore];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[Index].Digit[1] = _tbuff[Puntatore + 1];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[Index].Digit[2] = _tbuff[Puntatore + 2];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[Index].Digit[3] = _tbuff[Puntatore + 3];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[Index].Digit[4] = _tbuff[Puntatore + 4];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CodiciList.CodeOfCode[0].Codici[Index].Level = _tbuff[Puntatore + 5];
              Puntatore = Puntatore + 6;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.ZonePrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 1000 zone entries of 26 bytes make 26000. Each holds a 20-byte label, two 16-bit
            // times, a flag byte and a byte split between ClearAir and BypassZone.
            _tbuff = new byte[26000];              
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);

            for (int Index = 0; Index < 1000; Index++)
            {
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].PreAlarmTime = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].RecognizeTime = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              // Bits 0 and 1 of the first flag byte map directly to 0 or 1 in
              // TwoPrealarmForceAlarm and CorrelationTypeB.
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 4], 0))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].Flags.TwoPrealarmForceAlarm = 1;
              else
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].Flags.TwoPrealarmForceAlarm = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 4], 1))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].Flags.CorrelationTypeB = 1;
              else
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].Flags.CorrelationTypeB = 0;
              // ClearAir is reset before bits are added with SetBit; without the reset, bits left
              // from an earlier import would remain. Bits 0–1 of the byte go to ClearAir bits 0–1,
              // so 0x0D gives ClearAir 1.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].ClearAir = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 0))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].ClearAir = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].ClearAir, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 1))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].ClearAir = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].ClearAir, 1, true);
              // BypassZone is reset for the same reason and takes bits 2–7 as its bits 0–5, in
              // effect the byte shifted right by 2: 0x0D (bits 0, 2, 3) gives BypassZone 3.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 2))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 3))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone, 1, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 4))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone, 2, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 5))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone, 3, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 6))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone, 4, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 7))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Zone[Index].BypassZone, 5, true);
              Puntatore = Puntatore + 6;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.TimerPrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 32 timers of 38 bytes make 1216: a 20-byte label and 18 bytes of schedule data.
            _tbuff = new byte[1216];
            
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int Index = 0; Index < 32; Index++)
            {
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
              // Two time bands of start hour, start minute, stop hour and stop minute are followed
              // by a day, a month and a year byte at offsets 8–10.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Fascia1.OraStart = _tbuff[Puntatore];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Fascia1.MinStart = _tbuff[Puntatore + 1];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Fascia1.OraStop = _tbuff[Puntatore + 2];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Fascia1.MinStop = _tbuff[Puntatore + 3];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Fascia2.OraStart = _tbuff[Puntatore + 4];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Fascia2.MinStart = _tbuff[Puntatore + 5];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Fascia2.OraStop = _tbuff[Puntatore + 6];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Fascia2.MinStop = _tbuff[Puntatore + 7];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Day = _tbuff[Puntatore + 8];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Month = _tbuff[Puntatore + 9];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].Year = _tbuff[Puntatore + 10];
              byte flag = 0;
              // Unlike the loop flags, each weekday keeps its source bit position inside its own
              // byte. Domenica gets bit 0, Lunedi bit 1 and so on up to Festivi at bit 7, so a set
              // Martedi is stored as bit 2 of its field.
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 11], 0))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].DayOfWeek.Domenica = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 11], 1))
                flag = AnchiseFunction.SetBit(flag, 1, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].DayOfWeek.Lunedi = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 11], 2))
                flag = AnchiseFunction.SetBit(flag, 2, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].DayOfWeek.Martedi = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 11], 3))
                flag = AnchiseFunction.SetBit(flag, 3, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].DayOfWeek.Mercoledi = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 11], 4))
                flag = AnchiseFunction.SetBit(flag, 4, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].DayOfWeek.Giovedi = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 11], 5))
                flag = AnchiseFunction.SetBit(flag, 5, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].DayOfWeek.Venerdi = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 11], 6))
                flag = AnchiseFunction.SetBit(flag, 6, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].DayOfWeek.Sabato = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 11], 7))
                flag = AnchiseFunction.SetBit(flag, 7, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].DayOfWeek.Festivi = flag;
              flag = 0;
              // The second flag byte contributes only bits 0 and 7. NoFestivo and Enabled both
              // land on bit 0 of their fields, and bits 1–6 are not read.
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 12], 0))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].DayOfWeek.NoFestivo = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 12], 7))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].DayOfWeek.Enabled = flag;

              // Byte 13 is not read. The two 16-bit action ids sit at offsets 14–15 and 16–17,
              // which gives the 18-byte step.
              flag = 0;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].StartActionId = (ushort)(_tbuff[Puntatore + 14] + _tbuff[Puntatore + 15] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Timers[Index].StopActionId = (ushort)(_tbuff[Puntatore + 16] + _tbuff[Puntatore + 17] * 256);

              Puntatore = Puntatore + 18;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.FestivePrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 15 holiday entries of 25 bytes make 375: a label, day, month and year bytes, a
            // weekday byte and Endurance.
            _tbuff = new byte[375];

            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int Index = 0; Index < 15; Index++)
            {
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].Day = _tbuff[Puntatore];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].Month = _tbuff[Puntatore + 1];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].Year = _tbuff[Puntatore + 2];
              byte flag = 0;
              // Weekday bits 0–6 keep their positions as in the timer section. Bit 7 is not read,
              // and this section has no Festivi field.
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 0))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].DayOfWeek.Domenica = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 1))
                flag = AnchiseFunction.SetBit(flag, 1, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].DayOfWeek.Lunedi = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 2))
                flag = AnchiseFunction.SetBit(flag, 2, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].DayOfWeek.Martedi = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 3))
                flag = AnchiseFunction.SetBit(flag, 3, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].DayOfWeek.Mercoledi = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 4))
                flag = AnchiseFunction.SetBit(flag, 4, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].DayOfWeek.Giovedi = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 5))
                flag = AnchiseFunction.SetBit(flag, 5, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].DayOfWeek.Venerdi = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 6))
                flag = AnchiseFunction.SetBit(flag, 6, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].DayOfWeek.Sabato = flag;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Festivita[Index].Endurance = _tbuff[Puntatore + 4];

              Puntatore = Puntatore + 5;
            }

            // 375 equals the 15 × 25 the loop already reached. It only affects the running i,
            // which the next offset overwrites.
            Puntatore = 375;
            i = i + Puntatore;
            Puntatore = 0;

            // Four NAC entries of 74 bytes (older common line: 48 + 10 threshold bytes + 16
            // pattern bytes) or 76 bytes (newer: 50 + 10 + 16) give the 296 and 304 sizes.
            i = System.Convert.ToInt32(Comm.MappaRam.NacModulePrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            _tbuff = new byte[296];
            
            if (IsNewCommonLine)
              _tbuff = new byte[304];

            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int Index = 0; Index < 4; Index++)
            {
              // riempiCommonLine gets Puntatore by value, so the cursor is moved here by the
              // common-line size, 48 or 50. This size matches the flag passed into the call.
              AnchiseComm.riempiCommonLine(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].NacPrg[Index].CommonLinePrg, _tbuff, Puntatore, IsNewCommonLine);

              if (IsNewCommonLine)
                Puntatore += 50;
              else
                Puntatore += 48;

              for (int Index2 = 0; Index2 < 5; Index2++)
              {
                // Five little-endian thresholds sit at even offsets; Index2 = 3 reads bytes
                // Puntatore + 6 and Puntatore + 7.
                _Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].NacPrg[Index].Threshold[Index2] = (ushort)(_tbuff[Puntatore + (Index2 * 2)] + _tbuff[Puntatore + (Index2 * 2) + 1] * 256);
              }

              Puntatore += 10;

              for (int Index2 = 0; Index2 < 4; Index2++)
              {
                // Each pattern slot is four bytes: a 16-bit pattern, a length byte and one byte
                // that is not read.
                _Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].Pattern[Index2].NacPattern = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].NacsModule[0].Pattern[Index2].Length = _tbuff[Puntatore + 2];
                Puntatore += 4;
              }
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.PSUModulePrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // The PSU section is 8 bytes, of which only the first five are read.
            _tbuff = new byte[8];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            // MainsFaultDelay is assembled little-endian with shifts: bytes 10 0E 00 00 give 0x10
            // | 0x0E << 8 = 16 + 3584 = 3600.
            _Ram_Globale.LanCluster[cluster].Nodo[panel].PSUModule[0].MainsFaultDelay = _tbuff[Puntatore + 3] << 24
                                                     | _tbuff[Puntatore + 2] << 16
                                                     | _tbuff[Puntatore + 1] << 8
                                                     | _tbuff[Puntatore];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].PSUModule[0].CanChannel = _tbuff[Puntatore + 4];
            Puntatore = 8;

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.ExtinguishModulePrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 152 bytes: a 38-byte panel-only block, ten 4-byte zone links (40), twenty 3-byte
            // point links (60), five 16-bit times (10), a flag byte and a test count. This leaves
            // the last two bytes unread.
            _tbuff = new byte[152];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            // Each group/level pair takes four bytes: a little-endian group id, a level byte and a
            // skipped byte. The pairs therefore start at 0, 4, 8 and so on up to 24, and
            // GroupToExt and the four action ids follow at 28–37.
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByExt = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByExt = _tbuff[Puntatore + 2];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByPreExt = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByPreExt = _tbuff[Puntatore + 6];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByAutoExt = (ushort)(_tbuff[Puntatore + 8] + _tbuff[Puntatore + 9] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByAutoExt = _tbuff[Puntatore + 10];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByManualExt = (ushort)(_tbuff[Puntatore + 12] + _tbuff[Puntatore + 13] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByManualExt = _tbuff[Puntatore + 14];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByManualStop = (ushort)(_tbuff[Puntatore + 16] + _tbuff[Puntatore + 17] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByManualStop = _tbuff[Puntatore + 18];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByExternalStop = (ushort)(_tbuff[Puntatore + 20] + _tbuff[Puntatore + 21] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByExternalStop = _tbuff[Puntatore + 22];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupByFault = (ushort)(_tbuff[Puntatore + 24] + _tbuff[Puntatore + 25] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.LevelByFault = _tbuff[Puntatore + 26];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.GroupToExt = (ushort)(_tbuff[Puntatore + 28] + _tbuff[Puntatore + 29] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnExt = (ushort)(_tbuff[Puntatore + 30] + _tbuff[Puntatore + 31] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnPreExt = (ushort)(_tbuff[Puntatore + 32] + _tbuff[Puntatore + 33] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt = (ushort)(_tbuff[Puntatore + 34] + _tbuff[Puntatore + 35] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelOnly.ActionOnManualExt = (ushort)(_tbuff[Puntatore + 36] + _tbuff[Puntatore + 37] * 256);
            Puntatore = Puntatore + 38;

            // Each zone link holds a 16-bit zone, a count byte and one unread byte.
            for (int Index = 0; Index < 10; Index++)
            {
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.ZoneToExt[Index].Zona = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.ZoneToExt[Index].Number = _tbuff[Puntatore + 2];
              Puntatore = Puntatore + 4;
            }

            // Point links are packed at three bytes each (block, point and function) with no
            // padding.
            for (int Index = 0; Index < 20; Index++)
            {
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.PointToExt[Index].Block = _tbuff[Puntatore];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.PointToExt[Index].Point = _tbuff[Puntatore + 1];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.PanelModule.PointToExt[Index].Function = _tbuff[Puntatore + 2];
              Puntatore = Puntatore + 3;
            }

            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.ValveTime = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime = (ushort)(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime = (ushort)(_tbuff[Puntatore + 8] + _tbuff[Puntatore + 9] * 256);
            Puntatore = Puntatore + 10;
            byte tmp = 0;
            // Only bit 0 of the flag byte is used, stored as 0 or 1 in UseConfirm. The test count
            // is the next byte.
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 0))
              tmp = AnchiseFunction.SetBit(tmp, 0, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.Flag.UseConfirm = tmp;
            Puntatore++;
            _Ram_Globale.LanCluster[cluster].Nodo[panel].ExtinguishCompact.ModuleOnly.MissingConfirmationTests = _tbuff[Puntatore];
            // 152 is the full section size, so the two bytes after MissingConfirmationTests are
            // passed over.
            Puntatore = 152;

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.GroupsPrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 240 groups of 28 bytes make 6720, or 30 bytes make 7200 with the newer common line.
            // In the newer layout, byte 8 holds EvacScenario and byte 9 is not read.
            _tbuff = new byte[6720];

            if (IsNewCommonLine)
              _tbuff = new byte[7200];

            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int Index = 0; Index < 240; Index++)
            {
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].activation_time = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].deactivation_time = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].AutoAlarmDelay = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              byte flag = 0;
              // Bits 0–4 of the flag byte keep their positions in HornetGroup through Protected,
              // so ClusterGroup holds bit 1 and LampDimmer bit 2. Bits 5–7 are moved to bit 0 of
              // the three lamp fields.
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 6], 0))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].Flags.HornetGroup = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 6], 1))
                flag = AnchiseFunction.SetBit(flag, 1, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].Flags.ClusterGroup = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 6], 2))
                flag = AnchiseFunction.SetBit(flag, 2, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].Flags.LampDimmer = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 6], 3))
                flag = AnchiseFunction.SetBit(flag, 3, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].Flags.force_deactivation = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 6], 4))
                flag = AnchiseFunction.SetBit(flag, 4, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].Flags.Protected = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 6], 5))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].Flags.LampFuncTest = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 6], 6))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].Flags.LampBattTest = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 6], 7))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].Flags.LampRestMode = flag;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].Dimming = _tbuff[Puntatore + 7];
              if(IsNewCommonLine)
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Gruppi[Index].EvacScenario = _tbuff[Puntatore + 8];
              // The 8-byte base step covers the three times, the flag byte and Dimming. The extra
              // 2 for the newer layout skips EvacScenario and the byte after it.
              Puntatore = Puntatore + 8;
              if (IsNewCommonLine)
                Puntatore += 2;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.GroupsMatrix - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // The matrix is 240 × 240 = 57600 bytes in row order. Row Index, column Index2 is at
            // Index × 240 + Index2, so row 2, column 5 is byte 485.
            _tbuff = new byte[57600];
            
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int Index = 0; Index < 240; Index++)
            {
              for (int Index2 = 0; Index2 < 240; Index2++)
              {
                // An exception for one cell is caught here and the loop goes on. The increment
                // comes after the assignment, so the cursor does not advance for that cell.
                try
                {
                  _Ram_Globale.LanCluster[cluster].Nodo[panel].GrupMatrix[Index].Row[Index2] = _tbuff[Puntatore];
                  Puntatore++;
                }
                catch (Exception)
                {
                }
              }
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.GroupsList - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 10000 list entries of 4 bytes make 40000; each entry is a 16-bit GroupId and a
            // 16-bit NextGroup.
            _tbuff = new byte[40000];

            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int Index = 0; Index < 10000; Index++)
            {
              _Ram_Globale.LanCluster[cluster].Nodo[panel].GrupList[Index].GroupId = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].GrupList[Index].NextGroup = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              Puntatore = Puntatore + 4;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.EquationPrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;


            // The equation count is 256 only for a PRAESIDIA node whose Prg, Struct and Cmd
            // versions are at least 4 and whose RtMap version is at least 5; every other case
            // gives 64. A version-4 file sets RtMapVersion to 4, so it gives 64.
            int tot_element = 256;
            if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA")
            {
              tot_element = 64;
            }
            else
            {
              if ((_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4)
                || (_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.StructVersion < 4)
                || (_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.CmdVersion < 4)
                || (_Ram_Globale.LanCluster[cluster].Nodo[panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 5))
              {
                tot_element = 64;
              }
            }

            // Each equation is 432 bytes: a 20-byte label, 100 four-byte items (400) and a 12-byte
            // trailer. 64 equations need 27648 bytes and 256 need 110592.
            _tbuff = new byte[432 * tot_element];            
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);

            for (int Index = 0; Index < tot_element; Index++)
            {
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[Index].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
              // In each item, byte 0 is itype, byte 1 is not read and bytes 2–3 are the
              // little-endian ivalue.
              for (int Index2 = 0; Index2 < 100; Index2++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[Index].EquationItem[Index2].itype = _tbuff[Puntatore];
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[Index].EquationItem[Index2].ivalue = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
                Puntatore = Puntatore + 4;
              }

              // The trailer holds five 16-bit values, StatusToGroup at byte 10 and an unread byte
              // 11, which gives the 12-byte step.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[Index].InputGroups = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[Index].OnActionId = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[Index].OffActionId = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[Index].ValidationTime = (ushort)(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[Index].SustainTime = (ushort)(_tbuff[Puntatore + 8] + _tbuff[Puntatore + 9] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Equation[Index].StatusToGroup = _tbuff[Puntatore + 10];
              Puntatore = Puntatore + 12;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.TriggerPrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 500 triggers of 34 bytes make 17000: a label plus 14 bytes of event, location,
            // output and option data.
            _tbuff = new byte[17000];              
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int Index = 0; Index < 500; Index++)
            {
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Event_start = _tbuff[Puntatore];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Event_stop = _tbuff[Puntatore + 1];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Panel = _tbuff[Puntatore + 2];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Cluster = _tbuff[Puntatore + 3];
              // Zone start and end are 16-bit. The point block and address range, and the output
              // block and address, are single bytes at offsets 8–12.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Zona.Start = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Zona.End = (ushort)(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Punto.Block = _tbuff[Puntatore + 8];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Punto.Address.Start = _tbuff[Puntatore + 9];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Punto.Address.End = _tbuff[Puntatore + 10];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Uscita.block = _tbuff[Puntatore + 11];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Uscita.address = _tbuff[Puntatore + 12];
              // The option byte packs three fields: bits 0–1 form Mode (0–3), bit 2 is
              // ActivationEvt and bits 4–5 form Signal (0–3). Bit 3 and bits 6–7 are not read;
              // 0x31 gives Mode 1, ActivationEvt 0 and Signal 3.
              byte flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 13], 0))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 13], 1))
                flag = AnchiseFunction.SetBit(flag, 1, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Option.Mode = flag;
              flag = 0;
              // ActivationEvt is cleared first and set to 1 only when bit 2 is set.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Option.ActivationEvt = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 13], 2))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Option.ActivationEvt = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Option.ActivationEvt, 0, true);
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 13], 4))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 13], 5))
                flag = AnchiseFunction.SetBit(flag, 1, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Triggers[Index].Option.Signal = flag;
              Puntatore = Puntatore + 14;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.ActionList - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 100 actions of 32 bytes make 3200: an 8-byte element, a 20-byte label and 4 bytes of
            // cluster, panel and next-action data. Unlike most other sections, the label is not
            // first.
            _tbuff = new byte[3200];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int Index = 0; Index < 100; Index++)
            {
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[Index].ActionElement.What = _tbuff[Puntatore];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[Index].ActionElement.How = _tbuff[Puntatore + 1];
              // Byte 3 of the element is not read. Where.Idx is the little-endian word at 4–5, and
              // For is the word at 6–7.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[Index].ActionElement.Where.Block = _tbuff[Puntatore + 2];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[Index].ActionElement.Where.Idx = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[Index].ActionElement.For = (ushort)(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
              Puntatore = Puntatore + 8;
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[Index].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[Index].Cluster = _tbuff[Puntatore];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[Index].Panel = _tbuff[Puntatore + 1];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].ActionList.ActionOfAction[0].Action[Index].NextAction = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              Puntatore = Puntatore + 4;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.PanelPrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 48 bytes: a 20-byte label and 28 bytes of settings, the last being Model at offset
            // 27.
            _tbuff = new byte[48];            
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Label, _tbuff, Puntatore);
            Puntatore = Puntatore + 20;
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[0] = _tbuff[Puntatore];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[1] = _tbuff[Puntatore + 1];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[2] = _tbuff[Puntatore + 2];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[3] = _tbuff[Puntatore + 3];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.CustomerCodes[4] = _tbuff[Puntatore + 4];
            byte flagValue = 0;
            // Each bit of the panel flag byte becomes its own field stored at bit 0, so BuzzerMute
            // through LockSilence each hold 0 or 1.
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 0))
              flagValue = AnchiseFunction.SetBit(flagValue, 0, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.BuzzerMute = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 1))
              flagValue = AnchiseFunction.SetBit(flagValue, 0, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.ModBusTcpDisabled = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 2))
              flagValue = AnchiseFunction.SetBit(flagValue, 0, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.stopPrealarmOnSilence = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 3))
              flagValue = AnchiseFunction.SetBit(flagValue, 0, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.DimLCDOnMainFault = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 4))
              flagValue = AnchiseFunction.SetBit(flagValue, 0, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.TwoAlarmSkipPrealarm = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 5))
              flagValue = AnchiseFunction.SetBit(flagValue, 0, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.BackupPanel = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 6))
              flagValue = AnchiseFunction.SetBit(flagValue, 0, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.IsPanel = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 7))
              flagValue = AnchiseFunction.SetBit(flagValue, 0, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Flag.LockSilence = flagValue;
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.ClearSilenceTime = (ushort)(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
            flagValue = 0;
            // In the gas flag byte, bits 0–5 keep their positions in their fields, so MuteGasAlert
            // holds bit 2 and PopGasAlert bit 5. Bit 6 is stored at bit 0 of RestoreSounderOnGas,
            // and bit 7 is not read.
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 8], 0))
              flagValue = AnchiseFunction.SetBit(flagValue, 0, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.MuteGasAlarm = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 8], 1))
              flagValue = AnchiseFunction.SetBit(flagValue, 1, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.MuteGasPrealarm = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 8], 2))
              flagValue = AnchiseFunction.SetBit(flagValue, 2, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.MuteGasAlert = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 8], 3))
              flagValue = AnchiseFunction.SetBit(flagValue, 3, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.PopGasAlarm = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 8], 4))
              flagValue = AnchiseFunction.SetBit(flagValue, 4, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.PopGasPrelarm = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 8], 5))
              flagValue = AnchiseFunction.SetBit(flagValue, 5, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.PopGasAlert = flagValue;
            flagValue = 0;
            if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 8], 6))
              flagValue = AnchiseFunction.SetBit(flagValue, 0, true);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.GasFlag.RestoreSounderOnGas = flagValue;
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.AfterExtinguishLockTime = _tbuff[Puntatore + 9];
            // Byte 11 after the label is skipped; InputGroups is the word at 12–13.
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.EvacuateMode.Mode = _tbuff[Puntatore + 10];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.EvacuateMode.InputGroups = (ushort)(_tbuff[Puntatore + 12] + _tbuff[Puntatore + 13] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.RepeaterAddress = (ushort)(_tbuff[Puntatore + 14] + _tbuff[Puntatore + 15] * 256);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.AfterResetTime = _tbuff[Puntatore + 15];
            // Eleven priority bytes at offsets 16–26 are copied as they are.
            for (int priorityByte = 0; priorityByte < 11; priorityByte++)
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.ActiveEvtPriority[priorityByte] = _tbuff[Puntatore + 16 + priorityByte];
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Panel.Model = _tbuff[Puntatore + 27];

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.HornetModulePrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // The Hornet section is 20 bytes long.
            _tbuff = new byte[20];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            // SerialNumber is big-endian, unlike most fields here. Bytes 00 01 E2 40 give ((0 ×
            // 256 + 1) × 256 + 0xE2) × 256 + 0x40 = 123456. Bytes 4–5 are not read.
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.BoardCfg.SerialNumber = System.Convert.ToUInt32((((System.Convert.ToUInt32(_tbuff[Puntatore])) * 256 + _tbuff[Puntatore + 1]) * 256 + _tbuff[Puntatore + 2]) * 256 + _tbuff[Puntatore + 3]);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.BoardCfg.BoardCfg_Flags.Enrolled = _tbuff[Puntatore + 6];
            // PresenceFilter is read from byte 7 only for non-PRAESIDIA nodes; for PRAESIDIA the
            // field keeps its previous value. The cursor still advances by 8 in both cases.
            if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA")
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.PresenceFilter = _tbuff[Puntatore + 7];
            Puntatore += 8;
            // BitRate uses the same big-endian order as SerialNumber, at offsets 8–11. Address
            // follows at 12.
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.BitRate = System.Convert.ToUInt32((((System.Convert.ToUInt32(_tbuff[Puntatore])) * 256 + _tbuff[Puntatore + 1]) * 256 + _tbuff[Puntatore + 2]) * 256 + _tbuff[Puntatore + 3]);
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.Address = _tbuff[Puntatore + 4];
            // The six config bytes start at offset 5, right after the address, so the cursor ends
            // on the CAN channel after moving 11.
            for (int configByte = 0; configByte < 6; configByte++)
            {
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.PanelConfig[configByte] = _tbuff[Puntatore + 5 + configByte];
            }

            Puntatore += 11;
            // The CAN channel is at offset 19, the last byte of the section.
            _Ram_Globale.LanCluster[cluster].Nodo[panel].Hornet.CanChannel = _tbuff[Puntatore];
            Puntatore++;
            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.NetWorkPrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 736 bytes: 20 cluster entries of 36 bytes (720), followed by 16 bytes of this
            // panel's own netmask, gateway, IP, port, cluster and Hornet gateway.
            _tbuff = new byte[736];

            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int clusterEntry = 0; clusterEntry < 20; clusterEntry++)
            {
              // These results go into LanCluster[cluster].NetworkPrg[panel], not into Nodo[panel]
              // like the other sections.
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[clusterEntry].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
              // IP addresses are little-endian: file bytes C0 A8 01 0A become 0x0A01A8C0, with the
              // first byte lowest. A top byte of 0x80 or more makes the OR result negative, and
              // ToInt32 keeps that negative int.
              _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[clusterEntry].IP = System.Convert.ToInt32((System.Convert.ToByte(_tbuff[Puntatore + 3]) << 24 | System.Convert.ToByte(_tbuff[Puntatore + 2]) << 16 | System.Convert.ToByte(_tbuff[Puntatore + 1]) << 8 | System.Convert.ToByte(_tbuff[Puntatore])));
              _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[clusterEntry].Port = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              for (int panelByte = 0; panelByte < 5; panelByte++)
              {
                // Five panel bytes sit at offsets 6–10, and the 11-byte step lands on RepeaterOf.
                // The 5-byte step after its two bytes skips three unread bytes and closes the
                // 36-byte entry.
                _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[clusterEntry].Panels[panelByte] = _tbuff[Puntatore + 6 + panelByte];
              }
              Puntatore += 11;
              _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[clusterEntry].RepeaterOf.Cluster = Convert.ToByte(_tbuff[Puntatore]);
              _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].ClusterPrg[clusterEntry].RepeaterOf.Panels = Convert.ToByte(_tbuff[Puntatore + 1]);
              Puntatore += 5;
            }

            // The three addresses use the same little-endian layout as the entry IPs, four bytes
            // each.
            _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyNetMask = System.Convert.ToInt32((System.Convert.ToByte(_tbuff[Puntatore + 3]) << 24 | System.Convert.ToByte(_tbuff[Puntatore + 2]) << 16 | System.Convert.ToByte(_tbuff[Puntatore + 1]) << 8 | System.Convert.ToByte(_tbuff[Puntatore])));
            Puntatore += 4;
            _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyGateway = System.Convert.ToInt32((System.Convert.ToByte(_tbuff[Puntatore + 3]) << 24 | System.Convert.ToByte(_tbuff[Puntatore + 2]) << 16 | System.Convert.ToByte(_tbuff[Puntatore + 1]) << 8 | System.Convert.ToByte(_tbuff[Puntatore])));
            Puntatore += 4;
            _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyIP = System.Convert.ToInt32((System.Convert.ToByte(_tbuff[Puntatore + 3]) << 24 | System.Convert.ToByte(_tbuff[Puntatore + 2]) << 16 | System.Convert.ToByte(_tbuff[Puntatore + 1]) << 8 | System.Convert.ToByte(_tbuff[Puntatore])));
            Puntatore += 4;
            // Port is 16-bit, followed by MyCluster and HornetGateway. The 4-byte step closes the
            // section at 720 + 16 = 736.
            _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyPort = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
            _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].MyCluster = _tbuff[Puntatore + 2];
            _Ram_Globale.LanCluster[cluster].NetworkPrg[panel].HornetGateway = _tbuff[Puntatore + 3];
            Puntatore += 4;
            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.BMSPrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;

            // The 49 BMS bytes are copied unchanged. Puntatore is counted up only to feed the
            // running i.
            _tbuff = new byte[49];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int bmsByte = 0; bmsByte < 49; bmsByte++)
            {
              _Ram_Globale.LanCluster[cluster].Nodo[panel].BmsPrg[bmsByte] = _tbuff[bmsByte];
              Puntatore++;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.LedModulePrg - Comm.MappaRam.LoopModulePrg);
            i += 2;
            // 30 LED entries of 10 bytes (300), plus 4 trailing bytes that are not read.
            _tbuff = new byte[304];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int led = 0; led < 30; led++)
            {
              // BmsPanel and StandByCol are single bytes. The register and the red, green and
              // yellow masks are 16-bit little-endian.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[led].BmsPanel = _tbuff[Puntatore];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[led].StandByCol = _tbuff[Puntatore + 1];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[led].BmsRegister = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[led].RedMask = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[led].GreenMask = (ushort)(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.LedPrg[led].YellowMask = (ushort)(_tbuff[Puntatore + 8] + _tbuff[Puntatore + 9] * 256);
              Puntatore = Puntatore + 10;
            }

            // Enrolled is set to zero here instead of being read from the file.
            _Ram_Globale.LanCluster[cluster].Nodo[panel].LedModuleCompact.Flag.Enrolled = 0b00000000;
            Puntatore += 4;
            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.ReleModulePrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // The relay section holds one common line (48 or 50 bytes) plus four 4-byte patterns,
            // which is 64 or 66 bytes of the 64 or 68 copied.
            _tbuff = new byte[64];
            
            if (IsNewCommonLine)
              _tbuff = new byte[68];

            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            Puntatore = 0;

            // Only RelePrg[0] is filled, through the three-argument riempiCommonLine with
            // Puntatore passed by value. The cursor is moved afterwards by the size chosen from
            // IsNewCommonLine.
            riempiCommonLine(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].RelayModule[0].RelePrg[0], _tbuff, Puntatore);
            
            if (IsNewCommonLine)
              Puntatore += 50;
            else
              Puntatore += 48;

            for (int patternIndex = 0; patternIndex < 4; patternIndex++)
            {
              _Ram_Globale.LanCluster[cluster].Nodo[panel].RelayModule[0].Pattern[patternIndex].NacPattern = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].RelayModule[0].Pattern[patternIndex].Length = _tbuff[Puntatore + 2];
              Puntatore += 4;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.CustomButtonPrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 10 buttons of 34 bytes make 340. Each holds a label, five 16-bit action and geometry
            // values, a bitmap number and a flag byte at offset 12; byte 13 is not read.
            _tbuff = new byte[340];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int buttonIndex = 0; buttonIndex < 10; buttonIndex++)
            {
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].ActionId = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].xPos = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].yPos = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].xSize = (ushort)(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].ySize = (ushort)(_tbuff[Puntatore + 8] + _tbuff[Puntatore + 9] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].BitMapNumber = (ushort)(_tbuff[Puntatore + 10] + _tbuff[Puntatore + 11] * 256);
              // Bit 0 sets both Flags.Enabled and isPresente, so the two agree after an import.
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 12], 0))
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].Flags.Enabled = 1;
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].isPresente = true;
              }
              else
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].Flags.Enabled = 0;
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].isPresente = false;
              }
              
              // Bits 1–4 are shifted down into Level (0–15). A flag byte of 0x0B (bits 0, 1 and 3)
              // gives Enabled 1 and Level 5.
              byte flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 12], 1))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 12], 2))
                flag = AnchiseFunction.SetBit(flag, 1, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 12], 3))
                flag = AnchiseFunction.SetBit(flag, 2, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 12], 4))
                flag = AnchiseFunction.SetBit(flag, 3, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Button[buttonIndex].Flags.Level = flag;
              Puntatore = Puntatore + 14;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.CustomBmpPrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 10 bitmap entries of 18 bytes make 180: seven 16-bit values at 0–13, two bitmap ids,
            // a flag byte at 16 and an unread byte 17.
            _tbuff = new byte[180];

            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int bitmapIndex = 0; bitmapIndex < 10; bitmapIndex++)
            {
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].xPos = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].yPos = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].xSize = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].ySize = (ushort)(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].BmsPanel = (ushort)(_tbuff[Puntatore + 8] + _tbuff[Puntatore + 9] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].BmsRegister = (ushort)(_tbuff[Puntatore + 10] + _tbuff[Puntatore + 11] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].Mask = (ushort)(_tbuff[Puntatore + 12] + _tbuff[Puntatore + 13] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].IdBmpSet = _tbuff[Puntatore + 14];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].IdBmpUnset = _tbuff[Puntatore + 15];
              // As with buttons, bit 0 drives both Enabled and isPresente. The rest of the flag
              // byte is not read.
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 16], 0))
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].Flags.Enabled = 1;
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].isPresente = true;
              }
              else
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].Flags.Enabled = 0;
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Bitmap[bitmapIndex].isPresente = false;
              }
              
              Puntatore = Puntatore + 18;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.CustomLabelPrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 10 labels of 64 bytes make 640: a 50-byte text and 14 bytes of position, colour and
            // style.
            _tbuff = new byte[640];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int labelIndex = 0; labelIndex < 10; labelIndex++)
            {
              // This LeggiStringa call passes 50 as an extra argument, matching the 50-byte step
              // that follows.
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[labelIndex].Label, _tbuff, Puntatore, 50);
              Puntatore = Puntatore + 50;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[labelIndex].xPos = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[labelIndex].yPos = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              // Bytes 4–5 are skipped. Color is little-endian over bytes 6–9, so 33 22 11 00 gives
              // 0x00112233.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[labelIndex].Color = System.Convert.ToUInt32((((System.Convert.ToUInt32(_tbuff[Puntatore + 9])) * 256 + _tbuff[Puntatore + 8]) * 256 + _tbuff[Puntatore + 7]) * 256 + _tbuff[Puntatore + 6]);
              byte flag = 0;
              // Bits 0–1 form Font (0–3), and bit 2 sets both Stile.Enabled and isPresente. Bytes
              // 11–13 are not read.
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 10], 0))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 10], 1))
                flag = AnchiseFunction.SetBit(flag, 1, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[labelIndex].Stile.Font = flag;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 10], 2))
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[labelIndex].Stile.Enabled = 1;
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[labelIndex].isPresente = true;
              }
              else
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[labelIndex].Stile.Enabled = 0;
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Display[0].Label[labelIndex].isPresente = false;
              }
              
              Puntatore = Puntatore + 14;
            }

            i = i + Puntatore;
            Puntatore = 0;


            i = System.Convert.ToInt32(Comm.MappaRam.DialModulePrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // The 4027-byte dialer block is handed whole to BuffToStruct, which fills
            // DialerCompact. The two label tables read next are written after it, so they hold the
            // final label values whatever that call stored.
            _tbuff = new byte[4027];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            BuffToStruct(_tbuff, ref _Ram_Globale.LanCluster[cluster].Nodo[panel].DialerCompact);
            Puntatore += 4027;

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.ContactLabels - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 32 contact labels of 20 bytes each, 640 bytes in all, are read into NumTel[].Label.
            _tbuff = new byte[32 * 20];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int phoneNumber = 0; phoneNumber < 32; phoneNumber++)
            {
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].DialerCompact.NumTel[phoneNumber].Label, _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.DialActionLabels - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // Another 32 × 20 table, read into ActionLabel.
            _tbuff = new byte[32 * 20];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int dialerAction = 0; dialerAction < 32; dialerAction++)
            {
              LeggiStringa(ref _Ram_Globale.LanCluster[cluster].Nodo[panel].DialerCompact.ActionLabel[dialerAction], _tbuff, Puntatore);
              Puntatore = Puntatore + 20;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.FilterAcceptEvent - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 5 filters of 166 bytes make 830. Each holds 125 zone mask bytes (1000 bits, the size
            // of the zone table), 32 event mask bytes, 3 cluster mask bytes and 6 panel mask
            // bytes.
            _tbuff = new byte[830];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int filter = 0; filter < 5; filter++)
            {
              // The masks are copied byte by byte in that order, without expanding bits.
              for (int zoneByte = 0; zoneByte < 125; zoneByte++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[filter].MskZone[zoneByte] = _tbuff[Puntatore];
                Puntatore++;
              }

              for (int eventByte = 0; eventByte < 32; eventByte++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[filter].MskEvent[eventByte] = _tbuff[Puntatore];
                Puntatore++;
              }

              for (int clusterByte = 0; clusterByte < 3; clusterByte++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[filter].MskCluster[clusterByte] = _tbuff[Puntatore];
                Puntatore++;
              }

              for (int panelMaskByte = 0; panelMaskByte < 6; panelMaskByte++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].FilterAcceptEvent[filter].MskPanel[panelMaskByte] = _tbuff[Puntatore];
                Puntatore++;
              }
            }

            i = i + Puntatore;

            i = System.Convert.ToInt32(Comm.MappaRam.GuiStylePrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            i = i + 140;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.SnapShotInfo - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 1000 snapshot entries of 16 bytes make 16000.
            _tbuff = new byte[16000];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int snapshotIndex = 0; snapshotIndex < 1000; snapshotIndex++)
            {
              // The IP is little-endian as in the network section, first byte lowest: bytes 01 02
              // 03 04 give 0x04030201.
              uint ip = Convert.ToUInt32((Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(_tbuff[Puntatore + 3]) * 256) + _tbuff[Puntatore + 2]) * 256) + _tbuff[Puntatore + 1]) * 256) + _tbuff[Puntatore]));
              _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[snapshotIndex].IP = ip;
              Puntatore += 4;
              // After the 4-byte IP come the port and zone words, four single bytes at 4–7, and
              // camera and preset at 8–9. The 12-byte step skips bytes 10–11 and completes the
              // 16-byte entry.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[snapshotIndex].Port = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[snapshotIndex].Zone = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[snapshotIndex].Cluster = _tbuff[Puntatore + 4];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[snapshotIndex].Panel = _tbuff[Puntatore + 5];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[snapshotIndex].Block = _tbuff[Puntatore + 6];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[snapshotIndex].Point = _tbuff[Puntatore + 7];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[snapshotIndex].Camera = _tbuff[Puntatore + 8];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].SnapshotInfo[snapshotIndex].Preset = _tbuff[Puntatore + 9];
              Puntatore += 12;
            }

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.FaultDatePrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            _tbuff = new byte[4];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            // FaultDataPrg is a 4-byte little-endian value. The int OR is cast to uint, so a top
            // byte above 0x7F still gives the full unsigned value.
            _Ram_Globale.LanCluster[cluster].Nodo[panel].FaultDataPrg = (uint)(_tbuff[3] << 24 | _tbuff[2] << 16 | _tbuff[1] << 8 | _tbuff[0]);
            Puntatore += 4;

            i = i + Puntatore;
            Puntatore = 0;

            i = System.Convert.ToInt32(Comm.MappaRam.MimicPrg - Comm.MappaRam.LoopModulePrg);
            i = i + 2;
            // 64 mimic entries of 224 bytes make 14336: five 6-byte inputs (30), thirty-two 6-byte
            // outputs (192) and 2 buzzer bytes.
            _tbuff = new byte[14336];
            System.Array.Copy(bytes, i, _tbuff, 0, _tbuff.Length);
            for (int mimicIndex = 0; mimicIndex < 64; mimicIndex++)
            {
              for (int mimicInput = 0; mimicInput < 5; mimicInput++)
              {
                // Each input holds two 16-bit action ids, a function byte and the L2Required byte,
                // which is stored whole.
                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].MimicInputPrg[mimicInput].OnActionId = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].MimicInputPrg[mimicInput].OffActionId = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].MimicInputPrg[mimicInput].Function = _tbuff[Puntatore + 4];
                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].MimicInputPrg[mimicInput].Option.L2Required = _tbuff[Puntatore + 5];
                Puntatore += 6;
              }

              for (int mimicOutput = 0; mimicOutput < 32; mimicOutput++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].MimicOutput[mimicOutput].BmsRegister = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].MimicOutput[mimicOutput].Mask = (ushort)(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].MimicOutput[mimicOutput].BmsPanel = _tbuff[Puntatore + 4];
                byte outputFlag = 0;
                // Output option bits 0–2 keep their positions in BlinkIfFirst, IgnoreForBlink and
                // IgnoreForBuzzer. Bits 3–7 are not read.
                if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 0))
                  outputFlag = AnchiseFunction.SetBit(outputFlag, 0, true);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].MimicOutput[mimicOutput].Option.BlinkIfFirst = outputFlag;
                outputFlag = 0;
                if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 1))
                  outputFlag = AnchiseFunction.SetBit(outputFlag, 1, true);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].MimicOutput[mimicOutput].Option.IgnoreForBlink = outputFlag;
                outputFlag = 0;
                if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 5], 2))
                  outputFlag = AnchiseFunction.SetBit(outputFlag, 2, true);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].MimicOutput[mimicOutput].Option.IgnoreForBuzzer = outputFlag;
                Puntatore = Puntatore + 6;
              }

              // Buzzer bits 0–2 keep their positions in the same way. The second buzzer byte is
              // skipped by the 2-byte step.
              byte flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 0))
                flag = AnchiseFunction.SetBit(flag, 0, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].Buzzer.BeepInAlarm = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 1))
                flag = AnchiseFunction.SetBit(flag, 1, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].Buzzer.BeepInFault = flag;
              flag = 0;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 2))
                flag = AnchiseFunction.SetBit(flag, 2, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].MimicPrg[mimicIndex].Buzzer.BeepNewLedOn = flag;
              Puntatore += 2;
            }

            i = i + Puntatore;
            // The image area starts at a fixed file offset, 250934, or 252744 for version 3 files,
            // not at a map address.
            int start_img_init = 250934;
            if (Ver == 0x3)
              start_img_init = 252744;

            int j2 = 0;
            j2 = 0;
            // A file not longer than that offset has no image area. The whole step is skipped, and
            // Img[0] keeps whatever it held.
            if (bytes.Length > start_img_init)
            {
              Puntatore = 0;
              j2 = 0;
              _tbuff = new byte[800];
              System.Array.Copy(bytes, start_img_init, _tbuff, 0, _tbuff.Length);
              // 100 descriptors of 8 bytes make 800. Each holds a little-endian addr_inizio and
              // lenImg, and ext is set to bmp for every descriptor.
              for (int descriptorIndex = 0; descriptorIndex < 100; descriptorIndex++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[descriptorIndex].addr_inizio = System.Convert.ToUInt32(((System.Convert.ToUInt32(_tbuff[Puntatore + 3]) * 256 + _tbuff[Puntatore + 2]) * 256 + _tbuff[Puntatore + 1]) * 256) + _tbuff[Puntatore];
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[descriptorIndex].lenImg = System.Convert.ToUInt32(((System.Convert.ToUInt32(_tbuff[Puntatore + 7]) * 256 + _tbuff[Puntatore + 6]) * 256 + _tbuff[Puntatore + 5]) * 256) + _tbuff[Puntatore + 4];
                _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[descriptorIndex].ext = "bmp";
                Puntatore += 8;
              }

              // Image data starts right after the descriptor table, for example at 252744 + 800 =
              // 253544 for version 3. j2 follows the same position.
              Puntatore = start_img_init;
              j2 = start_img_init;
              Puntatore += 800;
              j2 += 800;

              // An exception while copying images, such as data ending before a stated length, is
              // caught here. Images already stored stay, while the failing entry and all later
              // ones are not assigned in this run; the import still goes on to the fixed blocks
              // and the success message.
              try
              {
                // Images are taken one after another from the cursor, not from addr_inizio. An
                // entry is copied only when lenImg is non-zero and differs from addr_inizio.
                // Otherwise its file is set to null and the cursor stays put, so the next image
                // starts where this one would have.
                for (int index = 0; index < 100; index++)
                {
                  uint len = 0;
                  if (_Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[index].lenImg != 0)
                  {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[index].lenImg != _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[index].addr_inizio)
                    {
                      // The buffer is sized to lenImg: a descriptor with lenImg 1200 copies 1200
                      // bytes and moves the cursor by 1200.
                      len = Convert.ToUInt32(_Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].Descrittore[index].lenImg);
                      _tbuff = new byte[len];
                    }
                  }

                  if (len != 0)
                  {
                    System.Array.Copy(bytes, Puntatore, _tbuff, 0, _tbuff.Length);
                    _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].File[index].file = new byte[_tbuff.Length];
                    _tbuff.CopyTo(_Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].File[index].file, 0);
                    Puntatore += _tbuff.Length;
                    j2 += _tbuff.Length;
                  }
                  else
                    _Ram_Globale.LanCluster[cluster].Nodo[panel].Img[0].File[index].file = null;
                }
              }
              catch (Exception)
              {
              }
            }

            // Only version 3 files get these fixed-offset blocks: DNS at 250934, cloud at 250938,
            // communication at 251226 and CCOM at 251270. Each start is the previous start plus
            // its buffer length (4, 288 and 44).
            if (Ver == 0x3)
            {
              // The DNS offset is the fixed 250934, ahead of the image area at 252744, so it does
              // not move with the image data.
              Puntatore = 250934;
              _tbuff = new byte[4];
              System.Array.Copy(bytes, Puntatore, _tbuff, 0, _tbuff.Length);
              Puntatore = 0;
              // MyDNS uses the little-endian address layout of the network section.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].MyDNS = System.Convert.ToInt32((Convert.ToByte(_tbuff[Puntatore + 3]) << 24 | Convert.ToByte(_tbuff[Puntatore + 2]) << 16 | Convert.ToByte(_tbuff[Puntatore + 1]) << 8 | Convert.ToByte(_tbuff[Puntatore])));

              Puntatore = 250938;
              _tbuff = new byte[288];
              System.Array.Copy(bytes, Puntatore, _tbuff, 0, _tbuff.Length);
              Puntatore = 0;
              // The 288-byte cloud block holds a 16-byte AES key, an enrolled byte, a flag byte,
              // 32 event bytes, 200 software bytes, 32 time-zone bytes, a 16-bit failure delay and
              // three single bytes. That makes 287 bytes read.
              for (int keyByte = 0; keyByte < 16; keyByte++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.AES_Key[keyByte] = _tbuff[Puntatore + keyByte];
              }

              _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Enrolled = 0x00;
              // Enrolled takes the whole byte 16 as stored, not a single bit.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Enrolled = _tbuff[Puntatore + 16];
              Puntatore += 17;

              // The four flags are cleared before SetBit so that bits from an earlier import do
              // not remain. Bit 0 gives Ethernet, bit 1 SIM, bit 2 GetTime and bit 3 BackupPorts,
              // each stored at bit 0 of its field.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Ethernet = 0x00;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.GetTime = 0x00;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.SIM = 0x00;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.BackupPorts = 0x00;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 0))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Ethernet = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.Ethernet, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 1))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.SIM = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.SIM, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 2))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.GetTime = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.GetTime, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore], 3))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.BackupPorts = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.Flags.BackupPorts, 0, true);
              Puntatore += 1;
              for (int cloudEvent = 0; cloudEvent < 32; cloudEvent++)
              {
                // The event, software and time-zone arrays are copied byte for byte from offsets
                // 18, 50 and 250.
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.EvtToCloud[cloudEvent] = _tbuff[Puntatore + cloudEvent];
              }

              Puntatore += 32;
              for (int softwareByte = 0; softwareByte < 200; softwareByte++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.SoftwareData[softwareByte] = _tbuff[Puntatore + softwareByte];
              }

              Puntatore += 200;
              for (int timeZoneByte = 0; timeZoneByte < 32; timeZoneByte++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.TimeZone[timeZoneByte] = _tbuff[Puntatore + timeZoneByte];
              }

              Puntatore += 32;

              // FailureDelay is the word at 282–283. KeepAliveTimeout, TimeArea and TimeRegion
              // follow at 284–286.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.FailureDelay = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              Puntatore += 2;

              _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.KeepAliveTimeout = _tbuff[Puntatore];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.TimeArea = _tbuff[Puntatore + 1];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CloudParametersPrgCOMPACT.TimeRegion = _tbuff[Puntatore + 2];

              // The communication block is read at a fixed offset with no j2 shift, like the DNS
              // and cloud blocks.
              Puntatore = 251226;
              _tbuff = new byte[44];
              System.Array.Copy(bytes, Puntatore, _tbuff, 0, _tbuff.Length);
              Puntatore = 0;

              // Four service bytes come first, then the evacuation target: a little-endian IP at
              // 4–7, the port at 8–9, and type and zone number at 10–11. The 10-byte step skips
              // two bytes and lands on the Espa444 data at offset 14.
              for (int service = 0; service < 4; service++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Service[service] = _tbuff[Puntatore + service];
              }

              Puntatore += 4;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Address.IP = System.Convert.ToUInt32(((uint)_tbuff[Puntatore + 3] << 24 | System.Convert.ToByte(_tbuff[Puntatore + 2]) << 16 | System.Convert.ToByte(_tbuff[Puntatore + 1]) << 8 | System.Convert.ToByte(_tbuff[Puntatore])));
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Port = (ushort)(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.Type = _tbuff[Puntatore + 6];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EvacPrg.ZoneNumber = _tbuff[Puntatore + 7];
              Puntatore += 10;

              // MyAddress and PagerAddress are one ASCII character each. ASCIIEncoding turns a
              // byte above 0x7F into a question mark.
              System.Text.ASCIIEncoding ascii = new ASCIIEncoding();
              string msg = ascii.GetString(_tbuff, Puntatore, 1);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.MyAddress = msg;
              msg = ascii.GetString(_tbuff, Puntatore + 1, 1);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.PagerAddress = msg;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.BitRate = System.Convert.ToByte(_tbuff[Puntatore + 2]);
              // Each single-bit setting is cleared to 0 first and set to 1 only when its bit is
              // set, so earlier values cannot remain. In the serial flag byte, bits 0–3 give
              // IsMaster, TBD, DataBit and Stop.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.IsMaster = 0x00;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 0))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.IsMaster = 0x01;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.TBD = 0x00;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 1))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.TBD = 0x01;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.DataBit = 0x00;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 2))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.DataBit = 0x01;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Stop = 0x00;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 3))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Stop = 0x01;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake = 0x00;
              // Bits 4–5 form the 2-bit HandShake and bits 6–7 form the 2-bit Parity.
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 4))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 5))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.HandShake, 1, true);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity = 0x00;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 6))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 3], 7))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Flag.Parity, 1, true);
              // In the option byte, bits 0–2 are single flags, bits 3–5 are not read and bits 6–7
              // form SupervisionType (0–3). 0xC1 gives AppendZoneLabel 1 and SupervisionType 3.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = 0x00;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 4], 0))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel = 0x01;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = 0x00;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 4], 1))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel = 0x01;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = 0x00;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 4], 2))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel = 0x01;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType = 0x00;
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 4], 6))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType, 0, true);
              if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 4], 7))
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Espa444.Option.SupervisionType, 1, true);
              Puntatore += 5;

              // The WWO and log services take three single bytes, covered by the 3-byte step.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.WWO_Prg.Dummy = System.Convert.ToByte(_tbuff[Puntatore]);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.LogService_Prg.Format = System.Convert.ToByte(_tbuff[Puntatore + 1]);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.LogService_Prg.Rts = System.Convert.ToByte(_tbuff[Puntatore + 2]);
              Puntatore += 3;

              // The address mask is a 16-bit word. Two further bytes are skipped before the
              // Ethernet settings at offset 26.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.Smart485InPrg.AddressMask = (ushort)(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
              Puntatore += 2;
              Puntatore += 2;

              // Ethernet ip, netmask, gateway and dns are little-endian 32-bit values at offsets
              // 26, 30, 34 and 38 of the block. Each is computed as ((b3 × 256 + b2) × 256 + b1) ×
              // 256 + b0.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.ip = System.Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(_tbuff[Puntatore + 3]) * 256) + _tbuff[Puntatore + 2]) * 256) + _tbuff[Puntatore + 1]) * 256) + _tbuff[Puntatore];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.netmask = System.Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(_tbuff[Puntatore + 7]) * 256) + _tbuff[Puntatore + 6]) * 256) + _tbuff[Puntatore + 5]) * 256) + _tbuff[Puntatore + 4];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.gateway = System.Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(_tbuff[Puntatore + 11]) * 256) + _tbuff[Puntatore + 10]) * 256) + _tbuff[Puntatore + 9]) * 256) + _tbuff[Puntatore + 8];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.dns = System.Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(_tbuff[Puntatore + 15]) * 256) + _tbuff[Puntatore + 14]) * 256) + _tbuff[Puntatore + 13]) * 256) + _tbuff[Puntatore + 12];
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.com_port = System.Convert.ToUInt16(_tbuff[Puntatore + 16] + _tbuff[Puntatore + 17] * 256);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.ComServices.EthernetPrg.web_port = System.Convert.ToUInt16(_tbuff[Puntatore + 18] + _tbuff[Puntatore + 19] * 256);

              // The 1332-byte CCOM block holds a presence byte and a second byte, 256 four-byte
              // evacuation-zone entries (1024) and 15 twenty-byte Smart485 entries (300). That
              // makes 1326 bytes read in all.
              Puntatore = 251270;
              _tbuff = new byte[1332];
              System.Array.Copy(bytes, Puntatore, _tbuff, 0, _tbuff.Length);
              Puntatore = 0;
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.Presence = System.Convert.ToByte(_tbuff[Puntatore]);
              _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.Dummy = System.Convert.ToByte(_tbuff[Puntatore + 1]);
              Puntatore += 2;
              for (int evacZone = 0; evacZone < 256; evacZone++)
              {
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[evacZone].EvacGroups = System.Convert.ToUInt16(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
                byte flag = 0;
                // The message byte holds four 2-bit fields, low pair first: 0xE4 gives MsgForStdby
                // 0, MsgForAlert 1, MsgForPreActive 2 and MsgForActive 3. Byte 3 is stored whole
                // in Silenceble.
                if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 2], 0))
                  flag = AnchiseFunction.SetBit(flag, 0, true);
                if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 2], 1))
                  flag = AnchiseFunction.SetBit(flag, 1, true);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[evacZone].Message.MsgForStdby = flag;
                flag = 0;
                if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 2], 2))
                  flag = AnchiseFunction.SetBit(flag, 0, true);
                if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 2], 3))
                  flag = AnchiseFunction.SetBit(flag, 1, true);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[evacZone].Message.MsgForAlert = flag;
                flag = 0;
                if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 2], 4))
                  flag = AnchiseFunction.SetBit(flag, 0, true);
                if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 2], 5))
                  flag = AnchiseFunction.SetBit(flag, 1, true);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[evacZone].Message.MsgForPreActive = flag;
                flag = 0;
                if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 2], 6))
                  flag = AnchiseFunction.SetBit(flag, 0, true);
                if (AnchiseFunction.IsBitSet(_tbuff[Puntatore + 2], 7))
                  flag = AnchiseFunction.SetBit(flag, 1, true);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[evacZone].Message.MsgForActive = flag;
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[evacZone].Flag.Silenceble = System.Convert.ToByte(_tbuff[Puntatore + 3]);
                Puntatore += 4;
              }

              for (int smartIn = 0; smartIn < 15; smartIn++)
              {
                // Each input holds ten little-endian group words, in file order from
                // SilenceInGroups to ResetOutGroups, 20 bytes in all.
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[smartIn].SilenceInGroups = System.Convert.ToUInt16(_tbuff[Puntatore] + _tbuff[Puntatore + 1] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[smartIn].OffDIalerInGroups = System.Convert.ToUInt16(_tbuff[Puntatore + 2] + _tbuff[Puntatore + 3] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[smartIn].ResetInGroups = System.Convert.ToUInt16(_tbuff[Puntatore + 4] + _tbuff[Puntatore + 5] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[smartIn].TestDialerInGroups = System.Convert.ToUInt16(_tbuff[Puntatore + 6] + _tbuff[Puntatore + 7] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[smartIn].ExtinguishmentOutGroups = System.Convert.ToUInt16(_tbuff[Puntatore + 8] + _tbuff[Puntatore + 9] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[smartIn].SilenceOutGroups = System.Convert.ToUInt16(_tbuff[Puntatore + 10] + _tbuff[Puntatore + 11] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[smartIn].OffDialerOutGroups = System.Convert.ToUInt16(_tbuff[Puntatore + 12] + _tbuff[Puntatore + 13] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[smartIn].DialerOnOutGroups = System.Convert.ToUInt16(_tbuff[Puntatore + 14] + _tbuff[Puntatore + 15] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[smartIn].FaultOutGroups = System.Convert.ToUInt16(_tbuff[Puntatore + 16] + _tbuff[Puntatore + 17] * 256);
                _Ram_Globale.LanCluster[cluster].Nodo[panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[smartIn].ResetOutGroups = System.Convert.ToUInt16(_tbuff[Puntatore + 18] + _tbuff[Puntatore + 19] * 256);
                Puntatore += 20;
              }

              // The checksum is located through the map, like the DNS block not moved by the
              // image data.
              Puntatore = System.Convert.ToInt32(Comm.MappaRam.Checksum - Comm.MappaRam.LoopModulePrg);
              Puntatore = Puntatore + 2;
              _tbuff = new byte[4];
              System.Array.Copy(bytes, Puntatore, _tbuff, 0, _tbuff.Length);
              Puntatore = 0;
              // The checksum is big-endian: bytes 12 34 56 78 give 0x12345678, the reverse of the
              // little-endian order used for most fields.
              _Ram_Globale.LanCluster[cluster].Nodo[panel].Checksum = System.Convert.ToUInt32((((System.Convert.ToUInt32(_tbuff[Puntatore])) * 256 + _tbuff[Puntatore + 1]) * 256 + _tbuff[Puntatore + 2]) * 256 + _tbuff[Puntatore + 3]);
            }
          }

          // Reached once a non-empty file name was chosen and no exception escaped the steps
          // above.
          MessageBox.Show("Importazione da file eseguita con successo!");
        }
      }
      catch (Exception ex)
      {
        // Sections decoded before the failure are not rolled back, so _Ram_Globale can hold a mix
        // of new values and values from before the import.
        MessageBox.Show("Importazione da file non riuscita: " + ex.Message);
      }
    }
  }
}
