/*
 * Moves audio, diagnostic and PSU data between the caller's `_SP_RAM` model and devices reached
 * through `channel`. Every method first sets the routing in `_myCanale`, before any channel call
 * in that method. The cluster changes only on request. The panel becomes the node's Hornet address
 * when going through the gateway, or 0 otherwise. Read methods then decode reply bytes into the
 * nested `LanCluster[Cluster].Nodo[Panel]` structure. Write and command methods build a frame from
 * that structure and send it. Any exception is shown in a modal message box and turned into a
 * `false` result.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Reads one diagnostic frame of up to 200 bytes and unpacks it into `IFAMIDANETModulePrg`.
        /// The frame holds four 44-byte records, one per index j, starting at 44*j. Each record
        /// yields a status bit, four 64-bit counters and two 32-bit rates. A firmware triple at
        /// bytes 180 to 182 follows the records. Returns true only when the read reports more than
        /// zero bytes.
        /// </summary>
        public bool LeggiIDANETDiagnostic(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);

                bool receiv = true;


                // This is computed before the next line rewrites `HowManyPanel`, so it still
                // records whether the caller passed 0.
                bool isActivePagination = HowManyPanel != 0;
                // A count of 0 is treated as 1. Every other value, including 255, is kept.
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;

                byte[] get_DataFrame = new byte[200];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte To = 0;
                // When the flag is false, `_myCanale.Cluster` keeps whatever value an earlier call
                // left in it.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster; //Preventivo altrimenti comanda da COMM su cluster sbagliat0
                // Through the gateway, the node's stored Hornet address becomes the target panel.
                // Otherwise panel 0 is used.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                //@@@@@@@@@@@@@@@@------DATI SISTEMA-----@@@@@@@@@@@@@@@@@@@@@   
                if (HowManyPanel == 255)
                {
                    // 255 acts as a special count that fixes the end at 24.
                    To = 24;
                }
                else
                {
                    // The sum is truncated to a byte, so it wraps: From 250 with a count of 10
                    // gives 260 - 256 = 4.
                    To = (byte)(FromPanel + HowManyPanel);
                }
                //nuovo metodo
                ulong adress = 0;
                int num_byte = 0, i = 0;

                // The node's `ClearDiagnostica` value is passed as the first argument of the
                // request. A return of zero or less counts as failure, and nothing in the RAM
                // model is touched.
                receiv = channel.ReadIDANET_DIAGNOSTIC_IAS(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.ClearDiagnostica, 0, ref get_DataFrame, 0, 102, 7, 0) > 0;

                if (receiv)
                {
                    #region VALORI
                    // All seven per-record arrays and `FW_DSP` are created together on the first
                    // successful read. A null `TX_Bytes` is the only test for that first time.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.TX_Bytes == null)
                    {

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.TX_Bytes = new UInt64[4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.RX_Bytes = new UInt64[4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.CRC_Errors = new UInt64[4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.Symbol_Errors = new UInt64[4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.TX_Rate_B_s = new UInt32[4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.RX_Rate_B_s = new UInt32[4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.UpDown = new byte[4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.FW_DSP = "";


                    }
                    for (int j = 0; j < 4; j++)
                    {
                        // Bit 5 of byte 2 of record j becomes bit 0 of `UpDown[j]`. The other bits
                        // of `UpDown[j]` are passed through unchanged. For j = 1 the status byte
                        // is at 46.
                        bool controllo = AnchiseFunction.IsBitSet(get_DataFrame[2 + (44 * j)], 5);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.UpDown[j] = AnchiseFunction.SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.UpDown[j], 0, controllo);

                        // rateBytes is reused by both rate reads. That works because Array.Copy
                        // overwrites all four bytes before each reverse.
                        byte[] rateBytes = new byte[4];
                        UInt32 number = 0;

                        byte[] counterBytes = new byte[8];
                        UInt64 number2 = 0;

                        // Counters are stored most significant byte first. Reversing the 8 bytes
                        // before `BitConverter` reads them gives the right value on a
                        // little-endian host. Example: bytes 00 00 00 00 00 00 01 02 decode to
                        // 258.
                        Array.Copy(get_DataFrame, 4 + (44 * j), counterBytes, 0, 8);
                        Array.Reverse(counterBytes);
                        number2 = BitConverter.ToUInt64(counterBytes, 0);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.TX_Bytes[j] = number2;

                        counterBytes = new byte[8];
                        number2 = 0;
                        // The RX counter follows TX, at record offset 12. For j = 2 it spans bytes
                        // 100 to 107.
                        Array.Copy(get_DataFrame, 12 + (44 * j), counterBytes, 0, 8);
                        Array.Reverse(counterBytes);
                        number2 = BitConverter.ToUInt64(counterBytes, 0);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.RX_Bytes[j] = number2;

                        counterBytes = new byte[8];
                        number2 = 0;
                        // The CRC error counter sits at record offset 20.
                        Array.Copy(get_DataFrame, 20 + (44 * j), counterBytes, 0, 8);
                        Array.Reverse(counterBytes);
                        number2 = BitConverter.ToUInt64(counterBytes, 0);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.CRC_Errors[j] = number2;

                        counterBytes = new byte[8];
                        number2 = 0;
                        // The symbol error counter sits at record offset 28, which is the last
                        // 64-bit field in the record.
                        Array.Copy(get_DataFrame, 28 + (44 * j), counterBytes, 0, 8);
                        Array.Reverse(counterBytes);
                        number2 = BitConverter.ToUInt64(counterBytes, 0);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.Symbol_Errors[j] = number2;

                        // The two rates are 4-byte big-endian values at record offsets 36 and 40.
                        // For j = 3 the RX rate ends at byte 175, still before the firmware bytes
                        // at 180.
                        Array.Copy(get_DataFrame, 36 + (44 * j), rateBytes, 0, 4);
                        Array.Reverse(rateBytes);
                        number = BitConverter.ToUInt32(rateBytes, 0);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.TX_Rate_B_s[j] = number;

                        Array.Copy(get_DataFrame, 40 + (44 * j), rateBytes, 0, 4);
                        Array.Reverse(rateBytes);
                        number = BitConverter.ToUInt32(rateBytes, 0);
                       

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.RX_Rate_B_s[j] = number;




                    }
                    // The firmware string is rebuilt from scratch on each successful read as three
                    // decimal bytes joined by dots. Bytes 2, 5 and 11 give "2.5.11".
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.FW_DSP = get_DataFrame[180].ToString();
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.FW_DSP += "." + get_DataFrame[181].ToString();
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMIDANETModulePrg.FW_DSP += "." + get_DataFrame[182].ToString();
                    #endregion
                }
                else
                {
                    return false;
                }
                return receiv;
            }
            catch (Exception ex)
            {
                // `MessageBox.Show` is modal, so the calling thread waits for the user before
                // `false` is returned.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends one request that carries `FromPanel` as its last argument. The first 31 reply
        /// bytes are copied into the `RealTime` buffer of AMP board `FromPanel - 1`. `FromPanel` is
        /// 1-based here, so 1 selects element 0. Returns true only when the request reports more
        /// than zero bytes.
        /// </summary>
        public bool LeggiIFAMAMPDiagnostic(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);

                bool receiv = true;


                bool isActivePagination = HowManyPanel != 0;
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;

                byte[] get_DataFrame = new byte[200];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte To = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster; //Preventivo altrimenti comanda da COMM su cluster sbagliat0
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                //@@@@@@@@@@@@@@@@------DATI SISTEMA-----@@@@@@@@@@@@@@@@@@@@@   
                if (HowManyPanel == 255)
                {
                    To = 24;
                }
                else
                {
                    To = (byte)(FromPanel + HowManyPanel);
                }
                //nuovo metodo
                ulong adress = 0;
                int num_byte = 0, i = 0;
                // The first two arguments are 0 here. The device is selected only through
                // `FromPanel` and the routing set above.
                receiv = channel.command_IAS(0, 0, ref get_DataFrame, 0, 72, 1, FromPanel) > 0;
                if (receiv)
                {
                    #region VALORI
                    // Each board's 32-byte `RealTime` buffer is created only once, on the first
                    // successful read for that board.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[FromPanel - 1].RealTime == null)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[FromPanel - 1].RealTime = new byte[32];
                    }

                    // Only 31 bytes are copied, so byte 31 of `RealTime` keeps its earlier value,
                    // which is zero on a fresh buffer.
                    Array.Copy(get_DataFrame, _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[FromPanel - 1].RealTime, 31);
                    #endregion
                }
                else
                {
                    return false;
                }
                return receiv;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Refreshes mixer settings from the devices in two passes. The first pass covers each of
        /// the 32 AMP boards marked as enrolled and does three reads (selectors 0, 1, 2) of type
        /// 154. The second pass covers EVAC inputs 0 to 7 with type 153. A failed read leaves its
        /// fields unchanged. `receiv` stays true, so the method returns true whenever no exception
        /// occurs.
        /// </summary>
        public bool LeggiVolumiMIXER(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);

                bool receiv = true;


                bool isActivePagination = HowManyPanel != 0;
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;

                byte[] get_DataFrame = new byte[200];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte To = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster; //Preventivo altrimenti comanda da COMM su cluster sbagliat0
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                //@@@@@@@@@@@@@@@@------DATI SISTEMA-----@@@@@@@@@@@@@@@@@@@@@   
                if (HowManyPanel == 255)
                {
                    To = 24;
                }
                else
                {
                    To = (byte)(FromPanel + HowManyPanel);
                }
                //nuovo metodo
                ulong adress = 0;
                int num_byte = 0, i = 0;

                for (int j = 0; j < 32; j++)
                {
                    // Boards whose `Enrolled` flag is 0 are skipped without any traffic, and their
                    // stored values stay as they were.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                    {
                        // Each read gets a fresh zeroed 19-byte buffer, so no byte of an earlier
                        // reply carries into the next one.
                        get_DataFrame = new byte[19];
                        num_byte = channel.ReadAudioSettingIAS((byte)j, 154, ref get_DataFrame, 0, 72, 4, 0);

                        if (num_byte > 0)
                        {
                            // Reply layout for type 154: byte 1 is the volume, and bytes 2, 3 and
                            // 4 are High, Mid and Low, in that order. Selector 0 fills element 0
                            // of `Volume` and `Equalizer`.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Volume[0] = get_DataFrame[1];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[0].Low = get_DataFrame[4];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[0].Mid = get_DataFrame[3];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[0].High = get_DataFrame[2];
                        }
                        get_DataFrame = new byte[19];
                        // Selector 1 fills element 1 of `Volume` and `Equalizer`. This is the only
                        // selector whose reply also carries a flag, in byte 5.
                        num_byte = channel.ReadAudioSettingIAS((byte)j, 154, ref get_DataFrame, 0, 72, 4, 1);
                        if (num_byte > 0)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Volume[1] = get_DataFrame[1];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[1].Low = get_DataFrame[4];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[1].Mid = get_DataFrame[3];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[1].High = get_DataFrame[2];
                            // Bit 1 of reply byte 5 becomes `isActiveLocalAudio`, as 1 or 0. The
                            // flag is written only when the selector 1 read succeeds.
                            if (AnchiseFunction.IsBitSet(get_DataFrame[5], 1))
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].isActiveLocalAudio = 1;
                            }
                            else _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].isActiveLocalAudio = 0;
                        }
                        get_DataFrame = new byte[19];
                        // Selector 2 fills element 2. It uses the same byte layout as selectors 0
                        // and 1.
                        num_byte = channel.ReadAudioSettingIAS((byte)j, 154, ref get_DataFrame, 0, 72, 4, 2);
                        if (num_byte > 0)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Volume[2] = get_DataFrame[1];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[2].Low = get_DataFrame[4];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[2].Mid = get_DataFrame[3];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[2].High = get_DataFrame[2];

                        }
                    }
                }


                // EVAC inputs use the same byte order as the AMP replies. Reading stops at the
                // first failed input. If input 3 fails, inputs 4 to 7 keep their previous values.
                for (byte j = 0; j < 8; j++)
                {
                    get_DataFrame = new byte[19];
                    num_byte = channel.ReadAudioSettingIAS(j, 153, ref get_DataFrame, 0, 72, 4, 0);
                    if (num_byte > 0)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[j].Volume = get_DataFrame[1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[j].HighLevel = get_DataFrame[2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[j].MidLevel = get_DataFrame[3];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[j].LowLevel = get_DataFrame[4];
                    }
                    else
                    {
                        break;
                    }
                }



                return receiv;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Pushes one mixer setting from the RAM model to a device by read, modify, write.
        /// `FromPanel` selects the board type: 154 for AMP, 153 for EVAC. `HowManyPanel` is reused
        /// as the single board or input index. Any other `FromPanel` sends nothing. Write results
        /// are not checked, so the method returns true unless an exception occurs.
        /// </summary>
        public bool ScriviVolumiMIXER(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);

                bool receiv = true;


                // Unlike the read methods, `HowManyPanel` is not turned from 0 into 1 here,
                // because it serves as an index.
                bool isActivePagination = HowManyPanel != 0;

                byte[] get_DataFrame = new byte[200];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte To = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster; //Preventivo altrimenti comanda da COMM su cluster sbagliat0
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                //@@@@@@@@@@@@@@@@------DATI SISTEMA-----@@@@@@@@@@@@@@@@@@@@@   
                if (HowManyPanel == 255)
                {
                    To = 24;
                }
                else
                {
                    To = (byte)(FromPanel + HowManyPanel);
                }
                //nuovo metodo
                ulong adress = 0;
                int num_byte = 0, i = 0;

                // 154 is the AMP board type, the same one `LeggiVolumiMIXER` reads.
                if (FromPanel == 154 /*AMP*/)
                {
                    // The bounds make this loop run exactly once, with j equal to `HowManyPanel`.
                    // Index 5 touches only board 5.
                    for (int j = HowManyPanel; j < HowManyPanel + 1; j++)
                    {
                        // An unenrolled board gets no read and no write.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            get_DataFrame = new byte[19];
                            // The current 19-byte setting is read first so that every byte outside
                            // 1 to 4 goes back to the device as the device reported it. Only
                            // volume and the three equalizer bands are replaced from the RAM
                            // model.
                            num_byte = channel.ReadAudioSettingIAS((byte)j, 154, ref get_DataFrame, 0, 72, 4, 0);

                            if (num_byte > 0)
                            {
                                get_DataFrame[1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Volume[0];
                                get_DataFrame[4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[0].Low;
                                get_DataFrame[3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[0].Mid;
                                get_DataFrame[2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[0].High;
                                // The write uses the same channel selector (0, 1, 2) as the read just
                                // before it. Each channel is read and written before moving to the
                                // next, and a channel whose read fails is not written.
                                num_byte = channel.WriteAudioSettingIAS((byte)j, 154, ref get_DataFrame, 0, 73, 4, 0);
                            }


                            get_DataFrame = new byte[19];
                            // Selector 1 follows the same read, patch, write pattern. Bit 1 of
                            // byte 5 comes back from the device as read, so the write does not
                            // change `isActiveLocalAudio`.
                            num_byte = channel.ReadAudioSettingIAS((byte)j, 154, ref get_DataFrame, 0, 72, 4, 1);
                            if (num_byte > 0)
                            {
                                get_DataFrame[1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Volume[1];
                                get_DataFrame[4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[1].Low;
                                get_DataFrame[3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[1].Mid;
                                get_DataFrame[2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[1].High;
                                num_byte = channel.WriteAudioSettingIAS((byte)j, 154, ref get_DataFrame, 0, 73, 4, 1);
                            }

                            get_DataFrame = new byte[19];
                            // Selector 2 is the last of the three AMP channels. It is read and
                            // written only if its own read succeeds.
                            num_byte = channel.ReadAudioSettingIAS((byte)j, 154, ref get_DataFrame, 0, 72, 4, 2);
                            if (num_byte > 0)
                            {
                                get_DataFrame[1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Volume[2];
                                get_DataFrame[4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[2].Low;
                                get_DataFrame[3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[2].Mid;
                                get_DataFrame[2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[j].AmpBoardParams.Equalizer[2].High;
                                num_byte = channel.WriteAudioSettingIAS((byte)j, 154, ref get_DataFrame, 0, 73, 4, 2);
                            }




                        }

                    }

                }
                else if (FromPanel == 153 /* EVAC */)
                {
                    // The EVAC branch has no enrollment check: the input at index `HowManyPanel`
                    // is always attempted. The loop runs once.
                    for (int j = HowManyPanel; j < HowManyPanel + 1; j++)
                    {
                        get_DataFrame = new byte[19];
                        num_byte = channel.ReadAudioSettingIAS((byte)j, 153, ref get_DataFrame, 0, 72, 4, 0);
                        if (num_byte > 0)
                        {
                            // EVAC input fields use the same byte positions as the reply parsed in
                            // `LeggiVolumiMIXER`: byte 1 is the volume, then High, Mid and Low.
                            get_DataFrame[1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[j].Volume;
                            get_DataFrame[2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[j].HighLevel;
                            get_DataFrame[3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[j].MidLevel;
                            get_DataFrame[4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[j].LowLevel;
                            num_byte = channel.WriteAudioSettingIAS((byte)j, 153, ref get_DataFrame, 0, 73, 4, 0);

                        }
                    }
                }

                return receiv;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends one audio channel request in one of two modes. When neither `FromPanel` nor
        /// `HowManyPanel` is 255, both go into the request together with the zone data of EVAC
        /// input `FromPanel`. Otherwise the stored `MixerIDsource` and `MixerSetReset` are used,
        /// with a 125-byte zone array chosen by source ID. Returns true only when the request
        /// reports more than zero bytes.
        /// </summary>
        public bool AttivaAudioSource(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);

                bool receiv = false;

                byte[] get_DataFrame = new byte[200];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte To = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster; //Preventivo altrimenti comanda da COMM su cluster sbagliat0
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                //@@@@@@@@@@@@@@@@------DATI SISTEMA-----@@@@@@@@@@@@@@@@@@@@@   
                int risp = 0;
                get_DataFrame = new byte[19];

                // A 255 in either parameter is enough to switch to the stored-mixer mode.
                if (FromPanel != 255/*ALL*/ && HowManyPanel != 255 /*ALL*/)
                {
                    // `FromPanel` also indexes `InputPrg`, so it has to be a valid input index in
                    // this mode.
                    risp = channel.AudioChannelRequestIAS(0, 9, 71, FromPanel, HowManyPanel, 4, _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.InputPrg[FromPanel].MixerAudioZone);
                }
                else
                {

                    byte MixerIDsource = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.MixerIDsource;
                    byte MixerSetReset = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.MixerSetReset;

                    byte[] zone;

                    // The zone array is allocated zeroed. With a source ID below 10, none of the
                    // copies below runs, and the request carries all zeros.
                    zone = new byte[125];

                    // Source ID ranges pick the array: 80 and up use FLASH, 70 to 79 use Comp, and
                    // 10 to 69 use SD. For example, ID 75 copies `MixerAudioZoneComp`. Each copy
                    // moves 0x7d = 125 bytes, the full length of `zone`.
                    if (MixerIDsource >= 80)//Flash
                    {
                        Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneFLASH, 0, zone, 0, 0x7d);
                    }
                    else if (MixerIDsource >= 70 && MixerIDsource < 80) // Compact Flash
                    {
                        Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneComp, 0, zone, 0, 0x7d);
                    }
                    else if (MixerIDsource >= 10 && MixerIDsource < 70) // Secure Disigital
                    {
                        Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneSD, 0, zone, 0, 0x7d);
                    }


                    risp = channel.AudioChannelRequestIAS(0, 9, 71, MixerIDsource, MixerSetReset, 4, zone);
                }

                if (risp > 0)
                {
                    receiv = true;
                }

                return receiv;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Starts an evacuation request for the zone assigned to AMP board `FromPanel`. A 125-byte
        /// zone bitmap is built with only that zone's bit set. The message and the target panel are
        /// taken from scenario 0 of that audio zone. `HowManyPanel` is passed through as a request
        /// argument.
        /// </summary>
        public bool AttivaEvacuzione(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);
                bool receiv = false;
                byte[] get_DataFrame = new byte[200];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte To = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster; //Preventivo altrimenti comanda da COMM su cluster sbagliat0
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                int risp = 0;
                get_DataFrame = new byte[19];
                // `FromPanel` is used here as a 0-based AMP board index, unlike
                // `LeggiIFAMAMPDiagnostic`, where it is 1-based.
                UInt16 newZone = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[FromPanel].AmpBoardParams.Zone;
                byte newPanel = HowManyPanel;

                byte[] IndexZone;
                IndexZone = new byte[125];
                // The zone number maps to byte Zone/8 and bit Zone%8. Zone 19 sets bit 3 of byte
                // 2. Only zones 0 to 999 fit the 125 bytes. From 1000 on, the array index is out
                // of range, and from 2048 on, the conversion to byte overflows. Both cases end in
                // the catch.
                byte j = Convert.ToByte(newZone / 8);
                IndexZone[j] = AnchiseFunction.SetBit(IndexZone[j], Convert.ToByte(newZone - (j * 8)), true);
                // Only the first scenario of the zone is consulted for the message and panel.
                byte message = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[newZone].AudioZoneScenario[0].EvacuationMessages.Message;
                byte panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioZone[newZone].AudioZoneScenario[0].EvacuationMessages.Panel;

                // The panel read from the zone's scenario is the first argument. The other request
                // methods here pass 0 in that position.
                risp = channel.AudioChannelRequestIAS(panel, 9, 71, message, newPanel, 4, IndexZone);

                if (risp > 0)
                {
                    receiv = true;
                }

                return receiv;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }




        #region PSU

        /// <summary>
        /// Reads a 2-byte value at device address 0x79B0 from PSU module `FromPanel` and stores it
        /// in that module's `temp`. `FromPanel` is both the module address sent to the channel and
        /// the index into `PSUModule`. Unlike the audio methods, this one does not call
        /// `AssegnaLabel`.
        /// </summary>
        public bool leggiStatoPSU_RT(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {



                bool receiv = true;


                bool isActivePagination = HowManyPanel != 0;

                byte[] get_DataFrame = new byte[200];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte To = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster; //Preventivo altrimenti comanda da COMM su cluster sbagliat0
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                //@@@@@@@@@@@@@@@@------DATI SISTEMA-----@@@@@@@@@@@@@@@@@@@@@   
                if (HowManyPanel == 255)
                {
                    To = 24;
                }
                else
                {
                    To = (byte)(FromPanel + HowManyPanel);
                }
                //nuovo metodo
                UInt32 adress_RealTime = 0x79B0;
                int num_byte = 0, i = 0;


                // Widening to `UInt32` matches the channel call's parameter type. The same value
                // later indexes `PSUModule`.
                UInt32 newFromPanel = FromPanel;


                get_DataFrame = new byte[2];
                // The buffer length, 2, sets how many bytes are requested.
                num_byte = channel.ReadFrameNewModuleIAS_NO_CONNECT(adress_RealTime, (UInt16)get_DataFrame.Length, ref get_DataFrame, newFromPanel, 0, 5);
                // The channel is closed straight after the read, whether or not it succeeded, so
                // callers must not expect it to stay open.
                channel.close();
                if (num_byte > 0)
                {
                    // The two bytes are little-endian: 0x34 then 0x12 give 0x34 + 0x12 * 256 =
                    // 4660.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[newFromPanel].temp = (ushort)(get_DataFrame[i] + (get_DataFrame[i + 1] * 256));
                    if (num_byte > 0) receiv = true;
                }

                // `receiv` starts as true, so a read that returns zero bytes still yields true. In
                // that case `temp` keeps its old value.
                return receiv;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Same as `leggiStatoPSU_RT`, but it reads from address 0x1001E8 and leaves the channel
        /// open afterwards.
        /// </summary>
        public bool leggiStatoPSU(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {



                bool receiv = true;


                bool isActivePagination = HowManyPanel != 0;

                byte[] get_DataFrame = new byte[200];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte To = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster; //Preventivo altrimenti comanda da COMM su cluster sbagliat0
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                //@@@@@@@@@@@@@@@@------DATI SISTEMA-----@@@@@@@@@@@@@@@@@@@@@   
                if (HowManyPanel == 255)
                {
                    To = 24;
                }
                else
                {
                    To = (byte)(FromPanel + HowManyPanel);
                }
                //nuovo metodo  
                UInt32 adress_RealTime = 0x1001E8;
                int num_byte = 0, i = 0;


                UInt32 newFromPanel = FromPanel;


                get_DataFrame = new byte[2];
                num_byte = channel.ReadFrameNewModuleIAS_NO_CONNECT(adress_RealTime, (UInt16)get_DataFrame.Length, ref get_DataFrame, newFromPanel, 0, 5);
                if (num_byte > 0)
                {
                    // Shifting by 8 is the same little-endian decode as multiplying by 256 in
                    // `leggiStatoPSU_RT`.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[newFromPanel].temp = (ushort)(get_DataFrame[i] + (get_DataFrame[i + 1] << 8));
                    if (num_byte > 0) receiv = true;
                }

                // As in the other PSU reads, the result is true unless an exception occurs, even
                // when nothing was read.
                return receiv;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes `PSUModule[FromPanel].temp` back to address 0x1001E8, the same address
        /// `leggiStatoPSU` reads from. A value written here reads back unchanged there.
        /// </summary>
        public bool scriviStatoPSU(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {



                bool receiv = true;


                bool isActivePagination = HowManyPanel != 0;

                byte[] get_DataFrame = new byte[200];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte To = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster; //Preventivo altrimenti comanda da COMM su cluster sbagliat0
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                //@@@@@@@@@@@@@@@@------DATI SISTEMA-----@@@@@@@@@@@@@@@@@@@@@   
                if (HowManyPanel == 255)
                {
                    To = 24;
                }
                else
                {
                    To = (byte)(FromPanel + HowManyPanel);
                }
                //nuovo metodo  
                UInt32 adress_RealTime = 0x1001E8;
                int num_byte = 0, i = 0;


                UInt32 newFromPanel = FromPanel;


                get_DataFrame = new byte[2];
                // The value is split low byte first, matching the read decode: 4660 becomes 0x34,
                // 0x12.
                get_DataFrame[0] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[newFromPanel].temp % 256);
                get_DataFrame[1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PSUModule[newFromPanel].temp / 256);
                // The write count goes into `num_byte`, but `receiv` is already true, so the
                // method returns true unless an exception is thrown.
                num_byte = channel.WriteFrameNewModuleIAS_NO_CONNECT(adress_RealTime, (UInt16)get_DataFrame.Length, get_DataFrame, newFromPanel, 0, 5);
                if (num_byte > 0)
                {
                    if (num_byte > 0) receiv = true;
                }

                return receiv;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        #endregion
    }//Classe
}//Namespace
