/*
 * Moves BESS module programs and the compact extinguishing program between the in-memory model
 * _SP_RAM and panel memory, as fixed-layout byte blocks with little-endian 16-bit fields.
 * LeggiBess and LeggiEstinzioneMicro get their bytes in one of two ways: a live LeggiPacketStruct
 * transfer, or, when LongBuffer's length is not 1, a copy out of that cached image. They then
 * decode fields at fixed offsets into LanCluster[Cluster].Nodo[Panel]. ScriviBess does the
 * reverse: it encodes records in the same layout and sends them in one ScriviPacketStruct call.
 * All three set _myCanale.Panel, and optionally _myCanale.Cluster, before any transfer, and on an
 * exception they show its message and return false.
 */
using System;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using static PanelAnchise.AnchiseComm;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Fetches one contiguous block starting at BESS record FromPanel, then decodes records
        /// FromPanel through TotPanel-1 into BessPrg. HowManyPanel 0 decodes one record, 255
        /// decodes through index 49, and any other count decodes that many records. Returns false
        /// on a short read or an exception, otherwise true.
        /// </summary>
        public bool LeggiBess(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 32, Cluster, Panel, _SP_RAM, 0);
                bool RSP = true;
                bool Limita = (HowManyPanel != 0);
                // A count of 0 is turned into 1, so a zero request still decodes the record at
                // FromPanel.
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                // The decoded layout is 20 label bytes, ten 50-byte lines and 38 trailing bytes,
                // so each record takes 558 bytes and 27900 is exactly 50 records. The full size is
                // requested whatever the count, so records past the requested range are fetched
                // but left undecoded.
                byte[] parametri = new byte[27900];
                ASCIIEncoding encod = new ASCIIEncoding();
                int TotPanel = 0;
                // Through a Hornet gateway the channel's panel field takes the gateway node's
                // address; otherwise it is reset to 0. These channel fields are set before any
                // transfer and stay set after the method returns.
                if (DaHornetGateway) 
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else 
                {
                    _myCanale.Panel = 0;
                }


                // Example: FromPanel 3 and HowManyPanel 2 give TotPanel 5, so records 3 and 4 are
                // decoded. With 255 the loop runs from FromPanel up to index 49.
                if (HowManyPanel == 255)
                    TotPanel = 50; //Cuantità di BESS x scheda
                else
                    TotPanel = (byte)(FromPanel + HowManyPanel);
                uint FromByte = 0;
                int MemLetta = 0;
                int myMemRead = 0;
                // Without the flag the channel keeps whatever cluster it already had.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                // The panel address of record FromPanel is the BESS base plus FromPanel times the
                // record size. ScriviBess computes the same address, so a written block lands
                // where this method reads it.
                FromByte = (MappaRam.Bes3Prg + ((uint)FromPanel * AnchiseGeneral.BESSMODULESTRUCT_SIZE));
                // A one-byte LongBuffer selects the live transfer; any other length means a cached
                // memory image is read instead.
                if (this.LongBuffer.Length == 1)
                {
                    // The returned count is compared against the buffer length below. The packet
                    // length and the serial and IP timeouts are passed through from _SP_RAM.
                    MemLetta = LeggiPacketStruct(ref parametri, FromByte, Convert.ToUInt16(parametri.Length),
                                                        _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    // Index 0 of LongBuffer stands for panel address LoopModulePrg, so subtracting
                    // that base turns the BESS address into an index in the image.
                    uint shitf = MappaRam.Bes3Prg - MappaRam.LoopModulePrg;
                    // The copy offset steps by 558 per FromPanel, as in panel memory. The copy
                    // always fills the whole buffer, so MemLetta reports a complete
                    // read.
                    Array.Copy(LongBuffer, shitf + (long)FromPanel * AnchiseGeneral.BESSMODULESTRUCT_SIZE, parametri, 0, parametri.Length);
                    MemLetta = parametri.Length;
                }
                // myMemRead starts at 0 and advances 558 bytes per record, so record k is decoded
                // from offset (k - FromPanel) * 558. Example: with FromPanel 3, record 4 starts at
                // byte 558.
                for (int k = FromPanel; k < TotPanel; k++)
                {
                    // MemLetta does not change inside the loop. A short read therefore returns
                    // false on the first record, before any record is written. An empty range
                    // returns true without reaching this check.
                    if (MemLetta >= parametri.Length)
                    {
                        // The first 20 bytes of each record are its label.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].Label, parametri, myMemRead);
                        myMemRead += 20;
                        for (int s = 0; s < 10; s++)
                        {
                            // Each of the ten lines takes 50 bytes, decoded by riempiCommonLine
                            // with its flag set to true.
                            riempiCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].LinePrg[s], parametri, myMemRead, true);
                            myMemRead += 50;
                        }

                        // Each 16-bit value is stored low byte first: bytes 0x34, 0x12 decode to
                        // 0x1234 = 4660. Group and level pairs sit on 4-byte steps, so bytes +3,
                        // +7, +11, +15, +19, +23 and +27 are not read.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByExt = (ushort)(parametri[myMemRead] + parametri[myMemRead + 1] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByExt = parametri[myMemRead + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByPreExt = (ushort)(parametri[myMemRead + 4] + parametri[myMemRead + 5] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByPreExt = parametri[myMemRead + 6];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByAutoExt = (ushort)(parametri[myMemRead + 8] + parametri[myMemRead + 9] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByAutoExt = parametri[myMemRead + 10];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByManualExt = (ushort)(parametri[myMemRead + 12] + parametri[myMemRead + 13] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByManualExt = parametri[myMemRead + 14];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByManualStop = (ushort)(parametri[myMemRead + 16] + parametri[myMemRead + 17] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByManualStop = parametri[myMemRead + 18];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByExternalStop = (ushort)(parametri[myMemRead + 20] + parametri[myMemRead + 21] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByExternalStop = parametri[myMemRead + 22];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByFault = (ushort)(parametri[myMemRead + 24] + parametri[myMemRead + 25] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByFault = parametri[myMemRead + 26];
                        // Offsets 28 to 37 hold five back-to-back 16-bit values with no gap bytes.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupToExt = (ushort)(parametri[myMemRead + 28] + parametri[myMemRead + 29] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnExt = (ushort)(parametri[myMemRead + 30] + parametri[myMemRead + 31] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnPreExt = (ushort)(parametri[myMemRead + 32] + parametri[myMemRead + 33] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnAutoExt = (ushort)(parametri[myMemRead + 34] + parametri[myMemRead + 35] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnManualExt = (ushort)(parametri[myMemRead + 36] + parametri[myMemRead + 37] * 256);
                        // This moves past the 38 trailing bytes: 20 + 500 + 38 = 558 per record.
                        myMemRead += 38;
                    }
                    else
                    {
                        return false;
                    }
                }
                return RSP;
            }
            catch (Exception w)
            {
                // Records decoded before the exception stay in _SP_RAM.
                MessageBox.Show(w.Message);
                return false;
            }
        }
        /// <summary>
        /// Encodes records FromPanel through TotPanel-1 back to back, in the same 558-byte layout
        /// LeggiBess decodes, then writes them in one transfer to the panel address of record
        /// FromPanel. Count handling matches LeggiBess: 0 becomes 1, and 255 runs through index 49.
        /// The result is true only when ScriviPacketStruct returns more than 0.
        /// </summary>
        public bool ScriviBess(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 32, Cluster, Panel, _SP_RAM, 0);
                bool ris = true;
                bool Limita = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                // The buffer is always 27900 bytes, but only the encoded records are sent.
                byte[] parametri = new byte[27900];
                ASCIIEncoding encod = new ASCIIEncoding();
                int TotPanel = 0;
                // As in the read, the channel's panel field becomes the Hornet address or 0 before
                // the transfer.
                if (DaHornetGateway) 
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else 
                {
                    _myCanale.Panel = 0;
                }
                if (HowManyPanel == 255)
                    TotPanel = 50;//Cuantità di BESS x scheda
                else
                    TotPanel = (byte)(FromPanel + HowManyPanel);
                int myMemRead = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                // myMemRead is both the write cursor and the final byte count. Example: three
                // records leave it at 3 * 558 = 1674, and that is all that is sent.
                for (int k = FromPanel; k < TotPanel; k++)
                {
                    // The label fills the first 20 bytes of the record.
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].Label, ref parametri, myMemRead);
                    myMemRead += 20;
                    for (int s = 0; s < 10; s++)
                    {
                        // The ten lines take 50 bytes each, encoded with the same true flag the
                        // read passes.
                        ScriviCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].LinePrg[s], ref parametri, myMemRead, true);
                        myMemRead += 50;
                    }
                    // Low byte (% 256) comes first, then high byte (/ 256), the inverse of the
                    // decode. Example: 4660 gives 0x34 then 0x12. The gap bytes at +3, +7 ... +27
                    // are never assigned, so they go out as zero.
                    parametri[myMemRead] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByExt % 256);
                    parametri[myMemRead + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByExt / 256);
                    parametri[myMemRead + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByExt;
                    parametri[myMemRead + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByPreExt % 256);
                    parametri[myMemRead + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByPreExt / 256);
                    parametri[myMemRead + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByPreExt;
                    parametri[myMemRead + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByAutoExt % 256);
                    parametri[myMemRead + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByAutoExt / 256);
                    parametri[myMemRead + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByAutoExt;
                    parametri[myMemRead + 12] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByManualExt % 256);
                    parametri[myMemRead + 13] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByManualExt / 256);
                    parametri[myMemRead + 14] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByManualExt;
                    parametri[myMemRead + 16] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByManualStop % 256);
                    parametri[myMemRead + 17] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByManualStop / 256);
                    parametri[myMemRead + 18] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByManualStop;
                    parametri[myMemRead + 20] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByExternalStop % 256);
                    parametri[myMemRead + 21] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByExternalStop / 256);
                    parametri[myMemRead + 22] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByExternalStop;
                    parametri[myMemRead + 24] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByFault % 256);
                    parametri[myMemRead + 25] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupByFault / 256);
                    parametri[myMemRead + 26] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.LevelByFault;
                    parametri[myMemRead + 28] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupToExt % 256);
                    parametri[myMemRead + 29] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.GroupToExt / 256);
                    parametri[myMemRead + 30] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnExt % 256);
                    parametri[myMemRead + 31] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnExt / 256);
                    parametri[myMemRead + 32] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnPreExt % 256);
                    parametri[myMemRead + 33] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnPreExt / 256);
                    parametri[myMemRead + 34] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnAutoExt % 256);
                    parametri[myMemRead + 35] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnAutoExt / 256);
                    parametri[myMemRead + 36] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnManualExt % 256);
                    parametri[myMemRead + 37] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].BessPrg[k].PanelOnly.ActionOnManualExt / 256);
                    // Each record ends 558 bytes after it began, keeping the next record aligned
                    // with LeggiBess's stride.
                    myMemRead += 38;
                }
                uint FromByte = 0;
                // Same address formula as LeggiBess, so the encoded block starts where the read
                // fetches record FromPanel.
                FromByte = MappaRam.Bes3Prg + (Convert.ToUInt32(FromPanel) * AnchiseGeneral.BESSMODULESTRUCT_SIZE);
                // Only the first myMemRead bytes of the buffer are written. A return value of 0 or
                // less makes the whole call report false.
                ris &= ScriviPacketStruct(parametri, FromByte, Convert.ToUInt16(myMemRead)) > 0;
                return ris;
            }
            catch (Exception w)
            {
                // Nothing is sent if the exception happens while encoding, because the transfer
                // comes after the loop.
                MessageBox.Show(w.Message);
                return false;
            }
        }
        /// <summary>
        /// Unlike LeggiBess, this reads a separate 152-byte block for each index k, each from its
        /// own panel address. Every pass decodes into the node's single ExtinguishCompact, so those
        /// fields end up holding the values from the last index read. HowManyPanel 0 becomes 1, and
        /// 255 runs k up to 151.
        /// </summary>
        public bool LeggiEstinzioneMicro(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 32, Cluster, Panel, _SP_RAM, 0);
                bool RSP = true;
                bool Limita = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                // The decode uses 150 of these bytes: 38 + 9 + 1 + 30 + 60 + 10 + 2.
                byte[] parametri = new byte[152];
                ASCIIEncoding encod = new ASCIIEncoding();
                int TotPanel = 0;
                // The channel routing is the same as in LeggiBess: the Hornet address or 0, set
                // before the first transfer.
                if (DaHornetGateway) 
                {
                     _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                } 
                else
                {
                    _myCanale.Panel = 0;
                }

                // With 255 there is one transfer per index until k reaches 151. Otherwise the
                // range is FromPanel to FromPanel + HowManyPanel - 1.
                if (HowManyPanel == 255)
                    TotPanel = 152;
                else
                    TotPanel = (byte)(FromPanel + HowManyPanel);
                uint FromByte = 0;
                int MemLetta = 0;
                int myMemRead = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                for (int k = FromPanel; k < TotPanel; k++)
                {
                    myMemRead = 0;
                    // Each block address is the extinguish base plus k times the module struct
                    // size.
                    FromByte = (MappaRam.ExtinguishPrg + ((uint)k * AnchiseGeneral.EXTINGUISHMODULESTRUCT_SIZE));
                    // The one-byte LongBuffer sentinel picks a live read per pass; otherwise each
                    // block is copied from the cached image.
                    if (this.LongBuffer.Length == 1)
                    {
                        MemLetta = LeggiPacketStruct(ref parametri, FromByte, Convert.ToUInt16(parametri.Length),
                                                        _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // This offset converts the extinguish base into an index in LongBuffer,
                        // measured from LoopModulePrg as in LeggiBess.
                        uint shitf = MappaRam.ExtinguishPrg - MappaRam.LoopModulePrg;
                        // In the cached image, the block offset steps by the same 1052-byte
                        // stride per k.
                        Array.Copy(LongBuffer, shitf + (long)k * AnchiseGeneral.EXTINGUISHMODULESTRUCT_SIZE, parametri, 0, parametri.Length);
                        MemLetta = parametri.Length;
                    }
                    // This is checked on every pass. A short read at a later k returns false after
                    // earlier passes have already overwritten ExtinguishCompact.
                    if (MemLetta >= parametri.Length)
                    {
                        // Bytes 0 to 37 follow the same PanelOnly layout as the last 38 bytes of a
                        // BESS record: little-endian groups, single-byte levels and one gap byte
                        // in each 4-byte step.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExt = (ushort)(parametri[myMemRead] + parametri[myMemRead + 1] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExt = parametri[myMemRead + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByPreExt = (ushort)(parametri[myMemRead + 4] + parametri[myMemRead + 5] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByPreExt = parametri[myMemRead + 6];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByAutoExt = (ushort)(parametri[myMemRead + 8] + parametri[myMemRead + 9] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByAutoExt = parametri[myMemRead + 10];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualExt = (ushort)(parametri[myMemRead + 12] + parametri[myMemRead + 13] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualExt = parametri[myMemRead + 14];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualStop = (ushort)(parametri[myMemRead + 16] + parametri[myMemRead + 17] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualStop = parametri[myMemRead + 18];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExternalStop = (ushort)(parametri[myMemRead + 20] + parametri[myMemRead + 21] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExternalStop = parametri[myMemRead + 22];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByFault = (ushort)(parametri[myMemRead + 24] + parametri[myMemRead + 25] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByFault = parametri[myMemRead + 26];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupToExt = (ushort)(parametri[myMemRead + 28] + parametri[myMemRead + 29] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnExt = (ushort)(parametri[myMemRead + 30] + parametri[myMemRead + 31] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnPreExt = (ushort)(parametri[myMemRead + 32] + parametri[myMemRead + 33] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt = (ushort)(parametri[myMemRead + 34] + parametri[myMemRead + 35] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnManualExt = (ushort)(parametri[myMemRead + 36] + parametri[myMemRead + 37] * 256);
                        // myMemRead restarts at 0 for each pass, so every block is decoded from
                        // its start.
                        myMemRead += 38;
                        // Bytes 38 to 46 hold the nine zone mask bytes, copied raw.
                        for (int y = 0; y < 9; y++)
                        {

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZonaToExtMicro.ZonaMask[y] = parametri[myMemRead];
                            myMemRead++;
                        }
                        // Byte 47 is the zone count; bytes 48 to 77 are skipped without being
                        // read.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZonaToExtMicro.Number = parametri[myMemRead];
                        myMemRead++;
                        myMemRead += 30;//libero
                        // Bytes 78 to 137 hold 20 three-byte entries, each block, point and
                        // function in that order.
                        for (int y = 0; y < 20; y++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[y].Block = parametri[myMemRead];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[y].Point = parametri[myMemRead + 1];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[y].Function = parametri[myMemRead + 2];
                            myMemRead += 3;
                        }
                        // Bytes 138 to 147 hold five 16-bit times, low byte first.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime = (ushort)(parametri[myMemRead] + parametri[myMemRead + 1] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime = (ushort)(parametri[myMemRead + 2] + parametri[myMemRead + 3] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ValveTime = (ushort)(parametri[myMemRead + 4] + parametri[myMemRead + 5] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime = (ushort)(parametri[myMemRead + 6] + parametri[myMemRead + 7] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime = (ushort)(parametri[myMemRead + 8] + parametri[myMemRead + 9] * 256);
                        myMemRead += 10;
                        // Only bit 0 of byte 148 is kept; the other bits are dropped. Example:
                        // 0x05 gives UseConfirm 1, and 0x04 gives 0.
                        byte V0 = 0;
                        if (AnchiseFunction.IsBitSet(parametri[myMemRead], 0)) V0 = AnchiseFunction.SetBit(V0, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.Flag.UseConfirm = V0;
                        // Byte 149 is copied as is; bytes 150 and 151 of the buffer are not
                        // decoded.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.MissingConfirmationTests = parametri[myMemRead + 1];
                    }
                    else
                    {
                        return false;
                    }
                }
                return RSP;
            }
            catch (Exception w)
            {
                // Blocks decoded on earlier passes stay in _SP_RAM after the message is shown.
                MessageBox.Show(w.Message);
                return false;
            }
        }

    }
}
