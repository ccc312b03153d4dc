/*
 * Serializes the extinguishing-module configuration of one panel node, held in the in-memory RAM
 * image, into fixed-size binary records. It writes one record per module index to consecutive
 * slots of the panel's memory map. PRAESIDIA and PRAESIDIA-ULTRA nodes get a 1052-byte record
 * built from the per-module Extinguish array, while every other model gets a 152-byte record built
 * from the node's single ExtinguishCompact structure. Multi-byte numbers are laid out low byte
 * first, and flag bytes are built bit by bit into a buffer that is zeroed before each record. The
 * method sets the shared _myCanale cluster and panel values before the loop and leaves them
 * changed afterwards, and its result is the combined outcome of every packet write, with any
 * exception turned into a message box and false.
 */
using PanelAnchise.Properties;
using System;
using System.Collections.Concurrent;
using System.DirectoryServices;
using System.Text;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    /* =========================================================================  
    // CLASSE GESTIONE COMUNICAZIONE CON ANCHISE
    // =========================================================================        */

    public partial class AnchiseComm
    {
        /// <summary>
        /// Writes module records from i = FromPanel up to, but not including, an end index derived
        /// from HowManyPanel, and the record for index i lands at MappaRam.ExtinguishModulePrg + i
        /// * EXTINGUISHMODULESTRUCT_SIZE. A HowManyPanel of 0 is treated as 1, and 255 means every
        /// module from FromPanel to the end of the node's Extinguish array. One failed write makes
        /// the result false, but later modules are still written.
        /// </summary>
        public bool ScriviEstinzione(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // ok starts true and is ANDed with each write's result, so once it turns false it
                // stays false.
                bool ok = true;
                uint index;
                int i;

                // AssegnaLabel runs once for the target cluster and panel, before the buffer is
                // sized and before any record is written.
                AssegnaLabel(1, 32, Cluster, Panel, _SP_RAM, 0);

                bool HowManyPanelSetted = HowManyPanel != 0;
                // A count of zero still writes one module, so with FromPanel 4 and HowManyPanel 0
                // only record 4 is sent.
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;

                // The buffer size must equal the record layout built below: 1052 bytes for the
                // full PRAESIDIA layout and 152 for the compact one. The length sent by the packet
                // write is taken from this array, so a mismatch would change how many bytes go
                // out.
                byte[] _TempStr = new byte[1052];
                // The model comparison is exact, and any model other than the two PRAESIDIA names
                // gets the 152-byte size here and the compact branch in the loop.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA") _TempStr = new byte[152];
                // PRAESIDIA-ULTRA must be set back to the full size because the test above exempts
                // only plain PRAESIDIA.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") _TempStr = new byte[1052];

                ASCIIEncoding asciiEncoding = new ASCIIEncoding();

                int HowManyDevice = 0;

                // When routed through a Hornet gateway, the channel's panel field carries the
                // gateway address stored on this node, otherwise it is zero. These assignments are
                // made once, before any record is written, and are not restored afterwards.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // The value 255 means the range runs to the end of the module array, starting at FromPanel.
                if (HowManyPanel == 255)
                {
                    // Extinguish.Length is an exclusive end, so with a 16-element array and
                    // FromPanel 10 the loop writes indexes 10 through 15.
                    HowManyDevice = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish.Length;
                }
                else
                {
                    // The end is exclusive: FromPanel 2 and HowManyPanel 3 give an end of 5, so
                    // records 2, 3 and 4 are written.
                    HowManyDevice = (byte)(FromPanel + HowManyPanel);
                }

                // sottiondex is the write offset inside the current record, and each section
                // advances it by that section's fixed size so the next section starts at the right
                // byte.
                int sottiondex = 0;
                // The channel's cluster is switched to the target cluster only when requested;
                // otherwise it keeps whatever value it already had.
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                // If FromPanel is not below the end index the body never runs and the method
                // returns true without writing anything.
                for (i = FromPanel; i < HowManyDevice; i++)
                {
                    sottiondex = 0;
                    // Zeroing is required because flag bytes are built only by turning bits on and
                    // the padding bytes between fields are never written. Without it, values from
                    // the previous module would carry into this record.
                    Array.Clear(_TempStr, 0, _TempStr.Length);

                    // Full layout in byte offsets: 0 serial number, 6 enrolled flag, 8 label, 28
                    // panel-only groups and actions, 66 zones, 106 points, 166 outputs, 206
                    // inputs, 224 output patterns, 240 timers, 250 related points, 1050 flag bits
                    // and 1051 missing-confirmation count, exactly filling the 1052-byte buffer.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        byte[] SerialNumberAddr = new byte[4];
                        // The serial number is converted to four bytes by AddressUiToByte and
                        // copied unchanged to offsets 0 through 3, and offsets 4, 5 and 7 stay
                        // zero.
                        AnchiseFunction.AddressUiToByte(ref SerialNumberAddr, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].BoardCfg.SerialNumber);
                        for (byte zero = 0; zero < SerialNumberAddr.Length; zero++) _TempStr[zero] = SerialNumberAddr[zero];

                        // sottiondex is still 0 here, so the enrolled flag goes to offset 6 and
                        // the header ends at offset 8.
                        _TempStr[sottiondex + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled;
                        sottiondex += 8;

                        // The label occupies a fixed 20-byte field from offset 8 to 27, and the
                        // offset advances by 20 whatever the label's length.
                        ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].Label, ref _TempStr, sottiondex);
                        sottiondex += 20;

                        // Each 16-bit group number is split low byte then high byte, so group 300
                        // becomes 44 and 1. Seven group and level triples follow at 4-byte steps,
                        // each with one zero byte after the level.
                        _TempStr[sottiondex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByExt % 256);
                        _TempStr[sottiondex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByExt / 256);
                        _TempStr[sottiondex + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByExt;

                        _TempStr[sottiondex + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByPreExt % 256);
                        _TempStr[sottiondex + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByPreExt / 256);
                        _TempStr[sottiondex + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByPreExt;

                        _TempStr[sottiondex + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByAutoExt % 256);
                        _TempStr[sottiondex + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByAutoExt / 256);
                        _TempStr[sottiondex + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByAutoExt;

                        _TempStr[sottiondex + 12] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByManualExt % 256);
                        _TempStr[sottiondex + 13] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByManualExt / 256);
                        _TempStr[sottiondex + 14] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByManualExt;

                        _TempStr[sottiondex + 16] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByManualStop % 256);
                        _TempStr[sottiondex + 17] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByManualStop / 256);
                        _TempStr[sottiondex + 18] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByManualStop;

                        _TempStr[sottiondex + 20] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByExternalStop % 256);
                        _TempStr[sottiondex + 21] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByExternalStop / 256);
                        _TempStr[sottiondex + 22] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByExternalStop;

                        _TempStr[sottiondex + 24] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByFault % 256);
                        _TempStr[sottiondex + 25] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupByFault / 256);
                        _TempStr[sottiondex + 26] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.LevelByFault;

                        // From +28 the fields are bare 16-bit words with no level or padding: the
                        // group to extinguish, then four action words at +30, +32, +34 and +36.
                        _TempStr[sottiondex + 28] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupToExt % 256);
                        _TempStr[sottiondex + 29] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.GroupToExt / 256);

                        _TempStr[sottiondex + 30] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnExt % 256);
                        _TempStr[sottiondex + 31] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnExt / 256);

                        _TempStr[sottiondex + 32] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnPreExt % 256);
                        _TempStr[sottiondex + 33] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnPreExt / 256);

                        _TempStr[sottiondex + 34] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnAutoExt % 256);
                        _TempStr[sottiondex + 35] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnAutoExt / 256);

                        _TempStr[sottiondex + 36] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnManualExt % 256);
                        _TempStr[sottiondex + 37] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelOnly.ActionOnManualExt / 256);

                        // The panel-only block is 38 bytes, so the offset moves from 28 to 66.
                        sottiondex += 38;

                        // Ten zone entries of 4 bytes each (16-bit zone, one count byte, one zero
                        // pad) take offsets 66 to 105.
                        for (int zone_num = 0; zone_num < 10; zone_num++)
                        {
                            _TempStr[sottiondex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelModule.ZoneToExt[zone_num].Zona % 256);
                            _TempStr[sottiondex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelModule.ZoneToExt[zone_num].Zona / 256);
                            _TempStr[sottiondex + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelModule.ZoneToExt[zone_num].Number;
                            sottiondex += 4;
                        }

                        // Twenty point entries of 3 bytes (block, point, function) are packed
                        // without padding at offsets 106 to 165.
                        for (int point_num = 0; point_num < 20; point_num++)
                        {
                            _TempStr[sottiondex] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelModule.PointToExt[point_num].Block;
                            _TempStr[sottiondex + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelModule.PointToExt[point_num].Point;
                            _TempStr[sottiondex + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].PanelModule.PointToExt[point_num].Function;
                            sottiondex += 3;
                        }

                        // Four output entries of 10 bytes each cover offsets 166 to 205: open and
                        // short thresholds, delay and endurance as 16-bit words at +0 to +7, a
                        // flag byte at +8 and a zero pad at +9.
                        for (int out_num = 0; out_num < 4; out_num++)
                        {
                            _TempStr[sottiondex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[out_num].Threshold.Open % 256);
                            _TempStr[sottiondex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[out_num].Threshold.Open / 256);
                            _TempStr[sottiondex + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[out_num].Threshold.Short % 256);
                            _TempStr[sottiondex + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[out_num].Threshold.Short / 256);
                            _TempStr[sottiondex + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[out_num].Delay % 256);
                            _TempStr[sottiondex + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[out_num].Delay / 256);
                            _TempStr[sottiondex + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[out_num].Endurance % 256);
                            _TempStr[sottiondex + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[out_num].Endurance / 256);

                            // Bit 0 of the output flag byte mirrors bit 0 of NoSupervision, and
                            // bit 1 mirrors bit 1 of Inverted. Bits that test clear stay zero
                            // because the buffer was cleared.
                            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[out_num].Parameters.NoSupervision, 0)) _TempStr[sottiondex + 8] = AnchiseFunction.SetBit(_TempStr[sottiondex + 8], 0, true);
                            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtOut[out_num].Parameters.Inverted, 1)) _TempStr[sottiondex + 8] = AnchiseFunction.SetBit(_TempStr[sottiondex + 8], 1, true);

                            sottiondex += 10;
                        }

                        // Three input entries of 6 bytes, each holding open, alarm and short
                        // values as 16-bit words, fill offsets 206 to 223.
                        for (int in_num = 0; in_num < 3; in_num++)
                        {
                            _TempStr[sottiondex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtIn[in_num].Open % 256);
                            _TempStr[sottiondex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtIn[in_num].Open / 256);
                            _TempStr[sottiondex + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtIn[in_num].Alarm % 256);
                            _TempStr[sottiondex + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtIn[in_num].Alarm / 256);
                            _TempStr[sottiondex + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtIn[in_num].Short % 256);
                            _TempStr[sottiondex + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PrgExtIn[in_num].Short / 256);

                            sottiondex += 6;
                        }
                        // Four output-pattern entries of 4 bytes (16-bit pattern, one length byte,
                        // one zero pad) fill offsets 224 to 239.
                        for (int nac_num = 0; nac_num < 4; nac_num++)
                        {
                            _TempStr[sottiondex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.OutPattern[nac_num].NacPattern % 256);
                            _TempStr[sottiondex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.OutPattern[nac_num].NacPattern / 256);
                            _TempStr[sottiondex + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.OutPattern[nac_num].Length;
                            sottiondex += 4;
                        }

                        // Five 16-bit timers follow in fixed order at offsets 240 to 249: auto
                        // pre-extinguish, manual pre-extinguish, valve, after-extinguish wait and
                        // after-check wait.
                        _TempStr[sottiondex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.AutoPreExtinguishTime % 256);
                        _TempStr[sottiondex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.AutoPreExtinguishTime / 256);

                        _TempStr[sottiondex + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.ManualPreExtinguishTime % 256);
                        _TempStr[sottiondex + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.ManualPreExtinguishTime / 256);

                        _TempStr[sottiondex + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.ValveTime % 256);
                        _TempStr[sottiondex + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.ValveTime / 256);

                        _TempStr[sottiondex + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.AfterExtWaitTime % 256);
                        _TempStr[sottiondex + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.AfterExtWaitTime / 256);

                        _TempStr[sottiondex + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.AfterCheckWaitTime % 256);
                        _TempStr[sottiondex + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.AfterCheckWaitTime / 256);

                        sottiondex += 10;

                        // Two hundred related-point entries of 4 bytes (block, point, 16-bit zone)
                        // fill offsets 250 to 1049, the bulk of the 1052-byte record.
                        for (int related_points_num = 0; related_points_num < 200; related_points_num++)
                        {
                            _TempStr[sottiondex] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PointToZoneExt[related_points_num].Block;
                            _TempStr[sottiondex + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PointToZoneExt[related_points_num].Point;
                            _TempStr[sottiondex + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PointToZoneExt[related_points_num].Zona % 256);
                            _TempStr[sottiondex + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.PointToZoneExt[related_points_num].Zona / 256);
                            sottiondex += 4;
                        }

                        byte tmp = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.Flag.PressostateAsFlowswitch;

                        // Offset 1050 is a flag byte: bit 0 from PressostateAsFlowswitch, bit 1
                        // from UseConfirm, bits 2 and 3 from the two low bits of LocalStopMode,
                        // bit 4 from PressostateInputNC and bit 5 from StopExtInputNC, with bits 6
                        // and 7 left zero.
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.Flag.PressostateAsFlowswitch, 0)) _TempStr[sottiondex] = AnchiseFunction.SetBit(_TempStr[sottiondex], 0, true);

                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.Flag.UseConfirm, 0)) _TempStr[sottiondex] = AnchiseFunction.SetBit(_TempStr[sottiondex], 1, true);

                        tmp = 0;
                        // LocalStopMode contributes two bits, so a value of 3 sets both bits 2 and
                        // 3 of the flag byte and a value of 2 sets only bit 3.
                        tmp = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.Flag.LocalStopMode;
                        if (AnchiseFunction.IsBitSet(tmp, 0)) _TempStr[sottiondex] = AnchiseFunction.SetBit(_TempStr[sottiondex], 2, true);
                        if (AnchiseFunction.IsBitSet(tmp, 1)) _TempStr[sottiondex] = AnchiseFunction.SetBit(_TempStr[sottiondex], 3, true);

                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.Flag.PressostateInputNC, 0)) _TempStr[sottiondex] = AnchiseFunction.SetBit(_TempStr[sottiondex], 4, true);

                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.Flag.StopExtInputNC, 0)) _TempStr[sottiondex] = AnchiseFunction.SetBit(_TempStr[sottiondex], 5, true);

                        // The last byte of the record, offset 1051, holds the missing-confirmation
                        // test count.
                        _TempStr[sottiondex + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Extinguish[i].ModuleOnly.MissingConfirmationTests;

                    }
                    else
                    {

                        // In the compact layout there is no serial number, enrolled flag or label,
                        // so the panel-only block starts at offset 0. The data comes from the
                        // node's single ExtinguishCompact record rather than Extinguish[i], so
                        // every iteration serializes the same content and only the destination
                        // address changes with i.
                        _TempStr[sottiondex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExt % 256);
                        _TempStr[sottiondex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExt / 256);
                        _TempStr[sottiondex + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExt;

                        _TempStr[sottiondex + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByPreExt % 256);
                        _TempStr[sottiondex + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByPreExt / 256);
                        _TempStr[sottiondex + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByPreExt;

                        _TempStr[sottiondex + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByAutoExt % 256);
                        _TempStr[sottiondex + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByAutoExt / 256);
                        _TempStr[sottiondex + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByAutoExt;

                        _TempStr[sottiondex + 12] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualExt % 256);
                        _TempStr[sottiondex + 13] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualExt / 256);
                        _TempStr[sottiondex + 14] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualExt;

                        _TempStr[sottiondex + 16] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualStop % 256);
                        _TempStr[sottiondex + 17] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualStop / 256);
                        _TempStr[sottiondex + 18] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualStop;

                        _TempStr[sottiondex + 20] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExternalStop % 256);
                        _TempStr[sottiondex + 21] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExternalStop / 256);
                        _TempStr[sottiondex + 22] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExternalStop;

                        _TempStr[sottiondex + 24] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByFault % 256);
                        _TempStr[sottiondex + 25] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByFault / 256);
                        _TempStr[sottiondex + 26] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByFault;

                        _TempStr[sottiondex + 28] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupToExt % 256);
                        _TempStr[sottiondex + 29] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupToExt / 256);

                        _TempStr[sottiondex + 30] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnExt % 256);
                        _TempStr[sottiondex + 31] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnExt / 256);

                        _TempStr[sottiondex + 32] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnPreExt % 256);
                        _TempStr[sottiondex + 33] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnPreExt / 256);

                        _TempStr[sottiondex + 34] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt % 256);
                        _TempStr[sottiondex + 35] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt / 256);

                        _TempStr[sottiondex + 36] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnManualExt % 256);
                        _TempStr[sottiondex + 37] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnManualExt / 256);

                        // The panel-only block has the same 38-byte arrangement as in the full
                        // layout and here ends at offset 38.
                        sottiondex += 38;

                        // Zones take offsets 38 to 77 and points take 78 to 137, with the same
                        // entry formats as the full layout.
                        for (int zone_num = 0; zone_num < 10; zone_num++)
                        {
                            _TempStr[sottiondex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZoneToExt[zone_num].Zona % 256);
                            _TempStr[sottiondex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZoneToExt[zone_num].Zona / 256);
                            _TempStr[sottiondex + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZoneToExt[zone_num].Number;
                            sottiondex += 4;
                        }

                        for (int point_num = 0; point_num < 20; point_num++)
                        {
                            _TempStr[sottiondex] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[point_num].Block;
                            _TempStr[sottiondex + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[point_num].Point;
                            _TempStr[sottiondex + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[point_num].Function;
                            sottiondex += 3;
                        }

                        // The compact record has no output, input, pattern or related-point
                        // tables, so the five timers follow the points directly at offsets 138 to
                        // 147.
                        _TempStr[sottiondex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime % 256);
                        _TempStr[sottiondex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime / 256);

                        _TempStr[sottiondex + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime % 256);
                        _TempStr[sottiondex + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime / 256);

                        _TempStr[sottiondex + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ValveTime % 256);
                        _TempStr[sottiondex + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ValveTime / 256);

                        _TempStr[sottiondex + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime % 256);
                        _TempStr[sottiondex + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime / 256);

                        _TempStr[sottiondex + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime % 256);
                        _TempStr[sottiondex + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime / 256);

                        sottiondex += 10;

                        // Offset 148 is the flag byte, and here UseConfirm maps to bit 0 instead
                        // of bit 1 as in the full layout, with no other flag bits set. Offset 149
                        // holds the missing-confirmation count, and bytes 150 and 151 stay zero.
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.Flag.UseConfirm, 0)) _TempStr[sottiondex] = AnchiseFunction.SetBit(_TempStr[sottiondex], 0, true);
                        _TempStr[sottiondex + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.MissingConfirmationTests;
                    }

                    index = 0;
                    // Each module's record has a fixed slot in the memory map, so with i = 3 the
                    // destination is ExtinguishModulePrg plus three times
                    // EXTINGUISHMODULESTRUCT_SIZE. The slot stride is that constant whether 1052
                    // or 152 bytes are written.
                    index = MappaRam.ExtinguishModulePrg + (Convert.ToUInt32(i) * AnchiseGeneral.EXTINGUISHMODULESTRUCT_SIZE);
                    // A write counts as successful when ScriviPacketStruct returns a positive
                    // value. A failure clears ok but does not stop the loop, so later modules are
                    // still attempted.
                    ok &= ScriviPacketStruct(_TempStr, index, Convert.ToUInt16(_TempStr.Length)) > 0;
                }

                // ok is true only if every iteration succeeded, including the case where no
                // iteration ran.
                return ok;

            }
            catch (Exception Err)
            {
                // Any exception, such as an out-of-range cluster, panel or module index, is shown
                // to the user and reported as false. Records already written before the exception
                // are not undone by this method.
                MessageBox.Show(Err.Message);
                return false;
            }
        }
    }
}
