/*
 * Moves blocks of bytes between the panel's memory and local arrays over the shared channel,
 * splitting any transfer above 800 bytes into 800-byte requests. Readers fetch each block into a
 * scratch buffer and copy it into the caller's array at the running offset. Writers copy each
 * slice of the caller's array into a fresh buffer and send it at the advancing address. The
 * methods point channel.opt.addr at the IP address in _myCanale, and most update the pb progress
 * bar and call Application.DoEvents between requests. The MODBUS and real-time list methods fill
 * or read fixed-size images of RAM areas located through MappaRam, then pass them to
 * ScriviPacketStruct or LeggiPacketStruct.
 */
using System;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.ServiceModel.Channels;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using static PanelAnchise.AnchiseGeneral;
using static System.Collections.Specialized.BitVector32;
using System.Data.SqlClient;
using System.Threading;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region Lettura blocchi
        /// <summary>
        /// Reads counter bytes of register objects starting at AddresStart into temp. Returns the
        /// sum of the channel's per-request results, or 0 as soon as a request returns 0. Up to 800
        /// bytes go in one request. Larger reads loop, and the 16-bit count built from numHigh and
        /// numLow is handed out in slices of at most 400, one slice per request.
        /// </summary>
        public int LeggiRegisterObjectIAS(ref byte[] temp, uint AddresStart, uint counter, byte loc, byte AdrressCommand, byte numLow, byte numHigh, byte Cluster, byte Panel, byte device)
        {
            uint i = 0;
            i = counter;
            int a = 0;
            // This is the block size for every request. The TCP branch assigns the same 800, so
            // the size does not depend on the channel type.
            int MAX_BYTES = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                MAX_BYTES = 800;
            // The channel object is shared, so its target address is refreshed from the current
            // channel settings before any request.
            channel.opt.addr = _myCanale.IPAddress;
            // A read that fits in one block goes straight into temp at offset 0, with the caller's
            // count bytes passed unchanged.
            if (i <= MAX_BYTES)
                a = channel.ReadRegisterObjectIAS(AddresStart, (ushort)i, ref temp, 0, 80, AdrressCommand, numLow, numHigh, Cluster, Panel, device);
            else
            {
                // This scratch block is reused for every request. Each reply is copied out of it
                // into temp before the next request overwrites it.
                byte[] buffer = new byte[MAX_BYTES];
                uint total = 0;
                // Every request asks for 800 bytes, including the last one. This value is lowered
                // only for the final copy into temp.
                uint datasend = 800;
                // This is the caller's total count, rebuilt from its two bytes, that the loop
                // spreads over the requests.
                ushort tempLocADD = AnchiseFunction.ToShort(numHigh, numLow);
                byte NumLow = 0;
                byte NumHigh = 0;
                ushort carica2 = 400;//01-08-24 IL CARICO 1KB IN PRG CREA PROBLEMI PERCHE DEVE ESSERE LETTO IN DUE VOLTE
                // At or below 400 the split bytes stay zero, so the first request carries a count
                // of zero. Above 400 the first request carries 400. For example, 1000 gives 400
                // now, 400 on the next pass and 200 on the last.
                if (tempLocADD > 400)
                {
                    AnchiseFunction.FromShort(carica2, out NumHigh, out NumLow);
                }
                // Each pass copies a full block until the last one, which copies only what
                // remains. For counter 2000, the first two passes copy 800 each (total 800, then
                // 1600), and the third copies 400, bringing total to 2000.
                while (total < i)
                {
                    // A failed request stops the loop and makes the whole read report 0, even
                    // after earlier requests succeeded.
                    int app = channel.ReadRegisterObjectIAS(AddresStart, (ushort)datasend, ref buffer, 0, 80, AdrressCommand, NumLow, NumHigh, Cluster, Panel, device);
                    a += app;
                    if (app == 0)
                    {
                        a = 0;
                        break;
                    }
                    // The test is strictly less than. When exactly 800 bytes remain (counter 1600
                    // after the first pass), the else branch takes them, so the final block always
                    // goes through the else branch.
                    if ((total + 800) < i)
                    {
                        // The address advances by 400 per 800-byte block, the same step as the 400
                        // count slice. LeggiRegisterObject and the frame readers advance by the
                        // full 800 instead.
                        AddresStart += (uint)MAX_BYTES / 2;
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += (System.Convert.ToUInt16(MAX_BYTES));
                        NumLow = 0;
                        NumHigh = 0;
                        // The next request carries what is left of the count, at most 400. For a
                        // count of 1000, the second request carries 400 and the third 200.
                        AnchiseFunction.FromShort(System.Convert.ToUInt16(Math.Min(400, tempLocADD - carica2)), out NumHigh, out NumLow);
                        // carica2 tracks how much of the count has been handed out. With a count
                        // of 1000 it goes from 400 to 800 across the two middle passes.
                        carica2 += System.Convert.ToUInt16(Math.Min(400, tempLocADD - carica2));
                    }
                    else
                    {
                        // This is the remaining byte count, between 1 and 800, taken from the
                        // block that was just read in full.
                        datasend = (i - total);
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += datasend;
                        AddresStart += (ushort)datasend;
                        NumLow = 0;
                        NumHigh = 0;
                        AnchiseFunction.FromShort(System.Convert.ToUInt16(tempLocADD - carica2), out NumHigh, out NumLow);
                        carica2 += 400;
                    }
                    // Pumps pending window messages between requests so the UI keeps responding.
                    // Event handlers can therefore run here, in the middle of a transfer.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            return a;
        }
        /// <summary>
        /// Reads counter bytes of register objects at AddresStart into temp with the same chunking
        /// as LeggiRegisterObjectIAS. Here every request carries the caller's numLow and numHigh
        /// unchanged and the value 16 where the IAS variant passes 80. The address advances by the
        /// full 800 per block.
        /// </summary>
        public int LeggiRegisterObject(ref byte[] temp, uint AddresStart, uint counter, byte loc, byte AdrressCommand, byte numLow, byte numHigh, byte Cluster, byte Panel)
        {
            uint i = 0;
            i = counter;
            int a = 0;
            int MAX_BYTES = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                MAX_BYTES = 800;
            channel.opt.addr = _myCanale.IPAddress;
            if (i <= MAX_BYTES)
                a = channel.ReadRegisterObject(AddresStart, (ushort)i, ref temp, 0, 16, AdrressCommand, numLow, numHigh, Cluster, Panel);
            else
            {
                byte[] buffer = new byte[MAX_BYTES];
                uint total = 0;
                uint datasend = 800;
                // Returns 0 if any request returns 0, discarding the sum of earlier results.
                // Otherwise it returns the sum of all results. For counter 1000, it reads 800 at
                // AddresStart, then 800 more at AddresStart + 800, of which only the first 200
                // reach temp.
                while (total < i)
                {
                    // A failed request stops the loop and makes the whole read report 0, even
                    // after earlier requests succeeded.
                    int app = channel.ReadRegisterObject(AddresStart, (ushort)datasend, ref buffer, 0, 16, AdrressCommand, numLow, numHigh, Cluster, Panel);
                    a += app;
                    if (app == 0)
                    {
                        a = 0;
                        break;
                    }
                    if ((total + 800) < i)
                    {
                        AddresStart += (uint)MAX_BYTES;
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += (System.Convert.ToUInt16(MAX_BYTES));
                    }
                    else
                    {
                        datasend = (i - total);
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += datasend;
                        AddresStart += (ushort)datasend;
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            return a;
        }
        /// <summary>
        /// Sends one object status command (block, point, item, operation, value, Option) and
        /// collects counter bytes of reply into temp. A reply longer than 800 bytes is gathered by
        /// repeating the same command once per block. Successive replies are appended to temp in
        /// order. The method returns 0 if any request returns 0.
        /// </summary>
        private int SetobjectStatus(ref byte[] temp, uint counter, byte loc, byte AdrressCommand, byte block, byte point, byte item, byte operation, byte value, ushort Option)
        {
            uint i = 0;
            i = counter;
            int a = 0;
            int MAX_BYTES = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                MAX_BYTES = 800;
            channel.opt.addr = _myCanale.IPAddress;
            uint tbyte = 0;
            if (i <= MAX_BYTES)
                a = channel.SetobjectStatus((ushort)i, ref temp, 0, 15, AdrressCommand, block, point, item, operation, value, Option);
            else
            {
                byte[] buffer = new byte[MAX_BYTES];
                uint total = 0;
                uint datasend = 800;
                while (total < i)
                {
                    // Every pass sends identical arguments; only the scratch buffer receives a new
                    // reply.
                    int app = channel.SetobjectStatus((ushort)datasend, ref buffer, 0, 15, AdrressCommand, block, point, item, operation, value, Option);
                    a += app;
                    if (app == 0)
                    {
                        a = 0;
                        break;
                    }
                    if ((total + 800) < i)
                    {
                        tbyte += (uint)MAX_BYTES;
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += (System.Convert.ToUInt16(MAX_BYTES));
                    }
                    else
                    {
                        datasend = (i - total);
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += datasend;
                        tbyte += (ushort)datasend;
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            return a;
        }
        /// <summary>
        /// Writes counter bytes of temp to panel memory at AddresStart through the IAS frame calls,
        /// after setting the channel's serial and IP timeouts from the parameters. Returns the
        /// summed frame results, or 0 if any frame returns 0 or anything throws.
        /// </summary>
        private int ScriviPacketStructIAS(byte[] temp, uint AddresStart, int counter, byte loc, byte Device,int LenPacket , int timeOUTSeriale, int timeOUTIP)
        {
            try
            {
                string aa = "Scrivo " + counter.ToString() + " byte a 0x" + AnchiseFunction.ConvertAny2Any(AddresStart.ToString(), 10, 16);
                int i = counter;
                int a = 0;
                // The progress bar's range is the byte count. pb.Value receives the bytes sent
                // after each block, which never exceeds that range.
                pb.Maximum = i;
                int MAX_BYTES = 800;
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                    MAX_BYTES = 800;

                channel.opt.addr = _myCanale.IPAddress;
                channel.TimeOUTSeriale = timeOUTSeriale;
                channel.TimeOutIP = timeOUTIP;

                // A single frame is sent directly from temp. Only larger writes are copied into
                // 800-byte buffers.
                if (i <= MAX_BYTES)
                    a = channel.WriteFrameIAS(AddresStart, System.Convert.ToUInt16(i), temp, 0, loc, Device);
                else
                {
                    byte[] buffer = new byte[MAX_BYTES];
                    int total = 0;
                    int datasend = 800;

                    while (total < i)
                    {
                        // The test is strictly less than counter, so a block ending exactly at
                        // counter falls to the last-block branch. For counter 2000, this sends 800
                        // at AddresStart, 800 at AddresStart + 800, then 400 at AddresStart +
                        // 1600.
                        if ((total + MAX_BYTES) < i)
                        {
                            // A fresh buffer is used per block, so the array handed to the channel
                            // is not overwritten by the next copy.
                            buffer = new byte[MAX_BYTES];
                            Buffer.BlockCopy(temp, total, buffer, 0, datasend);
                            int APPOR = 0;
                            {
                                APPOR = channel.WriteFrameIAS(AddresStart, System.Convert.ToUInt16(datasend), buffer, 0, loc, Device);
                                a += APPOR;
                                if (APPOR == 0)
                                {
                                    a = 0;
                                    // This break leaves the while loop, not just the surrounding
                                    // braces.
                                    break;
                                }
                            }

                            total += MAX_BYTES;

                            if (total + MAX_BYTES < i)
                                AddresStart += (uint)MAX_BYTES;
                            else { AddresStart += (uint)MAX_BYTES; }
                        }
                        else
                        {
                            // The last block holds 1 to 800 bytes. The buffer stays 800 long with
                            // zeros after the data, and only the remaining count is passed.
                            datasend = (i - total);
                            buffer = new byte[MAX_BYTES];
                            Buffer.BlockCopy(temp, total, buffer, 0, datasend);
                            int APPOR = 0;
                            APPOR = channel.WriteFrameNewModuleIAS(AddresStart, System.Convert.ToUInt16(datasend), buffer, 0, loc, Device);
                            a += APPOR;
                            if (APPOR == 0)
                            {
                                a = 0;
                                break;
                            }
                            total += datasend;

                        }

                        // Waits 100 ms after each block, the last one included, before updating
                        // the progress bar.
                        System.Threading.Thread.Sleep(100);
                        pb.Value = total;

                        System.Windows.Forms.Application.DoEvents();

                    }
                }
                if (a != 0)
                    aa += " Stato: OK";
                else aa += " Stato: Errore Scrittura";
                return a;
            }
            catch (Exception)
            {
                // Any exception thrown during the write is reported as 0, the same as a failed
                // frame.
                return 0;
            }
        }
        /// <summary>
        /// Writes counter bytes with the same chunking as ScriviPacketStructIAS, but over a TCP
        /// socket opened here to the channel's IP address and local port number. That socket is
        /// passed to every WriteFrameNewModuleIAS_Connect call and closed when the write ends. No
        /// timeouts are changed.
        /// </summary>
        private int ScriviPacketStructModuleIAS(byte[] temp, uint AddresStart, int counter, byte loc, byte AdrressCommand)
        {
            Socket temps;
            // This is built before the try, so a malformed IP address or port number throws out of
            // the method instead of returning 0.
            IPEndPoint destinazione = new IPEndPoint(IPAddress.Parse(_myCanale.IPAddress), System.Convert.ToInt32(_myCanale.SerialeLocale.NumPorta));
            temps = new Socket(destinazione.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                string aa = "Scrivo " + counter.ToString() + " byte a 0x" + AnchiseFunction.ConvertAny2Any(AddresStart.ToString(), 10, 16);
                int i = counter;
                int a = 0;
                pb.Maximum = i;
                int MAX_BYTES = 800;
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                    MAX_BYTES = 800;

                channel.opt.addr = _myCanale.IPAddress;
                // A failed connect is ignored. The frames are still sent with this socket, and
                // their results decide the return value.
                try
                {
                    temps.Connect(destinazione);
                }
                catch (Exception)
                {
                }

                // Short writes also go through the socket, as one frame sent straight from temp.
                if (i <= MAX_BYTES)
                    a = channel.WriteFrameNewModuleIAS_Connect(AddresStart, System.Convert.ToUInt16(i), temp, 0, loc, AdrressCommand, temps);
                else
                {
                    byte[] buffer = new byte[MAX_BYTES];
                    int total = 0;
                    int datasend = 800;

                    while (total < i)
                    {
                        if ((total + MAX_BYTES) < i)
                        {
                            buffer = new byte[MAX_BYTES];
                            Buffer.BlockCopy(temp, total, buffer, 0, datasend);
                            int APPOR = 0;
                            {
                                APPOR = channel.WriteFrameNewModuleIAS_Connect(AddresStart, System.Convert.ToUInt16(datasend), buffer, 0, loc, AdrressCommand, temps);
                                a += APPOR;
                                if (APPOR == 0)
                                {
                                    a = 0;
                                    break;
                                }
                            }

                            total += MAX_BYTES;

                            if (total + MAX_BYTES < i)
                                AddresStart += (uint)MAX_BYTES;
                            else { AddresStart += (uint)MAX_BYTES; }
                        }
                        else
                        {
                            datasend = (i - total);
                            buffer = new byte[MAX_BYTES];
                            Buffer.BlockCopy(temp, total, buffer, 0, datasend);
                            int APPOR = 0;
                            APPOR = channel.WriteFrameNewModuleIAS_Connect(AddresStart, System.Convert.ToUInt16(datasend), buffer, 0, loc, AdrressCommand, temps);
                            a += APPOR;
                            if (APPOR == 0)
                            {
                                a = 0;
                                break;
                            }
                            total += datasend;

                        }

                        System.Threading.Thread.Sleep(100);
                        pb.Value = total;

                        System.Windows.Forms.Application.DoEvents();

                    }
                }
                // The socket is closed on the normal path, whether or not the frames succeeded.
                temps.Close();
                if (a != 0)
                    aa += " Stato: OK";
                else aa += " Stato: Errore Scrittura";
                return a;
            }
            catch (Exception)
            {
                // On an exception, the socket is closed only if it still reports being connected.
                if (temps != null)
                {
                    if (temps.Connected)
                        temps.Close();
                }
                return 0;
            }
        }
        /// <summary>
        /// Performs the same chunked write as ScriviPacketStructModuleIAS, but over a socket the
        /// caller supplies. The caller keeps ownership, since this method neither connects nor
        /// closes it, so several calls can share one connection.
        /// </summary>
        private int ScriviPacketStructModuleIASconnect(byte[] temp, uint AddresStart, int counter, byte loc, byte AdrressCommand, Socket tempSocket)
        {
            try
            {
                string aa = "Scrivo " + counter.ToString() + " byte a 0x" + AnchiseFunction.ConvertAny2Any(AddresStart.ToString(), 10, 16);
                int i = counter;
                int a = 0;
                pb.Maximum = i;
                int MAX_BYTES = 800;
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                    MAX_BYTES = 800;
                channel.opt.addr = _myCanale.IPAddress;
                if (i <= MAX_BYTES)
                    a = channel.WriteFrameNewModuleIASconnect(AddresStart, System.Convert.ToUInt16(i), temp, 0, loc, AdrressCommand, tempSocket);
                else
                {
                    byte[] buffer = new byte[MAX_BYTES];
                    int total = 0;
                    int datasend = 800;

                    while (total < i)
                    {
                        if ((total + MAX_BYTES) < i)
                        {
                            buffer = new byte[MAX_BYTES];
                            Buffer.BlockCopy(temp, total, buffer, 0, datasend);
                            int APPOR = 0;
                            {
                                APPOR = channel.WriteFrameNewModuleIASconnect(AddresStart, System.Convert.ToUInt16(datasend), buffer, 0, loc, AdrressCommand, tempSocket);
                                a += APPOR;
                                if (APPOR == 0)
                                {
                                    a = 0;
                                    break;
                                }
                            }

                            total += MAX_BYTES;

                            if (total + MAX_BYTES < i)
                                AddresStart += (uint)MAX_BYTES;
                            else { AddresStart += (uint)MAX_BYTES; }
                        }
                        else
                        {
                            datasend = (i - total);
                            buffer = new byte[MAX_BYTES];
                            Buffer.BlockCopy(temp, total, buffer, 0, datasend);
                            int APPOR = 0;
                            APPOR = channel.WriteFrameNewModuleIASconnect(AddresStart, System.Convert.ToUInt16(datasend), buffer, 0, loc, AdrressCommand, tempSocket);
                            a += APPOR;
                            if (APPOR == 0)
                            {
                                a = 0;
                                break;
                            }
                            total += datasend;

                        }

                        System.Threading.Thread.Sleep(100);
                        pb.Value = total;

                        System.Windows.Forms.Application.DoEvents();

                    }
                }
                if (a != 0)
                    aa += " Stato: OK";
                else aa += " Stato: Errore Scrittura";
                return a;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Reads counter bytes at AddresStart into temp through the IAS frame calls, after setting
        /// the channel timeouts. A failed block ends the loop but, unlike the writers, the sum of
        /// earlier results is kept. A nonzero return therefore does not by itself mean every byte
        /// arrived.
        /// </summary>
        private int LeggiPacketStructIAS(ref byte[] temp, uint AddresStart, uint counter, byte loc, byte Device, int LenPacket, int timeOUTSeriale, int timeOUTIP)
        {
            string aa = "Leggo " + counter.ToString() + " byte a 0x" + AnchiseFunction.ConvertAny2Any(AddresStart.ToString(), 10, 16);
            uint i = 0;
            i = counter;
            int a = 0;
            try
            {
                // Errors while setting the progress bar range are swallowed so they cannot stop
                // the read.
                pb.Maximum = (int)i;
            }
            catch (Exception) { }
            int MAX_BYTES = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                MAX_BYTES = 800;

            channel.opt.addr = _myCanale.IPAddress;
            channel.TimeOUTSeriale = timeOUTSeriale;
            channel.TimeOutIP = timeOUTIP;
            if (i <= MAX_BYTES)
                a = channel.ReadFrameIAS(AddresStart, (ushort)i, ref temp, 0, loc, Device);
            else
            {
                byte[] buffer = new byte[MAX_BYTES];
                uint total = 0;
                uint datasend = 800;
                // Each pass reads a full 800 bytes at the current address. For counter 1000, the
                // second pass reads 800 at AddresStart + 800 and copies only 200 into temp at
                // offset 800.
                while (total < i)
                {
                    int app = 0;
                    app = channel.ReadFrameIAS(AddresStart, (ushort)datasend, ref buffer, 0, loc, Device);
                    a += app;
                    if (app == 0)
                    {
                        break;
                    }
                    if ((total + 800) < i)
                    {
                        AddresStart += (uint)MAX_BYTES;
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += (System.Convert.ToUInt16(MAX_BYTES));
                    }
                    else
                    {
                        datasend = (i - total);
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += datasend;
                        AddresStart += (ushort)datasend;
                    }

                    // Progress updates are also allowed to fail silently on every block.
                    try
                    {
                        pb.Value = (int)total;
                    }
                    catch (Exception)
                    {
                    }

                    System.Windows.Forms.Application.DoEvents();
                }
            }
            if (a != 0)
                aa += " Stato: OK";
            else aa += " Stato: Errore lettura";
            return a;
        }
        /// <summary>
        /// Reads with the same chunking and partial-sum rule as LeggiPacketStructIAS. On TCP
        /// channels it uses a socket opened here and ReadFrameNewModuleIAS_Connect; other channel
        /// types use ReadFrameNewModuleIAS without a socket. No timeouts are set, and no exception
        /// is caught here.
        /// </summary>
        private int LeggiPacketStructModuleIAS(ref byte[] temp, uint AddresStart, uint counter, byte loc, byte Device)
        {
            string aa = "Leggo " + counter.ToString() + " byte a 0x" + AnchiseFunction.ConvertAny2Any(AddresStart.ToString(), 10, 16);
            uint i = 0;
            i = counter;
            int a = 0;
            pb.Maximum = (int)i;
            int MAX_BYTES = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                MAX_BYTES = 800;

            IPEndPoint destinazione = new IPEndPoint(IPAddress.Parse("192.168.1.21"), System.Convert.ToInt32(6001));
            Socket temps = new Socket(destinazione.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            // Only on TCP channels is the socket replaced by one aimed at the channel's address
            // and local port, and connected. channel.opt.addr is also updated only on this path. A
            // failed connect is ignored, and the reads still run.
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
            {
                channel.opt.addr = _myCanale.IPAddress;
                destinazione = new IPEndPoint(IPAddress.Parse(_myCanale.IPAddress), System.Convert.ToInt32(_myCanale.SerialeLocale.NumPorta));
                temps = new Socket(destinazione.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                try
                {
                    temps.Connect(destinazione);
                }
                catch (Exception)
                {
                }
            }
            // A read that fits in one block goes straight into temp. The channel type decides
            // whether the socket is used.
            if (i <= MAX_BYTES)
            {
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                {
                    a = channel.ReadFrameNewModuleIAS_Connect(AddresStart, (ushort)i, ref temp, 0, loc, Device, temps);
                }
                else
                    a = channel.ReadFrameNewModuleIAS(AddresStart, (ushort)i, ref temp, 0, loc, Device);
            }
            else
            {
                byte[] buffer = new byte[MAX_BYTES];
                uint total = 0;
                uint datasend = 800;
                while (total < i)
                {
                    int app = 0;
                    if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                    {
                        app = channel.ReadFrameNewModuleIAS_Connect(AddresStart, (ushort)datasend, ref buffer, 0, loc, Device, temps);
                    }
                    else
                        app = channel.ReadFrameNewModuleIAS(AddresStart, (ushort)datasend, ref buffer, 0, loc, Device);
                    a += app;
                    if (app == 0)
                    {
                        break;
                    }
                    if ((total + 800) < i)
                    {
                        AddresStart += (uint)MAX_BYTES;
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += (System.Convert.ToUInt16(MAX_BYTES));
                    }
                    else
                    {
                        datasend = (i - total);
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += datasend;
                        AddresStart += (ushort)datasend;
                    }

                    // Unlike in LeggiPacketStructIAS, a failure while setting the progress value
                    // is not caught here.
                    pb.Value = (int)total;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            // The socket is closed after the reads on every channel type, even one that was never
            // connected.
            temps.Close();
            if (a != 0)
                aa += " Stato: OK";
            else aa += " Stato: Errore lettura";
            return a;
        }
        /// <summary>
        /// Performs a chunked read through ReadFrameNewModuleLoop with the same block layout and
        /// partial-sum rule as LeggiPacketStructIAS. It changes no timeouts and catches nothing, so
        /// any exception leaves the method.
        /// </summary>
        private int LeggiPacketStructModuleLoop(ref byte[] temp, uint AddresStart, uint counter, byte loc, byte AdrressCommand)
        {
            string aa = "Leggo " + counter.ToString() + " byte a 0x" + AnchiseFunction.ConvertAny2Any(AddresStart.ToString(), 10, 16);
            uint i = 0;
            i = counter;
            int a = 0;
            pb.Maximum = (int)i;
            int MAX_BYTES = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                MAX_BYTES = 800;
            channel.opt.addr = _myCanale.IPAddress;
            if (i <= MAX_BYTES)
                a = channel.ReadFrameNewModuleLoop(AddresStart, (ushort)i, ref temp, 0, loc, AdrressCommand);
            else
            {
                byte[] buffer = new byte[MAX_BYTES];
                uint total = 0;
                uint datasend = 800;
                while (total < i)
                {
                    int app = 0;
                    app = channel.ReadFrameNewModuleLoop(AddresStart, (ushort)datasend, ref buffer, 0, loc, AdrressCommand);
                    a += app;
                    if (app == 0)
                    {
                        break;
                    }
                    if ((total + 800) < i)
                    {
                        AddresStart += (uint)MAX_BYTES;
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += (System.Convert.ToUInt16(MAX_BYTES));
                    }
                    else
                    {
                        datasend = (i - total);
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += datasend;
                        AddresStart += (ushort)datasend;
                    }

                    pb.Value = (int)total;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            if (a != 0)
                aa += " Stato: OK";
            else aa += " Stato: Errore lettura";
            return a;
        }
        /// <summary>
        /// Performs a chunked write through WriteFrameNewModuleLoop for every block, pausing 100 ms
        /// after each. Returns 0 if a frame returns 0 or anything throws, otherwise the summed
        /// results.
        /// </summary>
        private int ScriviPacketStructModuleLoop(byte[] temp, uint AddresStart, int counter, byte loc, byte AdrressCommand)
        {
            try
            {
                string aa = "Scrivo " + counter.ToString() + " byte a 0x" + AnchiseFunction.ConvertAny2Any(AddresStart.ToString(), 10, 16);
                int i = counter;
                int a = 0;
                pb.Maximum = i;
                int MAX_BYTES = 800;
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                    MAX_BYTES = 800;
                channel.opt.addr = _myCanale.IPAddress;
                if (i <= MAX_BYTES)
                    a = channel.WriteFrameNewModuleLoop(AddresStart, System.Convert.ToUInt16(i), temp, 0, loc, AdrressCommand);
                else
                {
                    byte[] buffer = new byte[MAX_BYTES];
                    int total = 0;
                    int datasend = 800;

                    while (total < i)
                    {
                        if ((total + MAX_BYTES) < i)
                        {
                            buffer = new byte[MAX_BYTES];
                            Buffer.BlockCopy(temp, total, buffer, 0, datasend);
                            int APPOR = 0;
                            {
                                APPOR = channel.WriteFrameNewModuleLoop(AddresStart, System.Convert.ToUInt16(datasend), buffer, 0, loc, AdrressCommand);
                                a += APPOR;
                                if (APPOR == 0)
                                {
                                    a = 0;
                                    break;
                                }
                            }

                            total += MAX_BYTES;

                            if (total + MAX_BYTES < i)
                                AddresStart += (uint)MAX_BYTES;
                            else { AddresStart += (uint)MAX_BYTES; }
                        }
                        else
                        {
                            datasend = (i - total);
                            buffer = new byte[MAX_BYTES];
                            Buffer.BlockCopy(temp, total, buffer, 0, datasend);
                            int APPOR = 0;
                            APPOR = channel.WriteFrameNewModuleLoop(AddresStart, System.Convert.ToUInt16(datasend), buffer, 0, loc, AdrressCommand);
                            a += APPOR;
                            if (APPOR == 0)
                            {
                                a = 0;
                                break;
                            }
                            total += datasend;

                        }

                        System.Threading.Thread.Sleep(100);
                        pb.Value = total;

                        System.Windows.Forms.Application.DoEvents();

                    }
                }
                if (a != 0)
                    aa += " Stato: OK";
                else aa += " Stato: Errore Scrittura";
                return a;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        #endregion

        #region LETTURA/SCRITTURA BLOCCHI BMS

        /// <summary>
        /// Reads counter bytes at AddresStart through ReadFrameNew with the shared chunking. A
        /// failed block stops the loop, but the sum of earlier results is still returned.
        /// </summary>
        private int LeggiPacketStruct(ref byte[] temp, uint AddresStart, uint counter, byte loc, byte AdrressCommand, int timeOUTSeriale, int timeOUTIP)
        {
            string aa = "Leggo " + counter.ToString() + " byte a 0x" + AnchiseFunction.ConvertAny2Any(AddresStart.ToString(), 10, 16);
            uint i = 0;
            i = counter;
            int a = 0;
            try
            {
                // A failure while setting the progress range is ignored so the read can proceed.
                pb.Maximum = (int)i;
            }
            catch (Exception)
            {
            }
            int MAX_BYTES = 800;
            if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                MAX_BYTES = 800;
            channel.opt.addr = _myCanale.IPAddress;
            if (i <= MAX_BYTES)
                a = channel.ReadFrameNew(AddresStart, (ushort)i, ref temp, 0, loc, AdrressCommand);
            else
            {
                byte[] buffer = new byte[MAX_BYTES];
                uint total = 0;
                uint datasend = 800;
                while (total < i)
                {
                    int app = 0;
                    app = channel.ReadFrameNew(AddresStart, (ushort)datasend, ref buffer, 0, loc, AdrressCommand);
                    a += app;
                    if (app == 0)
                    {
                        break;
                    }
                    if ((total + 800) < i)
                    {
                        AddresStart += (uint)MAX_BYTES;
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += (System.Convert.ToUInt16(MAX_BYTES));
                    }
                    else
                    {
                        datasend = (i - total);
                        System.Buffer.BlockCopy(buffer, 0, temp, (int)total, (int)datasend);
                        total += datasend;
                        AddresStart += (ushort)datasend;
                    }

                    pb.Value = (int)total;

                    System.Windows.Forms.Application.DoEvents();
                }
            }
            return a;
        }
        /// <summary>
        /// Writes counter bytes through WriteFrameNew with the shared chunking. Unlike the IAS and
        /// module writers, it does not pause between blocks. Returns 0 on a failed frame or any
        /// exception.
        /// </summary>
        private int ScriviPacketStruct(byte[] temp, uint AddresStart, int counter, byte loc, byte AdrressCommand)
        {
            try
            {
                string aa = "Scrivo " + counter.ToString() + " byte a 0x" + AnchiseFunction.ConvertAny2Any(AddresStart.ToString(), 10, 16);
                int i = counter;
                int a = 0;

                pb.Maximum = i;

                int MAX_BYTES = 800;
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Tcp)
                    MAX_BYTES = 800;

                channel.opt.addr = _myCanale.IPAddress;
                if (i <= MAX_BYTES)
                    a = channel.WriteFrameNew(AddresStart, System.Convert.ToUInt16(i), temp, 0, loc, AdrressCommand);
                else
                {
                    byte[] buffer = new byte[MAX_BYTES];
                    int total = 0;
                    int datasend = 800;

                    while (total < i)
                    {
                        if ((total + MAX_BYTES) < i)
                        {
                            buffer = new byte[MAX_BYTES];
                            Buffer.BlockCopy(temp, total, buffer, 0, datasend);
                            int APPOR = 0;
                            {
                                APPOR = channel.WriteFrameNew(AddresStart, System.Convert.ToUInt16(datasend), buffer, 0, loc, AdrressCommand);
                                a += APPOR;
                                if (APPOR == 0)
                                {
                                    a = 0;
                                    break;
                                }
                            }

                            total += MAX_BYTES;

                            if (total + MAX_BYTES < i)
                                AddresStart += (uint)MAX_BYTES;
                            else { AddresStart += (uint)MAX_BYTES; }
                        }
                        else
                        {
                            datasend = (i - total);
                            buffer = new byte[MAX_BYTES];
                            Buffer.BlockCopy(temp, total, buffer, 0, datasend);
                            int APPOR = 0;
                            APPOR = channel.WriteFrameNew(AddresStart, System.Convert.ToUInt16(datasend), buffer, 0, loc, AdrressCommand);
                            a += APPOR;
                            if (APPOR == 0)
                            {
                                a = 0;
                                break;
                            }
                            total += datasend;

                        }
                        pb.Value = total;

                        System.Windows.Forms.Application.DoEvents();

                    }
                }
                if (a != 0)
                    aa += " Stato: OK";
                else aa += " Stato: Errore Scrittura";
                return a;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        #endregion
        #region MODBUS ADD

        /// <summary>
        /// Loads BMS program bytes into _SP_RAM.LanCluster[Cluster].Nodo[Panel].BmsPrg for the
        /// indexes from FromPanel up to, but not including, the computed end. The 48-byte area at
        /// MappaRam.BMSPrg is read from the panel when LongBuffer has length 1. Otherwise it is
        /// taken from the image already held in LongBuffer. Indexes outside the range are left
        /// untouched.
        /// </summary>
        public bool LeggiMODBUSADD(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele,bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                bool fine = true;

                bool tutti = (HowManyPanel == 0);
                // A count of 0 is treated as 1.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] tempBuff = new byte[48];
                System.Text.ASCIIEncoding asci = new System.Text.ASCIIEncoding();
                byte HMP = 0;
                // Through a gateway, the channel's Panel is set to the gateway node's address;
                // otherwise it is set to 0. This value stays on _myCanale after the call.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // A count of 255 means up to the end of the 48-byte area. Otherwise the end is
                // FromPanel + HowManyPanel, wrapped to a byte, so 10 and 5 copy indexes 10 to 14.
                // An end above 48 makes tempBuff[i] throw, which the catch shows in a message box
                // and turns into false.
                if (HowManyPanel == 255)
                    HMP = 48;
                else
                    HMP = (byte)(FromPanel + HowManyPanel);

                uint ADD = 0;
                int ret = 0, lrc = 0;
                // When requested, the channel's cluster is switched, and it stays switched after
                // the call.
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                

                ADD = MappaRam.BMSPrg;

                if (LongBuffer.Length == 1)  // se il buffer non x contenuto nella struttura è di default
                {
                    ret = LeggiPacketStruct(ref tempBuff, ADD, 48, _SP_RAM.LenPacket,_SP_RAM.TimeOUTSeriale,_SP_RAM.TimeOutIP);
                }
                else // altrimenti viene caricato quello passato dalla  struttura
                {
                    // The offset BMSPrg - LoopModulePrg places index 0 of LongBuffer at the
                    // LoopModulePrg address, so the 48 bytes are taken from the BMS area's
                    // position in that image.
                    uint Add2 = MappaRam.BMSPrg - MappaRam.LoopModulePrg;
                    System.Array.Copy(LongBuffer, Add2, tempBuff, 0, tempBuff.Length);
                    // A copy from the image counts as a full read, so the length check below
                    // passes.
                    ret = tempBuff.Length;
                }

                for (int i = FromPanel; i < HMP; i++)
                {
                    // Nothing is copied unless the whole 48 bytes came back. A short read returns
                    // false on the first index.
                    if (ret >= tempBuff.Length)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BmsPrg[i] = tempBuff[i];
                        
                    }
                    else
                        return false;
                }
                return fine;

            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and reported as false.
                System.Windows.Forms.MessageBox.Show(ex.Message);

                return false;
            }

        }
        /// <summary>
        /// Sends one node's BMS program bytes to the 48-byte area at MappaRam.BMSPrg. It follows
        /// the same gateway, cluster and range rules as LeggiMODBUSADD, including the exception for
        /// an end above 48.
        /// </summary>
        public bool ScriviMODBUSADD(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                bool fine = true;
                System.Text.ASCIIEncoding asci = new System.Text.ASCIIEncoding();
                bool tutti = (HowManyPanel == 0);
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] tempBuff = new byte[48];
                System.Text.ASCIIEncoding asci2 = new System.Text.ASCIIEncoding();
                byte HMP = 0;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (HowManyPanel == 255)
                    HMP = 48;
                else
                    HMP = (byte)(FromPanel + HowManyPanel);

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                uint ADD = 0;
                int ret = 0;
                byte lrc = 0;
                // Only the selected indexes are filled and the rest of tempBuff stays 0, yet all
                // 48 bytes are written, so entries outside the range are sent as 0. For FromPanel
                // 10 and HowManyPanel 5, bytes 10 to 14 carry BmsPrg and the other 43 are 0.
                for (int i = FromPanel; i < HMP; i++)
                    tempBuff[i] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].BmsPrg[i];
                ADD = MappaRam.BMSPrg;
                ret = ScriviPacketStruct(tempBuff, ADD, 48);
                // The result is true only when the write returned a positive value.
                fine &= ret > 0;

                return fine;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);

                return false;
            }

        }

        #endregion

        #region REAL TIME LIST PRG
        /// <summary>
        /// Sets selected records of the real-time gas list area at MappaRam.RealTimeGasListPrg to
        /// 0xFF. The buffer is treated as 200 records of 36 bytes, and the whole 7200-byte image is
        /// passed to ScriviPacketStruct in one call. The gateway and cluster handling match the
        /// MODBUS methods.
        /// </summary>
        public bool ScriviRealTimeGasListPrg(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                bool fine = true;
                System.Text.ASCIIEncoding asci = new System.Text.ASCIIEncoding();
                bool tutti = (HowManyPanel == 0);
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] tempBuff = new byte[7200];  // lunghazza della StRealTimeList * 200
                System.Text.ASCIIEncoding asci2 = new System.Text.ASCIIEncoding();
                byte HMP = 0;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // A count of 255 selects every record, 0 to 199. Otherwise the end is FromPanel +
                // HowManyPanel, wrapped to a byte. An end above 200 indexes past the 7200 bytes,
                // and the resulting exception becomes a message box and false.
                if (HowManyPanel == 255)
                    HMP = 200;
                else
                    HMP = (byte)(FromPanel + HowManyPanel);

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                uint ADD = 0;
                int ret = 0;
                // Records are filled from the offset of record FromPanel, so only the selected
                // records are set to 0xFF.
                int tt = FromPanel * 36;
                // Each pass sets all 36 bytes of one record: 2 bytes, a run of 20, then 14 more at
                // offsets tt + 22 to tt + 35. For FromPanel 5 and HowManyPanel 3, this fills
                // offsets 180 to 287.
                for (int i = FromPanel; i < HMP; i++)
                {
                    tempBuff[tt] = 0xff;
                    tempBuff[tt + 1] = 0xff;
                    for (int j =0; j < 20; j++)
                        tempBuff[tt + 2 + j] = 0xff;
                    tempBuff[tt + 2 +20] = 0xff;
                    tempBuff[tt + 3 + 20] = 0xff;
                    tempBuff[tt + 4 + 20] = 0xff;
                    tempBuff[tt + 5 + 20] = 0xff;
                    tempBuff[tt + 6 + 20] = 0xff;
                    tempBuff[tt + 7 + 20] = 0xff;
                    tempBuff[tt + 8 + 20] = 0xff;
                    tempBuff[tt + 9 + 20] = 0xff;
                    tempBuff[tt + 10 + 20] = 0xff;
                    tempBuff[tt + 11 + 20] = 0xff;
                    tempBuff[tt + 12 + 20] = 0xff;
                    tempBuff[tt + 13 + 20] = 0xff;
                    tempBuff[tt + 14 + 20] = 0xff;
                    tempBuff[tt + 15 + 20] = 0xff;
                    tt += 36;
                }
                ADD = MappaRam.RealTimeGasListPrg;
                // Unselected records stay 0 in the buffer and are written as 0 together with the
                // selected ones.
                ret = ScriviPacketStruct(tempBuff, ADD, tempBuff.Length);
                fine &= ret > 0;

                return fine;

            }
            catch (Exception ex)
            {
                // Any exception, including an out-of-range record index, is shown to the user and
                // reported as false.
                System.Windows.Forms.MessageBox.Show(ex.Message);

                return false;
            }

        }

        #endregion
    }

}
