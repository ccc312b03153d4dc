/*
 * Moves amplifier-module settings, IDANET settings, node-configuration flags and CAN update masks
 * between the in-memory image `_SP_RAM.LanCluster[Cluster].Nodo[Panel]` and a panel. The writers
 * pack fields at fixed byte offsets into freshly sized buffers and send them with
 * `ScriviPacketStructIAS` to addresses taken from `MappaRam`. The readers fetch a buffer with
 * `LeggiPacketStructIAS` or `LeggiPacketStruct`, or copy a slice out of `LongBuffer`, and then
 * unpack it back into the image. Before any transfer, most methods set the shared
 * `_myCanale.Panel` to the node's Hornet address when routed through a Hornet gateway, and to 0
 * otherwise. Some also set `_myCanale.Cluster`. Any exception is shown in a message box and turned
 * into a `false` result, so callers see only success or failure.
 */
using MetroFramework;
using System;
using System.Windows.Forms;
namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region [METODI]
        /// <summary>
        /// Writes one 56-byte amplifier block per module index, then does read-modify-write on
        /// three audio setting slots for that module. A failed block write returns `false` at once,
        /// so modules already sent stay written and the later ones are never sent. A failed audio
        /// read only skips that slot and does not change the result. A failed audio write makes the
        /// final result `false` but lets the loop go on.
        /// </summary>
        public bool ScriviIFAMAP(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabelULTRAVOX(1, 6, Cluster, Panel, _SP_RAM, 0, 512);
                bool ScritturaAvvenuta = true;
                bool AudioScritto = true;
                // A count of 0 is treated as 1, so every call with a normal range sends at least
                // the module at `FromPanel`.
                if (HowManyPanel == 0)
                {
                    HowManyPanel = 1;
                }
                // Block layout: bytes 0–3 serial, 6 enrolled flag, 8–9 level and mode, 10–15 three
                // 16-bit values low byte first, 16–18 volumes, 19 open timeout, 20–21 zone, 22 aux
                // priority, 23–24 fan temperatures, 25–33 equalizer triples, 34–53 label. Bytes 4,
                // 5, 7, 54 and 55 stay zero.
                byte[] buffer = new byte[56];
                Int32 CountPanel = 0;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // 255 means every module from `FromPanel` up to index 55, because 56 is the
                // exclusive upper bound.
                if (HowManyPanel == 255)
                {
                    CountPanel = 56;
                }
                else
                {
                    // The sum is cast to `byte`, so it wraps. For example, `FromPanel` 200 with
                    // count 100 gives 300, truncated to 44. The loop then never runs, and the
                    // method returns `true` without sending anything.
                    CountPanel = (byte)(FromPanel + HowManyPanel);
                }
                for (int i11 = FromPanel; i11 < CountPanel; i11++)
                {
                    // A new 56-byte buffer is needed on every pass, because the audio steps below
                    // replace `buffer` with a 19-byte array; reusing it would overrun at offset 19
                    // and beyond. Reallocating also zeroes the padding bytes.
                    buffer = new byte[56];
                    int OffsetBuffer = 0;
                    byte[] Ary = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref Ary, _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].BoardCfg.SerialNumber);
                    // The serial bytes go straight to indexes 0–3. `OffsetBuffer` is still 0 here,
                    // and the byte order is whatever `AddressUiToByte` produces.
                    for (byte i = 0; i < Ary.Length; i++) buffer[i] = Ary[i];
                    buffer[OffsetBuffer + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].BoardCfg.BoardCfg_Flags.Enrolled;
                    OffsetBuffer += 8;
                    buffer[OffsetBuffer] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Level20Khz;
                    buffer[OffsetBuffer + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Mode;
                    OffsetBuffer += 2;
                    // Each 16-bit value is split low byte first. For example, 1000 becomes 1000 %
                    // 256 = 232, then 1000 / 256 = 3. `Convert.ToByte` throws for any part outside
                    // 0–255, and the catch turns that into `false`.
                    buffer[OffsetBuffer] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.ImpedanceControl.LineImpedenceFaultHiThresold % 256);
                    buffer[OffsetBuffer + 1] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.ImpedanceControl.LineImpedenceFaultHiThresold / 256);
                    buffer[OffsetBuffer + 2] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.ImpedanceControl.LineImpedenceFaultLowThresold % 256);
                    buffer[OffsetBuffer + 3] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.ImpedanceControl.LineImpedenceFaultLowThresold / 256);
                    buffer[OffsetBuffer + 4] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.ImpedanceControl.LineFaultFilter % 256);
                    buffer[OffsetBuffer + 5] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.ImpedanceControl.LineFaultFilter / 256);
                    OffsetBuffer += 6;
                    // The three volumes land at bytes 16–18, one per audio slot; the same values
                    // are also written into the slot settings below.
                    for (int j = 0; j < 3; j++)
                    {
                        buffer[OffsetBuffer] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Volume[j];
                        OffsetBuffer += 1;
                    }
                    buffer[OffsetBuffer] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.IgnoreOpenTimeout;
                    OffsetBuffer += 1;
                    // Zone goes to bytes 20–21, low byte first; bytes 22–24 follow without a gap.
                    buffer[OffsetBuffer] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Zone % 256);
                    buffer[OffsetBuffer + 1] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Zone / 256);
                    buffer[OffsetBuffer + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.LocalAuxPriority;
                    buffer[OffsetBuffer + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Fan.ActivationTemperature;
                    buffer[OffsetBuffer + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Fan.RestoreTemperature;
                    OffsetBuffer += 5;
                    // The three equalizer triples fill bytes 25–33 in Low, Mid, High order. Slot 0
                    // is at 25, slot 1 at 28 and slot 2 at 31.
                    for (int j = 0; j < 3; j++)
                    {
                        buffer[OffsetBuffer] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[j].Low;
                        buffer[OffsetBuffer + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[j].Mid;
                        buffer[OffsetBuffer + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[j].High;
                        OffsetBuffer += 3;
                    }
                    // The label gets 20 bytes starting at 34; the offset advances by 20 whatever
                    // the label's length.
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].Label, ref buffer, OffsetBuffer);
                    OffsetBuffer += 20;
                    UInt32 dAddress = 0;
                    // Each module has its own block at a base address plus index times
                    // `IFAMAMPSTRUCT_SIZE`. For example, module 3 is at `AmpModulePrg + 3 *
                    // IFAMAMPSTRUCT_SIZE`.
                    dAddress = MappaRam.AmpModulePrg + System.Convert.ToUInt32(i11) * AnchiseGeneral.IFAMAMPSTRUCT_SIZE;
                    // Because a failure returns straight away, this accumulated flag is in effect
                    // the result of the current module's block write.
                    ScritturaAvvenuta &= (ScriviPacketStructIAS(buffer, dAddress, System.Convert.ToUInt16(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP)) > 0;
                    if (ScritturaAvvenuta)
                    {
                        //scrivo settaggio 0
                        buffer = new byte[19];
                        int esito = 0;
                        // Slot 0 is read from the Ext page into a 19-byte buffer, so all bytes not
                        // touched below keep the values the device returned. The patched buffer is
                        // then written back to the Normal page. The final argument selects the
                        // slot.
                        esito = channel.ReadAudioSettingIAS((byte)i11,(int)WIRELESS.CUSTOM, ref buffer, 0, (uint)RegisterIAS.audioSettingsSlot0ExtPageAddr, 4, 0);
                        // On a successful read, byte 1 takes the volume and bytes 2–4 take the
                        // equalizer in reverse order: High, Mid, Low. This is the opposite of the
                        // Low, Mid, High order used in the block above.
                        if (esito > 0)
                        {
                            //volume
                            buffer[1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Volume[0];//attenuatore volume
                                                                                                                               //equlaizer
                            buffer[4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[0].Low;
                            buffer[3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[0].Mid;
                            buffer[2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[0].High;
                            esito = channel.WriteAudioSettingIAS((byte)i11,(int)WIRELESS.CUSTOM, ref buffer, 0, (uint)RegisterIAS.audioSettingsSlot0NormalPageAddr, 4, 0);
                            if (esito <= 0) AudioScritto = false;
                        }
                        //scrivo settaggio 1
                        buffer = new byte[19];
                        esito = 0;
                        // Slot 1 repeats the slot 0 sequence with index 1 for both the volume and
                        // equalizer arrays and for the slot argument.
                        esito = channel.ReadAudioSettingIAS((byte)i11,(int)WIRELESS.CUSTOM, ref buffer, 0, (uint)RegisterIAS.audioSettingsSlot0ExtPageAddr, 4, 1);
                        if (esito > 0)
                        {
                            //volume
                            buffer[1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Volume[1];//attenuatore volume
                                                                                                                               //equlaizer
                            buffer[4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[1].Low;
                            buffer[3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[1].Mid;
                            buffer[2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[1].High;
                            esito = channel.WriteAudioSettingIAS((byte)i11,(int)WIRELESS.CUSTOM, ref buffer, 0, (uint)RegisterIAS.audioSettingsSlot0NormalPageAddr, 4, 1);
                            if (esito <= 0) AudioScritto = false;
                        }
                        //scrivo settaggio 2
                        buffer = new byte[19];
                        esito = 0;
                        // Slot 2 repeats the same sequence with index 2.
                        esito = channel.ReadAudioSettingIAS((byte)i11,(int)WIRELESS.CUSTOM, ref buffer, 0, (uint)RegisterIAS.audioSettingsSlot0ExtPageAddr, 4, 2);
                        if (esito > 0)
                        {
                            //volume
                            buffer[1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Volume[2];//attenuatore volume
                                                                                                                               //equlaizer
                            buffer[4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[2].Low;
                            buffer[3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[2].Mid;
                            buffer[2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i11].AmpBoardParams.Equalizer[2].High;
                            esito = channel.WriteAudioSettingIAS((byte)i11,(int)WIRELESS.CUSTOM, ref buffer, 0, (uint)RegisterIAS.audioSettingsSlot0NormalPageAddr, 4, 2);
                            if (esito <= 0) AudioScritto = false;
                        }
                    }
                    else
                    {
                        // Stops at the first module whose block write failed; its audio slots and
                        // all later modules are skipped.
                        return (false);
                    }
                }
                // `true` only if every block write and every attempted audio write succeeded;
                // skipped reads do not count against it.
                return (ScritturaAvvenuta && AudioScritto);
            }
            catch (Exception ex)
            {
                // The error text is shown to the user, and the caller gets the same `false` as for
                // a plain transfer failure.
                MessageBox.Show(ex.Message);
                return (false);
            }
        }
        /// <summary>
        /// Sets bits in one 32-bit word of the caller's `buffer`, chosen by `Scheda`, and sends the
        /// whole buffer to `UpdateCanModule` only when `write` is true. Because `buffer` is changed
        /// in place either way, a caller can make several calls with `write` false and then one
        /// with `write` true to send the combined mask. An unlisted `Scheda` leaves the buffer
        /// unchanged.
        /// </summary>
        public bool ScriviUpdateCanModuleIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, byte Scheda, ref byte[] buffer, bool write)
        {
            try
            {
                bool ScritturaAvvenuta = true;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // The cluster is switched only on request; `HowManyPanel` and `HornetGateway` are
                // not used in this method.
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                UInt32 dAddress;
                int StruInviati = 0;
                int OffsetBuffer;
                dAddress = MappaRam.UpdateCanModule;
                //SCRITTURA flag Update canale ad 1
                UInt32 Temp;
                byte[] temp = new byte[4];
                OffsetBuffer = 0;
                // Each word is read at its offset, gets bit `FromPanel` set and is written back at
                // the same offset. `Convert.ToInt32` on the `UInt32` throws once bit 31 is set, so
                // `FromPanel` 31 ends in the catch and returns `false`.
                if (Scheda == 1)
                {
                    Temp = 0;
                    Temp = System.BitConverter.ToUInt32(buffer, 0);
                    Temp = AnchiseFunction.SetBit32(Temp, FromPanel, true);
                    temp = System.BitConverter.GetBytes(System.Convert.ToInt32(Temp));
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                }
                else if (Scheda == 0)
                {
                    Temp = 0;
                    Temp = System.BitConverter.ToUInt32(buffer, 4);
                    Temp = AnchiseFunction.SetBit32(Temp, FromPanel, true);
                    //aggiungo anche il veloce, la scheda ha canali doppi
                    Temp = AnchiseFunction.SetBit32(Temp, System.Convert.ToByte(FromPanel + 1), true);
                    temp = System.BitConverter.GetBytes(System.Convert.ToInt32(Temp));
                    OffsetBuffer += 4;
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                    OffsetBuffer += 4;
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                    OffsetBuffer += 4;
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                }
                else if (Scheda == 2)
                {
                    Temp = 0;
                    Temp = System.BitConverter.ToUInt32(buffer, 16);
                    Temp = AnchiseFunction.SetBit32(Temp, FromPanel, true);
                    temp = System.BitConverter.GetBytes(System.Convert.ToInt32(Temp));
                    OffsetBuffer += 16;
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                }
                else if (Scheda == 3)
                {
                    Temp = 0;
                    Temp = System.BitConverter.ToUInt32(buffer, 20);
                    Temp = AnchiseFunction.SetBit32(Temp, FromPanel, true);
                    temp = System.BitConverter.GetBytes(System.Convert.ToInt32(Temp));
                    OffsetBuffer += 20;
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                }
                else if (Scheda == 7)
                {
                    Temp = 0;
                    Temp = System.BitConverter.ToUInt32(buffer, 24);
                    Temp = AnchiseFunction.SetBit32(Temp, FromPanel, true);
                    //aggiungo anche il veloce, la scheda ha canali doppi
                    Temp = AnchiseFunction.SetBit32(Temp, System.Convert.ToByte(FromPanel + 1), true);
                    temp = System.BitConverter.GetBytes(System.Convert.ToInt32(Temp));
                    OffsetBuffer += 24;
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                }
                else if (Scheda == 6)
                {
                    Temp = 0;
                    Temp = System.BitConverter.ToUInt32(buffer, 28);
                    Temp = AnchiseFunction.SetBit32(Temp, FromPanel, true);
                    temp = System.BitConverter.GetBytes(System.Convert.ToInt32(Temp));
                    OffsetBuffer += 28;
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                }
                else if (Scheda == 8)
                {
                    Temp = 0;
                    Temp = System.BitConverter.ToUInt32(buffer, 32);
                    Temp = AnchiseFunction.SetBit32(Temp, FromPanel, true);
                    temp = System.BitConverter.GetBytes(System.Convert.ToInt32(Temp));
                    OffsetBuffer += 32;
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                }
                else if (Scheda == 9)
                {
                    Temp = 0;
                    Temp = System.BitConverter.ToUInt32(buffer, 36);
                    Temp = AnchiseFunction.SetBit32(Temp, FromPanel, true);
                    //aggiungo anche gli altri 4 di PRE, la scheda ha 5 canali
                    Temp = AnchiseFunction.SetBit32(Temp, 1, true);
                    Temp = AnchiseFunction.SetBit32(Temp, 2, true);
                    Temp = AnchiseFunction.SetBit32(Temp, 3, true);
                    Temp = AnchiseFunction.SetBit32(Temp, 4, true);
                    temp = System.BitConverter.GetBytes(System.Convert.ToInt32(Temp));
                    OffsetBuffer += 36;
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                }
                else if (Scheda == 10)
                {
                    Temp = 0;
                    Temp = System.BitConverter.ToUInt32(buffer, 40);
                    Temp = AnchiseFunction.SetBit32(Temp, FromPanel, true);
                    temp = System.BitConverter.GetBytes(System.Convert.ToInt32(Temp));
                    OffsetBuffer += 40;
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                }
                else if (Scheda == 11)
                {
                    Temp = 0;
                    Temp = System.BitConverter.ToUInt32(buffer, 44);
                    Temp = AnchiseFunction.SetBit32(Temp, FromPanel, true);
                    temp = System.BitConverter.GetBytes(System.Convert.ToInt32(Temp));
                    OffsetBuffer += 44;
                    buffer[OffsetBuffer] = temp[0];
                    buffer[OffsetBuffer + 1] = temp[1];
                    buffer[OffsetBuffer + 2] = temp[2];
                    buffer[OffsetBuffer + 3] = temp[3];
                }
                // With `write` false, `StruInviati` stays 0, so the method returns `false` even
                // though the buffer was updated.
                if (write) StruInviati = ScriviPacketStructIAS(buffer, dAddress, System.Convert.ToUInt16(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                ScritturaAvvenuta &= (StruInviati) > 0;
                return (ScritturaAvvenuta);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return (false);
            }
        }
        /// <summary>
        /// Fetches 48 node-configuration bytes and decodes one flag byte per entry into
        /// `NodeCfg[0..47]`. The transfer call is chosen by `MODELLO` and `FPAM_present`. When
        /// `LongBuffer` holds more than one byte, the slice is copied from it instead.
        /// </summary>
        public bool LeggiNodeCfg(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // The label call takes a different second argument for a "PRAESIDIA" model than
                // for all others.
                if(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    AssegnaLabel(0, 21, Cluster, Panel, _SP_RAM, 0);
                else
                    AssegnaLabel(0, 91, Cluster, Panel, _SP_RAM, 0);

                bool LetturaEseguita = true;
                byte[] buffer = new byte[48];

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                UInt32 dAddress;
                int StruRicevuti;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                dAddress = MappaRam.NodeCfg;
                //LETTURA
                if (LongBuffer.Length == 1)
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        StruRicevuti = LeggiPacketStructIAS(ref buffer, dAddress, System.Convert.ToUInt32(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].FPAM_present)
                        {
                            StruRicevuti = LeggiPacketStructIAS(ref buffer, dAddress, System.Convert.ToUInt32(buffer.Length), 0, 3, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                        }
                        else
                        {
                            StruRicevuti = LeggiPacketStruct(ref buffer, dAddress, System.Convert.ToUInt32(buffer.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                        }
                    }
                    else
                    {
                        StruRicevuti = LeggiPacketStruct(ref buffer, dAddress, System.Convert.ToUInt32(buffer.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                }
                else
                {
                    // The cached block is taken to start at `LoopModulePrg`, so the slice begins
                    // at the distance between the two addresses. If `LongBuffer` is too short,
                    // `Array.Copy` throws and the method returns `false`.
                    UInt32 Ofs = MappaRam.NodeCfg - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, Ofs, buffer, 0, buffer.Length);
                    StruRicevuti = buffer.Length;
                }
                if (StruRicevuti > 0)
                {
                    // Every flag is cleared before its bit is tested, so a flag set by an earlier
                    // read does not survive. Bits 5 and 6 are ignored. For example, byte 0x91 sets
                    // `Presence`, `IsGateway` and `HasIdanet`.
                    for (int i = 0; i < 48; i++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].HasIdanet = 0;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].HasHornet = 0;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].HasFPMCPU = 0;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].HasFPAM = 0;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].IsGateway = 0;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].Presence = 0;

                        if (AnchiseFunction.IsBitSet(buffer[i], 0)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].HasIdanet = 1;
                        if (AnchiseFunction.IsBitSet(buffer[i], 1)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].HasHornet = 1;
                        if (AnchiseFunction.IsBitSet(buffer[i], 2)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].HasFPMCPU = 1;
                        if (AnchiseFunction.IsBitSet(buffer[i], 3)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].HasFPAM = 1;
                        if (AnchiseFunction.IsBitSet(buffer[i], 4)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].IsGateway = 1;
                        if (AnchiseFunction.IsBitSet(buffer[i], 7)) _SP_RAM.LanCluster[Cluster].Nodo[Panel].NodeCfg[i].Presence = 1;

                    }
                }
                else
                {
                    // On a failed read, `NodeCfg` is left exactly as it was.
                    return (false);
                }
                return (LetturaEseguita);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return (false);
            }
        }
        /// <summary>
        /// Reads the 20-byte IDANET block, live or from `LongBuffer`, and unpacks the serial,
        /// enrolled flag, Ethernet speed, address and six panel-configuration bytes. Bytes 4, 5, 7
        /// and 16–19 are fetched but not decoded.
        /// </summary>
        public bool LeggiIDANET(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabelULTRAVOX(0, 9, Cluster, Panel, _SP_RAM, 0, 512);
                bool LetturaEseguita = true;
                byte[] buffer = new byte[20];

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                UInt32 dAddress;
                int StruRicevuti;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                int OffsetBuffer = 0;
                dAddress = MappaRam.IdanetModulePrg;
                //LETTURA
                if (LongBuffer.Length == 1)
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].FPAM_present)
                    {
                        StruRicevuti = LeggiPacketStructIAS(ref buffer, dAddress, System.Convert.ToUInt32(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                        StruRicevuti = LeggiPacketStruct(ref buffer, dAddress, System.Convert.ToUInt32(buffer.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    UInt32 Ofs = MappaRam.IdanetModulePrg - MappaRam.LoopModulePrg;
                    Array.Copy(LongBuffer, Ofs, buffer, 0, buffer.Length);
                    StruRicevuti = buffer.Length;
                }
                // The serial is rebuilt with byte 0 as the most significant. For example, bytes 00
                // 01 02 03 give ((0·256+1)·256+2)·256+3 = 66051.
                if (StruRicevuti > 0)
                {
                    //Seriale
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.SerialNumber = System.Convert.ToUInt32((((System.Convert.ToUInt32(buffer[OffsetBuffer + 0]) * 256 + buffer[OffsetBuffer + 1]) * 256 + buffer[OffsetBuffer + 2]) * 256)) + buffer[OffsetBuffer + 3];
                    // Enrolled follows bit 0 of byte 6, so a clear bit gives 0.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = (byte)(AnchiseFunction.IsBitSet(buffer[OffsetBuffer + 6], 0) ? 1 : 0);
                    OffsetBuffer += 8;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.EthernetSpeed = buffer[OffsetBuffer];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.Address = buffer[OffsetBuffer + 1];
                    // A new array is assigned on every successful read, so any reference kept to
                    // the previous `PanelConfig` array does not see the new values.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.PanelConfig = new byte[6];
                    for (int j = 0; j < 6; j++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.PanelConfig[j] = buffer[OffsetBuffer + 2 + j];
                    }
                }
                else
                {
                    // On failure nothing in the IDANET image is changed.
                    return (false);
                }
                return (LetturaEseguita);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return (false);
            }
        }

        /// <summary>
        /// Makes no transfer and only decides whether an IDANET or Hornet write is due. It returns
        /// `true` only for "PRAESIDIA" or "PRAESIDIA-ULTRA" nodes with a nonzero Hornet address
        /// where either the Hornet board or the IDANET module has an enrolled value of 0. Any
        /// exception is swallowed and gives `false`.
        /// </summary>
        public bool ScriviHORNETorIDANET(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel)
        {
            bool daScrivere = false;
            try
            {
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address != 0 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.BoardCfg_Flags.Enrolled == 0)
                    {
                        daScrivere = true;
                    }
                    else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address != 0 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 0)
                    {
                        daScrivere = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return (daScrivere);
        }
        /// <summary>
        /// Packs the IDANET image into the same 20-byte layout that `LeggiIDANET` decodes and sends
        /// it in one IAS write to `IdanetModulePrg`. Bytes 4, 5, 7 and 16–19 are sent as zero.
        /// `_myCanale.Cluster` is not changed here.
        /// </summary>
        public bool ScriviIDANET(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabelULTRAVOX(1, 8, Cluster, Panel, _SP_RAM, 0, 512);
                bool ScritturaAvvenuta = true;
                byte[] buffer = new byte[20];
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                int OffsetBuffer = 0;
                byte[] Ary = new byte[4];
                AnchiseFunction.AddressUiToByte(ref Ary, _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.SerialNumber);
                for (byte i = 0; i < Ary.Length; i++) buffer[i] = Ary[i];
                buffer[OffsetBuffer + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled;
                OffsetBuffer += 8;
                buffer[OffsetBuffer] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.EthernetSpeed;
                buffer[OffsetBuffer + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.Address;
                // If `PanelConfig` is null or shorter than six bytes, the loop throws, and the
                // catch returns `false` without sending.
                for (int j = 0; j < 6; j++)
                {
                    buffer[OffsetBuffer + 2 + j] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.PanelConfig[j];
                }
                UInt32 dAddress = 0;
                dAddress = MappaRam.IdanetModulePrg;
                // The write uses IAS arguments 0 and 4 whatever the model, unlike the reader,
                // which chooses its call by `FPAM_present`.
                ScritturaAvvenuta &= (ScriviPacketStructIAS(buffer, dAddress, System.Convert.ToUInt16(buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP)) > 0;
                if (!ScritturaAvvenuta)
                {
                    return (false);
                }
                return (ScritturaAvvenuta);
            }
            catch (Exception ex)
            {
                // The exception message is shown, and the same `false` as for a failed transfer is
                // returned.
                MessageBox.Show(ex.Message);
                return (false);
            }
        }
        #endregion
    }
}
