/*
 * Methods that read and write configuration blocks on panels and amplifier modules, moving data
 * between the device and the global RAM image passed by reference. Most methods first point the
 * shared _myCanale at the target. They set its cluster only when asked, and set its panel to the
 * node's Hornet address when going through the gateway, or to 0 otherwise. They then read or write
 * a fixed-layout byte buffer and decode or encode its fields low byte first. Any exception becomes
 * a false result, and most methods also show its message.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region COMANDI AMPLIFICATORE

        /// <summary>
        /// Reads the amplifier module's audio setting block, copies the volume and equalizer bytes
        /// into RAM, and, when bit 1 of byte 5 is set, rewrites bit 0 of byte 5 and sends the block
        /// back. HowManyPanel works only as an on/off flag here: zero clears that bit and any other
        /// value sets it. FromPanel selects both the module index in IFAMAMPModulePrg and the
        /// device addressed.
        /// </summary>
        public bool AttivaAudioZoneAmp(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                     byte FromPanel, byte HowManyPanel,
                                     byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);

                bool Result = true;
                bool Unicast = HowManyPanel != 0;
                byte[] Buffer = new byte[200];
                ASCIIEncoding myutf8 = new System.Text.ASCIIEncoding();
                Byte ToPanel = 0;

                // Without CambiaClusterCanele the channel keeps whatever cluster an earlier call
                // left in _myCanale.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                // Through the gateway the channel's panel becomes the node's Hornet address.
                // Otherwise it becomes 0, which the direct transfer path uses.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;

                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 0xFF)
                {
                    ToPanel = 24;
                }
                else
                {
                    ToPanel = (byte)(FromPanel + HowManyPanel);
                }
                UInt32 IndAbsolute = 0;

                int Lenght = 0;
                int resultbit = 0;

                //*********************AudioIAMBoardGenSetting**************************
                //Generale**************



                int mypanel = FromPanel;
                // The 19-byte buffer sets how much of the setting block is read and later written
                // back.
                Buffer = new byte[19];
                Lenght = channel.ReadAudioSettingIAS(System.Convert.ToByte(mypanel), 154, ref Buffer, 0, 72, 0x4, 1);
                // Only a positive length counts as a read. On a failed read RAM is left as it was,
                // no write is tried, and the method returns the initial true.
                if (Lenght > 0)
                {
                    // setto i dati letti nella ram
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[mypanel].AmpBoardParams.Volume[1] = Buffer[1];
                    // Equalizer bands sit in reverse order in the block: byte 2 is High, byte 3
                    // Mid and byte 4 Low, while byte 1 is the volume.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[mypanel].AmpBoardParams.Equalizer[1].Low = Buffer[4];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[mypanel].AmpBoardParams.Equalizer[1].Mid = Buffer[3];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[mypanel].AmpBoardParams.Equalizer[1].High = Buffer[2];

                    // Bit 1 of byte 5 gates the write-back. If it is clear, the module is only
                    // read, and its settings are mirrored into RAM.
                    if (AnchiseFunction.IsBitSet(Buffer[5], 1) == true)
                    {
                        // Convert.ToBoolean on a byte is true for any nonzero value. For example,
                        // byte 5 = 0x02 with HowManyPanel = 1 becomes 0x03, and with HowManyPanel
                        // = 0 it stays 0x02.
                        Buffer[5] = AnchiseFunction.SetBit(Buffer[5], 0, System.Convert.ToBoolean(HowManyPanel));
                        Lenght = channel.WriteAudioSettingIAS(System.Convert.ToByte(mypanel), 154, ref Buffer, 0, 73, 0x4, 1);
                    }

                    if (Lenght > 0)
                        Result = true;
                }



                return Result;
            }
            catch (System.Exception ex)
            {
                // The exception text is shown to the user before the false result, so a failed
                // index or transfer never reaches the caller as an exception.
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Sends one command to amplifier module FromPanel carrying a 125-byte zone bitmap in which
        /// only the module's configured zone bit can be set. It is set when HowManyPanel is nonzero
        /// and left clear when it is zero. The zone number comes from the RAM image and is not read
        /// from the device.
        /// </summary>
        public bool AttivaStipaAudioZone(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                     byte FromPanel, byte HowManyPanel,
                                     byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);

                bool Result = true;
                bool Unicast = HowManyPanel != 0;
                byte[] Buffer = new byte[200];
                ASCIIEncoding myutf8 = new System.Text.ASCIIEncoding();
                Byte ToPanel = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;

                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 0xFF)
                {
                    ToPanel = 24;
                }
                else
                {
                    ToPanel = (byte)(FromPanel + HowManyPanel);
                }
                UInt32 IndAbsolute = 0;

                int Lenght = 0;
                int resultbit = 0;

                //*********************AudioIAMBoardGenSetting**************************
                //Generale**************



                int mypanel = FromPanel;
                Buffer = new byte[12];
                // The bitmap starts all zero, so with HowManyPanel 0 the command carries an empty
                // bitmap and no other zone bit is ever set.
                byte[] LocalZone = new byte[125];





                // Zone is split into a byte index and a bit index. For example, zone 13 gives byte
                // 1 and bit 13 - 8 = 5. A zone of 1000 or more indexes past the 125 bytes, throws,
                // and ends in the catch with false.
                int ByteZ_Stream = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[mypanel].AmpBoardParams.Zone / 8;
                int PosZ_StreamStip = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[mypanel].AmpBoardParams.Zone;
                LocalZone[ByteZ_Stream] = AnchiseFunction.SetBit(LocalZone[ByteZ_Stream], Convert.ToByte(PosZ_StreamStip - (ByteZ_Stream * 8)), System.Convert.ToBoolean(HowManyPanel));
                // The 12-byte Buffer is passed by reference alongside the bitmap, and only a
                // positive returned length is treated as success.
                Lenght = channel.EseguiComandoIAS(System.Convert.ToByte(mypanel), 153, ref Buffer, 0x4, 75, 0, 1, LocalZone, 11);

                if (Lenght > 0)
                {
                    Result = true;
                }




                return Result;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        #endregion
        #region COMANDI ANCHISE PANEL
        #region COMANDI LETTURA

        /// <summary>
        /// Reads the GUI style block into the node's GUIStyle array. It reads live from the device
        /// when LongBuffer holds only one byte, and otherwise slices the block out of the larger
        /// image already in LongBuffer. The block size depends on the panel model.
        /// </summary>
        public bool LeggiGuiStyle2(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                     byte FromPanel, byte HowManyPanel,
                                     byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);

                bool Result = true;

                bool Unicast = HowManyPanel != 0;

                // A count of 0 is treated as 1, though the rest of this method does not use the
                // count.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                // This first allocation is always replaced below, once the model is known.
                byte[] Buffer = new byte[MappaRam.LanModulePrg - MappaRam.GuiStylePrg];

                // Only the exact model string "PRAESIDIA" gets the block that ends at
                // LanModulePrg. Every other model, including "PRAESIDIA-ULTRA", reads up to
                // SnapShotInfo instead.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                {
                    Buffer = new byte[MappaRam.LanModulePrg - MappaRam.GuiStylePrg];
                }
                else
                {
                    Buffer = new byte[MappaRam.SnapShotInfo - MappaRam.GuiStylePrg];

                }

                ASCIIEncoding myutf8 = new System.Text.ASCIIEncoding();
                Byte ToPanel = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;

                }
                else
                {
                    _myCanale.Panel = 0;
                }



                UInt32 IndAbsolute = 0;

                int Lenght = 0;
                int resultbit = 0;

                //leggo la struttura
                IndAbsolute = MappaRam.GuiStylePrg;
                // A one-byte LongBuffer is taken to mean no cached image is available, so the
                // block is fetched over the channel using the packet length and the serial and IP
                // timeouts from RAM.
                if (LongBuffer.Length == 1)
                {
                    Lenght = LeggiPacketStruct(ref Buffer, IndAbsolute, (uint)Buffer.Length, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    // GUIStyle is only replaced after a successful read, so a failed read leaves
                    // the previous style in RAM.
                    if (Lenght > 0)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].GUIStyle = new byte[Buffer.Length];
                        Array.Copy(Buffer, _SP_RAM.LanCluster[Cluster].Nodo[Panel].GUIStyle, Buffer.Length);
                    }
                }
                else
                {
                    UInt32 offset = 0;
                    // The subtraction treats byte 0 of LongBuffer as the device address
                    // LoopModulePrg, so the style block starts at the difference between the two
                    // addresses.
                    offset = MappaRam.GuiStylePrg - MappaRam.LoopModulePrg;
                    // If LongBuffer is shorter than offset plus the block size, Array.Copy throws
                    // and the method returns false from the catch.
                    Array.Copy(LongBuffer, offset, Buffer, 0, Buffer.Length);
                    // GUIStyle is replaced with a fresh copy, so it keeps no reference to Buffer.
                    // Both paths store the block into GUIStyle.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].GUIStyle = new byte[Buffer.Length];
                    Array.Copy(Buffer, _SP_RAM.LanCluster[Cluster].Nodo[Panel].GUIStyle, Buffer.Length);

                    // On the cached path the length is set to the block size, so the check below
                    // always succeeds there unless the block size is zero.
                    Lenght = Buffer.Length;
                }

                // A zero or negative length from the live read makes the method return false.
                if (Lenght > 0)
                {
                    Result = true;
                }
                else
                {
                    return false;
                }

                return Result;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        #endregion

        #region COMANDI SCRITTURA


        /// <summary>
        /// Packs the node's Hornet settings into a fixed layout and writes it to the panel at
        /// HornetModulePrg. "PRAESIDIA-MICRO" uses a shorter 13-byte layout that starts 3 bytes
        /// further in. The write goes through the FPM CPU path when that CPU is present, and
        /// through the IAS path otherwise.
        /// </summary>
        public bool ScriviHornet(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                     byte FromPanel, byte HowManyPanel,
                                     byte Cluster, byte Panel, bool CambiaClusterCanele,
                                     bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(1, 28, Cluster, Panel, _SP_RAM, 0);

                bool Result = true;

                bool Unicast = HowManyPanel != 0;

                // A count of 0 is treated as 1; the count does not change which bytes are written.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;


                byte[] Buffer = new byte[20];//modalità memoria su hornet 15 alla fine dei dati c'è spazio
                // The model string must match "PRAESIDIA-MICRO" exactly to get the short buffer.
                // Every other model, known or not, gets the 20-byte layout.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO")
                    Buffer = new byte[13];

                ASCIIEncoding myutf8 = new System.Text.ASCIIEncoding();
                Byte ToPanel = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;

                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 0xFF)
                {
                    ToPanel = 20;
                }
                else
                {
                    ToPanel = (Byte)(FromPanel + HowManyPanel);
                }


                UInt32 IndAbsolute = 0;

                int Lenght = 0;

                // This 4-byte scratch array receives each 32-bit value from AddressUiToByte before
                // the value is copied into Buffer.
                byte[] LocalRamCache = new byte[4];

                // Full layout: bytes 0-3 serial number, 4-5 left zero, 6 enrolled flag, 7 presence
                // filter, 8-11 bit rate, 12 Hornet address, 13-18 PanelConfig, 19 CAN channel.
                // This fills all 20 bytes.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                {
                    AnchiseFunction.AddressUiToByte(ref LocalRamCache, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.SerialNumber);
                    for (byte i = 0; i < LocalRamCache.Length; i++)
                        Buffer[i] = LocalRamCache[i];

                    // Lenght is still 0 here, so the enrolled flag lands at byte 6 and the
                    // presence filter at byte 7.
                    Buffer[Lenght + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.BoardCfg_Flags.Enrolled;

                    // For "PRAESIDIA" and "PRAESIDIA-ULTRA", byte 7 is left as 0 rather than
                    // carrying the presence filter.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" &&
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                        Buffer[Lenght + 7] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PresenceFilter;

                    // Moving Lenght to 8 places the bit rate at bytes 8-11, the address at 12 and
                    // PanelConfig at 13-18.
                    Lenght += 8;

                    AnchiseFunction.AddressUiToByte(ref LocalRamCache, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BitRate);
                    for (byte i = 0; i < LocalRamCache.Length; i++)
                        Buffer[i + Lenght] = LocalRamCache[i];


                    Buffer[Lenght + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;

                    for (int i = 0; i < 6; i++)
                    {
                        Buffer[Lenght + 5 + i] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PanelConfig[i];

                    }

                    // After adding 6, Lenght is 14, so the CAN channel goes to byte 14 + 5 = 19,
                    // the last byte of the 20-byte buffer.
                    Lenght += 6;
                    Buffer[Lenght + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.CanChannel;
                    IndAbsolute = MappaRam.HornetModulePrg;

                }
                else
                {
                    // Short layout: byte 0 presence filter, 1-4 bit rate, 5 address, 6-11
                    // PanelConfig, 12 CAN channel. This fills all 13 bytes. There is no serial
                    // number or enrolled flag.
                    Buffer[Lenght] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PresenceFilter;

                    Lenght += 1;

                    AnchiseFunction.AddressUiToByte(ref LocalRamCache, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BitRate);
                    for (byte i = 0; i < LocalRamCache.Length; i++)
                        Buffer[i + Lenght] = LocalRamCache[i];

                    Buffer[Lenght + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;

                    for (int i = 0; i < 6; i++)
                    {
                        Buffer[Lenght + 5 + i] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.PanelConfig[i];

                    }

                    // Lenght goes from 1 to 7, so the CAN channel lands at byte 12, the last index
                    // of the 13-byte buffer.
                    Lenght += 6;
                    Buffer[Lenght + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.CanChannel;

                    IndAbsolute = MappaRam.HornetModulePrg + 3;//salto altrimento reset
                }



                // With the FPM CPU the plain packet write is used. Otherwise the IAS write is
                // used, with the 0 and 4 arguments also used by the other IAS transfers here.
                // Either way, a returned length of 0 or less makes the result false.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].FPMCPU_present)
                    Result &= (ScriviPacketStruct(
                                                Buffer, IndAbsolute, Buffer.Length) > 0);

                else
                    Result &= (ScriviPacketStructIAS(
                                                Buffer, IndAbsolute, Convert.ToUInt16(Buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0);

                return Result;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }


        /// <summary>
        /// Reads the 16-byte network block at NetWorkPrg and decodes the netmask, gateway, own IP,
        /// port and cluster into the node's NetWorkIASPrg. Byte 15, which ScriviNetworkIAS fills
        /// with the Hornet gateway, is not decoded here.
        /// </summary>
        public bool LeggiNetworkIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                     byte FromPanel, byte HowManyPanel,
                                     byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 50, Cluster, Panel, _SP_RAM, 0);

                bool Result = true;

                bool Unicast = HowManyPanel != 0;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                byte[] Buffer = new byte[16];

                ASCIIEncoding myutf8 = new System.Text.ASCIIEncoding();
                int ToPanel = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;

                }
                else
                {
                    _myCanale.Panel = 0;
                }



                // The range computed here is not used by the single read below.
                if (HowManyPanel == 0xFF)
                {
                    ToPanel = 16;
                }
                else
                {
                    ToPanel = (Byte)(FromPanel + HowManyPanel);
                }
                UInt32 IndAbsolute = 0;

                int k;
                int Lenght = 0;
                int resultbit = 0;
                // Unlike the transfer methods above, the cluster is switched after the panel
                // address is set. Both are set before the read.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                //leggo la struttura
                IndAbsolute = MappaRam.NetWorkPrg;
                // The read uses the same 0 and 4 arguments as ScriviNetworkIAS, so both address
                // the same area at NetWorkPrg.
                Lenght = LeggiPacketStructIAS(ref Buffer, IndAbsolute, Convert.ToUInt32(Buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);



                // A read shorter than 16 bytes returns false and leaves RAM untouched. A full read
                // always returns true.
                if (!(Lenght < Buffer.Length))
                {

                    k = 0;

                    // Each 32-bit field is stored low byte first. For example, bytes C0 A8 01 0A
                    // give 0x0A01A8C0. A high byte of 0x80 or more makes the stored int negative.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.MyNetMask = Convert.ToInt32(
                    Convert.ToByte(Buffer[k + 3]) << 24 |
                    Convert.ToByte(Buffer[k + 2]) << 16 |
                    Convert.ToByte(Buffer[k + 1]) << 8 |
                    Convert.ToByte(Buffer[k]));
                    k += 4;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.MyGateway = Convert.ToInt32(
                     Convert.ToByte(Buffer[k + 3]) << 24 |
                     Convert.ToByte(Buffer[k + 2]) << 16 |
                     Convert.ToByte(Buffer[k + 1]) << 8 |
                     Convert.ToByte(Buffer[k]));
                    k += 4;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.MyIP = Convert.ToInt32(
                     Convert.ToByte(Buffer[k + 3]) << 24 |
                     Convert.ToByte(Buffer[k + 2]) << 16 |
                     Convert.ToByte(Buffer[k + 1]) << 8 |
                     Convert.ToByte(Buffer[k]));
                    k += 4;
                    // The port is low byte first: bytes 0x90, 0x1F give 0x1F * 256 + 0x90 = 8080.
                    // The cluster number follows at byte 14.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.MyPort = Convert.ToUInt16(Buffer[k] + Buffer[k + 1] * 256);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.MyCluster = Convert.ToByte(Buffer[k + 2]);
                }
                else
                {
                    return false;
                }


                return Result;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }
        /// <summary>
        /// Reads the 736-byte network table and decodes it into NetworkPrg[Panel] of the given
        /// cluster. The table holds 20 cluster entries of 36 bytes each (720 bytes), followed by
        /// the panel's own netmask, gateway, IP, port, cluster and Hornet gateway in bytes 720-735.
        /// </summary>
        public bool LeggiNetwork(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                              byte FromPanel, byte HowManyPanel,
                              byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 50, Cluster, Panel, _SP_RAM, 0);

                bool Result = true;

                bool Unicast = HowManyPanel != 0;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                byte[] Buffer = new byte[736];

                ASCIIEncoding myutf8 = new System.Text.ASCIIEncoding();
                int ToPanel = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;

                }
                else
                {
                    _myCanale.Panel = 0;
                }



                // 0xFF selects 736 passes. Otherwise the end wraps as a byte: FromPanel 255 with a
                // count of 1 gives ToPanel 0, which means no passes and a true result.
                if (HowManyPanel == 0xFF)
                {
                    ToPanel = 736;
                }
                else
                {
                    ToPanel = (Byte)(FromPanel + HowManyPanel);
                }
                UInt32 IndAbsolute = 0;

                int k = 0;
                int Lenght = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                //leggo la struttura
                IndAbsolute = MappaRam.NetWorkPrg;
                // One read of the whole 736-byte table is made before the loop, and every pass
                // decodes this same buffer.
                Lenght = LeggiPacketStruct(ref Buffer, IndAbsolute, 736, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                // Each pass writes into NetworkPrg[Panel], the entry chosen by the Panel argument,
                // not by i.
                for (int i = FromPanel; i < ToPanel; i++)
                {


                    // A short read makes the first pass return false before anything is decoded.
                    if (!(Lenght < Buffer.Length))
                    {

                        k = 0;
                        // Each entry is laid out as: label at 0-19, IP at 20-23, port at 24-25,
                        // five panel bytes at 26-30, repeater cluster at 31 and repeater panels at
                        // 32. Bytes 33-35 are skipped by the final k += 5.
                        for (int hl = 0; hl < 20; hl++)
                        {
                            LeggiStringa(ref _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].Label, Buffer, k);
                            k += 20;
                            _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].IP = Convert.ToInt32(
                             Convert.ToByte(Buffer[k + 3]) << 24 |
                             Convert.ToByte(Buffer[k + 2]) << 16 |
                             Convert.ToByte(Buffer[k + 1]) << 8 |
                             Convert.ToByte(Buffer[k]));

                            // The port uses k + 4 and k + 5 while k still points at the IP, so it
                            // sits right after the four IP bytes.
                            _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].Port = Convert.ToUInt16(Buffer[k + 4] + Buffer[k + 5] * 256);

                            for (int hl2 = 0; hl2 < 5; hl2++)
                            {
                                _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].Panels[hl2] = Buffer[k + 6 + hl2];

                            }
                            // Adding 11 moves past the IP, port and panel bytes (4 + 2 + 5), so k
                            // lands on the repeater fields.
                            k += 11;
                            _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].RepeaterOf.Cluster = Buffer[k];
                            _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].RepeaterOf.Panels = Buffer[k + 1];
                            k += 5;


                        }

                        // After the 20 entries k is 720, so the netmask is at 720-723, the gateway
                        // at 724-727, the IP at 728-731, the port at 732-733, the cluster at 734
                        // and the Hornet gateway at 735.
                        _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyNetMask = Convert.ToInt32(
                        Convert.ToByte(Buffer[k + 3]) << 24 |
                        Convert.ToByte(Buffer[k + 2]) << 16 |
                        Convert.ToByte(Buffer[k + 1]) << 8 |
                        Convert.ToByte(Buffer[k]));
                        k += 4;
                        _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyGateway = Convert.ToInt32(
                         Convert.ToByte(Buffer[k + 3]) << 24 |
                         Convert.ToByte(Buffer[k + 2]) << 16 |
                         Convert.ToByte(Buffer[k + 1]) << 8 |
                         Convert.ToByte(Buffer[k]));
                        k += 4;
                        _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyIP = Convert.ToInt32(
                         Convert.ToByte(Buffer[k + 3]) << 24 |
                         Convert.ToByte(Buffer[k + 2]) << 16 |
                         Convert.ToByte(Buffer[k + 1]) << 8 |
                         Convert.ToByte(Buffer[k]));
                        k += 4;
                        _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyPort = Convert.ToUInt16(Buffer[k] + Buffer[k + 1] * 256);
                        _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyCluster = Convert.ToByte(Buffer[k + 2]);
                        _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].HornetGateway = Convert.ToByte(Buffer[k + 3]);

                    }
                    else
                    {
                        return false;
                    }
                }



                return Result;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }
        #endregion



        /// <summary>
        /// Encodes NetworkPrg[Panel] into the same 736-byte layout that LeggiNetwork decodes and
        /// writes it at NetWorkPrg. On each pass, IndAbsolute moves forward by 736 and the same
        /// encoded table is written again.
        /// </summary>
        public bool ScriviNetwork(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                              byte FromPanel, byte HowManyPanel,
                              byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(1, 50, Cluster, Panel, _SP_RAM, 0);

                byte[] Buffer = new byte[736];

                bool Result = true;

                ASCIIEncoding myutf8 = new System.Text.ASCIIEncoding();
                int ToPanel = 0;


                // The second range check below overwrites this result, so 0xFF ends up meaning 49
                // passes.
                if (HowManyPanel == 0xFF)
                {
                    ToPanel = 736;
                }
                else
                {
                    ToPanel = (Byte)(FromPanel + HowManyPanel);
                }




                // A count of 0 is not raised to 1 here, so it gives ToPanel equal to FromPanel. In
                // that case no pass runs, and the method returns true without writing.
                if (HowManyPanel == 0xFF)
                {
                    ToPanel = 49;
                }
                else
                {
                    ToPanel = (Byte)(FromPanel + HowManyPanel);
                }

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;

                }
                else
                {
                    _myCanale.Panel = 0;
                }
                UInt32 IndAbsolute = 0;

                int k = 0;
                int Lenght = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                IndAbsolute = MappaRam.NetWorkPrg;


                // Buffer is reused across passes. Every pass rewrites the same bytes, and bytes
                // 33-35 of each entry stay zero because nothing writes them.
                for (int i = FromPanel; i < ToPanel; i++)
                {


                    k = 0;
                    for (int hl = 0; hl < 20; hl++)
                    {
                        ScriviStringa(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].Label, ref Buffer, k);
                        k += 20;

                        byte[] localban;
                        // BitConverter returns the bytes in host order. On a little-endian host
                        // this matches the low-byte-first order that LeggiNetwork reassembles.
                        localban = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].IP);
                        Buffer[k] = localban[0];
                        Buffer[k + 1] = localban[1];
                        Buffer[k + 2] = localban[2];
                        Buffer[k + 3] = localban[3];
                        // The port is split low byte first. For example, 8080 gives 8080 % 256 =
                        // 0x90 and 8080 / 256 = 0x1F.
                        Buffer[k + 4] = (byte)(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].Port % 256);
                        Buffer[k + 5] = (byte)(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].Port / 256);
                        for (int hl2 = 0; hl2 < 5; hl2++)
                        {
                            Buffer[k + 6 + hl2] = _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].Panels[hl2];

                        }
                        // Adding 11 moves past the IP, port and panel bytes to the repeater
                        // fields, and the next 5 bytes finish the 36-byte entry.
                        k += 11;
                        Buffer[k] = _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].RepeaterOf.Cluster;
                        Buffer[k + 1] = _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[hl].RepeaterOf.Panels;
                        k += 5;


                    }

                    byte[] ban3;
                    ban3 = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyNetMask);
                    Buffer[k] = ban3[0];
                    Buffer[k + 1] = ban3[1];
                    Buffer[k + 2] = ban3[2];
                    Buffer[k + 3] = ban3[3];
                    k += 4;
                    ban3 = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyGateway);
                    Buffer[k] = ban3[0];
                    Buffer[k + 1] = ban3[1];
                    Buffer[k + 2] = ban3[2];
                    Buffer[k + 3] = ban3[3];
                    k += 4;
                    ban3 = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyIP);
                    Buffer[k] = ban3[0];
                    Buffer[k + 1] = ban3[1];
                    Buffer[k + 2] = ban3[2];
                    Buffer[k + 3] = ban3[3];
                    k += 4;
                    Buffer[k] = (byte)(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyPort % 256);
                    Buffer[k + 1] = (byte)(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyPort / 256);
                    Buffer[k + 2] = _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyCluster;
                    Buffer[k + 3] = _SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].HornetGateway;
                    // A write that returns 0 or less makes the result false and stops the loop.
                    // Tables written on earlier passes stay on the device.
                    Result &= (ScriviPacketStruct(
                                                Buffer, IndAbsolute, 736) > 0);
                    if (!Result)
                        return Result;//fondamentale 
                    // Each further pass writes the same table one 736-byte block further on from
                    // NetWorkPrg.
                    IndAbsolute += 736U;

                }
                return Result;

            }
            catch (System.Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// Encodes the node's NetWorkIASPrg into the 16-byte block read by LeggiNetworkIAS and
        /// writes it through the IAS path. Byte 15 carries the Hornet gateway. The range rules
        /// match ScriviNetwork: 0xFF means 49 passes and 0 means none.
        /// </summary>
        public bool ScriviNetworkIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                             byte FromPanel, byte HowManyPanel,
                             byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(1, 50, Cluster, Panel, _SP_RAM, 0);

                byte[] Buffer = new byte[16];

                bool Result = true;

                ASCIIEncoding myutf8 = new System.Text.ASCIIEncoding();
                int ToPanel = 0;


                // This value is replaced by the second check below, so only the 49 or the
                // byte-wrapped FromPanel + HowManyPanel takes effect.
                if (HowManyPanel == 0xFF)
                {
                    ToPanel = 16;
                }
                else
                {
                    ToPanel = (Byte)(FromPanel + HowManyPanel);
                }




                if (HowManyPanel == 0xFF)
                {
                    ToPanel = 49;
                }
                else
                {
                    ToPanel = (Byte)(FromPanel + HowManyPanel);
                }

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;

                }
                else
                {
                    _myCanale.Panel = 0;
                }
                UInt32 IndAbsolute = 0;

                int k = 0;
                int Lenght = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                IndAbsolute = MappaRam.NetWorkPrg;


                // Each pass encodes the same fields into the same 16 bytes. Only the target
                // address changes between passes.
                for (int i = FromPanel; i < ToPanel; i++)
                {



                    k = 0;
                    byte[] ban3;
                    // Each 32-bit value is written in host byte order, mirroring the
                    // low-byte-first decoding in LeggiNetworkIAS on a little-endian host.
                    ban3 = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.MyNetMask);
                    Buffer[k] = ban3[0];
                    Buffer[k + 1] = ban3[1];
                    Buffer[k + 2] = ban3[2];
                    Buffer[k + 3] = ban3[3];
                    k += 4;
                    ban3 = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.MyGateway);
                    Buffer[k] = ban3[0];
                    Buffer[k + 1] = ban3[1];
                    Buffer[k + 2] = ban3[2];
                    Buffer[k + 3] = ban3[3];
                    k += 4;
                    ban3 = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.MyIP);
                    Buffer[k] = ban3[0];
                    Buffer[k + 1] = ban3[1];
                    Buffer[k + 2] = ban3[2];
                    Buffer[k + 3] = ban3[3];
                    k += 4;
                    // The port is split low byte then high byte, followed by the cluster at byte
                    // 14 and the Hornet gateway at byte 15. This fills all 16 bytes.
                    Buffer[k] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.MyPort % 256);
                    Buffer[k + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.MyPort / 256);
                    Buffer[k + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.MyCluster;
                    Buffer[k + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].NetWorkIASPrg.HornetGateway;
                    // A returned length of 0 or less turns the result false. The check after it
                    // then stops the loop at that pass.
                    Result &= (ScriviPacketStructIAS(Buffer, IndAbsolute, Buffer.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0);
                    if (!Result)
                        return Result;//fondamentale 
                    // The address moves by 736 bytes per pass while only 16 bytes are written each
                    // time, so successive copies land 736 bytes apart.
                    IndAbsolute += 736U;

                }
                return Result;

            }
            catch (System.Exception)
            {
                return false;
            }

        }
        #endregion



    }
}
