/*
 * Moves NAC module programming, CAN module status and firmware fingerprints between the in-memory
 * panel image _SP_RAM and a panel's memory. Each method first points the shared _myCanale target
 * at a Hornet gateway address or at 0, optionally switches its cluster, and then builds or reads
 * one fixed-size byte block, encoding or decoding it field by field. The writer lays out one
 * record per NAC module at MappaRam.NacModulePrg, with a stride equal to the record size. The
 * readers fetch the CAN status table or the 62-byte fingerprint in a single transfer. In every
 * method an exception is shown in a message box and turned into a false result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.IO.Ports;

using MetroFramework;
using MetroFramework.Controls;
using NLog;


namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region RW SERVICE MODE

        /// <summary>
        /// Serializes the NAC module programs for module indexes from FromPanel onward and writes
        /// each module as its own record. Returns false if any issued write reports zero or fewer
        /// bytes, or on an exception. HowManyPanel 0 is treated as 1, and 255 means every remaining
        /// entry of NacsModule.
        /// </summary>
        public bool ScriviNac(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    AssegnaLabel(1, 21, Cluster, Panel, _SP_RAM, 0);
                else
                    AssegnaLabel(1, 91, Cluster, Panel, _SP_RAM, 0);

                bool ReturnValue = true;

                // A count of 0 still writes one module.
                if (HowManyPanel == 0)
                    HowManyPanel = 1;


                // Verifica NAC Module
                bool IsNewCommonLine = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                // PRAESIDIA-family record: a 10-byte header, then 4×(48+10), then 4×4 pattern
                // bytes, which makes 258 bytes in a 260-byte buffer, so the last two bytes stay
                // zero. With the new common line format each program takes 50 bytes instead of 48,
                // giving 266 bytes in 268.
                byte[] Temp = new byte[260];
                if (IsNewCommonLine) Temp = new byte[268];

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                {
                    // Other models use 4×(48+10+16) = 296 bytes, or 304 with 50-byte common lines,
                    // which fills the buffer exactly because the pattern block follows every
                    // program.
                    Temp = new byte[296];
                    if (IsNewCommonLine) Temp = new byte[304];
                }

                // _myCanale is the shared target used by the write calls below. Through a gateway
                // it takes the node's Hornet address; otherwise it is 0.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // Without the flag, the cluster left by a previous call stays in effect.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                int LimitS;
                // With 255 the loop runs from FromPanel to the end of NacsModule. Otherwise the
                // end is FromPanel+HowManyPanel truncated to a byte: FromPanel 2 and HowManyPanel
                // 3 give S = 2, 3, 4, while 200 + 100 wraps to 44 and nothing is written.
                if (HowManyPanel == 255)
                {
                    LimitS = _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule.Length;
                }
                else
                {
                    LimitS = (byte)(FromPanel + HowManyPanel);
                }

                // Temp is reused across modules without being cleared. Every byte written below is
                // rewritten on each pass, and bytes never written (serial bytes 4 and 5, bytes 7
                // and 9 of the PRAESIDIA header, and the fourth byte of each pattern entry) stay
                // zero.
                for (int S = FromPanel; S < LimitS; S++)
                {
                    // ActualPos is the write cursor into Temp and restarts at 0 for each module.
                    int ActualPos = 0;

                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        byte[] NacModuleAddressArrayByte = new byte[4];
                        // AddressUiToByte splits the serial number into the first four bytes of
                        // the record.
                        AnchiseFunction.AddressUiToByte(ref NacModuleAddressArrayByte, _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].BoardCfg.SerialNumber);
                        for (byte SerialBYTE = 0; SerialBYTE < (NacModuleAddressArrayByte.Length); SerialBYTE++) Temp[SerialBYTE] = NacModuleAddressArrayByte[SerialBYTE];

                        // Byte 6 carries the enrolled flag. The header proper ends at 8, and the
                        // CAN channel follows at byte 8 with one spare byte after it.
                        Temp[0 + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].BoardCfg.BoardCfg_Flags.Enrolled;
                        ActualPos += 8;

                        // Canale sul CAN
                        Temp[ActualPos] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].CanChannel;
                        ActualPos += 2;
                        // Once an earlier module's write has failed, the next PRAESIDIA-family
                        // module returns false immediately instead of being written.
                        if (ReturnValue)
                        {
                            for (int J = 0; J < 4; J++)
                            {
                                /* Common line */
                                ScriviCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].NacPrg[J].CommonLinePrg, ref Temp, ActualPos, IsNewCommonLine);
                                // The common line area is 48 bytes in the old format and 50 in the
                                // new one, matching the record sizes chosen above.
                                if (!IsNewCommonLine) ActualPos += 48;
                                else ActualPos += 50;

                                /* Threshold */
                                for (int k = 0; k < 5; k++)
                                {
                                    // Each threshold is stored low byte first: a threshold of 1000
                                    // becomes the bytes 232, 3.
                                    Temp[ActualPos + (k * 2)] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].NacPrg[J].Threshold[k] % 256);
                                    Temp[ActualPos + (k * 2) + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].NacPrg[J].Threshold[k] / 256);
                                }
                                ActualPos += 10;
                            }

                            /* Pattern */
                            for (int k = 0; k < 4; k++)
                            {
                                // Each pattern entry takes four bytes: value low, value high,
                                // length, and a fourth byte that is not written.
                                Temp[ActualPos + 0] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].Pattern[k].NacPattern % 256);
                                Temp[ActualPos + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].Pattern[k].NacPattern / 256);
                                Temp[ActualPos + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].Pattern[k].Length;
                                ActualPos += 4;
                            }


                            uint PointerToWrite = 0;
                            // Records are contiguous, so module S starts S record-lengths after
                            // NacModulePrg. With 260-byte records, module 2 starts at NacModulePrg
                            // + 520.
                            PointerToWrite = MappaRam.NacModulePrg + Convert.ToUInt32(S * Temp.Length);
                            // Arbitraggio selects the transfer. 0 uses the plain write, and 1 uses
                            // the IAS write with the node's packet length and timeouts. Any other
                            // value skips the write and leaves ReturnValue unchanged.
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].Arbitraggio == 0)
                                ReturnValue &= ScriviPacketStruct(Temp, PointerToWrite, Temp.Length) > 0; // Scrittura
                            else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].Arbitraggio == 1)
                                ReturnValue &= ScriviPacketStructIAS(Temp, PointerToWrite, Convert.ToUInt16(Temp.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;       // Scrittura
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {

                        // This layout interleaves the data: each of the four programs is followed
                        // by its thresholds and then by the module's four pattern entries, so the
                        // same patterns appear four times in the record.
                        for (int J = 0; J < 4; J++)
                        {
                            /* Common line */
                            ScriviCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].NacPrg[J].CommonLinePrg, ref Temp, ActualPos, IsNewCommonLine);
                            if (!IsNewCommonLine) ActualPos += 48;
                            else ActualPos += 50;

                            /* Threshold */
                            for (int k = 0; k < 5; k++)
                            {
                                Temp[ActualPos + (k * 2)] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].NacPrg[J].Threshold[k] % 256);
                                Temp[ActualPos + (k * 2) + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].NacPrg[J].Threshold[k] / 256);
                            }
                            ActualPos += 10;

                            /* Pattern */
                            for (int k = 0; k < 4; k++)
                            {
                                Temp[ActualPos + 0] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].Pattern[k].NacPattern % 256);
                                Temp[ActualPos + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].Pattern[k].NacPattern / 256);
                                Temp[ActualPos + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[S].Pattern[k].Length;
                                ActualPos += 4;
                            }
                        }

                        uint PointerToWrite = 0;
                        PointerToWrite = MappaRam.NacModulePrg + Convert.ToUInt32(S * Temp.Length);
                        // Here the write is always the plain one, and a failure does not stop
                        // later modules; it only makes the final result false.
                        ReturnValue &= ScriviPacketStruct(Temp, PointerToWrite, Convert.ToUInt16(Temp.Length)) > 0;                             // Scrittura In One Block
                    }
                }


                return ReturnValue;
            }
            catch (Exception Err)
            {
                // Any exception, such as an index past the end of NacsModule, is shown to the user
                // and reported as false.
                MessageBox.Show(Err.Message);
                return false;
            }
        }

        /* Read Important Status of Panel as: Panel presence, Soft, Fault, Alarm and so on */
        public bool LeggiCanStatus(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Reads the CAN status table in one transfer and decodes it as 16-byte records into
            // CanStatus.Modules, from FromPanel up to LimitS-1.
            try
            {
                AssegnaLabel(0, 20, Cluster, Panel, _SP_RAM, 0);

                bool ReturnValue = true;

                if (HowManyPanel == 0)
                    HowManyPanel = 1;

                // 624 bytes hold 39 records of 16 bytes. A PRAESIDIA-family panel that passes the
                // version check gets 704 bytes, which is 44 records.
                byte[] Temp = new byte[624];

                byte[] Ver = new byte[4];
                Ver[0] = 10;
                Ver[1] = 10;
                Ver[2] = 10;
                Ver[3] = 10;
                // Verifica Versione NAC Module
                var GoodVersion = AnchiseFunction.isGoodVersion(_SP_RAM, Cluster, Panel, Ver, 0);
                // The table grows only when isGoodVersion accepts the four-byte reference in Ver
                // and the model is in the PRAESIDIA family.
                if (GoodVersion && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA"))
                    Temp = new byte[704];

                byte LimitS;


                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    // Without a gateway the read always starts at record 0, whatever FromPanel was
                    // passed.
                    FromPanel = 0;
                }

                // With 255 the read runs to the end of the table: 39 records, or 44 for the larger
                // table, matching the buffer sizes. An explicit count is truncated to a byte.
                // Asking for more records than the buffer holds runs past Temp and ends in the
                // catch.
                if (HowManyPanel == 255)
                {
                    LimitS = 32 + 7;
                    if (GoodVersion && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA"))
                        LimitS = 39 + 5;

                }
                else
                {
                    LimitS = (byte)(FromPanel + HowManyPanel);
                }
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                UInt32 PointerToRead = 0;
                // The read address is offset by FromPanel 16-byte records. This is
                // only nonzero via the Hornet gateway, since FromPanel is zeroed otherwise.
                PointerToRead = (UInt32)(MappaRam.CanStatus + (FromPanel * 16));
                int L;
                // One transfer fills the whole buffer. Only a positive L counts as success.
                L = LeggiPacketStruct(ref Temp, PointerToRead, (UInt32)Temp.Length, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                if (L > 0)
                {
                    ReturnValue = true;

                }
                else
                {
                    ReturnValue = false;

                }

                // TestSerialPos walks the buffer from 0 because the read already began at record
                // FromPanel, so record S sits at byte (S - FromPanel) × 16.
                int TestSerialPos = 0;
                for (int S = FromPanel; S < LimitS; S++)
                {
                    if (ReturnValue)
                    {
                        // The serial number is big-endian: the bytes 00 01 02 03 give 66051.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].SerialNumber = Convert.ToUInt32((((((Convert.ToUInt32(Temp[TestSerialPos + 0]) * 256) + Temp[TestSerialPos + 1]) * 256) + Temp[TestSerialPos + 2]) * 256) + Temp[TestSerialPos + 3]);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].Address = Temp[TestSerialPos + 4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].Tipo = Temp[TestSerialPos + 5];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].Cabinet = Temp[TestSerialPos + 6];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].Position = Temp[TestSerialPos + 7];

                        // Each flag keeps its bit in its original position instead of becoming 0
                        // or 1. A status byte of 0x13 gives Presence 1, Ignore 2, Channel 0 and
                        // Version 16, so callers must test for nonzero.
                        byte ByteModuleFlag = 0;
                        if (AnchiseFunction.IsBitSet(Temp[TestSerialPos + 8], 0)) ByteModuleFlag = AnchiseFunction.SetBit(ByteModuleFlag, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].ModuleFlag.Presence = ByteModuleFlag;

                        ByteModuleFlag = 0;
                        if (AnchiseFunction.IsBitSet(Temp[TestSerialPos + 8], 1)) ByteModuleFlag = AnchiseFunction.SetBit(ByteModuleFlag, 1, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].ModuleFlag.Ignore = ByteModuleFlag;

                        ByteModuleFlag = 0;
                        if (AnchiseFunction.IsBitSet(Temp[TestSerialPos + 8], 2)) ByteModuleFlag = AnchiseFunction.SetBit(ByteModuleFlag, 2, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].ModuleFlag.Channel = ByteModuleFlag;

                        ByteModuleFlag = 0;
                        if (AnchiseFunction.IsBitSet(Temp[TestSerialPos + 8], 4)) ByteModuleFlag = AnchiseFunction.SetBit(ByteModuleFlag, 4, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].ModuleFlag.Version = ByteModuleFlag;

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].Timeout = Temp[TestSerialPos + 9];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].InterfaceCode = Temp[TestSerialPos + 10];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].Future = Temp[TestSerialPos + 11];
                        // The firmware release is big-endian, like the serial number.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatus.Modules[S].FirmwareRelease = Convert.ToUInt32((((((Convert.ToUInt32(Temp[TestSerialPos + 12]) * 256) + Temp[TestSerialPos + 13]) * 256) + Temp[TestSerialPos + 14]) * 256) + Temp[TestSerialPos + 15]);


                        TestSerialPos += 16;
                    }
                    else
                    {
                        // On a failed read the first pass leaves with nothing decoded: PRAESIDIA
                        // returns false, while every other model returns true.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                            return false;
                        else
                            return true;
                    }

                    // The progress bar advances once per decoded record and stops at its maximum.
                    if (pb.Value < pb.Maximum) pb.Value++;

                }
                // If the range is empty, the loop never runs and the read's own result is
                // returned.
                return ReturnValue;
            }
            catch (Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message);
                return false;
            }
        }


        /* Read Software Fingerprint of a Panel */
        public bool LeggiFirmaRom(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, int IndexRepeater = 0)
        {
            // Reads the 62-byte fingerprint. It holds a 50-byte text, then LanguageAvailable as a
            // 16-bit word, then Brand and LoopsAvailable as single bytes, then four 16-bit version
            // numbers in bytes 54 to 61. What is read depends only on the model, IndexRepeater and
            // the channel target.
            try
            {
                bool ReturnValue = true;

                if (HowManyPanel == 0)
                    HowManyPanel = 1;

                byte[] Temp = new byte[62];


                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                UInt32 PointerToRead = 0;
                // PRAESIDIA keeps the fingerprint at address 232; PRAESIDIA-ULTRA and every other
                // model keep it at 4324.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                {
                    PointerToRead = 232;
                }
                else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    PointerToRead = 4324;
                }
                else
                {
                    PointerToRead = 4324;
                }

                int L;
                // PRAESIDIA-ULTRA uses the IAS read. IndexRepeater is passed as a byte, so a value
                // outside 0..255 makes Convert.ToByte throw, and the catch returns false.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    L = LeggiPacketStructIAS(ref Temp, PointerToRead, (UInt32)Temp.Length, 0, 4, Convert.ToByte(IndexRepeater), _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                else
                    L = LeggiPacketStruct(ref Temp, PointerToRead, (UInt32)Temp.Length, 0, Convert.ToByte(IndexRepeater), _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                if (L > 0)
                    ReturnValue = true;
                else
                    ReturnValue = false;

                int TestSerialPos = 0;
                if (ReturnValue)
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                    {
                        // Firme IMPORTANTI
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.FirmaHardware = "";
                        // The 50-byte text is decoded into the repeater's FirmaHardware, which is
                        // cleared first.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.FirmaHardware, Temp, TestSerialPos, 50);
                        TestSerialPos += 50;

                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                        {
                            // For PRAESIDIA-MICRO and other non-PRAESIDIA models, the text must
                            // contain that model's marker. Without it the four version numbers
                            // become UInt16.MaxValue, the remaining fields keep their old values,
                            // and the method returns true.
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO")
                            {
                                if (!_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.FirmaHardware.Contains("FW001PPRAEMC - UI:"))
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.PrgMapVersion = UInt16.MaxValue;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.StructVersion = UInt16.MaxValue;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.CmdVersion = UInt16.MaxValue;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.RtMapVersion = UInt16.MaxValue;
                                    return true;
                                }
                            }
                            else
                            {
                                if (!_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPMCPU - UI:"))
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.PrgMapVersion = UInt16.MaxValue;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.StructVersion = UInt16.MaxValue;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.CmdVersion = UInt16.MaxValue;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.RtMapVersion = UInt16.MaxValue;
                                    return true;
                                }
                            }
                        }


                        // The 16-bit fields are little-endian: the bytes 05 01 give 261.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.LanguageAvailable = (UInt16)(Temp[TestSerialPos + 0] + (Temp[TestSerialPos + 1]) * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.Brand = Temp[TestSerialPos + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.LoopsAvailable = Temp[TestSerialPos + 3];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.PrgMapVersion = (UInt16)(Temp[TestSerialPos + 4] + (Temp[TestSerialPos + 5]) * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.StructVersion = (UInt16)(Temp[TestSerialPos + 6] + (Temp[TestSerialPos + 7]) * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.CmdVersion = (UInt16)(Temp[TestSerialPos + 8] + (Temp[TestSerialPos + 9]) * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.RtMapVersion = (UInt16)(Temp[TestSerialPos + 10] + (Temp[TestSerialPos + 11]) * 256);
                    }

                    // PRAESIDIA-ULTRA puts the text into both the repeater's FirmaRom and the
                    // node's FirmaRomIAS, but writes the numeric fields only into FirmaRomIAS.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        // Firme IMPORTANTI
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.FirmaHardware = "";
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[IndexRepeater].Panel.FirmaRom.FirmaHardware, Temp, TestSerialPos, 50);
                        TestSerialPos = 0;

                        // Firme IMPORTANTI IAS
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.FirmaHardware = "";
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.FirmaHardware, Temp, TestSerialPos, 50);
                        TestSerialPos += 50;

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.LanguageAvailable = (UInt16)(Temp[TestSerialPos + 0] + (Temp[TestSerialPos + 1]) * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.Brand = Temp[TestSerialPos + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.LoopsAvailable = Temp[TestSerialPos + 3];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.PrgMapVersion = (UInt16)(Temp[TestSerialPos + 4] + (Temp[TestSerialPos + 5]) * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.StructVersion = (UInt16)(Temp[TestSerialPos + 6] + (Temp[TestSerialPos + 7]) * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.CmdVersion = (UInt16)(Temp[TestSerialPos + 8] + (Temp[TestSerialPos + 9]) * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].FirmaRomIAS.RtMapVersion = (UInt16)(Temp[TestSerialPos + 10] + (Temp[TestSerialPos + 11]) * 256);
                    }



                }
                else
                {
                    return false;
                }
                return ReturnValue;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the same 62-byte fingerprint into the caller's FirmaRom instead of into _SP_RAM.
        /// The gateway target is the HornetAddress argument, not the node's stored address. Unlike
        /// LeggiFirmaRom, it always uses the plain read, reads PRAESIDIA-ULTRA at 232, skips the
        /// marker check, and does not clear FirmaHardware before decoding.
        /// </summary>
        public bool LeggiFirmaRomConfronto(AnchiseGeneral.Tag_RAM_Globale _SP_RAM, ref AnchiseGeneral.T_FirmaRom FirmaRom, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, int IndexRepeater, int HornetAddress)
        {
            try
            {
                bool ReturnValue = true;

                if (HowManyPanel == 0)
                    HowManyPanel = 1;

                byte[] Temp = new byte[62];


                if (DaHornetGateway)
                {
                    _myCanale.Panel = HornetAddress;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                UInt32 PointerToRead = 0;
                PointerToRead = 232;
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                {
                    PointerToRead = 232;
                }
                else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    PointerToRead = 232;
                }
                else
                {
                    PointerToRead = 4324;
                }

                int L;
                // A value of IndexRepeater outside 0..255 makes Convert.ToByte throw, and the
                // catch turns that into false.
                L = LeggiPacketStruct(ref Temp, PointerToRead, (UInt32)Temp.Length, 0, Convert.ToByte(IndexRepeater), _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                if (L > 0)
                    ReturnValue = true;
                else
                    ReturnValue = false;

                int TestSerialPos = 0;
                if (ReturnValue)
                {
                    // Firme IMPORTANTI
                    LeggiStringa(ref FirmaRom.FirmaHardware, Temp, TestSerialPos, 50);
                    TestSerialPos += 50;

                    // The layout matches LeggiFirmaRom: little-endian words after the 50-byte
                    // text, for example the bytes 05 01 giving 261.
                    FirmaRom.LanguageAvailable = (UInt16)(Temp[TestSerialPos + 0] + (Temp[TestSerialPos + 1]) * 256);
                    FirmaRom.Brand = Temp[TestSerialPos + 2];
                    FirmaRom.LoopsAvailable = Temp[TestSerialPos + 3];
                    FirmaRom.PrgMapVersion = (UInt16)(Temp[TestSerialPos + 4] + (Temp[TestSerialPos + 5]) * 256);
                    FirmaRom.StructVersion = (UInt16)(Temp[TestSerialPos + 6] + (Temp[TestSerialPos + 7]) * 256);
                    FirmaRom.CmdVersion = (UInt16)(Temp[TestSerialPos + 8] + (Temp[TestSerialPos + 9]) * 256);
                    FirmaRom.RtMapVersion = (UInt16)(Temp[TestSerialPos + 10] + (Temp[TestSerialPos + 11]) * 256);
                }
                else
                {
                    return false;
                }
                return ReturnValue;
            }
            catch (Exception Err)
            {
                // Exceptions are shown to the user, and FirmaRom may then be left partly filled.
                MessageBox.Show(Err.Message);
                return false;
            }
        }

        #endregion
    }
}
