/*
 * Moves panel programming between the in-memory image `_SP_RAM` and a panel's memory map, and
 * updates the progress caption `lblRW` while doing so. `ScriviRelePrg` packs the relay common-line
 * settings and four NAC patterns into one 60-byte block and writes it at `MappaRam.RelePrg`.
 * `LeggiModuloLoop` fetches one fixed-size block per loop module, either from the panel or from
 * the preloaded `LongBuffer`, and unpacks it field by field into `LoopModulePrg`. Both methods
 * first call `AssegnaLabel` and set `_myCanale`'s panel and cluster, which the packet routines
 * they call next rely on. Multi-byte values are little-endian (low byte first), except the board
 * serial number. `AggiornaMyGruopList` rebuilds one panel's group lists through the
 * `AnchiseFunction` loaders.
 */
using System;
using System.Text;
using System.Windows.Forms;
using NLog;
using InimOnvifCTRL_2010;
using ClockControl;
using System.Net.Sockets;
using ColorSlider;
using static PanelAnchise.AnchiseGeneral;
using static PanelAnchise.AnchiseFunction;


namespace PanelAnchise
{   
    public partial class AnchiseComm
    {
        /// <summary>
        /// Builds the relay common-line block in memory and sends it in a single packet. The result
        /// is true only when `ScriviPacketStruct` returns a count greater than zero.
        /// </summary>
        public bool ScriviRelePrg(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Rw 1 selects the write caption (string 102 of group 100). Index 53 adds string 153
            // of group 100 to the caption.
            AssegnaLabel(1, 53, Cluster, Panel, _SP_RAM);
            // The 60 bytes are a 20-byte label, 24 bytes of common-line fields and 4 patterns of 4
            // bytes each. A new array is zero-filled, so the gap bytes (21, 33 and the fourth byte
            // of each pattern) go out as zero.
            byte[] Buffer = new byte[60];
            bool _Ritorno = true;
            var enc8 = new System.Text.ASCIIEncoding();
            int i = 0;
            // `_myCanale` addresses the packet. Through a Hornet gateway it carries the node's
            // Hornet address; otherwise the panel field is 0.
            if (DaHornetGateway)
            {
                _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
            }
            else
            {
                _myCanale.Panel = 0;
            }
            // The cluster is changed only on request; otherwise the channel keeps its current
            // cluster.
            if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

            int k = 0;
            T_CommonLineMicroPrg M_Micro;
            M_Micro = new T_CommonLineMicroPrg();
            M_Micro = _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelePrg.CommonLinePrg;
            // The label fills bytes 0-19. `k` advances by a fixed 20 bytes whatever the label's
            // length.
            ScriviStringa(M_Micro.Label, ref Buffer, k);
            k = k + 20;
            Buffer[k] = M_Micro.Mode;
            // Each 16-bit value is split low byte first. For example, `InputGroups` 300 gives 44
            // in byte 22 and 1 in byte 23. `Convert.ToByte` throws `OverflowException` if a
            // quotient exceeds 255, which happens for values of 65536 or more.
            Buffer[k + 2] = System.Convert.ToByte(M_Micro.InputGroups % 256);
            Buffer[k + 3] = System.Convert.ToByte(M_Micro.InputGroups / 256);
            Buffer[k + 4] = System.Convert.ToByte(M_Micro.OutputGroup % 256);
            Buffer[k + 5] = System.Convert.ToByte(M_Micro.OutputGroup / 256);
            Buffer[k + 6] = System.Convert.ToByte(M_Micro.OnActionID % 256);
            Buffer[k + 7] = System.Convert.ToByte(M_Micro.OnActionID / 256);
            Buffer[k + 8] = System.Convert.ToByte(M_Micro.OffActionID % 256);
            Buffer[k + 9] = System.Convert.ToByte(M_Micro.OffActionID / 256);
            byte Valore_Out;
            // Byte 30 packs four 2-bit fields. Each source value is tested at the same bit
            // positions it lands in: `SigForStdby` gives bits 0-1, `SigForEW` bits 2-3,
            // `SigForPreal` bits 4-5 and `SigForAll` bits 6-7. Only set bits need handling because
            // the byte starts at zero.
            Valore_Out = M_Micro.Output.OutputSignals.ByBit.SigForStdby; if (IsBitSet(M_Micro.Output.OutputSignals.ByBit.SigForStdby, 0)) Buffer[k + 10] = SetBit(Buffer[k + 10], 0, true);
            if (IsBitSet(M_Micro.Output.OutputSignals.ByBit.SigForStdby, 1)) Buffer[k + 10] = SetBit(Buffer[k + 10], 1, true);
            Valore_Out = 0; Valore_Out = M_Micro.Output.OutputSignals.ByBit.SigForEW;
            if (IsBitSet(Valore_Out, 2)) Buffer[k + 10] = SetBit(Buffer[k + 10], 2, true);
            if (IsBitSet(Valore_Out, 3)) Buffer[k + 10] = SetBit(Buffer[k + 10], 3, true);
            Valore_Out = 0; Valore_Out = M_Micro.Output.OutputSignals.ByBit.SigForPreal;
            if (IsBitSet(Valore_Out, 4)) Buffer[k + 10] = SetBit(Buffer[k + 10], 4, true);
            if (IsBitSet(Valore_Out, 5)) Buffer[k + 10] = SetBit(Buffer[k + 10], 5, true);
            Valore_Out = 0; Valore_Out = M_Micro.Output.OutputSignals.ByBit.SigForAll;
            if (IsBitSet(Valore_Out, 6)) Buffer[k + 10] = SetBit(Buffer[k + 10], 6, true);
            if (IsBitSet(Valore_Out, 7)) Buffer[k + 10] = SetBit(Buffer[k + 10], 7, true);
            // Byte 31 takes `PreactiveMode` bits 0-1 into bits 0-1 and `OutDisableMode` bits 0-1
            // into bits 2-3. Bit 0 of `Unlatching`, `EvaluateAlert`, `Tacitabile` and
            // `LogOutActivation` goes into bits 4-7 in that order.
            Valore_Out = 0; Valore_Out = M_Micro.Flags.PreactiveMode;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 11] = SetBit(Buffer[k + 11], 0, true);
            if (IsBitSet(Valore_Out, 1)) Buffer[k + 11] = SetBit(Buffer[k + 11], 1, true);
            Valore_Out = 0; Valore_Out = M_Micro.Flags.OutDisableMode;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 11] = SetBit(Buffer[k + 11], 2, true);
            if (IsBitSet(Valore_Out, 1)) Buffer[k + 11] = SetBit(Buffer[k + 11], 3, true);
            Valore_Out = 0; Valore_Out = M_Micro.Flags.Unlatching;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 11] = SetBit(Buffer[k + 11], 4, true);
            Valore_Out = 0; Valore_Out = M_Micro.Flags.EvaluateAlert;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 11] = SetBit(Buffer[k + 11], 5, true);
            Valore_Out = 0; Valore_Out = M_Micro.Flags.Tacitabile;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 11] = SetBit(Buffer[k + 11], 6, true);
            Valore_Out = 0; Valore_Out = M_Micro.Flags.LogOutActivation;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 11] = SetBit(Buffer[k + 11], 7, true);
            // Byte 32 collects bit 0 of seven single-bit flags into bits 0-6. Bit 7 of byte 32 and
            // all of byte 33 stay zero.
            Valore_Out = 0; Valore_Out = M_Micro.Flags.PostResetFiltered;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 12] = SetBit(Buffer[k + 12], 0, true);
            Valore_Out = 0; Valore_Out = M_Micro.Flags.Filtered;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 12] = SetBit(Buffer[k + 12], 1, true);
            Valore_Out = 0; Valore_Out = M_Micro.Flags.UseVerify;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 12] = SetBit(Buffer[k + 12], 2, true);
            Valore_Out = 0; Valore_Out = M_Micro.Flags.NoSupervision;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 12] = SetBit(Buffer[k + 12], 3, true);
            Valore_Out = 0; Valore_Out = M_Micro.Flags.Inverted;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 12] = SetBit(Buffer[k + 12], 4, true);
            Valore_Out = 0; Valore_Out = M_Micro.Flags.OutputLatched;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 12] = SetBit(Buffer[k + 12], 5, true);
            Valore_Out = 0; Valore_Out = M_Micro.Flags.AlertToSupervise;
            if (IsBitSet(Valore_Out, 0)) Buffer[k + 12] = SetBit(Buffer[k + 12], 6, true);
            // Bytes 34-43 hold `Endurance`, `Delay`, two one-byte times, the verification check
            // time and the audio zone. `FilterTime` and `Verification_OFF_Time` must fit in 0-255,
            // or `Convert.ToByte` throws.
            Buffer[k + 14] = System.Convert.ToByte(M_Micro.Endurance % 256);
            Buffer[k + 15] = System.Convert.ToByte(M_Micro.Endurance / 256);
            Buffer[k + 16] = System.Convert.ToByte(M_Micro.Delay % 256);
            Buffer[k + 17] = System.Convert.ToByte(M_Micro.Delay / 256);
            Buffer[k + 18] = System.Convert.ToByte(M_Micro.FilterTime);
            Buffer[k + 19] = System.Convert.ToByte(M_Micro.Verification_OFF_Time);
            Buffer[k + 20] = System.Convert.ToByte(M_Micro.Verification_Check_time % 256);
            Buffer[k + 21] = System.Convert.ToByte(M_Micro.Verification_Check_time / 256);
            Buffer[k + 22] = System.Convert.ToByte(M_Micro.AssociatedAudioZone % 256);
            Buffer[k + 23] = System.Convert.ToByte(M_Micro.AssociatedAudioZone / 256);
            // `k` becomes 44, where the pattern table starts.
            k = k + 24;
            // Each pattern takes 4 bytes: `NacPattern` low byte, high byte, then `Length`, then a
            // zero byte. After four patterns `k` is 60, exactly the buffer length.
            for (int l = 0; l < 4; l++)
            {
                Buffer[k] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelePrg.Pattern[l].NacPattern % 256);
                Buffer[k + 1] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelePrg.Pattern[l].NacPattern / 256);
                Buffer[k + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelePrg.Pattern[l].Length;
                k = k + 4;
            }
            UInt32 Indirizzo_Micro;
            Indirizzo_Micro = MappaRam.RelePrg;
            // The whole block is written in one call at the fixed relay-programming address.
            _Ritorno &= ScriviPacketStruct(Buffer, Indirizzo_Micro, System.Convert.ToInt32(Buffer.Length)) > 0;
            return _Ritorno;
        }
        /// <summary>
        /// Reads loop modules from `FromPanel` onward into `LoopModulePrg` of the given node. It
        /// returns false at the first short read or on any exception. Modules parsed before a
        /// failure stay updated in `_SP_RAM`.
        /// </summary>
        public bool LeggiModuloLoop(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // Only the exact model "PRAESIDIA" uses read caption 19; every other model,
                // including "PRAESIDIA-ULTRA", uses caption 90.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    AssegnaLabel(0, 19, Cluster, Panel, _SP_RAM);
                else
                    AssegnaLabel(0, 90, Cluster, Panel, _SP_RAM);

                bool _Ritorno = true;
                bool _ControlloPanel = (HowManyPanel != 0);
                // A count of 0 is treated as one module.
                HowManyPanel = (HowManyPanel == 0) ? Convert.ToByte(1) : HowManyPanel;
                // The firmware signature of `Repeater[0]`'s panel, together with the model,
                // chooses the newer common-line layout. That choice sets both the block size and
                // the stride between the two loop structs.
                bool _NuovoCommonLine = IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                // The block size per module doubles as the address stride in panel memory.
                byte[] Buffer = new byte[29124];
                if (_NuovoCommonLine) Buffer = new byte[30088];
                var enc8 = new System.Text.ASCIIEncoding();
                int i = 0;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // A count of 255 means every module, up to the array length. Otherwise the end
                // index is exclusive and cast to byte. For example, `FromPanel` 2 with
                // `HowManyPanel` 3 gives `i` = 5, so modules 2, 3 and 4 are read.
                if (HowManyPanel == 255)
                {
                    i = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg.Length;
                }
                else
                {
                    i = (byte)(HowManyPanel + FromPanel);
                }
                UInt32 j;
                int q, k;
                q = 0;
                k = 0;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                for (int m = FromPanel; m < i; m++)
                {
                    q = 0;
                    // Module m sits at base + m × block size. With the older layout, module 2
                    // starts 58248 bytes after `MappaRam.LoopModulePrg`.
                    j = System.Convert.ToUInt32(MappaRam.LoopModulePrg + m * Buffer.Length);
                    // A `LongBuffer` of length 1 means the data must come from the panel.
                    // `Arbitraggio` 0 uses `LeggiPacketStruct` and 1 uses the IAS routine; with
                    // any other value no read is made and `k` keeps its previous value.
                    if (LongBuffer.Length == 1)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].Arbitraggio == 0)
                            k = LeggiPacketStruct(ref Buffer, j, System.Convert.ToUInt32(Buffer.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                        else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].Arbitraggio == 1)
                            k = LeggiPacketStructIAS(ref Buffer, j, System.Convert.ToUInt32(Buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // `LongBuffer` holds consecutive module blocks, so module m is copied from
                        // offset m × block size. `Array.Copy` throws if `LongBuffer` is shorter
                        // than m+1 blocks, and the catch below reports that.
                        System.Array.Copy(LongBuffer, m * Buffer.Length, Buffer, 0, Buffer.Length);
                        k = 1;
                        // Forcing `k` to the block length lets the size check below pass for
                        // preloaded data.
                        k = Buffer.Length;
                    }
                    // A read must return at least a whole block; any shortfall aborts the
                    // remaining modules.
                    _Ritorno &= k >= Buffer.Length;
                    if (_Ritorno)
                    {
                        // Both PRAESIDIA models prefix each module with a 10-byte board header,
                        // which shifts every loop struct by 10.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            // The serial number is big-endian in bytes 0-3. For example, bytes
                            // 0,1,2,3 give ((0×256+1)×256+2)×256+3 = 66051. Bytes 4, 5 and 7 of
                            // the header are not read.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].BoardCfg.SerialNumber = Convert.ToUInt32((((Convert.ToUInt32(Buffer[q]) )* 256 + Buffer[q +  1] )* 256 + Buffer[q +  2] )* 256 ); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].BoardCfg.SerialNumber += Buffer[q +  3];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].BoardCfg.BoardCfg_Flags.Enrolled = Buffer[q +  6];
                            q += 8;
                            // The two resistance thresholds are bytes 8 and 9. After this `q` is
                            // 10, the start of the first loop struct.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].ResistenceThreshold1 = Buffer[q + 0];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].ResistenceThreshold2 = Buffer[q + 1];
                            q += 2;
                        }
                        // Each module carries two loop structs, c = 0 and c = 1, at fixed offsets.
                        for (byte c = 0; c < 2; c++)
                        {                          
                            // `leggiCOMMONLINE` parses the common-line part at `q` and advances
                            // `q` by reference. The label offset therefore depends on how many
                            // bytes it consumed for the chosen layout.
                            leggiCOMMONLINE(ref _SP_RAM, Buffer, ref q, 0, 0, 241, m, c, Cluster, Panel, _NuovoCommonLine);
                            LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].Label, Buffer, q); q += 20;
                            // The type byte is at `q`. After `q` += 1, `q` points at the loop
                            // flags byte.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].Type = Buffer[q]; byte _Flags;
                            // Each flag field receives 0 or 1 by copying bit n of the flags byte
                            // into bit 0. For example, flags byte 36 (bits 2 and 5) sets
                            // `DoppioDriving` and `Enrolled` to 1 and the others to 0.
                            _Flags = 0; q += 1; if (IsBitSet(Buffer[q], 0)) _Flags = SetBit(_Flags, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].LoopFlags.EvalDirty = _Flags;
                            _Flags = 0; if (IsBitSet(Buffer[q], 1)) _Flags = SetBit(_Flags, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].LoopFlags.SkipNotEnrolled = _Flags;
                            _Flags = 0; if (IsBitSet(Buffer[q], 2)) _Flags = SetBit(_Flags, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].LoopFlags.DoppioDriving = _Flags;
                            _Flags = 0; if (IsBitSet(Buffer[q], 3)) _Flags = SetBit(_Flags, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].LoopFlags.ReCheckLoop = _Flags;
                            _Flags = 0; if (IsBitSet(Buffer[q], 4)) _Flags = SetBit(_Flags, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].LoopFlags.Wires = _Flags;
                            _Flags = 0; if (IsBitSet(Buffer[q], 5)) _Flags = SetBit(_Flags, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].LoopFlags.Enrolled = _Flags;
                            // The two counts follow the flags byte. `q` += 3 then moves past the
                            // flags and both counts.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].MaxNumLedOn = Buffer[q + 1];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].MaxNumRemoteOn = Buffer[q + 2];
                            q += 3;
                            // `InimPhy` holds ten 16-bit timings in bytes 0-19, for example bytes
                            // 16 and 39 give 16 + 39×256 = 10000. It is followed by three voltage
                            // bytes at 20-22; `q` += 24 skips byte 23.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.TH1 = (ushort)(Buffer[q + 0] + Buffer[q + 1] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.TH0 = (ushort)(Buffer[q + 2] + Buffer[q + 3] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.TL1 = (ushort)(Buffer[q + 4] + Buffer[q + 5] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.TL0 = (ushort)(Buffer[q + 6] + Buffer[q + 7] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.THI = (ushort)(Buffer[q + 8] + Buffer[q + 9] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.TD = (ushort)(Buffer[q + 10] + Buffer[q + 11] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.TP = (ushort)(Buffer[q + 12] + Buffer[q + 13] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.TA = (ushort)(Buffer[q + 14] + Buffer[q + 15] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.TR = (ushort)(Buffer[q + 16] + Buffer[q + 17] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.Vp = (ushort)(Buffer[q + 18] + Buffer[q + 19] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.VHighQuiet = Buffer[q + 20]; _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.VHighAlarm = Buffer[q + 21]; _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].InimPhy.VLow = Buffer[q + 22];
                            q += 24;
                            // `ApolloPhy` holds ten 16-bit values in bytes 0-19, then `VHigh` at
                            // 20 and `VLow` at 21. This section is 22 bytes long.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.TI = (ushort)(Buffer[q + 0] + Buffer[q + 1] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.TP = (ushort)(Buffer[q + 2] + Buffer[q + 3] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.TN = (ushort)(Buffer[q + 4] + Buffer[q + 5] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.T1 = (ushort)(Buffer[q + 6] + Buffer[q + 7] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.T0 = (ushort)(Buffer[q + 8] + Buffer[q + 9] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.TW = (ushort)(Buffer[q + 10] + Buffer[q + 11] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.TR = (ushort)(Buffer[q + 12] + Buffer[q + 13] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.TEX = (ushort)(Buffer[q + 14] + Buffer[q + 15] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.Vp = (ushort)(Buffer[q + 16] + Buffer[q + 17] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.V2p = (ushort)(Buffer[q + 18] + Buffer[q + 19] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.VHigh = Buffer[q + 20]; _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ApolloPhy.VLow = Buffer[q + 21];
                            q += 22;
                            // `ArgusPhy` holds eleven 16-bit values in bytes 0-21, then three
                            // voltage bytes at 22-24. `q` is not advanced here because the next
                            // step recomputes it.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.TH1 = (ushort)(Buffer[q + 0] + Buffer[q + 1] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.TH0 = (ushort)(Buffer[q + 2] + Buffer[q + 3] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.TL1 = (ushort)(Buffer[q + 4] + Buffer[q + 5] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.TL0 = (ushort)(Buffer[q + 6] + Buffer[q + 7] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.THI = (ushort)(Buffer[q + 8] + Buffer[q + 9] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.TD = (ushort)(Buffer[q + 10] + Buffer[q + 11] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.TM = (ushort)(Buffer[q + 12] + Buffer[q + 13] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.TS = (ushort)(Buffer[q + 14] + Buffer[q + 15] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.TRES = (ushort)(Buffer[q + 16] + Buffer[q + 17] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.TRESH = (ushort)(Buffer[q + 18] + Buffer[q + 19] * 256); _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.Vp = (ushort)(Buffer[q + 20] + Buffer[q + 21] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.VHighQuiet = Buffer[q + 22]; _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.VHighAlarm = Buffer[q + 23]; _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[c].ArgusPhy.VLow = Buffer[q + 24];
                            // `q` is reset from the fixed struct size, not from the bytes parsed.
                            // Any bytes after the Argus section are skipped, and the next struct
                            // always starts at header + (c+1) × struct size.
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                q = 10 + (c + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE;
                                if (_NuovoCommonLine) q = 10 + (c + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE_NEW;
                            }
                            else
                            {
                                q = (c + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE;
                                if (_NuovoCommonLine) q = (c + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE_NEW;
                            }
                        }
                    }
                    else
                    {
                        // Stops at the first failed module; modules after it are not read.
                        return false;
                    }
                }
                return _Ritorno;
            }
            catch (Exception ee )
            {
                // Any exception, such as an index outside the `_SP_RAM` arrays or a short
                // `LongBuffer`, is shown to the user and reported as false.
                MessageBox.Show(ee.Message);
                return false;
            } 
        }
        /// <summary>
        /// Composes the progress caption from localized strings looked up with
        /// `StringheFunct.CercaStringa`. The caption shows the cluster label, the panel label, a
        /// direction word and the item being transferred. `Rw` 0 is used by the read method and
        /// `Rw` 1 by the write method.
        /// </summary>
        public void AssegnaLabel(int Rw, int indice, byte Cluster, byte Panel, Tag_RAM_Globale _SP_RAM, int indiceOggetto = 0)
        {
            try
            {
                // The caption is rebuilt from scratch on every call. With an `Rw` other than 0 or
                // 1 it stays empty but is still made visible.
                lblRW.Text = "";
                if (Rw == 0)
                {
                    // String 100 of group 101 is followed by the cluster label. That label is
                    // taken from `NetworkPrg[Panel].ClusterPrg[Cluster]`.
                    lblRW.Text += StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[Cluster].Label + ")";
                    lblRW.Text += " ";
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Label + ")";
                    lblRW.Text += " ";
                    // For `Rw` 0 the direction word is string 101 of group 100.
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 101, true);
                    lblRW.Text += " ";
                    // `indice` is offset by 100; for example, `indice` 90 shows string 190.
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 100 + indice, true);
                    // The object number is appended only when it is nonzero, so object 0 cannot be
                    // shown.
                    if (indiceOggetto != 0)
                    {
                        lblRW.Text += " ";
                        lblRW.Text += indiceOggetto.ToString();
                    }
                }
                else if (Rw == 1)
                {
                    lblRW.Text += StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[Cluster].Label + ")";
                    lblRW.Text += " ";
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Label + ")";
                    lblRW.Text += " ";
                    // For `Rw` 1 the direction word is string 102 of group 100.
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 102, true);
                    lblRW.Text += " ";
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 100 + indice, true);
                    if (indiceOggetto != 0)
                    {
                        lblRW.Text += " ";
                        lblRW.Text += indiceOggetto.ToString();
                    }
                }
                lblRW.Visible = true;
                // `Refresh` repaints the label at once, so the caption appears before the blocking
                // transfer that the callers start right after.
                lblRW.Refresh();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same caption as `AssegnaLabel`, with two differences. The panel label comes from
        /// `PanelFPAMIAS`, and the item string is looked up in group `indiceGruppo` (default 0)
        /// instead of group 100. Any exception is ignored, as in `AssegnaLabel`.
        /// </summary>
        public void AssegnaLabelULTRAVOX(int Rw, int indice, byte Cluster, byte Panel, Tag_RAM_Globale _SP_RAM, int indiceOggetto = 0, int indiceGruppo=0)
        {
            try
            {
                lblRW.Text = "";
                if (Rw == 0)
                {
                    lblRW.Text += StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[Cluster].Label + ")";
                    lblRW.Text += " ";
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Label + ")";
                    lblRW.Text += " ";
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 101, true);
                    lblRW.Text += " ";
                    // With the default `indiceGruppo` 0 the item string is searched in group 0,
                    // not in group 100.
                    lblRW.Text += StringheFunct.CercaStringa(indiceGruppo, _DatiGlobali.StringheGlobali, 100 + indice, true);
                    if (indiceOggetto != 0)
                    {
                        lblRW.Text += " ";
                        lblRW.Text += indiceOggetto.ToString();
                    }
                }
                else if (Rw == 1)
                {
                    lblRW.Text += StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + "(" + _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[Cluster].Label + ")";
                    lblRW.Text += " ";
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + "(" + _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Label + ")";
                    lblRW.Text += " ";
                    lblRW.Text += StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 102, true);
                    lblRW.Text += " ";
                    lblRW.Text += StringheFunct.CercaStringa(indiceGruppo, _DatiGlobali.StringheGlobali, 100 + indice, true);
                    if (indiceOggetto != 0)
                    {
                        lblRW.Text += " ";
                        lblRW.Text += indiceOggetto.ToString();
                    }
                }
                lblRW.Visible = true;
                // Forces an immediate repaint for the same reason as in `AssegnaLabel`.
                lblRW.Refresh();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Refreshes the group lists of one panel by running the `AnchiseFunction` loaders over
        /// every input and output index.
        /// </summary>
        public void AggiornaMyGruopList(ref Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel)
        {
            // The coordinate array carries the cluster in entry 0 and the panel in entry 1. The
            // other eight entries stay 0.
            int[] C = new int[10];
            C[0] = Cluster; C[1] = Panel;
            // Input and output indexes 0-999 are loaded in pairs, the input loader first for each
            // index.
            for (int i = 0; i < 1000; i++)
            {
                //carico fisico------------------------------------------
                AnchiseFunction.CaricaIngressiInMyGrupList(ref _SP_RAM, C, i);
                AnchiseFunction.CaricaUsciteInMyGrupList(ref _SP_RAM, C, i);
            }
            //ULTRAVOX--------------------------------------------------------------
            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
            {
                // Only "PRAESIDIA-ULTRA" panels also load IAS inputs and outputs, for indexes
                // 0-239.
                for (int i = 0; i < 240; i++)
                {
                    AnchiseFunction.CaricaIngressiInMyGrupListIAS(ref _SP_RAM, C, i);
                    AnchiseFunction.CaricaUsciteInMyGrupListIAS(ref _SP_RAM, C, i);
                }
            }
        }
    }
}
