/*
 * Copies lamp test records, passing commands, save elements and mimic programming between the
 * in-memory panel image (_SP_RAM) and panel memory. Each method packs or unpacks a fixed byte
 * layout and hands it to LeggiPacketStructModuleLoop, ScriviPacketStructModuleLoop, SaveElement,
 * SaveElement_IAS or LeggiPacketStruct. Before any transfer, each method sets the shared _myCanale
 * channel: Cluster only when CambiaClusterCanele is true, and Panel to the node's Hornet address
 * when DaHornetGateway is true, otherwise to 0. These settings stay on _myCanale after the call
 * returns. Any exception is shown in a message box and returned as false, and anything already
 * decoded into _SP_RAM stays there.
 */
using System;
using System.Text;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    //Classe che Gestisce le comunicazioni da e per il pannello DRASALIA
    public partial class AnchiseComm
    {
        //TEST_EV_BAt!!!*******++*******************************
        #region EV BATT
        public bool LeggiTestLampade(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Reads the lamp test records of loop module FromPanel into DeviceInfoBackup. There
            // are two blocks of 241 (0xF1) lamps, and each lamp takes 16 bytes. Here FromPanel is
            // the loop module index, not a panel number.
            try
            {
                // The label id passed to AssegnaLabel depends on the model string: 19 for
                // "PRAESIDIA" and "PRAESIDIA-ULTRA", 90 for any other. The first argument is 0
                // here and 1 in ScriviTestLampade.
                if ((_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") || (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA"))
                    AssegnaLabel(0, 19, Cluster, Panel, _SP_RAM, 0);
                else
                    AssegnaLabel(0, 90, Cluster, Panel, _SP_RAM, 0);//testMainLamp 

                bool st = true;
                bool allPanel = (HowManyPanel != 0);
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                Byte[] myBuffer = new byte[8192];
                ASCIIEncoding enc = new ASCIIEncoding();
                byte fpanel = 0;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (HowManyPanel == 255)
                {
                    fpanel = 1;
                }
                else
                {
                    fpanel = (byte)(FromPanel + HowManyPanel);
                }

                UInt32 indirizzo = 0;
                int numLett = 0;
                int nmax = 0;
                indirizzo = 1073152;//Program
                byte cLoopModule = 0;
                cLoopModule = FromPanel;

                // 241 lamps × 16 bytes = 3856 bytes per block, so block 0 fits below offset 4096,
                // where block 1 starts.
                UInt16 numByteDaLeggere = 3856;
                UInt16 tot = Convert.ToUInt16(numByteDaLeggere * 2);
                // The whole 8192-byte image of the module is fetched in one transfer. If fewer
                // bytes come back, the method returns false and no lamp record is changed.
                numLett = LeggiPacketStructModuleLoop(ref myBuffer, indirizzo, 8192, 0, Convert.ToByte((FromPanel)));
                if (numLett >= myBuffer.Length)
                {

                    // This loop runs exactly once, for module cLoopModule, which equals FromPanel.
                    for (int moduli = cLoopModule; moduli < cLoopModule + 1; moduli++)
                    {
                        for (byte blocco = 0; blocco < 2; blocco++)
                        {
                            for (byte punto = 0; punto < (0xF1); punto++)
                            {
                                // Record layout: 0–3 DeployDateTime, 4–7 AutonomyDateTime, 8–11
                                // FunctionalDateTime, 12 Status, 13 Autonomy, 14–15 Future. Each
                                // 32-bit field is little-endian, with the lowest offset least
                                // significant. For example, bytes 0x01, 0x02, 0x03, 0x04 at
                                // offsets 0–3 give ((4·256+3)·256+2)·256+1 = 0x04030201.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].DeployDateTime = Convert.ToUInt32(((Convert.ToUInt32(myBuffer[(3) + nmax]) * 0x100 + myBuffer[(2) + nmax]) * 0x100 + myBuffer[(1) + nmax]) * 0x100) + (myBuffer[(0) + nmax]);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].AutonomyDateTime = Convert.ToUInt32(((Convert.ToUInt32(myBuffer[(7) + nmax]) * 0x100 + myBuffer[(6) + nmax]) * 0x100 + myBuffer[(5) + nmax]) * 0x100) + (myBuffer[(4) + nmax]);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].FunctionalDateTime = Convert.ToUInt32(((Convert.ToUInt32(myBuffer[(11) + nmax]) * 0x100 + myBuffer[(10) + nmax]) * 0x100 + myBuffer[(9) + nmax]) * 0x100) + (myBuffer[(8) + nmax]);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].Status = myBuffer[(12) + nmax];
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].Autonomy = myBuffer[(13) + nmax];
                                // Future is little-endian too: low byte at offset 14, high byte at
                                // 15.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].Future = (ushort)(myBuffer[(14) + nmax] + myBuffer[(15) + nmax] * 0x100);
                                nmax += 16;
                            }
                            // Block 1 always starts at 4096, wherever block 0 ended (3856). Bytes
                            // 3856–4095 and from 4096+3856 = 7952 onward are never decoded. The
                            // reset after block 1 has no effect because the loop then ends.
                            nmax = 4096;
                        }
                    }
                }
                else
                {
                    return false;
                }
                return st;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the same 8192-byte image that LeggiTestLampade decodes, from the DeviceInfoBackup
        /// records of loop module FromPanel, and writes it in one transfer. Bytes outside the
        /// records (3856–4095 and from 7952 on) stay zero in the buffer passed to the write.
        /// </summary>
        public bool ScriviTestLampade(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                
                // Same model-based label choice as in the reader, with 1 as the first argument.
                if ((_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") || (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA"))
                    AssegnaLabel(1, 19, Cluster, Panel, _SP_RAM, 0);//TestMainLamp
                else
                    AssegnaLabel(1, 90, Cluster, Panel, _SP_RAM, 0);//testMainLamp 


                bool st = true;
                bool allPanel = (HowManyPanel != 0);
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                Byte[] myBuffer = new byte[8192];
                ASCIIEncoding enc = new ASCIIEncoding();
                byte fpanel = 0;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (HowManyPanel == 255)
                {
                    fpanel = 1;
                }
                else
                {
                    fpanel = (byte)(FromPanel + HowManyPanel);
                }

                UInt32 indirizzo = 0;
                int numLett = 0;
                int nmax = 0;
                indirizzo = 1073152;//Program
                byte cLoopModule = 0;
                cLoopModule = FromPanel;

                for (int moduli = cLoopModule; moduli < cLoopModule + 1; moduli++)
                {
                    for (byte blocco = 0; blocco < 2; blocco++)
                    {
                        for (byte punto = 0; punto < (0xF1); punto++)
                        {
                            // AddressUiToByte fills the 4-byte buffer from each 32-bit field. The
                            // inner loops then copy it in reverse, so buffer[3] lands at record
                            // offset 0 and buffer[0] at offset 3.
                            byte[] buffer = new Byte[4];
                            AnchiseFunction.AddressUiToByte(ref buffer, _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].DeployDateTime);
                            int j = 0;
                            for (int i = 3; i >= 0; i--)
                            {
                                myBuffer[(nmax + j)] = buffer[i];
                                j++;
                            }
                            AnchiseFunction.AddressUiToByte(ref buffer, _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].AutonomyDateTime);
                            j = 0;
                            for (int i = 3; i >= 0; i--)
                            {
                                myBuffer[(nmax + j + 4)] = buffer[i];
                                j++;
                            }
                            AnchiseFunction.AddressUiToByte(ref buffer, _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].FunctionalDateTime);
                            j = 0;
                            for (int i = 3; i >= 0; i--)
                            {
                                myBuffer[(nmax + j + 8)] = buffer[i];
                                j++;
                            }
                            myBuffer[(12) + nmax] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].Status;
                            myBuffer[(13) + nmax] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].Autonomy;
                            // Future is split into its low byte (value % 256) at offset 14 and its
                            // high byte at 15, the inverse of the reader. For example, 0x1234 is
                            // stored as 0x34 then 0x12.
                            myBuffer[(14) + nmax] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].Future % 0x100);
                            myBuffer[(15) + nmax] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[moduli].DeviceInfoBackup[blocco].Lamp[punto].Future / 0x100);
                            nmax += 16;
                        }
                        // Same jump to 4096 as in the reader, so both methods use the same offsets
                        // for block 1.
                        nmax = 4096;
                    }
                }
                UInt16 numByteDaLeggere = 3856;
                UInt16 tot = Convert.ToUInt16(numByteDaLeggere * 2);
                // The write runs only after both blocks are packed. An exception while packing,
                // such as FromPanel out of range for LoopModulePrg, skips the transfer and returns
                // false.
                numLett = ScriviPacketStructModuleLoop(myBuffer, indirizzo, 8192, 0, Convert.ToByte((FromPanel)));
                myBuffer = new Byte[numByteDaLeggere];
                // st reports whether the write transferred any bytes.
                st = numLett > 0;
                return st;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        #endregion
        //SCRIVI/LEGGI_COMANDO_A_TEMPO ***********************************************************++
        #region SCRIVI/LEGGI_COMANDO_A_TEMPO
        public bool ScriviPassingCMD(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Sends one stored passing command to loop module FromPanel as a 266-byte frame.
            // HowManyPanel is used as the index of the command in PassingCmd, not as a panel
            // count. Frame layout: 0 status, 1 loop options, 2–3 command, 4–7 address bytes, 8–9
            // memory address, 10–11 byte count. Bytes 12–265 are left zero.
            try
            {
                bool st = true;
                bool allPanel = (HowManyPanel != 0);
                Byte[] myBuffer = new byte[266];
                ASCIIEncoding enc = new ASCIIEncoding();
                byte fpanel = 0;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (HowManyPanel == 255)
                {
                    fpanel = 1;
                }
                else
                {
                    fpanel = (byte)(FromPanel + HowManyPanel);
                }

                UInt32 indirizzo = 0;
                int numLett = 0;
                int nmax = 0;
                indirizzo = 64768;
                byte cLoopModule = 0, cCmd = 0;
                cLoopModule = FromPanel;
                cCmd = HowManyPanel;
                // Byte 0 is always written as 0. LeggiPassingCMD reads this position back into
                // Status.
                myBuffer[0] = 0;
                myBuffer[1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].PassingOptions.Loop;
                // For any model string other than exactly "PRAESIDIA", including
                // "PRAESIDIA-ULTRA", bit 1 of the options byte is forced on, then cleared again
                // for commands 100–107. For "PRAESIDIA" the stored Loop byte is sent as is.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                {
                    myBuffer[1] = AnchiseFunction.SetBit(myBuffer[1], 1, true);
                    switch (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Command)
                    {
                        case 100:
                        case 101:
                        case 102:
                        case 103:
                        case 104:
                        case 105:
                        case 106:
                        case 107:
                            myBuffer[1] = AnchiseFunction.SetBit(myBuffer[1], 1, false);
                            break;
                    }
                }                
                // The command is split little-endian. For example, 304 (0x0130) is sent as 0x30
                // followed by 0x01.
                myBuffer[2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Command % 256);
                myBuffer[3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Command / 256);
                myBuffer[4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Address[0];
                myBuffer[5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Address[1];
                myBuffer[6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Address[2];
                myBuffer[7] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Address[3];
                myBuffer[8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByMemory.Address % 256);
                myBuffer[9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByMemory.Address / 256);
                myBuffer[10] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByMemory.NumByte % 256);
                myBuffer[11] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByMemory.NumByte / 256);
                // For command 48, bytes 8–11 carry one ByLoopCmd data byte followed by three
                // zeros, replacing the memory address and count written above. LeggiPassingCMD
                // reads byte 8 back into ByMemory.NumByte for this command.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Command == 48)
                {
                    myBuffer[8] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByLoopCmd.Data[0];
                    myBuffer[9] = 0;
                    myBuffer[10] = 0;
                    myBuffer[11] = 0;
                }


                numLett = ScriviPacketStructModuleLoop(myBuffer, indirizzo, 266, 0, Convert.ToByte((FromPanel)));
                st = numLett > 0;
                return st;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the 266-byte frame of passing command HowManyPanel of loop module FromPanel and
        /// unpacks it into PassingCmd[cCmd]. Bytes 0–7 and 264–265 are decoded for every command.
        /// The payload from byte 8 is decoded only for commands 48 and 100–104; for any other
        /// command the Bytes fields keep their earlier contents.
        /// </summary>
        public bool LeggiPassingCMD(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                bool st = true;
                bool allPanel = (HowManyPanel != 0);
                Byte[] myBuffer = new byte[266];
                ASCIIEncoding enc = new ASCIIEncoding();
                byte fpanel = 0;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (HowManyPanel == 255)
                {
                    fpanel = 1;
                }
                else
                {
                    fpanel = (byte)(FromPanel + HowManyPanel);
                }

                UInt32 indirizzo = 0;
                int numLett = 0;
                int nmax = 0;
                indirizzo = 64768;
                byte cLoopModule = 0, cCmd = 0;
                cLoopModule = FromPanel;
                cCmd = HowManyPanel;
                numLett = LeggiPacketStructModuleLoop(ref myBuffer, indirizzo, 266, 0, Convert.ToByte((FromPanel)));
                // X is taken from Address[0] as it was before this read, because the decode below
                // overwrites Address[0]. Command 103 uses X as its first ByDirty index.
                byte X = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Address[0];
                // On a short read, false is returned and PassingCmd is not updated.
                if (numLett >= myBuffer.Length)
                {
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Status = myBuffer[0];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].PassingOptions.Loop = myBuffer[1];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Command = (ushort)(myBuffer[2] + myBuffer[3] * 256);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Address[0] = myBuffer[4];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Address[1] = myBuffer[5];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Address[2] = myBuffer[6];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Address[3] = myBuffer[7];
                    // The command payload starts at byte 8.
                    nmax = 8;
                    switch (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Command)
                    {
                        // Command 104 carries only the 2-byte little-endian memory address in
                        // bytes 8–9.
                        case 104:
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByMemory.Address = (ushort)(myBuffer[nmax] + myBuffer[nmax + 1] * 256);
                            break;
                        // Command 100 holds the address in 8–9, the byte count in 10–11, then 128
                        // data bytes in 12–139. All 128 bytes are copied whatever the count says.
                        case 100:
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByMemory.Address = (ushort)(myBuffer[nmax] + myBuffer[nmax + 1] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByMemory.NumByte = (ushort)(myBuffer[nmax + 2] + myBuffer[nmax + 3] * 256);
                            nmax += 4;
                            for (int i = 0; i < 128; i++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByMemory.Data[i] = myBuffer[nmax + i];
                            }
                            break;
                        // Commands 101 and 102 copy bytes 8–263, one byte per element, into
                        // ByDirty.Data[0..255].
                        case 101:
                        case 102:
                            for (int i = 0; i < 256; i++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByDirty.Data[i] = myBuffer[nmax + i];
                            }
                            break;
                        // Command 103 rebuilds 128 little-endian 16-bit values from bytes 8–263
                        // into ByDirty.Data, starting at index X. For example, with X = 10 they
                        // fill Data[10] through Data[137], and Data[10] comes from bytes 8 and 9.
                        case 103:
                            int j = 0;
                            for (int i = X; i < X + 128; i++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByDirty.Data[i] = (ushort)(myBuffer[nmax + j] + myBuffer[nmax + j + 1] * 256);
                                j += 2;
                            }
                            break;
                        // Command 48 takes the count from byte 8, then 32 data bytes from bytes
                        // 9–40.
                        case 48:
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByMemory.NumByte = myBuffer[nmax];
                            nmax++;
                            for (int i = 0; i < 32; i++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].Bytes.ByMemory.Data[i] = myBuffer[nmax + i];
                            }
                            break;
                    }
                    // The two counters sit in the last two bytes of the frame (264 and 265), after
                    // the longest payload, which ends at 263.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].ErrorCounter = myBuffer[264];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[cLoopModule].PassingCmd[cCmd].ByteCounter = myBuffer[265];
                }
                else
                {
                    return false;
                }
                return st;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        #endregion
        //SCRIVI/LEGGI_SaveElement ******************************************
        #region SCRIVI/LEGGI_SaveElement
        public bool ScriviSaveElement(ref Tag_RAM_Globale _SP_RAM, ref byte[] bufferRet,byte Module, byte block, byte point, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, string eventString)
        {
            // Writes into the caller's bufferRet the panel label at offset 8, an empty string at
            // 28 and eventString at 48, with 18 as its count. It then passes 76 bytes to
            // SaveElement, together with block and point, for loop module 0. The count passed for
            // the label is the label's own length.
            try
            {
                bool st = true;
                bool allPanel = false;
                Byte[] myBuffer = new byte[76];
                ASCIIEncoding enc = new ASCIIEncoding();
                byte fpanel = 0;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                UInt32 indirizzo = 0;
                int numLett = 0;
                int nmax = 0;
                // Uses the same fixed address as the lamp test transfers.
                indirizzo = 1073152;
                byte cLoopModule = 0;

                ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Label, ref bufferRet, 8, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Label.Length);//Panel.Label
                ScriviStringa("", ref bufferRet, 28, 0);
                ScriviStringa(eventString, ref bufferRet, 48, 18);
                numLett = SaveElement(ref bufferRet, indirizzo, 76, 0, Convert.ToByte((cLoopModule)), block, point);
                // On success, bufferRet is replaced by the new zero-filled 76-byte myBuffer, so
                // the caller gets back a blank array. On failure, bufferRet keeps the bytes
                // written above and false is returned.
                if (numLett > 0) bufferRet = myBuffer;
                else
                {
                    return false;
                }
                return st;
            }            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public bool ScriviSaveElement_IAS(ref Tag_RAM_Globale _SP_RAM, ref byte[] bufferRet, byte Module, byte block, byte point, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, string eventString)
        {
            // Same flow as ScriviSaveElement, with a 180-byte frame. The PanelFPAMIAS label goes
            // at offset 8 and eventString at 28, with no empty field between them, and
            // SaveElement_IAS does the transfer.
            try
            {
                bool st = true;
                bool allPanel = false;
                Byte[] myBuffer = new byte[180];
                ASCIIEncoding enc = new ASCIIEncoding();
                byte fpanel = 0;
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                UInt32 indirizzo = 0;
                int numLett = 0;
                int nmax = 0;
                indirizzo = 1073152;
                byte cLoopModule = 0;

                ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Label, ref bufferRet, 8, _SP_RAM.LanCluster[Cluster].Nodo[Panel].PanelFPAMIAS.Label.Length);//Panel.Label                
                ScriviStringa(eventString, ref bufferRet, 28, 18);
                numLett = SaveElement_IAS(ref bufferRet, indirizzo, 180, 0, Convert.ToByte((cLoopModule)), block, point);
                // As in ScriviSaveElement, success replaces bufferRet with a zero-filled array,
                // here 180 bytes long.
                if (numLett > 0) bufferRet = myBuffer;
                else
                {
                    return false;
                }
                return st;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        #endregion
        //SCRIVI/LEGGI_MIMIC***************************************** 
        #region SCRIVI/LEGGI_MIMIC
        #region Load Mimic system
        public bool LeggiMimic(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            // Loads the mimic programming of modules FromPanel through fpanel − 1 into MimicPrg. A
            // HowManyPanel of 0 is treated as 1, and 255 sets fpanel to 64. Otherwise fpanel =
            // FromPanel + HowManyPanel; for example, FromPanel 2 and HowManyPanel 3 decode modules
            // 2, 3 and 4.
            try
            {
                AssegnaLabel(0, 87, Cluster, Panel, _SP_RAM,0);//LabelMimic
                bool st = true;
                bool allPanel = (HowManyPanel != 0);
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // The buffer holds 14336 bytes, and 64 modules × 214 bytes = 13696, so every
                // module index up to 63 fits.
                Byte[] myBuffer = new byte[7168*2];
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                ASCIIEncoding enc = new ASCIIEncoding();
                
                int fpanel = 0;
                if (HowManyPanel == 255)
                {
                    fpanel = 64;
                }
                else
                {
                    // The byte cast wraps sums above 255. For example, 200 + 100 gives 44; the
                    // loop then runs zero times and true is returned.
                    fpanel = (byte)(FromPanel + HowManyPanel);
                }
                pb.Maximum = fpanel;
                UInt32 indirizzo = 0;
                int numLett = 0;
                int nmax = 0;
                indirizzo = MappaRam.MimicPrg;//Program
                // When LongBuffer has length 1, the bytes are read from the panel. Otherwise they
                // are copied out of LongBuffer at offset MimicPrg − LoopModulePrg, treating
                // LongBuffer as an image that starts at LoopModulePrg. numLett is then set to the
                // full length so the check below passes. If LongBuffer is too short, Array.Copy
                // throws and the catch returns false.
                if (LongBuffer.Length == 1)
                {
                    numLett = LeggiPacketStruct(ref myBuffer, indirizzo, 7168*2, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    uint offSet = MappaRam.MimicPrg - MappaRam.LoopModulePrg;

                    Array.Copy(LongBuffer, offSet, myBuffer, 0, myBuffer.Length);
                    numLett = myBuffer.Length;
                }
                // Each module takes 214 bytes: 5 inputs of 6 bytes, 32 outputs of 6 bytes, and a
                // 2-byte buzzer field. nmax starts at the offset of module FromPanel in the
                // buffer.
                nmax = FromPanel * (5 * 6 + 32 * 6 + 2);
                // Example: FromPanel 2 starts nmax at 2 × 214 = 428, and each module advances it
                // by 5·6 + 32·6 + 2 = 214 bytes.
                for (int moduli = FromPanel; moduli < fpanel; moduli++)
                {
                    // numLett does not change inside the loop. So the check either fails on the
                    // first module, returning false before anything is decoded, or passes for all
                    // modules.
                    st = st && (numLett >= myBuffer.Length);
                    if (st)
                    {
                        // Each input takes 6 bytes: OnActionId in 0–1 and OffActionId in 2–3 (both
                        // little-endian), Function at 4 and L2Required at 5.
                        for (int input = 0; input < 5; input++)
                        {   //Input mimic panel module
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].MimicInputPrg[input].OnActionId = (ushort)(myBuffer[nmax] + myBuffer[nmax + 1] * 0x100);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].MimicInputPrg[input].OffActionId = (ushort)(myBuffer[nmax + 2] + myBuffer[nmax + 3] * 0x100);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].MimicInputPrg[input].Function = myBuffer[nmax + 4];
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].MimicInputPrg[input].Option.L2Required = myBuffer[nmax + 5];
                            nmax += 6;                            
                        }
                        // Each output takes 6 bytes: BmsRegister in 0–1, Mask in 2–3, BmsPanel at
                        // 4 and option flags at 5.
                        for (int output = 0; output < 32; output++)
                        {//Mimic output mimic panel module
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].MimicOutput[output].BmsRegister = (ushort)(myBuffer[nmax] + myBuffer[nmax + 1] * 0x100);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].MimicOutput[output].Mask = (ushort)(myBuffer[(nmax + 2)] + myBuffer[(nmax + 3)] * 0x100);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].MimicOutput[output].BmsPanel = myBuffer[nmax + 4];
                            // Each flag keeps its bit in its original position rather than
                            // shifting it to bit 0, and the other bits of the option byte are
                            // dropped. For example, option byte 0x06 gives BlinkIfFirst 0,
                            // IgnoreForBlink 2 and IgnoreForBuzzer 4.
                            byte b1 = 0;
                            if (AnchiseFunction.IsBitSet(myBuffer[nmax + 5], 0)) b1 = AnchiseFunction.SetBit(b1, 0, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].MimicOutput[output].Option.BlinkIfFirst = b1;
                            b1 = 0;
                            if (AnchiseFunction.IsBitSet(myBuffer[nmax + 5], 1)) b1 = AnchiseFunction.SetBit(b1, 1, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].MimicOutput[output].Option.IgnoreForBlink = b1;
                            b1 = 0;
                            if (AnchiseFunction.IsBitSet(myBuffer[nmax + 5], 2)) b1 = AnchiseFunction.SetBit(b1, 2, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].MimicOutput[output].Option.IgnoreForBuzzer = b1;
                            nmax += 6;
                        }                       
                        //Panel Module Buzzer
                        byte x = 0;
                        // The buzzer flags are decoded the same way from the first of their 2
                        // bytes. For example, 0x05 gives BeepInAlarm 1, BeepInFault 0 and
                        // BeepNewLedOn 4. The second byte is skipped by nmax += 2.
                        if (AnchiseFunction.IsBitSet(myBuffer[nmax], 0)) x = AnchiseFunction.SetBit(x, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].Buzzer.BeepInAlarm = x;
                        x = 0;
                        if (AnchiseFunction.IsBitSet(myBuffer[nmax], 1)) x = AnchiseFunction.SetBit(x, 1, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].Buzzer.BeepInFault = x;
                        x = 0;
                        if (AnchiseFunction.IsBitSet(myBuffer[nmax], 2)) x = AnchiseFunction.SetBit(x, 2, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[moduli].Buzzer.BeepNewLedOn = x;
                        nmax += 2;
                    }
                    else
                    {
                        return false;
                    }
                    pb.Value++;
                }
                return st;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        #endregion

        #endregion
    }
}
