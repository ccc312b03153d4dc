/*
 * Moves a panel's mimic, terminal and expansion programming between the in-memory image
 * _SP_RAM.LanCluster[Cluster].Nodo[Panel] and fixed addresses in the panel's memory map
 * (MappaRam). The write methods pack fields into a byte buffer and send it in one
 * ScriviPacketStruct call. Each read method fills a buffer, either from the panel through
 * LeggiPacketStruct or by copying from LongBuffer when it holds more than one byte, and then
 * unpacks it into _SP_RAM. Before any transfer, each method points the shared _myCanale at its
 * target: panel 0, or the node's Hornet address when the transfer goes through the gateway, and
 * the given cluster when asked. Failures come back as false with the exception text in a message
 * box, except in ScriviTerminalCfg, which has no handler, and AddLogCircolareException, which
 * writes a hex dump of a buffer to a debug file.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Sends mimic records for indexes FromPanel up to EndPanel-1 of node Panel's MimicPrg in
        /// one packet. HowManyPanel 0 counts as 1, and 0xff means every index from FromPanel to 63.
        /// Otherwise FromPanel 10 with HowManyPanel 3 sends indexes 10, 11 and 12, with EndPanel
        /// 13. Returns true only when ScriviPacketStruct returns a positive count. Any exception
        /// shows its message and returns false.
        /// </summary>
        public bool ScriviMimic(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 87, Cluster, Panel, _SP_RAM, 0);
                bool _Err = true;
                bool _MultipleRead = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                int i;
                // Room for up to 64 records. The array is new and so all zero, which means any
                // byte the loop steps over, such as the reserved buzzer byte, goes out as 0.
                byte[] B = new byte[AnchiseGeneral.MIMICSTRUCT_SIZE * 64];
                if (DaHornetGateway)
                {
                    // The channel's panel address is the node's Hornet address when the transfer
                    // goes through the gateway, otherwise 0.
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // When CambiaClusterCanele is false, _myCanale.Cluster keeps whatever value it
                // already had.
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding myEncoding = new System.Text.ASCIIEncoding();
                int EndPanel = 0;
                if (HowManyPanel == 0xff)
                {
                    EndPanel = 64;
                }
                else
                {
                    // The sum is cast to byte, so it wraps once it passes 255.
                    EndPanel = (byte)(FromPanel + HowManyPanel);
                }
                pb.Maximum = EndPanel;
                uint plc_add = 0;
                int ovriscritto = 0, j = 0;


                // Records are packed from offset 0 of B. The first record written is FromPanel's,
                // and it goes to FromPanel's slot on the panel.
                plc_add = MappaRam.MimicPrg + (uint)(FromPanel * AnchiseGeneral.MIMICSTRUCT_SIZE);
                //tutti i pannelli
                for (i = FromPanel; i < EndPanel; i++)
                {
                    // Five inputs of 6 bytes each, 30 bytes in all: on and off action ids low byte
                    // first, then Function and Option.L2Required.
                    for (int z = 0; z < 5; z++)
                    {
                        // Low byte first: an id of 4660 (0x1234) is stored as 0x34 and then 0x12.
                        B[j] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[z].OnActionId % 256); j++;
                        B[j] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[z].OnActionId / 256); j++;

                        B[j] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[z].OffActionId % 256); j++;
                        B[j] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[z].OffActionId / 256); j++;

                        B[j] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[z].Function; j++;
                        B[j] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicInputPrg[z].Option.L2Required; j++;
                    }

                    //uscite
                    byte b = 0;
                    // Thirty-two outputs of 6 bytes each, 192 bytes in all: BmsRegister and Mask
                    // low byte first, then BmsPanel, then one packed option byte.
                    for (int z = 0; z < 32; z++)
                    {
                        B[j] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[z].BmsRegister % 256); j++;
                        B[j] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[z].BmsRegister / 256); j++;

                        B[j] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[z].Mask % 256); j++;
                        B[j] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[z].Mask / 256); j++;

                        B[j] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[z].BmsPanel; j++;

                        b = 0;
                        // Only bit 0 of each option field is tested. BlinkIfFirst, IgnoreForBlink
                        // and IgnoreForBuzzer become bits 0, 1 and 2 of the packed byte, so all
                        // three set give 0x07.
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[z].Option.BlinkIfFirst, 0)) b = AnchiseFunction.SetBit(b, 0, true);
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[z].Option.IgnoreForBlink, 0)) b = AnchiseFunction.SetBit(b, 1, true);
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].MimicOutput[z].Option.IgnoreForBuzzer, 0)) b = AnchiseFunction.SetBit(b, 2, true);

                        B[j] = b; j++;
                    }

                    //buzzer
                    b = 0;
                    // The buzzer flags are packed the same way: only bit 0 of each field is
                    // tested, and they go into bits 0 to 2 of one byte.
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].Buzzer.BeepInAlarm, 0)) b = AnchiseFunction.SetBit(b, 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].Buzzer.BeepInFault, 0)) b = AnchiseFunction.SetBit(b, 1, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MimicPrg[i].Buzzer.BeepNewLedOn, 0)) b = AnchiseFunction.SetBit(b, 2, true);
                    // With the inputs and outputs this makes 224 bytes per record (30 + 192 + 2),
                    // so j is a multiple of 224 each time a new record starts.
                    B[j] = b; j += 2; //1 byte buzzer e 1 byte riservato
                }
                // Only the records filled above are sent, so other slots on the panel are kept.
                // The caller must keep this size in step with the panel's memory map.
                ovriscritto = ScriviPacketStruct(B, plc_add, (EndPanel - FromPanel) * AnchiseGeneral.MIMICSTRUCT_SIZE);

                // ScriviPacketStruct's return must be positive for the write to count as done.
                _Err &= (ovriscritto > 0);
                return (_Err);
            }
            catch (Exception Ex)
            {
                // Every exception in the packing or the send ends here: its message is shown and
                // the method returns false.
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes Descrizione, a space and the buffer as dash-separated hex pairs (bytes 0x0A, 0xFF
        /// give "0A-FF") to DebugBuffer.log in the startup folder. An existing file is deleted and
        /// recreated first, so the file holds only the latest dump. All exceptions are swallowed,
        /// including the one BitConverter.ToString throws on a null buffer, so a failed dump is
        /// silent.
        /// </summary>
        public void AddLogCircolareException(string Descrizione, byte[] buffer)
        {
            //dump su file di tutto il buffer solo per debug quando ci stanno problemi di comunicazione
            try
            {
                string NomeFile = Application.StartupPath + "\\\\DebugBuffer.log";
                string Stringa = "";
                if (!System.IO.File.Exists(NomeFile))
                    System.IO.File.Create(NomeFile).Close();
                else
                {
                    System.IO.File.Delete(NomeFile);
                    System.IO.File.Create(NomeFile).Close();
                }

                Stringa = BitConverter.ToString(buffer);
                System.IO.StreamWriter LogFile = new System.IO.StreamWriter(NomeFile, true);
                LogFile.WriteLine(Descrizione + " " + Stringa);
                LogFile.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the 71 TerminalCfg.type bytes of node Panel to the panel's TerminalsCfg address
        /// in one packet. Returns true only if ScriviPacketStruct returns a positive count. This
        /// method has no try/catch, so an exception, such as a type array shorter than 71, reaches
        /// the caller.
        /// </summary>
        public bool ScriviTerminalCfg(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            AssegnaLabel(1, 53, Cluster, Panel, _SP_RAM, 0);
            byte[] lB = new byte[71];
            bool _Err = true;
            System.Text.ASCIIEncoding myEncoding = new System.Text.ASCIIEncoding();
            if (DaHornetGateway)
            {
                _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
            }
            else
            {
                _myCanale.Panel = 0;
            }
            if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
            int j = 0;
            // The whole block goes to the one fixed TerminalsCfg address, so FromPanel and
            // HowManyPanel play no part here.
            uint plc_add = MappaRam.TerminalsCfg;

            for (int i = 0; i < 71; i++)
            {
                lB[i] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalCfg.type[i];
            }
            _Err &= (ScriviPacketStruct(lB, plc_add, Convert.ToInt32(lB.Length)) > 0);
            return _Err;
        }

        /// <summary>
        /// Fills TerminalCfg.type[0..70] of node Panel from the 71 bytes at the TerminalsCfg
        /// address. When fewer bytes come back it returns false and leaves _SP_RAM unchanged. On
        /// any exception it shows the message and returns false.
        /// </summary>
        public bool LeggiTerminalCfg(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 46, Cluster, Panel, _SP_RAM, 0);
                bool _Err = true;
                bool _MultipleRead = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                byte[] lB = new byte[71];
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding myEncoding = new System.Text.ASCIIEncoding();
                int EndTerminal = 0;
                EndTerminal = 71;
                uint plc_add = 0;
                int j = 0, k = 0;


                plc_add = MappaRam.TerminalsCfg;
                // A one-byte LongBuffer means no block is held, so the bytes are read from the
                // panel. A longer LongBuffer is taken to hold panel memory that starts at address
                // MappaRam.LoopModulePrg.
                if (LongBuffer.Length == 1)
                {
                    // The return value is used as the count of bytes read, and the loop below
                    // checks it against the buffer length.
                    k = LeggiPacketStruct(ref lB, plc_add, Convert.ToUInt32(lB.Length), 0, FromPanel, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    // The offset into LongBuffer is plc_add - MappaRam.LoopModulePrg.
                    // LongBuffer must hold at least that offset plus the bytes copied, or
                    // Array.Copy throws.
                    uint zz = plc_add - MappaRam.LoopModulePrg;

                    Array.Copy(LongBuffer, zz, lB, 0, lB.Length);
                    // A copy from LongBuffer either fills the whole buffer or throws, so it counts
                    // as a full read.
                    k = lB.Length;
                }

                for (int i = 0; i < EndTerminal; i++)
                {
                    // k does not change inside the loop, so this test either passes for every
                    // index or fails at the first one, before anything is stored.
                    _Err &= (k >= lB.Length);

                    if (_Err)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalCfg.type[i] = lB[j]; j++;
                    }
                    else
                    {
                        return false;
                    }
                }

                return (_Err);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the 4 bytes at the ExpansionPrg address, one per slot, into
        /// ExpansionPrgs[0..3].Type. It uses the same panel-or-LongBuffer source and the same
        /// short-read check as LeggiTerminalCfg, so a short read returns false with nothing stored.
        /// </summary>
        public bool LeggiExpansionPrg(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 46, Cluster, Panel, _SP_RAM, 0);
                bool _Err = true;
                bool _MultipleRead = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                byte[] lB = new byte[4];
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding myEncoding = new System.Text.ASCIIEncoding();
                int EndExpansionPrg = 0;
                EndExpansionPrg = 4;
                uint plc_add = 0;
                int j = 0, k = 0;


                plc_add = MappaRam.ExpansionPrg;
                if (LongBuffer.Length == 1)
                {
                    k = LeggiPacketStruct(ref lB, plc_add, Convert.ToUInt32(lB.Length), 0, FromPanel, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    // Same offset rule as in LeggiTerminalCfg: LongBuffer[0] stands for address
                    // MappaRam.LoopModulePrg, and the copy throws if LongBuffer is too short.
                    uint zz = plc_add - MappaRam.LoopModulePrg;

                    Array.Copy(LongBuffer, zz, lB, 0, lB.Length);
                    k = lB.Length;
                }

                for (int i = 0; i < EndExpansionPrg; i++)
                {
                    _Err &= (k >= lB.Length);

                    if (_Err)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[i].Type = lB[j]; j++;
                    }
                    else
                    {
                        return false;
                    }
                }

                return (_Err);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads 71 terminal program records from the TerminalsPrg address in one transfer and
        /// unpacks each into TerminalPrg[i] of node Panel. The parser walks a single running offset
        /// j and uses 120 bytes per terminal, so terminal i starts at byte i*120. The 120 bytes are
        /// 20 label, 24 common line, 6 zone, 18 I/O, 12 threshold types, 4 signal mask, 10 masks,
        /// 10 thresholds and 16 patterns. A short read returns false before any terminal is
        /// touched. An exception part way through leaves the earlier terminals already updated.
        /// </summary>
        public bool LeggiTerminalsPrg(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 46, Cluster, Panel, _SP_RAM, 0);
                bool _Err = true;
                bool _MultipleRead = (HowManyPanel != 0);
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                byte[] lB = new byte[71 * AnchiseGeneral.TERMSTRUCT_SIZE];
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding myEncoding = new System.Text.ASCIIEncoding();
                int EndTerminalPrg = 0;
                EndTerminalPrg = 71;
                uint plc_add = 0;
                int j = 0, k = 0;


                plc_add = MappaRam.TerminalsPrg;
                if (LongBuffer.Length == 1)
                {
                    // As in the other read methods, the return value is used as the byte count and
                    // checked against lB.Length in the loop.
                    k = LeggiPacketStruct(ref lB, plc_add, Convert.ToUInt32(lB.Length), 0, FromPanel, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    uint zz = plc_add - MappaRam.LoopModulePrg;

                    Array.Copy(LongBuffer, zz, lB, 0, lB.Length);
                    k = lB.Length;
                }

                for (int i = 0; i < EndTerminalPrg; i++)
                {
                    _Err &= (k >= lB.Length);

                    if (_Err)
                    {
                        //terminale standard
                        AnchiseGeneral.T_CommonLineMicroPrg lComLine;
                        // A fresh object is filled here and then assigned whole, so nothing from
                        // the previous CommonLinePrg is kept.
                        lComLine = new AnchiseGeneral.T_CommonLineMicroPrg();

                        // The label takes the first 20 bytes, and the offsets below count from the
                        // byte after it.
                        LeggiStringa(ref lComLine.Label, lB, j); j += 20;

                        // The byte after Mode is skipped. The 16-bit fields are low byte first, so
                        // bytes 0x10, 0x01 give 272.
                        lComLine.Mode = lB[j];
                        lComLine.InputGroups = (UInt16)(lB[j + 2] + lB[j + 3] * 256);
                        lComLine.OutputGroup = (UInt16)(lB[j + 4] + lB[j + 5] * 256);
                        lComLine.OnActionID = (UInt16)(lB[j + 6] + lB[j + 7] * 256);
                        lComLine.OffActionID = (UInt16)(lB[j + 8] + lB[j + 9] * 256);

                        byte b = 0;
                        // Output signal bits keep their positions in the byte. A byte of 0x0C
                        // leaves SigForStdby at 0 and gives SigForEW 0x0C, not 3.
                        if (AnchiseFunction.IsBitSet(lB[j + 10], 0)) b = AnchiseFunction.SetBit(b, 0, true);
                        if (AnchiseFunction.IsBitSet(lB[j + 10], 1)) b = AnchiseFunction.SetBit(b, 1, true);
                        lComLine.Output.OutputSignals.ByBit.SigForStdby = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 10], 2)) b = AnchiseFunction.SetBit(b, 2, true);
                        if (AnchiseFunction.IsBitSet(lB[j + 10], 3)) b = AnchiseFunction.SetBit(b, 3, true);
                        lComLine.Output.OutputSignals.ByBit.SigForEW = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 10], 4)) b = AnchiseFunction.SetBit(b, 4, true);
                        if (AnchiseFunction.IsBitSet(lB[j + 10], 5)) b = AnchiseFunction.SetBit(b, 5, true);
                        lComLine.Output.OutputSignals.ByBit.SigForPreal = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 10], 6)) b = AnchiseFunction.SetBit(b, 6, true);
                        if (AnchiseFunction.IsBitSet(lB[j + 10], 7)) b = AnchiseFunction.SetBit(b, 7, true);
                        lComLine.Output.OutputSignals.ByBit.SigForAll = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 11], 0)) b = AnchiseFunction.SetBit(b, 0, true);
                        if (AnchiseFunction.IsBitSet(lB[j + 11], 1)) b = AnchiseFunction.SetBit(b, 1, true);
                        lComLine.Flags.PreactiveMode = b;

                        b = 0;
                        // These two bits are shifted down, unlike the output signals above: bits 2
                        // and 3 set give OutDisableMode 3.
                        if (AnchiseFunction.IsBitSet(lB[j + 11], 2)) b = AnchiseFunction.SetBit(b, 0, true);
                        if (AnchiseFunction.IsBitSet(lB[j + 11], 3)) b = AnchiseFunction.SetBit(b, 1, true);
                        lComLine.Flags.OutDisableMode = b;

                        b = 0;
                        // Each remaining flag is a single bit stored as 0 or 1.
                        if (AnchiseFunction.IsBitSet(lB[j + 11], 4)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.Unlatching = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 11], 5)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.EvaluateAlert = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 11], 6)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.Tacitabile = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 11], 7)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.LogOutActivation = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 12], 0)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.PostResetFiltered = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 12], 1)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.Filtered = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 12], 2)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.UseVerify = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 12], 3)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.NoSupervision = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 12], 4)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.Inverted = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 12], 5)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.OutputLatched = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 12], 6)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.AlertToSupervise = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 12], 7)) b = AnchiseFunction.SetBit(b, 0, true);
                        lComLine.Flags.NoPullup = b;

                        // The byte after the flag bytes is skipped.
                        lComLine.Endurance = (UInt16)(lB[j + 14] + lB[j + 15] * 256);
                        lComLine.Delay = (UInt16)(lB[j + 16] + lB[j + 17] * 256);
                        lComLine.FilterTime = (lB[j + 18]);
                        lComLine.Verification_OFF_Time = (lB[j + 19]);
                        lComLine.Verification_Check_time = (UInt16)(lB[j + 20] + lB[j + 21] * 256);
                        lComLine.AssociatedAudioZone = (UInt16)(lB[j + 22] + lB[j + 23] * 256);

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg = lComLine;

                        j += 24;

                        //zone
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].Zone.PreAlarmTime = (UInt16)(lB[j + 0] + lB[j + 1] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].Zone.RecognizeTime = (UInt16)(lB[j + 2] + lB[j + 3] * 256);
                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 4], 0)) b = AnchiseFunction.SetBit(b, 0, true);
                        // Only bit 0 of the flag byte is used. The byte after it is skipped by the
                        // advance of 6.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].Zone.Flags.CorrelationTypeB = b;

                        j += 6;

                        //new io
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.ResetTime = (UInt16)(lB[j + 0] + lB[j + 1] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.DelayCO = (UInt16)(lB[j + 2] + lB[j + 3] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.ModesCO = lB[j + 4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.GasType = lB[j + 5];

                        b = 0;
                        // Bits 0 to 6 of this byte each become a flag of 0 or 1. Bit 7 and the
                        // byte after it are not read.
                        if (AnchiseFunction.IsBitSet(lB[j + 6], 0)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.InputOptionMicro.DetectMissing = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 6], 1)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.InputOptionMicro.DetectCallPoint = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 6], 2)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.InputOptionMicro.ShortAsActive = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 6], 3)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.InputOptionMicro.SwapAlarmQuietRange = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 6], 4)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.InputOptionMicro.UnlatchingPrealarm = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 6], 5)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.InputOptionMicro.StandardOxygen = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 6], 6)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.InputOptionMicro.ResetMonitor = b;

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.CleanAirCurrent = (ushort)(lB[j + 8] + lB[j + 9] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.FullScaleCurrent = (ushort)(lB[j + 10] + lB[j + 11] * 256);

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.Current.MaxValue = (ushort)(lB[j + 12] + lB[j + 13] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.Current.MinValue = (ushort)(lB[j + 14] + lB[j + 15] * 256);
                        // The last byte of this 18-byte block is skipped.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.Current.Unit= (lB[j + 16]);

                        j += 18;

                        //threshold types
                        for (byte r = 0; r < 3; r++)
                        {
                            // Three threshold types of 4 bytes each: TimeWindow low byte first,
                            // RangeType, then one packed byte.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.ThresholdType[r].TimeWindow = (ushort)(lB[j + 0] + lB[j + 1] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.ThresholdType[r].RangeType = lB[j + 2];

                            b = 0;
                            if (AnchiseFunction.IsBitSet(lB[j + 3], 0)) b = AnchiseFunction.SetBit(b, 0, true);
                            if (AnchiseFunction.IsBitSet(lB[j + 3], 1)) b = AnchiseFunction.SetBit(b, 1, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.ThresholdType[r].TWA.TWA_Mode = b;

                            b = 0;
                            if (AnchiseFunction.IsBitSet(lB[j + 3], 2)) b = AnchiseFunction.SetBit(b, 0, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.ThresholdType[r].TWA.ClearOnReset = b;

                            b = 0;
                            // Bits 3 to 7 are shifted down into Timer, giving 0 to 31. A packed
                            // byte of 0x2D gives TWA_Mode 1, ClearOnReset 1 and Timer 5.
                            if (AnchiseFunction.IsBitSet(lB[j + 3], 3)) b = AnchiseFunction.SetBit(b, 0, true);
                            if (AnchiseFunction.IsBitSet(lB[j + 3], 4)) b = AnchiseFunction.SetBit(b, 1, true);
                            if (AnchiseFunction.IsBitSet(lB[j + 3], 5)) b = AnchiseFunction.SetBit(b, 2, true);
                            if (AnchiseFunction.IsBitSet(lB[j + 3], 6)) b = AnchiseFunction.SetBit(b, 3, true);
                            if (AnchiseFunction.IsBitSet(lB[j + 3], 7)) b = AnchiseFunction.SetBit(b, 4, true);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.ThresholdType[r].TWA.Timer = b;

                            j += 4;
                        }

                        //threhold mask
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.TermCmd.TerminalCommands = lB[j];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.CmdMode.TerminalCommandsMode = lB[j + 1];

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 2], 0)) b = AnchiseFunction.SetBit(b, 0, true);
                        // Every mask bit becomes a flag of 0 or 1. Bits 6 and 7 of the second mask
                        // byte are not read.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.Alarm = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 2], 1)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.Prealarm = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 2], 2)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.EarlyWarning = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 2], 3)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.Fault = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 2], 4)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.Disabled = b;

                        b = 0;
                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 2], 5)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.Day = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 2], 6)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.Monitor = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 2], 7)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.Supervision = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 3], 0)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.GasAlarm = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 3], 1)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.Mains = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 3], 2)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.Sounder = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 3], 3)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.Dialler = b;

                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 3], 4)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.FaultDialler = b;

                        b = 0;
                        b = 0;
                        if (AnchiseFunction.IsBitSet(lB[j + 3], 5)) b = AnchiseFunction.SetBit(b, 0, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.SignalMask.Rele = b;

                        j += 4;

                        //masks
                        Array.Copy(lB, j, _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].NewIOPrg.TerminalMask, 0, Convert.ToInt32(9));
                        j += 10;

                        //thresholds
                        for (int z = 0; z < 5; z++)
                        {
                            // Five thresholds, low byte first, with threshold z at offset j + 2z.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].Threshold[z] = (ushort)(lB[j + z * 2] + lB[j + z * 2 + 1] * 256);
                        }
                        j += 10;

                        //pattern
                        for (int z = 0; z < 4; z++)
                        {
                            // Each pattern takes 4 bytes: NacPattern low byte first, Length, then
                            // one byte that is not read.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].Pattern[z].NacPattern = (ushort)(lB[j] + lB[j + 1] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].Pattern[z].Length = lB[j + 2];
                            j += 4;
                        }

                    }
                    else
                    {
                        return false;
                    }
                }

                // This is reached only when every terminal was parsed, so it returns true.
                return (_Err);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
    }
}
