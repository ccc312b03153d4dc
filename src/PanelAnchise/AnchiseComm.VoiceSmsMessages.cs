/*
 * Moves blocks of panel memory between the device and the node entries of the global RAM structure
 * passed by ref: CAN module status records, voice message headers and bodies, and SMS texts, with
 * the last two in both a Dialer and a DialerCompact variant. Every method first calls
 * AssegnaLabel. It then points _myCanale at the node (its Hornet address when routed through the
 * gateway, else panel 0) and, if asked, at the cluster, and works out the index range from
 * FromPanel and HowManyPanel. Only after that does it start a transfer, so the channel settings
 * are in place before any read or write. Reads fetch a whole fixed-size block from a fixed address
 * and decode records out of it, while writes build a whole block and send it in one call. Voice
 * messages take two phases: a table of start/end addresses, then bodies packed one after another
 * behind it. Read methods show any exception in a message box, and write methods return false
 * without one.
 */
#region Using directives
using System;
using static PanelAnchise.AnchiseGeneral;
#endregion

namespace PanelAnchise
{
    /// <summary>
    /// Classe per protocollo di comunicazione
    /// </summary>
    public partial class AnchiseComm
    {
        /// <summary>
        /// Legge l'intero packet
        /// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="CambiaClusterCanele"></param>
        /// <returns></returns>
        public Boolean LeggiCanStatusIAS(
          ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
          byte Cluster, byte Panel, Boolean CambiaClusterCanele, Boolean DaHornetGateway, byte HornetGateway)
        {
            // Fills CanStatusIAS.Modules of the addressed node from one 704-byte read, 16 bytes
            // per module, over indexes FromPanel up to EndPanel - 1.
            Boolean flag;

            try
            {
                // Each read method here passes 0 as AssegnaLabel's first argument and each write
                // passes 1; the second argument is 20 here, 29 for voice messages and 33 for SMS.
                AssegnaLabel(0, 20, Cluster, Panel, _SP_RAM, 0);
                flag = true;

                // A count of 0 is treated as 1, so at least one record is attempted; 255 is
                // handled below as a fixed end instead of a count.
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

                // 704 bytes hold 44 records of 16 bytes; records are always taken from the start
                // of this buffer.
                byte[] _data = new byte[704];   //buffer 

                byte EndPanel = 0;

                // Via the gateway the channel's panel is the node's Hornet address and FromPanel
                // is kept. Otherwise the panel is 0 and FromPanel is forced to 0, so both the read
                // address and the first stored record start at zero. These values stay on
                // _myCanale after the method returns.
                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;      // ! Per Hornet lo leggo direttamente
                }
                // 255 selects records from FromPanel up to 38 (EndPanel 39). Otherwise EndPanel is
                // FromPanel + HowManyPanel cast to byte, which wraps above 255: 200 + 100 gives
                // 44, and the loop then doesn't run.
                if (HowManyPanel == 255)
                {
                    EndPanel = 39;
                }
                else
                {
                    EndPanel = (byte)(FromPanel + HowManyPanel);
                }

                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                uint IndirizzoCanStatus = 0;
                Int32 retVal = 0;

                // The read starts FromPanel * 704 bytes after MappaRam.CanStatus; for example
                // FromPanel 2 reads from CanStatus + 1408.
                IndirizzoCanStatus = (uint)(MappaRam.CanStatus + (FromPanel * 704));
                retVal = LeggiPacketStructIAS(ref _data, IndirizzoCanStatus, 704, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                // Any positive count counts as success here, unlike the voice and SMS reads, which
                // need the full buffer length. A zero or negative return makes the loop leave on
                // its first pass.
                if (retVal > 0)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }


                // z walks the buffer from 0 whatever FromPanel is, so Modules[i] takes the bytes
                // at (i - FromPanel) * 16. With FromPanel 0 and 39 records the last record ends at
                // byte 623. A range needing more than 44 records runs past the buffer and throws,
                // and the catch turns that into a message box and false.
                Int32 z = 0;

                for (int i = FromPanel; i < EndPanel; i++)
                {
                    if (flag == true)
                    {
                        // Bytes 0..3 form the serial number, most significant first: 01 02 03 04
                        // gives ((1*256+2)*256+3)*256 + 4 = 16909060, i.e. 0x01020304.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].SerialNumber = Convert.ToUInt32(((Convert.ToUInt32(_data[z]) * 256 + _data[z + 1]) * 256 + _data[z + 2]) * 256) + _data[z + 3];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].Address = _data[z + 4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].Tipo = _data[z + 5];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].Cabinet = _data[z + 6];

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].Position = _data[z + 7];
                        // Byte 8 carries three flags. Each target starts from a fresh zero byte
                        // and receives only its own bit at the same position, so with byte 8 =
                        // 0x05 Presence and Channel come out non-zero and Ignore stays 0.
                        byte byt = new byte();
                        if (AnchiseFunction.IsBitSet(_data[z + 8], 0))
                            byt = AnchiseFunction.SetBit(byt, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].ModuleFlag.Presence = byt;
                        byt = new byte();
                        if (AnchiseFunction.IsBitSet(_data[z + 8], 1))
                            byt = AnchiseFunction.SetBit(byt, 1, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].ModuleFlag.Ignore = byt;
                        byt = new byte();
                        if (AnchiseFunction.IsBitSet(_data[z + 8], 2))
                            byt = AnchiseFunction.SetBit(byt, 2, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].ModuleFlag.Channel = byt;

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].Timeout = _data[z + 9];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].InterfaceCode = _data[z + 10];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].Future = _data[z + 11];
                        // Bytes 12..15 form the firmware release in the same
                        // most-significant-first order as the serial number, closing the 16-byte
                        // record.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CanStatusIAS.Modules[i].FirmwareRelease = Convert.ToUInt32(((Convert.ToUInt32(_data[z + 12]) * 256 + _data[z + 13]) * 256 + _data[z + 14]) * 256) + _data[z + 15];
                        z += 16;    // MODULE MEMORY 
                    }
                    else
                    {
                        // Eccezione per il doppio packet client panel su PRAESIDIA al momento la soluzione più semplice è quella di dire che è tutto ok 
                        // Soluzione più elegante potrebbe essere quella di modificare lo stack del client
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") return true;
                        // A failed read returns true only for the PRAESIDIA model. Every other
                        // model returns false with the stored records left unchanged.
                        return false;
                    }
                    pb.Value = pb.Value + 1;
                }

                // true here means every record in the range was stored. An empty range (FromPanel
                // at or past EndPanel) returns the read result without storing anything.
                return flag;
            }
            catch (Exception ex1)
            {
                // Any exception, including index errors from an oversized range, is shown to the
                // user and reported as false.
                System.Windows.Forms.MessageBox.Show(ex1.Message);
                return false;
            }
        }

        /// <summary>
        /// Legge l'intero packet
        /// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="CambiaClusterCanele"></param>
        /// <returns></returns>
        public Boolean LeggiMessaggiVocaliHeader(
            ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, 
            byte Cluster, byte Panel, Boolean CambiaClusterCanele, Boolean DaHornetGateway, byte HornetGateway)
        {
            // Reads in two phases. First a 1000-byte header table comes from 0x000f0000, then each
            // non-empty message body is read from the area starting 1000 bytes later, bodies laid
            // end to end. Returns false at the first short read; anything stored before that
            // stays.
            Boolean flag;

            try
            {
                AssegnaLabel(0, 29, Cluster, Panel, _SP_RAM, 0);
                flag = true;

                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

                byte[] _data = new byte[1000];   //buffer 

                byte EndPanel = 0;

                // Unlike the CAN status read, the cluster is set before the panel and FromPanel is
                // not reset when the gateway is not used.
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // 255 selects an end of 1, so with FromPanel 0 only header 0 and body 0 are
                // handled.
                if (HowManyPanel == 255)
                {
                    EndPanel = 1;
                }
                else
                {
                    EndPanel = (byte)(FromPanel + HowManyPanel);
                }

                uint IndirizzoCanStatus = 0;
                Int32 retVal = 0;

                // 1000 bytes hold 100 headers of 10 bytes each; header i is decoded from offset (i
                // - FromPanel) * 10.
                Int32 z = 0;


                IndirizzoCanStatus = 0x000f0000;
                retVal = LeggiPacketStructMessaggiVocali(ref _data, IndirizzoCanStatus, 1000, 12);

                // The single table read must have returned at least 1000 bytes; otherwise the
                // first pass returns false and no header is stored.
                for (int i = FromPanel; i < EndPanel; i++)
                {
                    if (retVal >= _data.Length)
                    {
                        // Addresses are stored lowest byte first: 00 10 00 00 at z..z+3 gives
                        // 0x00001000 = 4096. codifica is also low byte first, so 34 12 at z+8, z+9
                        // gives 0x1234 = 4660.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_inizio = Convert.ToUInt32(((Convert.ToUInt32(_data[z + 3]) * 256 + _data[z + 2]) * 256 + _data[z + 1]) * 256) + _data[z];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_fine = Convert.ToUInt32(((Convert.ToUInt32(_data[z + 7]) * 256 + _data[z + 6]) * 256 + _data[z + 5]) * 256) + _data[z + 4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].codifica = (UInt16)(_data[z + 8] + _data[z + 9] * 256);
                        z += 10;    // MODULE MEMORY 
                    }
                    else
                    {
                        return false;
                    }
                }

                // Bodies start right after the table, at 0x000F03E8. From there the address
                // advances by each body's length, not by addr_inizio: with lengths 300, 0, 200,
                // body 0 is read at the start, body 1 is set to null and body 2 is read 300 bytes
                // further on.
                IndirizzoCanStatus += 1000;


                // This loop runs from 0, not FromPanel, up to EndPanel, so for indexes below
                // FromPanel it uses whatever headers are already stored.
                for (int i = 0; i < EndPanel; i++)
                {
                    UInt32 length = 0;  //Lunghezza messaggio da richedere
                    // Only addr_inizio < addr_fine yields a body, and the difference is its byte
                    // count: 4096 and 4396 give 300 bytes. Equal or reversed bounds give length 0
                    // and a null body.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_inizio < _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_fine)
                    {
                        length = Convert.ToUInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_fine - _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_inizio);
                        _data = new byte[length];
                    }
                    if (length != 0)
                    {
                        // The buffer is sized exactly to the body, and a return below that size
                        // aborts with false.
                        retVal = LeggiPacketStructMessaggiVocali(ref _data, IndirizzoCanStatus, Convert.ToUInt32(_data.Length), 12);
                        if (retVal >= _data.Length)
                        {
                            // The body gets its own array, so the next iteration's new buffer
                            // leaves it untouched.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Body[i].body = new byte[_data.Length];
                            _data.CopyTo(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Body[i].body, 0);
                        }
                        else
                        {
                            return false;
                        }

                        IndirizzoCanStatus += Convert.ToUInt32(_data.Length);
                    }
                    else
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Body[i].body = null;
                }
                // true here means all headers in range and all non-empty bodies up to EndPanel
                // were read in full.
                return flag;
            }
            catch (Exception ex1)
            {
                System.Windows.Forms.MessageBox.Show(ex1.Message);
                return false;
            }
        }

        /// <summary>
		/// Funzione di scrittura del Panel Header Anfone su Comet Panel
		/// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="FromPanel"></param>
        /// <param name="HowManyPanel"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <returns></returns>
		public Boolean ScriviMessaggiVocaliHeader(
            ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, 
            byte Cluster, byte Panel, Boolean CambiaClusterCanele, Boolean DaHornetGateway, byte HornetGateway)
        {
            // Mirrors the header read. It packs the headers in range into a 1000-byte table,
            // writes it at 0x000f0000, then writes each non-empty body end to end starting 1000
            // bytes later. Exceptions become false without a message box.
            try
            {
                AssegnaLabel(1, 29, Cluster, Panel, _SP_RAM, 0);
                byte[] _data = new byte[1000];
                Boolean flag = true;
                int endPanel = 0;

                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                // There is no zero-to-one correction here: HowManyPanel 0 gives endPanel =
                // FromPanel, so no header is packed, but the all-zero table is still written.
                if (HowManyPanel == 255)
                {
                    endPanel = 1;
                }
                else
                {
                    endPanel = (byte)(FromPanel + HowManyPanel);
                }

                Int32 z = 0;

                // Headers are packed from offset 0 whatever FromPanel is. The remaining bytes of
                // the 1000 stay zero and are written with the rest.
                for (int i = FromPanel; i < endPanel; i++)
                {
                    byte[] temp = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref temp, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_inizio);
                    // temp's four bytes go in reverse order, so _data[z] gets temp[3]; the read
                    // side rebuilds addr_inizio with _data[z] as the lowest byte.
                    _data[z + 0] = temp[3];
                    _data[z + 1] = temp[2];
                    _data[z + 2] = temp[1];
                    _data[z + 3] = temp[0];
                    AnchiseFunction.AddressUiToByte(ref temp, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_fine);
                    _data[z + 4] = temp[3];
                    _data[z + 5] = temp[2];
                    _data[z + 6] = temp[1];
                    _data[z + 7] = temp[0];

                    // codifica goes low byte first: 0x1234 puts 0x34 at z+8 and 0x12 at z+9,
                    // matching the decoding in the read.
                    _data[z + 8] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].codifica) % 256); 
                    _data[z + 9] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].codifica) / 256); 
                    z += 10;    // MODULE MEMORY 
                }

                uint Address = 0;

                Address = 0x000f0000;
                // A failed table write clears flag but does not stop the method. The first
                // non-empty body then returns false, and with no bodies the cleared flag is
                // returned.
                flag = flag & (ScriviPacketStructMessaggiVocali(_data, Address, 1000, 12) > 0);
                Address += 1000;

                // Body lengths come from the same header bounds the read uses, and the address
                // advances in the same order, so reader and writer agree on where each body sits.
                for (int i = 0; i < endPanel; i++)
                {
                    Int32 length = 0; //Lunghezza messaggio da scrivere
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_inizio < _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_fine)
                        length = Convert.ToInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_fine - _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Head[i].addr_inizio);
                    // A fresh buffer is made even for length 0, but only positive lengths are
                    // copied and written.
                    _data = new byte[length];
                    if (length > 0)
                    {
                        // The stored body must exist and be no longer than length, or CopyTo
                        // throws and the method returns false. A shorter body leaves zeros at the
                        // end of the buffer.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Message_Body[i].body.CopyTo(_data, 0);
                        // Converting to UInt16 limits a body to 65535 bytes; a longer span throws
                        // OverflowException and ends in false.
                        flag = flag & (ScriviPacketStructMessaggiVocali(_data, Address, Convert.ToUInt16(length), 12) > 0);
                        if (flag == true)
                        {
                            Address += Convert.ToUInt32(_data.Length);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                return flag;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Legge l'intero packet
        /// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="CambiaClusterCanele"></param>
        /// <returns></returns>
        public Boolean LeggiMessaggiVocaliHeaderCompact(
            ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
            byte Cluster, byte Panel, Boolean CambiaClusterCanele, Boolean DaHornetGateway, byte HornetGateway)
        {
            // Same two-phase layout, range rules and decoding as LeggiMessaggiVocaliHeader, but on
            // DialerCompact, with the table at 0x80010000 and 1 instead of 12 as the last argument
            // of every transfer.
            Boolean flag;

            try
            {
                AssegnaLabel(0, 29, Cluster, Panel, _SP_RAM, 0);
                flag = true;

                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

                byte[] _data = new byte[1000];   //buffer 

                byte EndPanel = 0;

                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (HowManyPanel == 255)
                {
                    EndPanel = 1;
                }
                else
                {
                    EndPanel = (byte)(FromPanel + HowManyPanel);
                }

                uint IndirizzoCanStatus = 0;
                Int32 retVal = 0;

                Int32 z = 0;


                IndirizzoCanStatus = 0x80010000;
                // A return shorter than 1000 bytes makes the header loop return false on its first
                // pass.
                retVal = LeggiPacketStructMessaggiVocali(ref _data, IndirizzoCanStatus, 1000, 1);

                for (int i = FromPanel; i < EndPanel; i++)
                {
                    if (retVal >= _data.Length)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_inizio = Convert.ToUInt32(((Convert.ToUInt32(_data[z + 3]) * 256 + _data[z + 2]) * 256 + _data[z + 1]) * 256) + _data[z];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_fine = Convert.ToUInt32(((Convert.ToUInt32(_data[z + 7]) * 256 + _data[z + 6]) * 256 + _data[z + 5]) * 256) + _data[z + 4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].codifica = (UInt16)(_data[z + 8] + _data[z + 9] * 256);
                        z += 10;    // MODULE MEMORY 
                    }
                    else
                    {
                        return false;
                    }
                }

                // Bodies follow the table at 0x80010000 + 1000 = 0x800103E8 and are then read one
                // after another by length.
                IndirizzoCanStatus += 1000;


                for (int i = 0; i < EndPanel; i++)
                {
                    UInt32 length = 0;  //Lunghezza messaggio da richedere
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_inizio <
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_fine)
                    {
                        length = Convert.ToUInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_fine -
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_inizio);
                        _data = new byte[length];
                    }
                    if (length != 0)
                    {
                        // Each body is read into a buffer of exactly its size and kept only if the
                        // full size came back.
                        retVal = LeggiPacketStructMessaggiVocali(ref _data, IndirizzoCanStatus, Convert.ToUInt32(_data.Length), 1);
                        if (retVal >= _data.Length)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Body[i].body = new byte[_data.Length];
                            _data.CopyTo(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Body[i].body, 0);
                        }
                        else
                        {
                            return false;
                        }

                        IndirizzoCanStatus += Convert.ToUInt32(_data.Length);
                    }
                    else
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Body[i].body = null;
                }
                return flag;
            }
            catch (Exception ex1)
            {
                System.Windows.Forms.MessageBox.Show(ex1.Message);
                return false;
            }
        }

        /// <summary>
		/// Funzione di scrittura del Panel Header Anfone su Comet Panel
		/// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="FromPanel"></param>
        /// <param name="HowManyPanel"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <returns></returns>
		public Boolean ScriviMessaggiVocaliHeaderCompact(
            ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
            byte Cluster, byte Panel, Boolean CambiaClusterCanele, Boolean DaHornetGateway, byte HornetGateway)
        {
            // Write counterpart of the compact read, with the same packing, ordering and failure
            // rules as ScriviMessaggiVocaliHeader, on DialerCompact with base 0x80010000 and last
            // argument 1.
            try
            {
                AssegnaLabel(1, 29, Cluster, Panel, _SP_RAM, 0);
                byte[] _data = new byte[1000];
                Boolean flag = true;
                int endPanel = 0;

                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                if (HowManyPanel == 255)
                {
                    endPanel = 1;
                }
                else
                {
                    endPanel = (byte)(FromPanel + HowManyPanel);
                }

                Int32 z = 0;

                // Headers are packed from offset 0, with addresses in reversed temp order and
                // codifica low byte first, as in the non-compact write.
                for (int i = FromPanel; i < endPanel; i++)
                {
                    byte[] temp = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref temp, _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_inizio);
                    _data[z + 0] = temp[3];
                    _data[z + 1] = temp[2];
                    _data[z + 2] = temp[1];
                    _data[z + 3] = temp[0];
                    AnchiseFunction.AddressUiToByte(ref temp, _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_fine);
                    _data[z + 4] = temp[3];
                    _data[z + 5] = temp[2];
                    _data[z + 6] = temp[1];
                    _data[z + 7] = temp[0];

                    _data[z + 8] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].codifica) % 256);
                    _data[z + 9] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].codifica) / 256);
                    z += 10;    // MODULE MEMORY 
                }

                uint Address = 0;

                Address = 0x80010000;
                // As in the non-compact write, a failed table write only shows up as false at the
                // first non-empty body or at the end.
                flag = flag & (ScriviPacketStructMessaggiVocali(_data, Address, 1000, 1) > 0);
                Address += 1000;

                for (int i = 0; i < endPanel; i++)
                {
                    Int32 length = 0; //Lunghezza messaggio da scrivere
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_inizio < _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_fine)
                        length = Convert.ToInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_fine - _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].addr_inizio);
                    _data = new byte[length];
                    if (length > 0)
                    {
                        // A missing body or one longer than the header span throws here and the
                        // method returns false.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Body[i].body.CopyTo(_data, 0);
                        flag = flag & (ScriviPacketStructMessaggiVocali(_data, Address, Convert.ToUInt16(length), 1) > 0);
                        if (flag == true)
                        {
                            Address += Convert.ToUInt32(_data.Length);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                return flag;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Legge l'intero packet
        /// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="CambiaClusterCanele"></param>
        /// <returns></returns>
        public Boolean LeggiMessaggiSms(
            ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
            byte Cluster, byte Panel, Boolean CambiaClusterCanele, Boolean DaHornetGateway, byte HornetGateway)
        {
            // Reads one 14000-byte block of 140-byte SMS slots (100 slots) from 0x1b000 and hands
            // each slot in range to LeggiStringa for Dialer.Sms[i].body.
            Boolean flag;

            try
            {
                AssegnaLabel(0, 33, Cluster, Panel, _SP_RAM, 0);
                flag = true;

                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

                byte[] _data = new byte[14000];   //buffer 

                byte EndPanel = 0;
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (HowManyPanel == 255)
                {
                    EndPanel = 1;
                }
                else
                {
                    EndPanel = (byte)(FromPanel + HowManyPanel);
                }

                uint IndirizzoCanStatus = 0;
                Int32 retVal = 0;

                Int32 z = 0;


                IndirizzoCanStatus = 0x1b000;
                // The whole block is requested whatever the range is; a return shorter than 14000
                // makes the loop return false before any slot is stored.
                retVal = LeggiPacketStructMessaggiVocali(ref _data, IndirizzoCanStatus, 14000, 12);

                for (int i = FromPanel; i < EndPanel; i++)
                {
                    if (retVal >= _data.Length)
                    {
                        // Slot i comes from offset (i - FromPanel) * 140; with FromPanel 0 and
                        // HowManyPanel 255 only slot 0 is read.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Sms[i].body, _data, z, 140);
                        z += 140;
                    }
                    else
                    {
                        return false;
                    }
                }
                return flag;
            }
            catch (Exception ex1)
            {
                System.Windows.Forms.MessageBox.Show(ex1.Message);
                return false;
            }
        }


        /// <summary>
        /// Legge l'intero packet
        /// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="CambiaClusterCanele"></param>
        /// <returns></returns>
        public Boolean LeggiMessaggiSmsCompact(
            ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
            byte Cluster, byte Panel, Boolean CambiaClusterCanele, Boolean DaHornetGateway, byte HornetGateway)
        {
            // Same as LeggiMessaggiSms for DialerCompact: 4480 bytes, i.e. 32 slots of 140, read
            // from 0x80002404 with last argument 1.
            Boolean flag;

            try
            {
                AssegnaLabel(0, 33, Cluster, Panel, _SP_RAM, 0);
                flag = true;

                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

                byte[] _data = new byte[4480];   //buffer 

                byte EndPanel = 0;

                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (HowManyPanel == 255)
                {
                    EndPanel = 1;
                }
                else
                {
                    EndPanel = (byte)(FromPanel + HowManyPanel);
                }

                uint IndirizzoCanStatus = 0;
                Int32 retVal = 0;

                Int32 z = 0;


                IndirizzoCanStatus = 0x80002404;
                // A return shorter than 4480 fails the whole read before any slot is stored.
                retVal = LeggiPacketStructMessaggiVocali(ref _data, IndirizzoCanStatus, 4480, 1);

                for (int i = FromPanel; i < EndPanel; i++)
                {
                    if (retVal >= _data.Length)
                    {
                        // As in the non-compact read, slot i comes from offset (i - FromPanel) *
                        // 140.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Sms[i].body, _data, z, 140);
                        z += 140;
                    }
                    else
                    {
                        return false;
                    }
                }
                return flag;
            }
            catch (Exception ex1)
            {
                System.Windows.Forms.MessageBox.Show(ex1.Message);
                return false;
            }
        }

        /// <summary>
		/// Funzione di scrittura del sms sul Comet 
		/// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="FromPanel"></param>
        /// <param name="HowManyPanel"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <returns></returns>
		public Boolean ScriviMessaggiSms(
            ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
            byte Cluster, byte Panel, Boolean CambiaClusterCanele, Boolean DaHornetGateway, byte HornetGateway)
        {
            // Packs Dialer.Sms bodies into 140-byte slots with ScriviStringa and sends the full
            // 14000-byte block to 0x1b000 in one transfer; exceptions become false.
            try
            {
                AssegnaLabel(1, 33, Cluster, Panel, _SP_RAM, 0);
                byte[] _data = new byte[14000];
                Boolean flag = true;
                int endPanel = 0;

                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                if (HowManyPanel == 255)
                {
                    endPanel = 1;
                }
                else
                {
                    endPanel = (byte)(FromPanel + HowManyPanel);
                }

                Int32 z = 0;

                // Slots are packed from offset 0 whatever FromPanel is. Every byte of the block
                // past the packed slots is sent as zero, because the whole block is written.
                for (int i = FromPanel; i < endPanel; i++)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Sms[i].body, ref _data, z, 140);

                    z += 140;    // MODULE MEMORY 
                }

                uint Address = 0;

                Address = 0x1b000;
                // Success depends only on the single block write returning a positive count.
                flag = flag & (ScriviPacketStructMessaggiVocali(_data, Address, 14000, 12) > 0);
                return flag;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
		/// Funzione di scrittura del sms sul Comet 
		/// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="FromPanel"></param>
        /// <param name="HowManyPanel"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <returns></returns>
		public Boolean ScriviMessaggiSmsCompact(
            ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
            byte Cluster, byte Panel, Boolean CambiaClusterCanele, Boolean DaHornetGateway, byte HornetGateway)
        {
            // Same as ScriviMessaggiSms for DialerCompact: a 4480-byte block of 32 slots written
            // to 0x80002404 with last argument 1.
            try
            {
                AssegnaLabel(1, 33, Cluster, Panel, _SP_RAM, 0);
                byte[] _data = new byte[4480];
                Boolean flag = true;
                int endPanel = 0;

                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;

                if (HowManyPanel == 255)
                {
                    endPanel = 1;
                }
                else
                {
                    endPanel = (byte)(FromPanel + HowManyPanel);
                }

                Int32 z = 0;

                // Packing starts at offset 0, and the unpacked remainder of the 4480 bytes goes
                // out as zeros.
                for (int i = FromPanel; i < endPanel; i++)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Sms[i].body, ref _data, z, 140);

                    z += 140;    // MODULE MEMORY 
                }

                uint Address = 0;

                Address = 0x80002404;
                // As in the non-compact write, the result is only whether the one block write
                // returned a positive count.
                flag = flag & (ScriviPacketStructMessaggiVocali(_data, Address, 4480, 1) > 0);
                return flag;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

}
