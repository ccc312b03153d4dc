/*
 * Moves two panel configuration blocks between the panel's memory and the in-memory model
 * `_SP_RAM`: the IAS equation table and the evacuation-zone program, each read into or packed from
 * a flat byte buffer. The bottom of the file has chunked read and write helpers that split a long
 * transfer into packets and drive the progress bar `pb` as they go. The public methods first set
 * `_myCanale.Panel` (and `_myCanale.Cluster` when asked), and those values stay set for the
 * channel calls that follow. When `LongBuffer` holds more than one byte, the readers take their
 * bytes from it instead of the link. They copy from an offset equal to the block's `MappaRam`
 * address minus `MappaRam.LoopModulePrg`. The readers return false on a short read or an
 * exception, and the writers return whether the transfer reported a positive byte count.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Threading;
using System.Management;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region "Equation IAS"
        /// <summary>
        /// Fills `EquationIAS[FromPanel..]` of one node from the panel's equation table. The whole
        /// table is fetched in one transfer or copied from `LongBuffer`, then sliced record by
        /// record. Returns false if fewer bytes arrive than the table size, or if any exception is
        /// raised; the exception's message is also shown in a message box.
        /// </summary>
        public bool LeggiEquationIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                //legge equazioni di IAS
                AssegnaLabel(0, AnchiseValori.Server.RamLocation.Tipo_Pannello.Trasport, Cluster, Panel, _SP_RAM, 0);
                bool Passed = true;
                bool Prima = HowManyPanel != 0;
                // A count of zero is treated as one, so a call with `HowManyPanel` 0 still parses
                // the record at `FromPanel`.
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;

                // The table holds 256 records only for a "PRAESIDIA" node whose `Repeater[0]`
                // firmware map versions all reach their thresholds (4, 4, 4 and 5). Any other
                // model, or for example a "PRAESIDIA" node with `RtMapVersion` 4, gets 64 records.
                int NumRepeater = 256;// Principia
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")//ANALIZZATORE
                {
                    NumRepeater = 64;// Try5000
                }
                else
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4
                        || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 4
                        || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 4
                        || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 5)
                    {
                        NumRepeater = 64; // Tutti quelli precedenti a principia						
                    }
                }

                // The parse below consumes 20 label bytes, 100 items of 4 bytes and a 12-byte
                // trailer, which is 432 bytes per record. `EQUATIONSTRUCT_SIZE` has to match that
                // figure for the slot offsets to line up.
                byte[] ByteLetti = new byte[AnchiseGeneral.EQUATIONSTRUCT_SIZE * NumRepeater];

                // Through a gateway the channel's panel address becomes the node's `Hornet`
                // address; otherwise it is 0. The cluster is changed only when
                // `CambiaClusterCanele` is true, and both values remain in `_myCanale` after the
                // call.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                ASCIIEncoding Ascii = new ASCIIEncoding();
                int MaxNumPanel = 0;
                // A count of 255 means the whole table. Otherwise the end index is the sum cast to
                // byte: `FromPanel` 10 with count 5 parses records 10 to 14, while 250 plus 10
                // wraps to 4, so no record is parsed and true is returned. The end must not exceed
                // `NumRepeater`, or `p` runs past the buffer and the catch returns false.
                if (HowManyPanel == 255)
                {
                    MaxNumPanel = NumRepeater;
                }
                else
                {
                    MaxNumPanel = (byte)(FromPanel + HowManyPanel);
                }
                uint temp = 0;
                int byte_letti = 0, p = FromPanel * AnchiseGeneral.EQUATIONSTRUCT_SIZE;
                temp = MappaRam.EquationPrgIAS;
                // A one-byte `LongBuffer` means there is no cached image, so the table is read
                // over the link starting at `EquationPrgIAS`.
                if (LongBuffer.Length == 1)
                {
                    byte_letti = LeggiPacketStructIAS(ref ByteLetti, temp, Convert.ToUInt32(AnchiseGeneral.EQUATIONSTRUCT_SIZE * NumRepeater), 0, AnchiseValori.Server.RamLocation.Tipo_Pannello.Serial, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    // The cached image begins at `LoopModulePrg`, so the table sits at the
                    // distance between the two addresses. For example, if `EquationPrgIAS` lies
                    // 5000 above `LoopModulePrg`, the copy starts at index 5000.
                    uint difference = MappaRam.EquationPrgIAS - MappaRam.LoopModulePrg;
                    System.Array.Copy(LongBuffer, difference, ByteLetti, 0, ByteLetti.Length);
                    byte_letti = ByteLetti.Length;
                }
                // The buffer was read from the table start, so the parse offset p starts at
                // FromPanel*432 and record i is taken from slot i of the buffer.
                for (int i = FromPanel; i < MaxNumPanel; i++)
                {
                    // `byte_letti` does not change inside the loop, so a short read fails on the
                    // first pass and returns false before any record is touched.
                    Passed &= (byte_letti >= ByteLetti.Length);
                    if (Passed)
                    {
                        //leggo la label

                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].Label, ByteLetti, p); p += 20;
                        for (int j = 0; j < 100; j++)
                        {
                            // Each item is 4 bytes: the type at +0, a byte at +1 that the reader
                            // ignores, and the value little-endian at +2/+3. For example, bytes 0
                            // and 3 there give 0 + 3*256 = 768.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].EquationItem[j].itype = ByteLetti[p]; //con 255 è vuoto (un operando o un operatore)
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].EquationItem[j].ivalue = Convert.ToUInt16(ByteLetti[p + 2] + ByteLetti[p + 3] * 256);//ad esempio 768
                            p += 4;
                        }

                        // The 12-byte trailer holds five little-endian 16-bit fields at +0 to +9
                        // and `StatusToGroup` at +10; the byte at +11 is not read.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].InputGroups = Convert.ToUInt16(ByteLetti[p] + ByteLetti[p + 1] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].OnActionId = Convert.ToUInt16(ByteLetti[p + 2] + ByteLetti[p + 3] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].OffActionId = Convert.ToUInt16(ByteLetti[p + 4] + ByteLetti[p + 5] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].ValidationTime = Convert.ToUInt16(ByteLetti[p + 6] + ByteLetti[p + 7] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].SustainTime = Convert.ToUInt16(ByteLetti[p + 8] + ByteLetti[p + 9] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].StatusToGroup = ByteLetti[p + 10];

                        p += 12;
                    }
                    else
                    {
                        return false;
                    }
                }
                return Passed;
            }
            catch (Exception Err)
            {
                // Any exception, including an index past the buffer or record array, ends up here;
                // its message is shown and false is returned.
                MessageBox.Show(Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Packs `EquationIAS[FromPanel..]` into a zeroed table-sized buffer with the same layout
        /// the reader parses. The whole table is then written to `EquationPrgIAS` in one transfer.
        /// </summary>
        public bool ScriviEquationIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                //scrive equazioni di IAS
                AssegnaLabel(1, AnchiseValori.Server.RamLocation.Tipo_Pannello.Trasport, Cluster, Panel, _SP_RAM, 0);
                bool Passed = true;
                bool Prima = HowManyPanel != 0;
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;

                int NumRepeater = 256;// Principia
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")//ANALIZZATORE
                {
                    NumRepeater = 64;// Try5000
                }
                else
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4
                        || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 4
                        || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 4
                        || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 5)
                    {
                        NumRepeater = 64; // Tutti quelli precedenti a principia						
                    }
                }

                byte[] ByteLetti = new byte[AnchiseGeneral.EQUATIONSTRUCT_SIZE * NumRepeater];

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                ASCIIEncoding Ascii = new ASCIIEncoding();
                int MaxNumPanel = 0;
                if (HowManyPanel == 255)
                {
                    MaxNumPanel = NumRepeater;
                }
                else
                {
                    MaxNumPanel = (byte)(FromPanel + HowManyPanel);
                }

                // The progress bar maximum is set to the end record index; the write helper may
                // adjust the bar further.
                pb.Maximum = MaxNumPanel;
                uint temp = 0;
                // `byte_letti` here receives the byte count reported by the write.
                int byte_letti = 0, p = FromPanel * AnchiseGeneral.EQUATIONSTRUCT_SIZE; // byte_scritti
                temp = MappaRam.EquationPrgIAS;

                // Record i is packed at its own slot i, from FromPanel upward. The whole buffer
                // is then written to the table start, so the slots outside the packed records go
                // out as zeros.
                for (int i = FromPanel; i < MaxNumPanel; i++)
                {
                    //scrive la label
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].Label, ref ByteLetti, p); p += 20;
                    for (int j = 0; j < 100; j++)
                    {
                        ByteLetti[p] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].EquationItem[j].itype;
                        // The reader skips this second item byte, and the writer always sends 255
                        // in it.
                        ByteLetti[p + 1] = 255;
                        // Little-endian split of the 16-bit value, so 768 becomes 0 at +2 and 3 at
                        // +3.
                        ByteLetti[p + 2] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].EquationItem[j].ivalue) % (256));
                        ByteLetti[p + 3] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].EquationItem[j].ivalue) / (256));
                        p += 4;
                    }
                    ByteLetti[p] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].InputGroups) % (256));
                    ByteLetti[p + 1] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].InputGroups) / (256));
                    ByteLetti[p + 2] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].OnActionId) % (256));
                    ByteLetti[p + 3] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].OnActionId) / (256));
                    ByteLetti[p + 4] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].OffActionId) % (256));
                    ByteLetti[p + 5] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].OffActionId) / (256));
                    ByteLetti[p + 6] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].ValidationTime) % (256));
                    ByteLetti[p + 7] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].ValidationTime) / (256));
                    ByteLetti[p + 8] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].SustainTime) % (256));
                    ByteLetti[p + 9] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].SustainTime) / (256));
                    // The byte at +11 keeps the zero from the new buffer.
                    ByteLetti[p + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].StatusToGroup;

                    p += 12;

                }
                // The full table length is written whatever range was packed, and any positive
                // count from the write counts as success.
                byte_letti = ScriviPacketStructIAS(ByteLetti, temp, AnchiseGeneral.EQUATIONSTRUCT_SIZE * NumRepeater, 0, AnchiseValori.Server.RamLocation.Tipo_Pannello.Serial, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                Passed &= (byte_letti > 0);

                return Passed;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }
        #endregion

        #region "Evacuation"
        /// <summary>
        /// Reads one 48-byte line into `temp` from index 0. Only `AddresStart` sets the address, so
        /// the caller passes the line's own address, and `temp` must hold at least 48 bytes.
        /// </summary>
        private int LeggiStructUnaCommonLine(ref byte[] temp, int quale, byte panel, uint AddresStart)
        { //    legge una Common/Group Line per un determinato pannello o repeater
            ushort numero_byte = 48;// Struttura COMMON_O_GROUP_LINES
            int rit_val = channel.ReadFrameNew(AddresStart, numero_byte, ref temp, 0, 0, 0); // Ok legge 48

            return (rit_val);

        }

        private int ScriviStructUnaCommonLine(byte[] temp, int quale, byte panel, uint AddresStart)
        { //    scrive una Common/Group Line per un determinato pannello o repeater
            ushort numero_byte = 48;// Struttura COMMON_O_GROUP_LINES
            // Unlike the read, the write address is `AddresStart` plus `quale` times 48: `quale` 3
            // writes at `AddresStart`+144.
            int rit_val = channel.WriteFrameNew(Convert.ToUInt32(AddresStart + quale * 48), numero_byte, temp, 0, 0, 0);// ok scrive 48

            return (rit_val);
        }

        /// <summary>
        /// Fills the node's `InimEvacPrg` from the panel's evacuation block: an optional 8-byte
        /// board header, a flags byte, a padding byte, then 1000 four-byte zone records. Returns
        /// false on a short read or an exception.
        /// </summary>
        public bool LeggiInimEvac(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                //legge  EvacZone9 
                AssegnaLabel(0, AnchiseValori.Server.RamLocation.Tipo_Pannello.PGestFluido, Cluster, Panel, _SP_RAM, 0);
                bool Passed = true;
                bool Prima = HowManyPanel != 0;
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                // Size for PRAESIDIA and PRAESIDIA-ULTRA: 8 header + 1 flags + 1 pad + 1000*4 =
                // 4010. Other models have no header, giving 4002.
                byte[] ByteLetti = new byte[4010]; // Ok Pannello Try5000 non è gestito lo zero finale 
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA") // Try5000
                    ByteLetti = new byte[4002];

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                ASCIIEncoding Ascii = new ASCIIEncoding();
                int MaxNumPanel = 0;
                if (HowManyPanel == 255)
                {
                    MaxNumPanel = 1000;
                }
                else
                {
                    MaxNumPanel = (byte)(FromPanel + HowManyPanel);
                }
                uint temp = 0;
                int byte_letti = 0, p = 0;
                temp = MappaRam.InimEvacPrg;
                // Same source choice as the equation reader: the link when `LongBuffer` has one
                // byte, otherwise a slice at `InimEvacPrg` minus `LoopModulePrg`.
                if (LongBuffer.Length == 1)
                {
                    byte_letti = LeggiPacketStruct(ref ByteLetti, temp, Convert.ToUInt32(ByteLetti.Length), 0, FromPanel, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    uint difference = MappaRam.InimEvacPrg - MappaRam.LoopModulePrg;
                    System.Array.Copy(LongBuffer, difference, ByteLetti, 0, ByteLetti.Length);
                    byte_letti = ByteLetti.Length;
                }
                // A short read returns false before any field of the node is changed.
                Passed &= (byte_letti >= ByteLetti.Length);

                if (Passed)
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") // Try500 non gestisce serial
                    {
                        // The serial number is big-endian in bytes 0 to 3. For example, 00 01 02
                        // 03 gives ((0*256+1)*256+2)*256+3 = 66051.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.BoardCfg.SerialNumber = Convert.ToUInt32(((((Convert.ToUInt32(ByteLetti[p]) * 256 + ByteLetti[p + 1]) * 256) + ByteLetti[p + 2]) * 256)) + ByteLetti[p + 3];
                        // Only bit 0 of byte 6 is read, as `Enrolled`; bytes 4, 5 and 7 are
                        // skipped by the jump to offset 8.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.BoardCfg.BoardCfg_Flags.Enrolled = (byte)(AnchiseFunction.IsBitSet(ByteLetti[p + 6], 0) ? 1 : 0);
                        p = p + 8;
                    }
                    // The three flags are cleared first, so a bit that is off in the panel's byte
                    // also clears the field instead of leaving an older value.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.Evaluate = 0;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.AcceptRearm = 0;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.AcceptSilence = 0;
                    if (AnchiseFunction.IsBitSet(ByteLetti[p], 0)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.Evaluate = 1;
                    if (AnchiseFunction.IsBitSet(ByteLetti[p], 1)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.AcceptRearm = 1;
                    // The `p++` here and the one on the next line step over the flags byte and one
                    // padding byte. The zone table therefore starts at offset 10 with the header,
                    // or 2 without it.
                    if (AnchiseFunction.IsBitSet(ByteLetti[p], 2)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.AcceptSilence = 1; p++;
                    p++;
                    // An exception inside the zone loop stops parsing at that zone. Earlier zones
                    // keep their new values, and the method still returns true.
                    try
                    {
                        for (int i = 0; i < 1000; i++)
                        {
                            // Each zone record is 4 bytes: the group mask little-endian at +0/+1,
                            // message codes at +2, and flags at +3.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].EvacGroups = Convert.ToUInt16((ByteLetti[p + 1] * 256) + ByteLetti[p]);
                            byte bByte = 0;
                            // Byte +2 holds four 2-bit codes, each moved down to bits 0-1 of its
                            // field. For example, 0xE4 gives Stdby 0, Alert 1, PreActive 2 and
                            // Active 3.
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 2], 0)) bByte = AnchiseFunction.SetBit(bByte, 0, true);
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 2], 1)) bByte = AnchiseFunction.SetBit(bByte, 1, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForStdby = bByte;
                            bByte = 0;
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 2], 2)) bByte = AnchiseFunction.SetBit(bByte, 0, true);
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 2], 3)) bByte = AnchiseFunction.SetBit(bByte, 1, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForAlert = bByte;
                            bByte = 0;
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 2], 4)) bByte = AnchiseFunction.SetBit(bByte, 0, true);
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 2], 5)) bByte = AnchiseFunction.SetBit(bByte, 1, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForPreActive = bByte;
                            bByte = 0;
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 2], 6)) bByte = AnchiseFunction.SetBit(bByte, 0, true);
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 2], 7)) bByte = AnchiseFunction.SetBit(bByte, 1, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForActive = bByte;
                            // Bit 0 of byte +3 is the `Silenceble` flag.
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 3], 0)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Flag.Silenceble = 1;
                            else _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Flag.Silenceble = 0;

                            bByte = 0;
                            // `Delay` keeps bits 4 to 7 in place without shifting them, and bits 1
                            // to 3 are dropped. For example, 0x31 gives `Silenceble` 1 and `Delay`
                            // 0x30.
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 3], 4)) bByte = AnchiseFunction.SetBit(bByte, 4, true);
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 3], 5)) bByte = AnchiseFunction.SetBit(bByte, 5, true);
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 3], 6)) bByte = AnchiseFunction.SetBit(bByte, 6, true);
                            if (AnchiseFunction.IsBitSet(ByteLetti[p + 3], 7)) bByte = AnchiseFunction.SetBit(bByte, 7, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Flag.Delay = bByte;
                            p += 4;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    return false;
                }
                return Passed;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }

        /// <summary>
        /// Packs the node's `InimEvacPrg` into a zeroed buffer laid out as the reader expects, then
        /// writes the whole buffer to `InimEvacPrg` in one call. Success is a positive byte count.
        /// </summary>
        public bool ScriviInimEvac(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, AnchiseValori.Server.RamLocation.Tipo_Pannello.PGestFluido, Cluster, Panel, _SP_RAM, 0);
                bool Passed = true;
                bool Prima = HowManyPanel != 0;
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                byte[] ByteLetti = new byte[4010];
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA") // Try5000
                    ByteLetti = new byte[4002];
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                ASCIIEncoding Ascii = new ASCIIEncoding();
                int MaxNumPanel = 0;
                if (HowManyPanel == 255)
                {
                    MaxNumPanel = 1000;
                }
                else
                {
                    MaxNumPanel = (byte)(FromPanel + HowManyPanel);
                }
                uint temp = 0;
                int byte_scritti = 0, p = 0;
                temp = MappaRam.InimEvacPrg;
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") // Try500 non gestisce serial
                {
                    byte[] tempByte = new byte[4];
                    // The serial goes into bytes 0 to 3 through `AddressUiToByte`, and `Enrolled`
                    // goes whole into byte 6. Bytes 4, 5 and 7 stay zero, and zone data starts at
                    // offset 8.
                    AnchiseFunction.AddressUiToByte(ref tempByte, _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.BoardCfg.SerialNumber);
                    for (byte i = 0; i < tempByte.Length; i++) ByteLetti[i] = tempByte[i];
                    ByteLetti[p + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.BoardCfg.BoardCfg_Flags.Enrolled;
                    p += 7; p++;
                }

                // `Convert.ToBoolean` maps any nonzero flag to a set bit.
                ByteLetti[p] = AnchiseFunction.SetBit(ByteLetti[p], 0, Convert.ToBoolean(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.Evaluate));
                ByteLetti[p] = AnchiseFunction.SetBit(ByteLetti[p], 1, Convert.ToBoolean(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.AcceptRearm));
                ByteLetti[p] = AnchiseFunction.SetBit(ByteLetti[p], 2, Convert.ToBoolean(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.AcceptSilence));
                p++;
                // The padding byte is left at zero.
                p++;
                for (int i = 0; i < 1000; i++)
                {
                    // The group mask is split little-endian, the inverse of the reader's +0/+1
                    // decode.
                    ByteLetti[p] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].EvacGroups % 256);
                    ByteLetti[1 + p] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].EvacGroups / 256);
                    byte bByte = 0;
                    // Only bits 0-1 of each message code are packed, into the 2-bit slot the
                    // reader decodes. For example, codes 0, 1, 2, 3 pack to 0xE4.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForStdby, 0)) bByte = AnchiseFunction.SetBit(bByte, 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForStdby, 1)) bByte = AnchiseFunction.SetBit(bByte, 1, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForAlert, 0)) bByte = AnchiseFunction.SetBit(bByte, 2, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForAlert, 1)) bByte = AnchiseFunction.SetBit(bByte, 3, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForPreActive, 0)) bByte = AnchiseFunction.SetBit(bByte, 4, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForPreActive, 1)) bByte = AnchiseFunction.SetBit(bByte, 5, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForActive, 0)) bByte = AnchiseFunction.SetBit(bByte, 6, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Message.MsgForActive, 1)) bByte = AnchiseFunction.SetBit(bByte, 7, true);
                    ByteLetti[p + 2] = bByte;
                    bByte = 0;
                    // Only bit 0 of `Silenceble` and bits 4 to 7 of `Delay` reach byte +3, so a
                    // read followed by a write keeps this byte unchanged.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Flag.Silenceble, 0)) bByte = AnchiseFunction.SetBit(bByte, 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Flag.Delay, 4)) bByte = AnchiseFunction.SetBit(bByte, 4, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Flag.Delay, 5)) bByte = AnchiseFunction.SetBit(bByte, 5, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Flag.Delay, 6)) bByte = AnchiseFunction.SetBit(bByte, 6, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].InimEvacPrg.EvacZonePrg[i].Flag.Delay, 7)) bByte = AnchiseFunction.SetBit(bByte, 7, true);
                    ByteLetti[p + 3] = bByte;                    
                    p += 4;
                }
                // The zone loop and this write always cover all 1000 zones; `FromPanel` and the
                // count do not narrow them.
                byte_scritti = ScriviPacketStruct(ByteLetti, temp, ByteLetti.Length, 0, FromPanel);

                Passed &= (byte_scritti > 0);

                return (Passed);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Reads `counter` bytes from `AddresStart` through the dialer-board frame call into
        /// `temp`, which must hold at least that many bytes. Transfers over 800 bytes are split
        /// into 800-byte packets.
        /// </summary>
        private int LeggiPacketStructMessaggiVocali(ref byte[] temp, uint AddresStart, uint counter, byte board)
        { //Destinazione, IndrizzoModuloRamPanel, Quanti, DoveSiTrova - Destinazione BrdDialCmd -  legge un rezord da una struct
            //  legge subito tutta la struct a pezzi, resistituisce la stessa struct in byte[]   
            uint total = 0;
            total = counter;
            int rit_val = 0;

            pb.Maximum = Convert.ToInt32(total);
            // The packet size is 800 whatever the link type.
            int MaxPacket = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp) MaxPacket = 800;
            channel.opt.addr = _myCanale.IPAddress;
            // A transfer that fits in one packet is read straight into `temp`.
            if (total <= MaxPacket)
            {
                // direttaaaaaaaaa
                rit_val = channel.ReadFrameOnBardDialer(AddresStart, (ushort)total, ref temp, 0, 1, board);
            }
            else
            {
                byte[] buffer = new byte[MaxPacket];
                UInt32 sommatoria = 0;
                UInt32 PacketDimension = (UInt32)MaxPacket;
                // Example with a total of 2000: reads at offsets 0 and 800 copy 800 bytes each.
                // The third read at 1600 still requests 800 bytes, but only the 400 needed are
                // copied, and the loop ends at 2000.
                while (sommatoria < total)
                {
                    int Esit = 0;
                    Esit = channel.ReadFrameOnBardDialer(AddresStart, (ushort)PacketDimension, ref buffer, 0, 1, board);
                    rit_val += Esit;
                    // A read that returns 0 stops the loop. The method then returns the bytes
                    // counted so far, and the rest of `temp` is left as it was.
                    if (Esit == 0)
                    {
                        break;
                    }
                    // The literal 800 here equals `MaxPacket`, so both must change together.
                    if ((sommatoria + 800) < total)
                    {
                        AddresStart += (uint)MaxPacket;
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)sommatoria, (int)PacketDimension);
                        sommatoria += Convert.ToUInt16(MaxPacket);
                    }
                    else
                    {
                        PacketDimension = total - sommatoria;
                        System.Buffer.BlockCopy((buffer), 0, (temp), (int)sommatoria, (int)PacketDimension);
                        sommatoria += PacketDimension;

                        AddresStart += (ushort)PacketDimension;
                    }
                    pb.Value = (int)sommatoria;
                    // `DoEvents` processes pending window messages between packets, so the
                    // progress bar repaints during a long read.
                    Application.DoEvents();
                }
            }

            // The result is the sum of the per-read counts. The last read requests a full packet,
            // so this sum can exceed `total`.
            return (rit_val);
        }

        /// <summary>
        /// Writes `counter` bytes from `temp` to `AddresStart` through the dialer-board frame call,
        /// in packets of up to 800 bytes. Returns 0 if any packet write returns 0 or if an
        /// exception is raised.
        /// </summary>
        private int ScriviPacketStructMessaggiVocali(byte[] temp, uint AddresStart, ushort counter, byte board)
        { // scrive subito tutta la struct a pezzi
            try
            {
                // `counter` is 16-bit, so one call writes at most 65535 bytes.
                ushort total = counter;
                int rit_val = 0;

                pb.Maximum = total;
                int MaxPacket = 800;
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp) MaxPacket = 800;
                channel.opt.addr = _myCanale.IPAddress;
                if (total <= MaxPacket)
                {
                    // direttaaaaaaaaa
                    rit_val = channel.WriteFrameOnBardDialer(AddresStart, total, temp, 0, 1, board);
                }
                else
                {
                    byte[] buffer = new byte[MaxPacket];
                    int k = 0;
                    int PacketDimension = MaxPacket;
                    while (k < total)
                    {
                        // Full 800-byte packets are sent while another full packet would still
                        // leave data over. For example, 2000 goes out as 800 at +0, 800 at +800,
                        // then 400 at +1600, and 1600 goes out as two packets of 800.
                        if ((k + MaxPacket) < total)
                        {
                            // Each packet is copied into a fresh zeroed buffer, so the frame call
                            // never sees bytes from an earlier packet.
                            buffer = new byte[MaxPacket];
                            System.Buffer.BlockCopy(temp, k, buffer, 0, PacketDimension);
                            int Esit = 0;
                            Esit = channel.WriteFrameOnBardDialer(AddresStart, (ushort)PacketDimension, buffer, 0, 1, board);
                            rit_val += Esit;
                            if (Esit == 0)
                            {
                                // One failed packet sets the whole result to 0 and stops, so a
                                // partial write reports failure.
                                rit_val = 0;
                                break;
                            }

                            k += MaxPacket;
                            // Both branches advance the address by a full packet.
                            if ((k + MaxPacket) < total) AddresStart += (uint)MaxPacket; else AddresStart += (uint)MaxPacket;
                        }
                        else
                        {
                            // The last packet is sized to the exact remainder.
                            PacketDimension = total - k;
                            buffer = new byte[MaxPacket];
                            System.Buffer.BlockCopy(temp, k, buffer, 0, PacketDimension);
                            int Esit = 0;
                            Esit = channel.WriteFrameOnBardDialer(AddresStart, (ushort)PacketDimension, buffer, 0, 1, board);
                            rit_val += Esit;
                            if (Esit == 0)
                            {
                                rit_val = 0;
                                break;
                            }
                            k += PacketDimension;
                        }
                        pb.Value = k;
                        Application.DoEvents();
                    }
                }

                return (rit_val);
            }
            catch (Exception)
            {
                // Any exception, for example a `temp` shorter than `counter`, returns 0.
                return 0;
            }
        }

        #region "Standard ..."
        /// <summary>
        /// Reads `counter` bytes from `AddresStart` into `temp` in packets of `LenPacket` bytes,
        /// after applying the given timeouts to the channel. The counts 600000 and 700000 select
        /// `ReadLongBuffer` instead of `ReadFrameNew`.
        /// </summary>
        private int LeggiPacketStruct(ref byte[] temp, uint AddresStart, uint counter, int LenPacket, int timeOUTSeriale, int timeOUTIP)
        {
            //legge una struct come insieme di pacchetti
            uint total = 0;
            total = counter;
            int rit_val = 0;
            try
            {
                // A failure to set the progress bar is ignored, so it does not stop the read.
                pb.Maximum = (int)total;
            }
            catch (Exception)
            {

            }
            // `LenPacket` sets the packet size whatever the link type. It must be positive for the
            // loop to advance, and at most 65535 because it is cast to ushort.
            uint PacketDimension = (uint)LenPacket;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp) PacketDimension = (uint)LenPacket;
            channel.TimeOUTSeriale = timeOUTSeriale;
            channel.TimeOutIP = timeOUTIP;
            channel.opt.addr = _myCanale.IPAddress;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Seriale)//Seriale
            {
                // On a serial link, these two counts first discard pending input, close an open
                // port and pause 200 ms before any read.
                if (counter == 600000 || counter == 700000)
                {
                    if (channel.port.IsOpen)
                    {
                        channel.port.DiscardInBuffer();                        
                        channel.port.Close();
                        Thread.Sleep(200);
                    }
                }
            }

            // A transfer that fits in one packet is read straight into `temp` with a single call.
            if (total <= PacketDimension)
            {
                if (counter == 600000 || counter == 700000) rit_val = channel.ReadLongBuffer(AddresStart, (ushort)total, ref temp, 0, 0, 0);
                else rit_val = channel.ReadFrameNew(AddresStart, (ushort)total, ref temp, 0, 0, 0);
            }
            else
            {
                byte[] buffer = new byte[PacketDimension];
                UInt32 sommatoria = 0;
                while (sommatoria < total)
                {
                    int Esit = 0;
                    // The same count check picks the read routine on every packet.
                    if (counter == 600000 || counter == 700000) Esit = channel.ReadLongBuffer(AddresStart, (ushort)PacketDimension, ref buffer, 0, 0, 0);
                    else Esit = channel.ReadFrameNew(AddresStart, (ushort)PacketDimension, ref buffer, 0, 0, 0);
                    if (counter == 600000 || counter == 700000) rit_val += Esit;
                    else rit_val += Esit;
                    if (Esit == 0)
                    {
                        break;
                    }
                    // Example with `LenPacket` 256 and a total of 600: packets at 0 and 256 copy
                    // 256 bytes each. The third read requests 256 bytes at 512 but keeps 88, so
                    // the sum reaches 600.
                    if ((sommatoria + PacketDimension) < total)
                    {
                        AddresStart += PacketDimension;
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)sommatoria, (int)PacketDimension);
                        sommatoria += Convert.ToUInt16(PacketDimension);
                    }
                    else
                    {
                        PacketDimension = total - sommatoria;
                        System.Buffer.BlockCopy(buffer, 0, (temp), (int)sommatoria, (int)PacketDimension);
                        sommatoria += PacketDimension;

                        AddresStart += (ushort)PacketDimension;
                    }
                    try
                    {
                        // As with the maximum, a failure to set the progress value is ignored.
                        pb.Value = (int)sommatoria;
                    }
                    catch (Exception)
                    {

                    }
                    Application.DoEvents();
                }
            }

            // Returns the sum of the per-read counts. After a zero read this is only the part read
            // so far, which callers compare with the size they asked for.
            return (rit_val);
        }
        #endregion
    }
}
