/*
 * Reads and writes four panel tables between a panel's memory and the _SP_RAM model: equations,
 * groups, the group list and the group matrix. Each table has one read method and one write
 * method. Every method first points the shared _myCanale at the target, using the Hornet address
 * or 0 and optionally the cluster. It then sizes a byte buffer for the whole table and works over
 * the record range from FromPanel up to an exclusive end index j. Reads fetch the full table
 * through LeggiPacketStruct, or copy it out of LongBuffer, and decode in place from FromPanel's
 * offset. Writes pack only the range from offset 0 and send it to the range's own address through
 * ScriviPacketStruct; all 16-bit fields are little-endian, and any exception ends in a message box
 * and a false result.
 */
namespace PanelAnchise
{
    using System;
    using System.Windows.Forms;

    public partial class AnchiseComm
    {
        /// <summary>
        /// Loads equation records from FromPanel up to j into Equation[] of the node at
        /// Cluster/Panel. A HowManyPanel of 255 means every record to the end of the table. It
        /// returns false when the panel read came back short or when any exception was raised.
        /// </summary>
        public bool LeggiEquation(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                // The first argument is 0 in every read method of this file and 1 in every write
                // method. The second argument is shared by each read/write pair: 42 for equations,
                // 40 for groups, 41 for the group list and 44 for the matrix.
                AssegnaLabel(0, 42, Cluster, Panel, _SP_RAM);

                bool tmpRet = true;

                // A count of 0 is raised to 1, so a call always asks for at least the record at
                // FromPanel.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                int lenEquation = 256;

                // Only the two model names compared here can have the 256-record table; every
                // other model gets 64.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                    lenEquation = 64;
                else
                {
                    // Even those two models fall back to 64 unless the first repeater's
                    // PrgMapVersion, StructVersion and CmdVersion are all at least 4 and its
                    // RtMapVersion is at least 5. Example: versions 4, 4, 4, 5 keep 256, while 4,
                    // 4, 3, 5 or 4, 4, 4, 4 give 64.
                    if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 4
                        && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 4
                        && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 4)
                        || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 5)
                    {
                        lenEquation = 64;
                    }
                }


                // The buffer is sized for the whole table, not just the range, because the read
                // below always fetches every record from EquationPrg.
                byte[] FromRam = new byte[AnchiseGeneral.EQUATIONSTRUCT_SIZE * lenEquation];

                // Picks where the request goes: the node's Hornet address when routed through the
                // gateway, otherwise panel 0. The value stays in the _myCanale field after this
                // method returns.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // The cluster is changed only on request; otherwise the channel keeps whatever
                // cluster it already had.
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                int j, k;
                // j is the exclusive end index, and 255 takes every record up to lenEquation.
                // Otherwise the sum is cast to byte: FromPanel 10 with count 5 gives 15, which
                // covers records 10 to 14. A sum above 255 wraps, so 250 plus 10 gives 4.
                if (HowManyPanel == 255)
                {
                    j = lenEquation;
                }
                else
                {
                    j = (byte)(FromPanel + HowManyPanel);
                }

                uint tmpAddr = 0;
                int tmpLen = 0;
                int TmpSegno = FromPanel * AnchiseGeneral.EQUATIONSTRUCT_SIZE;
                tmpAddr = MappaRam.EquationPrg;
                // When LongBuffer holds a single byte, the table is read from the panel. Otherwise
                // it is copied out of LongBuffer, indexed as if LongBuffer began at address
                // LoopModulePrg.
                if (LongBuffer.Length == 1)
                {
                    // Asks for the full table length whatever the range, using the packet length
                    // and the serial and IP timeouts held in _SP_RAM; tmpLen receives the count it
                    // returns.
                    tmpLen = LeggiPacketStruct(ref FromRam, tmpAddr, Convert.ToUInt32(AnchiseGeneral.EQUATIONSTRUCT_SIZE * lenEquation), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    var offset = MappaRam.EquationPrg - MappaRam.LoopModulePrg;
                    // Array.Copy throws if LongBuffer is too short for the offset plus the table
                    // length; the outer catch turns that into a message box and false.
                    Array.Copy(LongBuffer, offset, FromRam, 0, FromRam.Length);
                    // The copy counts as a complete read, so the length check inside the loop
                    // always passes on this path.
                    tmpLen    = FromRam.Length;
                }

                // TmpSegno starts at FromPanel * 432 and moves forward one record per loop, so
                // record k is decoded from position k * 432 in the buffer.
                for (k = FromPanel; k < j; k++)
                {
                    // tmpLen never changes inside the loop, so this test settles on the first
                    // pass. A short read returns false before any record is decoded, which leaves
                    // Equation[] untouched.
                    tmpRet &= (tmpLen >= FromRam.Length);

                    if (tmpRet)
                    {
                        // Each record opens with a 20-byte label, decoded by LeggiStringa at the
                        // current offset.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[k].Label, FromRam, TmpSegno);
                        TmpSegno += 20;

                        // Reads 100 items of 4 bytes each: itype in byte 0, byte 1 skipped, and
                        // ivalue little-endian in bytes 2 and 3. Example: bytes 07, any, 34, 12
                        // give itype 7 and ivalue 0x1234, which is 4660.
                        for (int itemIndex = 0; itemIndex < 100; itemIndex++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[k].EquationItem[itemIndex].itype = FromRam[TmpSegno];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[k].EquationItem[itemIndex].ivalue = (ushort)(FromRam[TmpSegno + 2] + (FromRam[TmpSegno + 3] * 256));

                            TmpSegno += 4;
                        }

                        // The 12-byte trailer holds five little-endian 16-bit values at offsets 0
                        // to 9 and StatusToGroup at offset 10; byte 11 is not read. The label,
                        // items and trailer add up to 20 + 400 + 12.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[k].InputGroups = (ushort)(FromRam[TmpSegno] + (FromRam[TmpSegno + 1] * 256));
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[k].OnActionId = (ushort)(FromRam[TmpSegno + 2] + (FromRam[TmpSegno + 3] * 256));
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[k].OffActionId = (ushort)(FromRam[TmpSegno + 4] + (FromRam[TmpSegno + 5] * 256));
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[k].ValidationTime = (ushort)(FromRam[TmpSegno + 6] + (FromRam[TmpSegno + 7] * 256));
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[k].SustainTime = (ushort)(FromRam[TmpSegno + 8] + (FromRam[TmpSegno + 9] * 256));
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[k].StatusToGroup = FromRam[TmpSegno + 10];

                        TmpSegno += 12;
                    }
                    else
                    {
                        return false;
                    }
                }


                return tmpRet;
            }
            catch (Exception Err)
            {
                // Every exception ends here, including an index past the end of Equation[] or
                // EquationItem[]. The message is shown in a modal box and the caller sees only
                // false.
                MessageBox.Show(Err.Message);
                return false;
            }
        }


        /// <summary>
        /// Writes equations back using the same 432-byte layout that LeggiEquation reads. Only the
        /// records of the requested range are sent, so the others stay as they are on the panel.
        /// </summary>
        public bool ScriviEquation(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(1, 42, Cluster, Panel, _SP_RAM);

                bool tmpRet = true;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                int lenEquation = 256;

                // This test must give the same lenEquation as LeggiEquation for the same node,
                // since it bounds j when HowManyPanel is 255.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                    lenEquation = 64;
                else
                {
                    if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 4
                        && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 4
                        && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 4)
                        || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 5)
                    {
                        lenEquation = 64;
                    }
                }

                // The buffer is zero-filled; only the records of the range are sent.
                byte[] ToRam = new byte[AnchiseGeneral.EQUATIONSTRUCT_SIZE * lenEquation];

                // Uses the same routing as the read methods, through the shared _myCanale.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                int j;
                if (HowManyPanel == 255)
                {
                    j = lenEquation;
                }
                else
                {
                    j = (byte)(FromPanel + HowManyPanel);
                }

                // The progress bar's maximum is the end index j, counted from 0 rather than from
                // FromPanel.
                pb.Maximum = j;

                uint tmpAddr = 0;
                int tmpLen = 0;
                int TmpSegno = 0;
                tmpAddr = MappaRam.EquationPrg;

                for (int equationIndex = FromPanel; equationIndex < j; equationIndex++)
                {
                    // ScriviStringa fills the 20-byte label field at the current offset.
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].Label, ref ToRam, TmpSegno);
                    TmpSegno += 20;

                    // Mirrors the read: itype, a fixed 0xFF in byte 1, then the low and high bytes
                    // of ivalue. Example: ivalue 4660 gives 4660 % 256 = 0x34, then 4660 / 256 =
                    // 0x12.
                    for (int itemIndex = 0; itemIndex < 100; itemIndex++)
                    {
                        ToRam[TmpSegno] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].EquationItem[itemIndex].itype;
                        ToRam[TmpSegno + 1] = 0xFF;
                        ToRam[TmpSegno + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].EquationItem[itemIndex].ivalue % 256);
                        ToRam[TmpSegno + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].EquationItem[itemIndex].ivalue / 256);
                        TmpSegno += 4;
                    }

                    // Writes the trailer fields in the order the read expects. Byte 11 is never
                    // set, so it goes out as 0.
                    ToRam[TmpSegno] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].InputGroups % 256);
                    ToRam[TmpSegno + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].InputGroups / 256);
                    ToRam[TmpSegno + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].OnActionId % 256);
                    ToRam[TmpSegno + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].OnActionId / 256);
                    ToRam[TmpSegno + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].OffActionId % 256);
                    ToRam[TmpSegno + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].OffActionId / 256);
                    ToRam[TmpSegno + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].ValidationTime % 256);
                    ToRam[TmpSegno + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].ValidationTime / 256);
                    ToRam[TmpSegno + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].SustainTime % 256);
                    ToRam[TmpSegno + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].SustainTime / 256);
                    ToRam[TmpSegno + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Equation[equationIndex].StatusToGroup;

                    TmpSegno += 12;
                }

                // The records are packed from the start of ToRam and written at their own slots
                // from EquationPrg. Success means a positive byte count was returned.
                tmpLen = ScriviPacketStruct(ToRam, tmpAddr + (uint)(FromPanel * AnchiseGeneral.EQUATIONSTRUCT_SIZE), AnchiseGeneral.EQUATIONSTRUCT_SIZE * (j - FromPanel));
                // Example: FromPanel 3 with HowManyPanel 2 sends 2 * EQUATIONSTRUCT_SIZE bytes,
                // starting at EquationPrg + 3 * EQUATIONSTRUCT_SIZE.
                tmpRet &= (tmpLen > 0);

                return tmpRet;
            }
            catch (Exception Err)
            {
                // Exceptions from packing or from ScriviPacketStruct end up here, shown to the
                // user and reported as false.
                MessageBox.Show(Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads group records from FromPanel up to j into Gruppi[], or all 240 when HowManyPanel
        /// is 255. Each record is 28 bytes, or 30 when isGoodVersion passes for this node.
        /// </summary>
        public bool LeggiGruppi(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 40, Cluster, Panel, _SP_RAM);

                bool tmpRet = true;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // This default size fits 240 records of 28 bytes; it is replaced below when the
                // longer layout applies.
                byte[] FromRam = new byte[240 * 28];

                // These are the thresholds handed to isGoodVersion: 10 for each of the four values
                // on the two named models, and 5, 6, 4, 6 on every other model.
                byte[] lunVer = { 10, 10, 10, 10 };

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                {
                    lunVer[0] = 5;
                    lunVer[1] = 6;
                    lunVer[2] = 4;
                    lunVer[3] = 6;
                }

                // When this is true, each record carries two extra bytes, so both the buffer and
                // the stride grow to 30. ScriviGruppi runs the same check and must reach the same
                // answer, or records would land at the wrong offsets.
                bool oldPanel = AnchiseFunction.isGoodVersion(_SP_RAM, Cluster, Panel, lunVer);

                if (oldPanel) FromRam = new byte[240 * 30];

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                int j, k;

                // A count of 255 means all 240 groups; otherwise the byte-cast sum is the
                // exclusive end.
                if (HowManyPanel == 255)
                {
                    j = 240;
                }
                else
                {
                    j = (byte)(FromPanel + HowManyPanel);
                }

                // pb.Value is not reset here; it goes up by one for each decoded group.
                pb.Maximum = j;
                uint tmpAddr = 0;
                int tmpLen = 0;
                // This is the offset of group FromPanel in the full table. Example: FromPanel 5
                // gives 140 with 28-byte records, or 150 with 30-byte records.
                int TmpSegno = FromPanel * (oldPanel ? 30 : 28);
                tmpAddr = MappaRam.GroupsPrg;
                // Uses the same source choice as the equations: a one-byte LongBuffer means a
                // panel read of the whole table. Anything else means a copy from GroupsPrg minus
                // LoopModulePrg.
                if (LongBuffer.Length == 1)
                {
                    tmpLen = LeggiPacketStruct(ref FromRam, tmpAddr,
                        Convert.ToUInt32(FromRam.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    var offset = MappaRam.GroupsPrg - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, offset, FromRam, 0, FromRam.Length);
                    tmpLen    = FromRam.Length;
                }

                for (k = FromPanel; k < j; k++)
                {
                    // As with the equations, a short read fails on the first pass, with nothing
                    // decoded.
                    tmpRet &= (tmpLen >= FromRam.Length);

                    if (tmpRet)
                    {

                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].Label, FromRam, TmpSegno);
                        TmpSegno += 20;
                        // Three little-endian 16-bit times follow the label, at offsets 0, 2 and
                        // 4.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].activation_time = (ushort)(FromRam[TmpSegno] + (FromRam[TmpSegno + 1] * 256));
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].deactivation_time = (ushort)(FromRam[TmpSegno + 2] + (FromRam[TmpSegno + 3] * 256));
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].AutoAlarmDelay = (ushort)(FromRam[TmpSegno + 4] + (FromRam[TmpSegno + 5] * 256));

                        // Byte 6 packs eight flags, bit 0 to bit 7 in the order below. Each bit is
                        // moved into bit 0 of its own flag field, which stays 0 when the bit is
                        // clear. Example: 0x05 sets HornetGroup and LampDimmer.
                        byte tmpByte = 0;
                        if (AnchiseFunction.IsBitSet(FromRam[TmpSegno + 6], 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].Flags.HornetGroup = tmpByte;

                        tmpByte = 0;
                        if (AnchiseFunction.IsBitSet(FromRam[TmpSegno + 6], 1)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].Flags.ClusterGroup = tmpByte;

                        tmpByte = 0;
                        if (AnchiseFunction.IsBitSet(FromRam[TmpSegno + 6], 2)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].Flags.LampDimmer = tmpByte;

                        tmpByte = 0;
                        if (AnchiseFunction.IsBitSet(FromRam[TmpSegno + 6], 3)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].Flags.force_deactivation = tmpByte;

                        tmpByte = 0;
                        if (AnchiseFunction.IsBitSet(FromRam[TmpSegno + 6], 4)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].Flags.Protected = tmpByte;

                        tmpByte = 0;
                        if (AnchiseFunction.IsBitSet(FromRam[TmpSegno + 6], 5)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].Flags.LampFuncTest = tmpByte;

                        tmpByte = 0;
                        if (AnchiseFunction.IsBitSet(FromRam[TmpSegno + 6], 6)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].Flags.LampBattTest = tmpByte;

                        tmpByte = 0;
                        if (AnchiseFunction.IsBitSet(FromRam[TmpSegno + 6], 7)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].Flags.LampRestMode = tmpByte;

                        // Byte 7 is copied as the dimming level, which completes the 8 bytes that
                        // follow the label.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].Dimming = FromRam[TmpSegno + 7];
                        TmpSegno += 8;

                        // This part applies only to the 30-byte layout. EvacScenario is byte 8; in
                        // byte 9, bits 0 and 1 form LogicMode (0 to 3) and bit 2 gives DoorHolder.
                        // Example: 0x06 gives LogicMode 2 and DoorHolder 1.
                        if (oldPanel)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].EvacScenario = FromRam[TmpSegno];

                            tmpByte = 0;
                            if (AnchiseFunction.IsBitSet(FromRam[TmpSegno + 1], 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                            if (AnchiseFunction.IsBitSet(FromRam[TmpSegno + 1], 1)) tmpByte = AnchiseFunction.SetBit(tmpByte, 1, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].LogicMode = tmpByte;

                            tmpByte = 0;
                            if (AnchiseFunction.IsBitSet(FromRam[TmpSegno + 1], 2)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[k].DoorHolder = tmpByte;

                            TmpSegno += 2;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    pb.Value++;
                }


                return tmpRet;
            }
            catch (Exception Err)
            {
                // Exceptions, such as an index past Gruppi[], are shown in a message box and
                // reported as false.
                MessageBox.Show(Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Packs groups from FromPanel up to j from Gruppi[] into the same 28- or 30-byte layout
        /// that LeggiGruppi decodes, and writes only that range.
        /// </summary>
        public bool ScriviGruppi(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(1, 40, Cluster, Panel, _SP_RAM);

                bool tmpRet = true;

                HowManyPanel  = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // The buffer is zero-filled and sized for all 240 records, but only the first j -
                // FromPanel records are filled.
                byte[] ToRam  = new byte[240 * 28];

                byte[] lunVer = { 10, 10, 10, 10 };

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                {
                    lunVer[0] = 5;
                    lunVer[1] = 6;
                    lunVer[2] = 4;
                    lunVer[3] = 6;
                }

                // This is the same version test as in LeggiGruppi. Its result sets the record size
                // and decides whether the two extra bytes are packed.
                bool oldPanel = AnchiseFunction.isGoodVersion(_SP_RAM, Cluster, Panel, lunVer);

                if (oldPanel) ToRam = new byte[240 * 30];


                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                int j;

                if (HowManyPanel == 255)
                {
                    j = 240;
                }
                else
                {
                    j = (byte)(FromPanel + HowManyPanel);
                }

                pb.Maximum = j;

                uint tmpAddr = 0;
                int tmpLen = 0;
                // Records are packed from offset 0, and the write address adds FromPanel times the
                // record size. Example: FromPanel 10 with 30-byte records writes at GroupsPrg +
                // 300.
                int TmpSegno = 0;
                tmpAddr = MappaRam.GroupsPrg;
                for (int groupIndex = FromPanel; groupIndex < j; groupIndex++)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].Label, ref ToRam, TmpSegno);
                    TmpSegno += 20;
                    // The times go out low byte first, the inverse of the read. Example:
                    // activation_time 300 gives 44 (300 % 256), then 1 (300 / 256).
                    ToRam[TmpSegno] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].activation_time % 256);
                    ToRam[TmpSegno + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].activation_time / 256);
                    ToRam[TmpSegno + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].deactivation_time % 256);
                    ToRam[TmpSegno + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].deactivation_time / 256);
                    ToRam[TmpSegno + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].AutoAlarmDelay % 256);
                    ToRam[TmpSegno + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].AutoAlarmDelay / 256);

                    // Only bit 0 of each flag field is read, and it becomes bit 0 to 7 of byte 6
                    // in the order the read unpacks. Any other bits in a flag field are dropped.
                    byte tmpByte = 0;
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].Flags.HornetGroup, 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].Flags.ClusterGroup, 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 1, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].Flags.LampDimmer, 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 2, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].Flags.force_deactivation, 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 3, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].Flags.Protected, 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 4, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].Flags.LampFuncTest, 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 5, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].Flags.LampBattTest, 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 6, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].Flags.LampRestMode, 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 7, true);

                    ToRam[TmpSegno + 6] = tmpByte;
                    ToRam[TmpSegno + 7] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].Dimming;
                    TmpSegno += 8;

                    if (oldPanel)
                    {
                        // EvacScenario is copied whole. Byte 9 takes the low two bits of LogicMode
                        // and, as bit 2, bit 0 of DoorHolder, so any higher LogicMode bits are
                        // lost.
                        ToRam[TmpSegno] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].EvacScenario;

                        tmpByte = 0;
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].LogicMode, 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 0, true);
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].LogicMode, 1)) tmpByte = AnchiseFunction.SetBit(tmpByte, 1, true);
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Gruppi[groupIndex].DoorHolder, 0)) tmpByte = AnchiseFunction.SetBit(tmpByte, 2, true);
                        ToRam[TmpSegno + 1] = tmpByte;

                        TmpSegno += 2;
                    }
                }

                // Only the groups of the range are written, at their own slots; the record size
                // changes with the version check.
                tmpLen = ScriviPacketStruct(ToRam, tmpAddr + (uint)(FromPanel * (oldPanel ? 30 : 28)), (j - FromPanel) * (oldPanel ? 30 : 28));
                tmpRet &= (tmpLen > 0);


                return tmpRet;
            }
            catch (Exception Err)
            {
                // Exceptions from packing or from ScriviPacketStruct are shown to the user and
                // reported as false.
                MessageBox.Show(Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads group-list entries from FromPanel up to j into GrupList[]. Each entry is 4 bytes:
        /// GroupId, then NextGroup, both little-endian. The whole table of 10000 entries (40000
        /// bytes) is fetched even when only one entry is wanted.
        /// </summary>
        public bool LeggiGruppiList(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 41, Cluster, Panel, _SP_RAM);

                bool tmpRet = true;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] FromRam = new byte[10000 * 4];

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                int j, k;

                // A count of 255 reads all 10000 entries. Any other count goes through the byte
                // cast, so a partial read never gets past entry 254.
                if (HowManyPanel == 255)
                {
                    j = 10000;
                }
                else
                {
                    j = (byte)(FromPanel + HowManyPanel);
                }

                pb.Maximum = j;

                uint tmpAddr = 0;
                int tmpLen = 0;
                // Each entry is four bytes, so FromPanel 7 starts at offset 28.
                int TmpSegno = FromPanel * 4;
                tmpAddr = MappaRam.GroupsList;
                // A one-byte LongBuffer means a panel read; otherwise the table is copied from
                // GroupsList minus LoopModulePrg.
                if (LongBuffer.Length == 1)
                {
                    tmpLen = LeggiPacketStruct(ref FromRam, tmpAddr,
                        Convert.ToUInt32(FromRam.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    var offset = MappaRam.GroupsList - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, offset, FromRam, 0, FromRam.Length);
                    tmpLen    = FromRam.Length;
                }

                for (k = FromPanel; k < j; k++)
                {
                    // A short read returns false on the first pass, before any entry is stored.
                    tmpRet &= (tmpLen >= FromRam.Length);

                    if (tmpRet)
                    {

                        // Example: bytes 0A 00 FF FF give GroupId 10 and NextGroup 65535.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupList[k].GroupId = (ushort)(FromRam[TmpSegno] + (FromRam[TmpSegno + 1] * 256));
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupList[k].NextGroup = (ushort)(FromRam[TmpSegno + 2] + (FromRam[TmpSegno + 3] * 256));

                        TmpSegno += 4;
                    }
                    else
                    {
                        return false;
                    }
                    pb.Value++;
                }


                return tmpRet;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes GrupList entries from FromPanel up to j back in the 4-byte layout that
        /// LeggiGruppiList reads.
        /// </summary>
        public bool ScriviGruppiList(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(1, 41, Cluster, Panel, _SP_RAM);

                bool tmpRet = true;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] ToRam = new byte[10000 * 4];
                
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                int j;

                // A count of 255 sends all 10000 entries, 40000 bytes, in one ScriviPacketStruct
                // call. Any other count is limited by the byte cast, as in the read.
                if (HowManyPanel == 255)
                {
                    j = 10000;
                }
                else
                {
                    j = (byte)(FromPanel + HowManyPanel);
                }

                pb.Maximum = j;

                uint tmpAddr = 0;
                int tmpLen = 0;
                // Example: FromPanel 20 with HowManyPanel 3 packs 12 bytes from offset 0 and
                // writes them at GroupsList + 80.
                int TmpSegno = 0;
                tmpAddr = MappaRam.GroupsList;
                for (int listIndex = FromPanel; listIndex < j; listIndex++)
                {
                    // Both values go out low byte first, then high byte, matching the read.
                    ToRam[TmpSegno] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupList[listIndex].GroupId % 256);
                    ToRam[TmpSegno + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupList[listIndex].GroupId / 256);
                    ToRam[TmpSegno + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupList[listIndex].NextGroup % 256);
                    ToRam[TmpSegno + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupList[listIndex].NextGroup / 256);

                    TmpSegno += 4;
                }

                // Only the entries of the range are sent, at their own slots.
                tmpLen = ScriviPacketStruct(ToRam, tmpAddr + (uint)(FromPanel * 4), (j - FromPanel) * 4);
                tmpRet &= (tmpLen > 0);


                return tmpRet;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads rows of the 240 by 240 group matrix into GrupMatrix[k].Row: one 240-byte row per
        /// group k, one byte per zone. The whole 57600-byte table is fetched, and this method
        /// leaves the progress bar alone.
        /// </summary>
        public bool LeggiGruppiMatrix(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 44, Cluster, Panel, _SP_RAM);

                bool tmpRet = true;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] FromRam = new byte[240 * 240];

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                int j, k;

                if (HowManyPanel == 255)
                {
                    j = 240;
                }
                else
                {
                    j = (byte)(FromPanel + HowManyPanel);
                }
                uint tmpAddr = 0;
                int tmpLen = 0;
                // Row FromPanel starts at FromPanel * 240, for example at 2400 for group 10.
                int TmpSegno = FromPanel * 240;
                tmpAddr = MappaRam.GroupsMatrix;
                if (LongBuffer.Length == 1)
                {
                    tmpLen = LeggiPacketStruct(ref FromRam, tmpAddr,
                        Convert.ToUInt32(FromRam.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    var offset = MappaRam.GroupsMatrix - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, offset, FromRam, 0, FromRam.Length);
                    tmpLen = FromRam.Length;
                }

                for (k = FromPanel; k < j; k++)
                {
                    // A short read returns false on the first pass, before any row is copied.
                    tmpRet &= (tmpLen >= FromRam.Length);

                    if (tmpRet)
                    {
                        for (int TmpZone = 0; TmpZone < 240; TmpZone++)
                        {
                            // An exception while copying one cell is caught here. The loop goes on
                            // to the next zone, and the outer message box is not shown for that
                            // exception.
                            try
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupMatrix[k].Row[TmpZone] = FromRam[TmpSegno];
                                TmpSegno++;
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }


                return tmpRet;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes matrix rows from FromPanel up to j, 240 bytes each, taken from GrupMatrix[].Row.
        /// </summary>
        public bool ScriviGruppiMatrix(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 44, Cluster, Panel, _SP_RAM);

                bool tmpRet = true;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] ToRam = new byte[240 * 240];

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                int j;

                if (HowManyPanel == 255)
                {
                    j = 240;
                }
                else
                {
                    j = (byte)(FromPanel + HowManyPanel);
                }

                uint tmpAddr = 0;
                int tmpLen = 0;
                // Packing starts at offset 0 of ToRam. Example: FromPanel 4 with HowManyPanel 2
                // packs 480 bytes and sends them to GroupsMatrix + 960.
                int TmpSegno = 0;
                tmpAddr = MappaRam.GroupsMatrix;
                for (int groupIndex = FromPanel; groupIndex < j; groupIndex++)
                {
                    // Each zone byte is copied as is, zone 0 first. Unlike the read, a failing
                    // cell here goes to the outer catch and ends the whole write.
                    for (int zoneIndex = 0; zoneIndex < 240; zoneIndex++)
                    {
                        ToRam[TmpSegno] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupMatrix[groupIndex].Row[zoneIndex];

                        TmpSegno++;
                    }
                }
                // Only the rows of the range are sent, at their own slots.
                tmpLen = ScriviPacketStruct(ToRam, tmpAddr + (uint)(FromPanel * 240), (j - FromPanel) * 240);
                tmpRet &= (tmpLen > 0);

                return tmpRet;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                // Exceptions from indexing or from ScriviPacketStruct end here, as a message box
                // and a false result.
                return false;
            }
        }
    }
}
