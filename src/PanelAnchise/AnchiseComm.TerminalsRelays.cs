/*
 * Converts terminal and relay programming between the in-memory model of the global RAM and the
 * byte layout of a panel's memory map. ScriviTerminalsPrg packs every terminal from FromPanel up
 * to terminal 70 into back-to-back 120-byte records and sends them with one packet write.
 * LeggiRelePrg takes a 60-byte relay block, either from a packet read or from the cached
 * LongBuffer image, and decodes it into the node's relay settings. Both methods first aim the
 * shared _myCanale at the node's Hornet address or at panel 0, and can switch its cluster; that
 * state stays on the channel after they return. The relay block reuses the 20-byte label and
 * 24-byte common-line encoding that opens each terminal record.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Net.Sockets;
using System.Data;
using System.Timers;


using NLog;
using System.Threading;
using static System.Net.Mime.MediaTypeNames;
using ThreadTimer = System.Threading.Timer;

// for DataSet() disable warning: Type parameter 'T' has the same name as the type parameter from outer type 'System.Data.DataSet.DataSetAccessor<T>'
#pragma warning disable CS0693

#pragma warning disable CS0169

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region GESTIONE TERMINALI



        //---------------------------------------------------------------------------
        /// <summary>
        /// Scrittura della memoria dei terminali di un nodo
        /// </summary>
        /// <param name="_SP_RAM">Ram Globale</param>
        /// <param name="FromPanel">Indica da quale terminale iniziare a scrivere</param>
        /// <param name="HowManyPanel">Indica quanti terminali scrivere</param>
        /// <param name="Cluster">Indica a quale cluster si riferisce l'operazione</param>
        /// <param name="Panel">Indica a quale nodo si riferisce l'operazione</param>
        /// <param name="CambiaClusterCanele">Se true iposta come cluster il parametro Cluster</param>
        /// <param name="DaHornetGateway">Se true l'operazione usa come pannello l'indirizzo Hornet del nodo</param>
        /// <param name="HornetGateway">Indica il numero di pannello sul quale l'hornet è collegato</param>
        //---------------------------------------------------------------------------
        public bool ScriviTerminalsPrg( ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Builds the whole image in one zeroed buffer before any transfer, then writes it with
            // a single packet call. The result is true only when that call reports a positive
            // length. Nothing in this method catches exceptions, so an out-of-range cluster, node
            // or terminal index, or a failing send, reaches the caller.
            AssegnaLabel(1, 53, Cluster, Panel, _SP_RAM, 0);
            // 8520 is 71 terminals times 120 bytes per packed record (20 label, 24 common line, 6
            // zone, 18 IO, 12 threshold types, 4 commands and masks, 10 terminal mask, 10
            // thresholds, 16 patterns). The packing below only ever sets bits, so it relies on
            // this buffer starting at zero.
            byte[] dummyRam = new byte[8520];
            bool ok = true;
            System.Text.ASCIIEncoding myAscii = new System.Text.ASCIIEncoding();

            int FineFor = 0;

            // The channel's panel is always overwritten here: with the node's Hornet address when
            // going through the gateway, otherwise with 0. It keeps that value after the method
            // returns.
            if (DaHornetGateway)
            {
                _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;     // Prende il valore dell'indirizzo Hornet del Nodo in questione
            }
            else
            {
                _myCanale.Panel = 0;
            }

            // Without this flag the channel keeps whatever cluster an earlier call left on it.
            if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

            // Terminals run up to index 70. Puntatore starts at 0 and is never reset per terminal,
            // so terminal k lands at (k - FromPanel) * 120. With FromPanel = 10, terminal 10
            // starts at 0, terminal 11 at 120, and terminal 70 at 7200; 7320 bytes are filled.
            FineFor = 71;
            int Puntatore = 0;

            // A FromPanel of 71 or more skips the loop entirely, leaving the buffer all zero.
            for (int k = FromPanel; k < FineFor; k++)
            {
                AnchiseGeneral.T_CommonLineMicroPrg t_CommonLine;
                t_CommonLine = new AnchiseGeneral.T_CommonLineMicroPrg();

                    // Only the common-line settings are read into a local; the zone, IO, threshold
                    // and pattern fields below are read straight from the model for terminal k.
                    t_CommonLine = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].CommonLinePrg;

                    // The label field is a fixed 20 bytes. The pointer moves by 20 whatever
                    // ScriviStringa actually writes.
                    ScriviStringa(t_CommonLine.Label, ref dummyRam, Puntatore);
                    Puntatore += 20;

                    // Byte 1 of the common line is never written and stays zero. Each 16-bit value
                    // is stored low byte first as value % 256 then value / 256; for example,
                    // InputGroups = 300 gives 44 and 1.
                    dummyRam[Puntatore] = t_CommonLine.Mode;
                    dummyRam[Puntatore + 2] = (byte)(t_CommonLine.InputGroups % 256);
                    dummyRam[Puntatore + 3] = (byte)(t_CommonLine.InputGroups / 256);
                    dummyRam[Puntatore + 4] = (byte)(t_CommonLine.OutputGroup % 256);
                    dummyRam[Puntatore + 5] = (byte)(t_CommonLine.OutputGroup / 256);
                    dummyRam[Puntatore + 6] = (byte)(t_CommonLine.OnActionID % 256);
                    dummyRam[Puntatore + 7] = (byte)(t_CommonLine.OnActionID / 256);
                    dummyRam[Puntatore + 8] = (byte)(t_CommonLine.OffActionID % 256);
                    dummyRam[Puntatore + 9] = (byte)(t_CommonLine.OffActionID / 256);

                    // The output-signal fields already hold their bits at their wire positions, so
                    // they are copied without shifting: SigForStdby bits 0-1, SigForEW bits 2-3,
                    // SigForPreal bits 4-5, SigForAll bits 6-7. A SigForEW of 0x0C sets bits 2 and
                    // 3 of byte 10, while a SigForEW of 0x03 contributes nothing.
                    byte tmpbyte = t_CommonLine.Output.OutputSignals.ByBit.SigForStdby;
                    if (AnchiseFunction.IsBitSet(t_CommonLine.Output.OutputSignals.ByBit.SigForStdby, 0)) dummyRam[Puntatore + 10] = AnchiseFunction.SetBit(dummyRam[Puntatore + 10], 0, true);
                    if (AnchiseFunction.IsBitSet(t_CommonLine.Output.OutputSignals.ByBit.SigForStdby, 1)) dummyRam[Puntatore + 10] = AnchiseFunction.SetBit(dummyRam[Puntatore + 10], 1, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Output.OutputSignals.ByBit.SigForEW;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 2)) dummyRam[Puntatore + 10] = AnchiseFunction.SetBit(dummyRam[Puntatore + 10], 2, true);
                    if (AnchiseFunction.IsBitSet(tmpbyte, 3)) dummyRam[Puntatore + 10] = AnchiseFunction.SetBit(dummyRam[Puntatore + 10], 3, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Output.OutputSignals.ByBit.SigForPreal;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 4)) dummyRam[Puntatore + 10] = AnchiseFunction.SetBit(dummyRam[Puntatore + 10], 4, true);
                    if (AnchiseFunction.IsBitSet(tmpbyte, 5)) dummyRam[Puntatore + 10] = AnchiseFunction.SetBit(dummyRam[Puntatore + 10], 5, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Output.OutputSignals.ByBit.SigForAll;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 6)) dummyRam[Puntatore + 10] = AnchiseFunction.SetBit(dummyRam[Puntatore + 10], 6, true);
                    if (AnchiseFunction.IsBitSet(tmpbyte, 7)) dummyRam[Puntatore + 10] = AnchiseFunction.SetBit(dummyRam[Puntatore + 10], 7, true);

                    tmpbyte = 0;
                    // Byte 11 works differently. Each flag holds a small value starting at bit 0,
                    // and it is shifted up into its slot: PreactiveMode bits 0-1 go to bits 0-1,
                    // OutDisableMode bits 0-1 go to bits 2-3, and four one-bit flags go to bits
                    // 4-7. For example, OutDisableMode = 2 sets bit 3 (0x08). Any higher bits in
                    // the source are dropped.
                    tmpbyte = t_CommonLine.Flags.PreactiveMode;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 11] = AnchiseFunction.SetBit(dummyRam[Puntatore + 11], 0, true);
                    if (AnchiseFunction.IsBitSet(tmpbyte, 1)) dummyRam[Puntatore + 11] = AnchiseFunction.SetBit(dummyRam[Puntatore + 11], 1, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.OutDisableMode;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 11] = AnchiseFunction.SetBit(dummyRam[Puntatore + 11], 2, true);
                    if (AnchiseFunction.IsBitSet(tmpbyte, 1)) dummyRam[Puntatore + 11] = AnchiseFunction.SetBit(dummyRam[Puntatore + 11], 3, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.Unlatching;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 11] = AnchiseFunction.SetBit(dummyRam[Puntatore + 11], 4, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.EvaluateAlert;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 11] = AnchiseFunction.SetBit(dummyRam[Puntatore + 11], 5, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.Tacitabile;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 11] = AnchiseFunction.SetBit(dummyRam[Puntatore + 11], 6, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.LogOutActivation;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 11] = AnchiseFunction.SetBit(dummyRam[Puntatore + 11], 7, true);
                    tmpbyte = 0;
                    // Byte 12 packs eight one-bit flags, each taken from bit 0 of its field. Byte
                    // 13 is skipped and stays zero.
                    tmpbyte = t_CommonLine.Flags.PostResetFiltered;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 12] = AnchiseFunction.SetBit(dummyRam[Puntatore + 12], 0, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.Filtered;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 12] = AnchiseFunction.SetBit(dummyRam[Puntatore + 12], 1, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.UseVerify;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 12] = AnchiseFunction.SetBit(dummyRam[Puntatore + 12], 2, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.NoSupervision;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 12] = AnchiseFunction.SetBit(dummyRam[Puntatore + 12], 3, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.Inverted;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 12] = AnchiseFunction.SetBit(dummyRam[Puntatore + 12], 4, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.OutputLatched;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 12] = AnchiseFunction.SetBit(dummyRam[Puntatore + 12], 5, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.AlertToSupervise;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 12] = AnchiseFunction.SetBit(dummyRam[Puntatore + 12], 6, true);
                    tmpbyte = 0;
                    tmpbyte = t_CommonLine.Flags.NoPullup;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 12] = AnchiseFunction.SetBit(dummyRam[Puntatore + 12], 7, true);

                    // Bytes 14-23 carry timing and zone values. FilterTime and
                    // Verification_OFF_Time are single bytes; the others are 16-bit and stored low
                    // byte first.
                    dummyRam[Puntatore + 14] = (byte)(t_CommonLine.Endurance % 256);
                    dummyRam[Puntatore + 15] = (byte)(t_CommonLine.Endurance / 256);
                    dummyRam[Puntatore + 16] = (byte)(t_CommonLine.Delay % 256);
                    dummyRam[Puntatore + 17] = (byte)(t_CommonLine.Delay / 256);
                    dummyRam[Puntatore + 18] = t_CommonLine.FilterTime;
                    dummyRam[Puntatore + 19] = t_CommonLine.Verification_OFF_Time;
                    dummyRam[Puntatore + 20] = (byte)(t_CommonLine.Verification_Check_time % 256);
                    dummyRam[Puntatore + 21] = (byte)(t_CommonLine.Verification_Check_time / 256);

                    dummyRam[Puntatore + 22] = (byte)(t_CommonLine.AssociatedAudioZone % 256);
                    dummyRam[Puntatore + 23] = (byte)(t_CommonLine.AssociatedAudioZone / 256);
                    // After this step the pointer sits 44 bytes into the record: 20 for the label
                    // and 24 for the common line.
                    Puntatore += 24;

                    // The zone block is 6 bytes: PreAlarmTime and RecognizeTime as 16-bit values,
                    // CorrelationTypeB at bit 0 of byte 4, and byte 5 left at zero.
                    dummyRam[Puntatore] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].Zone.PreAlarmTime % 256);
                    dummyRam[Puntatore + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].Zone.PreAlarmTime / 256);
                    dummyRam[Puntatore + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].Zone.RecognizeTime % 256);
                    dummyRam[Puntatore + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].Zone.RecognizeTime / 256);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].Zone.Flags.CorrelationTypeB;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 4] = AnchiseFunction.SetBit(dummyRam[Puntatore + 4], 0, true);
                    Puntatore += 6;

                    // IO block of 18 bytes. Byte 7 is not written, and byte 17 stays
                    // zero.
                    dummyRam[Puntatore] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.ResetTime % 256);
                    dummyRam[Puntatore + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.ResetTime / 256);
                    dummyRam[Puntatore + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.DelayCO % 256);
                    dummyRam[Puntatore + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.DelayCO / 256);
                    dummyRam[Puntatore + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.ModesCO;
                    dummyRam[Puntatore + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.GasType;

                    tmpbyte = 0;
                    // Byte 6 of the IO block gathers seven one-bit options in bits 0-6, each from
                    // bit 0 of its field. Bit 7 is left clear.
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.InputOptionMicro.DetectMissing;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 6] = AnchiseFunction.SetBit(dummyRam[Puntatore + 6], 0, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.InputOptionMicro.DetectCallPoint;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 6] = AnchiseFunction.SetBit(dummyRam[Puntatore + 6], 1, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.InputOptionMicro.ShortAsActive;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 6] = AnchiseFunction.SetBit(dummyRam[Puntatore + 6], 2, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.InputOptionMicro.SwapAlarmQuietRange;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 6] = AnchiseFunction.SetBit(dummyRam[Puntatore + 6], 3, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.InputOptionMicro.UnlatchingPrealarm;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 6] = AnchiseFunction.SetBit(dummyRam[Puntatore + 6], 4, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.InputOptionMicro.StandardOxygen;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 6] = AnchiseFunction.SetBit(dummyRam[Puntatore + 6], 5, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.InputOptionMicro.ResetMonitor;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 6] = AnchiseFunction.SetBit(dummyRam[Puntatore + 6], 6, true);

                    // The currents and the Max/Min limits are 16-bit, low byte first, at bytes
                    // 8-15. The unit is one byte at 16.
                    dummyRam[Puntatore + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.CleanAirCurrent % 256);
                    dummyRam[Puntatore + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.CleanAirCurrent / 256);
                    dummyRam[Puntatore + 10] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.FullScaleCurrent % 256);
                    dummyRam[Puntatore + 11] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.FullScaleCurrent / 256);
                    dummyRam[Puntatore + 12] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.Current.MaxValue % 256);
                    dummyRam[Puntatore + 13] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.Current.MaxValue / 256);
                    dummyRam[Puntatore + 14] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.Current.MinValue % 256);
                    dummyRam[Puntatore + 15] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.Current.MinValue / 256);
                    dummyRam[Puntatore + 16] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.Current.Unit;
                    Puntatore += 18;

                    // Three threshold-type entries of 4 bytes each follow, 12 bytes in all. Each
                    // holds a 16-bit TimeWindow, a RangeType byte and a flag byte.
                    for (byte t_i = 0; t_i < 3; t_i++)
                    {
                        dummyRam[Puntatore] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.ThresholdType[t_i].TimeWindow % 256);
                        dummyRam[Puntatore + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.ThresholdType[t_i].TimeWindow / 256);
                        dummyRam[Puntatore + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.ThresholdType[t_i].RangeType;

                        tmpbyte = 0;
                        // In the flag byte, TWA_Mode keeps its bits 0-1 in place and
                        // ClearOnReset's bit 0 moves to bit 2.
                        tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.ThresholdType[t_i].TWA.TWA_Mode;
                        if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 0, true);
                        if (AnchiseFunction.IsBitSet(tmpbyte, 1)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 1, true);
                        tmpbyte = 0;

                        tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.ThresholdType[t_i].TWA.ClearOnReset;
                        if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 2, true);
                        tmpbyte = 0;
                        // Timer's five low bits are shifted up by three into bits 3-7. For
                        // example, Timer = 5 (binary 00101) sets bits 3 and 5, adding 0x28 to the
                        // byte. Timer values above 31 lose their upper bits.
                        tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.ThresholdType[t_i].TWA.Timer;

                        if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 3, true);
                        if (AnchiseFunction.IsBitSet(tmpbyte, 1)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 4, true);
                        if (AnchiseFunction.IsBitSet(tmpbyte, 2)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 5, true);
                        if (AnchiseFunction.IsBitSet(tmpbyte, 3)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 6, true);
                        if (AnchiseFunction.IsBitSet(tmpbyte, 4)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 7, true);
                        Puntatore += 4;
                    }

                    // The 4-byte command block holds the command byte, its mode byte, then two
                    // signal-mask bytes. Byte 2 takes eight one-bit masks in bits 0-7, and byte 3
                    // takes six more in bits 0-5.
                    dummyRam[Puntatore] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.TermCmd.TerminalCommands;
                    dummyRam[Puntatore + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.CmdMode.TerminalCommandsMode;
                    tmpbyte = 0;

                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.Alarm;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 2] = AnchiseFunction.SetBit(dummyRam[Puntatore + 2], 0, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.Prealarm;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 2] = AnchiseFunction.SetBit(dummyRam[Puntatore + 2], 1, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.EarlyWarning;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 2] = AnchiseFunction.SetBit(dummyRam[Puntatore + 2], 2, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.Fault;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 2] = AnchiseFunction.SetBit(dummyRam[Puntatore + 2], 3, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.Disabled;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 2] = AnchiseFunction.SetBit(dummyRam[Puntatore + 2], 4, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.Day;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 2] = AnchiseFunction.SetBit(dummyRam[Puntatore + 2], 5, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.Monitor;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 2] = AnchiseFunction.SetBit(dummyRam[Puntatore + 2], 6, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.Supervision;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 2] = AnchiseFunction.SetBit(dummyRam[Puntatore + 2], 7, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.GasAlarm;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 0, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.Mains;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 1, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.Sounder;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 2, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.Dialler;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 3, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.FaultDialler;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 4, true);
                    tmpbyte = 0;
                    tmpbyte = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.SignalMask.Rele;
                    if (AnchiseFunction.IsBitSet(tmpbyte, 0)) dummyRam[Puntatore + 3] = AnchiseFunction.SetBit(dummyRam[Puntatore + 3], 5, true);
                    Puntatore += 4;

                    // Exactly 9 mask bytes are copied into a 10-byte slot, so the tenth byte stays
                    // zero. Array.Copy throws ArgumentException if TerminalMask holds fewer than 9
                    // bytes.
                    Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].NewIOPrg.TerminalMask, 0, dummyRam, Puntatore, Convert.ToInt32(9));
                    Puntatore += 10;

                    for (int jj = 0; jj < 5; jj++)
                    {
                        // The five thresholds are 16-bit values at offsets jj * 2, low byte first.
                        // The pointer moves once, by 10, after the loop.
                        dummyRam[Puntatore + jj * 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].Threshold[jj] % 256);
                        dummyRam[Puntatore + jj * 2 + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].Threshold[jj] / 256);
                    }
                    Puntatore += 10;

                    for (int jj = 0; jj < 4; jj++)
                    {
                        // Four pattern entries of 4 bytes each: a 16-bit NacPattern, a Length byte
                        // and a fourth byte left at zero. They close the record at exactly 120
                        // bytes from its start.
                        dummyRam[Puntatore] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].Pattern[jj].NacPattern % 256);
                        dummyRam[Puntatore + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].Pattern[jj].NacPattern / 256);
                        dummyRam[Puntatore + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[k].Pattern[jj].Length;
                        Puntatore += 4;
                    }
                }

            // The packed records are sent as one packet starting at the slot of FromPanel in the
            // terminal area of the panel memory map; the write counts as done only if the send
            // returns a positive length.
            uint i;
            // Record slots in the panel are addressed by TERMSTRUCT_SIZE, while the packing above
            // steps 120 bytes per terminal. The bytes sent line up with the terminal slots only
            // when those two sizes are equal.
            i = MappaRam.TerminalsPrg + (uint)(FromPanel * AnchiseGeneral.TERMSTRUCT_SIZE);
            ok = ok & (ScriviPacketStruct(dummyRam, i, Convert.ToInt32((FineFor - FromPanel) * AnchiseGeneral.TERMSTRUCT_SIZE)) > 0);

            // ok starts true and is only changed by the send, so this result reflects the packet
            // write alone.
            return ok;
        }

        #endregion



        //---------------------------------------------------------------------------
        public bool LeggiRelePrg(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Fetches the node's relay programming block and decodes it into RelePrg. Everything
            // is inside a try, so any exception becomes a message box and a false result rather
            // than propagating.
            try
            {
                // As in the write path, the channel is aimed before any read, and its panel and
                // cluster stay set after return.
                AssegnaLabel(0, 46, Cluster, Panel, _SP_RAM, 0);
                bool ok = true;
                bool EseguiAggiornamentoRele = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
                // 60 bytes is the whole relay block: a 20-byte label, the 24-byte common line, and
                // four 4-byte pattern entries. The decode below uses every byte of it.
                Byte[] dummyRam = new byte[60];
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address; // Prende il valore dell'indirizzo Hornet del Nodo in questione
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                System.Text.ASCIIEncoding myAscii = new System.Text.ASCIIEncoding();
                int i = 0;
                UInt32 j = 0;
                int lencom = 0;

                int Puntatore = 0;

                {
                    // j is the relay area's address in the memory map. It is used only for the
                    // live packet read.
                    j = MappaRam.RelePrg;
                    // A LongBuffer of length 1 is treated as having no cached memory image, so the
                    // block is read from the panel. Any other length is taken as an image whose
                    // index 0 corresponds to the LoopModulePrg address.
                    if (LongBuffer.Length == 1)
                    {
                        // The read asks for 60 bytes at the relay address, passing FromPanel and
                        // both timeouts from _SP_RAM. lencom receives the count it reports.
                        lencom = LeggiPacketStruct(ref dummyRam, j, Convert.ToUInt32(dummyRam.Length), 0x00, FromPanel, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // The offset into LongBuffer is the distance between the RelePrg and
                        // LoopModulePrg areas of the memory map. LongBuffer must hold at least r +
                        // 60 bytes or Array.Copy throws.
                        uint r = MappaRam.RelePrg - MappaRam.LoopModulePrg;
                        Array.Copy(LongBuffer, r, dummyRam, 0, dummyRam.Length);
                        // The cached path always reports the full length, so it passes the size
                        // check below.
                        lencom = dummyRam.Length;
                    }

                    // A short or failed read makes ok false. The method then returns before
                    // touching _SP_RAM, so the model keeps its previous relay settings.
                    ok = ok & (lencom >= dummyRam.Length);

                    if (ok)
                    {

                        AnchiseGeneral.T_CommonLineMicroPrg t_CommonLine;
                        // The block is decoded into a fresh common line, so any field not decoded
                        // here holds its default value. The model's previous common line is
                        // replaced as a whole further down.
                        t_CommonLine = new AnchiseGeneral.T_CommonLineMicroPrg();

                        // The label comes from the first 20 bytes; the pointer then moves to the
                        // common line at offset 20.
                        LeggiStringa(ref t_CommonLine.Label, dummyRam, Puntatore);
                        Puntatore += 20;

                        t_CommonLine.Mode = dummyRam[Puntatore];
                        // 16-bit values are rebuilt low byte first; bytes 44 and 1 give 44 + 256 =
                        // 300. Byte 1 of the common line is not read.
                        t_CommonLine.InputGroups = (UInt16)(dummyRam[Puntatore + 2] + dummyRam[Puntatore + 3] * 256);
                        t_CommonLine.OutputGroup = (UInt16)(dummyRam[Puntatore + 4] + dummyRam[Puntatore + 5] * 256);
                        t_CommonLine.OnActionID = (UInt16)(dummyRam[Puntatore + 6] + dummyRam[Puntatore + 7] * 256);
                        t_CommonLine.OffActionID = (UInt16)(dummyRam[Puntatore + 8] + dummyRam[Puntatore + 9] * 256);

                        // Output-signal bits stay at their wire positions, mirroring the write
                        // side. For example, byte 10 = 0x2C gives SigForStdby 0, SigForEW 0x0C,
                        // SigForPreal 0x20 and SigForAll 0.
                        byte tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 10], 0)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 10], 1)) tempbyte = AnchiseFunction.SetBit(tempbyte, 1, true);
                        t_CommonLine.Output.OutputSignals.ByBit.SigForStdby = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 10], 2)) tempbyte = AnchiseFunction.SetBit(tempbyte, 2, true);
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 10], 3)) tempbyte = AnchiseFunction.SetBit(tempbyte, 3, true);
                        t_CommonLine.Output.OutputSignals.ByBit.SigForEW = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 10], 4)) tempbyte = AnchiseFunction.SetBit(tempbyte, 4, true);
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 10], 5)) tempbyte = AnchiseFunction.SetBit(tempbyte, 5, true);
                        t_CommonLine.Output.OutputSignals.ByBit.SigForPreal = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 10], 6)) tempbyte = AnchiseFunction.SetBit(tempbyte, 6, true);
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 10], 7)) tempbyte = AnchiseFunction.SetBit(tempbyte, 7, true);
                        t_CommonLine.Output.OutputSignals.ByBit.SigForAll = tempbyte;

                        // Byte 11 flags are shifted back down to bit 0. Bits 2-3 become
                        // OutDisableMode bits 0-1, so byte 11 = 0x08 gives OutDisableMode = 2.
                        // Each one-bit flag in bits 4-7 becomes 0 or 1.
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 11], 0)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 11], 1)) tempbyte = AnchiseFunction.SetBit(tempbyte, 1, true);
                        t_CommonLine.Flags.PreactiveMode = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 11], 2)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 11], 3)) tempbyte = AnchiseFunction.SetBit(tempbyte, 1, true);
                        t_CommonLine.Flags.OutDisableMode = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 11], 4)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        t_CommonLine.Flags.Unlatching = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 11], 5)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        t_CommonLine.Flags.EvaluateAlert = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 11], 6)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        t_CommonLine.Flags.Tacitabile = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 11], 7)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        t_CommonLine.Flags.LogOutActivation = tempbyte;
                        tempbyte = 0x00;
                        // Bits 0-6 of byte 12 are each decoded into a one-bit flag at bit 0 of its
                        // field.
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 12], 0)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        t_CommonLine.Flags.PostResetFiltered = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 12], 1)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        t_CommonLine.Flags.Filtered = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 12], 2)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        t_CommonLine.Flags.UseVerify = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 12], 3)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        t_CommonLine.Flags.NoSupervision = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 12], 4)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        t_CommonLine.Flags.Inverted = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 12], 5)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        t_CommonLine.Flags.OutputLatched = tempbyte;
                        tempbyte = 0x00;
                        if (AnchiseFunction.IsBitSet(dummyRam[Puntatore + 12], 6)) tempbyte = AnchiseFunction.SetBit(tempbyte, 0, true);
                        t_CommonLine.Flags.AlertToSupervise = tempbyte;

                        // Bytes 14-23 use the same layout as the write side: 16-bit Endurance,
                        // Delay and Verification_Check_time, single-byte FilterTime and
                        // Verification_OFF_Time, and a 16-bit AssociatedAudioZone.
                        t_CommonLine.Endurance = (UInt16)(dummyRam[Puntatore + 14] + dummyRam[Puntatore + 15] * 256);
                        t_CommonLine.Delay = (UInt16)(dummyRam[Puntatore + 16] + dummyRam[Puntatore + 17] * 256);
                        t_CommonLine.FilterTime = dummyRam[Puntatore + 18];
                        t_CommonLine.Verification_OFF_Time = dummyRam[Puntatore + 19];
                        t_CommonLine.Verification_Check_time = (UInt16)(dummyRam[Puntatore + 20] + dummyRam[Puntatore + 21] * 256);
                        t_CommonLine.AssociatedAudioZone = (UInt16)(dummyRam[Puntatore + 22] + dummyRam[Puntatore + 23] * 256);

                        // The common line is stored before the pattern loop runs. An exception
                        // inside that loop therefore leaves the new common line in the model
                        // alongside partly updated patterns.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelePrg.CommonLinePrg = t_CommonLine;
                        Puntatore += 24;

                        // Patterns start at offset 44 and take four 4-byte entries: a 16-bit
                        // NacPattern, a Length byte, and a fourth byte that is ignored. The last
                        // entry ends at byte 60.
                        for (int jj = 0; jj < 4; jj++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelePrg.Pattern[jj].NacPattern = (UInt16)(dummyRam[Puntatore] + dummyRam[Puntatore + 1] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelePrg.Pattern[jj].Length = dummyRam[Puntatore + 2];
                            Puntatore += 4;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // ok can only be true here, since the false case has already returned.
                return ok;
            }
            catch (Exception ex)
            {
                // MessageBox.Show is modal, so the calling thread waits until the box is
                // dismissed. The caller gets the same false as for a short read and cannot tell
                // the two apart.
                MessageBox.Show(ex.Message);
                return false;

            }
        }
    }
}
