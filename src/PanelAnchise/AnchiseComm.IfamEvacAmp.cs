/*
 * Moves module programming between the in-memory RAM image `_SP_RAM` and a connected panel.
 * ScriviIFAMEVAC packs one node's IFAMEVAC program into a fixed 1884-byte block and writes it to
 * MappaRam.EvacModulePrg with a single ScriviPacketStructIAS call. Only if that write succeeds
 * does it send eight per-input audio settings through channel.WriteAudioSettingIAS. LeggiIFAMAMP
 * walks a range of IFAMAMP module records, taking each 56-byte record from the device or from the
 * preloaded LongBuffer, and unpacks it into the node's IFAMAMPModulePrg array; it then refreshes
 * volume and equalizer values with three per-channel audio reads. Both methods set the shared
 * _myCanale Panel field, and on request its Cluster field, before any transfer, and both turn any
 * exception into a message box and a false result.
 */
using System;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using System.ServiceModel.Channels;
using Ionic.Zlib;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Compression;


namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Returns true only when the block write and all eight input-setting writes succeed; it
        /// returns false at the first failure or on any exception. The data always comes from the
        /// single node LanCluster[Cluster].Nodo[Panel]; FromPanel and HowManyPanel set the progress
        /// bar range.
        /// </summary>
        public bool ScriviIFAMEVAC(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabelULTRAVOX(1, 7, Cluster, Panel, _SP_RAM, 0, 512);
                bool Flagscritto = true;
                // A HowManyPanel of 0 is treated as a count of one, so FromPanel 3 with a count of
                // 0 gives a progress maximum of 4.
                bool flaggruppo = (HowManyPanel != 0);
                if (HowManyPanel == 0)
                    HowManyPanel = 1;
                // The size 1884 must equal both the length passed to ScriviPacketStructIAS and the
                // sum of every field packed below; the offsets traced here end exactly at 1884, so
                // a new field without a larger buffer throws IndexOutOfRangeException and ends in
                // the catch.
                byte[] HH = new byte[1884];

                //asserisco eventuale canale hornet
                if (DaHornetGateway)
                {
                    // When going through a Hornet gateway, the channel's panel is the node's
                    // Hornet address; otherwise it is reset to 0 so a value left by an earlier
                    // call is not reused.
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // The channel's cluster changes only on request; otherwise it keeps whatever an
                // earlier call set.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                ASCIIEncoding Enclong = new ASCIIEncoding();

                int Imax = 0;
                // 255 is a special count that fixes the progress range at 240 instead of deriving
                // it from FromPanel.
                if (HowManyPanel == 255)
                {
                    // Panel dell'esapanel
                    Imax = 240;
                }
                else
                {
                    Imax = (byte)(FromPanel + HowManyPanel);
                }

                pb.Maximum = Imax;
                uint DataAdress = 0;
                int Ok_InGen = 0;
                int Start_Writing = 0;
                DataAdress = MappaRam.EvacModulePrg;
                //  - 1) - Serialnumber 
                byte[] SerialNumberFinale = new byte[4];
                // Bytes 0-3 hold the serial number in the byte order AddressUiToByte produces;
                // bytes 4, 5 and 7 of the 8-byte header stay zero.
                AnchiseFunction.AddressUiToByte(ref SerialNumberFinale, _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.SerialNumber);
                for (byte KKM = 0; KKM < SerialNumberFinale.Length; KKM++)
                    HH[KKM] = SerialNumberFinale[KKM];
                //  - 2) - Stato dell'Enroll
                HH[Start_Writing + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled;
                Start_Writing += 8;
                //  - 3) - IP SETTING
                HH[Start_Writing] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip % 256);
                HH[Start_Writing + 1] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip / 256) % 256);
                HH[Start_Writing + 2] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip / (256 * 256)) % 256);
                HH[Start_Writing + 3] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip / (256 * 256 * 256)) % 256);
                Start_Writing += 4;
                // Netmask at offsets 12-15, same low-byte-first order.
                HH[Start_Writing] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.netmask % 256);
                HH[Start_Writing + 1] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.netmask / 256) % 256);
                HH[Start_Writing + 2] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.netmask / (256 * 256)) % 256);
                HH[Start_Writing + 3] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.netmask / (256 * 256 * 256)) % 256);
                Start_Writing += 4;
                // Gateway at offsets 16-19, same order.
                HH[Start_Writing] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.gateway % 256);
                HH[Start_Writing + 1] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.gateway / 256) % 256);
                HH[Start_Writing + 2] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.gateway / (256 * 256)) % 256);
                HH[Start_Writing + 3] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.gateway / (256 * 256 * 256)) % 256);
                Start_Writing += 4;
                // port number
                HH[Start_Writing] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.tcp_port % 256);
                HH[Start_Writing + 1] = System.Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.tcp_port / 256) % 256);
                Start_Writing += 2;
                HH[Start_Writing] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portRx % 256);
                HH[Start_Writing + 1] = System.Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portRx / 256) % 256);
                Start_Writing += 2;
                HH[Start_Writing] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portTx % 256);
                HH[Start_Writing + 1] = System.Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portTx / 256) % 256);
                Start_Writing += 2;
                byte BB1;
                BB1 = 0;
                // Byte 26 packs two flags: bit 0 copies bit 0 of PagerA and bit 2 copies bit 2 of
                // PagerB, while bit 1 stays clear.
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerA, 0))
                    BB1 = AnchiseFunction.SetBit(BB1, 0, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerB, 2))
                    BB1 = AnchiseFunction.SetBit(BB1, 2, true);
                HH[Start_Writing] = BB1;
                BB1 = 0;
                // Advancing by 2 leaves byte 27 zero, so the input table starts at offset 28.
                Start_Writing += 2;
                // Eight input records of 4 bytes fill offsets 28-59 in the order Volume, Low, Mid,
                // High.
                for (int XI = 0; XI < 8; ++XI)
                {
                    HH[Start_Writing] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[XI].Volume;
                    HH[Start_Writing + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[XI].LowLevel;
                    HH[Start_Writing + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[XI].MidLevel;
                    HH[Start_Writing + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[XI].HighLevel;
                    Start_Writing += 4;
                }
                BB1 = 0;
                // Two aux-input records of 128 bytes fill offsets 60-315: 125 zone-mask bytes, a
                // flags byte, Level and Priority. Array.Copy throws if a ZoneMask holds fewer than
                // 125 bytes, which ends in the catch.
                for (int xk = 0; xk < 2; ++xk)
                {
                    System.Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[xk].ZoneMask, 0, HH, Start_Writing, 125);
                    Start_Writing += 125;
                    BB1 = 0;
                    // Flags byte: bit 0 of NormallyClosed goes to bit 0 and bit 0 of
                    // LevelTriggered goes to bit 1.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[xk].AuxInputFlags.NormallyClosed, 0))
                        BB1 = AnchiseFunction.SetBit(BB1, 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[xk].AuxInputFlags.LevelTriggered, 0))
                        BB1 = AnchiseFunction.SetBit(BB1, 1, true);
                    HH[Start_Writing] = BB1;
                    BB1 = 0;
                    HH[Start_Writing + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[xk].Level;
                    HH[Start_Writing + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AuxInput[xk].Priority;
                    Start_Writing += 3;
                }
                // MonitorVolume at offset 316 and EmergencyPriority at 317.
                HH[Start_Writing] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.MonitorVolume;
                HH[Start_Writing + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.EmergencyPriority;
                Start_Writing += 2;
                // 256 source records of 4 bytes fill offsets 318-1341 in the order ChimeID,
                // ChimeRepetition, Repetition, Pause.
                for (int xK = 0; xK < 256; ++xK)
                {
                    HH[Start_Writing] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[xK].ChimeID;
                    HH[Start_Writing + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[xK].ChimeRepetition;
                    HH[Start_Writing + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[xK].Repetition;
                    HH[Start_Writing + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[xK].Pause;
                    Start_Writing += 4;
                }
                // Skips two zero bytes (1342-1343) so the audio-server address list starts at
                // 1344.
                Start_Writing += 2;
                // Four server addresses, 4 bytes each, low byte first, fill offsets 1344-1359.
                for (int xK = 0; xK < 4; ++xK)
                {
                    HH[Start_Writing] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[xK] % 256);
                    HH[Start_Writing + 1] = System.Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[xK] / 256) % 256);
                    HH[Start_Writing + 2] = System.Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[xK] / (256 * 256)) % 256);
                    HH[Start_Writing + 3] = System.Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[xK] / (256 * 256 * 256)) % 256);
                    Start_Writing += 4;
                }
                // Byte 1360 holds MaxStreamPriority and byte 1361 the flags: bit 0 from bit 0 of
                // Enrolled, bit 1 from bit 0 of UseList.
                HH[Start_Writing] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.MaxStreamPriority;
                BB1 = 0;
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.Enrolled, 0))
                    BB1 = AnchiseFunction.SetBit(BB1, 0, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.AudioServer.UseList, 0))
                    BB1 = AnchiseFunction.SetBit(BB1, 1, true);
                HH[Start_Writing + 1] = BB1;
                Start_Writing += 2;

                // A second skip leaves bytes 1362-1363 zero; composed messages start at 1364.
                Start_Writing += 2;

                // ComposedMsg is read as 8 rows of 4 entries into offsets 1364-1395;
                // Convert.ToByte throws OverflowException for any entry outside 0-255, which the
                // catch reports.
                for (int xK = 0; xK < 8; ++xK)
                {
                    HH[Start_Writing] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[xK, 0]);
                    HH[Start_Writing + 1] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[xK, 1]);
                    HH[Start_Writing + 2] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[xK, 2]);
                    HH[Start_Writing + 3] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[xK, 3]);
                    Start_Writing += 4;
                }
                // Ten audio-source panel records of 22 bytes fill offsets 1396-1615: a 20-byte
                // label slot written by ScriviStringa, then a flags byte (bit 0 from bit 0 of
                // Enrolled) and Priority. The cursor moves a fixed 20 bytes whatever the label
                // length.
                for (int xk = 0; xk < 10; ++xk)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.AudioSourcePanelPrg[xk].Label, ref HH, Start_Writing);
                    Start_Writing += 20;
                    BB1 = 0;
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.AudioSourcePanelPrg[xk].Flags.Enrolled, 0))
                        BB1 = AnchiseFunction.SetBit(BB1, 0, true);
                    HH[Start_Writing] = BB1;
                    HH[Start_Writing + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.AudioSourcePanelPrg[xk].Priority;
                    Start_Writing += 2;
                }

                // FlashMexPriority fills offsets 1616-1675 and SDMexPriority fills 1676-1715;
                // either copy throws if its source is shorter than the count.
                System.Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.FlashMexPriority, 0, HH, Start_Writing, 60);
                Start_Writing += 60;
                System.Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.SDMexPriority, 0, HH, Start_Writing, 40);
                Start_Writing += 40;
                // Eight composed-message panel records of 21 bytes (20-byte label slot plus
                // Priority) fill offsets 1716-1883, which completes the buffer exactly.
                for (int xk = 0; xk < 8; ++xk)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.ComposedMexPanelPrg[xk].Label, ref HH, Start_Writing);
                    Start_Writing += 20;
                    HH[Start_Writing] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.ComposedMexPanelPrg[xk].Priority;
                    Start_Writing++;
                }

                // The whole block goes in one transfer; a positive result counts as success.
                Ok_InGen = ScriviPacketStructIAS(HH, DataAdress, 1884, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                Flagscritto &= (Ok_InGen > 0);
                // Per-input settings are sent only after the block write has succeeded.
                if (Flagscritto)
                {
                    // Each input is sent separately with selector 153. Once a write returns 0 or
                    // less, Flagscritto turns false and the remaining inputs are skipped.
                    for (byte xi = 0; xi < 8; ++xi)
                    {
                        if (Flagscritto)
                        {
                            // Bytes 0 and 5 stay zero, and the equalizer order here is High, Mid,
                            // Low at bytes 2-4, the reverse of the block layout; LeggiIFAMAMP
                            // decodes its per-channel replies with the same positions.
                            byte[] BBI = new byte[6];
                            //memorizzo la struttura
                            BBI[1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[xi].Volume;
                            BBI[2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[xi].HighLevel;
                            BBI[3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[xi].MidLevel;
                            BBI[4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[xi].LowLevel;
                            if (Flagscritto)
                            {
                                Flagscritto = (channel.WriteAudioSettingIAS(xi, 153, ref BBI, 0, 4 + 69, 4, 0) > 0);
                            }
                        }
                    }
                }
                return Flagscritto;
            }
            catch (Exception exc)
            {
                // Any exception, including a failure after the block was already written, is shown
                // to the user and reported as false.
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads records FromPanel up to Imax-1 into IFAMAMPModulePrg of
        /// LanCluster[Cluster].Nodo[Panel]. It returns false as soon as one record cannot be
        /// obtained, and records already parsed stay updated through the ref parameter. Otherwise
        /// it returns true, including when the range is empty; the per-channel audio reads never
        /// change the result.
        /// </summary>
        public bool LeggiIFAMAMP(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabelULTRAVOX(0, 6, Cluster, Panel, _SP_RAM, 0, 512);
                bool Flagletto = true;
                bool flaggruppo = (HowManyPanel != 0);
                // A count of 0 reads one record: FromPanel 5 with HowManyPanel 0 gives Imax 6, so
                // only record 5 is read.
                if (HowManyPanel == 0)
                    HowManyPanel = 1;
                byte[] module = new Byte[56];
                ASCIIEncoding Enclong = new ASCIIEncoding();
                int Imax = 0;
                //Aggiunto
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // 255 means read from FromPanel through record 55.
                if (HowManyPanel == 255)
                {
                    //panel dell'esapanel


                    Imax = 56;
                }
                else
                {
                    Imax = (byte)(FromPanel + HowManyPanel);
                }
                uint DataAdress = 0;
                int Ok_InGen = 0;
                int Start_Reading = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                for (int xK = FromPanel; xK < Imax; ++xK)
                {
                    Start_Reading = 0;
                    // The buffer must be reallocated at 56 bytes on every pass because the
                    // per-channel reads below replace it with 19-byte arrays; without this reset
                    // the next record would be read into 19 bytes and parsing past byte 18 would
                    // throw.
                    module = new Byte[56];
                    // Each record sits at a fixed stride: record 2 is at AmpModulePrg + 2 *
                    // IFAMAMPSTRUCT_SIZE.
                    DataAdress = (UInt32)(MappaRam.AmpModulePrg + (xK * AnchiseGeneral.IFAMAMPSTRUCT_SIZE));

                    // A one-element LongBuffer is taken to mean no preloaded image, so each record
                    // is fetched from the device; otherwise records are copied from LongBuffer,
                    // whose byte 0 matches address LoopModulePrg.
                    if (LongBuffer.Length == 1)
                    {
                        Ok_InGen = LeggiPacketStructIAS(ref module, DataAdress, (uint)module.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // The copy starts at (AmpModulePrg - LoopModulePrg) + xK *
                        // IFAMAMPSTRUCT_SIZE; Array.Copy throws if LongBuffer is too short, which
                        // ends in the catch.
                        uint Offset = MappaRam.AmpModulePrg - MappaRam.LoopModulePrg;
                        System.Array.Copy(LongBuffer, Offset + (xK * AnchiseGeneral.IFAMAMPSTRUCT_SIZE), module, 0, module.Length);
                        // Setting the length marks the copied record as a success, the same way a
                        // positive device read does.
                        Ok_InGen = module.Length;
                    }


                    if (Ok_InGen > 0)
                    {
                        // The serial number is read high byte first: bytes 01 02 03 04 give
                        // 0x01020304.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].BoardCfg.SerialNumber = System.Convert.ToUInt32(((System.Convert.ToUInt32(module[Start_Reading]) * 256 + module[Start_Reading + 1]) * 256 + module[Start_Reading + 2]) * 256) + module[Start_Reading + 3];
                        // Enrolled is set to 1 when the panel bit is set and cleared to 0
                        // otherwise.
                        if (AnchiseFunction.IsBitSet(module[Start_Reading + 6], 0))
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                        else
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                        // Skips the 8-byte header; bytes 4, 5 and 7 are not read.
                        Start_Reading += 8;

                        // settings 20 khz
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Level20Khz = module[Start_Reading];
                        // Mode is at offset 9, after Level20Khz at 8. Three 16-bit values follow
                        // low byte first at 10-11, 12-13 and 14-15; bytes 0xE8 0x03 give 1000.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Mode = module[Start_Reading + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.ImpedanceControl.LineImpedenceFaultHiThresold = (UInt16)(module[Start_Reading + 2] + module[Start_Reading + 3] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.ImpedanceControl.LineImpedenceFaultLowThresold = (UInt16)(module[Start_Reading + 4] + module[Start_Reading + 5] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.ImpedanceControl.LineFaultFilter = (UInt16)(module[Start_Reading + 6] + module[Start_Reading + 7] * 256);
                        Start_Reading += 8;

                        // volume Voci
                        for (int xy = 0; xy < 3; ++xy)
                        {
                            // Three volume bytes at offsets 16-18.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Volume[xy] = module[Start_Reading];
                            Start_Reading++;
                        }

                        // IgnoreOpenTimeout is at offset 19.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.IgnoreOpenTimeout = module[Start_Reading];
                        Start_Reading++;

                        // Zone is a 16-bit value at 20-21, low byte first, and LocalAuxPriority is
                        // at 22.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Zone = (UInt16)(module[Start_Reading] + module[Start_Reading + 1] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.LocalAuxPriority = module[Start_Reading + 2];
                        Start_Reading += 3;


                        // Fan activation and restore temperatures are at offsets 23 and 24.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Fan.ActivationTemperature = module[Start_Reading];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Fan.RestoreTemperature = module[Start_Reading + 1];
                        Start_Reading += 2;

                        //EQ
                        for (int xy = 0; xy < 3; ++xy)
                        {
                            // Three equalizer sets of Low, Mid, High fill offsets 25-33, so the
                            // label starts at 34.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[xy].Low = module[Start_Reading];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[xy].Mid = module[Start_Reading + 1];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[xy].High = module[Start_Reading + 2];
                            Start_Reading += 3;
                        }

                        //label
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].Label, module, Start_Reading);

                        // Each per-channel read uses selector 154 and channel 0, 1 or 2 as its
                        // last argument. A successful reply overwrites Volume[n] from byte 1 and
                        // Equalizer[n] Low, Mid, High from bytes 4, 3, 2; a failed read keeps the
                        // values parsed from the record.
                        module = new Byte[19];
                        Ok_InGen = channel.ReadAudioSettingIAS((byte)xK, 154, ref module, 0, 4 + 68, 4, 0);
                        if (Ok_InGen > 0)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Volume[0] = module[1];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[0].Low = module[4];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[0].Mid = module[3];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[0].High = module[2];
                        }

                        module = new Byte[19];
                        Ok_InGen = channel.ReadAudioSettingIAS((byte)xK, 154, ref module, 0, 4 + 68, 4, 1);
                        if (Ok_InGen > 0)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Volume[1] = module[1];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[1].Low = module[4];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[1].Mid = module[3];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[1].High = module[2];
                        }

                        module = new Byte[19];
                        Ok_InGen = channel.ReadAudioSettingIAS((byte)xK, 154, ref module, 0, 4 + 68, 4, 2);
                        if (Ok_InGen > 0)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Volume[2] = module[1];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[2].Low = module[4];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[2].Mid = module[3];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[xK].AmpBoardParams.Equalizer[2].High = module[2];
                        }
                    }
                    else
                    {
                        // One record that cannot be obtained stops the whole method; later records
                        // are left untouched.
                        return false;
                    }
                }
                return Flagletto;
            }
            catch (Exception exc)
            {
                // Exceptions are shown to the user and reported as false; records filled before
                // the exception stay in _SP_RAM.
                MessageBox.Show(exc.Message);
                return false;
            }
        }


    }
}
