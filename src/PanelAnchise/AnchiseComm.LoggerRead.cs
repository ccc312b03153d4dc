/*
 * Reads a panel's event logger over the channel held in _myCanale and turns the raw bytes into log
 * element arrays. AssegnaCanale or AssegnaCanaleIAS copy the transport settings into _myCanale.
 * Each read method then sets the channel's Panel and, when asked, its Cluster. It reads a byte
 * block starting at MappaRam.EventLogger through LeggiPacketStruct or LeggiPacketStructIAS, and
 * passes the block to the matching decoder only when every requested byte arrived. LeggiLogger
 * reads the whole logger area, reads its trailing footer and merges new events into the node's
 * 20000-slot history, while the other readers fetch a window of fixed-size records by index.
 * LeggiFirmaRomPRAESIDIA_E_COMPACT hands MappaRam by reference to CaricaAddress, the same map
 * whose EventLogger address the readers use.
 */
using static PanelAnchise.AnchiseGeneral;
using NLog;
using System;
using System.DirectoryServices;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Reads the full logger block, decodes its 2000 entries, updates the Rolled and Sequence
        /// flags and the first and last event indexes, then adds entries not already stored to
        /// Logger.Elements. Returns true only when the whole block was read; pb.Value is advanced
        /// only on that path.
        /// </summary>
        public bool LeggiLogger(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 56, Cluster, Panel, _SP_RAM, 0);
                bool flag = true;
                // A count of 0 is treated as 1, so the pb maximum computed below is at least
                // FromPanel + 1.
                HowManyPanel = ((HowManyPanel == 0) ? ((byte)1) : HowManyPanel);
                // Default block size for the older layout; its last 6 bytes are the footer (152054
                // - 6 = 152048).
                uint packetLen = 152054u;//valori modificati a 152078
                // PRAESIDIA models use the 152078-byte layout if any of PrgMapVersion,
                // StructVersion or CmdVersion is 4 or more, or RtMapVersion is 6 or more. Example:
                // versions 3, 3, 3 with RtMapVersion 6 give 152078.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 4 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 4) || !(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 6))
                    {
                        packetLen = 152078u;
                    }
                }
                else
                {
                    // Other models use thresholds 4, 5, 4 and RtMapVersion 5. With StructVersion
                    // 4, the rest 3 and RtMapVersion 4, the size stays 152054, while the same
                    // versions on a PRAESIDIA would select 152078.
                    if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 5 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 4) || !(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 5))
                    {
                        packetLen = 152078u;
                    }
                }
                // The buffer is sized to the exact expected block, and the success test after the
                // read compares against this length.
                byte[] Dati_Daleggere = new byte[packetLen];
                //parametri comunicazione
                if (DaHornetGateway)
                {
                    // Through a gateway the target is the node's Hornet address; a direct link
                    // uses address 0.
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // The cluster is only updated when asked; otherwise the channel keeps the cluster
                // left by an earlier call.
                if (CambiaClusterCanele)//solo la prima volta il cluster è 0
                    _myCanale.Cluster = Cluster;

                int MobileFromPanel = 0;
                // A count of 255 sets the pb maximum to 10000. Otherwise the sum is cast to byte
                // and wraps: FromPanel 250 plus HowManyPanel 10 gives 4.
                if (HowManyPanel == 255)
                {
                    MobileFromPanel = 10000;
                }
                else
                {
                    MobileFromPanel = (byte)(FromPanel + HowManyPanel);
                }
                pb.Maximum = MobileFromPanel;
                uint StartAddress = 0;
                int BytesRead = 0;
                int x = 0;
                StartAddress = MappaRam.EventLogger;
                // One request covers the whole block from the logger base address, passing the
                // packet length and the serial and IP timeouts stored in _SP_RAM.
                BytesRead = LeggiPacketStruct(ref Dati_Daleggere, StartAddress, packetLen, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                // A short read makes the method return false before any logger field of _SP_RAM is
                // changed.
                flag &= BytesRead >= Dati_Daleggere.Length;
                if (flag)
                {
                    // The same bytes are decoded twice. The temporary array feeds the merge below,
                    // and LoggerDiCentrale.Elements gets its own decoded copy of this read.
                    T_LogElement[] TmpLoggerElement = new T_LogElement[2000];
                    DecodificaLogger(ref TmpLoggerElement, 2000, Dati_Daleggere, 0, 0);
                    DecodificaLogger(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoggerDiCentrale.Elements, 2000, Dati_Daleggere, 0, 0);
                    // The footer offset is always the block size minus 6, chosen by the same
                    // firmware test as the size: 152078 - 6 = 152072, 152054 - 6 = 152048.
                    x = 152048;
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 4 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 4) || !(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 6))
                        {
                            x = 152072;
                        }
                        else x = 152048;
                    }
                    else
                    {
                        if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion < 5 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion < 4) || !(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 5))
                        {
                            x = 152072;
                        }
                        else x = 152048;
                    }
                    // Bit 0 of the footer byte sets Rolled and bit 1 sets Sequence, each stored as
                    // 1 or 0.
                    if (AnchiseFunction.IsBitSet(Dati_Daleggere[x], 0))
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Flags.Rolled = 1;
                    else
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Flags.Rolled = 0;
                    if (AnchiseFunction.IsBitSet(Dati_Daleggere[x], 1))
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Flags.Sequence = 1;
                    else
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Flags.Sequence = 0;
                    // Skips the flags byte and the byte after it, so the event indexes start at
                    // footer + 2.
                    x++;
                    x++;
                    //last event
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.LastEvent = (ushort)(((Dati_Daleggere[x + 1] << 8) | Dati_Daleggere[x]));
                    // LastEvent was read little-endian from footer + 2 and + 3: bytes 0x34 then
                    // 0x12 give 0x1234. FirstEvent follows at footer + 4 and + 5, the block's last
                    // two bytes.
                    x += 2;
                    //first event
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.FirstEvent = (ushort)(((Dati_Daleggere[x + 1]) << 8) | Dati_Daleggere[x]);
                    // Each of the 2000 decoded entries is searched for among the used slots
                    // (EventId not 0xFF) of the 20000-slot history. If it is not found, it is
                    // copied into the first free slot, so reading the same log again adds no
                    // duplicates. The search is linear, up to 2000 × 20000 comparisons per call.
                    for (int i = 0; i < TmpLoggerElement.Length; i++)
                    {
                        bool IsEqual = false;
                        for (int j = 0; j < 20000; j++)
                        {
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].EventId != 0xFF)
                            {
                                // Every used slot visited during a search has its Sequence flag
                                // cleared until a match stops the scan, so only newly inserted
                                // entries carry the decoded Sequence value.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Control.Sequence = 0;
                                // An entry's identity is these seven fields; labels and control
                                // bits are not compared.
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].TimeDate == TmpLoggerElement[i].TimeDate
                                    && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].EventId == TmpLoggerElement[i].EventId
                                    && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Cluster == TmpLoggerElement[i].Cluster
                                    && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Panel == TmpLoggerElement[i].Panel
                                    && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Block == TmpLoggerElement[i].Block
                                    && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Point == TmpLoggerElement[i].Point
                                    && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Zone == TmpLoggerElement[i].Zone)
                                {
                                    IsEqual = true;
                                    break;
                                }
                            }
                        }
                        if (!IsEqual)
                        {
                            // The first slot with EventId 0xFF takes the entry; if all 20000 slots
                            // are used, the entry is not stored.
                            for (int j = 0; j < 20000; j++)
                            {
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].EventId == 0xFF)//Se l'EventId è Unused uso l'elemento libero
                                {
                                    // IDbyPanel records the entry's position in the decoded block,
                                    // from 0 to 1999.
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].IDbyPanel = i;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].EventId = TmpLoggerElement[i].EventId;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Panel = TmpLoggerElement[i].Panel;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Cluster = TmpLoggerElement[i].Cluster;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Block = TmpLoggerElement[i].Block;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Point = TmpLoggerElement[i].Point;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].PanelLabel = TmpLoggerElement[i].PanelLabel;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].PointLabel = TmpLoggerElement[i].PointLabel;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].ZoneLabel = TmpLoggerElement[i].ZoneLabel;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].TimeDate = TmpLoggerElement[i].TimeDate;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Control.Restored = TmpLoggerElement[i].Control.Restored;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Control.Acked = TmpLoggerElement[i].Control.Acked;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Control.Empty = TmpLoggerElement[i].Control.Empty;
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Logger.Elements[j].Control.Sequence = TmpLoggerElement[i].Control.Sequence;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Short read: false is returned and pb.Value is left unchanged.
                    return false;
                }
                pb.Value++;
                return flag;
            }
            catch (Exception ex)
            {
                // Any exception, including an index error from an out-of-range Cluster or Panel,
                // is shown in a message box and reported as false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Legge gli N elementi dei logger
        /// nota non controlla firmwared e modifica il contenuto degli elementi
        /// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="FromPanel"></param>
        /// <param name="HowManyPanel">max 65535</param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="CambiaClusterCanele"></param>
        /// <param name="DaHornetGateway"></param>
        /// <param name="HornetGateway"></param>
        /// <returns></returns>
        public bool LeggiNLoggerElement(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, ushort HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
            byte HornetGateway, ref T_LogElement[] LoggerElem, ushort index)
        {
            // Records are 76 bytes, so the window starts at EventLogger + index × 76: index 10
            // with HowManyPanel 5 reads 380 bytes from offset 760. The decoded elements go
            // straight into LoggerElem, with no merge, footer parsing or pb update.
            try
            {
                bool flag = true;
                byte[] Dati_Daleggere = new byte[76 * HowManyPanel];
                //parametri comunicazione
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele)//solo la prima volta il cluster è 0
                    _myCanale.Cluster = Cluster;

                uint StartAddress = 0;
                int BytesRead = 0;
                // index × 76 is computed in int, so the largest offset, 65535 × 76 = 4980660, does
                // not overflow.
                StartAddress = (uint)(MappaRam.EventLogger + (index * 76));
                BytesRead = LeggiPacketStruct(ref Dati_Daleggere, StartAddress, (uint)(76 * HowManyPanel), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                // True only when at least the full buffer length arrived; only then is LoggerElem
                // written.
                flag &= BytesRead >= Dati_Daleggere.Length;
                if (flag)
                {
                    DecodificaLogger(ref LoggerElem, HowManyPanel, Dati_Daleggere, 0, 0);
                }
                else
                {
                    return false;
                }
                return flag;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Same flow as LeggiNLoggerElement with 180-byte records: index 2 with HowManyPanel 3
        /// reads 540 bytes from offset 360. The read uses LeggiPacketStructIAS with the extra
        /// arguments 0x00 and 4, and DecodificaLoggerIAS fills T_LogElementIAS entries.
        /// </summary>
        public bool LeggiNLoggerElementIAS(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, ushort HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
            byte HornetGateway, ref T_LogElementIAS[] LoggerElem, ushort index)
        {
            try
            {
                bool flag = true;
                byte[] Dati_Daleggere = new byte[180 * HowManyPanel];
                //parametri comunicazione
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele)//solo la prima volta il cluster è 0
                    _myCanale.Cluster = Cluster;

                uint StartAddress = 0;
                int BytesRead = 0;
                StartAddress = (uint)(MappaRam.EventLogger + (index * 180));
                BytesRead = LeggiPacketStructIAS(ref Dati_Daleggere, StartAddress, (uint)(180 * HowManyPanel), 0x00, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                flag &= BytesRead >= Dati_Daleggere.Length;
                if (flag)
                {
                    DecodificaLoggerIAS(ref LoggerElem, HowManyPanel, Dati_Daleggere, 0, 0);
                }
                else
                {
                    return false;
                }
                return flag;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads exactly one 76-byte record at EventLogger + index × 76 (index 3 is offset 228) and
        /// decodes it as a single element into LoggerElem.
        /// </summary>
        public bool LeggiUnLoggerElement(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
            byte HornetGateway, ref T_LogElement[] LoggerElem, ushort index)
        {
            try
            {
                bool flag = true;
                byte[] Dati_Daleggere = new byte[76];
                //parametri comunicazione
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele)//solo la prima volta il cluster è 0
                    _myCanale.Cluster = Cluster;

                uint StartAddress = 0;
                int BytesRead = 0;
                StartAddress = (uint)(MappaRam.EventLogger + (index * 76));
                BytesRead = LeggiPacketStruct(ref Dati_Daleggere, StartAddress, 76, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                flag &= BytesRead >= Dati_Daleggere.Length;
                if (flag)
                {
                    DecodificaLogger(ref LoggerElem, 1, Dati_Daleggere, 0, 0);
                }
                else
                {
                    return false;
                }
                return flag;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Copies the IAS channel settings for this cluster and panel from CanaleNodoIAS into
        /// _myCanale. The readers later set only Panel and Cluster, so the address, port, serial
        /// parameters and firmware version come from here.
        /// </summary>
        public void AssegnaCanaleIAS(int Cluster, int Panel, Tag_RAM_Globale _Ram_Globale)
        {

            // Panel 0 uses the entry at index 1.
            if (Panel == 0)
                Panel = 1;
            //definisco il canale che andrò a usare.
            _myCanale.IPAddress = _Ram_Globale.LanCluster[Cluster].CanaleNodoIAS[Panel].IPAddress;
            _myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[Cluster].CanaleNodoIAS[Panel].SerialeLocale.NumPorta;
            _myCanale.hornetGateway = _Ram_Globale.LanCluster[Cluster].CanaleNodoIAS[Panel].hornetGateway;
            _myCanale.TipoComm = _Ram_Globale.LanCluster[Cluster].CanaleNodoIAS[Panel].TipoComm;

            _myCanale.SerialeLocale.BaudRate = _Ram_Globale.LanCluster[Cluster].CanaleNodoIAS[Panel].SerialeLocale.BaudRate;
            _myCanale.SerialeLocale.DataBits = _Ram_Globale.LanCluster[Cluster].CanaleNodoIAS[Panel].SerialeLocale.DataBits;
            _myCanale.SerialeLocale.HandShake = _Ram_Globale.LanCluster[Cluster].CanaleNodoIAS[Panel].SerialeLocale.HandShake;
            _myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[Cluster].CanaleNodoIAS[Panel].SerialeLocale.NumPorta;
            _myCanale.SerialeLocale.Parity = _Ram_Globale.LanCluster[Cluster].CanaleNodoIAS[Panel].SerialeLocale.Parity;
            _myCanale.SerialeLocale.StopBit = _Ram_Globale.LanCluster[Cluster].CanaleNodoIAS[Panel].SerialeLocale.StopBit;
            _myCanale.FirmwareVer = _Ram_Globale.LanCluster[Cluster].CanaleNodoIAS[Panel].FirmwareVer;
        }

        /// <summary>
        /// Same copy as AssegnaCanaleIAS, but taken from CanaleNodo; Panel 0 again maps to entry 1.
        /// </summary>
        public void AssegnaCanale(int Cluster, int Panel, Tag_RAM_Globale _Ram_Globale)
        {
            if (Panel == 0)
                Panel = 1;
            //definisco il canale che andrò a usare.
            _myCanale.IPAddress = _Ram_Globale.LanCluster[Cluster].CanaleNodo[Panel].IPAddress;
            _myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[Cluster].CanaleNodo[Panel].SerialeLocale.NumPorta;
            _myCanale.hornetGateway = _Ram_Globale.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway;
            _myCanale.TipoComm = _Ram_Globale.LanCluster[Cluster].CanaleNodo[Panel].TipoComm;

            _myCanale.SerialeLocale.BaudRate = _Ram_Globale.LanCluster[Cluster].CanaleNodo[Panel].SerialeLocale.BaudRate;
            _myCanale.SerialeLocale.DataBits = _Ram_Globale.LanCluster[Cluster].CanaleNodo[Panel].SerialeLocale.DataBits;
            _myCanale.SerialeLocale.HandShake = _Ram_Globale.LanCluster[Cluster].CanaleNodo[Panel].SerialeLocale.HandShake;
            _myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[Cluster].CanaleNodo[Panel].SerialeLocale.NumPorta;
            _myCanale.SerialeLocale.Parity = _Ram_Globale.LanCluster[Cluster].CanaleNodo[Panel].SerialeLocale.Parity;
            _myCanale.SerialeLocale.StopBit = _Ram_Globale.LanCluster[Cluster].CanaleNodo[Panel].SerialeLocale.StopBit;
            _myCanale.FirmwareVer = _Ram_Globale.LanCluster[Cluster].CanaleNodo[Panel].FirmwareVer;
        }

        /// <summary>
        /// Reads the firmware signature and passes its four version numbers to CaricaAddress along
        /// with MappaRam by reference. If CaricaAddress refuses them, it changes MODELLO, reads the
        /// signature again and retries, with up to three attempts. A MODELLO change is written into
        /// _RamLocale and remains after the call.
        /// </summary>
        public bool LeggiFirmaRomPRAESIDIA_E_COMPACT(ref Tag_RAM_Globale _RamLocale, byte c, byte indexCanaleNodo, byte Panel, bool hornetGateway, bool ShowMsg)
        {
            bool flag = true;
            bool firmaLetta = LeggiFirmaRom(ref _RamLocale, 0, 255, c, Panel, false, hornetGateway, indexCanaleNodo, 0);
            if (firmaLetta)
            {
                if (!CaricaAddress(_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, c, Panel, ref _RamLocale, false, ref MappaRam))
                {
                    // After the first refusal, "PRAESIDIA" becomes "" and any other model becomes
                    // "PRAESIDIA".
                    if (_RamLocale.LanCluster[c].Nodo[Panel].MODELLO == "PRAESIDIA")
                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "";
                    else
                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA";
                    firmaLetta = LeggiFirmaRom(ref _RamLocale, 0, 255, c, Panel, false, hornetGateway, indexCanaleNodo, 0);
                    if (firmaLetta)
                    {
                        if (!CaricaAddress(_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, c, Panel, ref _RamLocale, false, ref MappaRam))
                        {
                            // After the second refusal, a model that is not "PRAESIDIA" becomes
                            // "PRAESIDIA-MICRO". Starting from "PRAESIDIA", the sequence is "",
                            // then "PRAESIDIA-MICRO"; starting elsewhere, it is "PRAESIDIA", then
                            // the third try keeps it.
                            if (_RamLocale.LanCluster[c].Nodo[Panel].MODELLO != "PRAESIDIA")
                                _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-MICRO";

                            firmaLetta = LeggiFirmaRom(ref _RamLocale, 0, 255, c, Panel, false, hornetGateway, indexCanaleNodo, 0);
                            if (firmaLetta)
                            {
                                if (!CaricaAddress(_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion, _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion, c, Panel, ref _RamLocale, false, ref MappaRam))
                                {
                                    // The third refusal makes the method return false.
                                    flag = false;
                                }
                            }
                            else
                                flag = false;
                        }
                    }
                }
            }
            else
                flag = false;

            return flag;

        }
    }
}
