/*
 * Moves a panel's action lists, timers and periodic actions between the node records in a
 * Tag_RAM_Globale and fixed-layout byte blocks at addresses taken from MappaRam. Every method
 * follows the same steps: it calls AssegnaLabel, points _myCanale at the panel (through the node's
 * Hornet address or directly), and works out the record range from FromPanel and HowManyPanel.
 * Write methods then pack the records into a buffer and send it with one packet call. Read methods
 * obtain the whole block and unpack it into the node. A read goes to the device when LongBuffer
 * has length one; otherwise the block is sliced out of LongBuffer, which is treated as memory
 * starting at MappaRam.LoopModulePrg. Any exception is shown in a message box, and the method
 * returns false.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Packs action list records into a 3200-byte buffer and writes it to MappaRam.ActionList
        /// with ScriviPacketStruct. Records are taken from ActionOfAction[FromPanel], from index 0
        /// up to the computed end. FromPanel is also passed as the last packet argument. The method
        /// returns true only when the write reports more than zero bytes.
        /// </summary>
        public bool ScriviAction(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // The first argument is 1 in every write method here and 0 in every read method.
                // The second is 47 for action lists, 22 for timers and 45 for periodic actions.
                AssegnaLabel(1, 47, Cluster, Panel, _SP_RAM);

                byte[] Temporaneo = new byte[3200];
                bool Risposta = true;
                int BytesTx = 0;
                bool Connesso = (HowManyPanel != 0);
                // A count of 0 is treated as 1, so the end index is at least FromPanel + 1 unless
                // the sum wraps.
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

                // Through a gateway the channel targets the node's Hornet address; otherwise panel
                // 0 is used.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // The channel's cluster changes only when asked; otherwise the earlier cluster
                // setting stays in effect.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                int Pnt1 = 0;

                // 0xFF selects the whole list of 100 records. Any other count gives an end index
                // of FromPanel + HowManyPanel cut to a byte. For example, FromPanel 3 and
                // HowManyPanel 2 give 5, so records 0 to 4 are packed because the loop starts at
                // 0. A sum above 255 wraps: 250 + 10 gives 4.
                if (HowManyPanel == 0xFF)
                    Pnt1 = 100;
                else
                 Pnt1 = (byte)(FromPanel + HowManyPanel);

                uint IndirizzoSorgente = 0U;
                int Offset = 0;

                IndirizzoSorgente = MappaRam.ActionList;

                // Each record takes 32 bytes: 8 bytes of element data, a 20-byte label and 4 bytes
                // of routing. So 100 records exactly fill the 3200-byte buffer.
                for (int abc = 0; abc < Pnt1; abc++)
                {
                    // Byte 3 of the record is never written and stays zero from the array
                    // allocation.
                    Temporaneo[Offset + 0] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].ActionElement.What;
                    Temporaneo[Offset + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].ActionElement.How;
                    Temporaneo[Offset + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].ActionElement.Where.Block;
                    // 16-bit fields are stored low byte first; an Idx of 291 (0x0123) gives the
                    // bytes 0x23 then 0x01.
                    Temporaneo[Offset + 4] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].ActionElement.Where.Idx % 0x100);
                    Temporaneo[Offset + 5] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].ActionElement.Where.Idx / 0x100);
                    Temporaneo[Offset + 6] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].ActionElement.For % 0x100);
                    Temporaneo[Offset + 7] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].ActionElement.For / 0x100);
                    Offset += 8;

                    // The label always occupies 20 bytes in the layout, and the offset advances by
                    // 20 whatever ScriviStringa writes.
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].Label, ref Temporaneo, Offset);
                    Offset += 20;

                    // Cluster, panel and the low-byte-first NextAction index close the 32-byte
                    // record.
                    Temporaneo[Offset + 0] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].Cluster;
                    Temporaneo[Offset + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].Panel;
                    Temporaneo[Offset + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].NextAction % 0x100);
                    Temporaneo[Offset + 3] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[abc].NextAction / 0x100);
                    Offset += 4;
                }
                // The whole 3200-byte buffer is sent even when fewer records were packed, so
                // unpacked slots go out as zero bytes.
                BytesTx = ScriviPacketStruct(Temporaneo, IndirizzoSorgente, 3200, 0, Convert.ToByte(FromPanel));
                Risposta &= (BytesTx > 0);
                return Risposta;
            }
            catch (Exception ExGen)
            {
                // Any exception ends up here, including an index past the end of a record array,
                // and is reported only through the message box.
                MessageBox.Show(ExGen.Message);
                return false;
            }
        }
        /// <summary>
        /// Fetches the 158000-byte IAS action block and unpacks it record by record into the node's
        /// ActionIAS array, starting at index 0. A short read makes the first loop pass return
        /// false before any record is written.
        /// </summary>
        public bool LeggiActionIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 47, Cluster, Panel, _SP_RAM);

                byte[] Temporaneo = new byte[158000];
                bool Risposta = true;
                bool Connesso = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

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

                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                int Pnt1 = 0;

                // 0xFF selects all 1000 records. Otherwise the end index is FromPanel +
                // HowManyPanel cut to a byte, and records 0 up to that index are unpacked.
                if (HowManyPanel == 0xFF)
                    Pnt1 = 1000;
                else
                    Pnt1 = (byte)(FromPanel + HowManyPanel);

                uint IndirizzoSorgente = 0U;
                int Offset = 0;
                int BytesRx = 0;

                IndirizzoSorgente = MappaRam.ActionListIAS;

                BytesRx = 0;
                // With a LongBuffer of length one the block is read from the device. Any longer
                // LongBuffer is taken as a memory image that begins at LoopModulePrg.
                if (this.LongBuffer.Length == 1)
                {
                    BytesRx = LeggiPacketStructIAS(ref Temporaneo, IndirizzoSorgente, 158000u, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    // The block's position in LongBuffer is its address minus LoopModulePrg.
                    // Array.Copy throws if LongBuffer is shorter than that position plus 158000,
                    // and the catch below then returns false.
                    uint Index = MappaRam.ActionListIAS - MappaRam.LoopModulePrg;

                    Array.Copy(this.LongBuffer, Index, Temporaneo, 0, Temporaneo.Length);
                    // A copied block is always counted as complete, so the size check below
                    // passes.
                    BytesRx = Temporaneo.Length;
                }
                for (int abc = 0; abc < Pnt1; abc++)
                {
                    // The check repeats on every pass, but BytesRx never changes, so the outcome
                    // is settled on the first pass.
                    Risposta &= (BytesRx >= Temporaneo.Length);
                    if (Risposta)
                    {
                        // Each IAS record is 158 bytes: 8 bytes of element data laid out as in the
                        // plain action list, a 125-byte zone mask, one spare byte, a 20-byte label
                        // and 4 bytes of routing. So 1000 records fill the 158000-byte block.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.What = Temporaneo[Offset + 0];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.How = Temporaneo[Offset + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.Where.Block = Temporaneo[Offset + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.Where.Idx = (ushort)(Temporaneo[Offset + 4] + Temporaneo[Offset + 5] * 0x100);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.For = (ushort)(Temporaneo[Offset + 6] + Temporaneo[Offset + 7] * 0x100);

                        Offset += 8;
                        // Array.Copy fills the node's existing ZonesMask array in place, so that
                        // array must already exist with room for 125 bytes.
                        Array.Copy(Temporaneo, Offset, _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.ZonesMask, 0, 125);
                        Offset += 125;
                        // Skips the spare byte between the zone mask and the label.
                        Offset++;
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].Label, Temporaneo, Offset);
                        Offset += 20;

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].Cluster = Temporaneo[Offset + 0];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].Panel = Temporaneo[Offset + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].NextAction = (ushort)(Temporaneo[Offset + 2] + Temporaneo[Offset + 3] * 0x100);
                        Offset += 4;
                    }
                    else
                    {
                        return false;
                    }
                }

                return Risposta;
            }
            catch (Exception ExGen)
            {
                MessageBox.Show(ExGen.Message);
                return false;
            }
        }

        /// <summary>
        /// Packs ActionIAS records from index 0 up to the computed end into the 158-byte layout
        /// that LeggiActionIAS reads. It then writes the full 158000-byte block to
        /// MappaRam.ActionListIAS.
        /// </summary>
        public bool ScriviActionIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 47, Cluster, Panel, _SP_RAM);

                byte[] Temporaneo = new byte[158000];
                bool Risposta = true;
                int BytesTx = 0;
                bool Connesso = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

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

                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                int Pnt1 = 0;

                if (HowManyPanel == 0xFF)
                    Pnt1 = 1000;
                else
                    Pnt1 = (byte)(FromPanel + HowManyPanel);

                uint IndirizzoSorgente = 0U;
                int Offset = 0;

                IndirizzoSorgente = MappaRam.ActionListIAS;
                for (int abc = 0; abc < Pnt1; abc++)
                {
                    Temporaneo[Offset + 0] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.What;
                    Temporaneo[Offset + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.How;
                    Temporaneo[Offset + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.Where.Block;
                    Temporaneo[Offset + 4] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.Where.Idx % 0x100);
                    Temporaneo[Offset + 5] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.Where.Idx / 0x100);
                    Temporaneo[Offset + 6] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.For % 0x100);
                    Temporaneo[Offset + 7] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.For / 0x100);
                    Offset += 8;

                    // The node's ZonesMask must hold at least 125 bytes, or Array.Copy throws and
                    // the method returns false.
                    Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].ActionElement.ZonesMask, 0, Temporaneo, Offset, 125);
                    Offset += 125;
                    // The spare byte, like byte 3 of the element data, is left zero.
                    Offset++;

                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].Label, ref Temporaneo, Offset);
                    Offset += 20;

                    Temporaneo[Offset + 0] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].Cluster;
                    Temporaneo[Offset + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].Panel;
                    Temporaneo[Offset + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].NextAction % 0x100);
                    Temporaneo[Offset + 3] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionIAS[abc].NextAction / 0x100);
                    Offset += 4;
                }
                // Slots past the packed records are sent as zeros because the whole block is
                // always written.
                BytesTx = ScriviPacketStructIAS(Temporaneo, IndirizzoSorgente, 158000, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                Risposta &= (BytesTx > 0);
                return Risposta;
            }
            catch (Exception ExGen)
            {
                MessageBox.Show(ExGen.Message);
                return false;
            }
        }

        /// <summary>
        /// Fetches the 1216-byte IAS timer block and unpacks the timers from FromPanel up to the
        /// computed end into TimersIAS. Each timer is read from its own slot in the block.
        /// </summary>
        public bool LeggiTimerIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 22, Cluster, Panel, _SP_RAM);

                byte[] Temporaneo = new byte[1216];
                bool Risposta = true;
                int BytesRx = 0;
                bool Connesso = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                byte Pnt1 = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    // Without a gateway FromPanel is forced to 0, so the range always starts at
                    // the first timer; with HowManyPanel 2 that means timers 0 and 1.
                    FromPanel = 0;
                }
                // 0xFF selects all 32 timers. Otherwise the end is FromPanel + HowManyPanel:
                // through a gateway, FromPanel 4 and HowManyPanel 3 give timers 4 to 6.
                if (HowManyPanel == 0xFF)
                    Pnt1 = 32;
                else
                    Pnt1 = (byte)(FromPanel + HowManyPanel);

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                uint IndirizzoSorgente = 0U;
                int Offset = 0;

                IndirizzoSorgente = MappaRam.AudioTimerPrg;

                if (this.LongBuffer.Length == 1)
                {
                    BytesRx = LeggiPacketStructIAS(ref Temporaneo, IndirizzoSorgente, 1216u, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    uint Index = MappaRam.AudioTimerPrg - MappaRam.LoopModulePrg;

                    Array.Copy(this.LongBuffer, Index, Temporaneo, 0, Temporaneo.Length);
                    BytesRx = Temporaneo.Length;
                }
                Offset = FromPanel * AnchiseGeneral.TIMERSTRUCT_SIZE;

                // Each timer record is 38 bytes: a 20-byte label and 18 bytes of schedule. 32
                // timers fill the 1216-byte block. Offset starts at FromPanel's record, so
                // each timer is read from its own slot.
                for (int abc = FromPanel; abc < Pnt1; abc++)
                {
                    Risposta &= (BytesRx >= Temporaneo.Length);
                    if (Risposta)
                    {
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Label, Temporaneo, Offset);
                        Offset += 20;

                        // Bytes 0 to 7 hold two time bands, each stored as start hour, start
                        // minute, stop hour, stop minute.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia1.OraStart = Temporaneo[Offset + 0];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia1.MinStart = Temporaneo[Offset + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia1.OraStop = Temporaneo[Offset + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia1.MinStop = Temporaneo[Offset + 3];

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia2.OraStart = Temporaneo[Offset + 4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia2.MinStart = Temporaneo[Offset + 5];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia2.OraStop = Temporaneo[Offset + 6];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia2.MinStop = Temporaneo[Offset + 7];

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Day = Temporaneo[Offset + 8];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Month = Temporaneo[Offset + 9];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Year = Temporaneo[Offset + 10];

                        // Day of Week
                        byte dummy = 0;
                        // Each bit of byte 11 goes to its own day field at the same bit position,
                        // so the field holds either 0 or that bit's value. For example, a byte 11
                        // of 0x06 gives Lunedi 0x02, Martedi 0x04 and 0 for every other day.
                        if (AnchiseFunction.IsBitSet(Temporaneo[Offset + 11], 0))
                            dummy = AnchiseFunction.SetBit(dummy, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Domenica = dummy;
                        dummy = 0;
                        if (AnchiseFunction.IsBitSet(Temporaneo[Offset + 11], 1))
                            dummy = AnchiseFunction.SetBit(dummy, 1, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Lunedi = dummy;
                        dummy = 0;
                        if (AnchiseFunction.IsBitSet(Temporaneo[Offset + 11], 2))
                            dummy = AnchiseFunction.SetBit(dummy, 2, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Martedi = dummy;
                        dummy = 0;
                        if (AnchiseFunction.IsBitSet(Temporaneo[Offset + 11], 3))
                            dummy = AnchiseFunction.SetBit(dummy, 3, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Mercoledi = dummy;
                        dummy = 0;
                        if (AnchiseFunction.IsBitSet(Temporaneo[Offset + 11], 4))
                            dummy = AnchiseFunction.SetBit(dummy, 4, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Giovedi = dummy;
                        dummy = 0;
                        if (AnchiseFunction.IsBitSet(Temporaneo[Offset + 11], 5))
                            dummy = AnchiseFunction.SetBit(dummy, 5, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Venerdi = dummy;
                        dummy = 0;
                        if (AnchiseFunction.IsBitSet(Temporaneo[Offset + 11], 6))
                            dummy = AnchiseFunction.SetBit(dummy, 6, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Sabato = dummy;
                        dummy = 0;
                        if (AnchiseFunction.IsBitSet(Temporaneo[Offset + 11], 7))
                            dummy = AnchiseFunction.SetBit(dummy, 7, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Festivi = dummy;
                        dummy = 0;

                        dummy = 0;
                        // NoFestivo comes from bit 0 of byte 12 and holds 0 or 1.
                        if (AnchiseFunction.IsBitSet(Temporaneo[Offset + 12], 0))
                            dummy = AnchiseFunction.SetBit(dummy, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.NoFestivo = dummy;
                        dummy = 0;
                        // Enabled comes from bit 7 of byte 12 but is stored in bit 0, so it holds
                        // 0 or 1. Byte 13 is not read.
                        if (AnchiseFunction.IsBitSet(Temporaneo[Offset + 12], 7))
                            dummy = AnchiseFunction.SetBit(dummy, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Enabled = dummy;
                        dummy = 0;

                        // The start and stop action IDs are low-byte-first words at bytes 14-15
                        // and 16-17.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].StartActionId = (ushort)(Temporaneo[Offset + 14] + Temporaneo[Offset + 15] * 0x100);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].StopActionId = (ushort)(Temporaneo[Offset + 16] + Temporaneo[Offset + 17] * 0x100);

                        Offset += 18;
                    }
                    else
                    {
                        return false;
                    }
                }
                return Risposta;
            }
            catch (Exception ExGen)
            {
                MessageBox.Show(ExGen.Message);
                return false;
            }
        }
        /// <summary>
        /// Packs timers from FromPanel up to the computed end into the same 38-byte layout that
        /// LeggiTimerIAS reads. It then writes the whole 1216-byte block to MappaRam.AudioTimerPrg.
        /// </summary>
        public bool ScriviTimerIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 22, Cluster, Panel, _SP_RAM);

                bool Risposta = true;
                bool Connesso = (HowManyPanel != 0);
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

                byte[] Temporaneo = new byte[1216];
                System.Text.ASCIIEncoding encode = new System.Text.ASCIIEncoding();
                byte Pnt1 = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }

                if (HowManyPanel == 0xFF)
                    Pnt1 = 32;
                else
                    Pnt1 = (byte)(FromPanel + HowManyPanel);
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                uint IndirizzoSorgente = 0U;
                int BytesTx = 0;
                // Writing starts at FromPanel's slot, so each timer lands where LeggiTimerIAS
                // looks for it.
                int Offset = FromPanel * AnchiseGeneral.TIMERSTRUCT_SIZE;

                for (int abc = FromPanel; abc < Pnt1; abc++)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Label, ref Temporaneo, Offset);
                    Offset += 20;

                    Temporaneo[Offset + 0] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia1.OraStart;
                    Temporaneo[Offset + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia1.MinStart;
                    Temporaneo[Offset + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia1.OraStop;
                    Temporaneo[Offset + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia1.MinStop;

                    Temporaneo[Offset + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia2.OraStart;
                    Temporaneo[Offset + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia2.MinStart;
                    Temporaneo[Offset + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia2.OraStop;
                    Temporaneo[Offset + 7] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Fascia2.MinStop;

                    Temporaneo[Offset + 8] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Day;
                    Temporaneo[Offset + 9] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Month;
                    Temporaneo[Offset + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].Year;

                    // Each day field is tested at the bit of its own position, mirroring the read.
                    // Martedi is sent only if its bit 2 is set, so a Martedi value of 1 sets
                    // nothing in byte 11.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Domenica, 0))
                        Temporaneo[Offset + 11] = AnchiseFunction.SetBit(Temporaneo[Offset + 11], 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Lunedi, 1))
                        Temporaneo[Offset + 11] = AnchiseFunction.SetBit(Temporaneo[Offset + 11], 1, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Martedi, 2))
                        Temporaneo[Offset + 11] = AnchiseFunction.SetBit(Temporaneo[Offset + 11], 2, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Mercoledi, 3))
                        Temporaneo[Offset + 11] = AnchiseFunction.SetBit(Temporaneo[Offset + 11], 3, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Giovedi, 4))
                        Temporaneo[Offset + 11] = AnchiseFunction.SetBit(Temporaneo[Offset + 11], 4, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Venerdi, 5))
                        Temporaneo[Offset + 11] = AnchiseFunction.SetBit(Temporaneo[Offset + 11], 5, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Sabato, 6))
                        Temporaneo[Offset + 11] = AnchiseFunction.SetBit(Temporaneo[Offset + 11], 6, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Festivi, 7))
                        Temporaneo[Offset + 11] = AnchiseFunction.SetBit(Temporaneo[Offset + 11], 7, true);

                    // NoFestivo and Enabled are both tested at bit 0; Enabled is sent in bit 7 of
                    // byte 12. Byte 13 stays zero.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.NoFestivo, 0))
                        Temporaneo[Offset + 12] = AnchiseFunction.SetBit(Temporaneo[Offset + 12], 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].DayOfWeek.Enabled, 0))
                        Temporaneo[Offset + 12] = AnchiseFunction.SetBit(Temporaneo[Offset + 12], 7, true);

                    Temporaneo[Offset + 14] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].StartActionId % 0x100);
                    Temporaneo[Offset + 15] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].StartActionId / 0x100);
                    Temporaneo[Offset + 16] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].StopActionId % 0x100);
                    Temporaneo[Offset + 17] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TimersIAS[abc].StopActionId / 0x100);
                    Offset += 18;
                }
                IndirizzoSorgente = MappaRam.AudioTimerPrg;
 
                    // Timers outside the packed range go out as zero bytes, since the full
                    // 1216-byte block is always written.
                    BytesTx = ScriviPacketStructIAS(Temporaneo, IndirizzoSorgente, 1216, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                Risposta &= (BytesTx > 0);
                return Risposta;
            }
            catch (Exception ExGen)
            {
                MessageBox.Show(ExGen.Message);
                return false;
            }
        }

        /// <summary>
        /// Fetches the 20-byte periodic action block and unpacks entries from FromPanel up to the
        /// computed end into PeriodicActionIAS, four bytes per entry.
        /// </summary>
        public bool LeggiPeriodicTimerIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 45, Cluster, Panel, _SP_RAM);

                byte[] Temporaneo = new byte[20];
                bool Risposta = true;
                int BytesRx = 0;
                bool Connesso = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                byte Pnt1 = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }
                // 0xFF selects all 5 entries, which at 4 bytes each make up the 20-byte block.
                if (HowManyPanel == 0xFF)
                    Pnt1 = 5;
                else
                    Pnt1 = (byte)(FromPanel + HowManyPanel);

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                uint IndirizzoSorgente = 0U;
                int Offset = 0;

                IndirizzoSorgente = MappaRam.PeriodicActionPrgIAS;

                if (this.LongBuffer.Length == 1)
                {
                    BytesRx = LeggiPacketStructIAS(ref Temporaneo, IndirizzoSorgente, 20u, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    uint Index = MappaRam.PeriodicActionPrgIAS - MappaRam.LoopModulePrg;

                    Array.Copy(this.LongBuffer, Index, Temporaneo, 0, Temporaneo.Length);
                    BytesRx = Temporaneo.Length;
                }
                // Each entry starts at FromPanel times 4, so entry 2 starts at byte 8.
                Offset = FromPanel * 4;

                for (int abc = FromPanel; abc < Pnt1; abc++)
                {
                    Risposta &= (BytesRx >= Temporaneo.Length);
                    if (Risposta)
                    {
                        // The period is a low-byte-first word. The sum is at most 65535, so
                        // Convert.ToUInt16 cannot overflow here.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicActionIAS[abc].Period = Convert.ToUInt16(Temporaneo[Offset + 0] + Temporaneo[Offset + 1] * 0x100);
                        // The index is read as a little-endian word. For example,
                        // bytes 0x05 and 0x01 give 261.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicActionIAS[abc].ActionIdx = (ushort)(Temporaneo[Offset + 2] + Temporaneo[Offset + 3] * 0x100);
                        Offset += 4;
                    }
                    else
                    {
                        return false;
                    }
                }
                return Risposta;
            }
            catch (Exception ExGen)
            {
                MessageBox.Show(ExGen.Message);
                return false;
            }
        }
        /// <summary>
        /// Packs periodic action entries into 4-byte slots, period then action index, each low byte
        /// first. It then writes the full 20-byte block to MappaRam.PeriodicActionPrgIAS.
        /// </summary>
        public bool ScriviPeriodicTimerIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 45, Cluster, Panel, _SP_RAM);

                bool Risposta = true;
                bool Connesso = (HowManyPanel != 0);
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

                byte[] Temporaneo = new byte[20];
                System.Text.ASCIIEncoding encode = new System.Text.ASCIIEncoding();
                byte Pnt1 = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    // As in the read, direct access without a gateway always starts at entry 0.
                    FromPanel = 0;
                }
                if (HowManyPanel == 0xFF)
                    Pnt1 = 5;
                else
                    Pnt1 = (byte)(FromPanel + HowManyPanel);

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                uint IndirizzoSorgente = 0U;
                int BytesTx = 0;
                int Offset = FromPanel * 4;

                for (int abc = FromPanel; abc < Pnt1; abc++)
                {
                    Temporaneo[Offset + 0] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicActionIAS[abc].Period % 0x100);
                    Temporaneo[Offset + 1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicActionIAS[abc].Period / 0x100);
                    Temporaneo[Offset + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicActionIAS[abc].ActionIdx % 0x100);
                    Temporaneo[Offset + 3] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicActionIAS[abc].ActionIdx / 0x100);
                    Offset += 4;
                }
                IndirizzoSorgente = MappaRam.PeriodicActionPrgIAS;

                // Entries outside the packed range are sent as zeros, since the whole block is
                // always written.
                BytesTx = ScriviPacketStructIAS(Temporaneo, IndirizzoSorgente, 20, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                Risposta &= (BytesTx > 0);
                return Risposta;
            }
            catch (Exception ExGen)
            {
                MessageBox.Show(ExGen.Message);
                return false;
            }
        }

    }
}
