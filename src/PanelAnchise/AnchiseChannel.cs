// AnchiseChannel: the wire transport between the program and one panel (serial, TCP, cloud).
//
// Frame design (the program's own; the request header is the one of AnchiseComm.DebugConsoleCommand):
//   request  0      destination: 0x04 when loc == 0, else 0x02
//            1, 2   cluster, panel (AnchiseSerialTcpSetting.Cluster / Panel, used for gateway routing)
//            3      0xA0 | AdrressCommand (board selector)
//            4      function: 0x00 write memory, 0x01 read memory, 0x02 command, 0x03 connection test
//            5      command code, 0xFF on plain memory frames
//            6      target: 0xFF panel, 0xF1 loop module, 0xF2 dialer board, else the IAS device number
//            7..8   NumByte LE: write = data bytes carried, read/command = data bytes wanted back (<= 800)
//            9..12  Address LE
//            13     CRC-8 over bytes 0..12
//            14..   body, absent on plain reads: on coded frames (byte 5 != 0xFF) one length byte P and P
//                   parameter bytes (PIN, block/point …), then on writes the NumByte data bytes
//            last   CRC-8 over the body (only when there is a body)
//   reply    0..12  request header echoed, with bytes 7..8 = R, the data bytes that follow the status
//            13     CRC-8 over bytes 0..12
//            14     status: 4 done / access granted, 1 wrong PIN, 2 refused, 255 bad frame
//            15..   R data bytes
//            last   CRC-8 over the status and the data
//   CRC-8: polynomial 0x07, initial value 0, no reflection.
// A missing or broken reply counts as 254 (no answer). Memory functions return the byte count, 0 on
// failure; Command, CommandTestConn and CommandIAS return the status. Commands that have no memory
// address of their own (audio settings, IDANET diagnostics …) use the register area 0xFFccxxyy
// (cc = command or kind, xx/yy = board and slot) so that a read returns what the matching write stored.
// On TipoComm 4 (cloud) the same requests go through MyCloud (AnchiseChannel.Cloud.cs).
using System;
using System.IO.Ports;
using System.Net.Sockets;

namespace PanelAnchise
{
    public partial class AnchiseChannel
    {
        /// <summary>
        /// Link options: addr is the panel IP address, tries the attempts per frame, channel the
        /// transport in use (1 serial, 2 TCP, 4 cloud).
        /// </summary>
        public class Opzioni
        {
            public string addr = "";
            public int tries = 3;
            public int channel;
        }

        const byte FUN_WRITE = 0x00, FUN_READ = 0x01, FUN_COMMAND = 0x02, FUN_TEST = 0x03;
        const byte NO_CODE = 0xFF;
        const byte TGT_PANEL = 0xFF, TGT_LOOP = 0xF1, TGT_DIALER = 0xF2, IAS_DEVICE = 4;
        const int STATUS_OK = 4, NO_ANSWER = 254, BAD_FRAME = 255;

        public Opzioni opt = new Opzioni();
        public SerialPort port = new SerialPort();
        public int TimeOutIP = 5000;
        public int TimeOUTSeriale = 5000;
        // Cloud session, kept by the callers and passed to MyCloud.
        public string Token = "";
        public string ClientID = "";
        public string ID_Panel = "";
        public string Handle = "";
        public int Tunneling = 1;

        private AnchiseSerialTcpSetting _setting;
        private Socket _socket;
        private int _baudRate;

        public AnchiseChannel(int tipoComm, AnchiseSerialTcpSetting setting)
        {
            _setting = setting;
            opt.channel = tipoComm;
            opt.addr = setting.IPAddress;
            if (setting.MaxTent > 0) opt.tries = setting.MaxTent;
        }

        /// <summary>
        /// Opens the link. Returns 0 when it is open, -1 when it could not be opened. The cloud
        /// link has nothing to open here: its session is opened by MyCloud.DirectOpen.
        /// </summary>
        public int open(int tipoComm, string ip, int maxTent, byte lenFrame, int baudRate)
        {
            close();
            opt.channel = tipoComm;
            opt.addr = ip;
            opt.tries = maxTent > 0 ? maxTent : 1;
            _baudRate = baudRate;
            if (tipoComm == 4) return 0;
            return Connetti() ? 0 : -1;
        }

        public void close()
        {
            try
            {
                if (_socket != null) _socket.Close();
                if (port != null && port.IsOpen) port.Close();
            }
            catch (Exception) { }
            _socket = null;
        }

        /// <summary>CRC-8, polynomial 0x07, over len bytes of frame from offset.</summary>
        public static byte crc8_calc(byte[] frame, int len, int offset)
        {
            byte crc = 0;
            for (int i = offset; i < offset + len; i++)
            {
                crc ^= frame[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 0x80) != 0 ? (byte)((crc << 1) ^ 0x07) : (byte)(crc << 1);
            }
            return crc;
        }

        #region Memoria
        public int ReadFrameNew(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte loc, byte AdrressCommand)
        {
            return Leggi(Address, NumByte, ref Data, idx, loc, AdrressCommand, TGT_PANEL, null);
        }

        public int WriteFrameNew(uint Address, ushort NumByte, byte[] Data, uint idx, byte loc, byte AdrressCommand)
        {
            return Scrivi(Address, NumByte, Data, idx, loc, AdrressCommand, TGT_PANEL, null);
        }

        /// <summary>Bulk image reads; a serial port closed by the caller is opened again.</summary>
        public int ReadLongBuffer(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte loc, byte AdrressCommand)
        {
            return Leggi(Address, NumByte, ref Data, idx, loc, AdrressCommand, TGT_PANEL, null);
        }

        public int ReadFrameNewModuleLoop(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte loc, byte AdrressCommand)
        {
            return Leggi(Address, NumByte, ref Data, idx, loc, AdrressCommand, TGT_LOOP, null);
        }

        public int WriteFrameNewModuleLoop(uint Address, ushort NumByte, byte[] Data, uint idx, byte loc, byte AdrressCommand)
        {
            return Scrivi(Address, NumByte, Data, idx, loc, AdrressCommand, TGT_LOOP, null);
        }

        public int ReadFrameOnBardDialer(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte loc, byte board)
        {
            return Leggi(Address, NumByte, ref Data, idx, loc, board, TGT_DIALER, null);
        }

        public int WriteFrameOnBardDialer(uint Address, ushort NumByte, byte[] Data, uint idx, byte loc, byte board)
        {
            return Scrivi(Address, NumByte, Data, idx, loc, board, TGT_DIALER, null);
        }

        // IAS frames: the target byte is the device (module) number the caller names.
        public int ReadFrameIAS(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte loc, byte Device)
        {
            return Leggi(Address, NumByte, ref Data, idx, loc, 0, Device, null);
        }

        public int WriteFrameIAS(uint Address, ushort NumByte, byte[] Data, uint idx, byte loc, byte Device)
        {
            return Scrivi(Address, NumByte, Data, idx, loc, 0, Device, null);
        }

        public int ReadFrameNewModuleIAS(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte loc, byte Device)
        {
            return Leggi(Address, NumByte, ref Data, idx, loc, 0, Device, null);
        }

        public int WriteFrameNewModuleIAS(uint Address, ushort NumByte, byte[] Data, uint idx, byte loc, byte Device)
        {
            return Scrivi(Address, NumByte, Data, idx, loc, 0, Device, null);
        }

        /// <summary>Same as ReadFrameNewModuleIAS, on a socket the caller opened.</summary>
        public int ReadFrameNewModuleIAS_Connect(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte loc, byte Device, Socket sock)
        {
            return Leggi(Address, NumByte, ref Data, idx, loc, 0, Device, sock);
        }

        public int WriteFrameNewModuleIAS_Connect(uint Address, ushort NumByte, byte[] Data, uint idx, byte loc, byte AdrressCommand, Socket sock)
        {
            return Scrivi(Address, NumByte, Data, idx, loc, 0, AdrressCommand, sock);
        }

        public int WriteFrameNewModuleIASconnect(uint Address, ushort NumByte, byte[] Data, uint idx, byte loc, byte AdrressCommand, Socket sock)
        {
            return Scrivi(Address, NumByte, Data, idx, loc, 0, AdrressCommand, sock);
        }

        /// <summary>module selects the board (byte 3); the data always starts at Data[0].</summary>
        public int ReadFrameNewModuleIAS_NO_CONNECT(uint Address, ushort NumByte, ref byte[] Data, uint module, byte loc, byte Device)
        {
            return Leggi(Address, NumByte, ref Data, 0, loc, (byte)module, Device, null);
        }

        public int WriteFrameNewModuleIAS_NO_CONNECT(uint Address, ushort NumByte, byte[] Data, uint module, byte loc, byte Device)
        {
            return Scrivi(Address, NumByte, Data, 0, loc, (byte)module, Device, null);
        }
        #endregion

        #region Comandi
        /// <summary>
        /// Sends command with Data[idx..] as parameters (the 5-byte PIN for 253, enter 0 / leave 1
        /// programming). Returns the panel status: 4 access granted, 254 no answer.
        /// </summary>
        public int Command(uint Address, ushort NumByte, byte command, byte[] Data, uint idx, byte loc, byte AdrressCommand)
        {
            byte[] risposta = null;
            return Invia(FUN_COMMAND, command, TGT_PANEL, Address, 0, loc, AdrressCommand, Parametri(Data, idx, NumByte), null, 0, ref risposta, 1);
        }

        /// <summary>As Command, but the panel only checks it and stays out of programming mode.</summary>
        public int CommandTestConn(uint Address, ushort NumByte, byte command, byte[] Data, uint idx, byte loc, byte AdrressCommand)
        {
            byte[] risposta = null;
            return Invia(FUN_TEST, command, TGT_PANEL, Address, 0, loc, AdrressCommand, Parametri(Data, idx, NumByte), null, 0, ref risposta, 1);
        }

        /// <summary>IAS command: the parameters are OptCommand followed by Data[idx..].</summary>
        public int CommandIAS(uint Address, ushort NumByte, byte command, byte[] Data, uint idx, byte loc, byte OptCommand, byte device)
        {
            byte[] dati = Parametri(Data, idx, NumByte);
            byte[] par = new byte[dati.Length + 1];
            par[0] = OptCommand;
            Array.Copy(dati, 0, par, 1, dati.Length);
            byte[] risposta = null;
            return Invia(FUN_COMMAND, command, device, Address, 0, loc, 0, par, null, 0, ref risposta, 1);
        }

        /// <summary>Panel information (command 24): fills Buffer, returns the bytes received, 0 on failure.</summary>
        public int CommandPanelInfo(uint Address, ushort NumByte, byte command, byte[] Data, uint idx, byte loc, byte AdrressCommand, byte device, ref byte[] Buffer)
        {
            return Dati(FUN_COMMAND, command, device, Address, (ushort)Buffer.Length, loc, AdrressCommand, Parametri(Data, idx, NumByte), ref Buffer, 0);
        }

        public int ReadFrameGetPointRealTime(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte command, byte AdrressCommand, byte block, byte point)
        {
            return Dati(FUN_READ, command, TGT_PANEL, Address, NumByte, 0, AdrressCommand, new byte[] { block, point, 0 }, ref Data, idx);
        }

        public int ReadFrameGetPointRealTime_ULTRA(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte command, byte AdrressCommand, byte block, byte point)
        {
            return Dati(FUN_READ, command, TGT_PANEL, Address, NumByte, 0, AdrressCommand, new byte[] { block, point, 1 }, ref Data, idx);
        }

        public int ReadFrameGetPointRealTime_CONV(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte command, byte AdrressCommand, byte block, byte point)
        {
            return Dati(FUN_READ, command, TGT_PANEL, Address, NumByte, 0, AdrressCommand, new byte[] { block, point, 2 }, ref Data, idx);
        }

        public int ReadRegisterObject(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte command, byte AdrressCommand, byte numLow, byte numHigh, byte Cluster, byte Panel)
        {
            return Dati(FUN_READ, command, TGT_PANEL, Address, NumByte, 0, AdrressCommand, new byte[] { numLow, numHigh, Cluster, Panel }, ref Data, idx);
        }

        public int ReadRegisterObjectIAS(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte command, byte AdrressCommand, byte numLow, byte numHigh, byte Cluster, byte Panel, byte device)
        {
            return Dati(FUN_READ, command, device, Address, NumByte, 0, AdrressCommand, new byte[] { numLow, numHigh, Cluster, Panel }, ref Data, idx);
        }

        /// <summary>Stores the element record Data[idx..idx+NumByte] at Address; the panel echoes it back.</summary>
        public int SaveElement(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte command, byte AdrressCommand, byte block, byte point)
        {
            return Dati(FUN_WRITE, command, TGT_PANEL, Address, NumByte, 0, AdrressCommand, new byte[] { block, point }, ref Data, idx);
        }

        public int SaveElementIAS(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte command, byte AdrressCommand, byte block, byte point, byte device)
        {
            return Dati(FUN_WRITE, command, device, Address, NumByte, 0, AdrressCommand, new byte[] { block, point }, ref Data, idx);
        }

        public int SetobjectStatus(ushort NumByte, ref byte[] Data, uint idx, byte command, byte AdrressCommand, byte block, byte point, byte item, byte operation, byte value, ushort Option)
        {
            return Dati(FUN_COMMAND, command, TGT_PANEL, Registro(command, block, point), NumByte, 0, AdrressCommand,
                new byte[] { block, point, item, operation, value, (byte)(Option & 0xFF), (byte)(Option >> 8) }, ref Data, idx);
        }

        /// <summary>Reads the audio setting slot of a board into Data[idx..]; reg is the caller's register or command.</summary>
        public int ReadAudioSettingIAS(byte board, int kind, ref byte[] Data, uint idx, uint reg, byte device, byte slot)
        {
            return Dati(FUN_READ, (byte)reg, device, Registro((byte)kind, board, slot), (ushort)(Data.Length - idx), 0, 0,
                new byte[] { (byte)(reg & 0xFF), (byte)(reg >> 8) }, ref Data, idx);
        }

        public int WriteAudioSettingIAS(byte board, int kind, ref byte[] Data, uint idx, uint reg, byte device, byte slot)
        {
            return Dati(FUN_WRITE, (byte)reg, device, Registro((byte)kind, board, slot), (ushort)(Data.Length - idx), 0, 0,
                new byte[] { (byte)(reg & 0xFF), (byte)(reg >> 8) }, ref Data, idx);
        }

        /// <summary>Sends the 125-byte zone map of an IAS command; the reply lands in Data.</summary>
        public int EseguiComandoIAS(byte board, int kind, ref byte[] Data, byte device, byte command, uint idx, byte loc, byte[] zone, byte option)
        {
            byte[] risposta = null;
            if (Invia(FUN_WRITE, command, device, Registro(command, board, 0), (ushort)zone.Length, loc, 0,
                new byte[] { board, (byte)kind, option }, zone, 0, ref risposta, opt.tries) != STATUS_OK) return 0;
            Array.Copy(risposta, 0, Data, idx, Math.Min(risposta.Length, Data.Length - (int)idx));
            return risposta.Length;
        }

        public int AudioChannelRequestIAS(byte panel, byte kind, byte command, byte source, byte setReset, byte device, byte[] zone)
        {
            byte[] risposta = null;
            if (Invia(FUN_WRITE, command, device, Registro(command, panel, source), (ushort)zone.Length, 0, 0,
                new byte[] { panel, kind, source, setReset }, zone, 0, ref risposta, opt.tries) != STATUS_OK) return 0;
            return risposta.Length;
        }

        public int ReadIDANET_DIAGNOSTIC_IAS(byte clear, ushort NumByte, ref byte[] Data, uint idx, byte command, byte device, byte port)
        {
            ushort n = NumByte > 0 ? NumByte : (ushort)(Data.Length - idx);
            return Dati(FUN_READ, command, device, Registro(command, port, 0), n, 0, 0, new byte[] { clear, port }, ref Data, idx);
        }

        public int command_IAS(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte command, byte loc, byte board)
        {
            ushort n = NumByte > 0 ? NumByte : (ushort)(Data.Length - idx);
            return Dati(FUN_READ, command, IAS_DEVICE, Address != 0 ? Address : Registro(command, board, 0), n, loc, 0, new byte[] { board }, ref Data, idx);
        }
        #endregion

        #region Trama
        private static uint Registro(byte code, int a, int b)
        {
            return 0xFF000000u | ((uint)code << 16) | ((uint)(a & 0xFF) << 8) | (uint)(b & 0xFF);
        }

        private static byte[] Parametri(byte[] Data, uint idx, ushort NumByte)
        {
            int n = NumByte > 0 ? NumByte : Data.Length - (int)idx;
            byte[] par = new byte[n];
            Array.Copy(Data, idx, par, 0, n);
            return par;
        }

        private int Leggi(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte loc, byte AdrressCommand, byte target, Socket sock)
        {
            if (opt.channel == 4) return CloudLeggi(Address, NumByte, ref Data, idx, AdrressCommand);
            byte[] risposta = null;
            if (Scambia(Trama(FUN_READ, NO_CODE, target, Address, NumByte, loc, AdrressCommand, null, null, 0), ref risposta, sock, opt.tries) != STATUS_OK
                || risposta.Length != NumByte) return 0;
            Array.Copy(risposta, 0, Data, idx, NumByte);
            return NumByte;
        }

        private int Scrivi(uint Address, ushort NumByte, byte[] Data, uint idx, byte loc, byte AdrressCommand, byte target, Socket sock)
        {
            if (opt.channel == 4) return CloudScrivi(Address, NumByte, Data, idx, AdrressCommand);
            byte[] risposta = null;
            return Scambia(Trama(FUN_WRITE, NO_CODE, target, Address, NumByte, loc, AdrressCommand, null, Data, idx), ref risposta, sock, opt.tries) == STATUS_OK ? NumByte : 0;
        }

        /// <summary>A coded frame whose reply data lands in Data[idx..]: returns the bytes received, 0 on failure.</summary>
        private int Dati(byte fun, byte code, byte target, uint Address, ushort NumByte, byte loc, byte AdrressCommand, byte[] par, ref byte[] Data, uint idx)
        {
            byte[] risposta = null;
            if (Invia(fun, code, target, Address, NumByte, loc, AdrressCommand, par, Data, idx, ref risposta, opt.tries) != STATUS_OK) return 0;
            Array.Copy(risposta, 0, Data, idx, Math.Min(risposta.Length, Data.Length - (int)idx));
            return risposta.Length;
        }

        /// <summary>Sends a coded frame on the open link (or the cloud) and returns the reply status.</summary>
        private int Invia(byte fun, byte code, byte target, uint Address, ushort NumByte, byte loc, byte AdrressCommand, byte[] par, byte[] Data, uint idx, ref byte[] risposta, int tentativi)
        {
            byte[] trama = Trama(fun, code, target, Address, NumByte, loc, AdrressCommand, par, Data, idx);
            if (opt.channel == 4) return CloudComando(code, NumByte, trama, ref risposta);
            return Scambia(trama, ref risposta, null, tentativi);
        }

        private byte[] Trama(byte fun, byte code, byte target, uint Address, ushort NumByte, byte loc, byte AdrressCommand, byte[] par, byte[] Data, uint idx)
        {
            int lenDati = fun == FUN_WRITE ? NumByte : 0;
            int corpo = code == NO_CODE ? lenDati : 1 + par.Length + lenDati;
            byte[] f = new byte[14 + corpo + (corpo > 0 ? 1 : 0)];
            f[0] = loc == 0 ? (byte)0x04 : (byte)0x02;
            f[1] = (byte)_setting.Cluster;
            f[2] = (byte)_setting.Panel;
            f[3] = (byte)(0xA0 | AdrressCommand);
            f[4] = fun;
            f[5] = code;
            f[6] = target;
            f[7] = (byte)(NumByte & 0xFF);
            f[8] = (byte)(NumByte >> 8);
            f[9] = (byte)(Address & 0xFF);
            f[10] = (byte)((Address >> 8) & 0xFF);
            f[11] = (byte)((Address >> 16) & 0xFF);
            f[12] = (byte)(Address >> 24);
            f[13] = crc8_calc(f, 13, 0);
            int p = 14;
            if (code != NO_CODE)
            {
                f[p++] = (byte)par.Length;
                Array.Copy(par, 0, f, p, par.Length);
                p += par.Length;
            }
            if (lenDati > 0) Array.Copy(Data, idx, f, p, lenDati);
            if (corpo > 0) f[14 + corpo] = crc8_calc(f, corpo, 14);
            return f;
        }

        /// <summary>
        /// Sends a request and reads its reply, up to tentativi times while there is no valid
        /// answer. Returns the reply status (data in risposta), 254 no answer, 255 bad reply.
        /// </summary>
        private int Scambia(byte[] trama, ref byte[] risposta, Socket sock, int tentativi)
        {
            int stato = NO_ANSWER;
            for (int t = 0; t < Math.Max(1, tentativi); t++)
            {
                stato = ScambiaUnaVolta(trama, ref risposta, sock);
                if (stato != NO_ANSWER && stato != BAD_FRAME) break;
            }
            return stato;
        }

        private int ScambiaUnaVolta(byte[] trama, ref byte[] risposta, Socket sock)
        {
            try
            {
                if (sock == null && !Connetti()) return NO_ANSWER;
                if (sock != null) sock.ReceiveTimeout = TimeOutIP;
                Spedisci(trama, sock);
                byte[] testa = new byte[14];
                if (!Ricevi(testa, sock)) { Riallinea(sock); return NO_ANSWER; }
                bool eco = testa[13] == crc8_calc(testa, 13, 0);
                for (int i = 0; i < 13 && eco; i++)
                    if (i != 7 && i != 8 && testa[i] != trama[i]) eco = false;
                if (!eco) { Riallinea(sock); return BAD_FRAME; }
                int r = testa[7] | (testa[8] << 8);
                byte[] coda = new byte[r + 2];
                if (!Ricevi(coda, sock)) { Riallinea(sock); return NO_ANSWER; }
                if (coda[r + 1] != crc8_calc(coda, r + 1, 0)) return BAD_FRAME;
                risposta = new byte[r];
                Array.Copy(coda, 1, risposta, 0, r);
                return coda[0];
            }
            catch (Exception)
            {
                Riallinea(sock);
                return NO_ANSWER;
            }
        }

        /// <summary>Opens the own link when it is not open (serial port or TCP socket).</summary>
        private bool Connetti()
        {
            try
            {
                if (opt.channel == 1)
                {
                    if (!port.IsOpen)
                    {
                        AnchiseSerialTcpSetting.Locale s = _setting.SerialeLocale;
                        port = new SerialPort(s.NumPorta, _baudRate > 0 ? _baudRate : (s.BaudRate > 0 ? s.BaudRate : 115200), s.Parity,
                            s.DataBits > 0 ? s.DataBits : 8, s.StopBit == StopBits.None ? StopBits.One : s.StopBit);
                        port.Handshake = s.HandShake;
                        port.Open();
                    }
                    port.ReadTimeout = TimeOUTSeriale;
                    port.WriteTimeout = TimeOUTSeriale;
                    return true;
                }
                if (_socket == null)
                {
                    int porta;
                    if (!int.TryParse(_setting.SerialeLocale.NumPorta, out porta)) porta = 6001;
                    _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    _socket.NoDelay = true;
                    _socket.Connect(opt.addr, porta);
                }
                _socket.ReceiveTimeout = TimeOutIP;
                _socket.SendTimeout = TimeOutIP;
                return true;
            }
            catch (Exception)
            {
                close();
                return false;
            }
        }

        private void Spedisci(byte[] trama, Socket sock)
        {
            if (sock == null && opt.channel == 1)
                port.Write(trama, 0, trama.Length);
            else
                (sock ?? _socket).Send(trama);
        }

        private bool Ricevi(byte[] buf, Socket sock)
        {
            int letti = 0;
            while (letti < buf.Length)
            {
                int n = (sock == null && opt.channel == 1) ? port.Read(buf, letti, buf.Length - letti)
                    : (sock ?? _socket).Receive(buf, letti, buf.Length - letti, SocketFlags.None);
                if (n <= 0) return false;
                letti += n;
            }
            return true;
        }

        /// <summary>After a lost or broken reply: the own TCP link is dropped and reopened on the next frame, the serial input is discarded.</summary>
        private void Riallinea(Socket sock)
        {
            if (sock != null) return;
            try
            {
                if (opt.channel == 1)
                {
                    if (port.IsOpen) port.DiscardInBuffer();
                }
                else if (_socket != null)
                {
                    _socket.Close();
                    _socket = null;
                }
            }
            catch (Exception) { }
        }
        #endregion
    }
}
