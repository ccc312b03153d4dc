/*
 * Reads and writes one node's configuration tables between the panel and the shared _SP_RAM model:
 * audio zones, IAS groups and their group list, audio sectors, and SD and flash audio file
 * descriptors. Each method first sets status labels and points the shared _myCanale at the target:
 * the node's Hornet address when DaHornetGateway is set, otherwise 0, and the cluster only when
 * asked. Read methods fetch a whole table with LeggiPacketStructIAS when LongBuffer holds a single
 * byte. Otherwise they copy the table out of LongBuffer at its address minus
 * MappaRam.LoopModulePrg, then unpack fixed-size records into _SP_RAM. Write methods pack records
 * into a new zeroed buffer and send it whole with ScriviPacketStructIAS; multi-byte counts and
 * times are little-endian, and any caught exception yields false.
 */
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Fills one node's AudioZone entries and its SystemZonesNum, either from the panel or from
        /// the LongBuffer image. Returns false when the zone read returns 0 or less, or when an
        /// exception is caught after its message is shown.
        /// </summary>
        public bool LeggiZoneAudio(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // The first argument is 0 in every read method of this class part and 1 in every
                // write method; the other numbers are passed through unchanged.
                AssegnaLabelULTRAVOX(0, 0, Cluster, Panel, _SP_RAM, 0, 507);
                bool Risposta = true;
                bool Pagina = HowManyPanel == 0 ? false : true;
                HowManyPanel = Convert.ToByte(HowManyPanel == 0 ? 1 : HowManyPanel);
                var Messaggio = new byte[44000];
                System.Text.ASCIIEncoding areader = new System.Text.ASCIIEncoding();
                int Quanti = 0;
                // The Panel and Cluster values stay on the shared _myCanale after the method
                // returns; nothing here restores them.
                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;

                if (HowManyPanel == 255)
                    Quanti = 44000;
                else
                    Quanti = (byte)(FromPanel + HowManyPanel);

                uint i = 0;
                int x = 0;
                int y = 0;

                // Cluster changes only on request; otherwise the transfer uses whatever cluster
                // _myCanale already holds.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;


                i = MappaRam.AudioZonePrg;
                // A one-byte LongBuffer selects a live read from the panel. Any other length is
                // treated as a memory image whose offset 0 is MappaRam.LoopModulePrg, so each
                // table is copied from its address minus that base.
                if (LongBuffer.Length == 1)
                {
                    var Messaggio2 = new byte[20];
                    i = MappaRam.SystemZonesNum;

                    // Only the first two bytes of this 20-byte read are used, as a little-endian
                    // count: bytes 0xE8 and 0x03 give 232 + 3 * 256 = 1000. x is overwritten by
                    // the next read, so only the zone table's result gates parsing.
                    x = LeggiPacketStructIAS(ref Messaggio2, i, Convert.ToUInt32(Messaggio2.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].SystemZonesNum = Convert.ToUInt16(Messaggio2[y] + Messaggio2[y + 1] * 256);

                    i = MappaRam.AudioZonePrg;
                    // Reads the whole 44000-byte zone table in one call.
                    x = LeggiPacketStructIAS(ref Messaggio, i, Convert.ToUInt32(Messaggio.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);


                }
                else
                {
                    i = MappaRam.AudioZonePrg - MappaRam.LoopModulePrg;
                    var Messaggio2 = new byte[2];
                    // Offset of the two count bytes inside the image; the image must reach at
                    // least two bytes past it, or Array.Copy throws.
                    i = MappaRam.SystemZonesNum - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, i, Messaggio2, 0, Messaggio2.Length);

                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].SystemZonesNum = Convert.ToUInt16(Messaggio2[y] + Messaggio2[y + 1] * 256);

                    i = MappaRam.AudioZonePrg - MappaRam.LoopModulePrg;
                    // Copies a full 44000 bytes, so LongBuffer must reach AudioZonePrg -
                    // LoopModulePrg + 44000, or the catch returns false.
                    Array.Copy(LongBuffer, i, Messaggio, 0, Messaggio.Length);
                    // Setting x to the buffer length makes the image path always pass the x > 0
                    // check below.
                    x = Messaggio.Length;
                }

                // A failed zone read returns false before any zone is touched, although on the
                // live path SystemZonesNum has already been updated.
                if (x > 0)
                {
                    // Always parses zones 0 to 999. Each record is a 20-byte label followed by
                    // four scenarios of six bytes each: panel and message for evacuation, alert
                    // and staff alert. That is 44 bytes, and 1000 records of 44 bytes fill the
                    // buffer exactly.
                    for (ushort z = 0, loopTo = 1000 - 1; z <= loopTo; z++)
                    {
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].Label, Messaggio, y);
                        y += 20;

                        for (int j = 0; j <= 3; j++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].EvacuationMessages.Panel = Messaggio[y];
                            y += 1;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].EvacuationMessages.Message = Messaggio[y];
                            y += 1;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].AlertMessages.Panel = Messaggio[y];
                            y += 1;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].AlertMessages.Message = Messaggio[y];
                            y += 1;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].StaffAlertMessages.Panel = Messaggio[y];
                            y += 1;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].StaffAlertMessages.Message = Messaggio[y];
                            y += 1;

                        }

                        // Realigns y to the next record start rather than trusting the 44 bytes
                        // consumed, so any extra bytes in AUDIO_ZONESTRUCT_SIZE are skipped. After
                        // zone 2, parsing resumes at 3 * AUDIO_ZONESTRUCT_SIZE.
                        y = (z + 1) * AnchiseGeneral.AUDIO_ZONESTRUCT_SIZE;
                    }

                }

                else
                    return false;

                return Risposta;
            }
            catch (Exception exc)
            {
                // Any exception, including an out-of-range copy from the image, is shown to the
                // user and reported as false.
                System.Windows.Forms.MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Packs zones into a 44000-byte buffer in the layout LeggiZoneAudio parses, writes it to
        /// AudioZonePrg, and then writes SystemZonesNum. Returns true only if both writes return a
        /// positive value.
        /// </summary>
        public bool ScriviZoneAudio(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabelULTRAVOX(1, 0, Cluster, Panel, _SP_RAM, 0, 507);
                bool Risposta = true;
                bool Pagina = HowManyPanel == 0 ? false : true;
                // A count of 0 becomes 1, so a zero HowManyPanel still covers the single record at
                // FromPanel.
                HowManyPanel = Convert.ToByte(HowManyPanel == 0 ? 1 : HowManyPanel);
                var Messaggio = new byte[44000];
                System.Text.ASCIIEncoding areader = new System.Text.ASCIIEncoding();
                int Quanti = 0;
                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;

                // 255 selects all 1000 zones. Otherwise the end is FromPanel + HowManyPanel cast
                // to byte; for example, FromPanel 10 with HowManyPanel 5 writes zones 10 to 14.
                if (HowManyPanel == 255)
                    Quanti = 1000;
                else
                    Quanti = (byte)(FromPanel + HowManyPanel);

                // Starts at FromPanel's record offset so zone index and buffer offset line up;
                // bytes of zones outside the range stay zero in the buffer.
                int y = FromPanel * AnchiseGeneral.AUDIO_ZONESTRUCT_SIZE;
                for (int z = FromPanel, loopTo = Quanti - 1; z <= loopTo; z++)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].Label, ref Messaggio, y);
                    y += 20;
                    for (int j = 0; j <= 3; j++)
                    {
                        Messaggio[y] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].EvacuationMessages.Panel;
                        y += 1;
                        Messaggio[y] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].EvacuationMessages.Message;
                        y += 1;
                        Messaggio[y] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].AlertMessages.Panel;
                        y += 1;
                        Messaggio[y] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].AlertMessages.Message;
                        y += 1;
                        Messaggio[y] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].StaffAlertMessages.Panel;
                        y += 1;
                        Messaggio[y] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[z].AudioZoneScenario[j].StaffAlertMessages.Message;
                        y += 1;
                    }

                    // Same realignment as the read, keeping zone z at z * AUDIO_ZONESTRUCT_SIZE.
                    y = (z + 1) * AnchiseGeneral.AUDIO_ZONESTRUCT_SIZE;
                }

                uint i = 0;
                i = MappaRam.AudioZonePrg;
                // The whole buffer goes out in one call, whatever range was filled.
                Risposta &= ScriviPacketStructIAS(Messaggio, i, Messaggio.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;



                var Messaggio2 = new byte[2];
                i = MappaRam.SystemZonesNum;
                // Little-endian split, the inverse of the read: 300 becomes bytes 44 and 1.
                Messaggio2[0] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].SystemZonesNum % 256);
                Messaggio2[1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].SystemZonesNum / 256);
                // Sent even if the zone write failed, because Risposta is only accumulated between
                // the two writes, not checked.
                Risposta &= ScriviPacketStructIAS(Messaggio2, i, Messaggio2.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;

                if (Risposta == true)
                {
                }
                else
                    return false;

                return Risposta;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads IAS group records, each a 20-byte label, activation and deactivation times and a
        /// protection flag. Sets pb.Maximum to the record count and adds one to pb.Value per
        /// record.
        /// </summary>
        public bool LeggiGruppiIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 40, Cluster, Panel, _SP_RAM, 0);
                bool Risposta = true;
                bool Pagina = HowManyPanel == 0 ? false : true;
                HowManyPanel = Convert.ToByte(HowManyPanel == 0 ? 1 : HowManyPanel);
                var Messaggio = new byte[6240];
                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding areader = new System.Text.ASCIIEncoding();
                int Quanti = 0;
                // 255 selects all 240 groups; 240 records of 26 bytes fill the 6240-byte buffer.
                if (HowManyPanel == 255)
                    Quanti = 240;
                else
                    Quanti = (byte)(FromPanel + HowManyPanel);

                // pb.Value is incremented per record but not reset in this method, so its starting
                // value comes from the caller.
                pb.Maximum = Quanti;

                uint i = 0;
                int x = 0;
                int y = 0;

                i = MappaRam.GroupsPrg;
                // Same choice between a live read and the LongBuffer image as the zone read, here
                // for the table at GroupsPrg.
                if (LongBuffer.Length == 1)
                {
                    x = LeggiPacketStructIAS(ref Messaggio, i, Convert.ToUInt32(Messaggio.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    i = MappaRam.GroupsPrg - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, i, Messaggio, 0, Messaggio.Length);
                    x = Messaggio.Length;
                }

                // The loop always starts at group 0 and offset 0, so FromPanel only moves the end
                // of the range: FromPanel 5 with HowManyPanel 3 parses groups 0 to 7.
                for (int z = 0, loopTo = Quanti - 1; z <= loopTo; z++)
                {
                    // A read shorter than the whole table fails on the first record, before any
                    // group is changed.
                    Risposta &= x >= Messaggio.Length;
                    if (Risposta == true)
                    {
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].GruppiIAS[z].Label, Messaggio, y);
                        y += 20;
                        // Times are 16-bit little-endian values at record offsets 20-21 and 22-23.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].GruppiIAS[z].activation_time = Convert.ToUInt16(Messaggio[y] + Messaggio[y + 1] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].GruppiIAS[z].deactivation_time = Convert.ToUInt16(Messaggio[y + 2] + Messaggio[y + 3] * 256);
                        byte bflags = 0;
                        // Only bit 0 of the flags byte at offset 24 is kept, and every other bit
                        // of Protected ends up cleared. Offset 25 is not read.
                        if (AnchiseFunction.IsBitSet(Messaggio[y + 4], 0))
                            bflags = AnchiseFunction.SetBit(bflags, 0, true);

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].GruppiIAS[z].Flags.Protected = bflags;
                        // Moves past the six bytes after the label, giving 26-byte records with no
                        // realignment.
                        y += 6;
                    }
                    else
                    {
                        return false;
                    }

                    pb.Value += 1;
                }

                return Risposta;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Packs groups 0..Quanti-1 in the 26-byte layout LeggiGruppiIAS reads, and writes all 6240
        /// bytes to GroupsPrg in one call.
        /// </summary>
        public bool ScriviGruppiIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 40, Cluster, Panel, _SP_RAM, 0);
                bool Risposta = true;
                bool Pagina = HowManyPanel == 0 ? false : true;
                HowManyPanel = Convert.ToByte(HowManyPanel == 0 ? 1 : HowManyPanel);
                var Messaggio = new byte[6240];
                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding areader = new System.Text.ASCIIEncoding();
                int Quanti = 0;
                if (HowManyPanel == 255)
                    Quanti = 240;
                else
                    Quanti = (byte)(FromPanel + HowManyPanel);

                pb.Maximum = Quanti;

                uint i = 0;
                int x = 0;
                int y = 0;

                i = MappaRam.GroupsPrg;

                for (int z = 0, loopTo = Quanti - 1; z <= loopTo; z++)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GruppiIAS[z].Label, ref Messaggio, y);

                    y += 20;
                    // Low byte first; an activation_time of 1000 becomes bytes 232 and 3.
                    Messaggio[y] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GruppiIAS[z].activation_time % 256);
                    Messaggio[y + 1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GruppiIAS[z].activation_time / 256);
                    Messaggio[y + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GruppiIAS[z].deactivation_time % 256);
                    Messaggio[y + 3] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GruppiIAS[z].deactivation_time / 256);
                    byte bflags = 0;
                    // Only bit 0 of Flags.Protected reaches offset 24; offset 25 stays zero.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GruppiIAS[z].Flags.Protected, 0))
                        bflags = AnchiseFunction.SetBit(bflags, 0, true);

                    Messaggio[y + 4] = bflags;
                    y += 6;
                }

                Risposta &= ScriviPacketStructIAS(Messaggio, i, Messaggio.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;

                return Risposta;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads group-list entries of 4 bytes, a little-endian GroupId and a little-endian
        /// NextGroup. 255 selects all 10000 entries, which fill the 40000-byte buffer.
        /// </summary>
        public bool LeggiGruppiListIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 41, Cluster, Panel, _SP_RAM, 0);
                bool Risposta = true;
                bool Pagina = HowManyPanel == 0 ? false : true;
                HowManyPanel = Convert.ToByte(HowManyPanel == 0 ? 1 : HowManyPanel);
                var Messaggio = new byte[40000];
                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding areader = new System.Text.ASCIIEncoding();
                int Quanti = 0;
                if (HowManyPanel == 255)
                    Quanti = 10000;
                else
                    Quanti = (byte)(FromPanel + HowManyPanel);

                pb.Maximum = Quanti;

                uint i = 0;
                int x = 0;
                int y = 0;

                i = MappaRam.GroupsList;
                // Same choice between a live read and the LongBuffer image, for the table at
                // GroupsList.
                if (LongBuffer.Length == 1)
                {
                    x = LeggiPacketStructIAS(ref Messaggio, i, Convert.ToUInt32(Messaggio.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    i = MappaRam.GroupsList - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, i, Messaggio, 0, Messaggio.Length);
                    x = Messaggio.Length;
                }

                // Entries start at 0, as in LeggiGruppiIAS; a short read fails before the first
                // entry is stored.
                for (int z = 0, loopTo = Quanti - 1; z <= loopTo; z++)
                {
                    Risposta &= x >= Messaggio.Length;
                    if (Risposta == true)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupListIAS[z].GroupId = Convert.ToUInt16(Messaggio[y] + Messaggio[y + 1] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupListIAS[z].NextGroup = Convert.ToUInt16(Messaggio[y + 2] + Messaggio[y + 3] * 256);

                        y += 4;

                    }
                    else
                    {
                        return false;
                    }

                    pb.Value += 1;
                }

                return Risposta;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Inverse of LeggiGruppiListIAS: entries 0..Quanti-1 are split into little-endian bytes,
        /// and the full 40000-byte buffer is written to GroupsList.
        /// </summary>
        public bool ScriviGruppiListIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 41, Cluster, Panel, _SP_RAM, 0);
                bool Risposta = true;
                bool Pagina = HowManyPanel == 0 ? false : true;
                HowManyPanel = Convert.ToByte(HowManyPanel == 0 ? 1 : HowManyPanel);
                var Messaggio = new byte[40000];
                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding areader = new System.Text.ASCIIEncoding();
                int Quanti = 0;
                if (HowManyPanel == 255)
                    Quanti = 10000;
                else
                    Quanti = (byte)(FromPanel + HowManyPanel);

                pb.Maximum = Quanti;

                uint i = 0;
                int x = 0;
                int y = 0;

                i = MappaRam.GroupsList;


                for (int z = 0, loopTo = Quanti - 1; z <= loopTo; z++)
                {
                    // GroupId 513 becomes bytes 1 and 2.
                    Messaggio[y] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupListIAS[z].GroupId % 256);
                    Messaggio[y + 1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupListIAS[z].GroupId / 256);
                    Messaggio[y + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupListIAS[z].NextGroup % 256);
                    Messaggio[y + 3] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].GrupListIAS[z].NextGroup / 256);
                    y += 4;
                }

                Risposta &= ScriviPacketStructIAS(Messaggio, i, Messaggio.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;

                return Risposta;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads audio sectors, each a 20-byte label and a 125-byte AudioZoneMask. On the live path
        /// SystemSectorsNum is read first; the LongBuffer path leaves it unchanged.
        /// </summary>
        public bool LeggiAudioSector(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 40, Cluster, Panel, _SP_RAM, 0);
                bool Risposta = true;
                bool Pagina = HowManyPanel == 0 ? false : true;
                HowManyPanel = Convert.ToByte(HowManyPanel == 0 ? 1 : HowManyPanel);
                // Sized as 50 sectors of AUDIOSECTORSTRUCT_SIZE, while ScriviAudioSector uses a
                // fixed 7250 = 50 * 145 bytes.
                var Messaggio = new byte[50 * AnchiseGeneral.AUDIOSECTORSTRUCT_SIZE];
                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding areader = new System.Text.ASCIIEncoding();
                int Quanti = 0;
                if (HowManyPanel == 255)
                    Quanti = 50;
                else
                    Quanti = (byte)(FromPanel + HowManyPanel);

                pb.Maximum = Quanti;

                uint i = 0;
                int x = 0;
                int y = 0;

                i = MappaRam.AudioSectorPrg;
                if (LongBuffer.Length == 1)
                {
                    var Messaggio2 = new byte[20];
                    i = MappaRam.SystemSectorsNum;
                    // Only the first two bytes are used, little-endian, and x is then replaced by
                    // the sector read's result.
                    x = LeggiPacketStructIAS(ref Messaggio2, i, Convert.ToUInt32(Messaggio2.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].SystemSectorsNum = Convert.ToUInt16(Messaggio2[y] + Messaggio2[y + 1] * 256);
                    i = MappaRam.AudioSectorPrg;
                    x = LeggiPacketStructIAS(ref Messaggio, i, Convert.ToUInt32(Messaggio.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    i = MappaRam.AudioSectorPrg - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, i, Messaggio, 0, Messaggio.Length);
                    x = Messaggio.Length;
                }


                // Starts at FromPanel, with y set to the start of that sector's record, so the
                // sector index and the buffer offset line up.
                y = FromPanel * AnchiseGeneral.AUDIOSECTORSTRUCT_SIZE;
                for (int z = FromPanel, loopTo = Quanti - 1; z <= loopTo; z++)
                {
                    // The whole-table length check repeats for each record but can only fail on
                    // the first, before any sector changes.
                    Risposta &= x >= Messaggio.Length;
                    if (Risposta == true)
                    {
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioSector[z].Label, Messaggio, y);
                        y += 20;
                        // Copies into the existing AudioZoneMask array, which must hold at least
                        // 125 bytes, or Array.Copy throws and the method returns false.
                        Array.Copy(Messaggio, y, _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioSector[z].AudioZoneMask, 0, 125);
                        // y advances by the 145 bytes consumed, not by AUDIOSECTORSTRUCT_SIZE, so
                        // records after the first line up only if that constant is 145.
                        y += 125;
                    }
                    else
                    {
                        return false;
                    }

                    pb.Value += 1;
                }

                return Risposta;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Packs sectors into a 7250-byte buffer of 50 records of 145 bytes and writes it whole to
        /// AudioSectorPrg, then writes SystemSectorsNum. True only if both writes return a positive
        /// value.
        /// </summary>
        public bool ScriviAudioSector(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 40, Cluster, Panel, _SP_RAM, 0);
                bool Risposta = true;
                bool Pagina = HowManyPanel == 0 ? false : true;
                HowManyPanel = Convert.ToByte(HowManyPanel == 0 ? 1 : HowManyPanel);
                var Messaggio = new byte[7250];
                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding areader = new System.Text.ASCIIEncoding();
                int Quanti = 0;
                if (HowManyPanel == 255)
                    Quanti = 50;
                else
                    Quanti = (byte)(FromPanel + HowManyPanel);

                pb.Maximum = Quanti;

                uint i = 0;
                int x = 0;
                int y = 0;

                i = MappaRam.AudioSectorPrg;

                // The first record starts at FromPanel * AUDIOSECTORSTRUCT_SIZE and the rest
                // follow in 145-byte steps, mirroring the read.
                y = FromPanel * AnchiseGeneral.AUDIOSECTORSTRUCT_SIZE;
                for (int z = FromPanel, loopTo = Quanti - 1; z <= loopTo; z++)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioSector[z].Label, ref Messaggio, y);

                    y += 20;

                    // The source mask must hold at least 125 bytes, or Array.Copy throws.
                    Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioSector[z].AudioZoneMask, 0, Messaggio, y, 125);
                    y += 125;
                }

                Risposta &= ScriviPacketStructIAS(Messaggio, i, Messaggio.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;

                var Messaggio2 = new byte[2];
                i = MappaRam.SystemSectorsNum;
                Messaggio2[0] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].SystemSectorsNum % 256);
                Messaggio2[1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].SystemSectorsNum / 256);
                // Count sent little-endian after the table, even when the table write failed.
                Risposta &= ScriviPacketStructIAS(Messaggio2, i, Messaggio2.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;
                return Risposta;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads SD audio file descriptors from SDMexDescriptorTable. Each 24-byte record holds a
        /// type byte, three skipped bytes and a 20-byte label, and 40 records fill the 960-byte
        /// buffer.
        /// </summary>
        public bool LeggiSDAudioFileDescrittore(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabelULTRAVOX(0, 88, Cluster, Panel, _SP_RAM, 0, 503);
                bool Risposta = true;
                bool Pagina = HowManyPanel == 0 ? false : true;
                HowManyPanel = Convert.ToByte(HowManyPanel == 0 ? 1 : HowManyPanel);
                var Messaggio = new byte[960];
                System.Text.ASCIIEncoding areader = new System.Text.ASCIIEncoding();

                byte Quanti = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;


                // Quanti is a byte here; 255 selects all 40 descriptors.
                if (HowManyPanel == 255)
                    Quanti = 40;
                else
                    Quanti = (byte)(FromPanel + HowManyPanel);

                uint i = 0;
                int x = 0;
                int y = 0;

                i = MappaRam.SDMexDescriptorTable;
                if (LongBuffer.Length == 1)
                {
                    x = LeggiPacketStructIAS(ref Messaggio, i, 960, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    i = MappaRam.SDMexDescriptorTable - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, i, Messaggio, 0, Messaggio.Length);
                    x = Messaggio.Length;
                }

                // Record n starts at n * 24, so FromPanel 3 starts at byte 72.
                y = FromPanel * 24;
                for (int z = FromPanel; z < Quanti; z++)
                {
                    Risposta &= x >= Messaggio.Length;
                    if (Risposta == true)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].SdAudioFile[z].Type = Messaggio[y];
                        // Bytes 1 to 3 of each record are skipped; the label starts at offset 4.
                        y += 4;
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].SdAudioFile[z].Label, Messaggio, y);
                        y += 20;
                    }
                    else
                    {
                        return false;
                    }
                }

                return Risposta;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Packs SD descriptors in the same 24-byte layout, leaving bytes 1 to 3 zero, and writes
        /// all 960 bytes to SDMexDescriptorTable. Caught exceptions return false without a message
        /// box.
        /// </summary>
        public bool ScriviSDAudioFileDescrittore(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 29, Cluster, Panel, _SP_RAM, 0);
                var Messaggio = new byte[960];
                bool Risposta1 = true;
                System.Text.ASCIIEncoding areader = new System.Text.ASCIIEncoding();


                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                int Quanti = 0;
                if (HowManyPanel == 255)
                    Quanti = 40;
                else
                    Quanti = (byte)(FromPanel + HowManyPanel);

                // Here x2 is the byte offset and y the descriptor index.
                int x2 = FromPanel * 24;
                for (int y = FromPanel; y < Quanti; y++)
                {
                    Messaggio[x2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].SdAudioFile[y].Type;
                    x2 += 4;
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].SdAudioFile[y].Label, ref Messaggio, x2);
                    x2 += 20;
                }

                uint i = 0;
                i = MappaRam.SDMexDescriptorTable;
                Risposta1 &= ScriviPacketStructIAS(Messaggio, i, 960, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;
                return Risposta1;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Packs flash audio file descriptors into 32-byte records and writes all 1920 bytes, 60
        /// records, to FlashMexDescriptorTable. Each record holds a start address, length, type and
        /// a 20-byte label. Caught exceptions return false without a message.
        /// </summary>
        public bool ScriviAudioFileDescrittore(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 29, Cluster, Panel, _SP_RAM, 0);
                var Messaggio = new byte[1920];
                bool Risposta1 = true;
                System.Text.ASCIIEncoding areader = new System.Text.ASCIIEncoding();


                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                int Quanti = 0;
                if (HowManyPanel == 255)
                    Quanti = 60;
                else
                    Quanti = (byte)(FromPanel + HowManyPanel);

                // Record n starts at n * 32, so FromPanel 2 starts at byte 64.
                int x2 = FromPanel * 32;
                for (int y = FromPanel; y < Quanti; y++)
                {
                    var hex = new byte[4];
                    // AddressUiToByte fills a 4-byte array, and the bytes are stored in reverse of
                    // that array's order, hex[3] first. Length gets the same treatment.
                    AnchiseFunction.AddressUiToByte(ref hex, _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[y].StartAddress);
                    Messaggio[x2] = hex[3];
                    Messaggio[x2 + 1] = hex[2];
                    Messaggio[x2 + 2] = hex[1];
                    Messaggio[x2 + 3] = hex[0];

                    AnchiseFunction.AddressUiToByte(ref hex, _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[y].Length);
                    Messaggio[x2 + 4] = hex[3];
                    Messaggio[x2 + 5] = hex[2];
                    Messaggio[x2 + 6] = hex[1];
                    Messaggio[x2 + 7] = hex[0];

                    // Type sits at offset 8, offsets 9 to 11 stay zero, and the label starts at
                    // offset 12.
                    Messaggio[x2 + 8] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[y].Type;
                    x2 += 12;
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[y].Label, ref Messaggio, x2);
                    x2 += 20;
                }

                uint i = 0;
                i = MappaRam.FlashMexDescriptorTable;
                Risposta1 &= ScriviPacketStructIAS(Messaggio, i, 1920, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;
                return Risposta1;
            }
            catch (Exception exc)
            {
                return false;
            }
        }


    }
}
