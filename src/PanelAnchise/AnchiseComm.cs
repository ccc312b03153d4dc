/*
 * Opens a link to a panel and reads its event logger out of panel memory. Each open builds a fresh
 * AnchiseChannel from the settings in _myCanale and carries over the session values of the
 * previous channel. The logger readers first point _myCanale at the target: Panel is set to the
 * Hornet address or 0, and Cluster is set on request. They then fetch a block at an address made
 * of MappaRam.EventLogger plus a fixed offset, through LeggiPacketStruct or LeggiPacketStructIAS.
 * The replies are fixed-size records, 76 bytes for the standard logger and 180 for the IAS one,
 * which are decoded into element arrays. The header words, such as last and first event indices,
 * are stored in the _SP_RAM structure passed by reference.
 */
using System;
using System.Text;
using System.IO.Compression;
using Ionic.Zip;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Security.Cryptography;
using System.Net;
using System.IO.Ports;
using MetroFramework.Controls;
using Ionic.Zlib;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {

        #region Variabili Locali
        public const string Separatore1 = "###";
        public const string Separatore2 = "#@#";
        /// <summary>
        /// Progress bar driven by LeggiLoggerIAS, which sets its Maximum and advances it. It must
        /// be assigned before that call, or the call fails into its message-box handler.
        /// </summary>
        public MetroFramework.Controls.MetroProgressBar  pb;
        public System.Windows.Forms.Label lblRW;

        /// <summary>
        /// Opens the channel and then closes it straight away, so only the result of the open
        /// attempt reaches the caller. Token, ClientID, ID_Panel, Handle and Tunneling are copied
        /// from the previous channel if there is one. Otherwise they start as empty strings and
        /// Tunneling 1.
        /// </summary>
        public int open()
        {
            string Token = "";
            string ClientID = "";
            string ID_Panel = "";
            string Handle = "";
            int Tunneling = 1;
            if (channel != null)
            {
                Token = channel.Token;
                ClientID = channel.ClientID;
                ID_Panel = channel.ID_Panel;
                Handle = channel.Handle;
                Tunneling = channel.Tunneling;
            }

            // A new channel is built from the current _myCanale on each call and replaces the
            // previous instance. The saved session values are written back onto it before opening.
            channel = new AnchiseChannel(_myCanale.TipoComm, _myCanale);
            channel.Token = Token;
            channel.ClientID = ClientID;
            channel.ID_Panel = ID_Panel;
            channel.Handle = Handle;
            channel.Tunneling = Tunneling;

            // LenFrame goes through Convert.ToByte, so a value outside 0–255 throws an
            // OverflowException here instead of reaching the channel.
            int ret = channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);

            close();
            return ret;
        }


        /// <summary>
        /// Same rebuild and open as open(), but the channel stays open. The caller must call
        /// close() once the exchange is done.
        /// </summary>
        public int openSenzaClose()
        {
            string Token = "";
            string ClientID = "";
            string ID_Panel = "";
            string Handle = "";
            int Tunneling = 1;
            if (channel != null)
            {
                Token = channel.Token;
                ClientID = channel.ClientID;
                ID_Panel = channel.ID_Panel;
                Handle = channel.Handle;
                Tunneling = channel.Tunneling;
            }

            channel = new AnchiseChannel(_myCanale.TipoComm, _myCanale);
            channel.Token = Token;
            channel.ClientID = ClientID;
            channel.ID_Panel = ID_Panel;
            channel.Handle = Handle;
            channel.Tunneling = Tunneling;

            int ret = channel.open(_myCanale.TipoComm, _myCanale.IPAddress, _myCanale.MaxTent, Convert.ToByte(_myCanale.LenFrame), _myCanale.SerialeLocale.BaudRate);
            return ret;
        }


        #endregion
        /// <summary>
        /// Gives the EventLogger base address used by all the logger reads. It is initialised in
        /// the constructor from the firmware version of the channel settings.
        /// </summary>
        public RamMap MappaRam = new RamMap();
        public RamMap MappaRamIAS = new RamMap();
        private string xml_file_path = Application.StartupPath + @"\map.xml";
        // Built with the system's separator: the map images are saved and opened by GDI+, which takes the path as it is.
        private string offline_file_path = System.IO.Path.Combine(Application.StartupPath, "map") + System.IO.Path.DirectorySeparatorChar;
        private string sd_path = "/mnt/card/";
        private string ftp_file_path = "/mnt/card/maps/";
        private string ftp_file_fake_path = "/img/maps/";
        private string ftp_def_point_path = "/img/def_point/";
        private string offlineMapPath = "/etc/";

        public globaldatatype _DatiGlobali = new globaldatatype();

        public byte[] LongBuffer = new byte[1];
        public byte[] LongBufferCloud = new byte[1];
        public int _Address = 0;

        /// <summary>
        /// Stores the channel settings, forces even parity on the local serial port and initialises
        /// the RAM map for the configured firmware. Exceptions are shown in a message box instead
        /// of being rethrown, so the object is still created.
        /// </summary>
        public AnchiseComm(AnchiseSerialTcpSetting Canale)
        {


            try
            {
                _myCanale = Canale;
                _myCanale.SerialeLocale.Parity = Parity.Even;
                MappaRam.InitRamMap(Canale.FirmwareVer);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }




        /// <summary>
        /// Leaves _myCanale and channel unset. open, openSenzaClose and close need them, so
        /// _myCanale must be assigned by other means before those are used.
        /// </summary>
        public AnchiseComm()
        {

        }

        /// <summary>
        /// Needs channel to exist, so open or openSenzaClose must have run at least once on this
        /// instance.
        /// </summary>
        public void close()
        {
            channel.close();
        }

        #region LOGGER LETTURA


        /// <summary>
        /// Decodes IAS logger records of 180 bytes each. Record t is read from buffer offset t*180
        /// and written to Logger[t + Offset], for t from start up to Quanti-1. Each record is: ids
        /// at 0–3, Point and Zone as little-endian words at 4–5 and 6–7, labels starting at 8 and
        /// 28, time at 48–51, control bits at 52 and a 125-byte zone mask at 53. Bytes 178–179 are
        /// not read.
        /// </summary>
        private void DecodificaLoggerIAS(ref AnchiseGeneral.T_LogElementIAS[] Logger, int Quanti, byte[] buffer, int Offset, int start)
        {
            int t = start;

            while (t < Quanti)
            {
                // An exception on one record, such as a buffer or array too short, is swallowed.
                // That record stays partly filled and the loop moves on to the next.
                try
                {
                    // A fresh 125-byte mask is allocated for each record, so the Array.Copy below
                    // always has a target of the right size.
                    Logger[t + Offset].ZonesMask = new byte[125];

                    Logger[t + Offset].EventId = buffer[(t * 180) + 0];
                    Logger[t + Offset].Panel = buffer[(t * 180) + 1];
                    Logger[t + Offset].Cluster = buffer[(t * 180) + 2];
                    Logger[t + Offset].Block = buffer[(t * 180) + 3];
                    // Little-endian word. For record t=2 the bytes 364 = 0x34 and 365 = 0x12 give
                    // Point 0x1234.
                    Logger[t + Offset].Point = (ushort)((buffer[(t * 180) + 4] & 0x00FF) | ((buffer[(t * 180) + 5] << 8) & 0xFF00));
                    Logger[t + Offset].Zone = (ushort)((buffer[(t * 180) + 6] & 0x00FF) | ((buffer[(t * 180) + 7] << 8) & 0xFF00));
                    LeggiStringa(ref Logger[t + Offset].PanelLabel, buffer, 8 + (t * 180));
                    LeggiStringa(ref Logger[t + Offset].PointLabel, buffer, 28 + (t * 180));
                    // Four bytes at 48–51, least significant first. Bytes 0x01,0x00,0x00,0x00 give
                    // TimeDate 1.
                    Logger[t + Offset].TimeDate = (uint)((buffer[(t * 180) + 51] << 24) | (buffer[(t * 180) + 50] << 16) | (buffer[(t * 180) + 49] << 8) | buffer[(t * 180) + 48]);

                    // Bits 0–3 of the control byte map to Restored, Acked, Empty and Sequence.
                    // Each flag is cleared first and then has its bit 0 set only when the matching
                    // source bit is set.
                    Logger[t + Offset].Control.Restored = 0;
                    if (AnchiseFunction.IsBitSet(buffer[(t * 180) + 52], 0)) Logger[t + Offset].Control.Restored = AnchiseFunction.SetBit(Logger[t + Offset].Control.Restored, 0, true);
                    Logger[t + Offset].Control.Acked = 0;
                    if (AnchiseFunction.IsBitSet(buffer[(t * 180) + 52], 1)) Logger[t + Offset].Control.Acked = AnchiseFunction.SetBit(Logger[t + Offset].Control.Acked, 0, true);
                    Logger[t + Offset].Control.Empty = 0;
                    if (AnchiseFunction.IsBitSet(buffer[(t * 180) + 52], 2)) Logger[t + Offset].Control.Empty = AnchiseFunction.SetBit(Logger[t + Offset].Control.Empty, 0, true);
                    Logger[t + Offset].Control.Sequence = 0;
                    if (AnchiseFunction.IsBitSet(buffer[(t * 180) + 52], 3)) Logger[t + Offset].Control.Sequence = AnchiseFunction.SetBit(Logger[t + Offset].Control.Sequence, 0, true);

                    Array.Copy(buffer, 53 + (t * 180), Logger[t + Offset].ZonesMask, 0, 125);
                }
                catch (Exception ex)
                {

                }

                t++;
            }

        }



        /// <summary>
        /// Decodes standard logger records of 76 bytes each, with the same index rule as the IAS
        /// decoder: buffer offset t*76, destination Logger[t + Offset]. Labels start at 8, 28 and
        /// 48, time is at 68–71 and control bits at 72. Bytes 73–75 are not read. There is no try
        /// block here, so a short buffer throws to the caller.
        /// </summary>
        private void DecodificaLogger(ref AnchiseGeneral.T_LogElement[] Logger, int Quanti, byte[] buffer, int Offset, int start)
        {
            for (int t = start; t < Quanti; t++)
            {
                Logger[t + Offset].EventId = buffer[(t * 76) + 0];
                Logger[t + Offset].Panel = buffer[(t * 76) + 1];
                Logger[t + Offset].Cluster = buffer[(t * 76) + 2];
                Logger[t + Offset].Block = buffer[(t * 76) + 3];
                Logger[t + Offset].Point = (ushort)((buffer[(t * 76) + 4] & 0x00FF) | ((buffer[(t * 76) + 5] << 8) & 0xFF00));
                // For record t=1 the bytes 82 = 0x10 and 83 = 0x00 give Zone 16.
                Logger[t + Offset].Zone = (ushort)((buffer[(t * 76) + 6] & 0x00FF) | ((buffer[(t * 76) + 7] << 8) & 0xFF00));
                LeggiStringa(ref Logger[t + Offset].PanelLabel, buffer, 8 + (t * 76));
                LeggiStringa(ref Logger[t + Offset].ZoneLabel, buffer, 28 + (t * 76));
                LeggiStringa(ref Logger[t + Offset].PointLabel, buffer, 48 + (t * 76));
                Logger[t + Offset].TimeDate = (uint)((buffer[(t * 76) + 71] << 24) | (buffer[(t * 76) + 70] << 16) | (buffer[(t * 76) + 69] << 8) | buffer[(t * 76) + 68]);

                Logger[t + Offset].Control.Restored = 0;
                if (AnchiseFunction.IsBitSet(buffer[(t * 76) + 72], 0)) Logger[t + Offset].Control.Restored = AnchiseFunction.SetBit(Logger[t + Offset].Control.Restored, 0, true);
                Logger[t + Offset].Control.Acked = 0;
                if (AnchiseFunction.IsBitSet(buffer[(t * 76) + 72], 1)) Logger[t + Offset].Control.Acked = AnchiseFunction.SetBit(Logger[t + Offset].Control.Acked, 0, true);
                Logger[t + Offset].Control.Empty = 0;
                if (AnchiseFunction.IsBitSet(buffer[(t * 76) + 72], 2)) Logger[t + Offset].Control.Empty = AnchiseFunction.SetBit(Logger[t + Offset].Control.Empty, 0, true);
                Logger[t + Offset].Control.Sequence = 0;
                if (AnchiseFunction.IsBitSet(buffer[(t * 76) + 72], 3)) Logger[t + Offset].Control.Sequence = AnchiseFunction.SetBit(Logger[t + Offset].Control.Sequence, 0, true);

            }
        }




        /// <summary>
        /// Reads 10 bytes of the logger header and stores the last and first event indices in
        /// _SP_RAM. Two bytes of the last index are also returned in bufferRet, which must hold at
        /// least two bytes. It returns false when the read comes back short, and also on any
        /// exception after showing its message.
        /// </summary>
        public bool LeggiLoggerLastEventFirstEvent(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, ref byte[] bufferRet)
        {
            try
            {
                bool RetVal = true;

                bool SingoloPannello = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                byte[] buffer = new byte[10];
                System.Text.ASCIIEncoding AsciiEncoding = new System.Text.ASCIIEncoding();
                int MaxP = 0;
                // Through a Hornet gateway the request is addressed to the node's Hornet address.
                // Otherwise it goes to panel 0.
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
                { MaxP = 676; }
                else
                {
                    MaxP = (byte)(FromPanel + HowManyPanel);
                }
                uint len = 0;
                int Index = 0;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                // The header sits 152050 bytes past EventLogger, or 24 bytes further on newer
                // firmware. For PRAESIDIA, the +24 applies unless PrgMap, Struct and Cmd versions
                // are all below 4, and it always applies when RtMap is 6 or more. For PRAESIDIA
                // with versions 3,3,3 and RtMap 5, l stays 152050. Raising PrgMap to 4 gives
                // 152074.
                uint l = 152050;
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                {
                    if (!((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4) && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 4) && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 4)) || (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 6))
                    {
                        l = l + 24;
                    }
                }
                else
                {
                    // For other models the thresholds are StructVersion below 5 and RtMapVersion 5
                    // or more. The other versions keep the same test against 4.
                    if (!((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4) && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 5) && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 4)) || (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 5))
                    {
                        l = l + 24;
                    }
                }

                len = MappaRam.EventLogger + l;
                Index = LeggiPacketStruct(ref buffer, len, 10, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                // Success requires LeggiPacketStruct to report at least the 10 requested bytes.
                if (Index >= buffer.Length)
                {
                    bufferRet[0] = buffer[0];
                    bufferRet[1] = buffer[1];
                    // Both indices are little-endian words. Bytes 0x10,0x02 give LastEvent 528.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.LastEvent = (ushort)(buffer[0] + (buffer[1] * 256));
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.FirstEvent = (ushort)(buffer[2] + (buffer[3] * 256));
                }
                else
                {
                    return false;
                }

                return RetVal;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// IAS counterpart of LeggiLoggerLastEventFirstEvent. It reads the same 10-byte header
        /// shape from the IAS logger and stores the indices in LoggerIAS. No firmware version check
        /// is applied.
        /// </summary>
        public bool LeggiLoggerLastEventFirstEventIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, ref byte[] bufferRet)
        {
            try
            {
                bool RetVal = true;

                bool SingoloPannello = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                byte[] buffer = new byte[10];
                System.Text.ASCIIEncoding AsciiEncoding = new System.Text.ASCIIEncoding();
                int MaxP = 0;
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
                { MaxP = 676; }
                else
                {
                    MaxP = (byte)(FromPanel + HowManyPanel);
                }
                uint len = 0;
                int Index = 0;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                uint l = 152050;
                // EventLogger + 360074 lands on the LastEvent word of the IAS logger block: 2000
                // records of 180 bytes take 360000, and the LastEvent word is at 360074 (see
                // LeggiLoggerIAS). The first four bytes read here are therefore last and then
                // first event.
                l = 360074;

                len = MappaRam.EventLogger + l;
                Index = LeggiPacketStructIAS(ref buffer, len, 10, 0x00, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                if (Index >= buffer.Length)
                {
                    bufferRet[0] = buffer[0];
                    bufferRet[1] = buffer[1];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.LastEvent = (ushort)(buffer[0] + (buffer[1] * 256));
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.FirstEvent = (ushort)(buffer[2] + (buffer[3] * 256));
                }
                else
                {
                    return false;
                }

                return RetVal;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Reads the same header as LeggiLoggerLastEventFirstEvent, but only returns the two
        /// last-event bytes and leaves _SP_RAM untouched. It returns false on a short read or an
        /// exception.
        /// </summary>
        public bool LeggiLoggerLastEvent(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, ref byte[] bufferRet)
        {
            try
            {
                bool RetVal = true;

                bool SingoloPannello = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                byte[] buffer = new byte[10];
                System.Text.ASCIIEncoding AsciiEncoding = new System.Text.ASCIIEncoding();
                int MaxP = 0;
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
                { MaxP = 676; }
                else
                {
                    MaxP = (byte)(FromPanel + HowManyPanel);
                }
                uint len = 0;
                int Index = 0;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;


                // Here the +24 needs all four firmware versions at or above their thresholds. For
                // PRAESIDIA with PrgMap 4, Struct 4, Cmd 4 and RtMap 5, the offset stays 152050,
                // while LeggiLoggerLastEventFirstEvent would use 152074 for the same firmware.
                uint l = 152050;
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                {
                    if ((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 4) && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 4) && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 4) && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 6))
                    {
                        l = l + 24;
                    }
                }
                else
                {
                    if ((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 4) && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 5) && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 4) && (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 5))
                    {
                        l = l + 24;
                    }
                }
                len = MappaRam.EventLogger + l;
                Index = LeggiPacketStruct(ref buffer, len, 10, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                if (Index >= buffer.Length)
                {
                    bufferRet[0] = buffer[0];
                    bufferRet[1] = buffer[1];
                }
                else
                {
                    return false;
                }

                return RetVal;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the whole IAS logger in one request of 360078 bytes and decodes its 2000 records.
        /// It stores the roll and sequence flags, the last and first event indices, and every
        /// record, in the node's LoggerIAS. It returns false on a short read or an exception.
        /// </summary>
        public bool LeggiLoggerIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 56, Cluster, Panel, _SP_RAM, 0);
                bool RetVal = true;

                bool SingoloPannello = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                // Breaks down as 2000 records × 180 bytes = 360000, then header data, with flags
                // at 360072 and the last and first event words at 360074 and 360076.
                uint ByteNumber = 360078;

                byte[] buffer = new byte[ByteNumber];

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding AsciiEncoding = new System.Text.ASCIIEncoding();
                int MaxP = 0;
                // HowManyPanel 255 gives a maximum of 10000. Otherwise the sum is cast to byte, so
                // FromPanel 250 with HowManyPanel 10 wraps to 4.
                if (HowManyPanel == 255)
                { MaxP = 10000; }
                else
                {
                    MaxP = (byte)(FromPanel + HowManyPanel);
                }
                pb.Maximum = MaxP;
                uint len = 0;
                int Index = 0;
                int Call = 0;
                len = MappaRam.EventLogger;
                Index = LeggiPacketStructIAS(ref buffer, len, ByteNumber, 0x00, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                // The read only counts as complete when the returned index reaches the full buffer
                // length.
                RetVal &= Index >= buffer.Length;
                if (RetVal)
                {
                    AnchiseGeneral.T_LogElementIAS[] doLogger = new AnchiseGeneral.T_LogElementIAS[2000];
                    DecodificaLoggerIAS(ref doLogger, 2000, buffer, 0, 0);

                    Call = 360072;
                    // Bit 0 of the flags byte is Rolled and bit 1 is Sequence. The byte at 360073
                    // is stepped over by the two increments that follow.
                    if (AnchiseFunction.IsBitSet(buffer[Call], 0))
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Flags.Rolled = 1;
                    else
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Flags.Rolled = 0;
                    if (AnchiseFunction.IsBitSet(buffer[Call], 1))
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Flags.Sequence = 1;
                    else
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Flags.Sequence = 0;
                    Call++;
                    Call++;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.LastEvent = (ushort)(buffer[Call] + (buffer[Call + 1] * 256));
                    Call = Call + 2;
                    // Same little-endian rule as LastEvent, written with a shift instead of a
                    // multiplication.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.FirstEvent = (ushort)((buffer[Call + 1] << 8) | buffer[Call]);

                    for (int t = 0; t < doLogger.Length; t++)
                    {
                        bool AggiornaDataOra = false;

                        // Each decoded record x goes into Elements[x], and IDbyPanel records its
                        // slot index. The ZonesMask copy writes into the existing destination
                        // array, so every Elements[x].ZonesMask must already hold at least 125
                        // bytes.
                        for (int x = 0; x < doLogger.Length; x++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].IDbyPanel = x;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].EventId = doLogger[x].EventId;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].Panel = doLogger[x].Panel;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].Cluster = doLogger[x].Cluster;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].Block = doLogger[x].Block;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].Point = doLogger[x].Point;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].Zone = doLogger[x].Zone;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].PanelLabel = doLogger[x].PanelLabel;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].PointLabel = doLogger[x].PointLabel;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].TimeDate = doLogger[x].TimeDate;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].Control.Restored = doLogger[x].Control.Restored;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].Control.Acked = doLogger[x].Control.Acked;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].Control.Empty = doLogger[x].Control.Empty;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].Control.Sequence = doLogger[x].Control.Sequence;
                            Array.Copy(doLogger[x].ZonesMask, _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerIAS.Elements[x].ZonesMask, doLogger[x].ZonesMask.Length);
                        }
                    }
                }
                else
                {
                    return false;
                }

                // The bar advances by one per call and never past its Maximum.
                if (((ProgressBar)pb).Value < pb.Maximum) ((ProgressBar)pb).Value++;
                return RetVal;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        #endregion
    }
}
