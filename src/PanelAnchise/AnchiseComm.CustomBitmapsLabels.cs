/*
 * Copies custom bitmap records, custom label records and repeater records between device memory at
 * MappaRam addresses and the model held in Tag_RAM_Globale. Each method takes the same path: it
 * sets Panel and, if asked, Cluster on the shared _myCanale, works out a record range from
 * FromPanel and HowManyPanel, then either reads a raw block and decodes fixed-size records into
 * the model, or encodes the model into a zeroed buffer and writes the block. Bitmap and label
 * methods work on DisplayIAS when IndexRepeater is 100 and on Display[IndexRepeater] otherwise. A
 * short transfer returns false, and any exception is shown in a message box and also returns
 * false.
 */
using System;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;


namespace PanelAnchise
{
    public partial class AnchiseComm
    {

        #region Set/Get Custom Bitmap
        /// <summary>
        /// Reads the whole bitmap table, ten records of 18 bytes, in one 180-byte transfer, then
        /// decodes records FromPanel up to count - 1 into the selected display's Bitmap array. The
        /// model is touched only after a full-length read, so a short read returns false and leaves
        /// every entry as it was.
        /// </summary>
        public bool LeggiCustomBitmap(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, int IndexRepeater)
        {
            try
            {
                // AssegnaLabel gets 0 in the readers and 1 in the writers, with 37 for bitmaps, 38
                // for labels and 39 for repeaters.
                AssegnaLabel(0, 37, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;

                // A count of zero is read as one record. The value 255 is handled below and means
                // the whole table.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // Ten bitmap records of 18 bytes each, 180 bytes in all.
                byte[] b = new byte[((18) * (10))];


                int count = 0;

                // Through the gateway, the channel addresses the node's Hornet address and
                // FromPanel is kept. Otherwise Panel is 0 and FromPanel is forced to 0, so the
                // range always starts at record 0.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }
                // Example: through the gateway, FromPanel 2 and HowManyPanel 3 give count 5 and
                // records 2..4. Without the gateway, FromPanel is 0, so records 0..2. The byte
                // cast wraps, so 250 + 10 gives 4 and the loop does not run. Ranges past ten
                // records are not clamped. An index outside the buffer or array throws, and the
                // catch turns that into false.
                if (HowManyPanel == 255)
                {
                    count = 10;
                }
                else
                {
                    count = (byte)(FromPanel + HowManyPanel);
                }
                uint puntatore = 0;
                int ritorno = 0;
                // Byte offset in b of the first record to decode.
                int offsett = FromPanel * AnchiseGeneral.CUSTOMBITMAP_STRUCT_SIZE;

                // Without this flag the channel keeps whatever Cluster it was last given.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;



                puntatore = MappaRam.CustomBmpPrg;
                // IndexRepeater 100 selects DisplayIAS and the IAS transfer. Any other value
                // indexes Display and goes through Convert.ToByte, which throws OverflowException
                // outside 0..255. That exception lands in the catch below.
                if (IndexRepeater != 100)
                {
                    // The table is read from its start whatever FromPanel is, and offsett starts
                    // at record FromPanel, so record j is decoded from its own bytes.
                    ritorno = LeggiPacketStruct(ref b, puntatore, 180, 0, System.Convert.ToByte(IndexRepeater), _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    // Anything shorter than the 180-byte buffer counts as a failed read.
                    if (ritorno >= b.Length)
                    {
                        for (int j = FromPanel; j < count; j++)
                        {
                            // Each 16-bit field is little-endian, low byte first. For example,
                            // bytes 0x2C, 0x01 give 44 + 1 * 256 = 300. Seven such fields fill
                            // bytes 0..13, and bytes 14 and 15 are the two single-byte image ids.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].xPos = (ushort)(b[offsett] + b[offsett + 1] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].yPos = (ushort)(b[offsett + 2] + b[offsett + 3] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].xSize = (ushort)(b[offsett + 4] + b[offsett + 5] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].ySize = (ushort)(b[offsett + 6] + b[offsett + 7] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].BmsPanel = (ushort)(b[offsett + 8] + b[offsett + 9] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].BmsRegister = (ushort)(b[offsett + 10] + b[offsett + 11] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].Mask = (ushort)(b[offsett + 12] + b[offsett + 13] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].IdBmpSet = b[offsett + 14];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].IdBmpUnset = b[offsett + 15];
                            // Only bit 0 of byte 16 is used, and it drives both Flags.Enabled and
                            // isPresente. The other bits of byte 16 and all of byte 17 are
                            // ignored.
                            if (AnchiseFunction.IsBitSet(b[offsett + 16], 0))
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].Flags.Enabled = 1;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].isPresente = true;
                            }
                            else
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].Flags.Enabled = 0;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].isPresente = false;
                            }
                            // Steps to the next 18-byte record.
                            offsett += ((18));
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // The IAS read asks for the full buffer length and passes LenPacket and both
                    // timeouts. The records are decoded with the same layout as the branch above.
                    ritorno = LeggiPacketStructIAS(ref b, puntatore, System.Convert.ToUInt32(b.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    if (ritorno >= b.Length)
                    {
                        for (int j = FromPanel; j < count; j++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].xPos = (ushort)(b[offsett] + b[offsett + 1] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].yPos = (ushort)(b[offsett + 2] + b[offsett + 3] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].xSize = (ushort)(b[offsett + 4] + b[offsett + 5] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].ySize = (ushort)(b[offsett + 6] + b[offsett + 7] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].BmsPanel = (ushort)(b[offsett + 8] + b[offsett + 9] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].BmsRegister = (ushort)(b[offsett + 10] + b[offsett + 11] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].Mask = (ushort)(b[offsett + 12] + b[offsett + 13] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].IdBmpSet = b[offsett + 14];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].IdBmpUnset = b[offsett + 15];
                            if (AnchiseFunction.IsBitSet(b[offsett + 16], 0))
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].Flags.Enabled = 1;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].isPresente = true;
                            }
                            else
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].Flags.Enabled = 0;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].isPresente = false;
                            }
                            offsett += ((18));
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return Esito;

            }
            catch (Exception e)
            {
                // Any exception shows its message and returns false. Records decoded before the
                // failure stay in the model.
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Encodes records FromPanel up to count - 1 of the selected display into a 180-byte
        /// buffer, then writes the whole block to CustomBmpPrg. Range rules match
        /// LeggiCustomBitmap. Success means the write call returned a positive value.
        /// </summary>
        public bool ScriviCustomBitmap(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, int IndexRepeater)
        {
            try
            {
                AssegnaLabel(1, 37, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // The buffer starts all zero. Slots outside the range, and byte 17 of every
                // record, are therefore sent as zero.
                byte[] b = new byte[((18) * (10))];
                byte count = 0;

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
                    count = 10;
                }
                else
                {
                    count = (byte)(FromPanel + HowManyPanel);
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                uint puntatore = 0;
                int ritorno = 0;
                // Byte offset in b where record FromPanel is encoded.
                int count2 = FromPanel * AnchiseGeneral.CUSTOMBITMAP_STRUCT_SIZE;
                if (IndexRepeater != 100)
                {
                    // Each record is placed at its own slot in the buffer, and the whole 180-byte
                    // block is then written from the start of CustomBmpPrg.
                    for (int j = FromPanel; j < count; j++)
                    {
                        // Each 16-bit field is split with % 256 for the low byte and / 256 for the
                        // high byte. This is the inverse of the reader: 300 becomes 44 then 1.
                        b[count2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].xPos % 256);
                        b[count2 + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].xPos / 256);
                        b[count2 + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].yPos % 256);
                        b[count2 + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].yPos / 256);
                        b[count2 + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].xSize % 256);
                        b[count2 + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].xSize / 256);
                        b[count2 + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].ySize % 256);
                        b[count2 + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].ySize / 256);
                        b[count2 + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].BmsPanel % 256);
                        b[count2 + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].BmsPanel / 256);
                        b[count2 + 10] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].BmsRegister % 256);
                        b[count2 + 11] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].BmsRegister / 256);
                        b[count2 + 12] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].Mask % 256);
                        b[count2 + 13] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].Mask / 256);
                        b[count2 + 14] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].IdBmpSet;
                        b[count2 + 15] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].IdBmpUnset;
                        // Only bit 0 of Flags.Enabled is tested. It sets bit 0 of byte 16, which
                        // the reader maps back to Enabled and isPresente. A disabled record leaves
                        // the byte at its zero start.
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Bitmap[j].Flags.Enabled, 0))
                            b[count2 + 16] = AnchiseFunction.SetBit(b[count2 + 16], 0, true);
                        count2 += ((18));
                    }
                    puntatore = MappaRam.CustomBmpPrg;
                    ritorno = ScriviPacketStruct(b, puntatore, (180), 0, System.Convert.ToByte(IndexRepeater));
                }
                else
                {
                    // Same encoding, taken from DisplayIAS instead of a Display entry.
                    for (int j = FromPanel; j < count; j++)
                    {
                        b[count2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].xPos % 256);
                        b[count2 + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].xPos / 256);
                        b[count2 + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].yPos % 256);
                        b[count2 + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].yPos / 256);
                        b[count2 + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].xSize % 256);
                        b[count2 + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].xSize / 256);
                        b[count2 + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].ySize % 256);
                        b[count2 + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].ySize / 256);
                        b[count2 + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].BmsPanel % 256);
                        b[count2 + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].BmsPanel / 256);
                        b[count2 + 10] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].BmsRegister % 256);
                        b[count2 + 11] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].BmsRegister / 256);
                        b[count2 + 12] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].Mask % 256);
                        b[count2 + 13] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].Mask / 256);
                        b[count2 + 14] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].IdBmpSet;
                        b[count2 + 15] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].IdBmpUnset;
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Bitmap[j].Flags.Enabled, 0))
                            b[count2 + 16] = AnchiseFunction.SetBit(b[count2 + 16], 0, true);
                        count2 += ((18));
                    }
                    puntatore = MappaRam.CustomBmpPrg;
                    // The IAS write sends the full buffer with LenPacket and both timeouts.
                    ritorno = ScriviPacketStructIAS(b, puntatore, b.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                // Esito is still true here, so the result is just whether the write returned a
                // positive value.
                Esito &= ritorno > 0;
                return Esito;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
        #endregion

        #region Set/Get Custom Label
        /// <summary>
        /// Reads the label table, ten records of 64 bytes, in one 640-byte transfer. Each record is
        /// a 50-byte text followed by a 14-byte tail. Records FromPanel up to count - 1 are
        /// decoded, with the same range rules and failure handling as the bitmap reader.
        /// </summary>
        public bool LeggiCustomLabel(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, int IndexRepeater)
        {
            try
            {
                AssegnaLabel(0, 38, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // Ten label records of 64 bytes each, 640 bytes in all.
                byte[] b = new byte[((64) * (10))];


                int count = 0;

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
                    count = 10;
                }
                else
                {
                    count = (byte)(FromPanel + HowManyPanel);
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                uint puntatore = 0;
                int ritorno = 0;
                // Byte offset in b of the first label record to decode.
                int offsett = FromPanel * AnchiseGeneral.CUSTOMLABEL_STRUCT_SIZE;

                puntatore = MappaRam.CustomLabelPrg;
                // IndexRepeater 100 selects DisplayIAS and the IAS read; any other value indexes
                // Display.
                if (IndexRepeater != 100)
                {
                    ritorno = LeggiPacketStruct(ref b, puntatore, 640, 0, System.Convert.ToByte(IndexRepeater), _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    if (ritorno >= b.Length)
                    {
                        for (int j = FromPanel; j < count; j++)
                        {
                            // The text takes the first 50 bytes of the record. After that, offsett
                            // points at the 14-byte tail.
                            LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].Label, b, offsett, 50);
                            offsett += 50;
                            // Worked layout for record 1: text at 64..113, xPos at 114..115, yPos
                            // at 116..117, bytes 118..119 not read, color at 120..123, flags at
                            // 124. The step of 14 then lands on 128, the start of record 2.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].xPos = (ushort)(b[offsett] + b[offsett + 1] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].yPos = (ushort)(b[offsett + 2] + b[offsett + 3] * 256);
                            // Color is built from tail bytes 6..9, with byte 9 most significant.
                            // For example, bytes 00, 00, FF, 00 give 255 * 65536 = 16711680.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].Color = (System.Convert.ToUInt32(((System.Convert.ToUInt32(b[offsett + 9]) * 256) + b[offsett + 8]) * 256) + b[offsett + 7]) * 256 + b[offsett + 6];
                            // Font keeps only bits 0 and 1 of flag byte 10, so it holds 0..3. Bit
                            // 2 of the same byte is the enable.
                            byte pp = 0;
                            if (AnchiseFunction.IsBitSet(b[offsett + 10], 0))
                                pp = AnchiseFunction.SetBit(pp, 0, true);
                            if (AnchiseFunction.IsBitSet(b[offsett + 10], 1))
                                pp = AnchiseFunction.SetBit(pp, 1, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].Stile.Font = pp;

                            if (AnchiseFunction.IsBitSet(b[offsett + 10], 2))
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].Stile.Enabled = 1;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].isPresente = true;
                            }
                            else
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].Stile.Enabled = 0;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].isPresente = false;
                            }
                            // Skips the 14-byte tail to reach the next record.
                            offsett += ((14));
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // The IAS read asks for the full 640 bytes and decodes the same record layout
                    // into DisplayIAS.
                    ritorno = LeggiPacketStructIAS(ref b, puntatore, System.Convert.ToUInt32(b.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                    if (ritorno >= b.Length)
                    {
                        for (int j = FromPanel; j < count; j++)
                        {
                            LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].Label, b, offsett, 50);
                            offsett += 50;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].xPos = (ushort)(b[offsett] + b[offsett + 1] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].yPos = (ushort)(b[offsett + 2] + b[offsett + 3] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].Color = (System.Convert.ToUInt32(((System.Convert.ToUInt32(b[offsett + 9]) * 256) + b[offsett + 8]) * 256) + b[offsett + 7]) * 256 + b[offsett + 6];
                            byte pp = 0;
                            if (AnchiseFunction.IsBitSet(b[offsett + 10], 0))
                                pp = AnchiseFunction.SetBit(pp, 0, true);
                            if (AnchiseFunction.IsBitSet(b[offsett + 10], 1))
                                pp = AnchiseFunction.SetBit(pp, 1, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].Stile.Font = pp;

                            if (AnchiseFunction.IsBitSet(b[offsett + 10], 2))
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].Stile.Enabled = 1;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].isPresente = true;
                            }
                            else
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].Stile.Enabled = 0;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].isPresente = false;
                            }
                            offsett += ((14));
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                return Esito;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /// <summary>
        /// Encodes label records into a 640-byte buffer with the layout the reader expects, then
        /// writes the whole block to CustomLabelPrg. Tail bytes 4, 5, 11, 12 and 13 are never set
        /// and go out as zero, as do records outside the range.
        /// </summary>
        public bool ScriviCustomLabel(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, int IndexRepeater)
        {
            try
            {
                AssegnaLabel(1, 38, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] b = new byte[((64) * (10))];
                byte count = 0;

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
                    count = 10;
                }
                else
                {
                    count = (byte)(FromPanel + HowManyPanel);
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                uint puntatore = 0;
                int ritorno = 0;
                // Byte offset in b where record FromPanel is encoded.
                int count2 = FromPanel * AnchiseGeneral.CUSTOMLABEL_STRUCT_SIZE;

                if (IndexRepeater != 100)
                {
                    for (int j = FromPanel; j < count; j++)
                    {
                        // Writes the text into the first 50 bytes of the record slot. count2 then
                        // moves to the tail.
                        ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].Label, ref b, count2, 50);
                        count2 += 50;
                        b[count2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].xPos % 256);
                        b[count2 + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].xPos / 256);
                        b[count2 + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].yPos % 256);
                        b[count2 + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].yPos / 256);
                        // A fresh four-byte array per record takes the color from AddressUiToByte.
                        // Its elements are stored in reverse order, t[3] into tail byte 6 through
                        // t[0] into byte 9.
                        byte[] t = new byte[4];
                        AnchiseFunction.AddressUiToByte(ref t, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].Color);
                        b[count2 + 6] = t[3];
                        b[count2 + 7] = t[2];
                        b[count2 + 8] = t[1];
                        b[count2 + 9] = t[0];

                        // Flag byte 10 collects Font bits 0 and 1 in place and moves bit 0 of
                        // Stile.Enabled to bit 2. This matches how the reader splits the byte.
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].Stile.Font, 0))
                            b[count2 + 10] = AnchiseFunction.SetBit(b[count2 + 10], 0, true);
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].Stile.Font, 1))
                            b[count2 + 10] = AnchiseFunction.SetBit(b[count2 + 10], 1, true);
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Label[j].Stile.Enabled, 0))
                            b[count2 + 10] = AnchiseFunction.SetBit(b[count2 + 10], 2, true);
                        count2 += ((14));
                    }
                    puntatore = MappaRam.CustomLabelPrg;
                    // The full 640 bytes are written, not just the encoded range.
                    ritorno = ScriviPacketStruct(b, puntatore, (640), 0, System.Convert.ToByte(IndexRepeater));
                }
                else
                {
                    for (int j = FromPanel; j < count; j++)
                    {
                        ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].Label, ref b, count2, 50);
                        count2 += 50;
                        b[count2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].xPos % 256);
                        b[count2 + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].xPos / 256);
                        b[count2 + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].yPos % 256);
                        b[count2 + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].yPos / 256);
                        byte[] t = new byte[4];
                        AnchiseFunction.AddressUiToByte(ref t, _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].Color);
                        b[count2 + 6] = t[3];
                        b[count2 + 7] = t[2];
                        b[count2 + 8] = t[1];
                        b[count2 + 9] = t[0];

                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].Stile.Font, 0))
                            b[count2 + 10] = AnchiseFunction.SetBit(b[count2 + 10], 0, true);
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].Stile.Font, 1))
                            b[count2 + 10] = AnchiseFunction.SetBit(b[count2 + 10], 1, true);
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Label[j].Stile.Enabled, 0))
                            b[count2 + 10] = AnchiseFunction.SetBit(b[count2 + 10], 2, true);
                        count2 += ((14));
                    }
                    puntatore = MappaRam.CustomLabelPrg;
                    // The IAS write sends the full buffer with LenPacket and both timeouts.
                    ritorno = ScriviPacketStructIAS(b, puntatore, b.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                // The result is true only when the write returned a positive value.
                Esito &= ritorno > 0;
                return Esito;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
        #endregion

        #region Set/Get Repeater
        /// <summary>
        /// Fills Repeater entries FromPanel up to count - 1 one record at a time, each 21 bytes: a
        /// 20-byte label and an enrolled byte. Each record is read from the device or copied from
        /// LongBuffer. HowManyPanel 255 means 15 repeaters, and the other range rules match the
        /// bitmap reader.
        /// </summary>
        public bool LeggiRepeater(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 39, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] b = new byte[21];


                int count = 0;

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
                    // Fifteen repeater records make up the whole table.
                    count = 15;
                }
                else
                {
                    count = (byte)(FromPanel + HowManyPanel);
                }
                uint puntatore = 0;
                int ritorno = 0;
                int p = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                for (int k = FromPanel; k < count; k++)
                {
                    // Each repeater has its own address, REPEATERSTRUCT_SIZE bytes past the
                    // previous one from RepeaterPrg.
                    puntatore = System.Convert.ToUInt32(MappaRam.RepeaterPrg + (k * AnchiseGeneral.REPEATERSTRUCT_SIZE));
                    // A fresh buffer per record, so no bytes carry over from the previous
                    // repeater.
                    b = new byte[21];

                    // LongBuffer of length 1 means a read from the device. Any other length is
                    // treated as an image that starts at LoopModulePrg, so repeater k sits at
                    // RepeaterPrg - LoopModulePrg + k * REPEATERSTRUCT_SIZE.
                    if (LongBuffer.Length == 1)
                    {
                        ritorno = LeggiPacketStruct(ref b, puntatore, 21, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        uint offsetRepeater = (MappaRam.RepeaterPrg) - (MappaRam.LoopModulePrg);
                        Array.Copy(LongBuffer, offsetRepeater + (k * AnchiseGeneral.REPEATERSTRUCT_SIZE), b, 0, b.Length);
                        // Array.Copy either fills all 21 bytes or throws, so the count is set to
                        // the full length to pass the check below.
                        ritorno = b.Length;
                    }

                    if (ritorno >= b.Length)
                    {
                        p = 0;
                        // The label starts at byte 0. After the 20-byte step, byte 20 is stored
                        // unchanged as Enrolled.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[k].Label, b, p);
                        p += 20;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[k].Flag.Enrolled = b[p];
                    }
                    else
                    {
                        // A short read stops at this repeater. Repeaters already decoded keep
                        // their new values.
                        return false;
                    }
                }


                return Esito;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }



        #endregion
    }
}
