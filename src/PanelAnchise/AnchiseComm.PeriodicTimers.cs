/*
 * Moves periodic timer actions, and a node's DNS value, between the RAM image passed by reference
 * and a panel's memory map. Each method first points the channel at the panel, either at its
 * Hornet gateway address or at 0. It then works on a fixed byte buffer: 40 bytes split into five
 * 8-byte action slots, or 4 bytes for DNS. LeggiPeriodicTimer decodes the buffer into the RAM
 * image, taking it from LongBuffer or from a panel read. The two Scrivi methods pack values from
 * the RAM image and send them to a MappaRam address. Every method catches any exception, shows its
 * text in a message box and returns false.
 */
using System;
using System.Text;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Returns true only when a full 40-byte packet was available and every requested slot was
        /// decoded. In each slot, bytes 0-5 hold Delay, Period and ActionIdx as little-endian
        /// words, and byte 6 holds the flag bits.
        /// </summary>
        public bool LeggiPeriodicTimer(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster,
                                        byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                //Request function status
                AssegnaLabel(0, 45, Cluster, Panel, _SP_RAM, 0);
                bool Flag = true;
                bool ModalitàPacchetto = (HowManyPanel != 0);
                if (HowManyPanel == 0)
                    HowManyPanel = 1; // per evitare asserzioni da librerie di sistema se = 0;
                byte[] PlusPacket = new byte[40];
                ASCIIEncoding encodingPlus = new ASCIIEncoding();
                byte PlusFor = 0;

                // With the gateway, FromPanel is kept as given. Without it, FromPanel becomes 0
                // and the loop starts at slot 0. HowManyPanel 255 always means slots up to 5. For
                // example, FromPanel 2 with HowManyPanel 2 gives slots 2 and 3, which is bytes 16
                // to 31.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }

                //Entro qui soltanto se ho la comunicazione normale
                if (HowManyPanel == 255) PlusFor = 5; else PlusFor = (byte)(FromPanel + HowManyPanel);

                // The channel's cluster changes only when CambiaClusterCanele is set; otherwise
                // the cluster it already holds is kept.
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                //allinea il canale con il cluster
                uint BaseActionAdr = 0;
                int Readed = 0; //Per togliere i warning dal build

                BaseActionAdr = MappaRam.PeriodicActionPrg;

                // A one-byte LongBuffer means nothing is cached, so the packet is read from the
                // panel. Otherwise LongBuffer is indexed as memory starting at LoopModulePrg, and
                // the slots are copied from offset PeriodicActionPrg minus LoopModulePrg. Readed
                // is then set to the full 40, so the length check passes.
                if (this.LongBuffer.Length == 1)
                    Readed = LeggiPacketStruct(ref PlusPacket, BaseActionAdr, (uint)PlusPacket.Length, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                else
                {
                    uint st = MappaRam.PeriodicActionPrg - MappaRam.LoopModulePrg;
                    Array.Copy(this.LongBuffer, st, PlusPacket, 0L, PlusPacket.Length);
                    Readed = PlusPacket.Length;
                }


                // Trasformazione in structura dato
                int j = FromPanel * 8;
                // The packet slot j starts at FromPanel * 8, so each action reads its own slot,
                // and FromPanel + HowManyPanel must stay at or below 5, or j runs past the 40 bytes.
                for (int i = FromPanel; i < PlusFor; i++)
                {
                    // A short read fails here at the first slot, so the method returns false
                    // before any RAM field is changed.
                    Flag &= (Readed >= PlusPacket.Length);
                    if (Flag)
                    {
                        // Two bytes form one value, low byte first. For example, bytes 232 and 3
                        // give 232 + 3 * 256 = 1000.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].Delay = (ushort)(PlusPacket[j] + PlusPacket[j + 1] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].Period = (ushort)(PlusPacket[j + 2] + PlusPacket[j + 3] * 256);
                        // The index is read as a little-endian word. For example, bytes 7 and 1
                        // give 263.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].ActionIdx = (ushort)(PlusPacket[j + 4] + PlusPacket[j + 5] * 256);
                        byte bit = 0; //Verifica su flag
                        // Enabled keeps bit 0, so it becomes 1 or 0. Now keeps bit 1 in place, so
                        // it becomes 2 or 0. The write method tests the same bit positions, so
                        // values round-trip.
                        if (AnchiseFunction.IsBitSet(PlusPacket[j + 6], 0)) bit = AnchiseFunction.SetBit(bit, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].Flag.Enabled = bit;
                        bit = 0; //Verifica su flag
                        if (AnchiseFunction.IsBitSet(PlusPacket[j + 6], 1)) bit = AnchiseFunction.SetBit(bit, 1, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].Flag.Now = bit;
                        // Steps j to the next 8-byte slot; slot bytes 7 are never read.
                        j += 8;
                    }
                    else
                        return false;
                }

                return Flag;
            }
            catch (Exception caught)
            {
                // Any exception lands here, including an index error from the slot arithmetic. It
                // is shown to the user and reported as false.
                System.Windows.Forms.MessageBox.Show(caught.Message);
                return false;
            }
        }
        /// <summary>
        /// Packs the requested slots of the RAM image into a fresh 40-byte buffer at the same
        /// offsets the read uses. The whole buffer is then sent to PeriodicActionPrg. Returns true
        /// when ScriviPacketStruct reports a positive count.
        /// </summary>
        public bool ScriviPeriodicTimer(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster,
                                                byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                //Request function status
                AssegnaLabel(1, 45, Cluster, Panel, _SP_RAM, 0);
                bool Flag = true;
                bool ModalitàPacchetto = (HowManyPanel != 0);
                ASCIIEncoding encodings = new ASCIIEncoding();
                if (HowManyPanel == 0)
                    HowManyPanel = 1; // per evitare asserzioni da librerie di sistema se = 0;
                byte[] PlusPacket = new byte[40];
                ASCIIEncoding encodingPlus = new ASCIIEncoding();
                byte PlusFor = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }

                //Entro qui soltanto se ho la comunicazione normale
                if (HowManyPanel == 255) PlusFor = 5; else PlusFor = (byte)(FromPanel + HowManyPanel);

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                //allinea il canale con il cluster
                uint BaseActionAdr = 0;
                int Readed = 0;

                //Copio di dati in un buffer packed
                int j = FromPanel * 8;
                for (int i = FromPanel; i < PlusFor; i++)
                {
                    // Splits each word low byte first, the reverse of the read. For example, Delay
                    // 1000 gives 232 and then 3.
                    PlusPacket[j] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].Delay % 256);
                    PlusPacket[j + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].Delay / 256);
                    PlusPacket[j + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].Period % 256);
                    PlusPacket[j + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].Period / 256);
                    PlusPacket[j + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].ActionIdx % 256);
                    PlusPacket[j + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].ActionIdx / 256);
                    // The new array starts at zero, so byte j+6 only gets bit 0 when Enabled has
                    // bit 0 set. It only gets bit 1 when Now has bit 1 set.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].Flag.Enabled, 0)) PlusPacket[j + 6] = AnchiseFunction.SetBit(PlusPacket[j + 6], 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PeriodicAction[i].Flag.Now, 1)) PlusPacket[j + 6] = AnchiseFunction.SetBit(PlusPacket[j + 6], 1, true);
                    j += 8;
                }

                // The address is fixed, and the loop has already placed each slot at its own
                // offset inside the buffer.
                BaseActionAdr = MappaRam.PeriodicActionPrg;

                //Invio al pannello
                Readed = ScriviPacketStruct(PlusPacket, BaseActionAdr, PlusPacket.Length);

                // A zero or negative result from ScriviPacketStruct turns the result false.
                Flag &= (Readed > 0);

                return Flag;
            }
            catch (Exception caught)
            {
                System.Windows.Forms.MessageBox.Show(caught.Message);
                return false;
            }
        }

        /// <summary>
        /// Follows the same channel setup as the timer methods. The payload is always the four
        /// bytes of MyDNS, written to MappaRam.DNSServer.
        /// </summary>
        public bool ScriviDNs(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster,
                                byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                bool Flag = true;
                bool ModalitàPacchetto = (HowManyPanel != 0);
                ASCIIEncoding encodings = new ASCIIEncoding();
                if (HowManyPanel == 0)
                    HowManyPanel = 1; // per evitare asserzioni da librerie di sistema se = 0;
                byte[] PlusPacket = new byte[4];
                ASCIIEncoding encodingPlus = new ASCIIEncoding();
                byte PlusFor = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }

                //Entro qui soltanto se ho la comunicazione normale
                if (HowManyPanel == 255) PlusFor = 5; else PlusFor = (byte)(FromPanel + HowManyPanel);

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                //allinea il canale con il cluster
                uint BaseActionAdr = 0;
                int Readed = 0;

                //Copio di dati in un buffer packed
                int j = 0;
                // Stores MyDNS low byte first by shifting 8, 16 and 24 bits and keeping each
                // remainder mod 256. For example, 258 becomes bytes 2, 1, 0, 0.
                PlusPacket[0] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MyDNS % 256);
                PlusPacket[1] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].MyDNS >> 8) % 256);
                PlusPacket[2] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].MyDNS >> 16) % 256);
                PlusPacket[3] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].MyDNS >> 24) % 256);

                BaseActionAdr = MappaRam.DNSServer;

                //Invio al pannello
                Readed = ScriviPacketStruct(PlusPacket, BaseActionAdr, PlusPacket.Length);

                // As with the timers, the write counts as done only when ScriviPacketStruct
                // returns a positive count.
                Flag &= (Readed > 0);

                return Flag;
            }
            catch (Exception caught)
            {
                // Any conversion or transfer exception is shown in a message box and ends the call
                // with false.
                System.Windows.Forms.MessageBox.Show(caught.Message);
                return false;
            }
        }
    }
}
