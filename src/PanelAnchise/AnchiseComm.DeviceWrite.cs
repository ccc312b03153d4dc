/*
 * Packs panel configuration held in memory into byte buffers for transfer to the panel.
 * ScriviDevice and ScriviDeviceCommonLine serialise a range of loop devices into fixed-size
 * records. Each record's common-line block is delegated to ScriviCommonLine, and afterwards the
 * caller's startAd moves past a whole fixed-size device block so the next call starts after it.
 * ScriviUpdateCanModule sets per-panel bits in 32-bit masks at fixed offsets of a 40-byte buffer.
 * When asked, it sends that buffer to the MappaRam.UpdateCanModule address through
 * ScriviPacketStruct. All three methods show any exception in a message box and return false
 * rather than throwing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Writes devices startDevice up to but not including stopDevice of the list at
        /// LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop] into buffer, one
        /// record per device, starting at startAd. Each record is 6 header bytes, a common-line
        /// block of 48 bytes (50 when NewCommonLine is set) and 6 trailing bytes, so 60 or 62 bytes
        /// in all. Device i's record therefore starts at startAd + (i - startDevice) * 60, or * 62.
        /// If startDevice is not below stopDevice, nothing is written but startAd still advances.
        /// </summary>
        public static bool ScriviDevice(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
                                         ref byte[] buffer,
                                         ref int startAd,
                                         byte stopAd,
                                         byte startDevice,
                                         byte stopDevice,
                                         int modulo,
                                         byte loop,
                                         byte Cluster,
                                         byte Panel,
                                         bool NewCommonLine)
        {
            // index mirrors the loop counter outside the try so the catch block can report which
            // device was being written when the exception occurred.
            int index = 0;
            try
            {
                Boolean ret = true;
                int j = 0;
                j = startAd;
                // Records are written at the running offset j while startAd stays fixed until the
                // loop ends. If buffer is too short for a record, an IndexOutOfRangeException
                // reaches the catch, which returns false; earlier records stay in buffer and
                // startAd is not advanced.
                for (int i = startDevice; i < stopDevice; i++)
                {
                    index = i;

                    byte[] numSeriale = new byte[4];
                    // AddressUiToByte fills the four bytes of numSeriale from the device's
                    // SerialNumber, and they are copied to buffer[j] through buffer[j + 3] in
                    // array order.
                    AnchiseFunction.AddressUiToByte(ref numSeriale, _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].SerialNumber);
                    byte valore;
                    for (byte index1 = 0; index1 < numSeriale.Length; index1++) buffer[j + index1] = numSeriale[index1];
                    // Father goes at header offset 4; header offset 5 is skipped by the j += 6
                    // below and keeps whatever buffer already held there.
                    buffer[j + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].Father;

                    j += 6;

                    // ScriviCommonLine receives j by value and does not move it, so the fixed 48
                    // or 50 byte step below is what places the trailing fields after the
                    // common-line block.
                    ScriviCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].CommonLinePrg, ref buffer, j, NewCommonLine);

                    if (!NewCommonLine)
                        j += 48;
                    else
                        j += 50;

                    // Main sensitivity byte: each field is taken in place, with bits 0-2 from
                    // SmokeSensitivity, 3-4 from HeatSensitivity and 5-7 from Mode. The fields
                    // must already hold their values in those bit positions: Smoke 0x05, Heat 0x08
                    // and Mode 0x20 give 0x2D, while Heat 0x01 adds nothing. Bits are only set,
                    // never cleared, so the byte must start at zero for the result to match the
                    // fields.
                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].MainSensitivity.MainSensitivityByBit.SmokeSensitivity;

                    if (AnchiseFunction.IsBitSet(valore, 0)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 0, true);
                    if (AnchiseFunction.IsBitSet(valore, 1)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 1, true);
                    if (AnchiseFunction.IsBitSet(valore, 2)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 2, true);

                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].MainSensitivity.MainSensitivityByBit.HeatSensitivity;

                    if (AnchiseFunction.IsBitSet(valore, 3)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 3, true);
                    if (AnchiseFunction.IsBitSet(valore, 4)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 4, true);

                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].MainSensitivity.MainSensitivityByBit.Mode;

                    if (AnchiseFunction.IsBitSet(valore, 5)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 5, true);
                    if (AnchiseFunction.IsBitSet(valore, 6)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 6, true);
                    if (AnchiseFunction.IsBitSet(valore, 7)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 7, true);

                    // Second sensitivity byte at j + 1 uses the same in-place split as the main
                    // byte: bits 0-2 smoke, 3-4 heat, 5-7 mode.
                    valore = 0x00;
                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity;

                    if (AnchiseFunction.IsBitSet(valore, 0)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 0, true);
                    if (AnchiseFunction.IsBitSet(valore, 1)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 1, true);
                    if (AnchiseFunction.IsBitSet(valore, 2)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 2, true);

                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity;

                    if (AnchiseFunction.IsBitSet(valore, 3)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 3, true);
                    if (AnchiseFunction.IsBitSet(valore, 4)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 4, true);

                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].SecondSensitivity.SecondSensitivityByBit.Mode;

                    if (AnchiseFunction.IsBitSet(valore, 5)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 5, true);
                    if (AnchiseFunction.IsBitSet(valore, 6)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 6, true);
                    if (AnchiseFunction.IsBitSet(valore, 7)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 7, true);

                    valore = 0x00;
                    // TimerIdx is copied whole into j + 2, replacing whatever was there, unlike
                    // the OR-merged bytes around it.
                    buffer[j + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].TimerIdx;

                    // Options byte at j + 3: each flag is read at its own output position,
                    // FollowGuarded at bit 0, FollowTimer at bit 1 and so on up to LedBlink at bit
                    // 6. A FollowTimer value of 1 therefore sets nothing, while 2 sets bit 1.
                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].Options.FollowGuarded;

                    if (AnchiseFunction.IsBitSet(valore, 0)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 0, true);

                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].Options.FollowTimer;

                    if (AnchiseFunction.IsBitSet(valore, 1)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 1, true);

                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].Options.RepeatitionOutput;

                    if (AnchiseFunction.IsBitSet(valore, 2)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 2, true);

                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].Options.NoIncRemoteNum;

                    if (AnchiseFunction.IsBitSet(valore, 3)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 3, true);

                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].Options.LedAutoDrived;

                    if (AnchiseFunction.IsBitSet(valore, 4)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 4, true);

                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].Options.RemoteBlink;

                    if (AnchiseFunction.IsBitSet(valore, 5)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 5, true);

                    valore = 0x00;
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].Options.LedBlink;

                    if (AnchiseFunction.IsBitSet(valore, 6)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 6, true);

                    valore = 0x00;
                    // Split is the exception: its bit 0 is moved to bit 7, so Split = 1 adds 0x80
                    // to the options byte.
                    valore = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].Options.Split;

                    if (AnchiseFunction.IsBitSet(valore, 0)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 7, true);

                    // Group and ExtendedDataIndex fill the last two bytes of the record, then j
                    // moves to the start of the next record.
                    buffer[j + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].Group;
                    buffer[j + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[modulo].LoopPrg[loop].Device[index].ExtendedDataIndex;

                    j += 6;

                }

                // startAd advances by the size of the whole block, whatever range was written.
                // With startDevice 10 and stopDevice 20 it still moves by 14460 (or 14942), not by
                // the 600 bytes actually filled.
                if (!NewCommonLine)
                    startAd += 14460;
                else
                    startAd += 14942;
                // ret is true on every path through the try block, so false comes only from the
                // catch.
                return ret;
            }
            catch (System.Exception ex)
            {
                // The message is the exception text with the failing device index appended
                // directly, with no separator.
                MessageBox.Show(ex.Message + index.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same record layout as ScriviDevice, but it takes the device array directly.
        /// </summary>
        public static bool ScriviDeviceCommonLine(ref AnchiseGeneral.T_LoopDevPrg[] Device,
                                         ref byte[] buffer,
                                         ref int startAd,
                                         byte stopAd,
                                         byte startDevice,
                                         byte stopDevice,
                                         int modulo,
                                         byte loop,
                                         byte Cluster,
                                         byte Panel,
                                         bool NewCommonLine)
        {
            // Holds the current device number for the catch message. The method follows the same
            // steps as ScriviDevice but reads Device[i] from the passed array, so the caller
            // chooses which device list is serialised.
            int index = 0;
            try
            {
                Boolean ret = true;
                int j = 0;
                j = startAd;

                // Device must have at least stopDevice elements, and buffer must have room for
                // every 60 or 62 byte record from startAd. Running past either ends in the catch,
                // with startAd unchanged.
                for (int i = startDevice; i < stopDevice; i++)
                {
                    index = i;

                    byte[] NumSeriale = new byte[4];
                    AnchiseFunction.AddressUiToByte(ref NumSeriale, Device[i].SerialNumber);
                    byte Valore;
                    for (byte WOrk = 0; WOrk < NumSeriale.Length; WOrk++) buffer[j + WOrk] = NumSeriale[WOrk];
                    // Father at header offset 4; offset 5 is skipped by the j += 6 below and left
                    // as it was.
                    buffer[j + 4] = Device[i].Father;

                    j += 6;

                    // The ref points at the CommonLinePrg stored in the caller's array element
                    // itself. The 48 or 50 byte step after the call places the trailing six bytes.
                    ScriviCommonLine(ref Device[i].CommonLinePrg, ref buffer, j, NewCommonLine);

                    if (!NewCommonLine)
                        j += 48;
                    else
                        j += 50;

                    // Bits 0-2, 3-4 and 5-7 of the byte at j come from the same bit positions of
                    // SmokeSensitivity, HeatSensitivity and Mode. Only set bits are copied, so any
                    // bits already set in buffer remain.
                    Valore = 0x00;
                    Valore = Device[i].MainSensitivity.MainSensitivityByBit.SmokeSensitivity;

                    if (AnchiseFunction.IsBitSet(Valore, 0)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 0, true);
                    if (AnchiseFunction.IsBitSet(Valore, 1)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 1, true);
                    if (AnchiseFunction.IsBitSet(Valore, 2)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 2, true);

                    Valore = 0x00;
                    Valore = Device[i].MainSensitivity.MainSensitivityByBit.HeatSensitivity;

                    if (AnchiseFunction.IsBitSet(Valore, 3)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 3, true);
                    if (AnchiseFunction.IsBitSet(Valore, 4)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 4, true);

                    Valore = 0x00;
                    Valore = Device[i].MainSensitivity.MainSensitivityByBit.Mode;

                    if (AnchiseFunction.IsBitSet(Valore, 5)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 5, true);
                    if (AnchiseFunction.IsBitSet(Valore, 6)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 6, true);
                    if (AnchiseFunction.IsBitSet(Valore, 7)) buffer[j] = AnchiseFunction.SetBit(buffer[j], 7, true);

                    // Second sensitivity byte at j + 1, built with the same bit split as the main
                    // one.
                    Valore = 0x00;
                    Valore = 0x00;
                    Valore = Device[i].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity;

                    if (AnchiseFunction.IsBitSet(Valore, 0)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 0, true);
                    if (AnchiseFunction.IsBitSet(Valore, 1)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 1, true);
                    if (AnchiseFunction.IsBitSet(Valore, 2)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 2, true);

                    Valore = 0x00;
                    Valore = Device[i].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity;

                    if (AnchiseFunction.IsBitSet(Valore, 3)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 3, true);
                    if (AnchiseFunction.IsBitSet(Valore, 4)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 4, true);

                    Valore = 0x00;
                    Valore = Device[i].SecondSensitivity.SecondSensitivityByBit.Mode;

                    if (AnchiseFunction.IsBitSet(Valore, 5)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 5, true);
                    if (AnchiseFunction.IsBitSet(Valore, 6)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 6, true);
                    if (AnchiseFunction.IsBitSet(Valore, 7)) buffer[j + 1] = AnchiseFunction.SetBit(buffer[j + 1], 7, true);

                    Valore = 0x00;
                    // TimerIdx overwrites j + 2 outright.
                    buffer[j + 2] = Device[i].TimerIdx;

                    // Options at j + 3: FollowGuarded through LedBlink each supply the bit
                    // matching their output position, 0 to 6.
                    Valore = 0x00;
                    Valore = Device[i].Options.FollowGuarded;

                    if (AnchiseFunction.IsBitSet(Valore, 0)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 0, true);

                    Valore = 0x00;
                    Valore = Device[i].Options.FollowTimer;

                    if (AnchiseFunction.IsBitSet(Valore, 1)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 1, true);

                    Valore = 0x00;
                    Valore = Device[i].Options.RepeatitionOutput;

                    if (AnchiseFunction.IsBitSet(Valore, 2)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 2, true);

                    Valore = 0x00;
                    Valore = Device[i].Options.NoIncRemoteNum;

                    if (AnchiseFunction.IsBitSet(Valore, 3)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 3, true);

                    Valore = 0x00;
                    Valore = Device[i].Options.LedAutoDrived;

                    if (AnchiseFunction.IsBitSet(Valore, 4)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 4, true);

                    Valore = 0x00;
                    Valore = Device[i].Options.RemoteBlink;

                    if (AnchiseFunction.IsBitSet(Valore, 5)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 5, true);

                    Valore = 0x00;
                    Valore = Device[i].Options.LedBlink;

                    if (AnchiseFunction.IsBitSet(Valore, 6)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 6, true);

                    // Split's bit 0 becomes bit 7 of the options byte.
                    Valore = Device[i].Options.Split;
                    if (AnchiseFunction.IsBitSet(Valore, 0)) buffer[j + 3] = AnchiseFunction.SetBit(buffer[j + 3], 7, true);

                    buffer[j + 4] = Device[i].Group;
                    buffer[j + 5] = Device[i].ExtendedDataIndex;

                    j += 6;
                }

                // startAd advances by 14460, the size of 241 records of 60 bytes, or by 14942,
                // the size of 241 records of 62 bytes, when NewCommonLine is set.
                if (!NewCommonLine)
                    startAd += 14460;
                else
                    startAd += 14942;

                // Always true here; failures return false only through the catch.
                return ret;
            }
            catch (System.Exception ex)
            {
                // Shows the exception text followed directly by the device number.
                MessageBox.Show(ex.Message + index.ToString());
                return false;
            }
        }
        /// <summary>
        /// Marks panel FromPanel in one of the 32-bit masks kept in the first 40 bytes of buffer,
        /// with the mask chosen by Scheda. If write is set, it then sends those 40 bytes to
        /// MappaRam.UpdateCanModule. A panel whose MODELLO is not exactly "PRAESIDIA" is skipped
        /// and reported as success, with buffer and _myCanale untouched.
        /// </summary>
        public bool ScriviUpdateCanModule(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel,
                                      byte HowManyPanel, byte Cluster, byte Panel,
                                      bool CambiaClusterCanele, bool DaHornetGateway,
                                      byte HornetGateway, byte Scheda, ref byte[] buffer, bool write)
        {
            try
            {
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                    return true;
                Boolean ret = true;

                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                // _myCanale is instance state: Panel becomes the Hornet address when going through
                // a Hornet gateway and 0 otherwise. Cluster changes only when CambiaClusterCanele
                // is set, so otherwise the cluster from an earlier call stays in place. These
                // values persist after the method returns.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }

                else
                {
                    _myCanale.Panel = 0;
                }

                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                int indexBuffer = 0;

                if (HowManyPanel == 255)
                {
                    indexBuffer = 29124;
                }

                else
                {
                    indexBuffer = (byte)(FromPanel + HowManyPanel);
                }

                uint uintMem = 0;
                int written = 0;
                int index = 0;
                index = 0;
                // uintMem is the destination address given to ScriviPacketStruct at the end.
                uintMem = MappaRam.UpdateCanModule;
                index = 0;
                uint Memo = 0;

                byte[] MemoArray = new byte[4];

                // Scheda selects the mask offset: 1 at 0, 0 at 4, 2 at 16, 3 at 20, 7 and 10 at
                // 24, 6 at 28, 8 at 32. Each case reads the mask, sets bit FromPanel and stores it
                // back, so bits from earlier calls build up. Any other Scheda leaves buffer
                // unchanged, but it is still sent when write is set.
                switch (Scheda)
                {
                    case 1:
                        Memo = 0;
                        // buffer must hold at least 40 bytes: the cases read masks up to offset
                        // 35, and the packet write sends 40.
                        Memo = System.BitConverter.ToUInt32(buffer, 0);
                        Memo = AnchiseFunction.SetBit32(Memo, FromPanel, true);
                        // The mask is written back as four little-endian bytes, including bit 31.
                        MemoArray = System.BitConverter.GetBytes(Memo);
                        buffer[index] = MemoArray[0];
                        buffer[index + 1] = MemoArray[1];
                        buffer[index + 2] = MemoArray[2];
                        buffer[index + 3] = MemoArray[3];
                        break;
                    // Scheda 0 sets two adjacent bits, FromPanel and FromPanel + 1, in the mask at
                    // offset 4 and copies the result to offsets 4, 8 and 12. This replaces
                    // whatever masks 8 and 12 held. For FromPanel 3 on a zero mask the value is
                    // 0x18, stored in each slot as bytes 18 00 00 00.
                    case 0:
                        Memo = 0;
                        Memo = System.BitConverter.ToUInt32(buffer, 4);
                        Memo = AnchiseFunction.SetBit32(Memo, FromPanel, true);
                        // Convert.ToByte throws OverflowException when FromPanel is 255, and the
                        // catch turns that into a false return.
                        Memo = AnchiseFunction.SetBit32(Memo, Convert.ToByte(FromPanel + 1), true);
                        MemoArray = System.BitConverter.GetBytes(Memo);
                        index += 4;
                        buffer[index] = MemoArray[0];
                        buffer[index + 1] = MemoArray[1];
                        buffer[index + 2] = MemoArray[2];
                        buffer[index + 3] = MemoArray[3];

                        index += 4;
                        buffer[index] = MemoArray[0];
                        buffer[index + 1] = MemoArray[1];
                        buffer[index + 2] = MemoArray[2];
                        buffer[index + 3] = MemoArray[3];

                        index += 4;
                        buffer[index] = MemoArray[0];
                        buffer[index + 1] = MemoArray[1];
                        buffer[index + 2] = MemoArray[2];
                        buffer[index + 3] = MemoArray[3];

                        break;
                    case 2:
                        Memo = 0;
                        Memo = System.BitConverter.ToUInt32(buffer, 16);
                        Memo = AnchiseFunction.SetBit32(Memo, FromPanel, true);
                        MemoArray = System.BitConverter.GetBytes(Memo);
                        index += 16;
                        buffer[index] = MemoArray[0];
                        buffer[index + 1] = MemoArray[1];
                        buffer[index + 2] = MemoArray[2];
                        buffer[index + 3] = MemoArray[3];
                        break;
                    case 3:
                        Memo = 0;
                        Memo = System.BitConverter.ToUInt32(buffer, 20);
                        Memo = AnchiseFunction.SetBit32(Memo, FromPanel, true);
                        MemoArray = System.BitConverter.GetBytes(Memo);
                        index += 20;
                        buffer[index] = MemoArray[0];
                        buffer[index + 1] = MemoArray[1];
                        buffer[index + 2] = MemoArray[2];
                        buffer[index + 3] = MemoArray[3];
                        break;
                    // Scheda 7 sets bits FromPanel and FromPanel + 1 in the mask at offset 24.
                    case 7:
                        Memo = 0;
                        Memo = System.BitConverter.ToUInt32(buffer, 24);
                        Memo = AnchiseFunction.SetBit32(Memo, FromPanel, true);
                        Memo = AnchiseFunction.SetBit32(Memo, Convert.ToByte(FromPanel + 1), true);
                        MemoArray = System.BitConverter.GetBytes(Memo);
                        index += 24;
                        buffer[index] = MemoArray[0];
                        buffer[index + 1] = MemoArray[1];
                        buffer[index + 2] = MemoArray[2];
                        buffer[index + 3] = MemoArray[3];
                        break;
                    // Scheda 10 uses the same offset-24 mask as Scheda 7 and sets the same two
                    // bits, then also sets bit 1 of the mask's lowest byte. For FromPanel 4 on a
                    // zero mask that gives 0x30 plus 0x02, a first byte of 0x32.
                    case 10:
                        Memo = 0;
                        Memo = System.BitConverter.ToUInt32(buffer, 24);
                        Memo = AnchiseFunction.SetBit32(Memo, FromPanel, true);
                        Memo = AnchiseFunction.SetBit32(Memo, Convert.ToByte(FromPanel + 1), true);
                        MemoArray = System.BitConverter.GetBytes(Memo);
                        index += 24;
                        MemoArray[0] = AnchiseFunction.SetBit(MemoArray[0], 1, true);
                        buffer[index] = MemoArray[0];
                        buffer[index + 1] = MemoArray[1];
                        buffer[index + 2] = MemoArray[2];
                        buffer[index + 3] = MemoArray[3];
                        break;
                    case 6:
                        Memo = 0;
                        Memo = System.BitConverter.ToUInt32(buffer, 28);
                        Memo = AnchiseFunction.SetBit32(Memo, FromPanel, true);
                        MemoArray = System.BitConverter.GetBytes(Memo);
                        index += 28;
                        buffer[index] = MemoArray[0];
                        buffer[index + 1] = MemoArray[1];
                        buffer[index + 2] = MemoArray[2];
                        buffer[index + 3] = MemoArray[3];
                        break;
                    case 8:
                        Memo = 0;
                        Memo = System.BitConverter.ToUInt32(buffer, 32);
                        Memo = AnchiseFunction.SetBit32(Memo, FromPanel, true);
                        MemoArray = System.BitConverter.GetBytes(Memo);
                        index += 32;
                        buffer[index] = MemoArray[0];
                        buffer[index + 1] = MemoArray[1];
                        buffer[index + 2] = MemoArray[2];
                        buffer[index + 3] = MemoArray[3];
                        break;
                }
                // Only the first 40 bytes are sent. With write false nothing is sent and written
                // stays 0, so the method returns false even though buffer was updated. With write
                // set, a ScriviPacketStruct result of 0 or less also gives false.
                if (write) written = ScriviPacketStruct(buffer, uintMem, 40);
                ret &= (written > 0);
                return ret;
            }
            catch (System.Exception ex)
            {
                // Any exception, such as that OverflowException or an index past the end of buffer
                // or LanCluster, is shown and returned as false. _myCanale keeps whatever was set
                // before the failure.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
