/*
 * Moves per-panel configuration and status between the shared RAM image (_SP_RAM, passed by ref)
 * and a panel's memory. Each method first aims the shared _myCanale channel: Panel becomes the
 * node's Hornet address when routed through a gateway and 0 otherwise, and Cluster changes only on
 * request. It then picks a MappaRam address and either transfers a fixed-size byte block with
 * LeggiPacketStructIAS/ScriviPacketStructIAS or, for reads when LongBuffer holds more than one
 * byte, copies that block out of LongBuffer. Readers unpack the bytes into
 * LanCluster[Cluster].Nodo[Panel], and the matching writers pack the same fields back in the same
 * layout, so the two sides must change together.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MetroFramework.Controls;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net.NetworkInformation;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Reads the 504-byte manual-emergency block at MappaRam.ManEmergPrg into the node's
        /// ManEmergPrg. Byte 0 holds the flags and byte 1 holds EmergencyEndMex. It is followed by
        /// four 125-byte zone masks at offsets 2, 127, 252 and 377, so 502 bytes are decoded.
        /// Returns false when nothing is read or when any step throws.
        /// </summary>
        public bool LeggiManEmergPrg(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                    byte FromPanel, byte HowManyPanel,
                                    byte Cluster, byte Panel,
                                    bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {

            try
            {

                AssegnaLabelULTRAVOX(0, 10, Cluster, Panel, _SP_RAM, 0, 512);

                bool Stato = true;

                bool HowmanyPanelOriginal = HowManyPanel != 0;

                // A count of zero is treated as one, so the sum below is at least FromPanel + 1.
                if (HowManyPanel == 0)
                    HowManyPanel = 1;

                byte[] Param = new byte[504];

                ASCIIEncoding enc = new ASCIIEncoding();

                int Qt = 0;

                // _myCanale is shared by every transfer in this class, so its Panel field must be
                // set before each read or write. A Hornet-routed node uses its gateway address and
                // a direct node uses 0.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255)
                {
                    Qt = 504;
                }
                else
                {
                    // The byte cast wraps the sum, so FromPanel 250 with HowManyPanel 10 gives 4,
                    // not 260.
                    Qt = (byte)(FromPanel + HowManyPanel);
                }

                uint Addr = 0;

                int lettibyte = 0;
                int Cnt = 0;

                #region MyRegion
                // When CambiaClusterCanele is false the channel keeps whatever cluster the
                // previous call left on it.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                Addr = MappaRam.ManEmergPrg;
                // A one-element LongBuffer means no cached memory image, so the block is read from
                // the panel. Otherwise LongBuffer is treated as memory starting at
                // MappaRam.LoopModulePrg, which is why the copy offset subtracts that base.
                if (LongBuffer.Length == 1)
                {
                    lettibyte = LeggiPacketStructIAS(ref Param, Addr, Convert.ToUInt32(Param.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {

                    uint Addr_Localzero = MappaRam.ManEmergPrg - MappaRam.LoopModulePrg;
                    // If LongBuffer is shorter than offset + 504, Array.Copy throws, and the catch
                    // below reports the error and returns false.
                    Array.Copy(LongBuffer, Addr_Localzero, Param, 0, Param.Length);
                    lettibyte = Param.Length;
                }

                // Any positive count is accepted. Bytes a short read did not fill stay zero from
                // the allocation and decode as cleared flags and empty masks.
                if (lettibyte > 0)
                {
                    // All flags are cleared first, so a bit that is clear in byte 0 leaves its
                    // field at 0. A set bit stores its own bit value rather than 1. For example,
                    // byte 0x0A gives SystemParts = 2 and Zones = 8, with the rest 0. Bit 5 is not
                    // mapped.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.UseManEmergHelp = 0;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.SystemParts = 0;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.WholeSystem = 0;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.Zones = 0;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.Groups = 0;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.Warning = 0;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.AlertEvac = 0;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 0))
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.UseManEmergHelp = 1;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 1))
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.SystemParts = 2;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 2))
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.WholeSystem = 4;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 3))
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.Zones = 8;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 4))
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.Groups = 16;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 6))
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.Warning = 64;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 7))
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.AlertEvac = 128;
                    Cnt++;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.EmergencyEndMex = Param[Cnt];
                    Cnt++;
                    // Each mask is copied into the node's existing array, which must already hold
                    // at least 125 bytes.
                    Array.Copy(Param, Cnt, _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.AlertZonesMask, 0, 125);
                    Cnt += 125;
                    Array.Copy(Param, Cnt, _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.EvacZonesMask, 0, 125);
                    Cnt += 125;
                    Array.Copy(Param, Cnt, _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.PTTZonesMask, 0, 125);
                    Cnt += 125;
                    Array.Copy(Param, Cnt, _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.EmergencyEndZonesMask, 0, 125);
                    Cnt += 125;
                }
                else
                    return false;
                #endregion


                return Stato;


            }
            catch (Exception err)
            {
                // Any exception during setup, transfer or decoding is shown to the user, and the
                // call reports failure.
                MessageBox.Show(err.Message);
                return false;
            }
        }

        /// <summary>
        /// Packs the node's ManEmergPrg into the same 504-byte layout that LeggiManEmergPrg decodes
        /// and writes it to MappaRam.ManEmergPrg in one transfer. The label call takes 21 for the
        /// PRAESIDIA and PRAESIDIA-ULTRA models and 91 for every other model.
        /// </summary>
        public bool ScriviManEmergPrg(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                    byte FromPanel, byte HowManyPanel,
                                    byte Cluster, byte Panel,
                                    bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {

            try
            {

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    AssegnaLabel(1, 21, Cluster, Panel, _SP_RAM, 0);
                else
                    AssegnaLabel(1, 91, Cluster, Panel, _SP_RAM, 0);


                bool Stato = true;

                bool HowmanyPanelOriginal = HowManyPanel != 0;

                if (HowManyPanel == 0)
                    HowManyPanel = 1;

                byte[] Param = new byte[504];

                ASCIIEncoding enc = new ASCIIEncoding();

                int Qt = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255)
                {
                    Qt = 504;
                }
                else
                {
                    Qt = (byte)(FromPanel + HowManyPanel);
                }

                int Cnt = 0;
                byte Flag = 0;

                // Each flag field is tested at the same bit it occupies in the output byte. This
                // matches the reader, which stores bit values such as SystemParts = 2. A field
                // holding 1 instead of its bit value (other than UseManEmergHelp) is therefore
                // sent as clear.
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.UseManEmergHelp, 0))
                    Flag = AnchiseFunction.SetBit(Flag, 0, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.SystemParts, 1))
                    Flag = AnchiseFunction.SetBit(Flag, 1, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.WholeSystem, 2))
                    Flag = AnchiseFunction.SetBit(Flag, 2, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.Zones, 3))
                    Flag = AnchiseFunction.SetBit(Flag, 3, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.Groups, 4))
                    Flag = AnchiseFunction.SetBit(Flag, 4, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.Warning, 6))
                    Flag = AnchiseFunction.SetBit(Flag, 6, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.Flags.AlertEvac, 7))
                    Flag = AnchiseFunction.SetBit(Flag, 7, true);

                // The layout mirrors the reader: flags at 0, EmergencyEndMex at 1, and masks at 2,
                // 127, 252 and 377. Bytes 502 and 503 keep their zero from the allocation and are
                // sent with the rest.
                Param[Cnt] = Flag;
                Cnt++;
                Param[Cnt] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.EmergencyEndMex;
                Cnt++;
                Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.AlertZonesMask, 0, Param, Cnt, 125);
                Cnt += 125;
                Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.EvacZonesMask, 0, Param, Cnt, 125);
                Cnt += 125;
                Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.PTTZonesMask, 0, Param, Cnt, 125);
                Cnt += 125;
                Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ManEmergPrg.EmergencyEndZonesMask, 0, Param, Cnt, 125);
                Cnt += 125;

                uint Addr = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                Addr = MappaRam.ManEmergPrg;

                // The result is true only if the write reports a positive count.
                Stato &= (ScriviPacketStructIAS(Param, Addr, Convert.ToUInt16(Param.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0);

                return Stato;


            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the 36-byte panel block and writes it to MappaRam.PanelPrg. The layout is: label
        /// in bytes 0–19, ClearSilenceTime in 20–21 (low byte first), RepeaterAddress in 22, the
        /// flag byte in 23, eleven ActiveEvtPriority bytes in 24–34 and the Extra byte in 35. There
        /// is no try block here, so exceptions reach the caller instead of a message box.
        /// </summary>
        public bool ScriviPanelFPAM(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                    byte FromPanel, byte HowManyPanel,
                                    byte Cluster, byte Panel,
                                    bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {

            AssegnaLabelULTRAVOX(1, 10, Cluster, Panel, _SP_RAM, 0, 512);

            byte[] Data = new byte[36];

            HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

            byte QtPanel = 0;

            if (DaHornetGateway)
            {
                _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
            }
            else
            {
                _myCanale.Panel = 0;
                // For a direct connection the start index is forced to 0.
                FromPanel = 0;
            }

            if (HowManyPanel == 255)
            {
                QtPanel = (byte)Data.Length;
            }
            else
            {
                QtPanel = (byte)(FromPanel + HowManyPanel);
            }

            if (CambiaClusterCanele)
                _myCanale.Cluster = Cluster;

            bool Stato = true;

            ASCIIEncoding enc = new ASCIIEncoding();
            uint Addr = 0;

            int Cnt = 0;

            // Cnt is set to 20 rather than advanced, so the label always occupies a 20-byte field
            // and the fixed fields that follow keep their offsets.
            ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Label, ref Data, Cnt);
            Cnt = 20;
            // The time is split low byte first: 300 gives 44 at byte 20 and 1 at byte 21.
            Data[Cnt] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.ClearSilenceTime % 256);
            Data[Cnt + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.ClearSilenceTime / 256);
            Data[Cnt + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.RepeaterAddress;

            byte Flag = 0;

            Flag = 0;
            // The Flag fields are tested at bit 0 because LeggiPanelFPAM stores each as 0 or 1.
            // They map to bits 0, 1, 3, 5, 6 and 7 of byte 23, and bits 2 and 4 stay zero. Data is
            // freshly allocated, so bits only need setting.
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.BuzzerMute, 0))
                Data[Cnt + 3] = AnchiseFunction.SetBit(Data[Cnt + 3], 0, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.ModBusTcpDisabled, 0))
                Data[Cnt + 3] = AnchiseFunction.SetBit(Data[Cnt + 3], 1, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.DimLCDOnMainFault, 0))
                Data[Cnt + 3] = AnchiseFunction.SetBit(Data[Cnt + 3], 3, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.CmdsFromFirePanel, 0))
                Data[Cnt + 3] = AnchiseFunction.SetBit(Data[Cnt + 3], 5, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.IsPanel, 0))
                Data[Cnt + 3] = AnchiseFunction.SetBit(Data[Cnt + 3], 6, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.LockSilence, 0))
                Data[Cnt + 3] = AnchiseFunction.SetBit(Data[Cnt + 3], 7, true);
            // ActiveEvtPriority must have at least 11 entries; they fill bytes 24 to 34.
            for (int ic = 0; ic < 11; ic++)
                Data[Cnt + 4 + ic] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.ActiveEvtPriority[ic];

            // 20 + 15 = 35, the last byte of the block, which carries the Extra bits.
            Cnt += 15;


            Flag = 0;
            // Unlike Flag, each Extra field is tested at the bit it is written to, because the
            // reader stores it at that position. For example, PPT holds 2 and sets bit 1.
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Extra.DefaultButtonPos, 0))
                Data[Cnt] = AnchiseFunction.SetBit(Data[Cnt], 0, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Extra.PPT, 1))
                Data[Cnt] = AnchiseFunction.SetBit(Data[Cnt], 1, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Extra.FirePanelSynchro, 2))
                Data[Cnt] = AnchiseFunction.SetBit(Data[Cnt], 2, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Extra.SDCard, 3))
                Data[Cnt] = AnchiseFunction.SetBit(Data[Cnt], 3, true);
            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Extra.ChangeRemotely, 4))
                Data[Cnt] = AnchiseFunction.SetBit(Data[Cnt], 4, true);

            Addr = MappaRam.PanelPrg;
            // The whole 36-byte block goes out in one write, and the result is true only for a
            // positive count.
            Stato &= (ScriviPacketStructIAS(Data, Addr, Convert.ToUInt16(Data.Length), 0, 4, _SP_RAM.LenPacket,
              _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0);

            return Stato;

        }

        /// <summary>
        /// Reads 10-byte runtime blocks at MappaRam.PanelRt + Ub for Ub from FromPanel up to Qt -
        /// 1. The address steps by one per index. Only byte 0 is decoded, into the node's
        /// Info.Cabinet and Info.Slot. Every iteration writes the same node, so the last successful
        /// read is what remains.
        /// </summary>
        public bool LeggiPanelCpuIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                    byte FromPanel, byte HowManyPanel,
                                    byte Cluster, byte Panel,
                                    bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {

            try
            {

                bool Stato = true;

                bool HowmanyPanelOriginal = HowManyPanel != 0;

                if (HowManyPanel == 0)
                    HowManyPanel = 1;

                byte[] Param = new byte[10];

                ASCIIEncoding enc = new ASCIIEncoding();

                int Qt = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    // A direct connection always starts from address PanelRt itself.
                    FromPanel = 0;
                }

                if (HowManyPanel == 255)
                {
                    // A count of 255 reads a single block here.
                    Qt = (byte)(FromPanel + 1);
                }
                else
                {
                    Qt = (byte)(FromPanel + HowManyPanel);
                }

                uint Addr = 0;

                int lettibyte = 0;
                int Cnt = 0;

                #region MyRegion
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                for (int Ub = FromPanel; Ub < Qt; Ub++)
                {
                    Addr = (uint)(MappaRam.PanelRt + Ub);
                    lettibyte = LeggiPacketStructIAS(ref Param, Addr, Convert.ToUInt32(Param.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                    // Each block must arrive complete. A short read returns false at once, keeping
                    // any values already stored by earlier iterations.
                    if (lettibyte >= Param.Length)
                    {
                        // Cabinet is the two-bit value of bits 0 and 1, and Slot is bit 2. For
                        // example, 0x06 gives Cabinet 2 and Slot 1, and 0x00 gives 0 and 0.
                        byte PowerSupply = 0;
                        if (AnchiseFunction.IsBitSet(Param[0], 0) && AnchiseFunction.IsBitSet(Param[0], 1))
                            PowerSupply = 3;
                        else if (AnchiseFunction.IsBitSet(Param[0], 0) && !AnchiseFunction.IsBitSet(Param[0], 1))
                            PowerSupply = 1;
                        else if (!AnchiseFunction.IsBitSet(Param[0], 0) && AnchiseFunction.IsBitSet(Param[0], 1))
                            PowerSupply = 2;

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Info.Cabinet = PowerSupply;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Info.Slot = Convert.ToByte(AnchiseFunction.IsBitSet(Param[0], 2));
                    }
                    else
                        return false;
                }
                #endregion


                return Stato;


            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }


        /// <summary>
        /// Reads the 36-byte panel block at MappaRam.PanelPrg, from the panel or from the
        /// LongBuffer image, and unpacks it in the layout ScriviPanelFPAM writes. Unlike the
        /// emergency read, it needs all 36 bytes.
        /// </summary>
        public bool LeggiPanelFPAM(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                    byte FromPanel, byte HowManyPanel,
                                    byte Cluster, byte Panel,
                                    bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {

            try
            {

                AssegnaLabelULTRAVOX(0, 10, Cluster, Panel, _SP_RAM, 0, 512);

                bool Stato = true;

                bool HowmanyPanelOriginal = HowManyPanel != 0;

                if (HowManyPanel == 0)
                    HowManyPanel = 1;

                byte[] Param = new byte[36];

                ASCIIEncoding enc = new ASCIIEncoding();

                byte Qt = 0;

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
                    Qt = (byte)Param.Length;
                }
                else
                {
                    Qt = (byte)(FromPanel + HowManyPanel);
                }

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                uint Addr = 0;

                int lettibyte = 0;

                Addr = MappaRam.PanelPrg;
                if (LongBuffer.Length == 1)
                {
                    lettibyte = LeggiPacketStructIAS(ref Param, Addr, Convert.ToUInt32(Param.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    // LongBuffer is indexed relative to MappaRam.LoopModulePrg, the same base used
                    // by the other cached reads.
                    uint Addr_Localzero = MappaRam.PanelPrg - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, Addr_Localzero, Param, 0, Param.Length);
                    lettibyte = Param.Length;
                }

                // Requiring the full length means a short read leaves the node's existing panel
                // values untouched.
                Stato &= (lettibyte >= Param.Length);

                if (Stato)
                {

                    int Cnt = 0;

                    // The label is read from offset 0 and given a fixed 20-byte field, matching
                    // the writer.
                    LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Label, Param, Cnt);

                    Cnt += 20;
                    // The time is rebuilt low byte first: 44 + 1 * 256 = 300.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.ClearSilenceTime = (UInt16)(Param[Cnt] + Param[Cnt + 1] * 256);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.RepeaterAddress = Param[Cnt + 2];

                    byte Flag = 0;

                    Flag = 0;
                    // Each Flag field is reduced to 0 or 1 (bit 0), whatever bit it came from. For
                    // example, bit 5 set gives CmdsFromFirePanel = 1. The writer tests bit 0 for
                    // this reason.
                    if (AnchiseFunction.IsBitSet(Param[Cnt + 3], 0))
                        Flag = AnchiseFunction.SetBit(Flag, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.BuzzerMute = Flag;

                    Flag = 0;
                    if (AnchiseFunction.IsBitSet(Param[Cnt + 3], 1))
                        Flag = AnchiseFunction.SetBit(Flag, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.ModBusTcpDisabled = Flag;

                    Flag = 0;
                    if (AnchiseFunction.IsBitSet(Param[Cnt + 3], 3))
                        Flag = AnchiseFunction.SetBit(Flag, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.DimLCDOnMainFault = Flag;

                    Flag = 0;
                    if (AnchiseFunction.IsBitSet(Param[Cnt + 3], 5))
                        Flag = AnchiseFunction.SetBit(Flag, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.CmdsFromFirePanel = Flag;

                    Flag = 0;
                    if (AnchiseFunction.IsBitSet(Param[Cnt + 3], 6))
                        Flag = AnchiseFunction.SetBit(Flag, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.IsPanel = Flag;

                    Flag = 0;
                    if (AnchiseFunction.IsBitSet(Param[Cnt + 3], 7))
                        Flag = AnchiseFunction.SetBit(Flag, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Flag.LockSilence = Flag;


                    for (int ic = 0; ic < 11; ic++)
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.ActiveEvtPriority[ic] = Param[Cnt + 4 + ic];

                    Cnt += 15;


                    // Extra fields keep the bit position they had in byte 35. DefaultButtonPos
                    // stays 1, and PPT, FirePanelSynchro, SDCard and ChangeRemotely become 2, 4, 8
                    // and 16. The writer relies on these positions.
                    Flag = 0;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 0))
                        Flag = AnchiseFunction.SetBit(Flag, 0, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Extra.DefaultButtonPos = Flag;

                    Flag = 0;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 1))
                        Flag = AnchiseFunction.SetBit(Flag, 1, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Extra.PPT = Flag;

                    Flag = 0;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 2))
                        Flag = AnchiseFunction.SetBit(Flag, 2, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Extra.FirePanelSynchro = Flag;

                    Flag = 0;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 3))
                        Flag = AnchiseFunction.SetBit(Flag, 3, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Extra.SDCard = Flag;

                    Flag = 0;
                    if (AnchiseFunction.IsBitSet(Param[Cnt], 4))
                        Flag = AnchiseFunction.SetBit(Flag, 4, true);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Extra.ChangeRemotely = Flag;
                }
                else
                    return false;

                return Stato;


            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }



        /// <summary>
        /// Reads 116-byte module blocks at MappaRam.FFTModulePrg + Ub * IFAMFFTSTRUCT_SIZE into
        /// IFAMFFTModulePrg[Ub]. With a count of 255 the loop runs from FromPanel through 115.
        /// IFAMFFTModulePrg must have an entry for each index, otherwise the exception handler
        /// reports the error. The block layout is: a serial number in bytes 0–3, the enrolled bit
        /// in byte 6, four 6-byte riser records from byte 8 and four 21-byte riser-panel records
        /// from byte 32. That gives 8 + 24 + 84 = 116.
        /// </summary>
        public bool LeggiIFAMFFT(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                    byte FromPanel, byte HowManyPanel,
                                    byte Cluster, byte Panel,
                                    bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {

            try
            {

                AssegnaLabelULTRAVOX(0, 8, Cluster, Panel, _SP_RAM, 0, 512);

                bool Stato = true;

                bool HowmanyPanelOriginal = HowManyPanel != 0;

                if (HowManyPanel == 0)
                    HowManyPanel = 1;

                byte[] Param = new byte[116];

                ASCIIEncoding enc = new ASCIIEncoding();

                int Qt = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255)
                {
                    Qt = 116;
                }
                else
                {
                    Qt = (byte)(FromPanel + HowManyPanel);
                }

                uint Addr = 0;

                int lettibyte = 0;
                int Cnt = 0;


                #region MyRegion
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                for (int Ub = FromPanel; Ub < Qt; Ub++)
                {
                    // The offset restarts at 0 for each module because every module has its own
                    // block.
                    Cnt = 0;
                    Addr = MappaRam.FFTModulePrg + (uint)(Ub * AnchiseGeneral.IFAMFFTSTRUCT_SIZE);
                    if (LongBuffer.Length == 1)
                    {
                        lettibyte = LeggiPacketStructIAS(ref Param, Addr, Convert.ToUInt32(Param.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // The cached copy uses the same per-module stride, offset from the
                        // LoopModulePrg base.
                        uint Addr_Localzero = (MappaRam.FFTModulePrg - MappaRam.LoopModulePrg) + (uint)(Ub * AnchiseGeneral.IFAMFFTSTRUCT_SIZE);
                        Array.Copy(LongBuffer, Addr_Localzero, Param, 0, Param.Length);
                        lettibyte = Param.Length;
                    }
                    // Any positive count is accepted, as in the emergency read.
                    if (lettibyte > 0)
                    {
                        // The serial number is read high byte first: bytes 00 01 02 03 give ((0 *
                        // 256 + 1) * 256 + 2) * 256 + 3 = 66051.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Ub].BoardCfg.SerialNumber = Convert.ToUInt32(((Convert.ToUInt32(Param[Cnt]) * 256 + Param[Cnt + 1]) * 256 + Param[Cnt + 2]) * 256) + Param[Cnt + 3];
                        // Enrolled is set to 1 when bit 0 of byte 6 is set; when the bit is clear,
                        // the existing value is left as it was.
                        if (AnchiseFunction.IsBitSet(Param[Cnt + 6], 0))
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Ub].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                        Cnt += 8;

                        //IFAM Open-loop current threshold, expressed in mA.
                        for (int Ic = 0; Ic < 4; Ic++)
                        {
                            // Both thresholds are read low byte first, so bytes 0x2C 0x01 give
                            // 300.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Ub].BoardParams.RiserPrg[Ic].OpenThreshold = (UInt16)(Param[Cnt] + Param[Cnt + 1] * 256);
                            //IFAM Off-Hook loop current threshold, expressed in mA.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Ub].BoardParams.RiserPrg[Ic].OffHookThreshold = (UInt16)(Param[Cnt + 2] + Param[Cnt + 3] * 256);
                            // LoopWired is cleared before the bit test, so it always mirrors bit 0
                            // of the record's fifth byte.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Ub].BoardParams.RiserPrg[Ic].LoopWired = 0;
                            if (AnchiseFunction.IsBitSet(Param[Cnt + 4], 0))
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Ub].BoardParams.RiserPrg[Ic].LoopWired = 1;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Ub].BoardParams.RiserPrg[Ic].unused = Param[Cnt + 5];
                            Cnt += 6;
                        }

                        // Riser-panel records start at byte 32, and each one is a 20-byte label
                        // followed by one flag byte.
                        for (int Uc = 0; Uc < 4; Uc++)
                        {
                            LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Ub].RiserPanelPrg[Uc].Label, Param, Cnt);
                            Cnt += 20;

                            // This Enrolled is cleared first, so it always mirrors bit 0 of the
                            // flag byte.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Ub].RiserPanelPrg[Uc].Flags.Enrolled = 0;
                            if (AnchiseFunction.IsBitSet(Param[Cnt], 0))
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[Ub].RiserPanelPrg[Uc].Flags.Enrolled = 1;
                            Cnt++;
                        }
                    }
                    else
                        return false;
                }
                #endregion


                return Stato;


            }
            catch (Exception err)
            {
                // A failed copy, a short LongBuffer or an index past the module arrays lands here,
                // and the call returns false.
                MessageBox.Show(err.Message);
                return false;
            }
        }




    }
}
