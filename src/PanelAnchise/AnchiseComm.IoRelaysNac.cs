/*
 * Reads and writes the setup records of three module kinds held in
 * _SP_RAM.LanCluster[Cluster].Nodo[Panel]: 16-channel input/output modules, relay modules and NAC
 * modules. Each method picks a fixed record length from model and firmware checks, and places
 * module cnt at a MappaRam base address plus cnt times that length. It then moves bytes between
 * that record and the module's fields. Reads fetch each record from the panel, through
 * LeggiPacketStruct or LeggiPacketStructIAS as chosen by the module's Arbitraggio value, or copy
 * it from LongBuffer when that array's length is not 1. Writes build the same layout and send it
 * with the matching ScriviPacketStruct call. Every method sets _myCanale.Panel, and
 * _myCanale.Cluster when asked, before any transfer and leaves those values in place afterwards.
 */
using System;
using System.Text;
namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region LETTURA SCRITTURA i.16
        /// <summary>
        /// Reads the 16-channel module records for modules FromPanel up to EndOfFor into
        /// IOModule16[cnt]: serial number, enrolled flag, CAN channel, 16 line setups and 4
        /// patterns. It returns false at the first module whose read yields fewer bytes than the
        /// record, or on any exception; modules handled before that keep their new values.
        /// </summary>
        public bool Leggi16IO(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel, byte HowManyPanel,
                    byte Cluster, byte Panel,
                    bool CambiaClusterCanele, //Questo è per indicare se passare al file comune il cluster specificato (probabilmente false solo quando ci troviamo sotto un gateway)
                    bool DaHornetGateway, byte HornetGateway)
        {
            try
            {

                // The first argument is 0 in every read method here and 1 in every write method;
                // the second value differs per module kind.
                AssegnaLabel(0, 35, Cluster, Panel, _SP_RAM, 0);

                bool Errore = true;
                bool MoreModules = (HowManyPanel != 0);//Se è diverso da 0 allora sono nell'ultimo caso
                // A count of 0 is treated as 1, so HowManyPanel 0 handles only module FromPanel.
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                // This flag sets the length of each common line record: 48 bytes when false and 50
                // when true. That length in turn fixes the record size below.
                bool DaVersioneNuovaDelFirmware = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);


                // Record size is 10 header bytes, 16 line records and 16 pattern bytes, with 2
                // trailing bytes not parsed: 10 + 16×48 + 16 = 794 fits in 796, and 10 + 16×50 +
                // 16 = 826 fits in 828. The size is also the address stride between modules.
                byte[] Buffer = new byte[796];
                if (DaVersioneNuovaDelFirmware)
                    Buffer = new byte[828];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte EndOfFor = 0;

                // Behind a gateway the channel is pointed at the gateway's address; otherwise
                // panel address 0 is used.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // With 255 the loop ends at index 4, so modules FromPanel through 3 are read, and
                // a FromPanel of 4 or more reads nothing and returns true. Otherwise the end is
                // FromPanel + HowManyPanel cast to byte, e.g. 1 and 2 give modules 1 and 2, while
                // 250 + 10 wraps to 4.
                if (HowManyPanel == 255)
                {
                    EndOfFor = 4;
                }
                else
                {
                    EndOfFor = (byte)(FromPanel + HowManyPanel);
                }

                uint Add = 0;
                int Liquidi = 0;
                int ArrayBufferIndex = 0;
                // When false, _myCanale.Cluster keeps whatever an earlier call set.
                if (CambiaClusterCanele) 
                    _myCanale.Cluster = Cluster;
                for (int cnt = FromPanel; cnt < EndOfFor; cnt++)
                {
                    ArrayBufferIndex = 0;
                    // Example with 828-byte records: module 2 starts at IOModulePrg + 1656.
                    Add = (uint)(MappaRam.IOModulePrg + cnt * Buffer.Length);
                    // A LongBuffer of length 1 means the record is fetched from the panel; any
                    // other length is treated as an image already loaded.
                    if (LongBuffer.Length == 1)
                    {
                        // Arbitraggio 0 uses the plain packet read and 1 the IAS variant with its
                        // fixed 0 and 4 arguments. For any other value no read happens and Liquidi
                        // keeps its earlier value, which for the first module is 0 and ends the
                        // call with false.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].Arbitraggio == 0)
                            Liquidi = LeggiPacketStruct(ref Buffer, Add, Convert.ToUInt32(Buffer.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                        else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].Arbitraggio == 1)
                            Liquidi = LeggiPacketStructIAS(ref Buffer, Add, Convert.ToUInt32(Buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // LongBuffer starts at the address LoopModulePrg, so subtracting it turns
                        // the panel address into an index in the image; module cnt lies cnt record
                        // lengths further on. A record running past the end of LongBuffer throws
                        // and is reported through the catch.
                        uint FileCommonOffset = (MappaRam.IOModulePrg - MappaRam.LoopModulePrg);
                        System.Array.Copy(LongBuffer, FileCommonOffset + cnt * Buffer.Length, Buffer, 0, Buffer.Length);
                        // A copied record counts as fully read.
                        Liquidi = Buffer.Length;
                    }

                    // Only a complete record is parsed here, while the relay and NAC reads accept
                    // any positive count.
                    if (Liquidi >= Buffer.Length)
                    {
                        // Bytes 0 to 3 form the serial number with the first byte most
                        // significant, e.g. 01 02 03 04 gives 0x01020304.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].BoardCfg.SerialNumber = Convert.ToUInt32(((Convert.ToUInt32(Buffer[ArrayBufferIndex]) * 256 + Buffer[ArrayBufferIndex + 1]) * 256 + Buffer[ArrayBufferIndex + 2]) * 256) + Buffer[ArrayBufferIndex + 3];

                        // A set bit 0 in byte 6 sets Enrolled to 1; a clear bit leaves the stored
                        // value as it was, so a read never resets Enrolled to 0.
                        if (AnchiseFunction.IsBitSet(Buffer[ArrayBufferIndex + 6], 0))
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].BoardCfg.BoardCfg_Flags.Enrolled = 1;

                        // Bytes 4, 5 and 7 of the header are skipped.
                        ArrayBufferIndex += 8;

                        // Byte 8 is the CAN channel and byte 9 is skipped, so line records start
                        // at offset 10.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].CanChannel = Buffer[ArrayBufferIndex];

                        ArrayBufferIndex += 2;

                        // Sixteen line records follow back to back; the 48 or 50 step must match
                        // what riempiCommonLine consumes for the same flag, or every later field
                        // shifts.
                        for (int nIN = 0; nIN < 16; nIN++)
                        {
                            riempiCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].LinePrg[nIN], Buffer, ArrayBufferIndex, DaVersioneNuovaDelFirmware);
                            if (DaVersioneNuovaDelFirmware == false)
                                ArrayBufferIndex += 48;
                            else
                                ArrayBufferIndex += 50;
                        }
                        // Four 4-byte pattern entries close the record: a little-endian 16-bit
                        // NacPattern (bytes 34 12 give 0x1234), a one-byte Length, and one byte
                        // not read.
                        for (int nPattern = 0; nPattern < 4; nPattern++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].Pattern[nPattern].NacPattern = (ushort)(Buffer[ArrayBufferIndex] + Buffer[ArrayBufferIndex + 1] * 256);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].Pattern[nPattern].Length = Buffer[ArrayBufferIndex + 2];
                            ArrayBufferIndex += 4;
                        }
                    }
                    else
                    {
                        // Stops at the first short read; later modules are not attempted.
                        return false;
                    }
                }
                // Errore is never set to false in this method, so reaching here means every module
                // in range was read.
                return Errore;
            }
            catch (Exception ErroreGenerico)
            {
                // Any exception, such as an index past the end of IOModule16 or LongBuffer, is
                // shown in a message box and reported as false.
                System.Windows.Forms.MessageBox.Show(ErroreGenerico.Message);
                return false;
            }

        }


        /// <summary>
        /// Writes the 16-input/output setup from _SP_RAM to the panel, using the same record layout
        /// and module range as Leggi16IO. Each module is written even if an earlier one failed, and
        /// the result is true only if every write reported success. The cluster and panel address
        /// on the channel are set as in Leggi16IO.
        /// </summary>
        public bool Scrivi16IO(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel, byte HowManyPanel,
                    byte Cluster, byte Panel,
                    bool CambiaClusterCanele, //Questo è per indicare se passare al file comune il cluster specificato (probabilmente false solo quando ci troviamo sotto un gateway)
                    bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 35, Cluster, Panel, _SP_RAM, 0);

                bool Errore = true;
                bool MoreModules = (HowManyPanel != 0);//Se è diverso da 0 allora sono nell'ultimo caso
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                bool DaVersioneNuovaDelFirmware = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                // Record sizes and layout match Leggi16IO: 796 bytes with 48-byte line records,
                // 828 with 50-byte ones.
                byte[] Buffer = new byte[796];
                if (DaVersioneNuovaDelFirmware)
                    Buffer = new byte[828];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte EndOfFor = 0;
                // Same range rule as Leggi16IO: 255 ends at index 4, so FromPanel 0 writes modules
                // 0 to 3.
                if (HowManyPanel == 255)
                {
                    EndOfFor = 4;
                }
                else
                {
                    EndOfFor = (byte)(FromPanel + HowManyPanel);
                }

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                uint Add = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                // Buffer is allocated once and reused, so each module overwrites only the bytes
                // this loop assigns; nothing in this method writes header bytes 4, 5, 7 and 9 or
                // the fourth byte of each pattern.
                for (int cnt = FromPanel; cnt < EndOfFor; cnt++)
                {

                    int ArrayBufferIndex = 0;
                    byte[] AppSerialNumber = new byte[4];
                    // AddressUiToByte splits the serial number into 4 bytes, which are copied to
                    // bytes 0 to 3, where Leggi16IO reads it from.
                    AnchiseFunction.AddressUiToByte(ref AppSerialNumber, _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].BoardCfg.SerialNumber);
                    for (byte nSerial = 0; nSerial < AppSerialNumber.Length; nSerial++)
                        Buffer[nSerial] = AppSerialNumber[nSerial];
                    // The whole Enrolled value goes into byte 6, while Leggi16IO tests only bit 0
                    // of that byte.
                    Buffer[ArrayBufferIndex + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].BoardCfg.BoardCfg_Flags.Enrolled;
                    ArrayBufferIndex += 8;

                    // CAN channel at byte 8; line records then start at offset 10.
                    Buffer[ArrayBufferIndex] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].CanChannel;

                    ArrayBufferIndex += 2;

                    for (int nIN = 0; nIN < 16; nIN++)
                    {

                        // ScriviCommonLine fills one line record at the current offset; the 48 or
                        // 50 step must match what it writes for the same flag.
                        ScriviCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].LinePrg[nIN], ref Buffer, ArrayBufferIndex,
                                    DaVersioneNuovaDelFirmware);
                        if (DaVersioneNuovaDelFirmware == false)
                            ArrayBufferIndex += 48;
                        else
                            ArrayBufferIndex += 50;
                    }

                    for (int nPattern = 0; nPattern < 4; nPattern++)
                    {
                        // NacPattern is stored low byte first, e.g. 0x1234 becomes 34 12, followed
                        // by Length.
                        Buffer[ArrayBufferIndex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].Pattern[nPattern].NacPattern % 256);
                        Buffer[ArrayBufferIndex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].Pattern[nPattern].NacPattern / 256);
                        Buffer[ArrayBufferIndex + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].Pattern[nPattern].Length;
                        ArrayBufferIndex += 4;
                    }
                    // The address is computed after the record is built, with the same stride as
                    // the read, e.g. module 1 of 796-byte records at IOModulePrg + 796.
                    Add = (uint)(MappaRam.IOModulePrg + cnt * Buffer.Length);
                    // Each result is combined with &=, so one failed write makes the result false
                    // while later modules are still sent. An Arbitraggio other than 0 or 1 sends
                    // nothing and leaves the result unchanged.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].Arbitraggio == 0)
                        Errore &= ScriviPacketStruct(Buffer, Add, Buffer.Length) > 0;
                    else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].IOModule16[cnt].Arbitraggio == 1)
                        Errore &= ScriviPacketStructIAS(Buffer, Add, Convert.ToUInt16(Buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;

                }

                return Errore;
            }
            catch (Exception ErroreGenerico)
            {
                // An exception ends the loop, so modules after the failing one are not written.
                System.Windows.Forms.MessageBox.Show(ErroreGenerico.Message);
                return false;
            }
        }





        #endregion

        #region LETTURA SCRITTURA Relay
        /// <summary>
        /// Reads relay module records into RelayModule[cnt]. PRAESIDIA and PRAESIDIA-ULTRA records
        /// carry a header, 4 relay lines and 4 patterns; every other model uses a compact record of
        /// one relay line followed by the patterns. It returns false at the first read that yields
        /// no bytes, or on an exception.
        /// </summary>
        public bool LeggiRele(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel, byte HowManyPanel,
                    byte Cluster, byte Panel,
                    bool CambiaClusterCanele, //Questo è per indicare se passare al file comune il cluster specificato (probabilmente false solo quando ci troviamo sotto un gateway)
                    bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // Only PRAESIDIA gets label code 24; PRAESIDIA-ULTRA and all other models get 91.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    AssegnaLabel(0, 24, Cluster, Panel, _SP_RAM, 0);
                else
                    AssegnaLabel(0, 91, Cluster, Panel, _SP_RAM, 0);

                bool Errore = true;
                bool MoreModules = (HowManyPanel != 0);//Se è diverso da 0 allora sono nell'ultimo caso
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                bool DaVersioneNuovaDelFirmware = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                // Full record: 10 + 4×48 + 16 = 218 in 220 bytes, or 10 + 4×50 + 16 = 226 in 228.
                // Every model except PRAESIDIA has this size replaced below.
                byte[] Buffer = new byte[220];
                if (DaVersioneNuovaDelFirmware)
                    Buffer = new byte[228];
                byte[] Versione = new byte[4];
                bool DaNuovaVersioneCompattaDelFirmware = false;

                // Other models use a compact record of 64 bytes, one 48-byte line plus 16 pattern
                // bytes, or 68 bytes when isGoodVersion accepts the version bytes 5, 6, 4, 6. The
                // line step below still follows DaVersioneNuovaDelFirmware, not this check.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                {
                    Buffer = new byte[64];
                    Versione[0] = 5;
                    Versione[1] = 6;
                    Versione[2] = 4;
                    Versione[3] = 6;
                    DaNuovaVersioneCompattaDelFirmware = AnchiseFunction.isGoodVersion(_SP_RAM, Cluster, Panel, Versione, 0);
                    if (DaNuovaVersioneCompattaDelFirmware)
                        Buffer = new byte[68];
                }
                // PRAESIDIA-ULTRA always uses 228 bytes here, whatever DaVersioneNuovaDelFirmware
                // is; ScriviRele has no such override.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    Buffer = new byte[228];

                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte EndOfFor = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // With 255, the loop covers every module in RelayModule, for every model.
                if (HowManyPanel == 255)
                {
                    EndOfFor = (byte)_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule.Length;
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                        EndOfFor = (byte)_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule.Length;
                }
                else
                {
                    // Counted case: modules FromPanel to FromPanel + HowManyPanel - 1, with the
                    // sum wrapped to a byte.
                    EndOfFor = (byte)(FromPanel + HowManyPanel);
                }

                uint Add = 0;
                int Liquidi = 0;
                int ArrayBufferIndex = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                for (int cnt = FromPanel; cnt < EndOfFor; cnt++)
                {
                    // The stride is the record length chosen above, so it differs by model, e.g.
                    // module 3 of 64-byte compact records starts at ReleModulePrg + 192.
                    Add = (uint)(MappaRam.ReleModulePrg + cnt * Buffer.Length);
                    if (LongBuffer.Length == 1)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Arbitraggio == 0)
                            Liquidi = LeggiPacketStruct(ref Buffer, Add, Convert.ToUInt32(Buffer.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                        else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Arbitraggio == 1)
                            Liquidi = LeggiPacketStructIAS(ref Buffer, Add, Convert.ToUInt32(Buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // Same image offset rule as in Leggi16IO, here from ReleModulePrg.
                        uint FileCommonOffset = (MappaRam.ReleModulePrg - MappaRam.LoopModulePrg);
                        System.Array.Copy(LongBuffer, FileCommonOffset + cnt * Buffer.Length, Buffer, 0, Buffer.Length);
                        Liquidi = Buffer.Length;
                    }

                    // Any positive count is accepted, so a partial read is still parsed over the
                    // full record layout.
                    if (Liquidi > 0)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            // The offset is declared outside the loop, so each branch resets it
                            // for every module.
                            ArrayBufferIndex = 0;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].BoardCfg.SerialNumber = Convert.ToUInt32(((Convert.ToUInt32(Buffer[ArrayBufferIndex]) * 256 + Buffer[ArrayBufferIndex + 1]) * 256 + Buffer[ArrayBufferIndex + 2]) * 256) + Buffer[ArrayBufferIndex + 3];

                            if (AnchiseFunction.IsBitSet(Buffer[ArrayBufferIndex + 6], 0))
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].BoardCfg.BoardCfg_Flags.Enrolled = 1;

                            ArrayBufferIndex += 8;

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].CanChannel = Buffer[ArrayBufferIndex];

                            ArrayBufferIndex += 2;

                            // Four relay line records follow the 10-byte header.
                            for (int nIN = 0; nIN < 4; nIN++)
                            {
                                riempiCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].RelePrg[nIN], Buffer, ArrayBufferIndex,
                                              DaVersioneNuovaDelFirmware);
                                if (DaVersioneNuovaDelFirmware == false)
                                    ArrayBufferIndex += 48;
                                else
                                    ArrayBufferIndex += 50;
                            }

                            for (int nPattern = 0; nPattern < 4; nPattern++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Pattern[nPattern].NacPattern = (ushort)(Buffer[ArrayBufferIndex] + Buffer[ArrayBufferIndex + 1] * 256);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Pattern[nPattern].Length = Buffer[ArrayBufferIndex + 2];
                                ArrayBufferIndex += 4;
                            }


                        }
                        else
                        {
                            // Compact records have no header: the single line record at offset 0
                            // fills RelePrg[0], and RelePrg[1] to [3], serial, enrollment and CAN
                            // channel are left untouched.
                            ArrayBufferIndex = 0;
                            riempiCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].RelePrg[0], Buffer, ArrayBufferIndex,
                                                            DaVersioneNuovaDelFirmware);
                            if (DaVersioneNuovaDelFirmware == false)
                                ArrayBufferIndex += 48;
                            else
                                ArrayBufferIndex += 50;

                            // Patterns start right after the line, at offset 48 or 50, in the same
                            // 4-byte format as the full layout.
                            for (int nPattern = 0; nPattern < 4; nPattern++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Pattern[nPattern].NacPattern = (ushort)(Buffer[ArrayBufferIndex] + Buffer[ArrayBufferIndex + 1] * 256);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Pattern[nPattern].Length = Buffer[ArrayBufferIndex + 2];
                                ArrayBufferIndex += 4;
                            }

                        }
                    }
                    else
                    {
                        // A read that returns 0 bytes, or no read for an unknown Arbitraggio on
                        // the first module, ends the call with false.
                        return false;
                    }



                }



                // Errore is not changed in the loop, so true means every module in range returned
                // data.
                return Errore;
            }
            catch (Exception ErroreGenerico)
            {
                System.Windows.Forms.MessageBox.Show(ErroreGenerico.Message);
                return false;
            }

        }

        /// <summary>
        /// Writes relay module setup using the same record layouts as LeggiRele. With 255, the loop
        /// covers every module in RelayModule, whatever the model.
        /// </summary>
        public bool ScriviRele(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel, byte HowManyPanel,
                    byte Cluster, byte Panel,
                    bool CambiaClusterCanele, //Questo è per indicare se passare al file comune il cluster specificato (probabilmente false solo quando ci troviamo sotto un gateway)
                    bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    AssegnaLabel(1, 24, Cluster, Panel, _SP_RAM, 0);
                else
                    AssegnaLabel(1, 91, Cluster, Panel, _SP_RAM, 0);

                bool Errore = true;
                bool MoreModules = (HowManyPanel != 0);//Se è diverso da 0 allora sono nell'ultimo caso
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                bool DaVersioneNuovaDelFirmware = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                // Sizes follow LeggiRele except for PRAESIDIA-ULTRA, which here takes 220 or 228
                // from DaVersioneNuovaDelFirmware; the address stride changes with it.
                byte[] Buffer = new byte[220];
                if (DaVersioneNuovaDelFirmware)
                    Buffer = new byte[228];
                byte[] Versione = new byte[4];
                bool DaNuovaVersioneCompattaDelFirmware = false;

                // Compact 64- or 68-byte record for other models, chosen by the same isGoodVersion
                // check as in LeggiRele.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                {
                    Buffer = new byte[64];
                    Versione[0] = 5;
                    Versione[1] = 6;
                    Versione[2] = 4;
                    Versione[3] = 6;
                    DaNuovaVersioneCompattaDelFirmware = AnchiseFunction.isGoodVersion(_SP_RAM, Cluster, Panel, Versione, 0);
                    if (DaNuovaVersioneCompattaDelFirmware)
                        Buffer = new byte[68];
                }


                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                byte EndOfFor = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // With 255 every module in RelayModule is written; otherwise FromPanel +
                // HowManyPanel wraps to a byte.
                if (HowManyPanel == 255)
                {
                    EndOfFor = (byte)_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule.Length;
                }
                else
                {
                    EndOfFor = (byte)(FromPanel + HowManyPanel);
                }

                uint Add = 0;
                int Liquidi = 0;
                int ArrayBufferIndex = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                for (int cnt = FromPanel; cnt < EndOfFor; cnt++)
                {
                    // Full layout for the PRAESIDIA models: serial number at bytes 0 to 3,
                    // Enrolled at byte 6, CAN channel at byte 8, four line records from offset 10,
                    // then four patterns.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        ArrayBufferIndex = 0;
                        byte[] AppSerialNumber = new byte[4];
                        AnchiseFunction.AddressUiToByte(ref AppSerialNumber, _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].BoardCfg.SerialNumber);
                        for (byte nSerial = 0; nSerial < AppSerialNumber.Length; nSerial++)
                            Buffer[nSerial] = AppSerialNumber[nSerial];
                        // The whole Enrolled byte is written; LeggiRele reads back only bit 0.
                        Buffer[ArrayBufferIndex + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].BoardCfg.BoardCfg_Flags.Enrolled;

                        ArrayBufferIndex += 8;

                        Buffer[ArrayBufferIndex] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].CanChannel;

                        ArrayBufferIndex += 2;

                        for (int nIN = 0; nIN < 4; nIN++)
                        {

                            ScriviCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].RelePrg[nIN], ref Buffer, ArrayBufferIndex,
                                            DaVersioneNuovaDelFirmware);
                            if (DaVersioneNuovaDelFirmware == false)
                                ArrayBufferIndex += 48;
                            else
                                ArrayBufferIndex += 50;
                        }

                        for (int nPattern = 0; nPattern < 4; nPattern++)
                        {
                            Buffer[ArrayBufferIndex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Pattern[nPattern].NacPattern % 256);
                            Buffer[ArrayBufferIndex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Pattern[nPattern].NacPattern / 256);
                            Buffer[ArrayBufferIndex + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Pattern[nPattern].Length;
                            ArrayBufferIndex += 4;
                        }
                    }
                    else
                    {
                        // Compact layout: RelePrg[0] at offset 0 with the patterns right after it;
                        // the other relay lines, serial and CAN channel are not sent.
                        ArrayBufferIndex = 0;
                        ScriviCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].RelePrg[0], ref Buffer, ArrayBufferIndex,
                                        DaVersioneNuovaDelFirmware);
                        if (DaVersioneNuovaDelFirmware == false)
                            ArrayBufferIndex += 48;
                        else
                            ArrayBufferIndex += 50;

                        for (int nPattern = 0; nPattern < 4; nPattern++)
                        {
                            // Low byte of NacPattern, high byte, then Length, as LeggiRele reads
                            // them back.
                            Buffer[ArrayBufferIndex] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Pattern[nPattern].NacPattern % 256);
                            Buffer[ArrayBufferIndex + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Pattern[nPattern].NacPattern / 256);
                            Buffer[ArrayBufferIndex + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Pattern[nPattern].Length;
                            ArrayBufferIndex += 4;
                        }
                    }
  
                    // Same per-model stride as the read, so a record written here lands where
                    // LeggiRele looks for it when both choose the same size.
                    Add = (uint)(MappaRam.ReleModulePrg + cnt * Buffer.Length);
                    // Results are combined with &=; a failure does not stop the remaining modules.
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Arbitraggio == 0)
                        Errore &= ScriviPacketStruct(Buffer, Add, Buffer.Length) > 0;
                    else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].RelayModule[cnt].Arbitraggio == 1)
                        Errore &= ScriviPacketStructIAS(Buffer, Add, Convert.ToUInt16(Buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0;

                }

                return Errore;
            }
            catch (Exception ErroreGenerico)
            {
                System.Windows.Forms.MessageBox.Show(ErroreGenerico.Message);
                return false;
            }
        }
        #endregion

        #region LETTURA SCRITTURA NAC
        /// <summary>
        /// Reads NAC module records into NacsModule[cnt]: for each of 4 NAC outputs a line record
        /// and 5 thresholds, plus 4 patterns, with a header of serial, enrolment and CAN channel
        /// only on the PRAESIDIA models. It returns false on the first read that yields no bytes,
        /// or on an exception.
        /// </summary>
        public bool LeggiNac(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel, byte HowManyPanel,
                    byte Cluster, byte Panel,
                    bool CambiaClusterCanele, //Questo è per indicare se passare al file comune il cluster specificato (probabilmente false solo quando ci troviamo sotto un gateway)

                    bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // Label code 21 for PRAESIDIA and 91 for every other model.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    AssegnaLabel(0, 21, Cluster, Panel, _SP_RAM, 0);
                else
                    AssegnaLabel(0, 91, Cluster, Panel, _SP_RAM, 0);

                bool Errore = true;
                bool MoreModules = (HowManyPanel != 0);//Se è diverso da 0 allora sono nell'ultimo caso
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                bool DaVersioneNuovaDelFirmware = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
                // PRAESIDIA layout: 10 + 4×(48 + 10) + 16 = 258 in 260 bytes, or 10 + 4×(50 + 10)
                // + 16 = 266 in 268.
                byte[] Buffer = new byte[260];
                if (DaVersioneNuovaDelFirmware)
                    Buffer = new byte[268];

                // Other models repeat the 16 pattern bytes after every NAC entry: 4×(48 + 10 + 16)
                // = 296, or 4×(50 + 10 + 16) = 304.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                {
                    Buffer = new byte[296];
                    if (DaVersioneNuovaDelFirmware)
                        Buffer = new byte[304];

                }
                // PRAESIDIA-ULTRA first takes the 296 or 304 size above, then is set back to the
                // PRAESIDIA sizes of 260 or 268.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    Buffer = new byte[260];
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    if (DaVersioneNuovaDelFirmware)
                        Buffer = new byte[268];
                System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
                int EndOfFor = 0;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // With 255, the loop covers every module in NacsModule, for every model.
                // Here EndOfFor is an int, although the counted case is still cast to byte.
                if (HowManyPanel == 255)
                {
                    EndOfFor = _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule.Length;
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                        EndOfFor = _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule.Length;
                }
                else
                {
                    // Example: FromPanel 1 and HowManyPanel 3 read modules 1, 2 and 3.
                    EndOfFor = (byte)(FromPanel + HowManyPanel);
                }

                uint Add = 0;
                int Liquidi = 0;
                int ArrayBufferIndex = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                for (int cnt = FromPanel; cnt < EndOfFor; cnt++)
                {
                    ArrayBufferIndex = 0;
                    // Module 1 of 268-byte records, for example, starts at NacModulePrg + 268.
                    Add = (uint)(MappaRam.NacModulePrg + cnt * Buffer.Length);
                    if (LongBuffer.Length == 1)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].Arbitraggio == 0)
                            Liquidi = LeggiPacketStruct(ref Buffer, Add, Convert.ToUInt32(Buffer.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                        else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].Arbitraggio == 1)
                            Liquidi = LeggiPacketStructIAS(ref Buffer, Add, Convert.ToUInt32(Buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // The image offset is relative to LoopModulePrg, as for the other module
                        // kinds.
                        uint FileCommonOffset = (MappaRam.NacModulePrg - MappaRam.LoopModulePrg);
                        System.Array.Copy(LongBuffer, FileCommonOffset + cnt * Buffer.Length, Buffer, 0, Buffer.Length);
                        Liquidi = Buffer.Length;
                    }

                    // Any positive count is parsed, as in LeggiRele.
                    if (Liquidi > 0)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            // Serial number from bytes 0 to 3, most significant first; the offset
                            // is 0 because it is reset at the top of the loop.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].BoardCfg.SerialNumber = Convert.ToUInt32(((Convert.ToUInt32(Buffer[ArrayBufferIndex]) * 256 + Buffer[ArrayBufferIndex + 1]) * 256 + Buffer[ArrayBufferIndex + 2]) * 256) + Buffer[ArrayBufferIndex + 3];

                            if (AnchiseFunction.IsBitSet(Buffer[ArrayBufferIndex + 6], 0))
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].BoardCfg.BoardCfg_Flags.Enrolled = 1;

                            ArrayBufferIndex += 8;

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].CanChannel = Buffer[ArrayBufferIndex];

                            ArrayBufferIndex += 2;

                            // Each NAC entry is a line record followed by 10 threshold bytes, 58
                            // or 60 bytes in all.
                            for (int nIN = 0; nIN < 4; nIN++)
                            {
                                riempiCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].NacPrg[nIN].CommonLinePrg, Buffer, ArrayBufferIndex,
                                                DaVersioneNuovaDelFirmware);
                                if (DaVersioneNuovaDelFirmware == false)
                                    ArrayBufferIndex += 48;
                                else
                                    ArrayBufferIndex += 50;

                                // Five 16-bit thresholds, low byte first: bytes E8 03 give 1000.
                                for (int nThresholds = 0; nThresholds < 5; nThresholds++)
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].NacPrg[nIN].Threshold[nThresholds] =
                                                (ushort)(Buffer[ArrayBufferIndex + nThresholds * 2] +
                                                        Buffer[ArrayBufferIndex + nThresholds * 2 + 1] * 256);
                                }

                                ArrayBufferIndex += 10;

                            }

                            // One set of four patterns follows all four NAC entries.
                            for (int nPattern = 0; nPattern < 4; nPattern++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].Pattern[nPattern].NacPattern = (ushort)(Buffer[ArrayBufferIndex] + Buffer[ArrayBufferIndex + 1] * 256);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].Pattern[nPattern].Length = Buffer[ArrayBufferIndex + 2];
                                ArrayBufferIndex += 4;
                            }
                        }
                        else
                        {

                            // Other models have no header, so parsing starts at offset 0 and
                            // serial, enrolment and CAN channel are left unchanged.
                            for (int nIN = 0; nIN < 4; nIN++)
                            {
                                riempiCommonLine(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].NacPrg[nIN].CommonLinePrg, Buffer, ArrayBufferIndex,
                                                DaVersioneNuovaDelFirmware);
                                if (DaVersioneNuovaDelFirmware == false)
                                    ArrayBufferIndex += 48;
                                else
                                    ArrayBufferIndex += 50;

                                for (int nThresholds = 0; nThresholds < 5; nThresholds++)
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].NacPrg[nIN].Threshold[nThresholds] =
                                                (ushort)(Buffer[ArrayBufferIndex + nThresholds * 2] +
                                                        Buffer[ArrayBufferIndex + nThresholds * 2 + 1] * 256);
                                }

                                ArrayBufferIndex += 10;

                                // Here the 16 pattern bytes follow every NAC entry, and each pass
                                // writes the same module-level Pattern array, so after the loop it
                                // holds the block after the fourth NAC.
                                for (int nPattern = 0; nPattern < 4; nPattern++)
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].Pattern[nPattern].NacPattern = (ushort)(Buffer[ArrayBufferIndex] + Buffer[ArrayBufferIndex + 1] * 256);
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].NacsModule[cnt].Pattern[nPattern].Length = Buffer[ArrayBufferIndex + 2];
                                    ArrayBufferIndex += 4;
                                }

                            }

                        }
                    }
                    else
                    {
                        // A zero-byte read stops the call; modules already parsed keep their
                        // values.
                        return false;
                    }





                }



                return Errore;
            }
            catch (Exception ErroreGenerico)
            {
                // Exceptions, such as cnt past the end of NacsModule, are shown in a message box
                // and reported as false.
                System.Windows.Forms.MessageBox.Show(ErroreGenerico.Message);
                return false;
            }

        }

        #endregion
    }
}
