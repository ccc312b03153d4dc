/*
 * Moves fixed-size binary configuration blocks between the in-memory panel model in a
 * Tag_RAM_Globale and a panel's memory map. ScriviEstinzioneMicro packs one node's extinguishing
 * settings into a 152-byte block and writes it once per index in a range. LeggiLed and ScriviLed
 * read or write LED module blocks whose size and layout depend on the node's MODELLO string and,
 * for one model, on the module's Arbitraggio value. Each method first sets the shared _myCanale
 * target (gateway address or 0, and optionally the cluster), then places each block at a base
 * address plus the index times a stride. The LED read and write layouts mirror each other byte for
 * byte, so a change to one must be matched in the other; any exception is shown in a message box
 * and returned as false.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.IO.Ports;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {

        #region Spegnimento Micro
        /// <summary>
        /// Serialises the extinguishing settings of the node at LanCluster[Cluster].Nodo[Panel] and
        /// writes them once for each index from FromPanel onward. It returns true only when every
        /// write call reports a positive count. Multi-byte values go out low byte first: a
        /// GroupByExt of 515 gives 515 % 256 = 3 in byte 0 and 515 / 256 = 2 in byte 1.
        /// HornetGateway is not read; DaHornetGateway alone decides the target panel.
        /// </summary>
        public bool ScriviEstinzioneMicro(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                                       byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {

            try
            {

                //Assegna Label di accensione
                AssegnaLabel(1, 32, Cluster, Panel, _SP_RAM, 0);

                // Stays true until one write returns zero or less; a failed write does not stop
                // the remaining indexes from being written.
                bool Rit_Scriviprogrammazione = true;
                bool IsMuliplePanel = !(HowManyPanel == 0);
                // A count of 0 is treated as 1, so only FromPanel is written.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // Allocated once and reused on every pass. Offsets never assigned below (3, 7, 11,
                // 15, 19, 23, 27, 48 to 77, and 150 to 151) keep their initial zero.
                byte[] EstinzioneCompact_Packet = new byte[152];

                //Converte stringa in bytes
                System.Text.ASCIIEncoding Code = new System.Text.ASCIIEncoding();

                int EndLoop;

                // Through a gateway, the channel's Panel is the node's Hornet.Address; otherwise
                // it is 0. The value remains on the shared _myCanale after the method returns.
                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // 255 means an open range, and the loop then ends at the packet length, 152,
                // rather than at a panel count. Otherwise the end is FromPanel + HowManyPanel cut
                // to a byte, so 250 + 10 = 260 becomes 4 and the loop body does not run.
                if (HowManyPanel == 255)
                {
                    EndLoop = EstinzioneCompact_Packet.Length;
                }
                else
                {
                    EndLoop = (byte)(FromPanel + HowManyPanel);
                }

                //'Invia il comando
                int MyStart = 0;

                // The shared channel's cluster is changed only on request; otherwise whatever
                // value earlier calls set stays in place.
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                // Every pass packs the same source node (Cluster, Panel); only the destination
                // address changes with Indice.
                for (int Indice = FromPanel; Indice < EndLoop; Indice++)
                {
                    MyStart = 0;

                    // Bytes 0 to 27 hold seven four-byte records: a 16-bit group, low byte first,
                    // then a level byte, with the fourth byte left unset.
                    EstinzioneCompact_Packet[MyStart] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExt % 256);
                    EstinzioneCompact_Packet[MyStart + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExt / 256);
                    EstinzioneCompact_Packet[MyStart + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExt;

                    EstinzioneCompact_Packet[MyStart + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByPreExt % 256);
                    EstinzioneCompact_Packet[MyStart + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByPreExt / 256);
                    EstinzioneCompact_Packet[MyStart + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByPreExt;
                    EstinzioneCompact_Packet[MyStart + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByAutoExt % 256);
                    EstinzioneCompact_Packet[MyStart + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByAutoExt / 256);
                    EstinzioneCompact_Packet[MyStart + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByAutoExt;
                    EstinzioneCompact_Packet[MyStart + 12] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualExt % 256);
                    EstinzioneCompact_Packet[MyStart + 13] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualExt / 256);
                    EstinzioneCompact_Packet[MyStart + 14] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualExt;

                    EstinzioneCompact_Packet[MyStart + 16] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualStop % 256);
                    EstinzioneCompact_Packet[MyStart + 17] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualStop / 256);
                    EstinzioneCompact_Packet[MyStart + 18] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualStop;
                    EstinzioneCompact_Packet[MyStart + 20] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExternalStop % 256);
                    EstinzioneCompact_Packet[MyStart + 21] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExternalStop / 256);
                    EstinzioneCompact_Packet[MyStart + 22] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExternalStop;
                    EstinzioneCompact_Packet[MyStart + 24] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByFault % 256);
                    EstinzioneCompact_Packet[MyStart + 25] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByFault / 256);
                    EstinzioneCompact_Packet[MyStart + 26] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByFault;

                    // Bytes 28 to 37 are five 16-bit words back to back, each low byte first, with
                    // no padding between them.
                    EstinzioneCompact_Packet[MyStart + 28] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupToExt % 256);
                    EstinzioneCompact_Packet[MyStart + 29] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupToExt / 256);
                    EstinzioneCompact_Packet[MyStart + 30] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnExt % 256);
                    EstinzioneCompact_Packet[MyStart + 31] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnExt / 256);
                    EstinzioneCompact_Packet[MyStart + 32] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnPreExt % 256);
                    EstinzioneCompact_Packet[MyStart + 33] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnPreExt / 256);
                    EstinzioneCompact_Packet[MyStart + 34] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt % 256);
                    EstinzioneCompact_Packet[MyStart + 35] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt / 256);
                    EstinzioneCompact_Packet[MyStart + 36] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnManualExt % 256);
                    EstinzioneCompact_Packet[MyStart + 37] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnManualExt / 256);

                    // From here MyStart tracks the write position, starting at 38 after the fixed
                    // header.
                    MyStart += 38;

                    // Nine zone mask bytes fill offsets 38 to 46, so the count byte that follows
                    // lands at 47.
                    for (int Index = 0; Index <= 8; Index++)
                    {
                        EstinzioneCompact_Packet[MyStart] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZonaToExtMicro.ZonaMask[Index];
                        MyStart++;
                    }

                    EstinzioneCompact_Packet[MyStart] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZonaToExtMicro.Number;
                    MyStart++;

                    // Skips 30 bytes, moving from 48 to 78, so the point table starts at 78.
                    MyStart += 30;

                    // Twenty entries of three bytes each (Block, Point, Function) occupy 78 to
                    // 137, leaving MyStart at 138.
                    for (int Index = 0; Index <= 19; Index++)
                    {
                        EstinzioneCompact_Packet[MyStart] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[Index].Block;
                        EstinzioneCompact_Packet[MyStart + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[Index].Point;
                        EstinzioneCompact_Packet[MyStart + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[Index].Function;
                        MyStart = MyStart + 3;
                    }

                    // Five timing words, low byte first, fill offsets 138 to 147.
                    EstinzioneCompact_Packet[MyStart] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime % 256);
                    EstinzioneCompact_Packet[MyStart + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime / 256);
                    EstinzioneCompact_Packet[MyStart + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime % 256);
                    EstinzioneCompact_Packet[MyStart + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime / 256);
                    EstinzioneCompact_Packet[MyStart + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ValveTime % 256);
                    EstinzioneCompact_Packet[MyStart + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ValveTime / 256);
                    EstinzioneCompact_Packet[MyStart + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime % 256);
                    EstinzioneCompact_Packet[MyStart + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime / 256);
                    EstinzioneCompact_Packet[MyStart + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime % 256);
                    EstinzioneCompact_Packet[MyStart + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime / 256);

                    MyStart += 10;

                    // Only bit 0 of UseConfirm is carried, into bit 0 of byte 148; no other bit of
                    // that byte is set here.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.Flag.UseConfirm, 0))
                        EstinzioneCompact_Packet[MyStart] = AnchiseFunction.SetBit(EstinzioneCompact_Packet[MyStart], 0, true);


                    // MissingConfirmationTests goes to byte 149, the last offset written.
                    EstinzioneCompact_Packet[MyStart + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.MissingConfirmationTests;

                    //'Scrivi slablon
                    uint Indirizzo = default;
                    // Slots are spaced 1052 bytes apart from ExtinguishPrg, more than the 152
                    // bytes sent. Index 2 therefore lands at ExtinguishPrg + 2104, and only the
                    // first 152 bytes of each slot are written.
                    Indirizzo = MappaRam.ExtinguishPrg + Convert.ToUInt32(Indice) * 1052u;

                    // A return greater than zero counts as success; the &= keeps any earlier
                    // failure.
                    Rit_Scriviprogrammazione &= ScriviPacketStruct(EstinzioneCompact_Packet, Indirizzo, Convert.ToUInt16(EstinzioneCompact_Packet.Length)) > 0;

                }

                return Rit_Scriviprogrammazione;
            }

            catch (System.Exception Errore)
            {
                // Errors are shown to the user and mapped to false; writes already made for
                // earlier indexes are not undone.
                System.Windows.Forms.MessageBox.Show(Errore.Message);
                return false;
            }



        }

        #endregion

        #region Led

        /// <summary>
        /// Reads the LED module block for each index from FromPanel onward, either from the panel
        /// or from LongBuffer. It decodes each block into LedModule[Indice] or, for other models,
        /// into LedModuleCompact. It returns false at the first block that comes back shorter than
        /// expected, and modules decoded before that point stay updated in _SP_RAM.
        /// </summary>
        public bool LeggiLed(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                            byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {

            try
            {

                //Assegna Label di accensione
                AssegnaLabel(0, 31, Cluster, Panel, _SP_RAM, 0);

                bool Rit_LeggiProgrammazione = true;
                bool IsMuliplePanel = !(HowManyPanel == 0);
                // A count of 0 is read as 1.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // Block size depends on the model: 676 bytes for the two model names compared
                // here, and 304 for any other model. The second name gets 976 when the module at
                // FromPanel has Arbitraggio 1. The size is chosen once from FromPanel's module and
                // used as the stride for every index in the range.
                byte[] LedModule_Packet = new byte[676];

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                    LedModule_Packet = new byte[304];

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[FromPanel].Arbitraggio == 1)
                    LedModule_Packet = new byte[976];

                //Converte stringa in bytes
                System.Text.ASCIIEncoding Code = new System.Text.ASCIIEncoding();

                int EndLoop;

                // Selects the channel target the same way as ScriviEstinzioneMicro; the value
                // stays set on _myCanale after return.
                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // 255 makes the loop run up to index 675, bounded by the same number as the
                // default block size rather than by a count. Other counts wrap at byte width, as
                // in ScriviEstinzioneMicro.
                if (HowManyPanel == 255)
                {
                    EndLoop = 676;
                }
                else
                {
                    EndLoop = (byte)(FromPanel + HowManyPanel);
                }

                //'Invia il comando
                uint Indirizzo = default;
                // Declared outside the loop and not reset on each pass.
                int MyResult = 0;
                int MyStart = 0;

                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                // Indice selects both the LedModule entry and the memory slot, so unlike the
                // extinguishing write, the data changes with each index.
                for (int Indice = FromPanel; Indice < EndLoop; Indice++)
                {
                    MyStart = 0;
                    // Each module's block sits at LedModulePrg plus Indice times the chosen block
                    // size; with 676 bytes, index 3 starts at LedModulePrg + 2028.
                    Indirizzo = Convert.ToUInt32(MappaRam.LedModulePrg + Indice * LedModule_Packet.Length);
                    // A one-element LongBuffer sends the read to the device. A longer buffer is
                    // treated as an image of memory starting at LoopModulePrg, and the block is
                    // copied from it.
                    if (LongBuffer.Length == 1)
                    {
                        // Arbitraggio picks the read routine: 0 uses LeggiPacketStruct, and 1 uses
                        // LeggiPacketStructIAS with the extra arguments 0 and 4. For any other
                        // value, no read happens and MyResult keeps its value from the previous
                        // pass, which is zero on the first pass.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].Arbitraggio == 0)
                            MyResult = LeggiPacketStruct(ref LedModule_Packet, Indirizzo, (uint)LedModule_Packet.Length, _SP_RAM.LenPacket,
                                                         _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                        else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].Arbitraggio == 1)
                            MyResult = LeggiPacketStructIAS(ref LedModule_Packet, Indirizzo, (uint)LedModule_Packet.Length, 0, 4,
                                                            _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // Turns the memory address into an offset within the image. If the image
                        // is too short, Array.Copy throws and the outer catch returns false.
                        uint Mapoffset = MappaRam.LedModulePrg - MappaRam.LoopModulePrg;
                        Array.Copy(LongBuffer, Mapoffset + Indice * LedModule_Packet.Length, LedModule_Packet, 0, LedModule_Packet.Length);
                        // A copy from the image always counts as a full read.
                        MyResult = LedModule_Packet.Length;
                    }



                    // Decoding goes ahead only when at least the whole block was received.
                    if (!(MyResult < LedModule_Packet.Length))
                    {

                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {

                            // The serial number is read high byte first, unlike the 16-bit fields
                            // below: bytes 00 01 02 03 give 1*65536 + 2*256 + 3 = 66051.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].BoardCfg.SerialNumber = Convert.ToUInt32(LedModule_Packet[MyStart] * 256u * 256u * 256u +
                                                                                                                              LedModule_Packet[MyStart + 1] * 256u * 256u +
                                                                                                                              LedModule_Packet[MyStart + 2] * 256u +
                                                                                                                              LedModule_Packet[MyStart + 3]);

                            // Apart from the serial, only byte 6 of the first eight bytes is used;
                            // bytes 4, 5 and 7 are ignored.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].BoardCfg.BoardCfg_Flags.Enrolled =
                                LedModule_Packet[MyStart + 6];

                            MyStart += 8;

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].CanChannel = LedModule_Packet[MyStart];

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].HasPrinter = LedModule_Packet[MyStart + 1];

                            MyStart += 2;

                            // Fifty LED records follow at offset 10. Each is 10 bytes, or 16 when
                            // MODELLO is the second name and this module's Arbitraggio is 1, so
                            // the records end at 510 or 810.
                            int EndLed = 50;

                            for (int Led = 0; Led < EndLed; Led++)
                            {
                                // An exception on one LED record is discarded and the next record
                                // is tried. If the exception is thrown before MyStart advances,
                                // the next record is read from the same offset.
                                try
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BmsPanel = LedModule_Packet[MyStart];
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].StandByCol = LedModule_Packet[MyStart + 1];
                                    // These 16-bit fields are little-endian: bytes 0x34, 0x12 give
                                    // 0x34 + 0x12 * 256 = 0x1234.
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BmsRegister = (ushort)(LedModule_Packet[MyStart + 2] + LedModule_Packet[MyStart + 3] * 256);
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].RedMask = (ushort)(LedModule_Packet[MyStart + 4] + LedModule_Packet[MyStart + 5] * 256);
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].GreenMask = (ushort)(LedModule_Packet[MyStart + 6] + LedModule_Packet[MyStart + 7] * 256);
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].YellowMask = (ushort)(LedModule_Packet[MyStart + 8] + LedModule_Packet[MyStart + 9] * 256);

                                    MyStart += 10;

                                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].Arbitraggio == 1)
                                    {
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BlinkRedMask = (ushort)(LedModule_Packet[MyStart] + LedModule_Packet[MyStart + 1] * 256);
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BlinkGreenMask = (ushort)(LedModule_Packet[MyStart + 2] + LedModule_Packet[MyStart + 3] * 256);
                                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BlinkYellowMask = (ushort)(LedModule_Packet[MyStart + 4] + LedModule_Packet[MyStart + 5] * 256);

                                        MyStart += 6;
                                    }


                                }
                                catch (Exception)
                                {
                                }
                            }

                            // The printer filter masks take 125 + 32 + 3 + 6 = 166 bytes. So 510 +
                            // 166 = 676 and 810 + 166 = 976, exactly the two block sizes for these
                            // models.
                            for (int Index = 0; Index < 125; Index++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].PrinterFilter.MskZone[Index] = LedModule_Packet[MyStart];
                                MyStart++;
                            }

                            for (int Index = 0; Index < 32; Index++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].PrinterFilter.MskEvent[Index] = LedModule_Packet[MyStart];
                                MyStart++;
                            }

                            for (int Index = 0; Index < 3; Index++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].PrinterFilter.MskCluster[Index] = LedModule_Packet[MyStart];
                                MyStart++;
                            }

                            for (int Index = 0; Index < 6; Index++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].PrinterFilter.MskPanel[Index] = LedModule_Packet[MyStart];
                                MyStart++;
                            }

                        }
                        else
                        {
                            // Other models hold 30 LED records of 10 bytes, using 300 of the 304
                            // bytes; the last four bytes are not decoded. All records go into the
                            // single LedModuleCompact, so each index in the range overwrites the
                            // same structure and the last one wins.
                            int EndLed = 30;

                            for (int Led = 0; Led < EndLed; Led++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].BmsPanel = LedModule_Packet[MyStart];
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].StandByCol = LedModule_Packet[MyStart + 1];
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].BmsRegister = (ushort)(LedModule_Packet[MyStart + 2] + LedModule_Packet[MyStart + 3] * 256);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].RedMask = (ushort)(LedModule_Packet[MyStart + 4] + LedModule_Packet[MyStart + 5] * 256);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].GreenMask = (ushort)(LedModule_Packet[MyStart + 6] + LedModule_Packet[MyStart + 7] * 256);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].YellowMask = (ushort)(LedModule_Packet[MyStart + 8] + LedModule_Packet[MyStart + 9] * 256);

                                MyStart += 10;
                            }


                            // For these models, Enrolled is set to 0 on every full read rather
                            // than taken from the block.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.Flag.Enrolled = 0;
                        }

                    }
                    else //Errore
                    {

                        // A short read stops the whole range at once, and the remaining indexes
                        // are not read.
                        return false;

                    }

                }

                // Still true here, because the only failure path inside the loop returns early.
                return Rit_LeggiProgrammazione;
            }

            catch (System.Exception Errore)
            {
                // An exception mid-range leaves the modules decoded so far in place and reports
                // false.
                System.Windows.Forms.MessageBox.Show(Errore.Message);
                return false;
            }



        }

        /// <summary>
        /// Encodes each module from FromPanel onward with the layout that LeggiLed decodes, and
        /// writes it to LedModulePrg plus Indice times the block size. It returns true only when
        /// every write attempted reports a positive count; a failing write does not stop the loop.
        /// </summary>
        public bool ScriviLed(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                            byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {

            try
            {

                //Assegna Label di accensione
                AssegnaLabel(1, 31, Cluster, Panel, _SP_RAM, 0);

                bool Rit_Scriviprogrammazione = true;
                bool IsMuliplePanel = !(HowManyPanel == 0);
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // Sized by the same rules as in LeggiLed, using the module at FromPanel. The
                // buffer is reused for every index, so bytes not rewritten on a pass keep their
                // earlier contents, which start as zero.
                byte[] LedModule_Packet = new byte[676];

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                    LedModule_Packet = new byte[304];

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[FromPanel].Arbitraggio == 1)
                    LedModule_Packet = new byte[976];

                //Converte stringa in bytes
                System.Text.ASCIIEncoding Code = new System.Text.ASCIIEncoding();

                int EndLoop;

                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // Uses the same range rule as LeggiLed: 255 runs up to index 675.
                if (HowManyPanel == 255)
                {
                    EndLoop = 676;
                }
                else
                {
                    EndLoop = (byte)(FromPanel + HowManyPanel);
                }

                //'Invia il comando
                int MyStart = 0;

                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                // For the two model names, each pass encodes LedModule[Indice] into the buffer.
                for (int Indice = FromPanel; Indice < EndLoop; Indice++)
                {
                    MyStart = 0;

                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        // AddressUiToByte fills a four-byte buffer from the serial number, and the
                        // buffer is copied unchanged into bytes 0 to 3.
                        byte[] Buffer = new byte[4];

                        AnchiseFunction.AddressUiToByte(ref Buffer, _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].BoardCfg.SerialNumber);

                        for (byte Index = 0; Index < Buffer.Length; Index++)
                            LedModule_Packet[Index] = Buffer[Index];

                        // Byte 6 carries Enrolled; bytes 4, 5 and 7 are never written.
                        LedModule_Packet[MyStart + 6] =
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].BoardCfg.BoardCfg_Flags.Enrolled;

                        MyStart += 8;

                        LedModule_Packet[MyStart] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].CanChannel;
                        LedModule_Packet[MyStart + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].HasPrinter;

                        MyStart += 2;

                        // Each LED record is 10 bytes, or 16 with the blink masks, ending at 510
                        // or 810. With the 166 filter bytes added, that gives the 676- and
                        // 976-byte sizes.
                        int EndLed = 50;

                        for (int Led = 0; Led < EndLed; Led++)
                        {
                            LedModule_Packet[MyStart] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BmsPanel;
                            LedModule_Packet[MyStart + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].StandByCol;
                            // Words go out low byte first via % 256 and / 256, the inverse of
                            // LeggiLed's decoding: 0x1234 gives 0x34 then 0x12.
                            LedModule_Packet[MyStart + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BmsRegister % 256);
                            LedModule_Packet[MyStart + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BmsRegister / 256);
                            LedModule_Packet[MyStart + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].RedMask % 256);
                            LedModule_Packet[MyStart + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].RedMask / 256);
                            LedModule_Packet[MyStart + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].GreenMask % 256);
                            LedModule_Packet[MyStart + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].GreenMask / 256);
                            LedModule_Packet[MyStart + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].YellowMask % 256);
                            LedModule_Packet[MyStart + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].YellowMask / 256);

                            MyStart += 10;
                            // The record length follows this module's Arbitraggio, whereas the
                            // block size was chosen from the module at FromPanel.
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].Arbitraggio == 1)
                            {
                                LedModule_Packet[MyStart + 0] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BlinkRedMask % 256);
                                LedModule_Packet[MyStart + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BlinkRedMask / 256);
                                LedModule_Packet[MyStart + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BlinkGreenMask % 256);
                                LedModule_Packet[MyStart + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BlinkGreenMask / 256);
                                LedModule_Packet[MyStart + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BlinkYellowMask % 256);
                                LedModule_Packet[MyStart + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].LedPrg[Led].BlinkYellowMask / 256);

                                MyStart += 6;

                            }

                        }

                        // Filter masks follow the LED records in the same order LeggiLed reads
                        // them: zone, event, cluster, then panel.
                        for (int Index = 0; Index < 125; Index++)
                        {
                            LedModule_Packet[MyStart] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].PrinterFilter.MskZone[Index];
                            MyStart++;
                        }

                        for (int Index = 0; Index < 32; Index++)
                        {
                            LedModule_Packet[MyStart] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].PrinterFilter.MskEvent[Index];
                            MyStart++;
                        }

                        for (int Index = 0; Index < 3; Index++)
                        {
                            LedModule_Packet[MyStart] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].PrinterFilter.MskCluster[Index];
                            MyStart++;
                        }

                        for (int Index = 0; Index < 6; Index++)
                        {
                            LedModule_Packet[MyStart] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].PrinterFilter.MskPanel[Index];
                            MyStart++;
                        }

                    }
                    else
                    {
                        // Other models send 30 LED records from the single LedModuleCompact, so
                        // every index in the range receives the same content; bytes 300 to 303 are
                        // not set.
                        int EndLed = 30;

                        for (int Led = 0; Led < EndLed; Led++)
                        {
                            LedModule_Packet[MyStart] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].BmsPanel;
                            LedModule_Packet[MyStart + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].StandByCol;
                            LedModule_Packet[MyStart + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].BmsRegister % 256);
                            LedModule_Packet[MyStart + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].BmsRegister / 256);
                            LedModule_Packet[MyStart + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].RedMask % 256);
                            LedModule_Packet[MyStart + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].RedMask / 256);
                            LedModule_Packet[MyStart + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].GreenMask % 256);
                            LedModule_Packet[MyStart + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].GreenMask / 256);
                            LedModule_Packet[MyStart + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].YellowMask % 256);
                            LedModule_Packet[MyStart + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[Led].YellowMask / 256);

                            MyStart += 10;
                        }


                        byte Dato = 0;
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.Flag.Enrolled, 0))
                            Dato = 1;

                    }


                    //'Scrivi slablon
                    uint Indirizzo = default;
                    // The target address advances by the current packet length for each module,
                    // as in LeggiLed.
                    Indirizzo = MappaRam.LedModulePrg + Convert.ToUInt32(Indice) * (uint)LedModule_Packet.Length;

                    // For the two model names, Arbitraggio picks the write routine. For any value
                    // other than 0 or 1, nothing is written and the result is left unchanged.
                    // Other models always use ScriviPacketStruct.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].Arbitraggio == 0)
                            Rit_Scriviprogrammazione &= ScriviPacketStruct(LedModule_Packet, Indirizzo, LedModule_Packet.Length) > 0;
                        else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LedModule[Indice].Arbitraggio == 1)
                            Rit_Scriviprogrammazione &= ScriviPacketStructIAS(LedModule_Packet, Indirizzo, (ushort)(LedModule_Packet.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;
                    }
                    else
                        Rit_Scriviprogrammazione &= ScriviPacketStruct(LedModule_Packet, Indirizzo, (ushort)(LedModule_Packet.Length)) > 0;

                }

                // False if any attempted write returned zero or less.
                return Rit_Scriviprogrammazione;
            }

            catch (System.Exception Errore)
            {
                // Writes completed for earlier indexes stay in place when an exception ends the
                // loop.
                System.Windows.Forms.MessageBox.Show(Errore.Message);
                return false;
            }



        }

        #endregion

    }

}
