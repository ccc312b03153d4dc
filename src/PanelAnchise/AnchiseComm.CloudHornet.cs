/*
 * Reads and writes a panel's cloud parameters, and reads its Hornet link configuration and
 * diagnostic counters. Each method moves one fixed-size byte block between panel memory and the
 * node entry _SP_RAM.LanCluster[Cluster].Nodo[Panel]. Every method first points the shared
 * _myCanale at the target, then picks the buffer size, memory address and byte layout from the
 * node's MODELLO string. LeggiCloud and LeggiHornet copy the block from LongBuffer when it holds
 * more than one byte; otherwise, as LeggiHornetDiagnostic always does, they fetch it from the
 * panel, and fields are decoded only when the whole block arrived. ScriviCloud encodes the same
 * layouts LeggiCloud decodes and writes them to the same address, and every method turns an
 * exception into a message box and a false result.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Fills CloudParametersPrg for PRAESIDIA and PRAESIDIA-ULTRA, or CloudParametersPrgCOMPACT
        /// for any other model, from one block of panel memory. It returns true only when the whole
        /// block was obtained and decoded; a short read returns false and leaves the node's cloud
        /// fields unchanged.
        /// </summary>
        public bool LeggiCloud(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
           byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // AssegnaLabel gets 0 as its first argument in the three read methods and 1 in
                // ScriviCloud; all four pass 28 as the second.
                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);
                // Nothing below clears this flag, so success is true; every failure path returns
                // false directly instead.
                bool SequenzaEseguita = true;

                //Con un Cluster Zero completo non ha senso uno spostamento di indirizzo
                bool HoAppenaIniziatoLaLetturaComplessa = (HowManyPanel != 0);
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                byte[] _MyBuf;
                // The block is 268 bytes for the two PRAESIDIA models, ending exactly at the flags
                // byte at offset 267. Other models use 273 bytes, whose compact layout is decoded
                // only up to offset 269.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    _MyBuf = new byte[268];
                else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    _MyBuf = new byte[268];
                else
                    _MyBuf = new byte[273];



                System.Text.ASCIIEncoding encod = new System.Text.ASCIIEncoding();

                // In the steps below, _myCanale is instance state that outlives this call. The
                // cluster is replaced only when CambiaClusterCanele is set, so otherwise the
                // cluster from an earlier call is kept. The panel becomes the node's
                // Hornet.Address when going through the gateway, and 0 otherwise.
                byte ii = 0;
                //--------------------------- CLUSTER CANALE ------------------------
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                //-------------------------------------------------------------------

                //--------------------------- PANEL CANALE ------------------------
                if (DaHornetGateway)
                {
                    //Panel sul PC= E' il Panel periferico raggiungibile tramite canview
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    //Panel sul Canview = e' il puntatore all'indirizzo di openloop
                    _myCanale.Panel = 0;
                }
                //--------------------------------------------------------------------

                uint UnIndirizzo = 0;
                // PacketRead counts the bytes obtained. pByteRis is the running offset into _MyBuf
                // while decoding, advanced past each field.
                int PacketRead = 0;
                int pByteRis = 0;

                // The block's address in panel memory is CloudParametersPrg for the PRAESIDIA
                // models and 17 bytes past CloudPrg for the rest. ScriviCloud makes the same
                // choice, so a write lands where a read comes from.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    UnIndirizzo = MappaRam.CloudParametersPrg;
                else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    UnIndirizzo = MappaRam.CloudParametersPrg;
                else
                    UnIndirizzo = MappaRam.CloudPrg + 17;

                // A one-byte LongBuffer means no memory image is held, so the block is read from
                // the panel; PacketRead receives the byte count LeggiPacketStruct returns.
                if (LongBuffer.Length == 1)
                {
                    PacketRead = LeggiPacketStruct(ref _MyBuf, UnIndirizzo, Convert.ToUInt32(_MyBuf.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    // Otherwise LongBuffer is an image of panel memory starting at LoopModulePrg,
                    // so a field sits at its address minus LoopModulePrg. The per-model choice
                    // below matches the UnIndirizzo chosen above.
                    uint AddressDiff = MappaRam.CloudParametersPrg - MappaRam.LoopModulePrg;

                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                        AddressDiff = MappaRam.CloudParametersPrg - MappaRam.LoopModulePrg;
                    else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        AddressDiff = MappaRam.CloudParametersPrg - MappaRam.LoopModulePrg;
                    else
                        AddressDiff = MappaRam.CloudPrg + 17 - MappaRam.LoopModulePrg;

                    // If the image is too short for this offset plus the block length, Array.Copy
                    // throws and the catch returns false. A completed copy always counts as a full
                    // read.
                    Array.Copy(LongBuffer, AddressDiff, _MyBuf, 0, _MyBuf.Length);
                    PacketRead = _MyBuf.Length;
                }

                // Decoding happens only once the whole block is present; a shorter read goes to
                // the return false below.
                if (!(PacketRead < _MyBuf.Length))
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" ||
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        // PRAESIDIA layout: EvtToCloud at 0–31, SoftwareData at 32–231, TimeZone
                        // at 232–263, FaultSocketTimeout at 264–265, KeepAliveTimeout at 266 and
                        // the flags byte at 267.
                        for (int i = 0; i < 32; i++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.EvtToCloud[i] = _MyBuf[pByteRis + i];
                        }
                        pByteRis += 32;

                        for (int i = 0; i < 200; i++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.SoftwareData[i] = _MyBuf[pByteRis + i];
                        }
                        pByteRis += 200;


                        for (int i = 0; i < 32; i++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.TimeZone[i] = _MyBuf[pByteRis + i];
                        }
                        pByteRis += 32;

                        // This is a little-endian 16-bit value: bytes 0x2C then 0x01 give 44 + 1 *
                        // 256 = 300.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.FaultSocketTimeout = (ushort)(_MyBuf[pByteRis + 0] + _MyBuf[pByteRis + 1] * 256);
                        pByteRis += 2;

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.KeepAliveTimeout = _MyBuf[pByteRis];
                        pByteRis++;

                        // Each flag field is cleared first, so a bit cleared on the panel does not
                        // survive from an earlier read. Bits 0, 1 and 2 of the flags byte then set
                        // bit 0 of IFMLanEnabled, IFMDialEnabled and GetTime respectively.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.IFMLanEnabled = 0;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.IFMDialEnabled = 0;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.GetTime = 0;
                        if (AnchiseFunction.IsBitSet(_MyBuf[pByteRis + 0], 0))
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.IFMLanEnabled = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.IFMLanEnabled, 0, true);
                        if (AnchiseFunction.IsBitSet(_MyBuf[pByteRis + 0], 1))
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.IFMDialEnabled = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.IFMDialEnabled, 0, true);
                        if (AnchiseFunction.IsBitSet(_MyBuf[pByteRis + 0], 2))
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.GetTime = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.GetTime, 0, true);


                    }
                    else
                    {
                        // Compact layout: flags byte at 0 (bit 0 Ethernet, bit 1 SIM, bit 2
                        // GetTime, bit 3 BackupPorts), EvtToCloud at 1–32, SoftwareData at 33–232
                        // and TimeZone at 233–264. FailureDelay follows at 265–266, then
                        // KeepAliveTimeout, TimeArea and TimeRegion at 267–269.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.Ethernet = 0;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.GetTime = 0;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.SIM = 0;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.BackupPorts = 0;
                        if (AnchiseFunction.IsBitSet(_MyBuf[pByteRis + 0], 0))
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.Ethernet = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.Ethernet, 0, true);
                        if (AnchiseFunction.IsBitSet(_MyBuf[pByteRis + 0], 1))
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.SIM = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.SIM, 0, true);
                        if (AnchiseFunction.IsBitSet(_MyBuf[pByteRis + 0], 2))
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.GetTime = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.GetTime, 0, true);
                        if (AnchiseFunction.IsBitSet(_MyBuf[pByteRis + 0], 3))
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.BackupPorts = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.BackupPorts, 0, true);

                        // This steps past the flags byte, which in this layout comes first rather
                        // than last.
                        pByteRis++;
                        for (int i = 0; i < 32; i++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.EvtToCloud[i] = _MyBuf[pByteRis + i];
                        }
                        pByteRis += 32;

                        for (int i = 0; i < 200; i++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.SoftwareData[i] = _MyBuf[pByteRis + i];
                        }
                        pByteRis += 200;


                        for (int i = 0; i < 32; i++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.TimeZone[i] = _MyBuf[pByteRis + i];
                        }
                        pByteRis += 32;

                        // FailureDelay is little-endian, decoded the same way as
                        // FaultSocketTimeout in the other layout.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.FailureDelay = (ushort)(_MyBuf[pByteRis + 0] + _MyBuf[pByteRis + 1] * 256);
                        pByteRis += 2;

                        // These three bytes are read at fixed offsets from pByteRis without
                        // advancing it, since nothing is decoded after them.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.KeepAliveTimeout = _MyBuf[pByteRis];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.TimeArea = _MyBuf[pByteRis + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.TimeRegion = _MyBuf[pByteRis + 2];

                    }

                }
                else
                {
                    return false;
                }

                return SequenzaEseguita;
            }
            catch (Exception ex)
            {
                // Any exception, such as an index outside LanCluster or Nodo or a failed copy, is
                // shown to the user and reported as false. Node fields already assigned before the
                // throw keep their new values.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Encodes the node's cloud parameters into the model-dependent layout that LeggiCloud
        /// decodes, and writes them to the same address. Unlike the readers, it never consults
        /// LongBuffer.
        /// </summary>
        public bool ScriviCloud(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 28, Cluster, Panel, _SP_RAM, 0);
                // Here the flag is cleared only by the outcome of the write at the end.
                bool SequenzaEseguita = true;

                //Con un Cluster Zero completo non ha senso uno spostamento di indirizzo
                bool HoAppenaIniziatoLaLetturaComplessa = (HowManyPanel != 0);
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                // A new array starts all zero, and the flag encoding below relies on that: bits
                // are only ever set, never cleared. In the 273-byte compact buffer, bytes 270–272
                // are sent as zero.
                byte[] _MyBuf;
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    _MyBuf = new byte[268];
                else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    _MyBuf = new byte[268];
                else
                    _MyBuf = new byte[273];


                System.Text.ASCIIEncoding encod = new System.Text.ASCIIEncoding();

                byte ii = 0;
                //--------------------------- CLUSTER CANALE ------------------------
                if (CambiaClusterCanele)
                    this._myCanale.Cluster = Cluster;
                //-------------------------------------------------------------------

                //--------------------------- PANEL CANALE ------------------------
                if (DaHornetGateway)
                {
                    //Panel sul PC= E' il Panel periferico raggiungibile tramite canview
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    //Panel sul Canview = e' il puntatore all'indirizzo di openloop
                    _myCanale.Panel = 0;
                }
                //--------------------------------------------------------------------


                uint UnIndirizzo = 0;

                // This builds the PRAESIDIA layout that LeggiCloud reads, in the same field order
                // and at the same offsets.
                int pByteRis = 0;
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" ||
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    for (int i = 0; i < 32; i++)
                    {
                        _MyBuf[pByteRis + i] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.EvtToCloud[i];
                    }
                    pByteRis += 32;

                    for (int i = 0; i < 200; i++)
                    {
                        _MyBuf[pByteRis + i] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.SoftwareData[i];
                    }
                    pByteRis += 200;


                    for (int i = 0; i < 32; i++)
                    {
                        _MyBuf[pByteRis + i] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.TimeZone[i];
                    }
                    pByteRis += 32;

                    // The 16-bit value is split low byte first: 300 gives 300 % 256 = 44, then 300
                    // / 256 = 1.
                    _MyBuf[pByteRis + 0] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.FaultSocketTimeout % 256);
                    _MyBuf[pByteRis + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.FaultSocketTimeout / 256);
                    pByteRis += 2;

                    _MyBuf[pByteRis] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.KeepAliveTimeout;
                    pByteRis++;

                    // Only bit 0 of each flag field is tested, so other bits in those fields are
                    // not sent. IFMLanEnabled, IFMDialEnabled and GetTime go to bits 0, 1 and 2 of
                    // byte 267.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.IFMLanEnabled, 0))
                        _MyBuf[pByteRis] = AnchiseFunction.SetBit(_MyBuf[pByteRis], 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.IFMDialEnabled, 0))
                        _MyBuf[pByteRis] = AnchiseFunction.SetBit(_MyBuf[pByteRis], 1, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrg.Flags.GetTime, 0))
                        _MyBuf[pByteRis] = AnchiseFunction.SetBit(_MyBuf[pByteRis], 2, true);

                }
                else
                {
                    // The compact flags byte is written at offset 0 while pByteRis is still 0:
                    // Ethernet to bit 0, SIM to bit 1, GetTime to bit 2, BackupPorts to bit 3.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.Ethernet, 0))
                        _MyBuf[pByteRis] = AnchiseFunction.SetBit(_MyBuf[pByteRis], 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.SIM, 0))
                        _MyBuf[pByteRis] = AnchiseFunction.SetBit(_MyBuf[pByteRis], 1, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.GetTime, 0))
                        _MyBuf[pByteRis] = AnchiseFunction.SetBit(_MyBuf[pByteRis], 2, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.Flags.BackupPorts, 0))
                        _MyBuf[pByteRis] = AnchiseFunction.SetBit(_MyBuf[pByteRis], 3, true);

                    pByteRis++;
                    for (int i = 0; i < 32; i++)
                    {
                        _MyBuf[pByteRis + i] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.EvtToCloud[i];
                    }
                    pByteRis += 32;

                    for (int i = 0; i < 200; i++)
                    {
                        _MyBuf[pByteRis + i] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.SoftwareData[i];
                    }
                    pByteRis += 200;


                    for (int i = 0; i < 32; i++)
                    {
                        _MyBuf[pByteRis + i] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.TimeZone[i];
                    }
                    pByteRis += 32;

                    // FailureDelay is split low byte first, at offsets 265–266.
                    _MyBuf[pByteRis + 0] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.FailureDelay % 256);
                    _MyBuf[pByteRis + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.FailureDelay / 256);
                    pByteRis += 2;

                    // The last three fields go to offsets 267–269 without moving pByteRis.
                    _MyBuf[pByteRis] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.KeepAliveTimeout;
                    _MyBuf[pByteRis + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.TimeArea;
                    _MyBuf[pByteRis + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CloudParametersPrgCOMPACT.TimeRegion;
                }

                // The address is picked after encoding, using the same per-model rule as
                // LeggiCloud.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    UnIndirizzo = MappaRam.CloudParametersPrg;
                else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    UnIndirizzo = MappaRam.CloudParametersPrg;
                else
                    UnIndirizzo = MappaRam.CloudPrg + 17;
                // Any positive return from ScriviPacketStruct counts as success. Unlike the reads,
                // the count is not compared with the block length.
                SequenzaEseguita &= (ScriviPacketStruct(_MyBuf, UnIndirizzo, _MyBuf.Length) > 0);

                return SequenzaEseguita;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the node's Hornet board and link configuration from HornetModulePrg: a 20-byte
        /// block, or 16 bytes for PRAESIDIA-MICRO. It returns false on a short read or an
        /// exception.
        /// </summary>
        public bool LeggiHornet(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);
                bool SequenzaEseguita = true;

                //Con un Cluster Zero completo non ha senso uno spostamento di indirizzo
                bool HoAppenaIniziatoLaLetturaComplessa = (HowManyPanel != 0);
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                // The 20-byte array is replaced by a 16-byte one for PRAESIDIA-MICRO, whose layout
                // is shorter.
                byte[] _MyBuf = new byte[20];
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO")
                {
                    _MyBuf = new byte[16];
                }

                System.Text.ASCIIEncoding encod = new System.Text.ASCIIEncoding();



                byte ii = 0;
                //--------------------------- CLUSTER CANALE ------------------------
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                //-------------------------------------------------------------------

                //--------------------------- PANEL CANALE ------------------------
                if (DaHornetGateway)
                {
                    //Panel sul PC= E' il Panel periferico raggiungibile tramite canview
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    //Panel sul Canview = e' il puntatore all'indirizzo di openloop
                    _myCanale.Panel = 0;
                }
                //--------------------------------------------------------------------


                if (HowManyPanel == 255)
                {
                    ii = 20;
                }
                else
                {
                    ii = (byte)(FromPanel + HowManyPanel);
                }

                uint UnIndirizzo = 0;
                int PacketRead = 0;
                int pByteRis = 0;
                // The same address is used for every model; only the block size and layout differ.
                UnIndirizzo = MappaRam.HornetModulePrg;

                // When no image is held, a panel with FPMCPU_present is read with
                // LeggiPacketStruct. The exception is a PRAESIDIA-ULTRA whose FPMCPU_canale is not
                // 1, which, like any panel without FPMCPU, goes through LeggiPacketStructIAS.
                if (LongBuffer.Length == 1)
                {

                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].FPMCPU_present)
                    {

                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].FPMCPU_canale == 1)
                                PacketRead = LeggiPacketStruct(ref _MyBuf, UnIndirizzo, Convert.ToUInt32(_MyBuf.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                            else
                                PacketRead = LeggiPacketStructIAS(ref _MyBuf, UnIndirizzo, Convert.ToUInt32(_MyBuf.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                        }
                        else
                            PacketRead = LeggiPacketStruct(ref _MyBuf, UnIndirizzo, Convert.ToUInt32(_MyBuf.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        PacketRead = LeggiPacketStructIAS(ref _MyBuf, UnIndirizzo, Convert.ToUInt32(_MyBuf.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                    }

                }
                else
                {
                    // With an image in LongBuffer, the block is copied from offset HornetModulePrg
                    // − LoopModulePrg. An image too short for that range throws and ends in the
                    // catch.
                    uint AddressDiff = MappaRam.HornetModulePrg - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, AddressDiff, _MyBuf, 0, _MyBuf.Length);
                    PacketRead = _MyBuf.Length;

                }

                if (!(PacketRead < _MyBuf.Length))
                {
                    // Full layout: serial number at 0–3, Enrolled at 6, PresenceFilter at 7,
                    // BitRate at 8–11, Address at 12, PanelConfig at 13–18 and CanChannel at 19.
                    // Bytes 4–5 are not decoded.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                    {

                        // This is a big-endian 32-bit value: bytes 00 01 E2 40 give ((0 * 256 + 1)
                        // * 256 + 226) * 256 + 64 = 123456.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.SerialNumber = ((Convert.ToUInt32(_MyBuf[pByteRis]) * 256 + _MyBuf[pByteRis + 1]) * 256 + _MyBuf[pByteRis + 2]) * 256 + _MyBuf[pByteRis + 3];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.BoardCfg_Flags.Enrolled = _MyBuf[pByteRis + 6];
                        // PresenceFilter is taken from byte 7 only for models other than PRAESIDIA
                        // and PRAESIDIA-ULTRA; for those two it keeps its previous value.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" &&
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PresenceFilter = _MyBuf[pByteRis + 7];

                        pByteRis += 8;


                        // BitRate is big-endian like the serial number; for example, bytes 00 01
                        // E8 48 give 125000.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BitRate = ((Convert.ToUInt32(_MyBuf[pByteRis]) * 256 + _MyBuf[pByteRis + 1]) * 256 + _MyBuf[pByteRis + 2]) * 256 + _MyBuf[pByteRis + 3];
                        // This overwrites Hornet.Address, which all four methods put into
                        // _myCanale.Panel when called with DaHornetGateway. The channel for this
                        // call was already set, so the new value takes effect from the next call.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address = _MyBuf[pByteRis + 4];
                        for (int i = 0; i <= 5; i++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PanelConfig[i] = _MyBuf[pByteRis + 5 + i];
                        }

                        // pByteRis moves only 6 here, to 14, so CanChannel at pByteRis + 5 is byte
                        // 19, the last byte of the block.
                        pByteRis += 6;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.CanChannel = _MyBuf[pByteRis + 5];
                    }
                    else
                    {
                        // MICRO layout in the 16-byte block: PresenceFilter at 3, BitRate at 4–7,
                        // Address at 8, PanelConfig at 9–14 and CanChannel at 15. Bytes 0–2 are
                        // skipped, and SerialNumber and Enrolled are left unchanged.
                        pByteRis += 3;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PresenceFilter = _MyBuf[pByteRis];

                        pByteRis ++;

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BitRate = ((Convert.ToUInt32(_MyBuf[pByteRis]) * 256 + _MyBuf[pByteRis + 1]) * 256 + _MyBuf[pByteRis + 2]) * 256 + _MyBuf[pByteRis + 3];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address = _MyBuf[pByteRis + 4];
                        for (int i = 0; i <= 5; i++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PanelConfig[i] = _MyBuf[pByteRis + 5 + i];
                        }
                        pByteRis += 6;
                        // After the +6 step pByteRis is 10, so this reads byte 15, the last of the
                        // 16.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.CanChannel = _MyBuf[pByteRis + 5];

                    }



                }
                else
                {
                    return false;
                }

                return SequenzaEseguita;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the Hornet link counters into the node's Hornet arrays. The 24-byte block holds
        /// two 32-bit fault counters followed by four pairs of 16-bit counters. It returns false on
        /// a short read or an exception.
        /// </summary>
        public bool LeggiHornetDiagnostic(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);
                bool SequenzaEseguita = true;

                //Con un Cluster Zero completo non ha senso uno spostamento di indirizzo
                bool HoAppenaIniziatoLaLetturaComplessa = (HowManyPanel != 0);
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                byte[] _MyBuf = new byte[24];

                System.Text.ASCIIEncoding encod = new System.Text.ASCIIEncoding();



                byte ii = 0;
                //--------------------------- CLUSTER CANALE ------------------------
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                //-------------------------------------------------------------------

                //--------------------------- PANEL CANALE ------------------------
                if (DaHornetGateway)
                {
                    //Panel sul PC= E' il Panel periferico raggiungibile tramite canview
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    //Panel sul Canview = e' il puntatore all'indirizzo di openloop
                    _myCanale.Panel = 0;
                }
                //--------------------------------------------------------------------

                if (HowManyPanel == 255)
                {
                    ii = 24;
                }
                else
                {
                    ii = (byte)(FromPanel + HowManyPanel);
                }

                uint UnIndirizzo = 0;
                int PacketRead = 0;
                int pByteRis = 0;
                // PRAESIDIA and PRAESIDIA-ULTRA read from the fixed address 0xFF00 instead of
                // HornetLinkFaultCounter.
                UnIndirizzo = MappaRam.HornetLinkFaultCounter;

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" ||
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    UnIndirizzo = 0xFF00;

                // The counters lie below LoopModulePrg, outside any image held in LongBuffer, so
                // they are always read from the panel.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" &&
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                    PacketRead = LeggiPacketStruct(ref _MyBuf, UnIndirizzo, Convert.ToUInt32(_MyBuf.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                else
                {
                    // Those two models go through LeggiPacketStructModuleLoop with a DimBuf of 13.
                    // The returned count must still reach the full 24 bytes before anything is
                    // decoded.
                    byte DimBuf = 13;
                    PacketRead = LeggiPacketStructModuleLoop(ref _MyBuf, UnIndirizzo, Convert.ToUInt32(_MyBuf.Length), 0, Convert.ToByte(DimBuf));
                }

                if (!(PacketRead < _MyBuf.Length))
                {

                    // The five arrays are created together, with two entries each, so only the
                    // first is tested for null. Anything that assigns them elsewhere must keep
                    // them allocated together, or a later index throws into the catch.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.HornetLinkFaultCounter == null)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.HornetLinkFaultCounter = new uint[2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.HornetRxCounter = new ushort[2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.HornetTxCounter = new ushort[2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PrevHornetRxCounter = new ushort[2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PrevHornetTxCounter = new ushort[2];
                    }

                    // Counters here are little-endian, unlike the big-endian fields in
                    // LeggiHornet: bytes 10 27 00 00 give ((0 * 256 + 0) * 256 + 0x27) * 256 +
                    // 0x10 = 10000.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.HornetLinkFaultCounter[0] = ((Convert.ToUInt32(_MyBuf[pByteRis + 3]) * 256 + _MyBuf[pByteRis + 2]) * 256 + _MyBuf[pByteRis + 1]) * 256 + _MyBuf[pByteRis + 0];
                    pByteRis += 4;


                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.HornetLinkFaultCounter[1] = ((Convert.ToUInt32(_MyBuf[pByteRis + 3]) * 256 + _MyBuf[pByteRis + 2]) * 256 + _MyBuf[pByteRis + 1]) * 256 + _MyBuf[pByteRis + 0];
                    pByteRis += 4;

                    // Offsets 8–11 hold the two receive counters and 12–15 the two transmit
                    // counters. Offsets 16–19 and 20–23 hold the previous receive and transmit
                    // values. In each group, index 0 uses the lower two bytes.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.HornetRxCounter[0] = (ushort)(_MyBuf[pByteRis] + _MyBuf[pByteRis + 1] * 256);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.HornetRxCounter[1] = (ushort)(_MyBuf[pByteRis + 2] + _MyBuf[pByteRis + 3] * 256);
                    pByteRis += 4;

                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.HornetTxCounter[0] = (ushort)(_MyBuf[pByteRis] + _MyBuf[pByteRis + 1] * 256);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.HornetTxCounter[1] = (ushort)(_MyBuf[pByteRis + 2] + _MyBuf[pByteRis + 3] * 256);
                    pByteRis += 4;

                    // The previous counters are also taken from the panel's block, not copied from
                    // the values this call just replaced.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PrevHornetRxCounter[0] = (ushort)(_MyBuf[pByteRis] + _MyBuf[pByteRis + 1] * 256);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PrevHornetRxCounter[1] = (ushort)(_MyBuf[pByteRis + 2] + _MyBuf[pByteRis + 3] * 256);
                    pByteRis += 4;

                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PrevHornetTxCounter[0] = (ushort)(_MyBuf[pByteRis] + _MyBuf[pByteRis + 1] * 256);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PrevHornetTxCounter[1] = (ushort)(_MyBuf[pByteRis + 2] + _MyBuf[pByteRis + 3] * 256);


                }
                else
                {
                    return false;
                }

                return SequenzaEseguita;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
