/*
 * Converts a repeater panel's settings between the in-memory global RAM tree and the fixed byte
 * layout the device uses, and packs a common line record into a byte buffer. The write and read
 * methods use the same layout: label, customer codes, flag bytes, little-endian 16-bit values,
 * priorities, model and after-reset time. The array is 52 bytes for a PRAESIDIA node and 48 for
 * any other model. Both methods first point the shared `_myCanale` channel at the right panel and,
 * optionally, the right cluster. They then move the buffer through `ScriviPacketStruct` or
 * `LeggiPacketStruct` at `MappaRam.PanelPrg`, indexed by `IndexRepeater`. `ScriviCommonLine` is
 * static and only fills a caller-supplied buffer; it sends nothing itself.
 */
using System;

namespace PanelAnchise {
    public partial class AnchiseComm {
        /// <summary>
        /// Scrive il panel Repeter
        /// </summary>
        public bool ScriviPanelRepeater(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, byte IndexRepeater)
        {
            AssegnaLabel(1, 18, Cluster, Panel, _SP_RAM, 0);
            // A new array starts all zero, so bytes never written below, such as offset 31, are
            // sent as zero. The flag bytes can be built by only ever setting bits.
            byte[] mybuffer = new byte[52];

            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
            {
                mybuffer = new byte[48];
            }

            // A count of 0 is treated as 1.
            HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
            byte mybufferLen = 0;

            // `_myCanale` is shared channel state read by the packet call at the end, so it must
            // be set here, before sending. Through a Hornet gateway the target is the node's
            // Hornet address; otherwise the panel is 0 and `FromPanel` is reset to 0.
            if (DaHornetGateway)
            {
                _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
            }
            else
            {
                _myCanale.Panel = 0;
                FromPanel = 0;
            }
            if (HowManyPanel == 255)
            {
                mybufferLen = (byte)mybuffer.Length;
            }
            else
            {
                mybufferLen = (byte)(FromPanel + HowManyPanel);
            }
            // When `CambiaClusterCanele` is false, the channel keeps whatever cluster an earlier
            // call left in it.
            if (CambiaClusterCanele)
                _myCanale.Cluster = Cluster;
            bool ok = true;
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            uint AdressCompResp = 0;
            int amemorizzare = 0;

            // The label takes bytes 0–19, and the fixed fields start at offset 20.
            ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Label, ref mybuffer, amemorizzare);
            amemorizzare = 20;
            byte tempoK = 0;
            // The five customer codes go to bytes 20–24 in order.
            mybuffer[amemorizzare] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.CustomerCodes[0];
            mybuffer[amemorizzare + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.CustomerCodes[1];
            mybuffer[amemorizzare + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.CustomerCodes[2];
            mybuffer[amemorizzare + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.CustomerCodes[3];
            mybuffer[amemorizzare + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.CustomerCodes[4];

            tempoK = 0;
            // Byte 25 packs eight flags; bit 0 of each flag field decides one target bit, from
            // `BuzzerMute` at bit 0 to `LockSilence` at bit 7. For example, `BuzzerMute`=1 and
            // `LockSilence`=1 give 0x81.
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.BuzzerMute, 0)) mybuffer[amemorizzare + 5] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 5], 0, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.ModBusTcpDisabled, 0)) mybuffer[amemorizzare + 5] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 5], 1, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.stopPrealarmOnSilence, 0)) mybuffer[amemorizzare + 5] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 5], 2, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.DimLCDOnMainFault, 0)) mybuffer[amemorizzare + 5] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 5], 3, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.TwoAlarmSkipPrealarm, 0)) mybuffer[amemorizzare + 5] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 5], 4, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.BackupPanel, 0)) mybuffer[amemorizzare + 5] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 5], 5, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.IsPanel, 0)) mybuffer[amemorizzare + 5] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 5], 6, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.LockSilence, 0)) mybuffer[amemorizzare + 5] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 5], 7, true);

            // 16-bit values are stored low byte first. For example, a `ClearSilenceTime` of 300
            // becomes 44 at byte 26 and 1 at byte 27.
            mybuffer[amemorizzare + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.ClearSilenceTime % 256);
            mybuffer[amemorizzare + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.ClearSilenceTime / 256);
            // Byte 28 holds the gas flags. `MuteGasAlarm` and `RestoreSounderOnGas` are tested at
            // bit 0. The other four are tested at the same bit they occupy in byte 28, which
            // matches how the read method stores them.
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.MuteGasAlarm, 0)) mybuffer[amemorizzare + 8] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 8], 0, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.MuteGasPrealarm, 1)) mybuffer[amemorizzare + 8] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 8], 1, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.MuteGasAlert, 2)) mybuffer[amemorizzare + 8] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 8], 2, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.PopGasAlarm, 3)) mybuffer[amemorizzare + 8] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 8], 3, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.PopGasPrelarm, 4)) mybuffer[amemorizzare + 8] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 8], 4, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.PopGasAlert, 5)) mybuffer[amemorizzare + 8] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 8], 5, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.RestoreSounderOnGas, 0)) mybuffer[amemorizzare + 8] = AnchiseFunction.SetBit(mybuffer[amemorizzare + 8], 6, true);

            // Byte 29 is the after-extinguish lock time and byte 30 the evacuate mode. Byte 31 is
            // left at zero, `InputGroups` goes to bytes 32–33 and `RepeaterAddress` to bytes
            // 34–35.
            mybuffer[amemorizzare + 9] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.AfterExtinguishLockTime;
            mybuffer[amemorizzare + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.EvacuateMode.Mode;
            mybuffer[amemorizzare + 12] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.EvacuateMode.InputGroups % 256);
            mybuffer[amemorizzare + 13] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.EvacuateMode.InputGroups / 256);
            mybuffer[amemorizzare + 14] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.RepeaterAddress % 256);
            mybuffer[amemorizzare + 15] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.RepeaterAddress / 256);

            // Eleven active-event priorities fill bytes 36–46.
            for (int A = 0; A < 11; A++)
                mybuffer[amemorizzare + 16 + A] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.ActiveEvtPriority[A];


            // The model sits at byte 47, which is the last byte of the 48-byte layout.
            mybuffer[47] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Model;
            // For non-PRAESIDIA nodes, `AfterResetTime` goes to byte 35, the same byte that was
            // given `RepeaterAddress`'s high byte above, so this later write is what gets sent.
            // PRAESIDIA uses byte 48, and bytes 49–51 stay zero.
            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
            {
                mybuffer[amemorizzare + 15] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.AfterResetTime;
            }
            else
            {
                mybuffer[48] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.AfterResetTime;
            }


            AdressCompResp = MappaRam.PanelPrg;

            // The whole buffer is sent, whatever the count arguments were. Any return above zero
            // counts as success.
            ok &= ScriviPacketStruct(mybuffer, AdressCompResp, (byte)mybuffer.Length, 0, Convert.ToByte(IndexRepeater)) > 0;
            return ok;
        }

        /// <summary>
        /// Legge il panel Repeter
        /// </summary>
        public bool LeggiPanelRepeater(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, byte IndexRepeater)
        {
            // Any exception is shown in a message box and turned into a false return.
            try
            {
                AssegnaLabel(0, 18, Cluster, Panel, _SP_RAM, 0);
                bool ok = true;
                bool MostraAvanzamento = true;
                // This check must run before the next line turns 0 into 1, because after that the
                // original zero is lost.
                if (HowManyPanel == 0)
                    MostraAvanzamento = false;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // The size rule must match the write method, because the read below requires the
                // full buffer length.
                byte[] mybuffer = new byte[52];

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                {
                    mybuffer = new byte[48];
                }

                System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
                byte mybufferLen = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }
                if (HowManyPanel == 255)
                {
                    mybufferLen = (byte)mybuffer.Length;
                }
                else
                {
                    mybufferLen = (byte)(FromPanel + HowManyPanel);
                }
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                uint AdressCompResp = 0;
                int myret = 0;

                AdressCompResp = MappaRam.PanelPrg;
                // Both serial and IP timeouts come from the RAM structure, so the caller controls
                // how long the read waits.
                myret = LeggiPacketStruct(ref mybuffer, AdressCompResp, (uint)mybuffer.Length, 0, IndexRepeater, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                // A short reply makes `ok` false, and the method returns before anything is copied
                // into `_SP_RAM`, leaving the stored settings unchanged.
                ok &= myret >= mybuffer.Length;
                if (ok)
                {
                    int amemorizzare = 0;
                    byte tempoH = 0;
                    // Byte offsets mirror the write method: label in 0–19, then fields from 20.
                    LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Label, mybuffer, amemorizzare);
                    amemorizzare = 20;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.CustomerCodes[0] = mybuffer[amemorizzare];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.CustomerCodes[1] = mybuffer[amemorizzare + 1];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.CustomerCodes[2] = mybuffer[amemorizzare + 2];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.CustomerCodes[3] = mybuffer[amemorizzare + 3];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.CustomerCodes[4] = mybuffer[amemorizzare + 4];
                    tempoH = 0;
                    // Each bit of byte 25 becomes a 0 or 1 value in its own flag field, so a byte
                    // of 0x81 sets `BuzzerMute` and `LockSilence` to 1 and the rest to 0.
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 5], 0)) tempoH = AnchiseFunction.SetBit(tempoH, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.BuzzerMute = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 5], 1)) tempoH = AnchiseFunction.SetBit(tempoH, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.ModBusTcpDisabled = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 5], 2)) tempoH = AnchiseFunction.SetBit(tempoH, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.stopPrealarmOnSilence = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 5], 3)) tempoH = AnchiseFunction.SetBit(tempoH, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.DimLCDOnMainFault = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 5], 4)) tempoH = AnchiseFunction.SetBit(tempoH, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.TwoAlarmSkipPrealarm = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 5], 5)) tempoH = AnchiseFunction.SetBit(tempoH, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.BackupPanel = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 5], 6)) tempoH = AnchiseFunction.SetBit(tempoH, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.IsPanel = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 5], 7)) tempoH = AnchiseFunction.SetBit(tempoH, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Flag.LockSilence = tempoH;
                    // The 16-bit value is rebuilt low byte first, so bytes 44 and 1 give 44 +
                    // 1×256 = 300.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.ClearSilenceTime = (UInt16)(mybuffer[amemorizzare + 6] + mybuffer[amemorizzare + 7] * 256);


                    // `MuteGasAlarm` and `RestoreSounderOnGas` are stored as 0 or 1. The other gas
                    // flags keep their bit at its byte-28 position, so a set `PopGasAlert` is
                    // stored as 0x20, and the write method tests that same bit.
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 8], 0)) tempoH = AnchiseFunction.SetBit(tempoH, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.MuteGasAlarm = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 8], 1)) tempoH = AnchiseFunction.SetBit(tempoH, 1, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.MuteGasPrealarm = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 8], 2)) tempoH = AnchiseFunction.SetBit(tempoH, 2, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.MuteGasAlert = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 8], 3)) tempoH = AnchiseFunction.SetBit(tempoH, 3, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.PopGasAlarm = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 8], 4)) tempoH = AnchiseFunction.SetBit(tempoH, 4, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.PopGasPrelarm = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 8], 5)) tempoH = AnchiseFunction.SetBit(tempoH, 5, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.PopGasAlert = tempoH;
                    tempoH = 0;
                    if (AnchiseFunction.IsBitSet(mybuffer[amemorizzare + 8], 6)) tempoH = AnchiseFunction.SetBit(tempoH, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.GasFlag.RestoreSounderOnGas = tempoH;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.AfterExtinguishLockTime = mybuffer[amemorizzare + 9];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.EvacuateMode.Mode = mybuffer[amemorizzare + 10];
                    // `InputGroups` comes from bytes 32–33 and `RepeaterAddress` from bytes 34–35,
                    // both low byte first.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.EvacuateMode.InputGroups = (UInt16)(mybuffer[amemorizzare + 12] + mybuffer[amemorizzare + 13] * 256);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.RepeaterAddress = (UInt16)(mybuffer[amemorizzare + 14] + mybuffer[amemorizzare + 15] * 256);

                    for (int A = 0; A < 11; A++)
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.ActiveEvtPriority[A] = mybuffer[amemorizzare + 16 + A];

                    // Byte 47 exists in both layouts, so the model is read the same way for every
                    // node type.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.Model = mybuffer[47];

                    // For non-PRAESIDIA nodes, `AfterResetTime` is read from byte 35, the same
                    // byte whose value also formed `RepeaterAddress`'s high byte above.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.AfterResetTime = mybuffer[amemorizzare + 15];
                    }
                    else
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.AfterResetTime = mybuffer[48];
                    }
                }
                else
                {
                    return false;
                }
                return ok;
            }
            catch (Exception ex)
            {
                // If the exception is raised partway through the copy, fields already assigned in
                // `_SP_RAM` keep their new values.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Scrive la CommonLine su un buffer da inviare
        /// </summary>
        public static bool ScriviCommonLine(ref AnchiseGeneral.T_CommonLinePrg myCommnLine, ref byte[] buffer, int startAd, bool NewCommonLine)
        {
            // The record is written into the caller's buffer starting at `startAd`. `SetBit` is
            // only called with true, so bits already set in the buffer stay set, and the flag
            // bytes come out right only if those bytes start at zero. An index past the buffer end
            // is caught and returns false, with earlier bytes already written.
            try
            {
                bool ok = true;
                int memorizza = 0;

                memorizza = startAd;
                // The label fills 20 bytes from `startAd`, and every offset below is relative to
                // `startAd` + 20.
                ScriviStringa(myCommnLine.Label, ref buffer, memorizza);
                memorizza += 20;
                buffer[memorizza] = myCommnLine.Type;
                buffer[memorizza + 1] = myCommnLine.Mode;
                // `Zona`, `InputGroups`, `OutputGroup` and the on/off action IDs are each stored
                // low byte first in consecutive pairs, bytes 2–11.
                buffer[memorizza + 2] = (byte)(myCommnLine.Zona % 256);
                buffer[memorizza + 3] = (byte)(myCommnLine.Zona / 256);
                buffer[memorizza + 4] = (byte)(myCommnLine.InputGroups % 256);
                buffer[memorizza + 5] = (byte)(myCommnLine.InputGroups / 256);
                buffer[memorizza + 6] = (byte)(myCommnLine.OutputGroup % 256);
                buffer[memorizza + 7] = (byte)(myCommnLine.OutputGroup / 256);
                buffer[memorizza + 8] = (byte)(myCommnLine.OnActionID % 256);
                buffer[memorizza + 9] = (byte)(myCommnLine.OnActionID / 256);
                buffer[memorizza + 10] = (byte)(myCommnLine.OffActionID % 256);
                buffer[memorizza + 11] = (byte)(myCommnLine.OffActionID / 256);

                // Byte 12 packs four two-bit signal fields. Each field is masked at its own
                // position, so its value must already sit there. For example, `SigForEW`
                // contributes only through 0x04 and 0x08, so a value of 0x03 adds nothing.
                byte tempo = myCommnLine.Output.OutputSignals.ByBit.SigForStdby;
                if ((tempo & 0x01) != 0) buffer[memorizza + 12] = AnchiseFunction.SetBit(buffer[memorizza + 12], 0, true);
                if ((tempo & 0x02) != 0) buffer[memorizza + 12] = AnchiseFunction.SetBit(buffer[memorizza + 12], 1, true);
                tempo = 0;
                tempo = myCommnLine.Output.OutputSignals.ByBit.SigForEW;
                if ((tempo & 0x04) != 0) buffer[memorizza + 12] = AnchiseFunction.SetBit(buffer[memorizza + 12], 2, true);
                if ((tempo & 0x08) != 0) buffer[memorizza + 12] = AnchiseFunction.SetBit(buffer[memorizza + 12], 3, true);
                tempo = 0;
                tempo = myCommnLine.Output.OutputSignals.ByBit.SigForPreal;
                if ((tempo & 0x10) != 0) buffer[memorizza + 12] = AnchiseFunction.SetBit(buffer[memorizza + 12], 4, true);
                if ((tempo & 0x20) != 0) buffer[memorizza + 12] = AnchiseFunction.SetBit(buffer[memorizza + 12], 5, true);
                tempo = 0;
                tempo = myCommnLine.Output.OutputSignals.ByBit.SigForAll;
                if ((tempo & 0x40) != 0) buffer[memorizza + 12] = AnchiseFunction.SetBit(buffer[memorizza + 12], 6, true);
                if ((tempo & 0x80) != 0) buffer[memorizza + 12] = AnchiseFunction.SetBit(buffer[memorizza + 12], 7, true);

                buffer[memorizza + 13] = myCommnLine.OutputType;
                tempo = 0;
                // Byte 14 uses the same rule: each flag field is masked at the bit it occupies.
                // `PreactiveMode` takes bits 0–1, `OutDisableMode` bits 2–3, then `Enrolled`,
                // `Unlatching`, `EvaluateAlert` and `UndisabledByZone` take bits 4–7.
                tempo = myCommnLine.Flags.PreactiveMode;
                if ((tempo & 0x01) != 0) buffer[memorizza + 14] = AnchiseFunction.SetBit(buffer[memorizza + 14], 0, true);
                if ((tempo & 0x02) != 0) buffer[memorizza + 14] = AnchiseFunction.SetBit(buffer[memorizza + 14], 1, true);
                tempo = 0;

                tempo = myCommnLine.Flags.OutDisableMode;
                if ((tempo & 0x04) != 0) buffer[memorizza + 14] = AnchiseFunction.SetBit(buffer[memorizza + 14], 2, true);
                if ((tempo & 0x08) != 0) buffer[memorizza + 14] = AnchiseFunction.SetBit(buffer[memorizza + 14], 3, true);
                tempo = 0;

                tempo = myCommnLine.Flags.Enrolled;
                if ((tempo & 0x10) != 0) buffer[memorizza + 14] = AnchiseFunction.SetBit(buffer[memorizza + 14], 4, true);
                tempo = 0;

                tempo = myCommnLine.Flags.Unlatching;
                if ((tempo & 0x20) != 0) buffer[memorizza + 14] = AnchiseFunction.SetBit(buffer[memorizza + 14], 5, true);
                tempo = 0;

                tempo = myCommnLine.Flags.EvaluateAlert;
                if ((tempo & 0x40) != 0) buffer[memorizza + 14] = AnchiseFunction.SetBit(buffer[memorizza + 14], 6, true);
                tempo = 0;

                tempo = myCommnLine.Flags.UndisabledByZone;
                if ((tempo & 0x80) != 0) buffer[memorizza + 14] = AnchiseFunction.SetBit(buffer[memorizza + 14], 7, true);
                tempo = 0;

                // Byte 15 takes `MoreInfo`'s low six bits, `Tacitabile` at bit 6 and
                // `LogOutActivation` at bit 7, each field masked at its own position.
                tempo = myCommnLine.Flags.MoreInfo;
                if ((tempo & 0x01) != 0) buffer[memorizza + 15] = AnchiseFunction.SetBit(buffer[memorizza + 15], 0, true);
                if ((tempo & 0x02) != 0) buffer[memorizza + 15] = AnchiseFunction.SetBit(buffer[memorizza + 15], 1, true);
                if ((tempo & 0x04) != 0) buffer[memorizza + 15] = AnchiseFunction.SetBit(buffer[memorizza + 15], 2, true);
                if ((tempo & 0x08) != 0) buffer[memorizza + 15] = AnchiseFunction.SetBit(buffer[memorizza + 15], 3, true);
                if ((tempo & 0x10) != 0) buffer[memorizza + 15] = AnchiseFunction.SetBit(buffer[memorizza + 15], 4, true);
                if ((tempo & 0x20) != 0) buffer[memorizza + 15] = AnchiseFunction.SetBit(buffer[memorizza + 15], 5, true);
                tempo = 0;

                tempo = myCommnLine.Flags.Tacitabile;
                if ((tempo & 0x40) != 0) buffer[memorizza + 15] = AnchiseFunction.SetBit(buffer[memorizza + 15], 6, true);
                tempo = 0;

                tempo = myCommnLine.Flags.LogOutActivation;
                if ((tempo & 0x80) != 0) buffer[memorizza + 15] = AnchiseFunction.SetBit(buffer[memorizza + 15], 7, true);
                tempo = 0;

                // Byte 16 holds eight single-bit flags, from `IsMultiModule` at 0x01 to
                // `OutNoSupervision` at 0x80, each tested with the mask of its own bit.
                tempo = myCommnLine.Flags.IsMultiModule;
                if ((tempo & 0x01) != 0) buffer[memorizza + 16] = AnchiseFunction.SetBit(buffer[memorizza + 16], 0, true);
                tempo = 0;

                tempo = myCommnLine.Flags.PostResetFiltered;
                if ((tempo & 0x02) != 0) buffer[memorizza + 16] = AnchiseFunction.SetBit(buffer[memorizza + 16], 1, true);
                tempo = 0;

                tempo = myCommnLine.Flags.Filtered;
                if ((tempo & 0x04) != 0) buffer[memorizza + 16] = AnchiseFunction.SetBit(buffer[memorizza + 16], 2, true);
                tempo = 0;

                tempo = myCommnLine.Flags.UseVerify;
                if ((tempo & 0x08) != 0) buffer[memorizza + 16] = AnchiseFunction.SetBit(buffer[memorizza + 16], 3, true);
                tempo = 0;

                tempo = myCommnLine.Flags.NoSupervision;
                if ((tempo & 0x10) != 0) buffer[memorizza + 16] = AnchiseFunction.SetBit(buffer[memorizza + 16], 4, true);
                tempo = 0;

                tempo = myCommnLine.Flags.OutIgnoreReset;
                if ((tempo & 0x20) != 0) buffer[memorizza + 16] = AnchiseFunction.SetBit(buffer[memorizza + 16], 5, true);
                tempo = 0;

                tempo = myCommnLine.Flags.Inverted;
                if ((tempo & 0x40) != 0) buffer[memorizza + 16] = AnchiseFunction.SetBit(buffer[memorizza + 16], 6, true);
                tempo = 0;

                tempo = myCommnLine.Flags.OutNoSupervision;
                if ((tempo & 0x80) != 0) buffer[memorizza + 16] = AnchiseFunction.SetBit(buffer[memorizza + 16], 7, true);
                tempo = 0;

                // Byte 17 uses bits 0–6, from `OutputLatched` to `NonFireFault`; bit 7 is never
                // set here.
                tempo = myCommnLine.Flags.OutputLatched;
                if ((tempo & 0x01) != 0) buffer[memorizza + 17] = AnchiseFunction.SetBit(buffer[memorizza + 17], 0, true);
                tempo = 0;

                tempo = myCommnLine.Flags.LowVolume;
                if ((tempo & 0x02) != 0) buffer[memorizza + 17] = AnchiseFunction.SetBit(buffer[memorizza + 17], 1, true);
                tempo = 0;

                tempo = myCommnLine.Flags.LowLight;
                if ((tempo & 0x04) != 0) buffer[memorizza + 17] = AnchiseFunction.SetBit(buffer[memorizza + 17], 2, true);
                tempo = 0;

                tempo = myCommnLine.Flags.IndicateSilenced;
                if ((tempo & 0x08) != 0) buffer[memorizza + 17] = AnchiseFunction.SetBit(buffer[memorizza + 17], 3, true);
                tempo = 0;

                tempo = myCommnLine.Flags.NotSynchronized;
                if ((tempo & 0x10) != 0) buffer[memorizza + 17] = AnchiseFunction.SetBit(buffer[memorizza + 17], 4, true);
                tempo = 0;

                tempo = myCommnLine.Flags.AlertToSupervise;
                if ((tempo & 0x20) != 0) buffer[memorizza + 17] = AnchiseFunction.SetBit(buffer[memorizza + 17], 5, true);
                tempo = 0;

                tempo = myCommnLine.Flags.NonFireFault;
                if ((tempo & 0x40) != 0) buffer[memorizza + 17] = AnchiseFunction.SetBit(buffer[memorizza + 17], 6, true);

                // Bytes 18–27 hold the two sensitivities, `Endurance` and `Delay` low byte first,
                // filter time, verification off time and the 16-bit verification check time.
                buffer[memorizza + 18] = myCommnLine.EWSensitivity;
                buffer[memorizza + 19] = myCommnLine.EW2Sensitivity;
                buffer[memorizza + 20] = (byte)(myCommnLine.Endurance % 256);
                buffer[memorizza + 21] = (byte)(myCommnLine.Endurance / 256);
                buffer[memorizza + 22] = (byte)(myCommnLine.Delay % 256);
                buffer[memorizza + 23] = (byte)(myCommnLine.Delay / 256);
                buffer[memorizza + 24] = myCommnLine.FilterTime;
                buffer[memorizza + 25] = myCommnLine.Verification_OFF_Time;
                buffer[memorizza + 26] = (byte)(myCommnLine.Verification_Check_time % 256);
                buffer[memorizza + 27] = (byte)(myCommnLine.Verification_Check_time / 256);
                // The extended layout adds `AssociatedAudioZone` at bytes 28–29. The record
                // therefore spans 50 bytes from `startAd` (20 label + 30) instead of 48, and the
                // buffer must be large enough for that.
                if (NewCommonLine)
                {
                    buffer[memorizza + 28] = (byte)(myCommnLine.AssociatedAudioZone % 256);
                    buffer[memorizza + 29] = (byte)(myCommnLine.AssociatedAudioZone / 256);
                }

                // `ok` is never changed after being set to true, so false comes only from the
                // catch block.
                return ok;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
