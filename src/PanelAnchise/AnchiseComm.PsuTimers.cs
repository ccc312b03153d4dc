/*
 * Copies power-supply module settings and the 32-entry timer block between the in-memory panel
 * model in _SP_RAM and device memory at the addresses MappaRam gives, decoding and encoding each
 * record byte by byte at fixed offsets. Each of the four methods first calls AssegnaLabel, with 0
 * for a read or 1 for a write. It then points the shared channel _myCanale at a gateway address or
 * at 0, and at the cluster when asked, before any transfer. Reads come from the device, or from
 * the cached LongBuffer image when it holds more than one byte; the offsets treat that image as
 * starting at MappaRam.LoopModulePrg. Any exception is shown in a message box and the method
 * returns false.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Reads PSU module records from FromPanel onward into PSUModule, one transfer per record,
        /// choosing record size and layout from MODELLO and the two firmware checks. HowManyPanel 0
        /// reads one record and 0xFF reads every entry of PSUModule. Otherwise the end is FromPanel
        /// + HowManyPanel cut to a byte, so 200 + 100 gives 44 and the loop does not run. Returns
        /// false at the first short record; records already decoded stay updated.
        /// </summary>
        public bool LeggiPsu(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // Direction 0 marks a read; ScriviPsu passes the same code 34 with direction 1.
                AssegnaLabel(0, 34, Cluster, Panel, _SP_RAM, 0);
                bool bRet = true;
                bool bSetMessage = (HowManyPanel == 0 ? false : true);
                // A count of 0 becomes 1, so it still covers the one module at FromPanel.
                HowManyPanel = (HowManyPanel == 0 ? (byte)(1) : HowManyPanel);
                bool bNewCommonLine = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                bool bNewPsuModule = AnchiseFunction.IsNewPsuModule(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                // Record size selects the layout. PRAESIDIA uses 204 bytes with the older common
                // line and 212 with the newer one, PRAESIDIA-ULTRA uses 216, and any other model
                // uses 8. The size is also the stride between records in device memory, so it must
                // match the offsets the parser below walks.
                byte[] buffer = new byte[204];
                if (bNewCommonLine) buffer = new byte[212];
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                        buffer = new byte[8];
                    else
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        buffer = new byte[216];
                }
                // Applied last, so 216 replaces whichever size was chosen above.
                if (bNewPsuModule)
                    buffer = new byte[216];

                ASCIIEncoding ASC = new ASCIIEncoding();
                byte lastPanel = 0;

                // Via a gateway the channel targets the node's Hornet address, otherwise address
                // 0. Nothing here resets it afterwards, so later transfers on _myCanale keep this
                // value.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // With 0xFF the whole PSUModule array is read; each model branch below yields the
                // same length.
                if (HowManyPanel == 0xFF)
                {
                    lastPanel = (byte)_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule.Length;
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                            lastPanel = (byte)_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule.Length;
                        else
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                            lastPanel = (byte)_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule.Length;
                    }
                }
                else
                {
                    lastPanel = (byte)(FromPanel + HowManyPanel);
                }


                UInt32 uiStartIndirizzo = 0;
                int iLettiTotali = 0;
                int index = 0;

                // The cluster is switched only on request; otherwise the channel keeps the cluster
                // it already had.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                for (int i = FromPanel; i < lastPanel; i++)
                {
                    index = 0;
                    // Records sit back to back, so module i starts i record lengths past
                    // PSUModulePrg; with 212-byte records, module 2 starts at PSUModulePrg + 424.
                    uiStartIndirizzo = (UInt32)(MappaRam.PSUModulePrg + i * buffer.Length);

                    // A one-element LongBuffer means no cached image is loaded, so the record is
                    // fetched from the device; otherwise it is copied out of the image.
                    if (LongBuffer.Length == 1)
                    {
                        // PRAESIDIA-ULTRA picks the transfer by the module's Arbitraggio: 0 uses
                        // the plain packet read and 1 uses LeggiPacketStructIAS with the extra
                        // arguments 0 and 4.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].Arbitraggio == 0)
                                iLettiTotali = LeggiPacketStruct(ref buffer, uiStartIndirizzo, Convert.ToUInt32(buffer.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                            else
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].Arbitraggio == 1)
                                iLettiTotali = LeggiPacketStructIAS(ref buffer, uiStartIndirizzo, Convert.ToUInt32(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                        }
                        else
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                        {
                            iLettiTotali = LeggiPacketStruct(ref buffer, uiStartIndirizzo, Convert.ToUInt32(buffer.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                        }
                        else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                        {
                            iLettiTotali = LeggiPacketStruct(ref buffer, uiStartIndirizzo, Convert.ToUInt32(buffer.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                        }
                    }
                    else
                    {
                        // The image begins at LoopModulePrg, so the device address is turned into
                        // an image offset before the same i-based stride is added.
                        UInt32 offset = MappaRam.PSUModulePrg - MappaRam.LoopModulePrg;
                        Array.Copy(LongBuffer, offset + i * buffer.Length, buffer, 0, buffer.Length);
                        iLettiTotali = buffer.Length;
                    }

                    // A short device read fails the whole call at this module; a copy from the
                    // image sets the count to the full length and so always passes.
                    if (iLettiTotali >= buffer.Length)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            // Bytes 0-3 hold the serial number most significant byte first, so 00
                            // 00 01 02 gives 258.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].BoardCfg.SerialNumber = Convert.ToUInt32(buffer[index]) * 256 * 256 * 256 + Convert.ToUInt32(buffer[index + 1]) * 256 * 256 + Convert.ToUInt32(buffer[index + 2]) * 256 + Convert.ToUInt32(buffer[index + 3]);
                            // Enrolled is set to 1 from bit 0 of byte 6; this branch never assigns
                            // it 0.
                            if (AnchiseFunction.IsBitSet(buffer[index + 6], 0))
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                            // Bytes 4, 5 and 7 are not decoded. The CAN channel is byte 8, and
                            // byte 9 is passed over so the NAC blocks start at byte 10.
                            index += 8;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].CanChannel = buffer[index];
                            index += 2;
                            // Three NAC blocks follow. Each is a common-line section of 48 bytes
                            // (50 with the newer common line) plus five thresholds, so a block
                            // takes 58 or 60 bytes and the three end at offset 184 or 190.
                            for (int g = 0; g < 3; g++)
                            {
                                // The index is moved by a fixed 48 or 50 here, not by anything
                                // riempiCommonLine reports, so that method's layout must fit those
                                // sizes.
                                riempiCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].NacPrg[g].CommonLinePrg, buffer, index, bNewCommonLine);
                                if (!bNewCommonLine)
                                    index += 48;
                                else
                                    index += 50;
                                // Thresholds are 16-bit little-endian: bytes 0x10 0x02 give 0x0210
                                // = 528.
                                for (int r = 0; r < 5; r++)
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].NacPrg[g].Threshold[r] = (ushort)(buffer[index + r * 2] + (buffer[index + r * 2 + 1] * 256));
                                }
                                index += 10;
                            }

                            // Four 4-byte pattern entries follow: a little-endian 16-bit pattern,
                            // a length byte and one unread byte, ending at offset 200 or 206.
                            for (int q = 0; q < 4; q++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].Pattern[q].NacPattern = (ushort)(buffer[index] + (buffer[index + 1] * 256));
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].Pattern[q].Length = buffer[index + 2];
                                index += 4;
                            }
                            // The newer layout has two more bytes here, which puts the mains fault
                            // delay at 208 instead of 200.
                            if (!bNewCommonLine)
                                index += 0;
                            else
                                index += 2;
                            // The mains fault delay is 32-bit little-endian and ends at byte 203
                            // or 211, which is why the records are 204 and 212 bytes long.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].MainsFaultDelay = buffer[index + 3] << 24 | buffer[index + 2] << 16 | buffer[index + 1] << 8 | buffer[index];
                            // The fan temperatures sit 4 and 5 bytes past the delay, inside the
                            // 216-byte record that the newer PSU module gets.
                            if (bNewPsuModule)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].FanActivationTemperature = buffer[index + 4];
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].FanRestoreTemperature = buffer[index + 5];
                            }
                        }
                        else
                        {
                            // The 8-byte layout for other models: delay little-endian in bytes
                            // 0-3, CAN channel at 4, investigate mode at 5, investigate time
                            // little-endian in 6-7.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].MainsFaultDelay = buffer[index + 3] << 24 | buffer[index + 2] << 16 | buffer[index + 1] << 8 | buffer[index];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].CanChannel = buffer[index + 4];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].InvestigateMode = buffer[index + 5];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].SystemInvestigateTime = (ushort)(buffer[index + 6] + buffer[index + 7] * 256);
                        }
                    }
                    else
                    {
                        // Stops at the first short record; modules before it keep the values just
                        // decoded.
                        return false;
                    }
                }
                return bRet;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /// <summary>
        /// Encodes PSU module records from PSUModule and writes each one to its own address, using
        /// the same record sizes, stride and byte layouts that LeggiPsu decodes. HowManyPanel 0
        /// writes one record and 0xFF writes up to module 3. A failed write does not stop the loop:
        /// every selected module is attempted and the results are ANDed into the return value.
        /// </summary>
        public bool ScriviPsu(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // Direction 1 marks a write, with the same code 34 that LeggiPsu uses.
                AssegnaLabel(1, 34, Cluster, Panel, _SP_RAM, 0);
                bool bRet = true;
                bool bSetMessage = (HowManyPanel == 0 ? false : true);
                HowManyPanel = (HowManyPanel == 0 ? (byte)(1) : HowManyPanel);
                bool bNewCommonLine = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                bool bNewPsuModule = AnchiseFunction.IsNewPsuModule(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                byte[] buffer = new byte[204];
                if (bNewCommonLine) buffer = new byte[212];
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                        buffer = new byte[8];
                    else
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        buffer = new byte[216];
                }
                if (bNewPsuModule)
                    buffer = new byte[216];

                ASCIIEncoding ASC = new ASCIIEncoding();
                int lastPanel = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (HowManyPanel == 0xFF)
                {
                    // The 0xFF end is fixed at 4 here, while LeggiPsu uses the length of
                    // PSUModule.
                    lastPanel = 4;
                }
                else
                {
                    lastPanel = (byte)(FromPanel + HowManyPanel);
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                for (int i = FromPanel; i < lastPanel; i++)
                {
                    // One buffer serves every module and is not cleared between them, so a byte
                    // that no step below writes keeps the previous module's value, or zero for the
                    // first.
                    int index = 0;

                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        byte[] _Addr = new byte[4];

                        // AddressUiToByte fills the 4 serial bytes that are copied into bytes 0-3,
                        // the same bytes LeggiPsu reads the serial from.
                        AnchiseFunction.AddressUiToByte(ref _Addr, _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].BoardCfg.SerialNumber);
                        for (byte j = 0; j < _Addr.Length; j++)
                            buffer[j] = _Addr[j];
                        // The whole Enrolled value goes into byte 6, while LeggiPsu reads back
                        // only its bit 0.
                        buffer[index + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled;
                        index += 8;
                        buffer[index] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].CanChannel;
                        index += 2;
                        // The same advance as the read: 48 or 50 common-line bytes, then 10
                        // threshold bytes for each NAC. ScriviCommonLine must therefore write
                        // within those sizes.
                        for (int g = 0; g < 3; g++)
                        {
                            ScriviCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].NacPrg[g].CommonLinePrg, ref buffer, index, bNewCommonLine);
                            if (!bNewCommonLine)
                                index += 48;
                            else
                                index += 50;
                            for (int r = 0; r < 5; r++)
                            {
                                // Each threshold is split low byte first: 528 becomes 0x10 then
                                // 0x02.
                                buffer[index + r * 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].NacPrg[g].Threshold[r] % 256);
                                buffer[index + r * 2 + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].NacPrg[g].Threshold[r] / 256);
                            }
                            index += 10;
                        }

                        for (int q = 0; q < 4; q++)
                        {
                            // Pattern entries hold a 16-bit value, low byte first, then the
                            // length; the fourth byte of each entry is not written.
                            buffer[index] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].Pattern[q].NacPattern % 256);
                            buffer[index + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].Pattern[q].NacPattern / 256);
                            buffer[index + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].Pattern[q].Length;
                            index += 4;
                        }
                        if (!bNewCommonLine)
                            index += 0;
                        else
                            index += 2;
                        // The delay goes out least significant byte first, so 0x00012C00 becomes
                        // 00 2C 01 00, matching how LeggiPsu rebuilds it.
                        buffer[index + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].MainsFaultDelay >> 24);
                        buffer[index + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].MainsFaultDelay >> 16);
                        buffer[index + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].MainsFaultDelay >> 8);
                        buffer[index] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].MainsFaultDelay);
                        if (bNewPsuModule)
                        {
                            buffer[index + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].FanActivationTemperature;
                            buffer[index + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].FanRestoreTemperature;
                        }
                    }
                    else
                    {
                        // Other models get only the 8-byte record, with the same fields LeggiPsu
                        // reads from it.
                        buffer[index + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].MainsFaultDelay >> 24);
                        buffer[index + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].MainsFaultDelay >> 16);
                        buffer[index + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].MainsFaultDelay >> 8);
                        buffer[index] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].MainsFaultDelay);
                        buffer[index + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].CanChannel;
                        buffer[index + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].InvestigateMode;
                        buffer[index + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].SystemInvestigateTime % 256);
                        buffer[index + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].SystemInvestigateTime / 256);
                    }
                    UInt32 uiStartIndirizzo = 0;
                    // The address uses the same i times record-length stride as LeggiPsu, so
                    // records written here land where the read looks for them.
                    uiStartIndirizzo = MappaRam.PSUModulePrg + Convert.ToUInt32(i * buffer.Length);

                    // For both PRAESIDIA models, Arbitraggio 0 selects the plain packet write and
                    // 1 the IAS write; with any other value no write is made and bRet is
                    // unchanged.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].Arbitraggio == 0)
                            bRet &= ScriviPacketStruct(buffer, uiStartIndirizzo, buffer.Length) > 0;
                        else
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].Arbitraggio == 1)
                            bRet &= ScriviPacketStructIAS(buffer, uiStartIndirizzo, Convert.ToUInt16(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;
                    }
                    else
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].Arbitraggio == 0)
                            bRet &= ScriviPacketStruct(buffer, uiStartIndirizzo, buffer.Length) > 0;
                        else
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[i].Arbitraggio == 1)
                            bRet &= ScriviPacketStructIAS(buffer, uiStartIndirizzo, Convert.ToUInt16(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;
                    }
                    else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                    {
                        // Any other model always uses the plain write.
                        bRet &= ScriviPacketStruct(buffer, uiStartIndirizzo, buffer.Length) > 0;
                    }
                }
                // True only if every write that was made returned a positive count.
                return bRet;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the whole 1216-byte timer block in one transfer, then decodes timers FromPanel up
        /// to lastPanel into Timers. Without a gateway FromPanel is forced to 0, so the range
        /// starts at the first timer; 0xFF selects all 32. An end past the block makes an index run
        /// out of range, and the catch reports it as false.
        /// </summary>
        public bool LeggiTimer(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 22, Cluster, Panel, _SP_RAM, 0);
                bool bRet = true;
                bool bSetMessage = (HowManyPanel == 0 ? false : true);
                HowManyPanel = (HowManyPanel == 0 ? (byte)(1) : HowManyPanel);
                // 32 timers of 38 bytes each (20 + 18, as the loop advances) fill exactly 1216
                // bytes.
                byte[] buffer = new byte[1216];

                ASCIIEncoding ASC = new ASCIIEncoding();
                byte lastPanel = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }
                if (HowManyPanel == 0xFF)
                {
                    lastPanel = 32;
                }
                else
                {
                    lastPanel = (byte)(FromPanel + HowManyPanel);
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                UInt32 uiStartIndirizzo = 0;
                int iLettiTotali = 0;
                int index = 0;
                uiStartIndirizzo = MappaRam.TimerPrg;
                // The block is read in full even when only one timer is wanted; the loop then
                // picks records out of it.
                if (LongBuffer.Length == 1)
                {
                    iLettiTotali = LeggiPacketStruct(ref buffer, uiStartIndirizzo, 1216, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    // The same image offset rule as LeggiPsu: the image starts at LoopModulePrg.
                    UInt32 offset = MappaRam.TimerPrg - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, offset, buffer, 0, buffer.Length);
                    iLettiTotali = buffer.Length;
                }

                // Decoding starts at the first requested timer's record inside the full block.
                index = FromPanel * AnchiseGeneral.TIMERSTRUCT_SIZE;
                for (int i = FromPanel; i < lastPanel; i++)
                {
                    // The check repeats for each timer but depends only on the single read, so a
                    // short block fails at the first timer; an empty range returns true without
                    // checking.
                    bRet &= iLettiTotali >= buffer.Length;
                    if (bRet)
                    {
                        // The first 20 bytes of each record are the label, decoded by
                        // LeggiStringa.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Label, buffer, index);
                        index += 20;

                        // Bytes 20-27 are two time bands, each given as start hour, start minute,
                        // stop hour and stop minute.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia1.OraStart = buffer[index];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia1.MinStart = buffer[index + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia1.OraStop = buffer[index + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia1.MinStop = buffer[index + 3];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia2.OraStart = buffer[index + 4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia2.MinStart = buffer[index + 5];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia2.OraStop = buffer[index + 6];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia2.MinStop = buffer[index + 7];
                        // Bytes 28-30 are day, month and year, one byte each.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Day = buffer[index + 8];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Month = buffer[index + 9];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Year = buffer[index + 10];

                        // Byte 31 holds one flag per bit: Domenica at bit 0 through Sabato at bit
                        // 6, and Festivi at bit 7. Each field keeps the bit in its own position,
                        // so a set Lunedi is stored as 0x02 and Sabato as 0x40, which is the
                        // position ScriviTimer tests.
                        byte CompBit = 0;
                        if (AnchiseFunction.IsBitSet(buffer[index + 11], 0)) CompBit = AnchiseFunction.SetBit(CompBit, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Domenica = CompBit;
                        CompBit = 0;

                        if (AnchiseFunction.IsBitSet(buffer[index + 11], 1)) CompBit = AnchiseFunction.SetBit(CompBit, 1, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Lunedi = CompBit;
                        CompBit = 0;

                        if (AnchiseFunction.IsBitSet(buffer[index + 11], 2)) CompBit = AnchiseFunction.SetBit(CompBit, 2, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Martedi = CompBit;
                        CompBit = 0;

                        if (AnchiseFunction.IsBitSet(buffer[index + 11], 3)) CompBit = AnchiseFunction.SetBit(CompBit, 3, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Mercoledi = CompBit;
                        CompBit = 0;

                        if (AnchiseFunction.IsBitSet(buffer[index + 11], 4)) CompBit = AnchiseFunction.SetBit(CompBit, 4, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Giovedi = CompBit;
                        CompBit = 0;

                        if (AnchiseFunction.IsBitSet(buffer[index + 11], 5)) CompBit = AnchiseFunction.SetBit(CompBit, 5, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Venerdi = CompBit;
                        CompBit = 0;

                        if (AnchiseFunction.IsBitSet(buffer[index + 11], 6)) CompBit = AnchiseFunction.SetBit(CompBit, 6, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Sabato = CompBit;
                        CompBit = 0;

                        if (AnchiseFunction.IsBitSet(buffer[index + 11], 7)) CompBit = AnchiseFunction.SetBit(CompBit, 7, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Festivi = CompBit;
                        CompBit = 0;

                        // Byte 32 bit 0 is NoFestivo, stored as 0x01.
                        if (AnchiseFunction.IsBitSet(buffer[index + 12], 0)) CompBit = AnchiseFunction.SetBit(CompBit, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.NoFestivo = CompBit;
                        CompBit = 0;

                        // Enabled comes from bit 7 of byte 32 but is stored at bit 0, so it reads
                        // 0x01; ScriviTimer moves it back to bit 7.
                        if (AnchiseFunction.IsBitSet(buffer[index + 12], 7)) CompBit = AnchiseFunction.SetBit(CompBit, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Enabled = CompBit;
                        CompBit = 0;

                        // Byte 33 is skipped; the start and stop action ids are 16-bit
                        // little-endian in bytes 34-35 and 36-37.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].StartActionId = (ushort)(buffer[index + 14] + buffer[index + 15] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].StopActionId = (ushort)(buffer[index + 16] + buffer[index + 17] * 256);
                        // Together with the earlier 20 this moves index to the next 38-byte
                        // record.
                        index += 18;
                    }
                    else
                    {
                        return false;
                    }
                }
                return bRet;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /// <summary>
        /// This method builds the requested timers, 38 bytes each, and writes them in a single
        /// transfer at their place in the 1216-byte timer block.
        /// </summary>
        public bool ScriviTimer(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Unlike LeggiTimer, the records are packed from offset 0 of the buffer starting with
            // the first requested timer, and the write address puts them at that timer's place.
            try
            {
                AssegnaLabel(1, 22, Cluster, Panel, _SP_RAM, 0);
                bool bRet = true;
                bool bSetMessage = (HowManyPanel == 0 ? false : true);
                ASCIIEncoding ASC = new ASCIIEncoding();
                HowManyPanel = (HowManyPanel == 0 ? (byte)(1) : HowManyPanel);
                // The buffer starts zeroed, and byte 13 of every timer is sent as zero.
                byte[] buffer = new byte[1216];

                ASCIIEncoding ASC1 = new ASCIIEncoding();

                byte lastPanel = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }
                if (HowManyPanel == 0xFF)
                {
                    lastPanel = 32;
                }
                else
                {
                    lastPanel = (byte)(FromPanel + HowManyPanel);
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                UInt32 uiStartIndirizzo = 0;
                int index = 0, index1 = 0;
                // index1 grows by 38 per timer, so the requested timers end up contiguous in the
                // buffer.
                for (int i = FromPanel; i < lastPanel; i++)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Label, ref buffer, index1);
                    index1 += 20;
                    buffer[index1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia1.OraStart;
                    buffer[index1 + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia1.MinStart;
                    buffer[index1 + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia1.OraStop;
                    buffer[index1 + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia1.MinStop;
                    buffer[index1 + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia2.OraStart;
                    buffer[index1 + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia2.MinStart;
                    buffer[index1 + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia2.OraStop;
                    buffer[index1 + 7] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Fascia2.MinStop;
                    buffer[index1 + 8] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Day;
                    buffer[index1 + 9] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Month;
                    buffer[index1 + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].Year;

                    // Each day flag is tested at the bit where LeggiTimer stores it and set in
                    // byte 11 at the same position; clear flags leave the zeroed byte as it is.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Domenica, 0)) buffer[index1 + 11] = AnchiseFunction.SetBit(buffer[index1 + 11], 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Lunedi, 1)) buffer[index1 + 11] = AnchiseFunction.SetBit(buffer[index1 + 11], 1, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Martedi, 2)) buffer[index1 + 11] = AnchiseFunction.SetBit(buffer[index1 + 11], 2, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Mercoledi, 3)) buffer[index1 + 11] = AnchiseFunction.SetBit(buffer[index1 + 11], 3, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Giovedi, 4)) buffer[index1 + 11] = AnchiseFunction.SetBit(buffer[index1 + 11], 4, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Venerdi, 5)) buffer[index1 + 11] = AnchiseFunction.SetBit(buffer[index1 + 11], 5, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Sabato, 6)) buffer[index1 + 11] = AnchiseFunction.SetBit(buffer[index1 + 11], 6, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Festivi, 7)) buffer[index1 + 11] = AnchiseFunction.SetBit(buffer[index1 + 11], 7, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.NoFestivo, 0)) buffer[index1 + 12] = AnchiseFunction.SetBit(buffer[index1 + 12], 0, true);
                    // Enabled is tested at bit 0 and sent as bit 7 of byte 12, the reverse of
                    // LeggiTimer.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].DayOfWeek.Enabled, 0)) buffer[index1 + 12] = AnchiseFunction.SetBit(buffer[index1 + 12], 7, true);

                    // Action ids are written low byte first into bytes 34-37.
                    buffer[index1 + 14] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].StartActionId % 256);
                    buffer[index1 + 15] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].StartActionId / 256);
                    buffer[index1 + 16] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].StopActionId % 256);
                    buffer[index1 + 17] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Timers[i].StopActionId / 256);

                    index1 += 18;
                }
                // The address and length count in TIMERSTRUCT_SIZE units. With a gateway,
                // FromPanel 3 and HowManyPanel 2, timers 3 and 4 are packed into buffer bytes 0-75
                // and sent as one transfer at TimerPrg + 3 × TIMERSTRUCT_SIZE, 2 ×
                // TIMERSTRUCT_SIZE bytes long.
                uiStartIndirizzo = MappaRam.TimerPrg + (UInt32)(FromPanel * AnchiseGeneral.TIMERSTRUCT_SIZE);
                // The returned count goes into index only so that it can be tested for a positive
                // result.
                index = ScriviPacketStruct(buffer, uiStartIndirizzo, (UInt16)((lastPanel - FromPanel) * AnchiseGeneral.TIMERSTRUCT_SIZE));
                bRet &= index > 0;
                return bRet;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
    }
}
