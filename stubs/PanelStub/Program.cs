// Stand-in for the fire panel: a loopback TCP server that answers the frames of the program's own
// AnchiseChannel (frame layout at the top of src/PanelAnchise/AnchiseChannel.cs).
// It keeps one sparse memory per cluster/panel/loc/board/target (reads return what was written,
// zeros elsewhere, with the firmware signature and a blank group list preloaded), answers the PIN command 253 (and the IAS
// access command 69/253), the connection test, panel information (command 24), enter/leave
// programming (0/1, the PIN checked on entry; each change printed as "program C.P on|off"), and
// serves every other command as a plain read or write of its memory. Loop/CAN module images hold
// the module firmware version (3 bytes at 0xFFFF7FD8) and carry out a passing command (record at
// 64768) at once, with no device measures (zeros).
// Real-time reads (command 12) answer from one record per block/point, which the set-status
// command 15 (loop point 132, NAC output 133: output, LED, point/zone disable) updates.
// It keeps an event log at 0xA0F4D860 (the EventLogger address of every FW map): 2000 records, empty
// slots with EventId 255, and the trailer (flags, newest and oldest slot); each PIN entry and each
// enter/leave programming command is recorded there, and --events N records N events at start
// (also in the voice-side log of an ULTRA's IAS device 4, at the same address, 180-byte records).
// Loop devices (--device L:SERIAL:LOGICAL:TYPE, L the loop 0/1 of every loop module, SERIAL in hex) answer the
// loop commands written to a module's passing-command record (266 bytes at 0xFD00): 104/106/107 list the
// devices in the module's scan table (240 points of 8 bytes: serial big-endian, father, logical, type, 0),
// 105 first gives each device the logical address that the table written by the program holds for its
// serial; each answers status 1 (in progress) to the first read of the record and 3 (done) after it, with the
// table's address in bytes 4-7 and the device count in byte 265.
// --map N reports map version N in all four fields of the signature (PRAESIDIA 12 picks FW/fw5_00.fw).
// --serial PATH also answers on a serial line (the backup CPU's): a pseudo-terminal that PATH links to, the same
// memory as the TCP link; the program opens it with stubs/Serial/modemlines.so preloaded.
// --board NAME (repeated) is a board the panel holds, reported in its memory as a real panel reports it, at the area
// that the FW map file for the model and map version names (FW/ beside the stand-in, as the program's CaricaAddress
// picks it): dialer, the dialer board (a Compact's or Micro's bit 0 of byte 0 of DialModulePrg, a PRAESIDIA's board
// flags at byte 6, 1); 4g, a PRAESIDIA's 4G dialer (board flags 0x11: enrolled, bit 4 the 4G board); ccom, the C-COM
// (bit 0 of the Presence byte that starts CCOMLocalPrg); ccom-ip, the C-COM with its IP board (Presence 3).
// A write from the program replaces them with what it holds, as a real panel takes them.
// Usage: mono PanelStub.exe [--port 6001] [--pin 12345] [--model PRAESIDIA|COMPACT|MICRO|ULTRA] [--events N]
//        [--module-fw 1.0.12] [--device L:SERIAL:LOGICAL:TYPE ...] [--map N] [--serial PATH] [--board dialer|4g|ccom|ccom-ip ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PanelStub
{
    class Program
    {
        const byte FUN_WRITE = 0x00, FUN_READ = 0x01, FUN_COMMAND = 0x02, FUN_TEST = 0x03, NO_CODE = 0xFF;
        const byte STATUS_OK = 4, WRONG_PIN = 1, BAD_FRAME = 255;

        static byte[] _pin;                 // null: any PIN is accepted
        static string _model = "PRAESIDIA";
        const uint RT = 1073152;            // real-time point records (32 bytes each by block << 8 | point)
        const uint LOG = 0xA0F4D860;        // event log: 2000 records of 76 bytes (180 on the IAS side)
        static int _iniziali, _eventi;      // events recorded at start; events recorded so far
        static ushort _mappa;               // --map: the map version reported, 0 for the model's own
        static readonly object _lock = new object();
        // image key (destination, cluster, panel, board selector, target) -> 4 KB pages by address >> 12
        static readonly Dictionary<ulong, Dictionary<uint, byte[]>> _memoria = new Dictionary<ulong, Dictionary<uint, byte[]>>();
        static readonly HashSet<int> _inProgramma = new HashSet<int>();     // cluster << 8 | panel
        const uint PASSANTE = 0xFD00, TABELLA = 0x8000;     // passing-command record, scan table of a loop module
        static byte[] _fwModulo = { 1, 0, 12 };
        static readonly List<uint[]> _dispositivi = new List<uint[]>();     // --device: loop, serial, logical, type
        static readonly Dictionary<string, List<uint[]>> _loop = new Dictionary<string, List<uint[]>>();   // per module image and loop
        static readonly List<string> _schede = new List<string>();     // --board: the boards the panel holds
        static Dictionary<string, uint> _aree;      // the areas of the panel's FW map by name, null without a map file

        static int Main(string[] args)
        {
            int porta = 6001;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") porta = int.Parse(args[i + 1]);
                else if (args[i] == "--pin")
                {
                    _pin = new byte[5];
                    for (int k = 0; k < 5; k++) _pin[k] = k < args[i + 1].Length ? (byte)(args[i + 1][k] - '0') : (byte)0xFE;
                }
                else if (args[i] == "--model") _model = args[i + 1].ToUpperInvariant();
                else if (args[i] == "--events") _iniziali = int.Parse(args[i + 1]);
                else if (args[i] == "--module-fw") _fwModulo = Array.ConvertAll(args[i + 1].Split('.'), byte.Parse);
                else if (args[i] == "--device")
                {
                    string[] d = args[i + 1].Split(':');
                    _dispositivi.Add(new uint[] { uint.Parse(d[0]), Convert.ToUInt32(d[1], 16), uint.Parse(d[2]), uint.Parse(d[3]) });
                }
                else if (args[i] == "--map") _mappa = ushort.Parse(args[i + 1]);
                else if (args[i] == "--serial") Seriale(args[i + 1]);
                else if (args[i] == "--board" && Array.IndexOf(new[] { "dialer", "4g", "ccom", "ccom-ip" }, args[i + 1]) >= 0) _schede.Add(args[i + 1]);
                else { Console.Error.WriteLine("usage: PanelStub [--port N] [--pin 12345] [--model PRAESIDIA|COMPACT|MICRO|ULTRA] [--events N] [--module-fw X.Y.Z] [--device L:SERIAL:LOGICAL:TYPE] [--map N] [--serial PATH] [--board dialer|4g|ccom|ccom-ip]"); return 1; }
            }
            _aree = Aree();
            if (_schede.Count > 0 && (_aree == null || (_schede.Contains("4g") && (_model == "COMPACT" || _model == "MICRO"))))
            {
                Console.Error.WriteLine("PanelStub: no FW map of this model and map version holds these boards");
                return 1;
            }
            TcpListener server = new TcpListener(IPAddress.Loopback, porta);
            server.Start();
            Console.WriteLine("PanelStub " + _model + " listening on 127.0.0.1:" + porta);
            while (true)
            {
                Socket s = server.AcceptSocket();
                s.NoDelay = true;
                Thread t = new Thread(() => { using (var n = new NetworkStream(s, true)) Servi(n); });
                t.IsBackground = true;
                t.Start();
            }
        }

        /// <summary>Answers the frames of one connection until the client closes it or a frame is out of step.</summary>
        static void Servi(Stream s)
        {
            try
            {
                while (true)
                {
                    byte[] h = new byte[14];
                    if (!Ricevi(s, h, 14)) break;
                    if (Crc8(h, 0, 13) != h[13]) break;       // out of step: drop the link, the client reconnects
                    byte fun = h[4], code = h[5];
                    int num = h[7] | (h[8] << 8);
                    uint addr = (uint)(h[9] | (h[10] << 8) | (h[11] << 16) | (h[12] << 24));
                    byte[] par = new byte[0];
                    int corpo = 0;
                    if (code != NO_CODE)
                    {
                        byte[] p = new byte[1];
                        if (!Ricevi(s, p, 1)) break;
                        par = new byte[p[0]];
                        if (!Ricevi(s, par, par.Length)) break;
                        corpo = 1 + par.Length;
                    }
                    byte[] dati = new byte[fun == FUN_WRITE ? num : 0];
                    if (!Ricevi(s, dati, dati.Length)) break;
                    corpo += dati.Length;
                    byte stato = STATUS_OK;
                    byte[] risposta = new byte[0];
                    if (corpo > 0)
                    {
                        byte[] c = new byte[1];
                        if (!Ricevi(s, c, 1)) break;
                        byte[] tutto = new byte[corpo];
                        if (code != NO_CODE) { tutto[0] = (byte)par.Length; Array.Copy(par, 0, tutto, 1, par.Length); }
                        Array.Copy(dati, 0, tutto, corpo - dati.Length, dati.Length);
                        if (Crc8(tutto, 0, corpo) != c[0]) stato = BAD_FRAME;
                    }
                    if (stato == STATUS_OK)
                        risposta = Esegui(h, fun, code, num, addr, par, dati, ref stato);
                    byte[] r = Risposta(h, stato, risposta);
                    s.Write(r, 0, r.Length);
                }
            }
            catch (Exception) { }
        }

        static byte[] Esegui(byte[] h, byte fun, byte code, int num, uint addr, byte[] par, byte[] dati, ref byte stato)
        {
            ulong chiave = h[0] | ((ulong)h[1] << 8) | ((ulong)h[2] << 16) | ((ulong)h[3] << 24) | ((ulong)h[6] << 32);
            if (fun == FUN_COMMAND || fun == FUN_TEST)
            {
                if (code == 253 || (code == 69 && par.Length > 0 && par[0] == 253))
                {
                    stato = PinGiusto(par, code == 253 ? 0 : 1) ? STATUS_OK : WRONG_PIN;
                    lock (_lock) Registra(chiave, stato == STATUS_OK ? (byte)10 : (byte)11);
                    return new byte[0];
                }
                if (code == 24) return InfoPannello();
                if (fun == FUN_COMMAND && (code == 0 || code == 1))
                {
                    if (code == 0 && !PinGiusto(par, 0)) { stato = WRONG_PIN; return new byte[0]; }
                    lock (_lock)
                    {
                        Registra(chiave, (byte)(12 + code));
                        if (code == 0 ? _inProgramma.Add(h[1] << 8 | h[2]) : _inProgramma.Remove(h[1] << 8 | h[2]))
                            Console.WriteLine("program " + h[1] + "." + h[2] + (code == 0 ? " on" : " off"));
                    }
                    return new byte[0];
                }
                if (num == 0) return new byte[0];    // enter/leave programming and other plain commands
                if (code == 15 && par.Length == 7 && (par[2] == 132 || par[2] == 133))
                    lock (_lock) Stato(chiave, par);
            }
            // a real-time read (block, point, kind) answers from that point's own record
            if (fun == FUN_READ && addr == RT && par.Length == 3) addr = RT + (uint)((par[0] << 8 | par[1]) * 32);
            lock (_lock)
            {
                if (fun == FUN_WRITE) Scrivi(chiave, addr, dati);
                if (fun == FUN_WRITE && (chiave >> 32) == 0xF1 && addr <= PASSANTE + 265 && addr + dati.Length > PASSANTE + 265) Passante(chiave);
                byte[] letti = fun == FUN_WRITE && code == NO_CODE ? new byte[0] : Leggi(chiave, addr, num);
                // a loop command in progress (status 1) is seen once, then ends with success (3)
                if (fun == FUN_READ && (chiave >> 32) == 0xF1 && addr == PASSANTE && letti.Length > 0 && letti[0] == 1) Scrivi(chiave, PASSANTE, new byte[] { 3 });
                return letti;
            }
        }

        /// <summary>
        /// Set-status command (15) on a loop point (item 132) or a NAC output (133, point module*4+output):
        /// applies it to the point's real-time record, byte 10 bit 0 LED, bit 1 zone disabled, bit 2 point
        /// disabled (operations 2, 3, 0), byte 11 the output, 3 on and 15 off (operation 1).
        /// </summary>
        static void Stato(ulong chiave, byte[] par)
        {
            byte block = par[0], point = par[1], op = par[3], val = par[4];
            if (par[2] == 133) { block = (byte)(32 + point / 4); point = (byte)(point % 4); if (op == 1) val = val != 0 ? (byte)3 : (byte)15; }
            uint a = RT + (uint)((block << 8 | point) * 32);
            byte[] r = Leggi(chiave, a, 12);
            if (op == 1) r[11] = val;
            else if (op <= 3)
            {
                int bit = op == 0 ? 2 : op == 2 ? 0 : 1;
                r[10] = val != 0 ? (byte)(r[10] | 1 << bit) : (byte)(r[10] & ~(1 << bit));
            }
            Scrivi(chiave, a + 10, new byte[] { r[10], r[11] });
        }

        /// <summary>Runs the loop command just written to a loop module's passing-command record.</summary>
        static void Passante(ulong chiave)
        {
            byte[] r = Leggi(chiave, PASSANTE, 266);
            int cmd = r[2] | r[3] << 8;
            // other commands (contamination, voltage, alarm counts) are carried out at once: status 3, done
            if (cmd < 104 || cmd > 107) { ScriviImg(Immagine(chiave), PASSANTE, new byte[] { 3 }); return; }
            string k = chiave + "/" + (r[1] & 1);
            List<uint[]> dev;
            if (!_loop.TryGetValue(k, out dev))
                _loop[k] = dev = _dispositivi.FindAll(d => d[0] == (r[1] & 1)).ConvertAll(d => (uint[])d.Clone());
            byte[] t = Leggi(chiave, TABELLA, 1958);
            if (cmd == 105)
                for (int p = 0; p < 240; p++)
                {
                    uint serie = (uint)(t[p * 8] << 24 | t[p * 8 + 1] << 16 | t[p * 8 + 2] << 8 | t[p * 8 + 3]);
                    uint[] d = dev.Find(x => x[1] == serie);
                    if (serie != 0 && d != null && t[p * 8 + 5] != 0 && t[p * 8 + 5] != 255) d[2] = t[p * 8 + 5];
                }
            t = new byte[1958];
            dev.Sort((a, b) => a[2].CompareTo(b[2]));
            for (int p = 0; p < dev.Count; p++)
            {
                for (int b = 0; b < 4; b++) t[p * 8 + b] = (byte)(dev[p][1] >> (24 - 8 * b));
                t[p * 8 + 5] = (byte)dev[p][2];
                t[p * 8 + 6] = (byte)dev[p][3];
            }
            ScriviImg(Immagine(chiave), TABELLA, t);
            r[0] = 1;
            for (int b = 0; b < 4; b++) r[4 + b] = (byte)(TABELLA >> (8 * b));
            r[265] = (byte)dev.Count;
            ScriviImg(Immagine(chiave), PASSANTE, r);
            Console.WriteLine("loop command " + cmd + ": " + string.Join(" ", dev.ConvertAll(d => d[1].ToString("X8") + "@" + d[2])));
        }

        static bool PinGiusto(byte[] par, int da)
        {
            if (_pin == null) return true;
            for (int k = 0; k < 5; k++)
                if (da + k >= par.Length || par[da + k] != _pin[k]) return false;
            return true;
        }

        /// <summary>75 bytes: [8] brand 0, [10] model (3 compact, else 0).</summary>
        static byte[] InfoPannello()
        {
            byte[] info = new byte[75];
            info[8] = 0;
            info[10] = _model == "COMPACT" ? (byte)3 : (byte)0;
            return info;
        }

        static Dictionary<uint, byte[]> Immagine(ulong chiave)
        {
            Dictionary<uint, byte[]> img;
            if (!_memoria.TryGetValue(chiave, out img))
            {
                img = new Dictionary<uint, byte[]>();
                _memoria[chiave] = img;
                Firma(img);
                int dim = (byte)(chiave >> 32) == 0xFF ? 76 : 180;
                for (int k = 0; k < 2000; k++) ScriviImg(img, LOG + (uint)(k * dim), new byte[] { 255 });
                for (int k = 0; k < _iniziali; k++) Registra(chiave, 10);
                if ((chiave >> 32) == 4) for (int k = 0; k < _iniziali; k++) RegistraIAS(img, k);
                if ((chiave >> 32) == 0xF1) ScriviImg(img, 0xFFFF7FD8, _fwModulo);
                // The panel's blank group list, as it holds an empty programming: 10000 entries of group 0, each ending
                // its chain (NextGroup 65535), as a new node has them.
                if ((byte)(chiave >> 32) == 0xFF && _aree != null)
                    for (int k = 0; k < 10000; k++) ScriviImg(img, _aree["GroupsList"] + (uint)(k * 4) + 2, new byte[] { 255, 255 });
            }
            return img;
        }

        /// <summary>
        /// Firmware signature, 62 bytes: 50-byte text, LanguageAvailable u16, Brand, LoopsAvailable,
        /// PrgMapVersion, StructVersion, CmdVersion, RtMapVersion (u16, little-endian). PRAESIDIA at
        /// 232, the other models at 4324 (an ULTRA at both); versions 1/1/1/1 (MICRO 5/6/5/6, its only map).
        /// A COMPACT panel also holds its model (3) in its panel record, as its map places it; it and an ULTRA flag themselves a panel.
        /// </summary>
        static void Firma(Dictionary<uint, byte[]> img)
        {
            string testo;
            ushort[] ver = { 1, 1, 1, 1 };
            switch (_model)
            {
                case "COMPACT": testo = "FW001PFPMCPU - UI: 1.00 PanelStub"; break;
                case "MICRO": testo = "FW001PPRAEMC - UI: 1.00 PanelStub"; ver = new ushort[] { 5, 6, 5, 6 }; break;
                case "ULTRA": testo = "PanelStub ULTRA - UI: 1.00"; break;
                default: testo = "PanelStub PRAESIDIA - UI: 1.00"; break;
            }
            if (_mappa != 0) ver = new ushort[] { _mappa, _mappa, _mappa, _mappa };
            byte[] f = new byte[62];
            Encoding.ASCII.GetBytes(testo, 0, testo.Length, f, 0);
            f[50] = 1;      // LanguageAvailable
            f[52] = 0;      // Brand
            f[53] = 8;      // LoopsAvailable
            for (int k = 0; k < 4; k++) f[54 + k * 2] = (byte)ver[k];
            ScriviImg(img, _model == "PRAESIDIA" ? 232u : 4324u, f);
            // An Ultra's Praesidia CPU answers at 232 as a PRAESIDIA does (FW/fw1_00.fw).
            if (_model == "ULTRA") ScriviImg(img, 232u, f);
            // A Compact keeps its model, 3, at byte 47 of its panel record (PanelPrg of its map); a Compact and an Ultra's
            // Praesidia CPU flag themselves a panel (IsPanel, bit 6 of byte 25, after the 20-byte label and 5 customer
            // codes): a repeater has it clear.
            if (_model == "COMPACT" && _aree != null) ScriviImg(img, _aree["PanelPrg"] + 47, new byte[] { 3 });
            if ((_model == "COMPACT" || _model == "ULTRA") && _aree != null) ScriviImg(img, _aree["PanelPrg"] + 25, new byte[] { 0x40 });
            foreach (string s in _schede)
            {
                if (s == "dialer") ScriviImg(img, _aree["DialModulePrg"] + (_model == "COMPACT" || _model == "MICRO" ? 0u : 6u), new byte[] { 1 });
                if (s == "4g") ScriviImg(img, _aree["DialModulePrg"] + 6, new byte[] { 0x11 });
            }
            if (_schede.Contains("ccom") || _schede.Contains("ccom-ip"))
                ScriviImg(img, _aree["CCOMLocalPrg"], new byte[] { (byte)(_schede.Contains("ccom-ip") ? 3 : 1) });
        }

        /// <summary>
        /// The areas of the FW map file that the program's map loader (AnchiseComm.CaricaAddress) picks for the model and
        /// the versions this panel reports (all four the same, a MICRO's 5/6/5/6), read from FW/ beside the stand-in:
        /// one "0x&lt;address&gt; &lt;area&gt;" a line, the last line of a name standing, as there. Null when no such file is there.
        /// </summary>
        static Dictionary<string, uint> Aree()
        {
            int v = _mappa == 0 ? 1 : _mappa;
            string nome = _model == "MICRO" ? (_mappa == 0 ? "fw_micro1_00.fw" : null)
                : _model == "COMPACT" ? (v == 1 ? "fw_compact1_00.fw" : v == 2 ? "fw_compact2_00.fw" : v == 3 ? "fw_compact2_01.fw" : null)
                : v == 1 ? "fw1_00.fw" : v >= 10 && v <= 13 ? "fw" + (v - 7) + "_00.fw" : null;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FW", nome ?? "");
            if (nome == null || !File.Exists(file)) return null;
            var aree = new Dictionary<string, uint>();
            foreach (string riga in File.ReadAllLines(file))
            {
                string[] p = riga.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length == 2) aree[p[1]] = Convert.ToUInt32(p[0], 16);
            }
            return aree;
        }

        /// <summary>
        /// Records one event in the next slot of the panel-side log (block NO_BLOCK, no point or
        /// zone); past 2000 events the log wraps and its rolled flag is set.
        /// </summary>
        static void Registra(ulong chiave, byte evento)
        {
            if ((byte)(chiave >> 32) != 0xFF || (byte)(chiave >> 24) != 0xA0) return;   // the panel's own memory only
            Dictionary<uint, byte[]> img = Immagine(chiave);
            int slot = _eventi % 2000;
            byte[] r = new byte[76];
            r[0] = evento; r[1] = 1; r[2] = 255; r[3] = 255;
            r[4] = r[5] = r[6] = r[7] = 0xFF;
            Encoding.ASCII.GetBytes("PanelStub", 0, 9, r, 8);
            uint t = (uint)(DateTime.Now - new DateTime(2000, 1, 1)).TotalSeconds;
            for (int k = 0; k < 4; k++) r[68 + k] = (byte)(t >> (8 * k));
            ScriviImg(img, LOG + (uint)(slot * 76), r);
            _eventi++;
            // Trailer after the records: 152048 on the short layout, 152072 on the long one.
            uint trailer = LOG + (_model == "MICRO" ? 152072u : 152048u);
            ScriviImg(img, trailer, new byte[] { (byte)(_eventi > 2000 ? 1 : 0), 0, (byte)slot, (byte)(slot >> 8),
                (byte)(_eventi > 2000 ? (slot + 1) % 2000 : 0), (byte)(_eventi > 2000 ? ((slot + 1) % 2000) >> 8 : 0) });
        }

        /// <summary>
        /// Event k of the voice-side log (IAS device 4, 180-byte records: event, panel, cluster, block,
        /// point, zone, panel label at 8, time at 48, zone mask at 53), audio zone 1 active; the trailer
        /// at 360072 (flags, newest and oldest slot).
        /// </summary>
        static void RegistraIAS(Dictionary<uint, byte[]> img, int k)
        {
            byte[] r = new byte[180];
            r[0] = 10; r[1] = 1; r[2] = 255; r[3] = 255;
            r[4] = r[5] = r[6] = r[7] = 0xFF;
            Encoding.ASCII.GetBytes("PanelStub", 0, 9, r, 8);
            uint t = (uint)(DateTime.Now - new DateTime(2000, 1, 1)).TotalSeconds;
            for (int b = 0; b < 4; b++) r[48 + b] = (byte)(t >> (8 * b));
            r[53] = 1;
            ScriviImg(img, LOG + (uint)(k * 180), r);
            ScriviImg(img, LOG + 360072u, new byte[] { 0, 0, (byte)k, (byte)(k >> 8), 0, 0 });
        }

        static void Scrivi(ulong chiave, uint addr, byte[] dati)
        {
            ScriviImg(Immagine(chiave), addr, dati);
        }

        static void ScriviImg(Dictionary<uint, byte[]> img, uint addr, byte[] dati)
        {
            for (int k = 0; k < dati.Length; k++)
            {
                uint a = addr + (uint)k;
                byte[] pagina;
                if (!img.TryGetValue(a >> 12, out pagina)) { pagina = new byte[4096]; img[a >> 12] = pagina; }
                pagina[a & 0xFFF] = dati[k];
            }
        }

        static byte[] Leggi(ulong chiave, uint addr, int num)
        {
            Dictionary<uint, byte[]> img = Immagine(chiave);
            byte[] dati = new byte[num];
            for (int k = 0; k < num; k++)
            {
                uint a = addr + (uint)k;
                byte[] pagina;
                if (img.TryGetValue(a >> 12, out pagina)) dati[k] = pagina[a & 0xFFF];
            }
            return dati;
        }

        /// <summary>Header echo with bytes 7..8 = data length, CRC, status, data, CRC over status and data.</summary>
        static byte[] Risposta(byte[] h, byte stato, byte[] dati)
        {
            byte[] r = new byte[14 + 1 + dati.Length + 1];
            Array.Copy(h, r, 13);
            r[7] = (byte)(dati.Length & 0xFF);
            r[8] = (byte)(dati.Length >> 8);
            r[13] = Crc8(r, 0, 13);
            r[14] = stato;
            Array.Copy(dati, 0, r, 15, dati.Length);
            r[15 + dati.Length] = Crc8(r, 14, 1 + dati.Length);
            return r;
        }

        static bool Ricevi(Stream s, byte[] buf, int n)
        {
            int letti = 0;
            while (letti < n)
            {
                int k = s.Read(buf, letti, n - letti);
                if (k <= 0) return false;
                letti += k;
            }
            return true;
        }

        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int symlink(string target, string path);

        /// <summary>
        /// The serial line: a pseudo-terminal whose other end PATH links to. The stand-in keeps that end open too, so
        /// the line stays up between the program's opens; a frame out of step ends the session, and a new one starts.
        /// </summary>
        static void Seriale(string percorso)
        {
            var linea = new FileStream("/dev/ptmx", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            int master = (int)linea.SafeFileHandle.DangerousGetHandle();
            if (grantpt(master) != 0 || unlockpt(master) != 0) throw new IOException("no pseudo-terminal");
            string nome = Marshal.PtrToStringAnsi(ptsname(master));
            open(nome, 2 | 0x100);      // O_RDWR | O_NOCTTY
            File.Delete(percorso);
            if (symlink(nome, percorso) != 0) throw new IOException("can't link " + percorso);
            Thread t = new Thread(() => { while (true) Servi(linea); });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>CRC-8, polynomial 0x07, initial value 0 (the same as AnchiseChannel.crc8_calc).</summary>
        static byte Crc8(byte[] b, int da, int len)
        {
            byte crc = 0;
            for (int i = da; i < da + len; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc & 0x80) != 0 ? (byte)((crc << 1) ^ 0x07) : (byte)(crc << 1);
            }
            return crc;
        }
    }
}
