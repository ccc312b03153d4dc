/*
 * Moves a panel node's settings between the shared RAM image `_SP_RAM` and the device. The
 * settings are an IAS byte table, the holiday table, the five event acceptance filters for the
 * node itself or for one of its repeaters, and the daylight-saving items. Each read and write pair
 * uses one fixed-size buffer and one layout, so a read and its matching write see the same bytes.
 * Every method first sets `_myCanale.Panel`, to the node's Hornet gateway address or 0, and
 * optionally `_myCanale.Cluster`. It then transfers a block at a `MappaRam` address and converts
 * between that block and the node's fields. Reads take the block from the link when `LongBuffer`
 * has length 1, and otherwise copy it from `LongBuffer`, a memory image that starts at
 * `MappaRam.LoopModulePrg`. Any exception is shown in a message box and turned into a false
 * result.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;


namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region Publiche

        /// <summary>
        /// Reads the 48-byte block at `MappaRam.BMSPrg` and copies entries `FromPanel` up to
        /// `ToPanel` - 1 into the node's `BmsPrgIAS`, index for index. Buffer byte i lands in
        /// `BmsPrgIAS[i]`. It returns false when the block comes back shorter than 48 bytes or
        /// anything throws.
        /// </summary>
        public bool LeggiMODBUSADD_IAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                                       byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
                                       byte HornetGateway)
        {
            try
            {
                bool IS_OK = true;
                bool GET_ONE = (HowManyPanel != 0);
                // A `HowManyPanel` of 0 is treated as one entry, so a call with 0 still moves
                // entry `FromPanel`. The value 255 is handled below as "to the end of the table".
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
                byte[] Buffer = new byte[48];
                ASCIIEncoding enc = new ASCIIEncoding();
                byte ToPanel = 0;

                // The channel's `Panel` is set before any transfer: to the node's Hornet gateway
                // address when routing through the gateway, otherwise to 0. The value stays on
                // `_myCanale` after this call returns.
                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;

                // 255 means up to the end of the 48-entry table, starting from `FromPanel`.
                // Otherwise the end is `FromPanel` + `HowManyPanel` cast to byte. For example, 10
                // and 5 give `ToPanel` 15, which copies entries 10 to 14. A sum past 255 wraps:
                // 250 + 10 gives 4, and the loop then does not run at all.
                if (HowManyPanel == 255)
                    ToPanel = 48;
                else
                    ToPanel =
                        (byte)(FromPanel +
                               (HowManyPanel));


                UInt32 StartAddress = 0;
                int RD_BLen = 0;
                int RD = 0;
                // The cluster is switched only on request; otherwise the transfer uses whatever
                // cluster `_myCanale` already holds from earlier calls.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                StartAddress = MappaRam.BMSPrg;
                // A `LongBuffer` of length 1 means there is no memory image, so the block is
                // fetched over the link. In that case `RD_BLen` is whatever count the read call
                // reports.
                if (LongBuffer.Length == 1)
                    RD_BLen = LeggiPacketStructIAS(ref Buffer, StartAddress, Convert.ToUInt32(Buffer.Length), 0, 4,
                    _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                else
                {
                    // `LongBuffer` starts at device address `LoopModulePrg`, so `BMSPrg` minus
                    // that address is the index of this block inside the image. If the image is
                    // shorter than that index plus 48, `Array.Copy` throws and the catch returns
                    // false.
                    uint Offset = (MappaRam.BMSPrg - MappaRam.LoopModulePrg);
                    Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                    RD_BLen = Buffer.Length;
                }

                #region "Conversione Buffer LOCALE in Struttura VARIABILE DEL XGLOBAL"
                for (int i = FromPanel; i < ToPanel; i++)
                {
                    // `RD_BLen` does not change inside the loop. A short read therefore fails on
                    // the first pass, before any entry is copied. An empty range (`ToPanel` <=
                    // `FromPanel`) skips the check and returns true.
                    if (RD_BLen >= Buffer.Length)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].BmsPrgIAS[i] = Buffer[i];
                    }
                    else
                    {
                        return false;
                    }
                }

                #endregion

                return IS_OK;
            }
            catch (Exception oEx)
            {
                // Failures such as an index past the end of a node array, or a cached image too
                // short for the copy, surface here as a message box and a false result.
                System.Windows.Forms.MessageBox.Show(oEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Fills a fresh 48-byte buffer from the node's `BmsPrgIAS` entries in the chosen range and
        /// writes the whole buffer at `MappaRam.BMSPrg`. The result is true only when the write
        /// call returns a positive count.
        /// </summary>
        public bool ScriviMODBUSADD_IAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                                        byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
                                        byte HornetGateway)
        {
            try
            {

                bool IS_OK = true;
                bool GET_ONE = (HowManyPanel != 0);
                ASCIIEncoding enc = new ASCIIEncoding();
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);


                byte[] Buffer = new byte[48];
                ASCIIEncoding enc1 = new ASCIIEncoding();
                byte ToPanel = 0;

                // The channel is routed the same way as in the read, so a write reaches the same
                // panel that the matching read used.
                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;

                if (HowManyPanel == 255)
                    ToPanel = 48;
                else
                    ToPanel =
                        (byte)(FromPanel +
                               (HowManyPanel));


                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                UInt32 StartAddress = 0;
                int SD_BLen = 0;
                int SD = 0;

                //Conversione Struttura Variabile dell XGLOBAL in Buffer LOCALE
                for (int i = FromPanel; i < ToPanel; i++)
                {
                    Buffer[i] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].BmsPrgIAS[i];
                }

                // Entries outside `FromPanel` to `ToPanel` - 1 stay zero in the new buffer, yet
                // all 48 bytes are sent. Passing `FromPanel` 0 and `HowManyPanel` 255 sends every
                // stored entry.
                StartAddress = MappaRam.BMSPrg;
                IS_OK &= (ScriviPacketStructIAS(Buffer, StartAddress, Buffer.Length, 0, 4,
                                   _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0);

                return IS_OK;

            }
            catch (Exception oEx)
            {
                System.Windows.Forms.MessageBox.Show(oEx.Message);
                return false;
            }

        }
        /// <summary>
        /// Reads the whole 375-byte holiday table at `MappaRam.FestivePrg` and decodes records
        /// `FromPanel` to `ToPanel` - 1 into the node's `Festivita` array. Each record is a 20-byte
        /// label followed by five bytes: day, month, year, weekday mask and endurance.
        /// </summary>
        public bool LeggiFestivita(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                                   byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
                                   byte HornetGateway)
        {
            try
            {
                // `AssegnaLabel` is called before any transfer: with 0 in the reads and 1 in the
                // writes, and with 23 for the holiday table and 43 for the event filters.
                AssegnaLabel(0, 23, Cluster, Panel, _SP_RAM, 0);

                bool IS_OK = true;
                bool GET_ONE = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
                byte[] Buffer = new byte[375];
                ASCIIEncoding enc = new ASCIIEncoding();
                byte ToPanel = 0;

                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;

                // 255 stops at record 15; 15 records of 20 + 5 bytes account for the 375-byte
                // buffer.
                if (HowManyPanel == 255)
                    ToPanel = 15;
                else
                    ToPanel =
                        (byte)(FromPanel +
                               (HowManyPanel));


                UInt32 StartAddress = 0;
                int RD_BLen = 0;
                int RD = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                StartAddress = MappaRam.FestivePrg;
                if (LongBuffer.Length == 1)
                    RD_BLen = LeggiPacketStruct(ref Buffer, StartAddress, Convert.ToUInt32(Buffer.Length),
                    _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                else
                {
                    // As in the IAS read, the holiday block sits at `FestivePrg` - `LoopModulePrg`
                    // inside the cached image, and a copy is taken as a full-length read.
                    uint Offset = (MappaRam.FestivePrg - MappaRam.LoopModulePrg);
                    Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                    RD_BLen = Buffer.Length;
                }

                #region "Conversione Buffer LOCALE in Struttura VARIABILE DEL XGLOBAL"

                // The buffer holds the table from its first record, so decoding starts at record
                // `FromPanel`'s byte offset. With 25-byte records, `FromPanel` 3 starts at byte
                // 75, and each pass then moves 20 + 5 bytes on to the next record.
                int BufTxt = FromPanel * AnchiseGeneral.FESTIVITASTRUCT_SIZE;
                for (int i = FromPanel; i < ToPanel; i++)
                {
                    if (RD_BLen >= Buffer.Length)
                    {
                        // The label comes from the first 20 bytes of the record. After `BufTxt`
                        // moves past it, offsets 0, 1 and 2 give `Day`, `Month` and `Year`, offset
                        // 3 the weekday mask and offset 4 `Endurance`.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].Label, Buffer, BufTxt); BufTxt += 20;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].Day = Buffer[BufTxt];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].Month = Buffer[BufTxt + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].Year = Buffer[BufTxt + 2];
                        // Each weekday field keeps only its own bit of the mask, at that bit's
                        // position, rather than a 0/1 flag. Domenica is bit 0 and Sabato bit 6. A
                        // mask of 0x05 gives Domenica 1, Martedi 4 and every other day 0.
                        Byte Tmp = 0; if (AnchiseFunction.IsBitSet(Buffer[BufTxt + 3], 0)) Tmp = AnchiseFunction.SetBit(Tmp, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Domenica = Tmp;
                        Tmp = 0; if (AnchiseFunction.IsBitSet(Buffer[BufTxt + 3], 1)) Tmp = AnchiseFunction.SetBit(Tmp, 1, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Lunedi = Tmp;
                        Tmp = 0; if (AnchiseFunction.IsBitSet(Buffer[BufTxt + 3], 2)) Tmp = AnchiseFunction.SetBit(Tmp, 2, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Martedi = Tmp;
                        Tmp = 0; if (AnchiseFunction.IsBitSet(Buffer[BufTxt + 3], 3)) Tmp = AnchiseFunction.SetBit(Tmp, 3, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Mercoledi = Tmp;
                        Tmp = 0; if (AnchiseFunction.IsBitSet(Buffer[BufTxt + 3], 4)) Tmp = AnchiseFunction.SetBit(Tmp, 4, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Giovedi = Tmp;
                        Tmp = 0; if (AnchiseFunction.IsBitSet(Buffer[BufTxt + 3], 5)) Tmp = AnchiseFunction.SetBit(Tmp, 5, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Venerdi = Tmp;
                        Tmp = 0; if (AnchiseFunction.IsBitSet(Buffer[BufTxt + 3], 6)) Tmp = AnchiseFunction.SetBit(Tmp, 6, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Sabato = Tmp;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].Endurance = Buffer[BufTxt + 4];
                        BufTxt += 5;
                    }
                    else
                    {
                        return false;
                    }
                }

                #endregion

                return IS_OK;
            }
            catch (Exception oEx)
            {
                System.Windows.Forms.MessageBox.Show(oEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes the chosen records of the 375-byte holiday table back in the same 25-byte record layout used by the
        /// read.
        /// </summary>
        public bool ScriviFestivita(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                                    byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
                                    byte HornetGateway)
        {
            try
            {

                AssegnaLabel(1, 23, Cluster, Panel, _SP_RAM, 0);

                bool IS_OK = true;
                bool GET_ONE = (HowManyPanel != 0);
                ASCIIEncoding enc = new ASCIIEncoding();
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);


                byte[] Buffer = new byte[375];
                ASCIIEncoding enc1 = new ASCIIEncoding();
                byte ToPanel = 0;

                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;

                if (HowManyPanel == 255)
                    ToPanel = 15;
                else
                    ToPanel =
                        (byte)(FromPanel +
                               (HowManyPanel));


                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                UInt32 StartAddress = 0;
                int SD_BLen = 0;
                int SD = 0;

                //Conversione Struttura Variabile dell XGLOBAL in Buffer LOCALE
                int BufTxt = 0;
                // Records are packed from the start of the buffer, not at their place in the
                // table. For example, `FromPanel` 2 with `HowManyPanel` 3 puts records 2, 3 and 4
                // into bytes 0 to 74.
                for (int i = FromPanel; i < ToPanel; i++)
                {
                    // The label fills the first 20 bytes of the record; the five data bytes follow
                    // it, matching the order the read decodes.
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].Label, ref Buffer, BufTxt);
                    BufTxt += 20;
                    Buffer[BufTxt] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].Day;
                    Buffer[BufTxt + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].Month;
                    Buffer[BufTxt + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].Year;
                    // The mask byte starts at zero in the new buffer, and each day sets the mask
                    // bit only when its own field has that same bit set. Martedi must therefore
                    // hold 4, as the read stores it; a Martedi of 1 leaves bit 2 clear.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Domenica, 0)) Buffer[BufTxt + 3] = AnchiseFunction.SetBit(Buffer[BufTxt + 3], 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Lunedi, 1)) Buffer[BufTxt + 3] = AnchiseFunction.SetBit(Buffer[BufTxt + 3], 1, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Martedi, 2)) Buffer[BufTxt + 3] = AnchiseFunction.SetBit(Buffer[BufTxt + 3], 2, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Mercoledi, 3)) Buffer[BufTxt + 3] = AnchiseFunction.SetBit(Buffer[BufTxt + 3], 3, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Giovedi, 4)) Buffer[BufTxt + 3] = AnchiseFunction.SetBit(Buffer[BufTxt + 3], 4, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Venerdi, 5)) Buffer[BufTxt + 3] = AnchiseFunction.SetBit(Buffer[BufTxt + 3], 5, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].DayOfWeek.Sabato, 6)) Buffer[BufTxt + 3] = AnchiseFunction.SetBit(Buffer[BufTxt + 3], 6, true);
                    Buffer[BufTxt + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Festivita[i].Endurance;
                    BufTxt += 5;
                }
                // The target address is moved forward by the same number of records that the
                // buffer was packed from zero, and the length covers only the packed records. In
                // the example above, 3 records are written starting at `FestivePrg` + 2 ×
                // `FESTIVITASTRUCT_SIZE`.
                StartAddress = MappaRam.FestivePrg + (uint)(FromPanel * AnchiseGeneral.FESTIVITASTRUCT_SIZE);
                SD = ScriviPacketStruct(Buffer, StartAddress, (ToPanel - FromPanel) * AnchiseGeneral.FESTIVITASTRUCT_SIZE);

                // Only a positive count from the write call counts as success.
                IS_OK &= (SD > 0);

                return IS_OK;

            }
            catch (Exception oEx)
            {
                System.Windows.Forms.MessageBox.Show(oEx.Message);
                return false;
            }

        }
        /// <summary>
        /// Reads the node's five event acceptance filters as one 830-byte block at
        /// `MappaRam.FilterAcceptEvent`. Each filter holds 125 zone, 32 event, 3 cluster and 6
        /// panel mask bytes, 166 bytes in all, and 5 × 166 = 830.
        /// </summary>
        public bool LeggiFiltroEventi(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                                      byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
                                      byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 43, Cluster, Panel, _SP_RAM, 0);

                bool IS_OK = true;
                bool GET_ONE = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
                byte[] Buffer = new byte[830];
                ASCIIEncoding enc = new ASCIIEncoding();

                int ToPanel = 0;

                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;

                // Here 255 gives 830 passes. Otherwise the pass count is the byte-cast `FromPanel`
                // + `HowManyPanel`, because the loop below starts at 0 rather than at `FromPanel`.
                if (HowManyPanel == 255)
                    ToPanel = 830;
                else
                    ToPanel =
                        (byte)(FromPanel +
                               (HowManyPanel));


                UInt32 StartAddress = 0;
                int RD_BLen = 0;
                int RD = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                // Every pass reads or copies the whole block again and refills all five filters,
                // so the node ends up holding the data of the last pass. A short block on any pass
                // returns false at once, and values written by earlier passes stay in place.
                for (var i = 0; i < ToPanel; i++)
                {
                    StartAddress = MappaRam.FilterAcceptEvent;
                    if (LongBuffer.Length == 1)
                        RD_BLen = LeggiPacketStruct(ref Buffer, StartAddress, 830,
                            _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    else
                    {
                        // The filter block sits at `FilterAcceptEvent` - `LoopModulePrg` inside
                        // the cached image; a copy is taken as a full 830-byte read.
                        uint Offset = (MappaRam.FilterAcceptEvent - MappaRam.LoopModulePrg);
                        Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                        RD_BLen = Buffer.Length;
                    }

                    #region "Conversione Buffer LOCALE in Struttura VARIABILE DEL XGLOBAL"

                    int BufCont = 0;

                    // `BufCont` walks the buffer in filter order. Filter j's zone mask starts at j
                    // × 166, its event mask at j × 166 + 125, its cluster mask at + 157 and its
                    // panel mask at + 160. Filter 2's event mask, for example, begins at byte 457.
                    if (RD_BLen >= Buffer.Length)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            for (int k = 0; k < 125; k++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[j].MskZone[k] = Buffer[BufCont];
                                BufCont++;
                            }
                            for (int k = 0; k < 32; k++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[j].MskEvent[k] = Buffer[BufCont];
                                BufCont++;
                            }
                            for (int k = 0; k < 3; k++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[j].MskCluster[k] = Buffer[BufCont];
                                BufCont++;
                            }
                            for (int k = 0; k < 6; k++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[j].MskPanel[k] = Buffer[BufCont];
                                BufCont++;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                #endregion
                }
                return IS_OK;
            }
            catch (Exception oEx)
            {
                System.Windows.Forms.MessageBox.Show(oEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes the five acceptance filters as one 830-byte block. The same field order
        /// is used as in the read.
        /// </summary>
        public bool ScriviFiltroEventi(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                                       byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
                                       byte HornetGateway)
        {
            try
            {

                AssegnaLabel(1, 43, Cluster, Panel, _SP_RAM, 0);

                bool IS_OK = true;
                bool GET_ONE = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
                byte[] Buffer = new byte[830];
                ASCIIEncoding enc = new ASCIIEncoding();

                int ToPanel = 0;

                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;

                if (HowManyPanel == 255)
                    ToPanel = 830;
                else
                    ToPanel =
                        (byte)(FromPanel +
                               (HowManyPanel));


                UInt32 StartAddress = 0;
                int SD_BLen = 0;
                int SD = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                //Conversione Struttura Variabile dell XGLOBAL in Buffer LOCALE
                for (int i = FromPanel; i < ToPanel; i++)
                {
                    // The loop body runs at most once, because a positive write count breaks out
                    // and a failed write returns false. Whatever the range, at most one 830-byte
                    // write is made. When `FromPanel` >= `ToPanel`, nothing is written and true is
                    // returned.
                    int BufCont = 0;
                    for (int j = 0; j < 5; j++)
                    {
                        for (int k = 0; k < 125; k++)
                        {
                            Buffer[BufCont] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[j].MskZone[k];
                            BufCont++;
                        }
                        for (int k = 0; k < 32; k++)
                        {
                            Buffer[BufCont] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[j].MskEvent[k];
                            BufCont++;
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            Buffer[BufCont] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[j].MskCluster[k];
                            BufCont++;
                        }
                        for (int k = 0; k < 6; k++)
                        {
                            Buffer[BufCont] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[j].MskPanel[k];
                            BufCont++;
                        }
                    }
                    BufCont = 0;
                    // The block holds all five filters and is written once at FilterAcceptEvent.
                    StartAddress = MappaRam.FilterAcceptEvent;
                    SD = ScriviPacketStruct(Buffer, StartAddress, Buffer.Length);
                    // A failed send returns false.
                    if (SD > 0)
                    {
                        break;
                    }
                    else
                    {
                        return false;
                    }
                }

                return IS_OK;
            }
            catch (Exception oEx)
            {
                System.Windows.Forms.MessageBox.Show(oEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the same 830-byte, five-filter layout but stores it in `Repeater[FromPanel]` of
        /// the node. It always reads over the link and never from `LongBuffer`.
        /// </summary>
        public bool LeggiFiltroEventiRepeater(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                                              byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
                                              byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 43, Cluster, Panel, _SP_RAM, 0);

                bool IS_OK = true;
                bool GET_ONE = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
                byte[] Buffer = new byte[830];
                ASCIIEncoding enc = new ASCIIEncoding();

                int ToPanel = 0;

                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;

                if (HowManyPanel == 255)
                    ToPanel = 5;
                else
                    ToPanel =
                        (byte)(FromPanel +
                               (HowManyPanel));


                UInt32 StartAddress = 0;
                int RD_BLen = 0;
                int RD = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;


                StartAddress = MappaRam.FilterAcceptEvent;
                // `FromPanel` both selects the repeater slot above and is passed to the read call
                // together with 0, where the other reads pass the packet length. The range
                // computed earlier does not shape this transfer.
                RD_BLen = LeggiPacketStruct(ref Buffer, StartAddress, 830,
                    0, FromPanel, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                #region "Conversione Buffer LOCALE in Struttura VARIABILE DEL XGLOBAL"

                int BufCont = 0;

                // A short read returns false before any field is touched, so the repeater's
                // filters are either all replaced or left as they were.
                if (RD_BLen >= Buffer.Length)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        for (int k = 0; k < 125; k++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].FilterAcceptEvent[j].MskZone[k] = Buffer[BufCont];
                            BufCont++;
                        }
                        for (int k = 0; k < 32; k++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].FilterAcceptEvent[j].MskEvent[k] = Buffer[BufCont];
                            BufCont++;
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].FilterAcceptEvent[j].MskCluster[k] = Buffer[BufCont];
                            BufCont++;
                        }
                        for (int k = 0; k < 6; k++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].FilterAcceptEvent[j].MskPanel[k] = Buffer[BufCont];
                            BufCont++;
                        }
                    }
                }
                else
                {
                    return false;
                }
                #endregion
                return IS_OK;
            }
            catch (Exception oEx)
            {
                System.Windows.Forms.MessageBox.Show(oEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Packs `Repeater[FromPanel]`'s five filters in the read's order and writes the 830 bytes
        /// at `MappaRam.FilterAcceptEvent`, passing 0 and `FromPanel` to the write call as the
        /// matching read does. Only a positive count returns true.
        /// </summary>
        public bool ScriviFiltroEventiRepeater(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                                               byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
                                               byte HornetGateway)
        {
            try
            {

                AssegnaLabel(1, 43, Cluster, Panel, _SP_RAM, 0);

                bool IS_OK = true;
                bool GET_ONE = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
                byte[] Buffer = new byte[830];
                ASCIIEncoding enc = new ASCIIEncoding();

                int ToPanel = 0;

                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                    _myCanale.Panel = 0;

                if (HowManyPanel == 255)
                    ToPanel = 5;
                else
                    ToPanel =
                        (byte)(FromPanel +
                               (HowManyPanel));


                UInt32 StartAddress = 0;
                int SD_BLen = 0;
                int SD = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                //Conversione Struttura Variabile dell XGLOBAL in Buffer LOCALE
                int BufCont = 0;
                // The packing matches the read byte for byte, so filter j's masks land at j × 166
                // + 0, + 125, + 157 and + 160.
                for (int j = 0; j < 5; j++)
                {
                    for (int k = 0; k < 125; k++)
                    {
                        Buffer[BufCont] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].FilterAcceptEvent[j].MskZone[k];
                        BufCont++;
                    }
                    for (int k = 0; k < 32; k++)
                    {
                        Buffer[BufCont] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].FilterAcceptEvent[j].MskEvent[k];
                        BufCont++;
                    }
                    for (int k = 0; k < 3; k++)
                    {
                        Buffer[BufCont] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].FilterAcceptEvent[j].MskCluster[k];
                        BufCont++;
                    }
                    for (int k = 0; k < 6; k++)
                    {
                        Buffer[BufCont] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[FromPanel].FilterAcceptEvent[j].MskPanel[k];
                        BufCont++;
                    }
                }
                BufCont = 0;
                int i = 0;
                StartAddress = MappaRam.FilterAcceptEvent + (uint)i;
                SD = ScriviPacketStruct(Buffer, StartAddress, Buffer.Length,
                    0, FromPanel);
                if (SD > 0)
                {
                }
                else
                {
                    return false;
                }

                return IS_OK;
            }
            catch (Exception oEx)
            {
                System.Windows.Forms.MessageBox.Show(oEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads ten 8-byte daylight-saving items (80 bytes) at `MappaRam.DaylightSavingItem` into
        /// the node. It then reads 4 bytes at `MappaRam.FaultDatePrg` into `FaultDataPrg`.
        /// </summary>
        public bool LeggiDaylightSaving(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                                   byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
                                   byte HornetGateway)
        {
            try
            {
                bool IS_OK = true;
                bool GET_ONE = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
                byte[] Buffer = new byte[80];
                ASCIIEncoding enc = new ASCIIEncoding();
                int ToPanel = 0;

                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                {
                    _myCanale.Panel = 0;
                    // Without the gateway, `FromPanel` is reset to 0, so in that case the computed
                    // range always begins at 0.
                    FromPanel = 0;
                }
                if (HowManyPanel == 255)
                    ToPanel = 10;
                else
                    ToPanel =
                        (byte)(FromPanel +
                               (HowManyPanel));


                UInt32 StartAddress = 0;
                int RD_BLen = 0;
                int RD = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                StartAddress = MappaRam.DaylightSavingItem;
                if (LongBuffer.Length == 1)
                    RD_BLen = LeggiPacketStruct(ref Buffer, StartAddress, Convert.ToUInt32(Buffer.Length),
                    _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                else
                {
                    uint Offset = (MappaRam.DaylightSavingItem - MappaRam.LoopModulePrg);
                    Array.Copy(LongBuffer, Offset, Buffer, 0, Buffer.Length);
                    RD_BLen = Buffer.Length;
                }

                #region "Conversione Buffer LOCALE in Struttura VARIABILE DEL XGLOBAL"

                int BufTxt = 0;
                if (RD_BLen >= Buffer.Length)
                {
                    // Each pass decodes two items, 2i and 2i + 1, at buffer offsets 16i and 16i +
                    // 8, so five passes cover all ten items. In an item, bytes 0 to 3 form
                    // `DateTime` low byte first and bytes 4 and 5 form `Offset` low byte first;
                    // bytes 6 and 7 are not read. For i = 1, item 2 uses bytes 16 to 21 and item 3
                    // bytes 24 to 29.
                    for (int i = 0; i < 5; i++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[i * 2].DateTime = (UInt32)Buffer[3 + i * 2 * 8] << 24 | (UInt32)Buffer[2 + i * 2 * 8] << 16 | (UInt32)Buffer[1 + i * 2 * 8] << 8 | Buffer[0 + i * 2 * 8];
                        // The int sum is narrowed to `Int16`, which makes `Offset` signed. In the
                        // default unchecked context, bytes 0x10 and 0xFF give 16 + 65280 = 65296,
                        // which becomes -240.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[i * 2].Offset = (Int16)(Buffer[4 + i * 2 * 8] + Buffer[5 + i * 2 * 8] * 256);

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[i * 2 + 1].DateTime = (UInt32)Buffer[3 + (i * 2 + 1) * 8] << 24 | (UInt32)Buffer[2 + (i * 2 + 1) * 8] << 16 | (UInt32)Buffer[1 + (i * 2 + 1) * 8] << 8 | Buffer[0 + (i * 2 + 1) * 8];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[i * 2 + 1].Offset = (Int16)(Buffer[4 + (i * 2 + 1) * 8] + Buffer[5 + (i * 2 + 1) * 8] * 256);

                        Int16 output1 = (Int16)(Buffer[4] + Buffer[5] * 256);




                        BufTxt += 8;
                    }
                    // This second read happens only after the items have been decoded. It always
                    // goes over the link, even when `LongBuffer` supplied the first block. Its
                    // length is not checked before `FaultDataPrg` is assembled low byte first from
                    // the four bytes.
                    StartAddress = MappaRam.FaultDatePrg;
                    Buffer = new byte[4];
                    RD_BLen = LeggiPacketStruct(ref Buffer, StartAddress, Convert.ToUInt32(Buffer.Length),
                    _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].FaultDataPrg = (UInt32)Buffer[3] << 24 | (UInt32)Buffer[2] << 16 | (UInt32)Buffer[1] << 8 | Buffer[0];

                }
                else
                {
                    return false;
                }

                #endregion

                return IS_OK;
            }
            catch (Exception oEx)
            {
                System.Windows.Forms.MessageBox.Show(oEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Builds the 80-byte block from all ten daylight-saving items of the node and writes it at
        /// `DaylightSavingItem`. Only if that write succeeds is `FaultDataPrg` written as 4 bytes
        /// at `FaultDatePrg`. The result is true only when every write attempted returns a positive
        /// count.
        /// </summary>
        public bool ScriviDaylightSaving(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
                                    byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway,
                                    byte HornetGateway)
        {
            try
            {
                bool IS_OK = true;
                bool GET_ONE = (HowManyPanel != 0);
                ASCIIEncoding enc = new ASCIIEncoding();
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);


                byte[] Buffer = new byte[80];
                ASCIIEncoding enc1 = new ASCIIEncoding();
                byte ToPanel = 0;

                if (DaHornetGateway)
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }
                if (HowManyPanel == 255)
                    ToPanel = 10;
                else
                    ToPanel =
                        (byte)(FromPanel +
                               (HowManyPanel));


                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                UInt32 StartAddress = 0;
                int SD_BLen = 0;
                int SD = 0;

                //Conversione Struttura Variabile dell XGLOBAL in Buffer LOCALE
                int BufTxt = 0;
                // The layout is the read's: item 2i at byte 16i and item 2i + 1 at 16i + 8. Bytes
                // 6 and 7 of each item stay zero because nothing is written there.
                for (int i = 0; i < 5; i++)
                {
                    Byte[] b = new byte[4];
                    // The four bytes that `AddressUiToByte` puts in `b` are stored in reverse
                    // order, `b[3]` first. The read treats byte 0 as least significant, so the two
                    // agree when `b[0]` holds the most significant byte.
                    AnchiseFunction.AddressUiToByte(ref b, _SP_RAM.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[i * 2].DateTime);
                    Int32 count = 0;
                    for (Int32 p = 3; p >= 0; p--)
                    {
                        Buffer[BufTxt + count] = b[p];
                        count += 1;
                    }
                    // `BitConverter` returns the `Int16` in the host's byte order, which is low
                    // byte first on little-endian hosts. That matches how the read rebuilds
                    // `Offset` from bytes 4 and 5: -240 becomes 0x10, 0xFF.
                    byte[] littleEndianBytes = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[i * 2].Offset);
                    Buffer[BufTxt + 4] = littleEndianBytes[0];
                    Buffer[BufTxt + 5] = littleEndianBytes[1];

                    BufTxt += 8;

                    b = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref b, _SP_RAM.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[i * 2 + 1].DateTime);

                    count = 0;
                    for (Int32 p = 3; p >= 0; p--)
                    {
                        Buffer[BufTxt + count] = b[p];
                        count += 1;
                    }
                    littleEndianBytes = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DaylightSavingItem[i * 2 + 1].Offset);
                    Buffer[BufTxt + 4] = littleEndianBytes[0];
                    Buffer[BufTxt + 5] = littleEndianBytes[1];

                    BufTxt += 8;
                }
                StartAddress = MappaRam.DaylightSavingItem;
                SD = ScriviPacketStruct(Buffer, StartAddress, Buffer.Length);

                IS_OK &= (SD > 0);

                // The order matters: when the item write fails, false is returned and
                // `FaultDataPrg` is not sent. When only the second write fails, the items are
                // already on the device, yet the call still returns false.
                if (IS_OK)
                {
                    byte[] dd = new byte[4];
                    StartAddress = MappaRam.FaultDatePrg;
                    Buffer = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref dd, _SP_RAM.LanCluster[Cluster].Nodo[Panel].FaultDataPrg);
                    Int32 count = 0;
                    // `FaultDataPrg` gets the same reversed copy of `AddressUiToByte`'s bytes as
                    // `DateTime`, matching the low-byte-first assembly in the read.
                    for (Int32 p = 3; p >= 0; p--)
                    {
                        Buffer[count] = dd[p];
                        count += 1;
                    }

                    SD = ScriviPacketStruct(Buffer, StartAddress, Buffer.Length);

                    IS_OK &= (SD > 0);
                }
                return IS_OK;

            }
            catch (Exception oEx)
            {
                System.Windows.Forms.MessageBox.Show(oEx.Message);
                return false;
            }

        }
        #endregion
    }
}
