/*
 * Moves blocks of bytes between a buffer and panel memory over channel, and decides from a model
 * string and four version numbers which capabilities apply and which firmware map file to load.
 * Any transfer longer than 800 bytes is split into consecutive frames whose target address moves
 * forward by the bytes already handled. Every transfer helper first copies _myCanale.IPAddress
 * into channel.opt.addr, and the multi-frame loops call Application.DoEvents between frames. The
 * four capability gates only compare the model and version numbers. CaricaAddress fills the
 * caller's RamMap from the chosen file and then, for most combinations, checks the result by
 * querying the panel.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// DEBUG
        /// </summary>
        /// <param name="console"></param>
        /// <param name="Address"></param>
        /// <param name="NumByte"></param>
        /// <param name="Data"></param>
        /// <param name="idx"></param>
        /// <param name="loc"></param>

        private void DebugConsoleCommand(ref string console, uint Address, ushort NumByte, byte[] Data, uint idx, byte loc, byte AdrressCommand)
        {
            // Builds in a local 2048-byte array the byte layout of a write frame and appends its
            // first 15 bytes to console as decimal values joined by '-'; nothing in this method
            // sends the frame. Data must hold at least idx + NumByte bytes, and NumByte + 15 must
            // fit in 2048 bytes, or the indexing throws.
            byte[] Frame = new byte[2048];
            byte[] Buffer = new byte[2048];
            // Byte 0 depends only on loc: 0x04 when loc is 0, 0x02 for any other value.
            if (loc == 0)            
                Frame[0] = 0x04;
            else
                Frame[0] = 0x02;
            // Cluster and panel occupy bytes 1 and 2; Convert.ToByte throws if either value does
            // not fit in a byte.
            Frame[1] = Convert.ToByte(_myCanale.Cluster);
            Frame[2] = Convert.ToByte(_myCanale.Panel);
         
            
            // Byte 3 is 0xA0 with AdrressCommand ORed in, so command 0x05 gives 0xA5, and command
            // 0 leaves 0xA0.
            Frame[3] = Convert.ToByte(0xA0);
            if (AdrressCommand != 0)
            {
                Frame[3] = Convert.ToByte(0xA0);
                Frame[3] = Convert.ToByte(Frame[3] | Convert.ToByte(AdrressCommand));
            }
               
                                                         
            // Bytes 4 to 6 are fixed at 0x00, 0xFF, 0xFF in every frame built here.
            Frame[4] = Convert.ToByte(0x00);
            Frame[5] = Convert.ToByte(0xFF);
            Frame[6] = Convert.ToByte(0xFF);
            // The length is stored low byte first: NumByte 800 (0x0320) gives byte 7 = 0x20 and
            // byte 8 = 0x03.
            Frame[7] = Convert.ToByte(NumByte & 0x00FF);
            Frame[8] = Convert.ToByte(((NumByte & 0xFF00) >> 8));



            // The 32-bit address follows in bytes 9 to 12, also least significant first:
            // 0x00012345 becomes 0x45, 0x23, 0x01, 0x00.
            Frame[9] = Convert.ToByte((Address & 0x000000FF));
            Frame[10] = Convert.ToByte((Address & 0x0000FF00) >> 8);
            Frame[11] = Convert.ToByte((Address & 0x00FF0000) >> 16);
            Frame[12] = Convert.ToByte((Address & 0xFF000000) >> 24);

            // Byte 13 holds the value crc8_calc returns with arguments 13 and 0. It is computed
            // before the payload is copied in, so payload bytes cannot affect it.
            Frame[13] = AnchiseChannel.crc8_calc(Frame, 13, 0);

            // The payload comes from Data starting at index idx and lands from byte 14 on. When
            // NumByte is 0, nothing is copied.
            for (int i = 0; i < NumByte; i++)
            {
                Frame[i + 14] = Data[i + idx];
            }
            // The payload checksum sits directly after the payload, at 14 + NumByte. With NumByte
            // 3 it lands in byte 17.
            Frame[14 + NumByte] = AnchiseChannel.crc8_calc(Frame, NumByte, 14);

            // Only bytes 0 to 14 are logged: the header, its checksum and the first payload byte.
            // The payload checksum is in that range only when NumByte is 0.
            console += "Write frame: ";
            for (byte i = 0; i < 15; i++)
            {
                console += Frame[i].ToString() + "-";
            }
            console += System.Environment.NewLine;
        }
        /// <summary>
        /// Writes counter bytes of temp to panel memory from AddresStart through
        /// channel.WriteFrameNew. It returns the sum of the per-frame results, or 0 if any frame
        /// returns 0 or anything throws. A caller passing a ushort count binds to the overload
        /// below, which follows the same steps.
        /// </summary>
        private int ScriviPacketStruct(byte[] temp, uint AddresStart, int counter)
        {
            try
            {
                int WByte = counter;
                int exit = 0;
                // pb.Maximum takes the total byte count. In the multi-frame path pb.Value later
                // takes the bytes written so far, which never exceeds that total.
                pb.Maximum = System.Convert.ToInt32(WByte);
                // Both outcomes of the TCP test give 800, so the frame payload limit is 800 bytes
                // whatever the transport.
                int _MAX_PACKET = 800;
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                    _MAX_PACKET = 800;
                // The channel target is taken from _myCanale on every call, so _myCanale must
                // describe the panel before this runs.
                channel.opt.addr = _myCanale.IPAddress;

                // Counts up to 800 go out in a single frame taken straight from temp at index 0.
                // pb.Value is not changed on this path.
                if (WByte <= _MAX_PACKET)
                    exit = channel.WriteFrameNew(AddresStart, System.Convert.ToUInt16(WByte), temp, 0, 0, 0);
                else
                {
                    // Larger counts are split so that every chunk but the last is exactly 800
                    // bytes and the last takes the remainder. For 2000 bytes the frames carry 800,
                    // 800 and 400 bytes at AddresStart, +800 and +1600. For an exact multiple such
                    // as 1600, the second pass takes the final branch with a remainder of 800.
                    byte[] CStruttura = new byte[_MAX_PACKET];

                    int c = 0;
                    // WrByte stays 800 for full chunks and is reset only in the final-chunk
                    // branch.
                    int WrByte = 800;

                    while (c < WByte)
                    {
                        if ((c + _MAX_PACKET) < WByte)
                        {
                            // Each full chunk is copied from temp at offset c into a fresh
                            // 800-byte array, so WriteFrameNew always receives its data from index
                            // 0.
                            CStruttura = new byte[_MAX_PACKET];
                            int WR = 0;


                            System.Buffer.BlockCopy(temp, c, CStruttura, 0, WrByte);
                            WR = channel.WriteFrameNew(AddresStart, System.Convert.ToUInt16(WrByte), CStruttura, 0, 0, 0);
                            exit = exit + WR;
                            // A frame returning 0 stops the loop and makes the whole call return
                            // 0, even when earlier frames were already written to the panel.
                            if (WR == 0)
                            {
                                exit = 0;
                                break;
                            }
                            c = c + _MAX_PACKET;
                            // Both branches add 800 to the address, so the next frame starts where
                            // this one ended.
                            if ((c + _MAX_PACKET) < WByte)
                                AddresStart = AddresStart + System.Convert.ToUInt16(_MAX_PACKET);
                            else
                            {
                                AddresStart = AddresStart + System.Convert.ToUInt16(_MAX_PACKET);
                            }
                        }
                        else
                        {
                            // For the final chunk only the remaining WByte - c bytes are copied
                            // into the new 800-byte array. WriteFrameNew is told only that count,
                            // and c then reaches WByte, which ends the loop.
                            WrByte = WByte - c;
                            CStruttura = new byte[_MAX_PACKET];
                            System.Buffer.BlockCopy(temp, c, CStruttura, 0, WrByte);
                            int WR = 0;

                            WR = channel.WriteFrameNew(AddresStart, System.Convert.ToUInt16(WrByte), CStruttura, 0, 0, 0);
                            exit = exit + WR;
                            if (WR == 0)
                            {
                                exit = 0;
                                break;
                            }
                            
                            c = c + WrByte;
                        }
                        // DoEvents lets pending window messages run between frames, so UI handlers
                        // can execute while a transfer is still in progress.
                        pb.Value = c;
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                return exit;
            }
            catch (Exception)
            {
                // Exceptions are swallowed and reported as 0, the same value as a refused frame.
                // One example is Buffer.BlockCopy throwing when temp is shorter than counter in
                // the multi-frame path.
                return 0;
            }

        }
        /// <summary>
        /// Same chunked write as the int overload, for a ushort count, so at most 65535 bytes. The
        /// chunk sizes, the address steps and the rule that one refused frame gives 0 are
        /// identical.
        /// </summary>
        private int ScriviPacketStruct(byte[] temp, uint AddresStart, ushort counter)
        {
            try
            {
                ushort WByte = counter;
                int exit = 0;
                pb.Maximum = System.Convert.ToInt32(WByte);
                int _MAX_PACKET = 800;
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                    _MAX_PACKET = 800;
                channel.opt.addr = _myCanale.IPAddress;

                if (WByte <= _MAX_PACKET)
                    exit = channel.WriteFrameNew(AddresStart, WByte, temp, 0, 0, 0);
                else
                {
                    byte[] CStruttura = new byte[_MAX_PACKET];

                    int c = 0;
                    int WrByte = 800;

                    // Example at the maximum count of 65535: 81 full frames of 800 bytes (64800
                    // bytes) are followed by one frame of 735.
                    while (c < WByte)
                    {
                        if ((c + _MAX_PACKET) < WByte)
                        {
                            CStruttura = new byte[_MAX_PACKET];
                            int WR = 0;


                            System.Buffer.BlockCopy(temp, c, CStruttura, 0, WrByte);
                            WR = channel.WriteFrameNew(AddresStart, System.Convert.ToUInt16(WrByte), CStruttura, 0, 0, 0);
                            exit = exit + WR;
                            if (WR == 0)
                            {
                                exit = 0;
                                break;
                            }
                            c = c + _MAX_PACKET;
                            if ((c + _MAX_PACKET) < WByte)
                                AddresStart = AddresStart + System.Convert.ToUInt16(_MAX_PACKET);
                            else
                            {
                                AddresStart = AddresStart + System.Convert.ToUInt16(_MAX_PACKET);
                            }
                        }
                        else
                        {
                            // WByte - c is evaluated as int because c is int, so the remainder is
                            // an exact byte count between 1 and 800.
                            WrByte = WByte - c;
                            CStruttura = new byte[_MAX_PACKET];
                            System.Buffer.BlockCopy(temp, c, CStruttura, 0, WrByte);
                            int WR = 0;

                            WR = channel.WriteFrameNew(AddresStart, System.Convert.ToUInt16(WrByte), CStruttura, 0, 0, 0);
                            exit = exit + WR;
                            if (WR == 0)
                            {
                                exit = 0;
                                break;
                            }
                            
                            c = c + WrByte;
                        }
                        pb.Value = c;
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                return exit;
            }
            catch (Exception)
            {
                // As in the int overload, any exception becomes a return value of 0.
                return 0;
            }

        }

        /// <summary>
        /// Returns true when the model string and the four version numbers fall in this method's
        /// accepted set; nothing is sent to the panel. For PRAESIDIA only the listed exact sets
        /// pass, plus any set with all four values at 10 or more, so (2,2,1,2) and (4,4,4,6) pass
        /// while (1,1,1,1) and unlisted sets such as (3,3,2,2) give false. PRAESIDIA-ULTRA always
        /// gives true and PRAESIDIA-MICRO always gives false.
        /// </summary>
        public bool LeggiSriviMimic(ushort PrgMapVersion, ushort StructVersion, ushort CmdVersion, ushort RtMapVersion, string MODELLO)
        {
            try
            {
                bool ok = false;
                // The comparisons use string equality, so a null MODELLO matches none of the named
                // models and falls into the last branch.
                if (MODELLO == "PRAESIDIA")
                {
                    if (PrgMapVersion == 1 && StructVersion == 1 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 1 && RtMapVersion == 2)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 1 && RtMapVersion == 2)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 2 && RtMapVersion == 3)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 2 && RtMapVersion == 4)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 4 && CmdVersion == 4 && RtMapVersion == 5)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 4 && CmdVersion == 4 && RtMapVersion == 6)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion >= 10 && StructVersion >= 10 && CmdVersion >= 10 && RtMapVersion >= 10)
                    {
                        ok = true;
                    }
                }
                else if (MODELLO == "PRAESIDIA-ULTRA")
                {
                    ok = true;
                }
                else if (MODELLO == "PRAESIDIA-MICRO")
                {
                    ok = false;
                }
                else
                {
                    // Any other model string uses this table: the exact sets (1,1,1,1) through
                    // (4,5,4,4), or all of PrgMap >= 4, Struct >= 5, Cmd >= 4 and RtMap >= 5. So
                    // (4,5,4,5) and (6,7,6,7) pass through the last test, and (5,6,4,4) fails
                    // because RtMapVersion is below 5.
                    if (PrgMapVersion == 1 && StructVersion == 1 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 2 && RtMapVersion == 2)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 3 && RtMapVersion == 3)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 4 && CmdVersion == 3 && RtMapVersion == 3)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 5 && CmdVersion == 4 && RtMapVersion == 4)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion >= 4 && StructVersion >= 5 && CmdVersion >= 4 && RtMapVersion >= 5)
                    {
                        ok = true;
                    }
                }
                return ok;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// A threshold-only gate with no exact sets. PRAESIDIA needs PrgMap, Struct and RtMap of at
        /// least 11 and Cmd of at least 10, so (11,11,10,11) passes and (10,10,10,10) does not.
        /// PRAESIDIA-ULTRA and PRAESIDIA-MICRO always give true.
        /// </summary>
        public bool LeggiScriviINIM_EVAC(ushort PrgMapVersion, ushort StructVersion, ushort CmdVersion, ushort RtMapVersion, string MODELLO)
        {
            try
            {
                bool ok = false;
                if (MODELLO == "PRAESIDIA")
                {
                    if (PrgMapVersion >= 11 && StructVersion >= 11 && CmdVersion >= 10 && RtMapVersion >= 11)
                    {
                        ok = true;
                    }
                }
                else if (MODELLO == "PRAESIDIA-ULTRA")
                {
                    ok = true;
                }
                else if (MODELLO == "PRAESIDIA-MICRO")
                {
                    ok = true;
                }
                else
                {
                    // Any other model needs at least (5,6,5,6) in every position. (6,7,6,7)
                    // passes, and (5,6,4,6) fails on CmdVersion.
                    if (PrgMapVersion >= 5 && StructVersion >= 6 && CmdVersion >= 5 && RtMapVersion >= 6)
                    {
                        ok = true;
                    }
                }
                return ok;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// Same structure as LeggiSriviMimic with a different accepted set. For PRAESIDIA every set
        /// with PrgMapVersion 1 or 2 gives false, and (3,3,2,2) gives true. PRAESIDIA-MICRO gives
        /// true here as well as PRAESIDIA-ULTRA.
        /// </summary>
        public bool LeggiSriviCloud(ushort PrgMapVersion, ushort StructVersion, ushort CmdVersion, ushort RtMapVersion, string MODELLO)
        {
            try
            {
                bool ok = false;
                if (MODELLO == "PRAESIDIA")
                {
                    if (PrgMapVersion == 1 && StructVersion == 1 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 1 && RtMapVersion == 2)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 1 && RtMapVersion == 2)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 2 && RtMapVersion == 2)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 2 && RtMapVersion == 3)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 2 && RtMapVersion == 4)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 4 && CmdVersion == 4 && RtMapVersion == 5)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 4 && CmdVersion == 4 && RtMapVersion == 6)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion >= 10 && StructVersion >= 10 && CmdVersion >= 10 && RtMapVersion >= 10)
                    {
                        ok = true;
                    }
                }
                else if (MODELLO == "PRAESIDIA-ULTRA")
                {
                    ok = true;
                }
                else if (MODELLO == "PRAESIDIA-MICRO")
                {
                    ok = true;
                }
                else
                {
                    // For other models (1,1,1,1) gives false. From (2,2,2,2) on, the listed exact
                    // sets and anything at or above (4,5,4,5) in every position give true.
                    if (PrgMapVersion == 1 && StructVersion == 1 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 2 && RtMapVersion == 2)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 3 && RtMapVersion == 3)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 4 && CmdVersion == 3 && RtMapVersion == 3)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 5 && CmdVersion == 4 && RtMapVersion == 4)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion >= 4 && StructVersion >= 5 && CmdVersion >= 4 && RtMapVersion >= 5)
                    {
                        ok = true;
                    }
                }
                return ok;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// For PRAESIDIA only (4,4,4,5) and (4,4,4,6) give true, and there is no 10-or-more branch,
        /// so (10,10,10,10) gives false. PRAESIDIA-MICRO always gives true. PRAESIDIA-ULTRA has no
        /// branch of its own and is judged by the generic table at the end.
        /// </summary>
        public bool LeggiSriviCCom(ushort PrgMapVersion, ushort StructVersion, ushort CmdVersion, ushort RtMapVersion, string MODELLO)
        {
            try
            {
                bool ok = false;
                if (MODELLO == "PRAESIDIA")
                {                    
                    if (PrgMapVersion == 1 && StructVersion == 1 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 1 && RtMapVersion == 2)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 1 && RtMapVersion == 2)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 2 && RtMapVersion == 2)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 2 && RtMapVersion == 3)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 2 && RtMapVersion == 4)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 4 && CmdVersion == 4 && RtMapVersion == 5)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 4 && CmdVersion == 4 && RtMapVersion == 6)
                    {
                        ok = true;
                    }
                }
                else if (MODELLO == "PRAESIDIA-MICRO")
                {
                    ok = true;
                }
                else
                {
                    // Generic table: (1,1,1,1) and (2,2,2,2) give false. (3,3,3,3), (3,4,3,3) and
                    // (4,5,4,4) give true, as does any set at or above (4,5,4,5) in every
                    // position.
                    if (PrgMapVersion == 1 && StructVersion == 1 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 2 && RtMapVersion == 2)
                    {
                        ok = false;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 3 && RtMapVersion == 3)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 4 && CmdVersion == 3 && RtMapVersion == 3)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 5 && CmdVersion == 4 && RtMapVersion == 4)
                    {
                        ok = true;
                    }
                    else if (PrgMapVersion >= 4 && StructVersion >= 5 && CmdVersion >= 4 && RtMapVersion >= 5)
                    {
                        ok = true;
                    }
                }
                return ok;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Picks a firmware map file name from the node's MODELLO in _SP_RAM and the four versions,
        /// then loads that file from the FW folder under the startup path into _MappaRam. Except
        /// for PRAESIDIA maps with every version below 10, it then confirms the panel with a
        /// model-specific query. Cluster and Panel index LanCluster, Nodo and CanaleNodo, so values
        /// out of range throw, and the exception is caught as false.
        /// </summary>
        public bool CaricaAddress(ushort PrgMapVersion, ushort StructVersion, ushort CmdVersion, ushort RtMapVersion, byte Cluster, byte Panel, 
            ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, bool ShowMsg, ref RamMap _MappaRam)
        {
            try
            {
                bool ok = false;
                string FW = "";
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                {
                    // Only exact sets select a file. (4,4,4,5) and (4,4,4,6) share fw2_04.fw, and
                    // from 10 on only sets with all four values equal, 10 through 13, select
                    // fw3_00 to fw6_00.
                    if (PrgMapVersion == 1 && StructVersion == 1 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        FW = "fw1_00.fw";
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        FW = "fw2_00.fw";
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 2 && RtMapVersion == 2)
                    {
                        FW = "fw2_01.fw";
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 2 && RtMapVersion == 3)
                    {
                        FW = "fw2_02.fw";
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 2 && RtMapVersion == 4)
                    {
                        FW = "fw2_03.fw";
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 4 && CmdVersion == 4 && RtMapVersion == 5)
                    {
                        FW = "fw2_04.fw";
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 4 && CmdVersion == 4 && RtMapVersion == 6)
                    {
                        FW = "fw2_04.fw";
                    }
                    else if (PrgMapVersion == 10 && StructVersion == 10 && CmdVersion == 10 && RtMapVersion == 10)
                    {
                        FW = "fw3_00.fw";
                    }
                    else if (PrgMapVersion == 11 && StructVersion == 11 && CmdVersion == 11 && RtMapVersion == 11)
                    {
                        FW = "fw4_00.fw";
                    }
                    else if (PrgMapVersion == 12 && StructVersion == 12 && CmdVersion == 12 && RtMapVersion == 12)
                    {
                        FW = "fw5_00.fw";
                    }
                    else if (PrgMapVersion == 13 && StructVersion == 13 && CmdVersion == 13 && RtMapVersion == 13)
                    {
                        FW = "fw6_00.fw";
                    }
                }
                else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // The two PRAESIDIA-ULTRA sets differ only in PrgMapVersion, and each selects
                    // its own file.
                    if (PrgMapVersion == 1 && StructVersion == 1 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        FW = "fw_IAS_1_00.fw";
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 1 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        FW = "fw_IAS_1_01.fw";
                    }
                }
                else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO")
                {
                    // PRAESIDIA-MICRO has a single accepted set, (5,6,5,6).
                    if (PrgMapVersion == 5 && StructVersion == 6 && CmdVersion == 5 && RtMapVersion == 6)
                    {
                        FW = "fw_micro1_00.fw";
                    }
                }
                else
                {
                    // Other models share some files: (4,5,4,4) and (4,5,4,5) both use
                    // fw_compact2_03.fw, and (5,6,4,6) and (5,6,5,6) both use fw_compact3_00.fw.
                    if (PrgMapVersion == 1 && StructVersion == 1 && CmdVersion == 1 && RtMapVersion == 1)
                    {
                        FW = "fw_compact1_00.fw";
                    }
                    else if (PrgMapVersion == 2 && StructVersion == 2 && CmdVersion == 2 && RtMapVersion == 2)
                    {
                        FW = "fw_compact2_00.fw";
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 3 && RtMapVersion == 3)
                    {
                        FW = "fw_compact2_01.fw";
                    }
                    else if (PrgMapVersion == 3 && StructVersion == 4 && CmdVersion == 3 && RtMapVersion == 3)
                    {
                        FW = "fw_compact2_02.fw";
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 5 && CmdVersion == 4 && RtMapVersion == 4)
                    {
                        FW = "fw_compact2_03.fw";
                    }
                    else if (PrgMapVersion == 4 && StructVersion == 5 && CmdVersion == 4 && RtMapVersion == 5)
                    {
                        FW = "fw_compact2_03.fw";
                    }
                    else if (PrgMapVersion == 5 && StructVersion == 6 && CmdVersion == 4 && RtMapVersion == 6)
                    {
                        FW = "fw_compact3_00.fw";
                    }
                    else if (PrgMapVersion == 5 && StructVersion == 6 && CmdVersion == 5 && RtMapVersion == 6)
                    {
                        FW = "fw_compact3_00.fw";
                    }
                    else if (PrgMapVersion == 6 && StructVersion == 7 && CmdVersion == 6 && RtMapVersion == 7)
                    {
                        FW = "fw_compact4_00.fw";
                    }
                }
                // The path is the startup folder plus \FW\ plus the chosen name. If CaricaFileMap
                // reports failure, ok stays false and no panel query is made; string 117 is shown
                // only when ShowMsg is set.
                if (!AnchiseFunction.CaricaFileMap(Application.StartupPath + "\\FW\\" + FW, ref _MappaRam))
                {
                    if (ShowMsg & ShowMsg) MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 117, true));
                }
                else
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    {
                        // Older PRAESIDIA maps, with all four versions below 10, are accepted on
                        // the loaded file alone. A set with any value of 10 or more, such as
                        // (10,10,10,10), goes on to the LeggiPanelBrandModelMax query.
                        if (PrgMapVersion < 10 && StructVersion < 10 && CmdVersion < 10 && RtMapVersion < 10)
                        {
                            ok = true;
                        }
                        else
                        {
                            
                            byte TipoPannello = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Model;
                            byte CODE_PAGE_UTF8 = 0;
                            ushort Err = 0;
                            // The query must succeed and leave Err at 0. Comparing Err.ToString()
                            // with "0" is the same as testing Err != 0; a nonzero Err shows string
                            // 118 when ShowMsg is set and makes the result false.
                            if (LeggiPanelBrandModelMax(_SP_RAM, ref Err, ref CODE_PAGE_UTF8, 0, 1, Cluster, Panel, false,
                               _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, 0))
                            {
                                ok = true;
                                if (Err.ToString() != "0")
                                {
                                    if (ShowMsg) MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 118, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ok = false;
                                }
                            }
                            else
                                ok = false;
                        }
                    }
                    else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        byte MODELLO = 0;
                        byte PM = 0;
                        // PanelInfo supplies a model code. A code of 0 passes. A code of 6 is
                        // turned into 1 and, like every other nonzero code, fails with string 118.
                        if(PanelInfo(ref _SP_RAM, Cluster, Panel, ref MODELLO, ref PM))
                        {
                            if (MODELLO == 0)
                                MODELLO = 0;
                            else if (MODELLO == 6)
                                MODELLO = 1;
                            if (MODELLO.ToString() != "0")
                            {
                                if (ShowMsg) MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 118, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ok = false;
                            }
                            else
                                ok = true;
                        }
                        else
                            ok = false;                        
                    }
                    else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO")
                    {
                        byte MODELLO = 0;
                        byte PM = 0;
                        // PRAESIDIA-MICRO uses the same PanelInfo check as the PRAESIDIA-ULTRA
                        // branch.
                        if (PanelInfo(ref _SP_RAM, Cluster, Panel, ref MODELLO, ref PM))
                        {
                            if (MODELLO == 0)
                                MODELLO = 0;
                            else if (MODELLO == 6)
                                MODELLO = 1;
                            if (MODELLO.ToString() != "0")
                            {
                                if (ShowMsg) MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 118, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ok = false;
                            }
                            else
                                ok = true;
                        }
                        else
                            ok = false;
                    }
                    else
                    {
                        // TipoPannello is read from the stored node data before the query runs.
                        // The write-mode check below compares it with the CODE_PAGE_UTF8 value
                        // filled in by LeggiPanelBrandModel.
                        byte TipoPannello = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Model;
                        byte CODE_PAGE_UTF8 = 0;
                        ushort Err = 0;
                        // A failed query gives false. A successful one with a nonzero Err shows
                        // string 118 and also gives false.
                        if (LeggiPanelBrandModel(_SP_RAM, ref Err, ref CODE_PAGE_UTF8, 0, 1, Cluster, Panel, false,
                           _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, 0))
                        {
                            ok = true;
                            if (Err.ToString() != "0")
                            {
                                if (ShowMsg) MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 118, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ok = false;
                            }
                            // Only when ReadWrite is "W" must the stored panel model equal the
                            // returned value; a mismatch shows string 119 and gives false. In any
                            // other mode this check is skipped.
                            if (_SP_RAM.ReadWrite == "W")
                            {
                                if (TipoPannello != CODE_PAGE_UTF8)
                                {
                                    if (ShowMsg) MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 119, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ok = false;
                                }
                            }
                            // && binds tighter than ||, so each line is one complete version set.
                            // The unlock read runs only for these sets and only while ok is still
                            // true, so an earlier failure is never turned back into success.
                            // (5,6,4,6) is not covered because its CmdVersion is below 5, while
                            // (6,7,6,7) is.
                            if (PrgMapVersion == 3 && StructVersion == 3 && CmdVersion == 3 && RtMapVersion == 3 ||
                                PrgMapVersion == 3 && StructVersion == 4 && CmdVersion == 3 && RtMapVersion == 3 ||
                                PrgMapVersion == 4 && StructVersion == 5 && CmdVersion == 4 && RtMapVersion == 4 ||
                                PrgMapVersion == 4 && StructVersion == 5 && CmdVersion == 4 && RtMapVersion == 5 ||
                                PrgMapVersion >= 5 && StructVersion >= 6 && CmdVersion >= 5 && RtMapVersion >= 6)
                            {
                                if (ok)
                                    ok = LeggiUnlockCode(_SP_RAM, ref Err, ref CODE_PAGE_UTF8, 0, 1, Cluster, Panel, false,
                                        _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, 0);
                            }
                        }
                        else
                            ok = false;
                    }
                }
                return ok;
            }
            catch (Exception)
            {
                // Exceptions from indexing, map loading or the panel queries all return false
                // without a message.
                return false;
            }

        }
        /// <summary>
        /// Moves counter bytes starting at AddresStart through channel.SaveElementIAS, passing the
        /// fixed arguments 0, 81 and 4. In the multi-frame path each frame's bytes arrive in
        /// CStruttura and are copied into temp at offset c, so temp must hold at least counter
        /// bytes. There is no try/catch here, so exceptions reach the caller, and pb is not
        /// updated.
        /// </summary>
        private int SaveElement_IAS(ref byte[] temp, uint AddresStart, uint counter, byte loc, byte AdrressCommand, byte block, byte point)
        {
            uint WByte = 0;
            WByte = counter;
            int exit = 0;
            int _MAX_PACKET = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                _MAX_PACKET = 800;
            channel.opt.addr = _myCanale.IPAddress;
            // Up to 800 bytes: a single call works directly on temp.
            if (WByte <= _MAX_PACKET)
                exit = channel.SaveElementIAS(AddresStart, System.Convert.ToUInt16(WByte), ref temp, 0, 81,
                    AdrressCommand, block, point, 4);
            else
            {
                byte[] CStruttura = new byte[_MAX_PACKET];

                uint c = 0;
                uint WrByte = 800;

                // Each pass issues its frame with WrByte before WrByte is adjusted, so every
                // frame, the last included, asks for 800 bytes and only the remainder is copied.
                // For counter 1000, frame 1 at AddresStart copies 800 bytes to temp[0], and frame
                // 2 at AddresStart+800 copies 200 bytes to temp[800].
                while (c < WByte)
                {
                    int RD = channel.SaveElementIAS(AddresStart, System.Convert.ToUInt16(WrByte), ref CStruttura, 0, 81,
                    AdrressCommand, block, point, 4);
                    exit = exit + RD;

                    // A frame that returns 0 stops the read and makes the whole call report 0,
                    // even if earlier frames succeeded.
                    if (RD == 0)
                    {
                        exit = 0;
                        break;
                    }
                    // When more than 800 bytes remain from c, the whole chunk is kept and the
                    // address and offset both advance by 800. Otherwise only WByte - c bytes are
                    // kept and c reaches WByte.
                    if ((c + _MAX_PACKET) < WByte)
                    {
                        AddresStart = AddresStart + (ushort)_MAX_PACKET;
                        System.Buffer.BlockCopy(CStruttura, 0, temp, System.Convert.ToInt32(c), System.Convert.ToInt32(WrByte));
                        c = c + (ushort)_MAX_PACKET;
                    }
                    else
                    {
                        WrByte = WByte - c;
                        System.Buffer.BlockCopy(CStruttura, 0, temp, System.Convert.ToInt32(c), System.Convert.ToInt32(WrByte));
                        c = c + WrByte;
                        AddresStart = AddresStart + WrByte;
                    }
                    // DoEvents runs between frames so window messages are handled during a long
                    // transfer.
                    Application.DoEvents();
                }
            }
            return exit;
        }
        /// <summary>
        /// Same chunked transfer as SaveElement_IAS, but through channel.SaveElement with the fixed
        /// arguments 0 and 17 and no trailing 4. Exceptions propagate, and temp must hold at least
        /// counter bytes.
        /// </summary>
        private int SaveElement(ref byte[] temp, uint AddresStart, uint counter, byte loc, byte AdrressCommand, byte block, byte point)
        {
            uint WByte = 0;
            WByte = counter;
            int exit = 0;
            int _MAX_PACKET = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                _MAX_PACKET = 800;
            channel.opt.addr = _myCanale.IPAddress;
            if (WByte <= _MAX_PACKET)
                exit = channel.SaveElement(AddresStart, System.Convert.ToUInt16(WByte), ref temp, 0, 17,
                    AdrressCommand, block, point);
            else
            {
                // Example for 2400 bytes: frames at +0, +800 and +1600. The third takes the final
                // branch because 1600 + 800 is not below 2400, and copies all 800 of its bytes.
                byte[] CStruttura = new byte[_MAX_PACKET];

                uint c = 0;
                uint WrByte = 800;

                while (c < WByte)
                {
                    int RD = channel.SaveElement(AddresStart, System.Convert.ToUInt16(WrByte), ref CStruttura, 0, 17,
                    AdrressCommand, block, point);
                    exit = exit + RD;

                    // A frame that returns 0 stops the read and makes the whole call report 0.
                    if (RD == 0)
                    {
                        exit = 0;
                        break;
                    }
                    if ((c + _MAX_PACKET) < WByte)
                    {
                        AddresStart = AddresStart + (ushort)_MAX_PACKET;
                        System.Buffer.BlockCopy(CStruttura, 0, temp, System.Convert.ToInt32(c), System.Convert.ToInt32(WrByte));
                        c = c + (ushort)_MAX_PACKET;
                    }
                    else
                    {
                        WrByte = WByte - c;
                        System.Buffer.BlockCopy(CStruttura, 0, temp, System.Convert.ToInt32(c), System.Convert.ToInt32(WrByte));
                        c = c + WrByte;
                        AddresStart = AddresStart + WrByte;
                    }
                    Application.DoEvents();
                }
            }
            return exit;
        }

        /// <summary>
        /// Fills temp with counter bytes through channel.ReadFrameGetPointRealTime with the fixed
        /// arguments 0 and 12. It splits the work exactly as SaveElement does and returns the sum
        /// of the frame results, or 0 after the first frame that returns 0.
        /// </summary>
        private int LeggiRealTimePoint(ref byte[] temp, uint AddresStart, uint counter, byte loc, byte AdrressCommand, byte block, byte point)
        {
            uint WByte = 0;
            WByte = counter;
            int exit = 0;
            int _MAX_PACKET = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                _MAX_PACKET = 800;
            channel.opt.addr = _myCanale.IPAddress;
            if (WByte <= _MAX_PACKET)
                exit = channel.ReadFrameGetPointRealTime(AddresStart, Convert.ToUInt16(WByte), ref temp, 0, 12, 
                    AdrressCommand, block, point);
            else
            {
                // The same 800-byte CStruttura is passed by ref to every frame call, and after
                // each call only its first WrByte bytes are copied into temp.
                byte[] CStruttura = new byte[_MAX_PACKET];

                uint c = 0;
                uint WrByte = 800;

                while (c < WByte)
                {
                    int RD = channel.ReadFrameGetPointRealTime(AddresStart, Convert.ToUInt16(WrByte), ref CStruttura, 0, 12,
                    AdrressCommand, block, point);
                    exit = exit + RD;

                    // A frame that returns 0 stops the read and makes the whole call report 0.
                    if (RD == 0)
                    {
                        exit = 0;
                        break;
                    }
                    if ((c + _MAX_PACKET) < WByte)
                    {
                        AddresStart = AddresStart + (ushort)_MAX_PACKET;
                        System.Buffer.BlockCopy(CStruttura, 0, temp, System.Convert.ToInt32(c), System.Convert.ToInt32(WrByte));
                        c = c + (ushort)_MAX_PACKET;
                    }
                    else
                    {
                        WrByte = WByte - c;
                        System.Buffer.BlockCopy(CStruttura, 0, temp, System.Convert.ToInt32(c), System.Convert.ToInt32(WrByte));
                        c = c + WrByte;
                        // The address advance after the final chunk has no further use, because c
                        // now equals WByte and the loop ends.
                        AddresStart = AddresStart + WrByte;
                    }
                    Application.DoEvents();
                }
            }
            return exit;
        }
        /// <summary>
        /// Same read loop as LeggiRealTimePoint, through channel.ReadFrameGetPointRealTime_ULTRA
        /// with the fixed arguments 0 and 12. temp must hold counter bytes, and exceptions
        /// propagate.
        /// </summary>
        private int LeggiRealTimePoint_ULTRA(ref byte[] temp, uint AddresStart, uint counter, byte loc, byte AdrressCommand, byte block, byte point)
        {
            uint WByte = 0;
            WByte = counter;
            int exit = 0;
            int _MAX_PACKET = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                _MAX_PACKET = 800;
            channel.opt.addr = _myCanale.IPAddress;
            if (WByte <= _MAX_PACKET)
                exit = channel.ReadFrameGetPointRealTime_ULTRA(AddresStart, Convert.ToUInt16(WByte), ref temp, 0, 12,
                    AdrressCommand, block, point);
            else
            {
                byte[] CStruttura = new byte[_MAX_PACKET];

                uint c = 0;
                uint WrByte = 800;

                // With counter 1700, the frames at +0 and +800 each keep 800 bytes, and the frame
                // at +1600 keeps 100.
                while (c < WByte)
                {
                    int RD = channel.ReadFrameGetPointRealTime_ULTRA(AddresStart, Convert.ToUInt16(WrByte), ref CStruttura, 0, 12,
                    AdrressCommand, block, point);
                    exit = exit + RD;

                    // A frame that returns 0 stops the read and makes the whole call report 0.
                    if (RD == 0)
                    {
                        exit = 0;
                        break;
                    }
                    if ((c + _MAX_PACKET) < WByte)
                    {
                        AddresStart = AddresStart + (ushort)_MAX_PACKET;
                        System.Buffer.BlockCopy(CStruttura, 0, temp, System.Convert.ToInt32(c), System.Convert.ToInt32(WrByte));
                        c = c + (ushort)_MAX_PACKET;
                    }
                    else
                    {
                        WrByte = WByte - c;
                        System.Buffer.BlockCopy(CStruttura, 0, temp, System.Convert.ToInt32(c), System.Convert.ToInt32(WrByte));
                        c = c + WrByte;
                        AddresStart = AddresStart + WrByte;
                    }
                    Application.DoEvents();
                }
            }
            return exit;
        }
        /// <summary>
        /// Same read loop as LeggiRealTimePoint, through channel.ReadFrameGetPointRealTime_CONV
        /// with the fixed arguments 0 and 12. Its return value is likewise the sum of the frame
        /// results, or 0 once any frame returns 0.
        /// </summary>
        private int LeggiRealTimePoint_CONV(ref byte[] temp, uint AddresStart, uint counter, byte loc, byte AdrressCommand, byte block, byte point)
        {
            uint WByte = 0;
            WByte = counter;
            int exit = 0;
            int _MAX_PACKET = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                _MAX_PACKET = 800;
            channel.opt.addr = _myCanale.IPAddress;
            if (WByte <= _MAX_PACKET)
                exit = channel.ReadFrameGetPointRealTime_CONV(AddresStart, Convert.ToUInt16(WByte), ref temp, 0, 12,
                    AdrressCommand, block, point);
            else
            {
                byte[] CStruttura = new byte[_MAX_PACKET];

                uint c = 0;
                uint WrByte = 800;

                while (c < WByte)
                {
                    int RD = channel.ReadFrameGetPointRealTime_CONV(AddresStart, Convert.ToUInt16(WrByte), ref CStruttura, 0, 12,
                    AdrressCommand, block, point);
                    exit = exit + RD;

                    // A frame that returns 0 stops the read and makes the whole call report 0.
                    if (RD == 0)
                    {
                        exit = 0;
                        break;
                    }
                    if ((c + _MAX_PACKET) < WByte)
                    {
                        // The address moves by exactly the bytes kept, so a later frame reads the
                        // panel memory that follows the previous frame.
                        AddresStart = AddresStart + (ushort)_MAX_PACKET;
                        System.Buffer.BlockCopy(CStruttura, 0, temp, System.Convert.ToInt32(c), System.Convert.ToInt32(WrByte));
                        c = c + (ushort)_MAX_PACKET;
                    }
                    else
                    {
                        WrByte = WByte - c;
                        System.Buffer.BlockCopy(CStruttura, 0, temp, System.Convert.ToInt32(c), System.Convert.ToInt32(WrByte));
                        c = c + WrByte;
                        AddresStart = AddresStart + WrByte;
                    }
                    Application.DoEvents();
                }
            }
            return exit;
        }
    }
}
