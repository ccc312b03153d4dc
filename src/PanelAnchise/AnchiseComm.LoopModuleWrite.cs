/*
 * Packs one loop module's configuration from the in-memory RAM model into a fixed-size byte image
 * and writes it to the panel's loop-module area. Once that write succeeds, it also calls
 * ScriviBess if the panel firmware versions are high enough. ScriviModuloLoop builds the image: a
 * 10-byte header on PRAESIDIA models, then two loop records, each in its own fixed-size slot. Each
 * record holds device data, a label, flag bits and three blocks of little-endian timing
 * parameters. The channel panel, and optionally the cluster, are set in the shared _myCanale
 * before any packet is sent. The string helpers map .NET strings to and from NUL-terminated
 * fixed-width UTF-8 fields, and ScriviUnInfoModuloLoop writes a 10-byte chunk of one module record
 * straight through the channel.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;

namespace PanelAnchise
{
    partial class AnchiseComm
    {
        #region - Scrivi -
        /// <summary>
        /// Writes the loop module at index FromPanel of node Panel in cluster Cluster and returns
        /// true on success. Errors are caught, shown in a message box and turned into false.
        /// HowManyPanel 0 counts as 1, and 255 raises the loop bound. Because the loop body always
        /// returns, one pass handles only module FromPanel. DaHornetGateway chooses the channel
        /// panel address, and CambiaClusterCanele decides whether the channel cluster is replaced.
        /// These values, with HornetGateway, are passed on unchanged to ScriviBess.
        /// </summary>
        public bool ScriviModuloLoop(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // Only the exact model string PRAESIDIA takes the first label. PRAESIDIA-ULTRA
                // gets the second one here, although the layout checks below group it with
                // PRAESIDIA.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    AssegnaLabel(1, 19, Cluster, Panel, _SP_RAM, 0);
                else
                    AssegnaLabel(1, 90, Cluster, Panel, _SP_RAM, 0);

                bool result = true;

                bool bAttivaSalto = HowManyPanel != 0;
                // Zero is turned into one so the non-255 bound still covers one module. For
                // example, FromPanel 3 with HowManyPanel 0 gives MAX_INDEX 4, so only module 3 is
                // visited.
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;

                // The firmware signature decides between two layouts. It sets both the size of the
                // image sent and the per-loop slot size used to realign wOffSet further down.
                bool nuovaEmissione = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);

                // A new array is zero-filled. The SetBit calls below OR bits into bytes that start
                // at zero, and any byte not written goes to the panel as zero.
                Byte[] scrittura = new Byte[29124];
                if (nuovaEmissione) scrittura = new Byte[30088];
                ASCIIEncoding myEncod = new ASCIIEncoding();


                int MAX_INDEX = 0;

                // The Hornet address is used as the channel panel only when the write goes through
                // the gateway; otherwise panel 0 is used.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // 255 means no explicit count, so the bound becomes the buffer size constant. That
                // is far above any module index the loop would reach before returning.
                if (HowManyPanel == 255)
                {
                    MAX_INDEX = 29124;
                }
                else
                {
                    // The sum is cast to byte, so it wraps. For example, FromPanel 250 with
                    // HowManyPanel 10 gives 4: the loop does not run and the method returns true
                    // without sending anything.
                    MAX_INDEX = (byte)(FromPanel + HowManyPanel);
                }

                // The progress bar range is set to the base image size. This method does not
                // update its value.
                pb.Maximum = 29124;
                uint wSourceAddress = 0;
                int mElab = 0;
                int wOffSet = 0;

                // Without this flag, whatever cluster _myCanale already holds is used for the
                // send.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                for (int wNodo = FromPanel; wNodo < MAX_INDEX; wNodo += 1)
                {
                    // The 10-byte header exists only on PRAESIDIA and PRAESIDIA-ULTRA. Every other
                    // model starts its first loop record at offset 0.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        Byte[] SnLineBuffer = new Byte[4];
                        // The board serial number is split into 4 bytes and copied to absolute
                        // positions 0 to 3 of the image, not relative to wOffSet.
                        AnchiseFunction.AddressUiToByte(ref SnLineBuffer, _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].BoardCfg.SerialNumber);

                        for (byte ab = 0; ab < SnLineBuffer.Length; ab++)
                            scrittura[ab] = SnLineBuffer[ab];


                        // The enrolled flag goes to byte 6, while wOffSet is still 0. Bytes 4, 5
                        // and 7 stay zero.
                        scrittura[wOffSet + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].BoardCfg.BoardCfg_Flags.Enrolled;

                        // This skips to byte 8 for the two resistance thresholds. After the next
                        // step wOffSet is 10, the header size that the slot realignment below also
                        // adds.
                        wOffSet += 8;

                        scrittura[wOffSet] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].ResistenceThreshold1;
                        scrittura[wOffSet + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].ResistenceThreshold2;

                        wOffSet += 2;
                    }

                    // result is still true on the first pass, so the record is always built and
                    // sent here.
                    if (result)
                    {
                        // Each module carries two loop records, at 0 and 1. ScriviDevice takes
                        // wOffSet by reference and advances it past the device data before the
                        // label is placed.
                        for (byte at = 0; at < 2; at += 1)
                        {
                            //Scrivo le proprietà del dispositivo
                            ScriviDevice(ref _SP_RAM, ref scrittura, ref wOffSet, 0, 0, 241, wNodo, at, Cluster, Panel, nuovaEmissione);

                            // The label fills a 20-byte field: at most 19 bytes of UTF-8 text and
                            // a closing NUL. Its boolean result is not checked, so a failed encode
                            // leaves those bytes as they were.
                            ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].Label, ref scrittura, wOffSet);
                            wOffSet += 20;

                            // The loop type takes one byte right after the label.
                            scrittura[wOffSet] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].Type;
                            wOffSet += 1;

                            byte Temporaneo = 0;
                            // Bit 0 of each of the six flag fields maps to bits 0 to 5 of one
                            // byte. For example, EvalDirty 1 and Wires 1 with the rest 0 give
                            // 0x11. Other bits of the sources are ignored, so a field value of 2
                            // counts as unset.
                            Temporaneo = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].LoopFlags.EvalDirty;
                            if (AnchiseFunction.IsBitSet(Temporaneo, 0))
                                scrittura[wOffSet] = AnchiseFunction.SetBit(scrittura[wOffSet], 0, true);
                            Temporaneo = 0;

                            Temporaneo = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].LoopFlags.SkipNotEnrolled;
                            if (AnchiseFunction.IsBitSet(Temporaneo, 0))
                                scrittura[wOffSet] = AnchiseFunction.SetBit(scrittura[wOffSet], 1, true);
                            Temporaneo = 0;

                            Temporaneo = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].LoopFlags.DoppioDriving;
                            if (AnchiseFunction.IsBitSet(Temporaneo, 0))
                                scrittura[wOffSet] = AnchiseFunction.SetBit(scrittura[wOffSet], 2, true);
                            Temporaneo = 0;

                            Temporaneo = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].LoopFlags.ReCheckLoop;
                            if (AnchiseFunction.IsBitSet(Temporaneo, 0))
                                scrittura[wOffSet] = AnchiseFunction.SetBit(scrittura[wOffSet], 3, true);
                            Temporaneo = 0;

                            Temporaneo = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].LoopFlags.Wires;
                            if (AnchiseFunction.IsBitSet(Temporaneo, 0))
                                scrittura[wOffSet] = AnchiseFunction.SetBit(scrittura[wOffSet], 4, true);
                            Temporaneo = 0;

                            Temporaneo = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].LoopFlags.Enrolled;
                            if (AnchiseFunction.IsBitSet(Temporaneo, 0))
                                scrittura[wOffSet] = AnchiseFunction.SetBit(scrittura[wOffSet], 5, true);
                            Temporaneo = 0;

                            // The flag byte sits at wOffSet, followed by the two limits at +1 and
                            // +2. That is why the offset then moves by 3.
                            scrittura[wOffSet + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].MaxNumLedOn;
                            scrittura[wOffSet + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].MaxNumRemoteOn;
                            wOffSet += 3;
                            //NUOVO PER INIM

                            scrittura[wOffSet] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TH1 % 256);
                            // Each 16-bit parameter is stored low byte first, as value % 256 and
                            // then value / 256. For example, 1000 is written as 232, 3. The INIM
                            // block has ten such pairs followed by three single voltage bytes.
                            scrittura[wOffSet + 1] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TH1 / 256);
                            scrittura[wOffSet + 2] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TH0 % 256);
                            scrittura[wOffSet + 3] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TH0 / 256);
                            scrittura[wOffSet + 4] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TL1 % 256);
                            scrittura[wOffSet + 5] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TL1 / 256);
                            scrittura[wOffSet + 6] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TL0 % 256);
                            scrittura[wOffSet + 7] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TL0 / 256);
                            scrittura[wOffSet + 8] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.THI % 256);
                            scrittura[wOffSet + 9] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.THI / 256);
                            scrittura[wOffSet + 10] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TD % 256);
                            scrittura[wOffSet + 11] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TD / 256);
                            scrittura[wOffSet + 12] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TP % 256);
                            scrittura[wOffSet + 13] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TP / 256);
                            scrittura[wOffSet + 14] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TA % 256);
                            scrittura[wOffSet + 15] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TA / 256);
                            scrittura[wOffSet + 16] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TR % 256);
                            scrittura[wOffSet + 17] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.TR / 256);
                            scrittura[wOffSet + 18] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.Vp % 256);
                            scrittura[wOffSet + 19] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.Vp / 256);
                            scrittura[wOffSet + 20] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.VHighQuiet;
                            scrittura[wOffSet + 21] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.VHighAlarm;
                            scrittura[wOffSet + 22] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].InimPhy.VLow;

                            // The block writes 23 bytes but the offset advances 24. Byte +23 is
                            // left at zero before the Apollo block starts.
                            wOffSet += 24;
                            //NUOVO PER INIM

                            //NUOVO PER APOLLO
                            scrittura[wOffSet] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TI % 256);
                            // The Apollo block has ten little-endian 16-bit values plus two
                            // voltage bytes, 22 bytes in all, and the offset advances by exactly
                            // that.
                            scrittura[wOffSet + 1] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TI / 256);
                            scrittura[wOffSet + 2] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TP % 256);
                            scrittura[wOffSet + 3] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TP / 256);
                            scrittura[wOffSet + 4] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TN % 256);
                            scrittura[wOffSet + 5] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TN / 256);
                            scrittura[wOffSet + 6] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.T1 % 256);
                            scrittura[wOffSet + 7] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.T1 / 256);
                            scrittura[wOffSet + 8] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.T0 % 256);
                            scrittura[wOffSet + 9] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.T0 / 256);
                            scrittura[wOffSet + 10] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TW % 256);
                            scrittura[wOffSet + 11] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TW / 256);
                            scrittura[wOffSet + 12] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TR % 256);
                            scrittura[wOffSet + 13] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TR / 256);
                            scrittura[wOffSet + 14] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TEX % 256);
                            scrittura[wOffSet + 15] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.TEX / 256);
                            scrittura[wOffSet + 16] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.Vp % 256);
                            scrittura[wOffSet + 17] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.Vp / 256);
                            scrittura[wOffSet + 18] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.V2p % 256);
                            scrittura[wOffSet + 19] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.V2p / 256);
                            scrittura[wOffSet + 20] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.VHigh;
                            scrittura[wOffSet + 21] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ApolloPhy.VLow;
                            wOffSet += 22;
                            //NUOVO PER APOLLO

                            //NUOVO PER ARGUS

                            scrittura[wOffSet] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TH1 % 256);
                            // The Argus block has eleven little-endian pairs and three voltage
                            // bytes, 25 bytes. wOffSet is not advanced past it because it is reset
                            // right below.
                            scrittura[wOffSet + 1] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TH1 / 256);
                            scrittura[wOffSet + 2] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TH0 % 256);
                            scrittura[wOffSet + 3] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TH0 / 256);
                            scrittura[wOffSet + 4] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TL1 % 256);
                            scrittura[wOffSet + 5] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TL1 / 256);
                            scrittura[wOffSet + 6] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TL0 % 256);
                            scrittura[wOffSet + 7] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TL0 / 256);
                            scrittura[wOffSet + 8] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.THI % 256);
                            scrittura[wOffSet + 9] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.THI / 256);
                            scrittura[wOffSet + 10] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TD % 256);
                            scrittura[wOffSet + 11] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TD / 256);
                            scrittura[wOffSet + 12] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TM % 256);
                            scrittura[wOffSet + 13] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TM / 256);
                            scrittura[wOffSet + 14] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TS % 256);
                            scrittura[wOffSet + 15] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TS / 256);
                            scrittura[wOffSet + 16] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TRES % 256);
                            scrittura[wOffSet + 17] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TRES / 256);
                            scrittura[wOffSet + 18] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TRESH % 256);
                            scrittura[wOffSet + 19] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.TRESH / 256);
                            scrittura[wOffSet + 20] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.Vp % 256);
                            scrittura[wOffSet + 21] = (Byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.Vp / 256);
                            scrittura[wOffSet + 22] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.VHighQuiet;
                            scrittura[wOffSet + 23] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.VHighAlarm;
                            scrittura[wOffSet + 24] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].LoopPrg[at].ArgusPhy.VLow;
                            //NUOVO PER ARGUS

                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                // The offset jumps to the start of the next fixed slot, whatever
                                // ScriviDevice and the blocks wrote. With at 0 it becomes 10 +
                                // LOOPMSTRUCT_SIZE, so the second record starts on its slot
                                // boundary. After at 1 the value is not used again before the
                                // method returns.
                                wOffSet = 10 + ((at + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE);
                                if (nuovaEmissione) wOffSet = 10 + ((at + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE_NEW);
                            }
                            else
                            {
                                // This is the same realignment without the 10-byte header. Loop 1
                                // starts exactly one slot size into the image.
                                wOffSet = (at + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE;
                                if (nuovaEmissione) wOffSet = (at + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE_NEW;
                            }
                        }

                        // The target address uses the whole image length as the record stride. For
                        // example, FromPanel 2 with the 29124-byte image gives LoopModulePrg +
                        // 58248.
                        wSourceAddress = (uint)(MappaRam.LoopModulePrg + (FromPanel * scrittura.Length));

                        // The arbitration value picks the send routine. Any value other than 0 or
                        // 1 sends nothing and leaves result true. Either routine counts as a
                        // success only when it returns a positive value.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].Arbitraggio == 0)
                            result &= ScriviPacketStruct(scrittura, wSourceAddress, scrittura.Length) > 0;
                        else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[wNodo].Arbitraggio == 1)
                            result &= ScriviPacketStructIAS(scrittura, wSourceAddress, Convert.ToUInt16(scrittura.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;


                        if (result)
                        {
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                // PRAESIDIA models need all four firmware map and command versions
                                // at 13 or above before ScriviBess runs. Below that, the module
                                // write alone decides the result.
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 13 &&
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 13 &&
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 13 &&
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 13)
                                {
                                    // ScriviBess's result replaces result, so a failure there
                                    // makes the whole method return false even though the module
                                    // itself was written.
                                    result = ScriviBess(ref _SP_RAM, 0, 255, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                }
                            }
                            else
                            {
                                // Other models use lower thresholds per version field: 6, 7, 5 and
                                // 7. All four must hold.
                                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 6 &&
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 7 &&
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 5 &&
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion >= 7)
                                {
                                    result = ScriviBess(ref _SP_RAM, 0, 255, Cluster, Panel, CambiaClusterCanele, DaHornetGateway, HornetGateway);
                                }
                            }
                        }

                        return result;
                    }

                    return false;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception, such as an index past the end of an array in the RAM model or the
                // image, is reported to the user. It ends in false rather than being thrown on.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        #region Funzioni Stringhe

        /// <summary>
        /// Reads a 20-byte NUL-terminated UTF-8 field starting at offset into p. If decoding
        /// throws, for example because offset + 20 passes the end of buffer, p keeps its old value
        /// and nothing is reported.
        /// </summary>
        public static void LeggiStringa(ref string p, byte[] buffer, int offset)
        {
            try
            {
                System.Text.Encoding enc = (Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();   // use utf-8  encoding  
                enc.EncoderFallback = new EncoderReplacementFallback("");  // lets call to  empty ( "")...  

                // Exactly 20 bytes are decoded whatever their content. The text is cut only
                // afterwards.
                string test = enc.GetString(buffer, offset, 20);
                // Everything from the first NUL on is dropped. For example, bytes "ABC" then zeros
                // give "ABC". If there is no NUL, all 20 decoded characters are kept.
                if (test.Contains('\0'))
                    test = test.Substring(0, test.IndexOf('\0'));
                p = test;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// This works like the 20-byte reader but with a caller-given field length. It returns true
        /// when p was set and false when decoding threw, in which case p is left unchanged.
        /// </summary>
        public static bool LeggiStringa(ref string p, byte[] buffer, int offset, int Len)
        {
            try
            {
                System.Text.Encoding enc = (Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();   // use utf-8  encoding  
                enc.EncoderFallback = new EncoderReplacementFallback("");  // lets call to  empty ( "")...  

                string test = enc.GetString(buffer, offset, Len);
                if (test.Contains('\0'))
                    test = test.Substring(0, test.IndexOf('\0'));
                p = test;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes p into a 20-byte field at offset: up to 19 bytes of UTF-8 text, zero padding, and
        /// a NUL at byte 19. It returns false if anything throws.
        /// </summary>
        public static bool ScriviStringa(string p, ref byte[] buffer, int offset)
        {
            try
            {
                System.Text.Encoding enc = (Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();   // use utf-8  encoding  
                enc.EncoderFallback = new EncoderReplacementFallback("");  // lets call to  empty ( "")...  

                string test = "";
                // The limit counts characters, not bytes. A label of 19 multibyte characters can
                // encode to more than 19 bytes.
                if (p.Length > 19)
                    test = p.Substring(0, 19);
                else
                    test = p;

                test = test + "\0";

                // Encoded bytes past the text stay zero in temp, which gives the zero padding.
                // Nineteen characters of three UTF-8 bytes each plus the NUL need 58 bytes. That
                // is more than 40, so GetBytes throws, the method returns false and buffer is not
                // touched.
                byte[] temp = new byte[40];
                enc.GetBytes(test, 0, test.Length, temp, 0);
                // Only the first 19 encoded bytes are copied, so a multibyte character that
                // crosses byte 19 is cut.
                for (byte i = 0; i < 19; i++)
                    buffer[offset + i] = temp[i];

                // Byte 19 is set to zero in every case, so the field always ends in a NUL even
                // when the text filled all 19 bytes.
                buffer[offset + 19] = 0;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes p into a Len-byte field at offset, with Len - 1 bytes of text and a closing NUL.
        /// Failures are swallowed with no result returned, so the caller cannot tell whether buffer
        /// changed.
        /// </summary>
        public static void ScriviStringa(string p, ref byte[] buffer, int offset, int Len)
        {
            try
            {
                System.Text.Encoding enc = (Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();   // use utf-8  encoding  
                enc.EncoderFallback = new EncoderReplacementFallback("");  // lets call to  empty ( "")...  

                string test = "";
                // This truncates to Len characters, but only Len - 1 bytes are copied. For
                // example, with Len 10, "ABCDEFGHIJKL" becomes "ABCDEFGHI" followed by a zero at
                // byte 9.
                if (p.Length > Len)
                    test = p.Substring(0, Len);
                else
                    test = p;

                test = test + "\0";

                // The extra 40 bytes give room for multibyte text before the copy. Bytes past the
                // encoded text stay zero and pad the field.
                byte[] temp = new byte[Len + 40];
                enc.GetBytes(test, 0, test.Length, temp, 0);
                for (byte i = 0; i < Len - 1; i++)
                    buffer[offset + i] = temp[i];

                buffer[offset + Len - 1] = 0;
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        #endregion

        #region - Aggiorna -
        /// <summary>
        /// Writes the first 10 bytes of temp to the start of record quale in the loop-module area,
        /// through the channel directly instead of the packet routines. It returns 10 on success,
        /// or the channel's non-positive result.
        /// </summary>
        private int ScriviUnInfoModuloLoop(ref Byte[] temp, int quale, byte panel)
        {
            UInt16 Lungh = 10;
            // The record address is LoopModulePrg plus quale times LOOPMODULESTRUCT_SIZE. The
            // three zero arguments are passed to WriteFrameNew as they stand.
            int bRes = channel.WriteFrameNew((uint)(MappaRam.LoopModulePrg + (quale * AnchiseGeneral.LOOPMODULESTRUCT_SIZE)), Lungh, temp, 0, 0, 0);
            // A positive channel result is reported as the byte count written rather than as the
            // raw channel value.
            if (bRes > 0) return Lungh; else return bRes;
        }
        #endregion
    }
}
