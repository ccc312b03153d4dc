/*
 * Moves panel programming between the in-memory image _SP_RAM and panel memory addresses taken
 * from MappaRam, using LeggiPacketStructIAS to read and ScriviPacketStructIAS to write.
 * ScriviIFAMFFT packs each selected module into a 116-byte record and writes it at FFTModulePrg
 * plus 116 per module index. LeggiPagers and ScriviPagers handle the pager area in three stages
 * that keep a fixed order: the type table at PagersConfig, then one 193728-byte program block per
 * line at LineAPagerPrg, then one 1280-byte label block per line at LineAPagerLabels. Line B's
 * blocks sit directly after line A's. A line takes part only if at least one of its 64 type bytes
 * is non-zero, and failures come back as false.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// For exchange RAM data with SerialPort or TCPIP
    /// </summary>
    public partial class AnchiseComm
    {
        #region IFAM FFT PRG
        /// <summary>
        /// Write RAM into panel
        /// </summary>
        public bool ScriviIFAMFFT(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                              byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // Assegno le RAM ai Label
                AssegnaLabelULTRAVOX(1, 8, Cluster, Panel, _SP_RAM, 0, 512);

                bool _tuttoOK = true;
                bool _panelSingolo = HowManyPanel != 0;
                // A count of 0 is treated as 1, so only the module at FromPanel is written.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // Each module record is 116 bytes: the serial number at offsets 0-3, the enrolled
                // flag at 6, four 6-byte riser entries at 8-31 and four 21-byte label-and-flag
                // entries at 32-115. The buffer is reused for every module, and nothing here sets
                // bytes 4, 5 and 7.
                byte[] buffer = new byte[116];
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                int _Up = 0;

                // Through a Hornet gateway, the channel's Panel is set to the node's Hornet
                // address; otherwise it is set to 0. This happens before any transfer.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // A count of 255 means every module from FromPanel up to index 115. Otherwise the
                // end is FromPanel + HowManyPanel truncated to a byte. FromPanel 2 with 3 gives
                // modules 2, 3 and 4. FromPanel 250 with 10 wraps to 4, so the loop never runs and
                // the method returns true.
                if (HowManyPanel == 255) { _Up = 116; }
                else { _Up = (Byte)(FromPanel + HowManyPanel); }

                for (int i = FromPanel; i < _Up; i++)
                {
                    int _position = 0;
                    // Copio il numero seriale
                    byte[] serial = new byte[4];
                    // AddressUiToByte splits the serial number into four bytes, which go to buffer
                    // offsets 0-3 regardless of _position.
                    AnchiseFunction.AddressUiToByte(ref serial, _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[i].BoardCfg.SerialNumber);
                    for (byte ss = 0; ss < serial.Length; ss++)
                        buffer[ss] = serial[ss];

                    // Copio adesso i flag
                    buffer[_position + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled;
                    // Riser entries start at offset 8. Each takes 6 bytes, so the four entries end
                    // at offset 32.
                    _position = _position + 8;
                    for (int j = 0; j < 4; j++)
                    {
                        // Each 16-bit threshold is stored low byte first. An OpenThreshold of 1000
                        // gives 232 (1000 % 256) and then 3 (1000 / 256).
                        buffer[_position] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[i].BoardParams.RiserPrg[j].OpenThreshold % 256);
                        buffer[_position + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[i].BoardParams.RiserPrg[j].OpenThreshold / 256);
                        buffer[_position + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[i].BoardParams.RiserPrg[j].OffHookThreshold % 256);
                        buffer[_position + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[i].BoardParams.RiserPrg[j].OffHookThreshold / 256);
                        buffer[_position + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[i].BoardParams.RiserPrg[j].LoopWired;
                        buffer[_position + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[i].BoardParams.RiserPrg[j].unused;
                        _position = _position + 6;
                    }
                    for (int j = 0; j < 4; j++)
                    {
                        // Each riser panel takes 21 bytes: a 20-byte label field filled by
                        // ScriviStringa, then its enrolled flag. So the four entries end exactly
                        // at offset 116.
                        ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[i].RiserPanelPrg[j].Label, ref buffer, _position);
                        _position = _position + 20;
                        buffer[_position] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMFFTModulePrg[i].RiserPanelPrg[j].Flags.Enrolled;
                        _position++;
                    }
                    // Metto questi dati in memoria
                    uint ram = 0;
                    // Modules sit at a fixed 116-byte stride, so module 3 is written at
                    // FFTModulePrg + 348.
                    ram = MappaRam.FFTModulePrg + Convert.ToUInt32(i) * 116u;
                    // A result of 0 or less counts as failure. The first failure stops the loop
                    // and returns false, and modules already sent stay written on the panel.
                    _tuttoOK &= ScriviPacketStructIAS(buffer, ram, Convert.ToUInt16(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0 ? true : false;
                    if (_tuttoOK) { }
                    else { return false; };
                }
                return _tuttoOK;
            }
            catch (Exception ep)
            {
                // Any exception, such as an index beyond the module array, is shown in a message
                // box and reported as false.
                System.Windows.Forms.MessageBox.Show(ep.Message);
                return false;
            }
        }
        #endregion
        #region Pagers
        /// <summary>
        /// Reads the pager setup of one panel into _SP_RAM, from the panel or from LongBuffer when
        /// that holds more than one byte. The steps run in a fixed order: first the 129-byte type
        /// table, then the pager programming only for lines that have at least one non-zero type,
        /// then the labels. Returns true when nothing needs to be read, false when any read
        /// gets no data or an exception is shown to the user.
        /// </summary>
        public bool LeggiPagers(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // Assegno le RAM ai Label
                AssegnaLabelULTRAVOX(0, 0, Cluster, Panel, _SP_RAM, 0, 510);

                bool _tuttoOK = true;
                bool _panelSingolo = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // The config area is 129 bytes: byte 0 is not used here, bytes 1-64 hold the line
                // A pager types and bytes 65-128 hold the line B pager types.
                byte[] buffer = new byte[(0 + 1) + 64 + 64];
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                int _Up = 0;

                if (DaHornetGateway)
                {
                    // The channel is aimed the same way as in ScriviIFAMFFT.
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255) { _Up = buffer.Length; }
                else { _Up = (byte)(FromPanel + HowManyPanel); }

                uint ram = 0;
                int letti = 0;
                int j = 0;
                // The channel switches to Cluster only when CambiaClusterCanele is set; otherwise
                // it keeps whatever cluster it had.
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                // Imposto i campi
                ram = MappaRam.PagersConfig;
                // A LongBuffer of length 1 means data is read live from the panel. A longer
                // LongBuffer is used as an image of panel memory starting at
                // MappaRam.LoopModulePrg, so each address becomes an index by subtracting that
                // base.
                if (LongBuffer.Length == 1)
                {
                    letti = LeggiPacketStructIAS(ref buffer, ram, Convert.ToUInt32(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    ram = MappaRam.PagersConfig - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, ram, buffer, 0, buffer.Length);
                    letti = buffer.Length;
                }
                if (letti > 0)
                {
                    // j starts at 1, so byte 0 of the block goes into neither type table.
                    j++;
                    // The type tables are stored in _SP_RAM before the program read, so they stay
                    // updated even if a later stage fails.
                    Array.Copy(buffer, j, _SP_RAM.LanCluster[Cluster].Nodo[Panel].PagersConfig.LineAPagersTypes, 0, 64);
                    j += 64;
                    Array.Copy(buffer, j, _SP_RAM.LanCluster[Cluster].Nodo[Panel].PagersConfig.LineBPagersTypes, 0, 64);
                    bool LineaAPagersDitital = false;
                    bool LineaBPagersDitital = false;
                    // Both scans stop at the first non-zero type byte, and that single byte is
                    // enough to make the line count as present.
                    for (int kk = 0; kk < 64; kk++)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PagersConfig.LineAPagersTypes[kk] != 0)
                        {
                            LineaAPagersDitital = true;
                            break;
                        }
                    }
                    for (int kk = 0; kk < 64; kk++)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PagersConfig.LineBPagersTypes[kk] != 0)
                        {
                            LineaBPagersDitital = true;
                            break;
                        }
                    }
                    // A line's program block is 64 pagers of 3027 bytes each: one config byte, two
                    // priority bytes and 24 keys of 126 bytes. That totals 193728. Reading only
                    // line B therefore starts 193728 bytes past LineAPagerPrg, and reading both
                    // lines is one 387456-byte read.
                    if ((LineaAPagersDitital) & (LineaBPagersDitital))       // Leggo 2 linee: A e B
                    {
                        buffer = new byte[193728 * 2];
                        ram = MappaRam.LineAPagerPrg;
                    }
                    else if ((LineaAPagersDitital) && (!LineaBPagersDitital))               // Leggo la linea A
                    {
                        buffer = new byte[193728];
                        ram = MappaRam.LineAPagerPrg;
                    }
                    else if ((!LineaAPagersDitital) & (LineaBPagersDitital))        // Leggo la linea B
                    {
                        buffer = new byte[193728];
                        ram = MappaRam.LineAPagerPrg + 193728;
                    }
                    else if ((!LineaAPagersDitital) && (!LineaBPagersDitital))              // Non leggo nulla e me ne esco
                    {
                        return _tuttoOK;
                    }
                    // The source is chosen the same way as for the type table, with the offset
                    // worked out from the chosen address.
                    if (LongBuffer.Length == 1)
                    {
                        letti = LeggiPacketStructIAS(ref buffer, ram, Convert.ToUInt32(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        int offset = (int)(ram - MappaRam.LoopModulePrg);
                        Array.Copy(LongBuffer, offset, buffer, 0, buffer.Length);
                        letti = buffer.Length;
                    }
                    // A read that returns nothing ends the method with false, after the type
                    // tables have already been updated.
                    if (letti <= 0) { return false; }
                    // ii runs across both lines. After line A it stands at 193728, which is where
                    // line B's data starts when both lines were read. When only B was read, ii is
                    // still 0.
                    int ii = 0;
                    if (LineaAPagersDitital)
                    {
                        for (int iii = 0; iii < 64; iii++)
                        {
                            // An exception while decoding one line A pager is swallowed, and the
                            // loop goes on with the next pager from the current ii.
                            try
                            {
                                // Config byte bits 2 and 3 become Volume bits 0 and 1, and bit 4
                                // becomes UseSpeechFilter bit 0. For example, a byte of 0x1C gives
                                // Volume 3 and UseSpeechFilter 1.
                                byte dd = 0x00;
                                if (AnchiseFunction.IsBitSet(buffer[ii], 2)) dd |= 0x01;
                                if (AnchiseFunction.IsBitSet(buffer[ii], 3)) dd = AnchiseFunction.SetBit(dd, 1, true);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.Volume = dd;
                                dd = 0x00;
                                if (AnchiseFunction.IsBitSet(buffer[ii], 4)) dd = AnchiseFunction.SetBit(dd, 0, true);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.UseSpeechFilter = dd;
                                ii++;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.StandardPriority = buffer[ii];
                                ii++;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.EmergencyPriority = buffer[ii];
                                ii++;
                                // Each of the 24 keys is one type byte followed by a 125-byte zone
                                // mask.
                                for (int jjj = 0; jjj < 24; jjj++)
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Keys[jjj].Type = buffer[ii];
                                    ii++;
                                    Array.Copy(buffer, ii, _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Keys[jjj].ZoneMask, 0, 125);
                                    ii += 125;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    if (LineaBPagersDitital)
                    {
                        for (int iii = 0; iii < 64; iii++)
                        {
                            // Line B has no per-pager catch, so an exception here goes to the
                            // outer handler, which shows it and returns false.
                            byte dd = 0x00;
                            if (AnchiseFunction.IsBitSet(buffer[ii], 2)) dd |= 0x01;
                            if (AnchiseFunction.IsBitSet(buffer[ii], 3)) dd = AnchiseFunction.SetBit(dd, 1, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.Volume = dd;
                            dd = 0x00;
                            if (AnchiseFunction.IsBitSet(buffer[ii], 4)) dd = AnchiseFunction.SetBit(dd, 0, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.UseSpeechFilter = dd;
                            ii++;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.StandardPriority = buffer[ii];
                            ii++;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.EmergencyPriority = buffer[ii];
                            ii++;
                            for (int jjj = 0; jjj < 24; jjj++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Keys[jjj].Type = buffer[ii];
                                ii++;
                                Array.Copy(buffer, ii, _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Keys[jjj].ZoneMask, 0, 125);
                                ii += 125;
                            }
                        }
                    }
                    // Labels are 20 bytes for each of 64 pagers, so 1280 bytes per line. Line B's
                    // labels start 1280 bytes after LineAPagerLabels.
                    if ((LineaAPagersDitital) & (LineaBPagersDitital))       // Leggo 2 linee: A e B
                    {
                        buffer = new byte[2560];
                        ram = MappaRam.LineAPagerLabels;
                    }
                    else if ((LineaAPagersDitital) && (!LineaBPagersDitital))               // Leggo la linea A
                    {
                        buffer = new byte[1280];
                        ram = MappaRam.LineAPagerLabels;
                    }
                    else if ((!LineaAPagersDitital) & (LineaBPagersDitital))        // Leggo la linea B
                    {
                        buffer = new byte[1280];
                        ram = MappaRam.LineAPagerLabels + 1280;
                    }
                    j = ii;
                    if (LongBuffer.Length == 1)
                    {
                        letti = LeggiPacketStructIAS(ref buffer, ram, Convert.ToUInt32(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        int offset = (int)(ram - MappaRam.LoopModulePrg);
                        Array.Copy(LongBuffer, offset, buffer, 0, buffer.Length);
                        letti = buffer.Length;
                    }
                    if (letti <= 0) { return false; }
                    // ii restarts at 0 for the label buffer. When both lines were read, line B's
                    // labels begin at 1280, where line A's loop stops.
                    ii = 0;
                    if (LineaAPagersDitital)
                    {
                        for (int iii = 0; iii < 64; iii++)
                        {
                            // LeggiStringa fills each label from the 20 bytes starting at ii.
                            LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerLabels.Label[iii], buffer, ii);
                            ii += 20;
                        }
                    }
                    if (LineaBPagersDitital)
                    {
                        for (int iii = 0; iii < 64; iii++)
                        {
                            LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerLabels.Label[iii], buffer, ii);
                            ii += 20;
                        }
                    }
                }
                else { return false; }
                // _tuttoOK is never cleared in this method, so reaching this point means every
                // read returned data.
                return _tuttoOK;
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show(ep.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes one panel's pager setup from _SP_RAM in the layout LeggiPagers reads: type table
        /// first, then program blocks, then labels, each stage only after the previous write
        /// returned more than zero. Which lines are sent depends on which have a non-zero type
        /// byte. With none, nothing is sent and true is returned. The method returns false on the
        /// first failed write, or after showing an exception.
        /// </summary>
        public bool ScriviPagers(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // Assegno le RAM ai Label
                AssegnaLabelULTRAVOX(1, 0, Cluster, Panel, _SP_RAM, 0, 510);

                bool _tuttoOK = true;
                bool _panelSingolo = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] buffer = new byte[(0 + 1) + 64 + 64];
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                int _Up = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255) { _Up = 1000; }
                else { _Up = (byte)(FromPanel + HowManyPanel); }

                // p becomes 1 so that the line A types land at offset 1, skipping byte 0 of the
                // config area as LeggiPagers does.
                int p = 0;
		        uint ram=0;
                ram = MappaRam.PagersConfig;
                p++;
                bool LineaAPagersDitital = false;
                bool LineaBPagersDitital = false;
                for (int kk = 0; kk < 64; kk++)
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PagersConfig.LineAPagersTypes[kk] != 0)
                    {
                        LineaAPagersDitital = true;
                        break;
                    }
                }
                for (int kk = 0; kk < 64; kk++)
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].PagersConfig.LineBPagersTypes[kk] != 0)
                    {
                        LineaBPagersDitital = true;
                        break;
                    }
                }
                // Line A only: a 65-byte buffer with byte 0 left zero and the A types in bytes
                // 1-64 is written at PagersConfig. The B types on the panel are not touched.
                if ((LineaAPagersDitital) && (!LineaBPagersDitital))                // Scrivo la linea A
                {        
                    buffer = new byte[65]; 
                    Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PagersConfig.LineAPagersTypes, 0, buffer, p, 64);            
                    // The program and label stages run only if this write reported more than zero.
                    _tuttoOK &= ScriviPacketStructIAS(buffer, ram, buffer.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0 ? true : false;                    
                    if (_tuttoOK)
                    {
                        buffer = new byte[193728];
                        ram = MappaRam.LineAPagerPrg;
                        int s = 0;
                        for (int iii=0;iii<64;iii++) 
                        {
                            // An exception for one pager is swallowed, and the loop continues with
                            // the next pager at the current s.
                            try
                            {
                                byte dd = 0x00;
                                // This reverses the bit mapping used by LeggiPagers: Volume bits 0
                                // and 1 go to config bits 2 and 3, and UseSpeechFilter bit 0 goes
                                // to bit 4. For example, Volume 2 with the filter on gives 0x18.
                                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.Volume, 0)) dd = AnchiseFunction.SetBit(dd, 2, true);
                                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.Volume, 1)) dd = AnchiseFunction.SetBit(dd, 3, true);
                                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.UseSpeechFilter, 0)) dd = AnchiseFunction.SetBit(dd, 4, true);
                                buffer[s] = dd;
                                s++;
                                buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.StandardPriority;
                                s++;
                                buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.EmergencyPriority;
                                s++;
                                for (int jjj = 0; jjj < 24; jjj++)
                                {
                                    buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Keys[jjj].Type;
                                    s++;
                                    Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Keys[jjj].ZoneMask, 0, buffer, s, 125);
                                    s += 125;
                                }
                            }
                            catch (Exception) {}
                        }
                        _tuttoOK &= ScriviPacketStructIAS(buffer, ram, buffer.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0 ? true : false;
                        if (!_tuttoOK) { return false; }

                        // Labels are packed at 20 bytes each, 1280 bytes for the 64 pagers of the
                        // line.
                        buffer = new byte[1280];
                        ram = MappaRam.LineAPagerLabels;
                        p = 0;
                        for (int iii = 0; iii < 64; iii++)
                        {
                            ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerLabels.Label[iii], ref buffer, p);
                            p += 20;
                        }
                        _tuttoOK &= ScriviPacketStructIAS(buffer, ram, buffer.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0 ? true : false;
                        if (!_tuttoOK) { return false; }
                    }
                    else { return false; }
                }
                // This is a separate if, but its condition excludes the line A case. So at most
                // one of the three branches ever runs.
                if ((!LineaAPagersDitital) & (LineaBPagersDitital))        // Scrivo la linea B
                {
                    buffer = new byte[64]; 
                    Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PagersConfig.LineBPagersTypes, 0, buffer,0, 64);
                    // p is 1 here, so adding 64 gives 65. The B types are written alone at
                    // PagersConfig + 65, the offset LeggiPagers reads them from.
                    p += 64;
                    ram = ram + Convert.ToUInt32(p);
                    _tuttoOK &= ScriviPacketStructIAS(buffer, ram, buffer.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0 ? true : false;           
                    if (_tuttoOK)
                    {
                        buffer = new byte[193728];
                        ram = MappaRam.LineAPagerPrg;
                        int s = 0;
                        for (int iii = 0; iii < 64; iii++)
                        {
                            try
                            {
                                byte dd = 0x00;
                                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.Volume, 0)) dd = AnchiseFunction.SetBit(dd, 2, true);
                                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.Volume, 1)) dd = AnchiseFunction.SetBit(dd, 3, true);
                                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.UseSpeechFilter, 0)) dd = AnchiseFunction.SetBit(dd, 4, true);
                                buffer[s] = dd;
                                s++;
                                buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.StandardPriority;
                                s++;
                                buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.EmergencyPriority;
                                s++;
                                for (int jjj = 0; jjj < 24; jjj++)
                                {
                                    buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Keys[jjj].Type;
                                    s++;
                                    Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Keys[jjj].ZoneMask, 0, buffer, s, 125);
                                    s += 125;
                                }
                            }
                            catch (Exception) { }
                        }
                        // The line A pass has filled the buffer up to s = 193728 after 64 full
                        // pagers, and that count moves ram to line B's block. The line B pass then
                        // refills the buffer from index 0, so only line B's bytes are sent, to
                        // LineAPagerPrg + 193728.
                        ram += Convert.ToUInt32(s);
                        s=0;
                        // Line B pagers have no per-pager catch, so an exception here ends the
                        // method through the outer handler.
                        for (int iii = 0; iii < 64; iii++)
                        {
                            byte dd = 0x00;
                            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.Volume, 0)) dd = AnchiseFunction.SetBit(dd, 2, true);
                            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.Volume, 1)) dd = AnchiseFunction.SetBit(dd, 3, true);
                            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.UseSpeechFilter, 0)) dd = AnchiseFunction.SetBit(dd, 4, true);
                            buffer[s] = dd;
                            s++;
                            buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.StandardPriority;
                            s++;
                            buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.EmergencyPriority;
                            s++;
                            for (int jjj = 0; jjj < 24; jjj++)
                            {
                                buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Keys[jjj].Type;
                                s++;
                                Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Keys[jjj].ZoneMask, 0, buffer, s, 125);
                                s += 125;
                            }
                        }
                        _tuttoOK &= ScriviPacketStructIAS(buffer, ram, buffer.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0 ? true : false;
                        if (!_tuttoOK) { return false; }

                        buffer = new byte[1280];
                        ram = MappaRam.LineAPagerLabels;
                        p = 0;
                        for (int iii = 0; iii < 64; iii++)
                        {
                            ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerLabels.Label[iii], ref buffer, p);
                            p += 20;
                        }
                        // Labels follow the same pattern: ram moves 1280 past LineAPagerLabels,
                        // and the line B labels overwrite the buffer from offset 0 before the
                        // single write.
                        ram += Convert.ToUInt32(p);
                        p=0;
                        for (int iii = 0; iii < 64; iii++)
                        {
                            ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerLabels.Label[iii], ref buffer, p);
                            p += 20;
                        }
                        _tuttoOK &= ScriviPacketStructIAS(buffer, ram, buffer.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0 ? true : false;
                        if (!_tuttoOK) { return false; }
                    }
                    else { return false; }
                }
                else if ((LineaAPagersDitital) && (LineaBPagersDitital))                // Scrivo le 2 linee
                {
                    // Both lines: the 129-byte buffer created at the start is reused. Byte 0 stays
                    // zero, the A types go in 1-64 and the B types in 65-128, all written in one
                    // call.
                    Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PagersConfig.LineAPagersTypes, 0, buffer, p, 64);
                    p += 64;
                    Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PagersConfig.LineBPagersTypes, 0, buffer, p, 64);
                    _tuttoOK &= ScriviPacketStructIAS(buffer, ram, buffer.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0 ? true : false;
                    if (_tuttoOK)
                    {
                        // Both program blocks go out in one 387456-byte write. s runs on from
                        // 193728 into line B without a reset, which matches the order LeggiPagers
                        // decodes them.
                        buffer = new byte[193728 * 2];
                        ram = MappaRam.LineAPagerPrg;
                        int s = 0;
                        for (int iii = 0; iii < 64; iii++)
                        {
                            try
                            {
                                byte dd = 0x00;
                                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.Volume, 0)) dd = AnchiseFunction.SetBit(dd, 2, true);
                                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.Volume, 1)) dd = AnchiseFunction.SetBit(dd, 3, true);
                                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.UseSpeechFilter, 0)) dd = AnchiseFunction.SetBit(dd, 4, true);
                                buffer[s] = dd;
                                s++;
                                buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.StandardPriority;
                                s++;
                                buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Config.EmergencyPriority;
                                s++;
                                for (int jjj = 0; jjj < 24; jjj++)
                                {
                                    buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Keys[jjj].Type;
                                    s++;
                                    Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerPrg[iii].Keys[jjj].ZoneMask, 0, buffer, s, 125);
                                    s += 125;
                                }
                            }
                            catch (Exception) { }
                        }
                        // No catch surrounds the line B pagers here, so an exception goes to the
                        // outer handler and false is returned.
                        for (int iii = 0; iii < 64; iii++)
                        {
                            byte dd = 0x00;
                            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.Volume, 0)) dd = AnchiseFunction.SetBit(dd, 2, true);
                            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.Volume, 1)) dd = AnchiseFunction.SetBit(dd, 3, true);
                            if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.UseSpeechFilter, 0)) dd = AnchiseFunction.SetBit(dd, 4, true);
                            buffer[s] = dd;
                            s++;
                            buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.StandardPriority;
                            s++;
                            buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Config.EmergencyPriority;
                            s++;
                            for (int jjj = 0; jjj < 24; jjj++)
                            {
                                buffer[s] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Keys[jjj].Type;
                                s++;
                                Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerPrg[iii].Keys[jjj].ZoneMask, 0, buffer, s, 125);
                                s += 125;
                            }
                        }
                        _tuttoOK &= ScriviPacketStructIAS(buffer, ram, buffer.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0 ? true : false;
                        if (!_tuttoOK) { return false; }

                        // The 2560 bytes hold the line A labels and then the line B labels, with p
                        // continuing from 1280.
                        buffer = new byte[2560];
                        ram = MappaRam.LineAPagerLabels;
                        p = 0;
                        for (int iii = 0; iii < 64; iii++)
                        {
                            ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineAPagerLabels.Label[iii], ref buffer, p);
                            p += 20;
                        }
                        for (int iii = 0; iii < 64; iii++)
                        {
                            ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LineBPagerLabels.Label[iii], ref buffer, p);
                            p += 20;
                        }
                        _tuttoOK &= ScriviPacketStructIAS(buffer, ram, buffer.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0 ? true : false;
                        if (!_tuttoOK) { return false; }
                    }
                    else { return false; }
                }
                // This is reached after every stage succeeded, and also when neither line has a
                // pager type, in which case nothing was written.
                return _tuttoOK;
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show(ep.Message);
                return false;
            }
        }
        #endregion
    }
}
