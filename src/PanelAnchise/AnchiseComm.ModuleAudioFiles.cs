/*
 * Copies audio clips and their descriptor table from the in-memory RAM replica _SP_RAM to a
 * module, and reads an evacuation board's parameter block back into that replica. Each of the
 * three methods first points the shared _myCanale at the target: the node's Hornet address or 0,
 * and the cluster only when asked. It then moves bytes with ScriviPacketStructModuleIAS or
 * LeggiPacketStructIAS. Audio bodies go to each file's own StartAddress, while the 60-entry
 * descriptor table is sent as one 1920-byte block. The read decodes a fixed 1884-byte layout field
 * by field with an advancing offset, and every method returns false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using PanelAnchise;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Scrittura dell'AudioFile su modulo
        /// </summary>
        /// <param name="_SP_RAM">Stato corrente della (replica della) RAM del Target</param>
        /// <param name="FromPanel">Numero del dispositivo iniziale su cui operare (file da scrivere)</param>
        /// <param name="HowManyPanel">Numero del dispositivo finale su cui operare (file da scrivere)</param>
        /// <param name="Cluster">ID del Cluster a cui appartiene il Target</param>
        /// <param name="Panel">ID del Target</param>
        /// <returns></returns>
        public bool ScriviAudioFileOnModulo(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,byte FromPanel,byte HowManyPanel, byte Cluster, byte Panel,bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Any exception in the body, such as a null body array or an index past the AudioFile
            // array, ends in the catch and gives false.
            try
            {
                // The last-but-one argument is 0 here; the global loop below calls it again with
                // i+1 before each file is written.
                AssegnaLabelULTRAVOX(1, 87, Cluster, Panel, _SP_RAM, 0, 503);

                byte[] Buffer = new byte[1920];
                bool flagResult = true;
                System.Text.ASCIIEncoding AsciiEncoding = new System.Text.ASCIIEncoding();

                int k = 0;
                int j = 0;

                // Both channel fields are set before any packet is sent. Cluster changes only when
                // CambiaClusterCanele is true; otherwise the shared channel keeps whatever cluster
                // it already held.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                k = HowManyPanel;
                j = FromPanel;

                int valueProgressBar = 0;
                uint myLocalAddress;
                myLocalAddress = 0xf0000;


                #region " caso globale --> scrittura audio di tutti i dati "
                // The global path runs only for exactly FromPanel 0 and HowManyPanel 60. Any other
                // pair, for example 0 and 10, takes the single-file path, which writes only entry
                // FromPanel and ignores HowManyPanel.
                if (j == 0 && k == 60)
                {
                    for (int i = 0; i < k; i++)
                    {

                        // A slot counts as used when StartAddress or Length is nonzero. A used
                        // slot with an empty body is still skipped by the num > 0 test.
                        if ((_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[i].StartAddress > 0 || _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[i].Length != 0))
                        {
                            int num;
                            // The buffer is sized from the actual body, not from Length, so num
                            // bytes are sent even if the two disagree.
                            num = Convert.ToInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[i].body.Length);
                            Buffer = new byte[num];
                            if (num > 0)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[i].body.CopyTo(Buffer, 0);
                                myLocalAddress = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[i].StartAddress;

                                AssegnaLabelULTRAVOX(1, 87, Cluster, Panel, _SP_RAM, i+1, 503);

                                // A transfer counts as good only when the write call returns a
                                // positive value; the first failure returns false at once, so
                                // later files are not attempted.
                                flagResult &= (ScriviPacketStructModuleIAS(Buffer, myLocalAddress, num, 1, 0) > 0);

                                if (flagResult)
                                {
                                    myLocalAddress = myLocalAddress + Convert.ToUInt32(Buffer.Length);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion
                #region " caso singolo "
                else
                {
                    // All 60 slots are scanned, but the write happens only for i == FromPanel. For
                    // example, FromPanel 7 sends only AudioFile[7], and only if that slot passes
                    // the used and non-empty tests; otherwise nothing is sent and true is
                    // returned.
                    for (int i = 0; i < 60; i++)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[i].StartAddress > 0 || _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[i].Length != 0)
                        {
                            int num;
                            num = Convert.ToInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[i].body.Length);
                            Buffer = new byte[num];
                            if (num > 0)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[i].body.CopyTo(Buffer, 0);
                                myLocalAddress = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[i].StartAddress;
                               
                                // Slots other than FromPanel reset flagResult to true, so the
                                // final result reflects only a failure, which returns at once.
                                if (i == j)
                                {
                                    AssegnaLabel(1, 29, Cluster, Panel, _SP_RAM, i + 1);

                                    flagResult &= (ScriviPacketStructModuleIAS(Buffer, myLocalAddress, num, 1, 0) > 0);
                                }
                                else
                                    flagResult = true;

                                if (flagResult == true)
                                {
                                    myLocalAddress = myLocalAddress + Convert.ToUInt32(Buffer.Length);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion
                // In the global case this is true when every used, non-empty slot was written or
                // none was found.
                return (flagResult);
            }
            catch (Exception)
            {
                // Errors are swallowed here with no message; the caller only sees false.
                return (false);
            }
        }
        /// <summary>
        /// Scrittura dell'AudioFileDescritto su modulo
        /// </summary>
        /// <param name="_SP_RAM">Stato corrente della (replica della) RAM del Target</param>
        /// <param name="FromPanel">Numero del dispositivo iniziale su cui operare (file da scrivere)</param>
        /// <param name="HowManyPanel">Numero del dispositivo finale su cui operare (file da scrivere)</param>
        /// <param name="Cluster">ID del Cluster a cui appartiene il Target</param>
        /// <param name="Panel">ID del Target</param>
        /// <returns></returns>
        public bool ScriviAudioFileDescittoreOnModulo(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,byte FromPanel,byte HowManyPanel, byte Cluster, byte Panel,bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                int i = 0;
                // Unlike the audio write, this calls AssegnaLabel with 1, 29 and index 0 once, and
                // not once per entry.
                AssegnaLabel(1, 29, Cluster, Panel, _SP_RAM, 0);

                // 1920 bytes hold 60 records of 32 bytes. Records outside FromPanel..i stay zero
                // and are still sent, because the whole block is written below.
                byte[] Buffer = new byte[1920];
                
                
                bool flagResult = true;
                System.Text.ASCIIEncoding AsciiEncoding = new System.Text.ASCIIEncoding();

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                

                // With 0xff the loop bound is 60, so every entry from FromPanel on is filled.
                // Otherwise the bound is truncated to a byte; for example 250 + 10
                // gives 4, and the loop then does nothing.
                if (HowManyPanel == 0xff)
                {
                    i = 60;
                }
                else
                {
                    i = (byte)(FromPanel + HowManyPanel);
                }

                // Each record is 32 bytes, so entry FromPanel starts at FromPanel * 32; for
                // example, entry 5 starts at byte 160.
                int myLocalAddress = FromPanel * 32;
                uint myLocalTableTrack = 0;
                

                // If i is above 60 the AudioFile or Buffer index goes out of range, the exception
                // is caught and false is returned with nothing written.
                for (int s = FromPanel; s < i; s++)
                {
                    byte[] bufferautoAppoggio = new byte[4];

                    // StartAddress is stored little-endian in bytes 0 to 3 of the record: masking
                    // then shifting keeps each value within 0 to 255, so Convert.ToByte cannot
                    // overflow.
                    Buffer[myLocalAddress] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[s].StartAddress & 0xFFu);
                    Buffer[myLocalAddress + 1] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[s].StartAddress & 0xFF00u) >> 8);
                    Buffer[myLocalAddress + 2] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[s].StartAddress & 0xFF0000u) >> 16);
                    Buffer[myLocalAddress + 3] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[s].StartAddress & 0xFF000000u) >> 24);

                    // Length follows in bytes 4 to 7, also little-endian.
                    Buffer[myLocalAddress + 4] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[s].Length & 0xFFu);
                    Buffer[myLocalAddress + 5] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[s].Length & 0xFF00u) >> 8);
                    Buffer[myLocalAddress + 6] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[s].Length & 0xFF0000u) >> 16);
                    Buffer[myLocalAddress + 7] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[s].Length & 0xFF000000u) >> 24);

                    // Type sits at byte 8; bytes 9 to 11 are never written and stay zero.
                    Buffer[myLocalAddress + 8] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[s].Type;

  


                    // The label field starts at byte 12 of the record and spans 20 bytes, which
                    // closes the 32-byte record: 12 + 20 = 32.
                    myLocalAddress += 12;
                    // ScriviStringa writes into the shared Buffer at the label offset; the 20-byte
                    // step that follows assumes the label fits in that space.
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[s].Label, ref Buffer, myLocalAddress);
                    myLocalAddress += 20;
                }

                myLocalTableTrack = 0x200000;
                // The full 1920 bytes go to the table address in one write, whatever range was
                // filled, so the module's table is replaced as a whole.
                flagResult &= (ScriviPacketStructModuleIAS(Buffer, myLocalTableTrack, 1920, 1, 0) > 0);
                return (flagResult);
            }
            catch (Exception)
            {
                // As in the audio write, any exception is reported only as false.
                return (false);
            }
        }
        /// <summary>
        /// Legge tutti i dati della Scheda Ifa Mevac
        /// </summary>
        /// <param name="_SP_RAM">Stato corrente dalla (replica della) RAM del Target</param>
        /// <param name="FromPanel">Numero del dispositivo dal quale iniziare la lettura (file da leggere)</param>
        /// <param name="HowManyPanel">Numero dei dispositivi da leggere (file da leggere)</param>
        /// <param name="Cluster">ID del Cluster al quale appartiene il Target</param>
        /// <param name="Panel">ID del Target</param>
        /// <returns></returns>
        public bool LeggiIFAMEVAC(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel,byte HowManyPanel, byte Cluster, byte Panel,bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // AssegnaLabelULTRAVOX is called here with 0, 7 and a last argument of 512, unlike
                // the 1, 87, 503 used by the audio write.
                AssegnaLabelULTRAVOX(0, 7, Cluster, Panel, _SP_RAM, 0, 512);

                bool flagResult = true;

                // A count of 0 is treated as 1. The count matters only for the progress bar
                // maximum below, since one fixed block is always read.
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;

                // 1884 bytes is the exact sum of the fields decoded below, ending at offset 1716 +
                // 8 * 21 = 1884.
                byte[] Buffer = new byte[1884];

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                System.Text.ASCIIEncoding AsciiEncoding = new System.Text.ASCIIEncoding();


                int k = 0;

                // With 0xff the maximum is 240; otherwise the byte sum wraps, so FromPanel 250 and
                // HowManyPanel 10 give 4.
                if (HowManyPanel == 0xff)
                {
                    k = 240;
                }
                else
                {
                    k = (byte)(FromPanel + HowManyPanel);
                }

                // The progress bar gets this maximum, but this method advances its value only
                // once, after the block is decoded.
                pb.Maximum = k;

                uint myAddress = 0;

                int iResult = 0;
                myAddress = MappaRam.EvacModulePrg;

                // A one-byte LongBuffer means no earlier bulk read is held, so the block is read
                // from the module. Otherwise the block is taken from LongBuffer, whose index 0
                // corresponds to LoopModulePrg.
                if (LongBuffer.Length == 1)
                {
                    iResult = LeggiPacketStructIAS(ref Buffer, myAddress, (uint)Buffer.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    // The offset is the distance between the two module addresses, so the EVAC
                    // block is located inside the copy that began at LoopModulePrg.
                    UInt32 starts = MappaRam.EvacModulePrg - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, starts, Buffer, 0, Buffer.Length);
                    iResult = Buffer.Length; // emula la lettura eseguita prima di terminare il ciclo
                }

                // A short read leaves flagResult false, and then none of the fields below are
                // touched.
                flagResult &= iResult >= Buffer.Length;

                int p = 0;
                if (flagResult)
                {
                    #region "Lettura Ram"

                    // The serial number is big-endian: Buffer[0] is the most significant byte.
                    // Bytes 0x12, 0x34, 0x56, 0x78 give 0x12345678.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.SerialNumber = System.Convert.ToUInt32((System.Convert.ToUInt32((System.Convert.ToUInt32(Buffer[p]) * 256 + Buffer[p + 1])) * 256 + Buffer[p + 2]) * 256) + Buffer[p + 3];
                    // Bit 0 of byte 6 can only set Enrolled to 1; a clear bit leaves the earlier
                    // value in place. Bytes 4, 5 and 7 are skipped.
                    if (AnchiseFunction.IsBitSet(Buffer[p + 6], 0)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 1;

                    p += 8;

                    // ANCHISE5 - Lettura Scheda di rete - 25/06/2012
                    try
                    {
                        // The ip address starts at offset 8 and is little-endian, the opposite of
                        // the serial number: Buffer[p] is the least significant byte. Netmask and
                        // gateway follow at 12 and 16.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip = System.Convert.ToUInt32((System.Convert.ToUInt32((System.Convert.ToUInt32(Buffer[p + 3] * 256 + Buffer[p + 2])) * 256 + Buffer[p + 1])) * 256 + Buffer[p]);
                        p += 4;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.netmask = System.Convert.ToUInt32((System.Convert.ToUInt32((System.Convert.ToUInt32(Buffer[p + 3] * 256 + Buffer[p + 2])) * 256 + Buffer[p + 1])) * 256 + Buffer[p]);
                        p += 4;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.gateway = System.Convert.ToUInt32((System.Convert.ToUInt32((System.Convert.ToUInt32(Buffer[p + 3] * 256 + Buffer[p + 2])) * 256 + Buffer[p + 1])) * 256 + Buffer[p]);
                        p += 4;
                    }
                    catch (Exception) { }

                    // The three ports are little-endian 16-bit values at offsets 20, 22 and 24;
                    // bytes 0x90, 0x1F give 8080.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.tcp_port = (ushort)(Buffer[p] + Buffer[p + 1] * 256);
                    p += 2;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portRx = (ushort)(Buffer[p] + Buffer[p + 1] * 256);
                    p += 2;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portTx = (ushort)(Buffer[p] + Buffer[p + 1] * 256);
                    p += 2;


                    // PagerA is 0 or 1 from bit 0, while PagerB keeps the bit's value, 0x04, when
                    // bit 2 is set. The second byte of this two-byte field is skipped.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerA = System.Convert.ToByte(AnchiseFunction.IsBitSet(Buffer[p], 0));
                    if (AnchiseFunction.IsBitSet(Buffer[p], 2)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerB = 0x04; else _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerB = 0;                                            
                    p += 2;


                    // Eight inputs of 4 bytes each from offset 28, in the order volume, low, mid,
                    // high. These values are overwritten later by the per-channel reads.
                    for (int i = 0; i < 8; i++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[i].Volume = Buffer[p];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[i].LowLevel = Buffer[p + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[i].MidLevel = Buffer[p + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[i].HighLevel = Buffer[p + 3];
                        p += 4;
                    }

                    // Each aux input takes 128 bytes: a 125-byte zone mask, then a flags byte,
                    // level and priority. The two inputs end at offset 60 + 256 = 316.
                    for (int i = 0; i < 2; i++)
                    {
                        // The zone mask arrays must already exist with room for 125 bytes, or
                        // Array.Copy throws and the outer catch returns false.
                        Array.Copy(Buffer, p, _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[i].ZoneMask, 0, 125);

                        p = p + 125;

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[i].AuxInputFlags.NormallyClosed = 0;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[i].AuxInputFlags.LevelTriggered = 0;
                        // Both flags are cleared first, so unlike BoardCfg Enrolled, these reflect
                        // exactly bits 0 and 1 of the flags byte.
                        if (AnchiseFunction.IsBitSet(Buffer[p], 0)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[i].AuxInputFlags.NormallyClosed = 1;
                        if (AnchiseFunction.IsBitSet(Buffer[p], 1)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[i].AuxInputFlags.LevelTriggered = 1;

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[i].Level = Buffer[p + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[i].Priority = Buffer[p + 2];
                        p = p + 3;
                    }

                    // Monitor volume and emergency priority sit at offsets 316 and 317.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.MonitorVolume = Buffer[p];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.EmergencyPriority = Buffer[p + 1];
                    p = p + 2;

                    // 256 source records of 4 bytes each run from offset 318 to 1342, followed by
                    // 2 padding bytes.
                    for (int i = 0; i < 256; i++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[i].ChimeID = Buffer[p];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[i].ChimeRepetition = Buffer[p + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[i].Repetition = Buffer[p + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[i].Pause = Buffer[p + 3];
                        p = p + 4;
                    }

                    p = p + 2; //Padding

                    for (int i = 0; i < 4; i++)
                    {
                        // Four little-endian 32-bit addresses fill offsets 1344 to 1359.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[i] = System.Convert.ToUInt32((System.Convert.ToUInt32((System.Convert.ToUInt32(Buffer[p + 3] * 256 + Buffer[p + 2])) * 256 + Buffer[p + 1])) * 256 + Buffer[p]);
                        p = p + 4;
                    }

                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.MaxStreamPriority = Buffer[p];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.Enrolled = 0;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.UseList = 0;
                    // Enrolled and UseList are reset before the flags byte is tested, so each ends
                    // as exactly 0 or 1.
                    if (AnchiseFunction.IsBitSet(Buffer[p + 1], 0)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.Enrolled = 1;
                    if (AnchiseFunction.IsBitSet(Buffer[p + 1], 1)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.UseList = 1;

                    // The audio server part uses 4 bytes: priority, flags and 2 padding bytes,
                    // which brings the offset to 1364.
                    p = p + 2;

                    p = p + 2; //Padding

                    // Eight composed messages of 4 bytes fill offsets 1364 to 1395.
                    for (int i = 0; i < 8; i++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[i, 0] = Buffer[p];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[i, 1] = Buffer[p + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[i, 2] = Buffer[p + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[i, 3] = Buffer[p + 3];
                        p = p + 4;
                    }

                    for (int i = 0; i < 10; i++)
                    {
                        // Ten records of 22 bytes from offset 1396: a 20-byte label read by
                        // LeggiStringa, then a flags byte whose bit 0 is Enrolled, then a
                        // priority.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.AudioSourcePanelPrg[i].Label, Buffer, p);
                        p += 20;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.AudioSourcePanelPrg[i].Flags.Enrolled = 0;
                        if (AnchiseFunction.IsBitSet(Buffer[p], 0)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.AudioSourcePanelPrg[i].Flags.Enrolled = 1;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.AudioSourcePanelPrg[i].Priority = Buffer[p + 1];
                        p += 2;
                    }

                    // 60 flash message priorities and then 40 SD message priorities are copied
                    // raw, from offsets 1616 and 1676.
                    Array.Copy(Buffer, p, _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.FlashMexPriority, 0, 60);
                    p = p + 60;

                    Array.Copy(Buffer, p, _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.SDMexPriority, 0, 40);
                    p = p + 40;

                    // Eight records of 21 bytes, a 20-byte label plus one priority byte, end
                    // exactly at 1884.
                    for (int i = 0; i < 8; i++)
                    {
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.ComposedMexPanelPrg[i].Label, Buffer, p);
                        p += 20;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.ComposedMexPanelPrg[i].Priority = Buffer [p];
                        p++;
                    }

                    // The bar advances once, for the whole block, regardless of the maximum set
                    // above.
                    pb.Value++;


                    // Each input channel's audio settings are then read one by one with a fresh
                    // 19-byte buffer. After the first failed read, the remaining channels are
                    // skipped.
                    for (byte i = 0; i < 8; i++)
                    {
                        if (flagResult)
                        {
                            if (flagResult)
                            {
                                Buffer = new byte[19];
                                // Only a positive return from ReadAudioSettingIAS counts as
                                // success.
                                flagResult = (channel.ReadAudioSettingIAS(i, 153, ref Buffer, 0u, 72, 0x4, 0) > 0);
                            }
                            // The four assignments run even for the channel whose read just
                            // failed, using whatever the new buffer holds. The byte order here is
                            // volume, high, mid, low, the reverse of the block layout.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[i].Volume = Buffer[1];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[i].HighLevel = Buffer[2];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[i].MidLevel = Buffer[3];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[i].LowLevel = Buffer[4];
                        }
                    }
                    #endregion
                }
                // This is false if the block read was short or any per-channel read failed; fields
                // decoded before the failure keep their new values in _SP_RAM.
                return (flagResult);
            }
            catch (Exception exc)
            {
                // Unlike the two write methods, this one shows the exception text in a message box
                // before returning false.
                MessageBox.Show(exc.Message);
                return (false);
            }
        }
    }
}
