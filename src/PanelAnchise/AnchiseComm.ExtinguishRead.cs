/*
 * Reads extinguishing-module configuration from a fire panel and decodes it into the shared RAM
 * image passed by reference. For each module index in the requested range it gets a raw block,
 * either from the panel through LeggiPacketStruct or from the already-filled LongBuffer, and
 * unpacks it field by field at fixed byte offsets. PRAESIDIA and PRAESIDIA-ULTRA panels use a
 * 1052-byte layout stored per module in Extinguish[i]. Other models use a 152-byte layout written
 * into the single ExtinguishCompact structure. Before the loop it sets the channel's Panel, and
 * Cluster when asked, so the reads go to the right node.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PanelAnchise;
#pragma warning disable S3776
#pragma warning disable S6605
#pragma warning disable S125
#pragma warning disable S109
#pragma warning disable S4457

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region Leggi Estinzione
        /// <summary>
        /// Returns true when every module in the range is read and decoded. It returns false as
        /// soon as one read comes back short or any exception is caught. FromPanel is the first
        /// module index and HowManyPanel the count, with 0 read as 1 and 255 meaning every module
        /// up to the end of the Extinguish array. Modules decoded before a failure keep their new
        /// values in _SP_RAM.
        /// </summary>
        public bool LeggiEstinzione(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 32, Cluster, Panel, _SP_RAM, 0);
                bool myValue = true;
                bool SoloUno = HowManyPanel != 0;
                // A zero count is turned into 1, so the call reads just the module at FromPanel.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                // The buffer size must equal the layout decoded below, because a read shorter than
                // y.Length is treated as a failure. A "PRAESIDIA" model keeps 1052.
                // "PRAESIDIA-ULTRA" is first set to 152 by the test above, then back to 1052. Any
                // other model stays at 152.
                byte[] y = new byte[1052];
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA") y = new byte[152];
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") y = new byte[1052];
                ASCIIEncoding aSCIIEncoding = new ASCIIEncoding();
                int to = 0;
                // Through the gateway the channel's Panel becomes the node's Hornet address;
                // otherwise it is 0.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // A HowManyPanel of 255 means "to the end" and sets the bound to the module array length.
                if (HowManyPanel == 255)
                {
                    to = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish.Length;
                }
                else
                {
                    // The sum is truncated to a byte. With FromPanel 3 and HowManyPanel 2, to is 5
                    // and modules 3 and 4 are read. With 250 and 10, to wraps to 4, the loop does
                    // not run and the method returns true.
                    to = (byte)(FromPanel + HowManyPanel);
                }

                uint offsetRam = 0;
                int dimRicevuti = 0;
                int offBuffer = 0;
                // Without this flag the channel keeps whatever cluster it was last set to.
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                for (int i = FromPanel; i < to; i++)
                {
                    offBuffer = 0;
                    // Each module sits at a fixed stride in the panel's memory map. For i = 2 the
                    // read starts at ExtinguishModulePrg + 2 * EXTINGUISHMODULESTRUCT_SIZE.
                    offsetRam = (uint)(MappaRam.ExtinguishModulePrg + (i * AnchiseGeneral.EXTINGUISHMODULESTRUCT_SIZE));
                    // A one-element LongBuffer means there is no bulk copy, so each module is
                    // fetched from the panel with the packet size and serial/IP timeouts from
                    // _SP_RAM.
                    if (LongBuffer.Length == 1)
                    {
                        dimRicevuti = LeggiPacketStruct(ref y, offsetRam, Convert.ToUInt16(y.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // LongBuffer is indexed from the LoopModulePrg address, so the extinguish
                        // area starts at the difference of the two map addresses. Modules are then
                        // taken back to back with a stride of y.Length. For a PRAESIDIA panel,
                        // module 1 starts at offset + 1052.
                        UInt32 offset = MappaRam.ExtinguishModulePrg - MappaRam.LoopModulePrg;
                        Array.Copy(LongBuffer, offset + (i * y.Length), y, 0, y.Length);
                        dimRicevuti = y.Length;
                    }
                    // Only a full block is decoded. A short read aborts the whole call with false.
                    if (!(dimRicevuti < y.Length))
                    {
                        // The full layout fills exactly 1052 bytes: 8 header, 20 label, 38
                        // panel-only, 40 zones, 60 points, 40 outputs, 18 inputs, 16 patterns, 10
                        // timers and 800 point-to-zone entries. That makes 1050, followed by the
                        // flag byte and the test count.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            //EstinzioneBoardCfgingMant_t
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].BoardCfg.SerialNumber = Convert.ToUInt32((((Convert.ToUInt32(y[offBuffer]) * 256 + y[offBuffer + 1]) * 256 + y[offBuffer + 2]) * 256)) + y[offBuffer + 3];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled = y[offBuffer + 6];
                            offBuffer += 8;
                            // The label occupies 20 bytes starting at offset 8 of the block.
                            LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].Label, y, offBuffer);
                            offBuffer += 20;

                            // Group/level pairs take 4 bytes each: a little-endian 16-bit group, a
                            // level byte, and one byte that is skipped. Bytes 0x34, 0x12 give
                            // group 0x1234 = 4660.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByExt = (UInt16)(y[offBuffer + 0] + (y[offBuffer + 1] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByExt = y[offBuffer + 2];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByPreExt = (UInt16)(y[offBuffer + 4] + (y[offBuffer + 5] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByPreExt = y[offBuffer + 6];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByAutoExt = (UInt16)(y[offBuffer + 8] + (y[offBuffer + 9] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByAutoExt = y[offBuffer + 10];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByManualExt = (UInt16)(y[offBuffer + 12] + (y[offBuffer + 13] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByManualExt = y[offBuffer + 14];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByManualStop = (UInt16)(y[offBuffer + 16] + (y[offBuffer + 17] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByManualStop = y[offBuffer + 18];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByExternalStop = (UInt16)(y[offBuffer + 20] + (y[offBuffer + 21] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByExternalStop = y[offBuffer + 22];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByFault = (UInt16)(y[offBuffer + 24] + (y[offBuffer + 25] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByFault = y[offBuffer + 26];

                            // Five little-endian 16-bit words follow at offsets 28 to 37, closing
                            // the 38-byte panel-only section.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupToExt = (UInt16)(y[offBuffer + 28] + (y[offBuffer + 29] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnExt = (UInt16)(y[offBuffer + 30] + (y[offBuffer + 31] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnPreExt = (UInt16)(y[offBuffer + 32] + (y[offBuffer + 33] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnAutoExt = (UInt16)(y[offBuffer + 34] + (y[offBuffer + 35] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnManualExt = (UInt16)(y[offBuffer + 36] + (y[offBuffer + 37] * 256));
                            offBuffer += 38;

                            // Ten zone entries of 4 bytes: a 16-bit zone, a count byte, and one
                            // byte that is not read.
                            for (int ind = 0; ind < 10; ind++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelModule.ZoneToExt[ind].Zona = (ushort)(y[offBuffer + 0] + (y[offBuffer + 1] * 256));
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelModule.ZoneToExt[ind].Number = y[offBuffer + 2];
                                offBuffer += 4;
                            }

                            // Twenty packed 3-byte entries with block, point and function and no
                            // padding, 60 bytes in all.
                            for (int ind = 0; ind < 20; ind++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelModule.PointToExt[ind].Block = y[offBuffer + 0];
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelModule.PointToExt[ind].Point = y[offBuffer + 1];
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelModule.PointToExt[ind].Function = y[offBuffer + 2];
                                offBuffer += 3;
                            }
                            // Four output entries of 10 bytes each: open and short thresholds,
                            // delay and endurance as 16-bit little-endian values, then a parameter
                            // byte.
                            for (int ind = 0; ind < 4; ind++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[ind].Threshold.Open = (ushort)(y[offBuffer + 0] + (y[offBuffer + 1] * 256));
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[ind].Threshold.Short = (ushort)(y[offBuffer + 2] + (y[offBuffer + 3] * 256));
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[ind].Delay = (ushort)(y[offBuffer + 4] + (y[offBuffer + 5] * 256));
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[ind].Endurance = (ushort)(y[offBuffer + 6] + (y[offBuffer + 7] * 256));
                                // Each bit is set or cleared to match the panel byte. Byte 9
                                // of each 10-byte entry is not decoded.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[ind].Parameters.NoSupervision = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[ind].Parameters.NoSupervision, 0, AnchiseFunction.IsBitSet(y[offBuffer + 8], 0));
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[ind].Parameters.Inverted = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[ind].Parameters.Inverted, 1, AnchiseFunction.IsBitSet(y[offBuffer + 8], 1));
                                offBuffer += 10;
                            }
                            // Three input entries of 6 bytes, each holding three 16-bit
                            // little-endian thresholds.
                            for (int ind = 0; ind < 3; ind++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtIn[ind].Open = (ushort)(y[offBuffer + 0] + (y[offBuffer + 1] * 256));
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtIn[ind].Alarm = (ushort)(y[offBuffer + 2] + (y[offBuffer + 3] * 256));
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtIn[ind].Short = (ushort)(y[offBuffer + 4] + (y[offBuffer + 5] * 256));
                                offBuffer += 6;
                            }
                            // Four pattern entries of 4 bytes: a 16-bit pattern, a length byte,
                            // and one unread byte.
                            for (int ind = 0; ind < 4; ind++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.OutPattern[ind].NacPattern = (ushort)(y[offBuffer + 0] + (y[offBuffer + 1] * 256));
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.OutPattern[ind].Length = y[offBuffer + 2];
                                offBuffer += 4;
                            }
                            // Five 16-bit little-endian timers, 10 bytes, ending at offset 250
                            // before the point-to-zone table.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.AutoPreExtinguishTime = (UInt16)(y[offBuffer + 0] + (y[offBuffer + 1] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.ManualPreExtinguishTime = (UInt16)(y[offBuffer + 2] + (y[offBuffer + 3] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.ValveTime = (UInt16)(y[offBuffer + 4] + (y[offBuffer + 5] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.AfterExtWaitTime = (UInt16)(y[offBuffer + 6] + (y[offBuffer + 7] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.AfterCheckWaitTime = (UInt16)(y[offBuffer + 8] + (y[offBuffer + 9] * 256));
                            offBuffer += 10;


                            // Two hundred 4-byte entries of block, point and a 16-bit zone, 800
                            // bytes. The offset then reaches 1050.
                            for (int ind = 0; ind < 200; ind++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PointToZoneExt[ind].Block = y[offBuffer + 0];
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PointToZoneExt[ind].Point = y[offBuffer + 1];
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PointToZoneExt[ind].Zona = (ushort)(y[offBuffer + 2] + (y[offBuffer + 3] * 256));
                                offBuffer += 4;
                            }

                            // Each flag field is rebuilt from zero, so earlier values in _SP_RAM
                            // are discarded. The chosen bits of the shared byte are moved down to
                            // start at bit 0.
                            byte ValoreFlag = 0;
                            if (AnchiseFunction.IsBitSet(y[offBuffer], 0)) ValoreFlag = AnchiseFunction.SetBit(ValoreFlag, 0, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.Flag.PressostateAsFlowswitch = ValoreFlag;

                            ValoreFlag = 0;
                            if (AnchiseFunction.IsBitSet(y[offBuffer], 1)) ValoreFlag = AnchiseFunction.SetBit(ValoreFlag, 0, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.Flag.UseConfirm = ValoreFlag;

                            // LocalStopMode takes bits 2 and 3 into bits 0 and 1, giving 0 to 3. A
                            // flag byte of 0x0C yields 3.
                            ValoreFlag = 0;
                            if (AnchiseFunction.IsBitSet(y[offBuffer], 2)) ValoreFlag = AnchiseFunction.SetBit(ValoreFlag, 0, true);
                            if (AnchiseFunction.IsBitSet(y[offBuffer], 3)) ValoreFlag = AnchiseFunction.SetBit(ValoreFlag, 1, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.Flag.LocalStopMode = ValoreFlag;

                            ValoreFlag = 0;
                            if (AnchiseFunction.IsBitSet(y[offBuffer], 4)) ValoreFlag = AnchiseFunction.SetBit(ValoreFlag, 0, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.Flag.PressostateInputNC = ValoreFlag;

                            ValoreFlag = 0;
                            if (AnchiseFunction.IsBitSet(y[offBuffer], 5)) ValoreFlag = AnchiseFunction.SetBit(ValoreFlag, 0, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.Flag.StopExtInputNC = ValoreFlag;
                            // The byte after the flags, at offset 1051, is the last byte of the
                            // 1052-byte block.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.MissingConfirmationTests = y[offBuffer + 1];

                        }
                        else
                        {
                            //EstinzionePanelOnlySetting_t
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExt = (UInt16)(y[offBuffer + 0] + (y[offBuffer + 1] * 256));
                            // The compact layout has no header or label, so the panel-only section
                            // starts at byte 0 with the same 38-byte arrangement. Every loop pass
                            // writes the same ExtinguishCompact, so after a multi-module range it
                            // holds the last module read.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExt = y[offBuffer + 2];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByPreExt = (UInt16)(y[offBuffer + 4] + (y[offBuffer + 5] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByPreExt = y[offBuffer + 6];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByAutoExt = (UInt16)(y[offBuffer + 8] + (y[offBuffer + 9] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByAutoExt = y[offBuffer + 10];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualExt = (UInt16)(y[offBuffer + 12] + (y[offBuffer + 13] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualExt = y[offBuffer + 14];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualStop = (UInt16)(y[offBuffer + 16] + (y[offBuffer + 17] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualStop = y[offBuffer + 18];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExternalStop = (UInt16)(y[offBuffer + 20] + (y[offBuffer + 21] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExternalStop = y[offBuffer + 22];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByFault = (UInt16)(y[offBuffer + 24] + (y[offBuffer + 25] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByFault = y[offBuffer + 26];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupToExt = (UInt16)(y[offBuffer + 28] + (y[offBuffer + 29] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnExt = (UInt16)(y[offBuffer + 30] + (y[offBuffer + 31] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnPreExt = (UInt16)(y[offBuffer + 32] + (y[offBuffer + 33] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt = (UInt16)(y[offBuffer + 34] + (y[offBuffer + 35] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnManualExt = (UInt16)(y[offBuffer + 36] + (y[offBuffer + 37] * 256));
                            offBuffer += 38;


                            //EstinzionePanelModuleSetting_t
                            for (int ind = 0; ind < 10; ind++)
                            {
                                // Same 4-byte zone entries as the full layout, 40 bytes, offset
                                // going from 38 to 78.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZoneToExt[ind].Zona = (ushort)(y[offBuffer + 0] + (y[offBuffer + 1] * 256));
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZoneToExt[ind].Number = y[offBuffer + 2];
                                offBuffer += 4;
                            }

                            //StatConfig19Point_t
                            for (int ind = 0; ind < 20; ind++)
                            {
                                // Twenty 3-byte point entries, 60 bytes, offset going from 78 to
                                // 138.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[ind].Block = y[offBuffer + 0];
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[ind].Point = y[offBuffer + 1];
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[ind].Function = y[offBuffer + 2];
                                offBuffer += 3;
                            }

                            //EstinzioneModuleOnlySetting_t
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime = (UInt16)(y[offBuffer + 0] + (y[offBuffer + 1] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime = (UInt16)(y[offBuffer + 2] + (y[offBuffer + 3] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ValveTime = (UInt16)(y[offBuffer + 4] + (y[offBuffer + 5] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime = (UInt16)(y[offBuffer + 6] + (y[offBuffer + 7] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime = (UInt16)(y[offBuffer + 8] + (y[offBuffer + 9] * 256));
                            offBuffer += 10;


                            // Only bit 0 of the flag byte at offset 148 is decoded here, as
                            // UseConfirm.
                            byte ValoreFlag = 0;
                            if (AnchiseFunction.IsBitSet(y[offBuffer], 0)) ValoreFlag = AnchiseFunction.SetBit(ValoreFlag, 0, true);

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.Flag.UseConfirm = ValoreFlag;

                            // The test count sits at offset 149, so the compact decode reads 150
                            // of the 152 bytes.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.MissingConfirmationTests = y[offBuffer + 1];
                        }


                    }
                    else
                    {
                        // A short read stops the loop. Modules decoded before it stay updated in
                        // _SP_RAM.
                        return false;
                    }
                }

                // Reached after every index from FromPanel up to to was read in full, or at once
                // when that range is empty.
                return myValue;
            }
            catch (Exception ex_errore)
            {
                // Any exception, such as an index past the end of Extinguish or LongBuffer, is
                // shown to the user in a message box and turned into false. It is not rethrown.
                MessageBox.Show(ex_errore.Message);
                return false;
            }
        }
        #endregion
    }
}
