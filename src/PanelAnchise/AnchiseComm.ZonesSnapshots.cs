/*
 * Copies zone settings, loop-module point tables, the module firmware version and snapshot camera
 * links between the in-memory image _SP_RAM and fixed memory areas of a panel or loop module. Each
 * method first routes the shared _myCanale: its Panel goes to the node's Hornet gateway address or
 * 0, and its Cluster changes only when asked. Write methods pack fields into a zeroed byte buffer
 * and pass it to a ScriviPacket call at a computed address. Read methods fetch a whole block, for
 * zones and snapshots possibly from the cached LongBuffer instead, and decode it back into
 * _SP_RAM. Each Scrivi/Leggi pair shares one byte layout, so a change to one side must be mirrored
 * in the other.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using MetroFramework;


namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Packs zones FromPanel up to FinePanel into 26-byte records and writes them at their
        /// slots of the 26000-byte zone area at MappaRam.ZonePrg. Each record is a 20-byte label, pre-alarm
        /// time, recognize time, a flags byte and a ClearAir/bypass byte.
        /// </summary>
        public bool ScriviZona(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // The first argument is 1 here and in ScriviSnapshot and 0 in the two matching read
            // methods; the second is 53 for zones and 52 for snapshots.
            AssegnaLabel(1, 53, Cluster, Panel, _SP_RAM);

            // 1000 zones of 26 bytes each fill exactly 26000 bytes. The range is packed from the
            // start of the buffer and only its records are sent, at their own slots.
            byte[] inviobytes = new byte[26000];
            // Starts true and is combined only with the result of the single write call at the
            // end.
            bool bRisposta = true;
            System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
            int FinePanel;

            // Routing step shared by every method here: through the node's Hornet gateway address
            // when DaHornetGateway is set, otherwise panel 0.
            if (DaHornetGateway)
            {
                _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
            }
            else
            {
                _myCanale.Panel = 0;
            }




            // When CambiaClusterCanele is false the channel keeps whatever cluster an earlier call
            // left on it.
            if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
            // 255 means the whole area, zones 0 to 999. Otherwise the end is exclusive: FromPanel
            // 10 with HowManyPanel 5 sends zones 10 to 14. The sum is cast to byte, so it has to
            // stay at or below 255.
            if (HowManyPanel == 255)
                FinePanel = 1000;
            else
                FinePanel = (byte)(FromPanel + HowManyPanel);

            // k is the offset into inviobytes and starts at 0 whatever FromPanel is; it grows by
            // 26 for each zone.
            int k = 0;

            for (int j = FromPanel; j < FinePanel; j++)
            {

                //Copio Label di 20 char
                ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].Label, ref inviobytes, k);
                // The label takes the first 20 bytes of the record; k then moves on to the timing
                // bytes.
                k += 20;

                //Copio Preallarme in 2 caratteri
                inviobytes[k] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].PreAlarmTime % 256);
                // Low byte first: a pre-alarm time of 300 is stored as 44 then 1, and LeggiZona
                // rebuilds it as 44 + 1 * 256.
                inviobytes[k + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].PreAlarmTime / 256);

                //Copio ConfTime in 2 caratteri
                inviobytes[k + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].RecognizeTime % 256);
                // Recognize time uses the same low-byte-first split in the next two bytes.
                inviobytes[k + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].RecognizeTime / 256);

                //Copio Flags in 1 carattere
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].Flags.TwoPrealarmForceAlarm, 0))
                    inviobytes[k + 4] = AnchiseFunction.SetBit(inviobytes[k + 4], 0, true);
                // inviobytes is freshly zeroed, so only set bits need writing. Bit 0 of the flags
                // byte comes from bit 0 of TwoPrealarmForceAlarm, and bit 1 from bit 0 of
                // CorrelationTypeB.
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].Flags.CorrelationTypeB, 0))
                    inviobytes[k + 4] = AnchiseFunction.SetBit(inviobytes[k + 4], 1, true);

                //Copio ClearAir in 1 carattere
                inviobytes[k + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].ClearAir;

                //Copio Bypass Types in 1 carattere
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 0))
                    inviobytes[k + 5] = AnchiseFunction.SetBit(inviobytes[k + 5], 2, true);
                // ClearAir was copied whole into byte k+5, and BypassZone bits 0 to 5 are then
                // ORed into bits 2 to 7 of it. For example, BypassZone 0b000101 sets bits 2 and 4.
                // LeggiZona reads back only bits 0 and 1 as ClearAir.
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 1))
                    inviobytes[k + 5] = AnchiseFunction.SetBit(inviobytes[k + 5], 3, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 2))
                    inviobytes[k + 5] = AnchiseFunction.SetBit(inviobytes[k + 5], 4, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 3))
                    inviobytes[k + 5] = AnchiseFunction.SetBit(inviobytes[k + 5], 5, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 4))
                    inviobytes[k + 5] = AnchiseFunction.SetBit(inviobytes[k + 5], 6, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 5))
                    inviobytes[k + 5] = AnchiseFunction.SetBit(inviobytes[k + 5], 7, true);

                // The 20 label bytes plus these 6 give 26 bytes per zone, matching the 26000-byte
                // area for 1000 zones.
                k += 6;
            }


            // The target is the first zone's own slot: FromPanel 10 gives ZonePrg + 10 *
            // ZONESTRUCT_SIZE. Records are packed at 26-byte steps, so slot and buffer line up
            // only while ZONESTRUCT_SIZE is 26.
            uint ad = MappaRam.ZonePrg + (uint)(FromPanel * AnchiseGeneral.ZONESTRUCT_SIZE);

            // Only the packed records are sent; five zones send 5 * ZONESTRUCT_SIZE bytes from the
            // start of inviobytes. Any positive count from ScriviPacketStruct counts as success.
            bRisposta &= (ScriviPacketStruct(inviobytes, ad, (FinePanel - FromPanel) * AnchiseGeneral.ZONESTRUCT_SIZE) > 0);

            return bRisposta;
        }

        ///<summary>
        ///Scrittura delle informazioni relativa al loop modulo 
        /// nella struttura del loop temporaneo.
        ///</summary>
        public bool ScriviVarius(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Any exception is shown in a message box and turned into false, as in the other
            // methods of this file except ScriviZona.
            try
            {
                bool bRisposta = true;
                bool da_leggere = (HowManyPanel != 0);
                byte[] outbyte = new byte[1958];
                System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
                byte FinePasso = 0;

                // Same routing as in ScriviZona: cluster only on request, then the Hornet address
                // or panel 0.
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255)
                    FinePasso = 1;
                else
                    FinePasso = (byte)(FromPanel + HowManyPanel);

                uint ad = 0;
                int k = 0, s = 0;

                ad = 10013;

                // Here FromPanel selects the loop module (kbyte) and HowManyPanel selects the
                // PassingCmd entry (Passo), so both are indices, not a range.
                byte kbyte = 0, Passo = 0; kbyte = FromPanel; Passo = HowManyPanel;

                // The target address comes from the PassingCmd entry's 4-byte Address with
                // Address[0] as the least significant byte. For example, {0x10, 0x20, 0, 0} gives
                // 0x2010. This replaces the initial value.
                ad = System.Convert.ToUInt32(
                    System.Convert.ToUInt32(
                        (System.Convert.ToUInt32(
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[kbyte].PassingCmd[Passo].Address[3]) * 256)
                        + _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[kbyte].PassingCmd[Passo].Address[2]) * 256)
                    + _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[kbyte].PassingCmd[Passo].Address[1];

                ad = (ad * 256) + _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[kbyte].PassingCmd[Passo].Address[0];

                // *** TEMP LOOP
                for (int j = 0; j < 240; j++)
                {
                    // **** TPOINT GENERA LA STRUTTURA
                    bool Cercato = false;
                    int Pnt = 0;
                    // Linear search for the first Tpoint whose Logical equals j + 1; Pnt ends as
                    // its index. Only a match is used.
                    foreach (AnchiseGeneral.T_tppoint TPoint in _SP_RAM.TempLoop[0].Tpoint)
                    {
                        if (TPoint.Logical == (j + 1))
                        {
                            Cercato = true;
                            break;
                        }
                        Pnt++;
                    }
                    // Found points are packed back to back in logical-number order, so gaps close
                    // up. If only logicals 1 and 3 exist, they land at offsets 0 and 8, and
                    // everything after stays zero.
                    if (Cercato)
                    {
                        outbyte[s + 0] = _SP_RAM.TempLoop[0].Tpoint[Pnt].Address[0];
                        outbyte[s + 1] = _SP_RAM.TempLoop[0].Tpoint[Pnt].Address[1];
                        outbyte[s + 2] = _SP_RAM.TempLoop[0].Tpoint[Pnt].Address[2];
                        outbyte[s + 3] = _SP_RAM.TempLoop[0].Tpoint[Pnt].Address[3];
                        outbyte[s + 4] = _SP_RAM.TempLoop[0].Tpoint[Pnt].Father;
                        outbyte[s + 5] = _SP_RAM.TempLoop[0].Tpoint[Pnt].Logical;
                        outbyte[s + 6] = _SP_RAM.TempLoop[0].Tpoint[Pnt].Type;
                        outbyte[s + 7] = _SP_RAM.TempLoop[0].Tpoint[Pnt].byByte;
                        s += 8; // ** INCREMENTO DI OFFSET IL POINTER DI 8 PER TENERE CONTO DEGLI 8 BYTES DI TPOINT
                    }
                }

                s += 4;
                for (int i = 0; i < 30; i++)
                {
                    s += 1;
                }


                // The whole 1958-byte buffer is written: 240 * 8 = 1920 point bytes, then 4 + 30
                // bytes that LeggiVarius skips, then the 4 bytes it reads as Phase, Current, Idx
                // and ErrorCounter, which are zero here. kbyte picks the module.
                k = ScriviPacketStructModuleLoop(outbyte, ad, 1958, 0, System.Convert.ToByte(kbyte));

                // Any positive count from the module write counts as success; zero or less returns
                // false at once.
                if (k > 0)
                {
                    bRisposta = true;
                }
                else
                {
                    return false;
                }

                return bRisposta;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Reads back from the same PassingCmd address the 1958-byte block that ScriviVarius
        /// writes, and rebuilds TempLoop[0] from it. Unlike the write, records are stored by
        /// position: record n goes to Tpoint[n] whatever its Logical.
        /// </summary>
        public bool LeggiVarius(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                bool bRisposta = true;
                bool da_leggere = (HowManyPanel != 0);
                byte[] inbyte = new byte[1958];
                System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
                byte FinePasso = 0;

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255)
                    FinePasso = 1;
                else
                    FinePasso = (byte)(FromPanel + HowManyPanel);

                uint ad = 0;
                int k = 0, s = 0;

                ad = 10013;

                byte kbyte = 0, Passo = 0; kbyte = FromPanel; Passo = HowManyPanel;

                // The address is built exactly as in ScriviVarius, with Address[0] as the least
                // significant byte, so both methods hit the same block.
                ad = System.Convert.ToUInt32(
                    System.Convert.ToUInt32(
                        (System.Convert.ToUInt32(
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[kbyte].PassingCmd[Passo].Address[3]) * 256)
                        + _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[kbyte].PassingCmd[Passo].Address[2]) * 256)
                    + _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[kbyte].PassingCmd[Passo].Address[1];

                ad = (ad * 256) + _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[kbyte].PassingCmd[Passo].Address[0];


                // Any positive count is accepted. The decode below always walks all 1958 bytes of
                // inbyte, so a short read yields zero-filled points.
                k = LeggiPacketStructModuleLoop(ref inbyte, ad, 1958, 0, System.Convert.ToByte(kbyte));


                if (k > 0)
                {
                    // *** TEMP LOOP
                    for (int j = 0; j < 240; j++)
                    {
                        // Each point gets its own new 4-byte Address array and reset fields, then
                        // every field is replaced from the record below.
                        _SP_RAM.TempLoop[0].Tpoint[j].Address = new byte[4];
                        _SP_RAM.TempLoop[0].Tpoint[j].SerialNumeber = 0;
                        _SP_RAM.TempLoop[0].Tpoint[j].Address[0] = 0;
                        _SP_RAM.TempLoop[0].Tpoint[j].Address[1] = 0;
                        _SP_RAM.TempLoop[0].Tpoint[j].Address[2] = 0;
                        _SP_RAM.TempLoop[0].Tpoint[j].Address[3] = 0;
                        _SP_RAM.TempLoop[0].Tpoint[j].Father = 255;
                        _SP_RAM.TempLoop[0].Tpoint[j].Logical = 255;
                        _SP_RAM.TempLoop[0].Tpoint[j].Type = 0;
                        _SP_RAM.TempLoop[0].Tpoint[j].byByte = 0;

                        // **** TPOINT GENERA LA STRUTTURA
                        _SP_RAM.TempLoop[0].Tpoint[j].SerialNumeber = System.Convert.ToUInt32(System.Convert.ToUInt32(System.Convert.ToUInt32(inbyte[s + 0] * 256) + inbyte[s + 1]) * 256 + inbyte[s + 2]) * 256 + inbyte[s + 3];

                        _SP_RAM.TempLoop[0].Tpoint[j].Address[0] = inbyte[s + 0];
                        _SP_RAM.TempLoop[0].Tpoint[j].Address[1] = inbyte[s + 1];
                        _SP_RAM.TempLoop[0].Tpoint[j].Address[2] = inbyte[s + 2];
                        _SP_RAM.TempLoop[0].Tpoint[j].Address[3] = inbyte[s + 3];
                        _SP_RAM.TempLoop[0].Tpoint[j].Father = inbyte[s + 4];
                        _SP_RAM.TempLoop[0].Tpoint[j].Logical = inbyte[s + 5];
                        _SP_RAM.TempLoop[0].Tpoint[j].Type = inbyte[s + 6];
                        _SP_RAM.TempLoop[0].Tpoint[j].byByte = inbyte[s + 7];
                        s += 8; // ** INCREMENTO DI OFFSET IL POINTER DI 8 PER TENERE CONTO DEGLI 8 BYTES DI TPOINT
                    }

                    // After 240 records s is 1920. Skipping 4 bytes and 30 reserved bytes puts it
                    // at 1954, so the four status bytes are the last of the 1958.
                    s += 4;
                    for (int i = 0; i < 30; i++)
                    {
                        //*** RISERVATO
                        s += 1;
                    }

                    _SP_RAM.TempLoop[0].Phase = inbyte[s];
                    _SP_RAM.TempLoop[0].Current = inbyte[s + 1];
                    _SP_RAM.TempLoop[0].Idx = inbyte[s + 2];
                    _SP_RAM.TempLoop[0].ErrorCounter = inbyte[s + 3];
                }
                else
                {
                    return false;
                }

                return bRisposta;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Reads 5 bytes from a fixed address of loop module FromPanel and keeps the first three as
        /// a dotted version string in the node's FW_MODULO.
        /// </summary>
        public bool LeggiFWModulo(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                bool bRisposta = true;
                bool da_leggere = (HowManyPanel != 0);
                byte[] inbyte = new byte[1958];
                System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
                byte FinePasso = 0;

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255)
                    FinePasso = 1;
                else
                    FinePasso = (byte)(FromPanel + HowManyPanel);

                uint ad = 0;
                int k = 0, s = 0;

                ad = 10013;

                // Only kbyte (FromPanel) reaches the read call; HowManyPanel plays no part in it.
                byte kbyte = 0, Passo = 0; kbyte = FromPanel; Passo = HowManyPanel;

                ad = 0xFFFF7FD8;

                k = LeggiPacketStructModuleLoop(ref inbyte, ad, 5, 0, System.Convert.ToByte(kbyte));


                // Cleared before checking the result, so a failed read leaves an empty string
                // rather than a previous version.
                _SP_RAM.LanCluster[Cluster].Nodo[Panel].FW_MODULO = "";
                if (k > 0)
                {
                    // Bytes 2, 1, 7 give "2.1.7"; the fourth and fifth bytes read are not used.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].FW_MODULO = inbyte[0].ToString() + "." + inbyte[1].ToString() + "." + inbyte[2].ToString();
                }
                else
                {
                    return false;
                }

                return bRisposta;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Reads the whole 26000-byte zone area once and decodes zones FromPanel up to FinePanel -
        /// 1 into Zone[], reversing the layout that ScriviZona packs.
        /// </summary>
        public bool LeggiZona(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 53, Cluster, Panel, _SP_RAM);

                bool bRisposta = true;
                bool da_leggere = (HowManyPanel != 0);
                // A count of 0 becomes 1, so at least one zone is decoded: FromPanel 7 with 0
                // decodes zone 7 only.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] inbyte = new byte[26000];


                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }


                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();

                int FinePanel;
                // Same range rule as ScriviZona: 255 means all 1000 zones; otherwise the end is
                // exclusive, with the sum cast to byte.
                if (HowManyPanel == 255)
                    FinePanel = 1000;
                else
                    FinePanel = (byte)(FromPanel + HowManyPanel);

                uint ad = 0;
                // Because the whole area is read, decoding starts at the first zone's own slot:
                // FromPanel 3 starts at 3 * ZONESTRUCT_SIZE. It then steps 26 bytes per zone.
                int k = 0, s = FromPanel * AnchiseGeneral.ZONESTRUCT_SIZE;

                ad = MappaRam.ZonePrg;

                // A LongBuffer of length 1 means no cached image, so the area is read from the
                // panel. Otherwise it is copied from LongBuffer, whose index 0 is taken as
                // MappaRam.LoopModulePrg. The copy sets k to the full length, so the check below
                // passes.
                if (LongBuffer.Length == 1)
                {
                    k = LeggiPacketStruct(ref inbyte, ad, 26000, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    uint pos;
                    pos = MappaRam.ZonePrg - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, pos, inbyte, 0, inbyte.Length);
                    k = inbyte.Length;
                }

                for (int j = FromPanel; j < FinePanel; j++)
                {
                    // A read shorter than 26000 bytes fails on the first zone, before any zone is
                    // changed, and the method returns false.
                    bRisposta &= (k >= inbyte.Length);
                    if (bRisposta)
                    {
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].Label, inbyte, s);
                        s += 20;

                        // Low byte first: bytes 44 and 1 give a pre-alarm time of 300.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].PreAlarmTime = (ushort)(inbyte[s + 0] + (inbyte[s + 1] * 256));
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].RecognizeTime = (ushort)(inbyte[s + 2] + (inbyte[s + 3] * 256));

                        // Each flag is set to 1 or 0 from bits 0 and 1 of the flags byte, so old
                        // values are always overwritten.
                        if (AnchiseFunction.IsBitSet(inbyte[s + 4], 0)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].Flags.TwoPrealarmForceAlarm = 1; else _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].Flags.TwoPrealarmForceAlarm = 0;
                        if (AnchiseFunction.IsBitSet(inbyte[s + 4], 1)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].Flags.CorrelationTypeB = 1; else _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].Flags.CorrelationTypeB = 0;

                        // ClearAir is rebuilt from bits 0 and 1 of byte s+5 only; the higher bits
                        // of that byte belong to the bypass types.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].ClearAir = 0;

                        if (AnchiseFunction.IsBitSet(inbyte[s + 5], 0)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].ClearAir = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].ClearAir, 0, true);
                        if (AnchiseFunction.IsBitSet(inbyte[s + 5], 1)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].ClearAir = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].ClearAir, 1, true);

                        // Bits 2 to 7 of byte s+5 become BypassZone bits 0 to 5. For example, byte
                        // 0b00010100 gives ClearAir 0 and BypassZone 0b000101.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone = 0;
                        if (AnchiseFunction.IsBitSet(inbyte[s + 5], 2)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 0, true);
                        if (AnchiseFunction.IsBitSet(inbyte[s + 5], 3)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 1, true);
                        if (AnchiseFunction.IsBitSet(inbyte[s + 5], 4)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 2, true);
                        if (AnchiseFunction.IsBitSet(inbyte[s + 5], 5)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 3, true);
                        if (AnchiseFunction.IsBitSet(inbyte[s + 5], 6)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 4, true);
                        if (AnchiseFunction.IsBitSet(inbyte[s + 5], 7)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[j].BypassZone, 5, true);

                        // Label 20 + 6 = 26 bytes per zone, the same stride ScriviZona packs.
                        s += 6;
                    }
                    else
                        return false;
                }

                return bRisposta;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Reads the 16000-byte snapshot area and decodes 16-byte entries into SnapshotInfo.
        /// FromPanel 0 means the node itself; any other value means its Repeater[FromPanel].
        /// </summary>
        public bool LeggiSnapshot(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 52, Cluster, Panel, _SP_RAM);

                bool bRisposta = true;
                bool da_leggere = (HowManyPanel != 0);
                // A count of 0 becomes 1 so the loops below run at least once.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] inbyte = new byte[16000];

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                int FinePanel;
                // Decoding always starts at entry 0 and runs to FromPanel + HowManyPanel, so with
                // a repeater the count includes FromPanel: FromPanel 2 with 3 decodes entries 0 to
                // 4. 255 gives 1000 entries of 16 bytes, exactly the 16000-byte buffer.
                if (HowManyPanel == 255)
                    FinePanel = 1000;
                else
                    FinePanel = (byte)(FromPanel + HowManyPanel);

                uint ad = 0;
                int k = 0, s = 0;

                ad = MappaRam.SnapShotInfo;

                // LongBuffer rule as in LeggiZona. For a repeater, the read call also takes 0 and
                // the repeater number.
                if (LongBuffer.Length == 1)
                {
                    if (FromPanel == 0)
                        k = LeggiPacketStruct(ref inbyte, ad, 16000, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    else
                        k = LeggiPacketStruct(ref inbyte, ad, 16000, 0, FromPanel, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    uint pos;
                    pos = MappaRam.SnapShotInfo - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, pos, inbyte, 0, inbyte.Length);
                    k = inbyte.Length;
                }

                if (FromPanel == 0)
                {
                    for (int j = 0; j < FinePanel; j++)
                    {
                        // A short read fails on the first entry, before anything is stored, and
                        // the method returns false.
                        bRisposta &= (k >= inbyte.Length);
                        if (bRisposta)
                        {

                            // The IP is little-endian: bytes C0 A8 01 0A give 0x0A01A8C0. This
                            // matches BitConverter.GetBytes in ScriviSnapshot on a little-endian
                            // host.
                            uint IP = System.Convert.ToUInt32(System.Convert.ToUInt32(System.Convert.ToUInt32(System.Convert.ToUInt32(System.Convert.ToUInt32(inbyte[s + 3] * 256) + inbyte[s + 2]) * 256) + inbyte[s + 1]) * 256 + inbyte[s + 0]);

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].IP = IP;
                            s += 4;
                            // Port and zone are two bytes each, low byte first; six single-byte
                            // fields follow.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Port = (ushort)(inbyte[s + 0] + (inbyte[s + 1] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Zone = (ushort)(inbyte[s + 2] + (inbyte[s + 3] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Cluster = inbyte[s + 4];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Panel = inbyte[s + 5];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Block = inbyte[s + 6];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Point = inbyte[s + 7];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Camera = inbyte[s + 8];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Preset = inbyte[s + 9];

                            // With the 4 IP bytes already skipped, 12 more make a 16-byte entry;
                            // the last 2 bytes are not read.
                            s += 12;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // Same 16-byte layout and checks as the branch above, but stored in the
                    // selected repeater's table.
                    for (int j = 0; j < FinePanel; j++)
                    {
                        bRisposta &= (k >= inbyte.Length);
                        if (bRisposta)
                        {

                            uint IP = System.Convert.ToUInt32(System.Convert.ToUInt32(System.Convert.ToUInt32(System.Convert.ToUInt32(System.Convert.ToUInt32(inbyte[s + 3] * 256) + inbyte[s + 2]) * 256) + inbyte[s + 1]) * 256 + inbyte[s + 0]);

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].IP = IP;
                            s += 4;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Port = (ushort)(inbyte[s + 0] + (inbyte[s + 1] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Zone = (ushort)(inbyte[s + 2] + (inbyte[s + 3] * 256));
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Cluster = inbyte[s + 4];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Panel = inbyte[s + 5];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Block = inbyte[s + 6];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Point = inbyte[s + 7];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Camera = inbyte[s + 8];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Preset = inbyte[s + 9];

                            s += 12;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                return bRisposta;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Packs SnapshotInfo entries 0 to FinePanel - 1 of the node, or of Repeater[FromPanel],
        /// into the 16-byte layout LeggiSnapshot decodes, and writes the full 16000-byte area.
        /// </summary>
        public bool ScriviSnapshot(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 52, Cluster, Panel, _SP_RAM);

                bool bRisposta = true;
                bool da_leggere = (HowManyPanel != 0);
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] inbyte = new byte[16000];


                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }



                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                int FinePanel;
                // Same count rule as LeggiSnapshot: entries start at 0, and 255 means all 1000.
                if (HowManyPanel == 255)
                    FinePanel = 1000;
                else
                    FinePanel = (byte)(FromPanel + HowManyPanel);

                uint ad = 0;
                int k = 0, s = 0;

                ad = MappaRam.SnapShotInfo;

                if (FromPanel == 0)
                {
                    for (int j = 0; j < FinePanel; j++)
                    {
                        // BitConverter uses host byte order; on a little-endian host a[0] is the
                        // low byte, which is what LeggiSnapshot expects first.
                        byte[] a = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].IP);
                        inbyte[s + 0] = a[0];
                        inbyte[s + 1] = a[1];
                        inbyte[s + 2] = a[2];
                        inbyte[s + 3] = a[3];
                        s += 4;

                        // Port and zone go low byte first, e.g. port 8080 as 144 then 31.
                        inbyte[s + 0] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Port % 256);
                        inbyte[s + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Port / 256);

                        inbyte[s + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Zone % 256);
                        inbyte[s + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Zone / 256);
                        inbyte[s + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Cluster;
                        inbyte[s + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Panel;
                        inbyte[s + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Block;
                        inbyte[s + 7] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Point;
                        inbyte[s + 8] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Camera;
                        inbyte[s + 9] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[j].Preset;

                        // Together with the 4 IP bytes this makes 16 bytes per entry; the last two
                        // stay zero.
                        s += 12;
                    }
                    // The whole 16000-byte buffer is passed, including zeroed entries beyond
                    // FinePanel.
                    k = ScriviPacketStruct(inbyte, ad, 16000);
                }
                else
                {
                    for (int j = 0; j < FinePanel; j++)
                    {
                        byte[] a = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].IP);
                        inbyte[s + 0] = a[0];
                        inbyte[s + 1] = a[1];
                        inbyte[s + 2] = a[2];
                        inbyte[s + 3] = a[3];
                        s += 4;

                        inbyte[s + 0] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Port % 256);
                        inbyte[s + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Port / 256);

                        inbyte[s + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Zone % 256);
                        inbyte[s + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Zone / 256);
                        inbyte[s + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Cluster;
                        inbyte[s + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Panel;
                        inbyte[s + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Block;
                        inbyte[s + 7] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Point;
                        inbyte[s + 8] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Camera;
                        inbyte[s + 9] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].SnapshotInfo[j].Preset;

                        s += 12;
                    }
                    // The repeater write passes 0 and the repeater number, as the matching read
                    // does.
                    k = ScriviPacketStruct(inbyte, ad, 16000, 0, System.Convert.ToByte(FromPanel));
                }
                // Any positive count from the write counts as success.
                bRisposta &= (k > 0);

                return bRisposta;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
