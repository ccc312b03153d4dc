/*
 * Moves panel configuration records between the in-memory RAM model and the panel's memory map.
 * ScriviPanel packs one node's Panel settings into a fixed record of 48 or 52 bytes. It writes
 * that record at MappaRam.PanelPrg plus the record index times the record size. LeggiPanel decodes
 * the same layout, taking each record from a packet read or from the cached LongBuffer image,
 * while the smaller readers pull only the model and brand bytes or the 20-byte unlock code. Every
 * method first sets the shared _myCanale target (gateway address or 0, and optionally the
 * cluster), and that state stays set after the call returns.
 */
using System;
using System.Text;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {

        #region "Panel"

        //Scrivo PANEL
        public bool ScriviPanel(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // The write direction passes 1 as the first argument, while every reader in this
            // region passes 0 with the same 18.
            AssegnaLabel(1, 18, Cluster, Panel, _SP_RAM);
            // The record size depends on the node's model string: the two model strings tested
            // below get 52 bytes, which adds bytes 48-51, and all others get 48. The size also
            // sets the address stride, so the reader and the writer must pick the same size for
            // the same node.
            byte[] TempBuf = new byte[52];
            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                TempBuf = new byte[52];
            else
                TempBuf = new byte[48];
            // A count of zero is treated as one record.
            HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
            byte TetoToPanel = 0, i;
            //
            if (DaHornetGateway)
            {
                // Through a gateway, the node's gateway address becomes the channel's panel target
                // and FromPanel is kept as given.
                _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
            }
            else
            {
                // On a direct connection the panel target is 0 and the range always starts at
                // record 0, whatever FromPanel was.
                _myCanale.Panel = 0;
                FromPanel = 0;
            }

            // A count of 255 means "to the end": the end index is then the record size in bytes,
            // 48 or 52.
            if (HowManyPanel == 255)
            {
                TetoToPanel = (byte)TempBuf.Length;   //Faccio riferimento all'ultimo panel
            }
            else
            {
                // The sum is truncated to a byte. FromPanel 200 with a count of 100 gives 44, so
                // the loop does not run and the method returns true.
                TetoToPanel = (byte)((FromPanel + HowManyPanel));
            }

            // The channel's cluster changes only when asked; otherwise whatever cluster was set
            // earlier stays in effect.
            if (CambiaClusterCanele)
                _myCanale.Cluster = Cluster;

            // Starts true and is ANDed with each packet result. One failed packet makes the result
            // false, but the later packets are still sent.
            bool isReady = true;

            ASCIIEncoding encoding = new ASCIIEncoding();
            uint myAdress = 0;

            int  FromToBytePerPanel = 0;

            // Every pass encodes the same Nodo[Panel] data; only the target address depends on i.
            for (i = FromPanel; i < TetoToPanel; i++)
            {
                //Mi Leggo i paramentri     
                ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Label, ref TempBuf, FromToBytePerPanel);// 20
                // Assigned rather than added, so every field below is addressed as 20 + n, i.e.
                // record bytes 20 onward after the 20-byte label.
                FromToBytePerPanel = 20;
                //
                byte myValue = 0;
                // Bytes 20-24 carry the five customer code bytes unchanged.
                TempBuf[FromToBytePerPanel + 0] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[0];
                TempBuf[FromToBytePerPanel + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[1];
                TempBuf[FromToBytePerPanel + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[2];
                TempBuf[FromToBytePerPanel + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[3];
                TempBuf[FromToBytePerPanel + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[4];
                // Byte 25 starts at zero in the freshly allocated buffer and only gets bits set.
                // Bit 0 of each flag field maps to bits 0-7 in this order, so BuzzerMute and
                // IsPanel both set give 1 + 64 = 0x41.
                myValue = 0;
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.BuzzerMute, 0)) TempBuf[FromToBytePerPanel + 5] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 5], 0, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.ModBusTcpDisabled, 0)) TempBuf[FromToBytePerPanel + 5] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 5], 1, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.stopPrealarmOnSilence, 0)) TempBuf[FromToBytePerPanel + 5] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 5], 2, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.DimLCDOnMainFault, 0)) TempBuf[FromToBytePerPanel + 5] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 5], 3, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.TwoAlarmSkipPrealarm, 0)) TempBuf[FromToBytePerPanel + 5] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 5], 4, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.BackupPanel, 0)) TempBuf[FromToBytePerPanel + 5] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 5], 5, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel, 0)) TempBuf[FromToBytePerPanel + 5] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 5], 6, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.LockSilence, 0)) TempBuf[FromToBytePerPanel + 5] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 5], 7, true);
                // 16-bit value, low byte first: a ClearSilenceTime of 300 becomes 44 at byte 26
                // and 1 at byte 27.
                TempBuf[FromToBytePerPanel + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.ClearSilenceTime % 256);
                TempBuf[FromToBytePerPanel + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.ClearSilenceTime / 256);
                //
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasAlarm, 0)) TempBuf[FromToBytePerPanel + 8] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 8], 0, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasPrealarm, 1)) TempBuf[FromToBytePerPanel + 8] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 8], 1, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasAlert, 2)) TempBuf[FromToBytePerPanel + 8] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 8], 2, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasAlarm, 3)) TempBuf[FromToBytePerPanel + 8] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 8], 3, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasPrelarm, 4)) TempBuf[FromToBytePerPanel + 8] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 8], 4, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasAlert, 5)) TempBuf[FromToBytePerPanel + 8] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 8], 5, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.RestoreSounderOnGas, 0)) TempBuf[FromToBytePerPanel + 8] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 8], 6, true);
                // Bytes 29 and 30 are copied raw.
                TempBuf[FromToBytePerPanel + 9] = (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.AfterExtinguishLockTime);
                TempBuf[FromToBytePerPanel + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.Mode;
                // Byte 31 packs three two-bit levels (bits 0-1, 2-3 and 4-5) plus the rearm flag
                // in bit 7, and bit 6 is left clear. For example, MinimLevelToBypass 2 and
                // MinimLevelToActivate 1 give 2 + 4 = 0x06.
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToBypass, 0)) TempBuf[FromToBytePerPanel + 11] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 11], 0, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToBypass, 1)) TempBuf[FromToBytePerPanel + 11] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 11], 1, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToActivate, 0)) TempBuf[FromToBytePerPanel + 11] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 11], 2, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToActivate, 1)) TempBuf[FromToBytePerPanel + 11] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 11], 3, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinLevelToManage, 0)) TempBuf[FromToBytePerPanel + 11] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 11], 4, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinLevelToManage, 1)) TempBuf[FromToBytePerPanel + 11] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 11], 5, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.RearmEventManaged, 0)) TempBuf[FromToBytePerPanel + 11] = AnchiseFunction.SetBit(TempBuf[FromToBytePerPanel + 11], 7, true);
                // Bytes 32-33 hold InputGroups and bytes 34-35 hold RepeaterAddress, each low byte
                // first.
                TempBuf[FromToBytePerPanel + 12] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.InputGroups % 256);
                TempBuf[FromToBytePerPanel + 13] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.InputGroups / 256);
                TempBuf[FromToBytePerPanel + 14] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.RepeaterAddress % 256);
                TempBuf[FromToBytePerPanel + 15] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.RepeaterAddress / 256);
                // Bytes 36-46 hold the 11 active event priority bytes, copied one to one.
                for (int ll = 0; ll < 11; ll++) TempBuf[FromToBytePerPanel + 16 + ll] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.ActiveEvtPriority[ll];

                
                    // The model number always sits at byte 47, whichever record size is used.
                    TempBuf[47] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Model;
                    // For every model string except the one tested here, AfterResetTime is written
                    // to byte 35 (20 + 15), and LeggiPanel reads it from that byte. For that one
                    // model it goes to byte 48, which exists because that model uses the 52-byte
                    // buffer.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                    {
                        TempBuf[FromToBytePerPanel + 15] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.AfterResetTime;
                    }
                    else
                    {
                        TempBuf[48] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.AfterResetTime;
                    }
                    // Only the 52-byte records carry SystemInvestigateTime, low byte at 50 and
                    // high byte at 51; byte 49 is not filled here.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        TempBuf[50] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.SystemInvestigateTime % 256);
                        TempBuf[51] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.SystemInvestigateTime / 256);
                    }
                

                //Calcolo offset di memoria
                myAdress = (uint)(MappaRam.PanelPrg + (i * TempBuf.Length));
                //Seleziono indirizzo
                //Scrivo la zona di memoria

                isReady &= ScriviPacketStruct(TempBuf, myAdress, TempBuf.Length) > 0;

            }
            // True only if every packet in the range was accepted, and also true when the range is
            // empty.
            return isReady;
        }

        //Leggo PANEL
        public bool LeggiPanel(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Any exception, for example an index past the LanCluster or Nodo arrays or a copy
            // past the end of LongBuffer, is shown to the user in a message box and turned into
            // false.
            try
            {

                AssegnaLabel(0, 18, Cluster, Panel, _SP_RAM);
                bool sendResult = true;
                // As in the writer, a count of zero becomes one record.
                bool DaFileLocale = HowManyPanel != 0; HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // Same size rule as ScriviPanel, so offsets and strides match what was written.
                byte[] TempBuf = new byte[52];
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    TempBuf = new byte[52];
                else
                    TempBuf = new byte[48];

                ASCIIEncoding encoding = new ASCIIEncoding();
                byte TetoToPanel = 0, i;
                // Channel targeting follows the same rules as ScriviPanel: with a gateway the
                // node's gateway address and FromPanel are used, otherwise target 0 and a start of
                // 0.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }
                // With 255 the end index is the record size, 48 or 52, as in the writer.
                if (HowManyPanel == 255)
                {
                    TetoToPanel = (byte)TempBuf.Length;   //Faccio riferimento all'ultimo panel
                }
                else
                {
                    TetoToPanel = (byte)((FromPanel + HowManyPanel));
                }
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;



                uint myAdress = 0;
                int rxLength = 0;
                // Each pass fetches one record and decodes it into the same node; stopping early
                // leaves the fields decoded so far in place.
                for (i = FromPanel; i < TetoToPanel; i++)
                {
                    //Calcolo offset di memoria
                    myAdress = (uint)(MappaRam.PanelPrg + (i * TempBuf.Length));
                    //Seleziono indirizzo
                    if (this.LongBuffer.Length == 1)
                    {
                        rxLength = LeggiPacketStruct(ref TempBuf, myAdress, (uint)(TempBuf.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // Otherwise LongBuffer is an image of memory starting at LoopModulePrg, so
                        // a record's offset inside it is its address minus that base. For example,
                        // record 1 of a 52-byte layout is copied from (PanelPrg - LoopModulePrg) +
                        // 52.
                        uint OffSetLongBuffer = MappaRam.PanelPrg - MappaRam.LoopModulePrg;
                        Array.Copy(this.LongBuffer, OffSetLongBuffer + i * TempBuf.Length, TempBuf, 0, TempBuf.Length);
                        rxLength = TempBuf.Length;

                    }
                    // A read shorter than the record makes the whole call fail.
                    sendResult &= (rxLength >= TempBuf.Length);

                    if (sendResult)
                    {
                        int FromToBytePerPanel = 0; byte myvalue = 0;

                        // The label comes from bytes 0-19, then the offset moves to 20 for the
                        // fields that follow.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Label, TempBuf, FromToBytePerPanel); FromToBytePerPanel += 20;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[0] = TempBuf[FromToBytePerPanel + 0];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[1] = TempBuf[FromToBytePerPanel + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[2] = TempBuf[FromToBytePerPanel + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[3] = TempBuf[FromToBytePerPanel + 3];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[4] = TempBuf[FromToBytePerPanel + 4];
                        myvalue = 0;
                        // Each bit of byte 25 becomes a 0 or 1 value in its own field. myvalue is
                        // reset before each flag so no bit carries into the next field.
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 5], 0)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.BuzzerMute = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 5], 1)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.ModBusTcpDisabled = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 5], 2)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.stopPrealarmOnSilence = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 5], 3)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.DimLCDOnMainFault = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 5], 4)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.TwoAlarmSkipPrealarm = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 5], 5)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.BackupPanel = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 5], 6)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel = myvalue;
                        // For the micro model string, IsPanel is forced to 1 whatever bit 6 holds.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO") _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel = 1;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 5], 7)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.LockSilence = myvalue;
                        // Low byte first: bytes 44 and 1 give 44 + 1 * 256 = 300.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.ClearSilenceTime = (ushort)(TempBuf[FromToBytePerPanel + 6] + TempBuf[FromToBytePerPanel + 7] * 256);

                        myvalue = 0;
                        // MuteGasAlarm and RestoreSounderOnGas get 0 or 1. The other five gas
                        // flags keep the bit at its own position, so a set MuteGasPrealarm becomes
                        // 2 and a set PopGasAlert becomes 32; these are the values ScriviPanel
                        // tests.
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 8], 0)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasAlarm = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 8], 1)) myvalue = AnchiseFunction.SetBit(myvalue, 1, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasPrealarm = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 8], 2)) myvalue = AnchiseFunction.SetBit(myvalue, 2, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasAlert = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 8], 3)) myvalue = AnchiseFunction.SetBit(myvalue, 3, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasAlarm = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 8], 4)) myvalue = AnchiseFunction.SetBit(myvalue, 4, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasPrelarm = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 8], 5)) myvalue = AnchiseFunction.SetBit(myvalue, 5, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasAlert = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 8], 6)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.RestoreSounderOnGas = myvalue;

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.AfterExtinguishLockTime = TempBuf[FromToBytePerPanel + 9];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.Mode = TempBuf[FromToBytePerPanel + 10];
                        myvalue = 0;
                        // Rebuilds the two-bit levels from byte 31, and bit 6 is ignored. For
                        // example, 0x06 gives MinimLevelToBypass 2, MinimLevelToActivate 1 and
                        // MinLevelToManage 0.
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 11], 0)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true);
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 11], 1)) myvalue = AnchiseFunction.SetBit(myvalue, 1, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToBypass = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 11], 2)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true);
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 11], 3)) myvalue = AnchiseFunction.SetBit(myvalue, 1, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToActivate = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 11], 4)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true);
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 11], 5)) myvalue = AnchiseFunction.SetBit(myvalue, 1, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinLevelToManage = myvalue;
                        myvalue = 0;
                        if (AnchiseFunction.IsBitSet(TempBuf[FromToBytePerPanel + 11], 7)) myvalue = AnchiseFunction.SetBit(myvalue, 0, true); _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.RearmEventManaged = myvalue;
                        // 16-bit fields are rebuilt low byte first, mirroring the writer.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.InputGroups = (ushort)(TempBuf[FromToBytePerPanel + 12] + TempBuf[FromToBytePerPanel + 13] * 256);

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.RepeaterAddress = (ushort)(TempBuf[FromToBytePerPanel + 14] + TempBuf[FromToBytePerPanel + 15] * 256);
                        for (int ll = 0; ll < 11; ll++) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.ActiveEvtPriority[ll] = TempBuf[FromToBytePerPanel + 16 + ll];

                        // The model number is taken from byte 47 for every record size.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Model = TempBuf[47];
                        // Mirrors the writer: AfterResetTime comes from byte 35 for every model
                        // string but one, and from byte 48 for that one.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.AfterResetTime = TempBuf[FromToBytePerPanel + 15];
                        }
                        else
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.AfterResetTime = TempBuf[48];
                        }

                        // Only 52-byte records decode SystemInvestigateTime, from bytes 50-51.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.SystemInvestigateTime = (ushort)(TempBuf[50] + TempBuf[51] * 256);
                        }

                    }
                    else
                    {
                        // Returns at the first short record; anything already decoded into the
                        // node stays there.
                        return false;
                    }
                }
                // Reaching here means every record in the range was read in full.
                return sendResult;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads only the model (byte 47) and the brand (byte 49) of panel records into the ref
        /// arguments. It always uses a 52-byte buffer whatever the model string, and it writes
        /// nothing into _SP_RAM.
        /// </summary>
        public bool LeggiPanelBrandModelMax(AnchiseGeneral.Tag_RAM_Globale _SP_RAM, ref UInt16 brand, ref byte model, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 18, Cluster, Panel, _SP_RAM);
                bool sendResult = true;
                bool DaFileLocale = HowManyPanel != 0; 
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // Fixed at 52 bytes, so byte 49 exists for every model.
                byte[] TempBuf = new byte[52];
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte TetoToPanel = 0, i;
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
                    // With a count of 255 the end index is fixed at 52.
                    TetoToPanel = 52;  
                }
                else
                {
                    TetoToPanel = (byte)((FromPanel + HowManyPanel));
                }
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                uint myAdress = 0;
                int rxLength = 0;
                for (i = FromPanel; i < TetoToPanel; i++)
                {
                    //Calcolo offset di memoria
                    myAdress = (uint)(MappaRam.PanelPrg + (i * AnchiseGeneral.PANELSTRUCT_SIZE));
                    //Seleziono indirizzo
                    if (this.LongBuffer.Length == 1)
                    {
                        // Always requests 52 bytes, matching the buffer.
                        rxLength = LeggiPacketStruct(ref TempBuf, myAdress, 52, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        uint OffSetLongBuffer = MappaRam.PanelPrg - MappaRam.LoopModulePrg;
                        Array.Copy(this.LongBuffer, OffSetLongBuffer + i * TempBuf.Length, TempBuf, 0, TempBuf.Length);
                        rxLength = TempBuf.Length;

                    }
                    sendResult &= (rxLength >= TempBuf.Length);

                    if (sendResult)
                    {
                        int FromToBytePerPanel = 0; byte myvalue = 0;

                        FromToBytePerPanel += 20;
                        // Each record overwrites model and brand, so when several records are read
                        // the last one wins. brand is a single byte widened to UInt16, in the
                        // range 0-255.
                        model = TempBuf[47];
                        brand = TempBuf[49];
                    }
                    else
                    {
                        // On a short read, model and brand keep the values from earlier records or
                        // the values the caller passed in.
                        return false;
                    }
                }
                return sendResult;
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed without a message here, unlike in LeggiPanel.
                return false;
            }
        }

        /// <summary>
        /// Writes a single zero byte into the first panel record, at the brand position that the
        /// model string selects. FromPanel and the count do not affect the address.
        /// </summary>
        public bool ScriviPanelBrandModel(AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 18, Cluster, Panel, _SP_RAM);
                bool sendResult = true;
                bool DaFileLocale = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // One-byte payload.
                byte[] TempBuf = new byte[1];
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte TetoToPanel = 0, i;
                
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
                    TetoToPanel = 52;
                }
                else
                {
                    TetoToPanel = (byte)((FromPanel + HowManyPanel));
                }
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                uint myAdress = 0;
                int rxLength = 0;


                // Convert.ToByte parses the text as a number, giving 0 rather than the character
                // code.
                TempBuf[0] = Convert.ToByte("0");
                // Byte 34 is used for model strings other than the two 52-byte ones; it is the
                // byte LeggiPanelBrandModel reads as brand. Byte 49 is used for the model string
                // tested next; it is the byte LeggiPanelBrandModelMax reads.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA"  && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                {
                    myAdress = MappaRam.PanelPrg + 34;
                }
                else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                {
                    myAdress = MappaRam.PanelPrg + 49;
                }
                    
                // The call succeeds only if the write reports more than zero.
                sendResult &= ScriviPacketStruct(TempBuf, myAdress, TempBuf.Length) > 0;

                

                return sendResult;
            }
            catch (Exception ex)
            {
                // Exceptions return false without a message.
                return false;
            }
        }

        /// <summary>
        /// Works like LeggiPanelBrandModelMax, except that brand comes from byte 34 (20 + 14)
        /// instead of byte 49.
        /// </summary>
        public bool LeggiPanelBrandModel(AnchiseGeneral.Tag_RAM_Globale _SP_RAM, ref UInt16 brand, ref byte model, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 18, Cluster, Panel, _SP_RAM);
                bool sendResult = true;
                bool DaFileLocale = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // Fixed 52-byte buffer whatever the model string.
                byte[] TempBuf = new byte[52];
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte TetoToPanel = 0, i;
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
                    TetoToPanel = 52;
                }
                else
                {
                    TetoToPanel = (byte)((FromPanel + HowManyPanel));
                }
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;



                uint myAdress = 0;
                int rxLength = 0;
                for (i = FromPanel; i < TetoToPanel; i++)
                {
                    //Calcolo offset di memoria
                    myAdress = (uint)(MappaRam.PanelPrg + (i * AnchiseGeneral.PANELSTRUCT_SIZE));
                    //Seleziono indirizzo
                    if (this.LongBuffer.Length == 1)
                    {
                        // Always requests 52 bytes.
                        rxLength = LeggiPacketStruct(ref TempBuf, myAdress, 52, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        uint OffSetLongBuffer = MappaRam.PanelPrg - MappaRam.LoopModulePrg;
                        Array.Copy(this.LongBuffer, OffSetLongBuffer + i * TempBuf.Length, TempBuf, 0, TempBuf.Length);
                        rxLength = TempBuf.Length;

                    }
                    sendResult &= (rxLength >= TempBuf.Length);

                    if (sendResult)
                    {
                        int FromToBytePerPanel = 0; byte myvalue = 0;

                        FromToBytePerPanel += 20;
                        // Byte 34 is the byte ScriviPanel fills with the low byte of
                        // RepeaterAddress and ScriviPanelBrandModel sets to 0.
                        brand = TempBuf[FromToBytePerPanel + 14];
                        model = TempBuf[47];
                    }
                    else
                    {
                        // A short read ends the call; brand and model keep their earlier values.
                        return false;
                    }
                }
                return sendResult;
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed and reported as false.
                return false;
            }
        }

        /// <summary>
        /// Reads the 20-byte block at MappaRam.UnlockCode once and copies it into the node's
        /// UnlockCode array. The brand and model references are left untouched.
        /// </summary>
        public bool LeggiUnlockCode(AnchiseGeneral.Tag_RAM_Globale _SP_RAM, ref UInt16 brand, ref byte model, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 18, Cluster, Panel, _SP_RAM);
                bool sendResult = true;
                bool DaFileLocale = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // The whole unlock code fits in one 20-byte read.
                byte[] TempBuf = new byte[20];
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte TetoToPanel = 0, i;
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
                    TetoToPanel = 20;
                }
                else
                {
                    TetoToPanel = (byte)((FromPanel + HowManyPanel));
                }
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;



                uint myAdress = 0;
                int rxLength = 0;

                //Calcolo offset di memoria
                myAdress = MappaRam.UnlockCode;
                //Seleziono indirizzo
                if (this.LongBuffer.Length == 1)
                {
                    // Requests exactly 20 bytes from the unlock code address.
                    rxLength = LeggiPacketStruct(ref TempBuf, myAdress, 20, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    // The cached-image offset uses the same base as the panel records: the address
                    // minus LoopModulePrg.
                    uint OffSetLongBuffer = MappaRam.UnlockCode - MappaRam.LoopModulePrg;
                    Array.Copy(this.LongBuffer, OffSetLongBuffer, TempBuf, 0, TempBuf.Length);
                    rxLength = TempBuf.Length;

                }
                // A read shorter than 20 bytes makes the call fail without changing UnlockCode.
                sendResult &= (rxLength >= TempBuf.Length); 

                if (sendResult)
                {
                    // Bytes are copied one to one, so UnlockCode must hold at least 20 elements.
                    for (int ZZZ = 0; ZZZ < 20; ZZZ++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].UnlockCode[ZZZ] = TempBuf[ZZZ];
                    }
                }
                else
                {
                    return false;
                }
                return sendResult;
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed and reported as false.
                return false;
            }
        }



        #endregion
    }
}
