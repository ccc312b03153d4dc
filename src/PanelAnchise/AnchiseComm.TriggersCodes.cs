/*
 * Moves a panel's configuration tables between the device and the in-memory model `_SP_RAM`. The
 * tables are triggers, two kinds of code lists, the `OntruimingAlarmPrg` settings and actions.
 * Each read method first points the shared `_myCanale` at the target node: the node's Hornet
 * address or 0, and optionally the cluster. Nothing here restores those settings, so later calls
 * on the same channel keep them. A read then fills one fixed-size buffer, either over the link
 * through a packet call or by slicing it out of an already loaded `LongBuffer` image. It then
 * decodes fixed-length records into the node's fields. Each write method encodes the same byte
 * layout into a zeroed buffer and sends it with a packet write call. Any exception is shown in a
 * message box and turned into a `false` result.
 */
using MetroFramework.Controls;
using System;
using System.Linq.Expressions;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;
using static PanelAnchise.AnchiseFunction;
using static PanelAnchise.AnchiseGeneral;


namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Fills `Triggers[FromPanel..end)` of the node from the 17000-byte trigger block. The
        /// block is fetched whole, whatever the count, and only the requested records are decoded
        /// from it.
        /// </summary>
        public  bool LeggiTrigger(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // Read methods pass 0 as the first argument and write methods pass 1. The second
                // argument is 48 for triggers, 46 for codes and the alarm block, and 47 for
                // actions.
                AssegnaLabel(0, 48, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;
                bool TuttiPannelli = HowManyPanel != 0;
                // A count of 0 is treated as one record. For example, `FromPanel` 7 with count 0
                // reads only record 7.
                HowManyPanel = HowManyPanel == 0 ? (byte)(1) : HowManyPanel;
                byte[] Buffer = new byte[17000];
                if (DaHornetGateway == true)
                {
                    // `_myCanale` is shared channel state that the packet calls below use, so it
                    // must be set before any transfer.
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding TestoAscii = new ASCIIEncoding();
                int HowManiElement = 0;
                // 255 means the whole table of 500 records. Otherwise the end index is the
                // byte-truncated sum. For example, `FromPanel` 10 and count 5 give 15, so records
                // 10 to 14 are read. With 200 and 100 the sum wraps to 44 and the loop body never
                // runs. Note that 500 × 34 = 17000, exactly the buffer size.
                if (HowManyPanel == 255) { HowManiElement = 500; } else { HowManiElement = (byte)(HowManyPanel + FromPanel); }
                // The block always starts at record 0, so decoding begins at the requested
                // record's slot. For example, `FromPanel` 3 starts at byte 102.
                int KAdr = FromPanel * AnchiseGeneral.TRIGGER_STRUCT_SIZE;
                int KLenBuf = 0;
                UInt32 IMAddressPrg = 0;
                IMAddressPrg = MappaRam.TriggerPrg;
                // A `LongBuffer` of length 1 means no image is loaded, so the block is read over
                // the link. Otherwise the image holds memory starting at `LoopModulePrg`, and the
                // block is copied from its offset relative to that base.
                if (LongBuffer.Length == 1)
                {
                    KLenBuf = LeggiPacketStruct(ref Buffer, IMAddressPrg, 17000, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    UInt32 TmpUInt32 = MappaRam.TriggerPrg - MappaRam.LoopModulePrg;
                    // If the image is shorter than offset plus 17000 bytes, `Array.Copy` throws
                    // and the catch returns `false`.
                    System.Array.Copy(LongBuffer, TmpUInt32, Buffer, 0, Buffer.Length);
                    KLenBuf = Buffer.Length;
                }
                // The whole table is in the buffer, so the record for element K lies at K * 34.
                for (int K = FromPanel; K < HowManiElement; K++)
                {
                    // `KLenBuf` does not change inside the loop. So either every iteration passes,
                    // or the first one fails and returns `false` before any record is modified.
                    Esito &= (KLenBuf >= Buffer.Length);
                    if (Esito == true)
                    {
                        // Each record starts with a 20-byte label, and the other fields follow at
                        // fixed offsets after it.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Label, Buffer, KAdr);
                        KAdr += 20;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Event_start = Buffer[KAdr];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Event_stop = Buffer[KAdr + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Panel = Buffer[KAdr + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Cluster = Buffer[KAdr + 3];
                        // Both zone bounds are stored low byte first. For example, bytes 232 and 3
                        // decode to 232 + 3 × 256 = 1000.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Zona.Start = (UInt16)(Buffer[KAdr + 4] + Buffer[KAdr + 5] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Zona.End = (UInt16)(Buffer[KAdr + 6] + Buffer[KAdr + 7] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Punto.Block = Buffer[KAdr + 8];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Punto.Address.Start = Buffer[KAdr + 9];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Punto.Address.End = Buffer[KAdr + 10];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Uscita.block = Buffer[KAdr + 11];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Uscita.address = Buffer[KAdr + 12];
                        // The options byte at offset 13 is split into three fields: bits 0–1 go to
                        // `Mode`, bit 2 goes to `ActivationEvt`, and bits 4–5 go to `Signal`. For
                        // example, 0x33 gives `Mode` 3, clears `ActivationEvt` bit 0, and gives
                        // `Signal` 3.
                        byte TmpByte = 0;
                        if (IsBitSet(Buffer[KAdr + 13], 0) == true) TmpByte = SetBit(TmpByte, 0, true);
                        if (IsBitSet(Buffer[KAdr + 13], 1) == true) TmpByte = SetBit(TmpByte, 1, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Option.Mode = TmpByte;
                        TmpByte = 0;
                        // Bit 0 of ActivationEvt follows bit 2 of the options byte, so it is set
                        // or cleared to match the panel.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Option.ActivationEvt = SetBit(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Option.ActivationEvt, 0, IsBitSet(Buffer[KAdr + 13], 2));
                        // Bits 3, 6 and 7 of the options byte are not read into any field.
                        TmpByte = 0;
                        if (IsBitSet(Buffer[KAdr + 13], 4) == true) TmpByte = SetBit(TmpByte, 0, true);
                        if (IsBitSet(Buffer[KAdr + 13], 5) == true) TmpByte = SetBit(TmpByte, 1, true);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Option.Signal = TmpByte;
                        // 20 label bytes plus these 14 bytes complete the 34-byte record, so
                        // `KAdr` lands on the next record's start.
                        KAdr += 14;
                    }
                    else { return false; }
                }
                return Esito;
            }

            catch (Exception Ex)
            {
                // Earlier records stay updated if an exception occurs mid-loop, for example when
                // `K` exceeds the `Triggers` array.
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Packs trigger records in the same 34-byte layout that LeggiTrigger reads, then writes
        /// them at their slots of the 17000-byte block at TriggerPrg. It returns true when the write reports a
        /// positive length.
        /// </summary>
        public  bool ScriviTrigger(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 48, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;
                bool TuttiPannelli = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)(1) : HowManyPanel;
                // A fresh buffer is all zeros, so unused option bits and unfilled bytes go out as
                // 0.
                byte[] Buffer = new byte[17000];
                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding TestoAscii = new ASCIIEncoding();
                int HowManiElement = 0;
                // This is the same byte truncation as on the read side. A wrapped count gives a
                // negative length, so nothing is written and the call reports false.
                if (HowManyPanel == 255) { HowManiElement = 500; } else { HowManiElement = (byte)(HowManyPanel + FromPanel); }
                int KAdr = 0;
                int KLenBuf = 0;
                UInt32 IMAddressPrg = 0;
                IMAddressPrg = MappaRam.TriggerPrg;
                // Records are packed from offset 0 and only the (HowManiElement - FromPanel)
                // filled records are sent, at their own slots from TriggerPrg + FromPanel * 34.
                for (int K = FromPanel; K < HowManiElement; K++)
                {
                    // This is the inverse of the read-side decode, byte for byte, so a read after
                    // a write restores the same field values.
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Label, ref Buffer, KAdr);
                    KAdr += 20;
                    Buffer[KAdr] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Event_start;
                    Buffer[KAdr + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Event_stop;
                    Buffer[KAdr + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Panel;
                    Buffer[KAdr + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Cluster;
                    // Each 16-bit bound is split low byte first. For example, 1000 becomes 232 and
                    // 3, which the reader recombines to 1000.
                    Buffer[KAdr + 4] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Zona.Start % 256);
                    Buffer[KAdr + 5] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Zona.Start / 256);
                    Buffer[KAdr + 6] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Zona.End % 256);
                    Buffer[KAdr + 7] = System.Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Zona.End / 256);
                    Buffer[KAdr + 8] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Punto.Block;
                    Buffer[KAdr + 9] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Punto.Address.Start;
                    Buffer[KAdr + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Punto.Address.End;
                    Buffer[KAdr + 11] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Uscita.block;
                    Buffer[KAdr + 12] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Uscita.address;
                    // The options byte is rebuilt from scratch. `Mode` bits 0–1 go to bits 0–1,
                    // `ActivationEvt` bit 0 to bit 2, and `Signal` bits 0–1 to bits 4–5. For
                    // example, `Mode` 2, `ActivationEvt` 1 and `Signal` 1 give 0x16. Bits 3, 6 and
                    // 7 are always sent as 0.
                    byte TmpByte = 0;
                    if (IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Option.Mode, 0) == true) TmpByte = SetBit(TmpByte, 0, true);
                    if (IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Option.Mode, 1) == true) TmpByte = SetBit(TmpByte, 1, true);
                    if (IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Option.ActivationEvt, 0) == true) TmpByte = SetBit(TmpByte, 2, true);
                    if (IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Option.Signal, 0) == true) TmpByte = SetBit(TmpByte, 4, true);
                    if (IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Triggers[K].Option.Signal, 1) == true) TmpByte = SetBit(TmpByte, 5, true);
                    Buffer[KAdr + 13] = TmpByte;
                    KAdr += 14;
                }
                // For example, `FromPanel` 10 with count 5 sends 5 × 34 = 170 bytes, taken from
                // `Buffer[0]`, to `TriggerPrg` + 340.
                KLenBuf = ScriviPacketStruct(Buffer, IMAddressPrg + (uint)(FromPanel * AnchiseGeneral.TRIGGER_STRUCT_SIZE), (HowManiElement - FromPanel) * AnchiseGeneral.TRIGGER_STRUCT_SIZE);
                // Only a positive length from the write counts as success. Any other value gives
                // `false`.
                Esito &= (KLenBuf > 0);
                return Esito;
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Fills one code list, `CodeOfCode[FromPanel]`. Here `FromPanel` picks the list, not a
        /// first record, and decoding always starts at record 0.
        /// </summary>
        public  bool LeggiCode(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 46, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;
                bool TuttiPannelli = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)(1) : HowManyPanel;
                // 100 records of 26 bytes fill 2600 bytes exactly.
                byte[] Buffer = new byte[2600];
                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding TestoAscii = new ASCIIEncoding();
                int HowManiElement = 0;
                // 255 reads all 100 records. Otherwise the loop starts at 0, so the count includes
                // `FromPanel`. For example, `FromPanel` 2 with count 3 reads records 0 to 4.
                if (HowManyPanel == 255) { HowManiElement = 100; } else { HowManiElement = (byte)(HowManyPanel + FromPanel); }
                int KAdr = 0;
                int KLenBuf = 0;
                UInt32 IMAddressPrg = 0;
                IMAddressPrg = MappaRam.Codes;
                if (LongBuffer.Length == 1)
                {
                    // This overload passes 0 and `FromPanel` where the trigger read passes
                    // `LenPacket`. The same call shape appears in the other list and alarm reads.
                    KLenBuf = LeggiPacketStruct(ref Buffer, IMAddressPrg, 2600, 0, FromPanel, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    UInt32 TmpUInt32 = MappaRam.Codes - MappaRam.LoopModulePrg;
                    System.Array.Copy(LongBuffer, TmpUInt32, Buffer, 0, Buffer.Length);
                    KLenBuf = Buffer.Length;
                }
                for (int K = 0; K < HowManiElement; K++)
                {
                    // As in the trigger read, a short transfer returns `false` on the first
                    // iteration, before any code is changed.
                    Esito &= (KLenBuf >= Buffer.Length);
                    if (Esito == true)
                    {
                        // Each record is a 20-byte label, five digit bytes and one level byte, 26
                        // bytes in all.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Label, Buffer, KAdr);
                        KAdr += 20;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Digit[0] = Buffer[KAdr];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Digit[1] = Buffer[KAdr + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Digit[2] = Buffer[KAdr + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Digit[3] = Buffer[KAdr + 3];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Digit[4] = Buffer[KAdr + 4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Level = Buffer[KAdr + 5];
                        KAdr += 6;
                    }
                    else { return false; }
                }
                return Esito;
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes one code list with the same 26-byte layout that `LeggiCode` reads, taking
        /// `FromPanel` as the list index.
        /// </summary>
        public  bool ScriviCode(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 46, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;
                bool TuttiPannelli = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)(1) : HowManyPanel;
                byte[] Buffer = new byte[2600];
                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding TestoAscii = new ASCIIEncoding();
                int HowManiElement = 0;
                if (HowManyPanel == 255) { HowManiElement = 100; } else { HowManiElement = (byte)(HowManyPanel + FromPanel); }
                int KAdr = 0;
                int KLenBuf = 0;
                UInt32 IMAddressPrg = 0;
                IMAddressPrg = MappaRam.Codes;
                // Packing starts at record 0 and stops at the same end index as the read, so the
                // count again includes `FromPanel`.
                for (int K = 0; K < HowManiElement; K++)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Label, ref Buffer, KAdr);
                    KAdr += 20;
                    Buffer[KAdr] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Digit[0];
                    Buffer[KAdr + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Digit[1];
                    Buffer[KAdr + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Digit[2];
                    Buffer[KAdr + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Digit[3];
                    Buffer[KAdr + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Digit[4];
                    Buffer[KAdr + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[FromPanel].Codici[K].Level;
                    KAdr += 6;
                }
                // All 2600 bytes are sent whatever the count. For example, count 1 with
                // `FromPanel` 0 packs one record, and the remaining 2574 bytes go out as zeros.
                KLenBuf = ScriviPacketStruct(Buffer, IMAddressPrg, 2600, 0, FromPanel);
                Esito &= (KLenBuf > 0);
                return Esito;
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads one 34-byte settings block for the node. The count arguments do not change what is
        /// fetched or decoded.
        /// </summary>
        public  bool LeggiOntruimingAlarmPrg(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 46, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;
                bool TuttiPannelli = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)(1) : HowManyPanel;
                // The layout is two timeout bytes, one flags byte, and a 30-byte `Mask` at bytes
                // 3–32. Byte 33 is not decoded.
                byte[] Buffer = new byte[34];
                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding TestoAscii = new ASCIIEncoding();
                int HowManiElement = 0;
                if (HowManyPanel == 255) { HowManiElement = 255; } else { HowManiElement = (byte)(HowManyPanel + FromPanel); }
                int KAdr = 0;
                int KLenBuf = 0;
                UInt32 IMAddressPrg = 0;
                IMAddressPrg = MappaRam.OntruimingAlarmPrg;
                if (LongBuffer.Length == 1)
                {
                    KLenBuf = LeggiPacketStruct(ref Buffer, IMAddressPrg, 34, 0, FromPanel, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    UInt32 TmpUInt32 = MappaRam.OntruimingAlarmPrg - MappaRam.LoopModulePrg;
                    System.Array.Copy(LongBuffer, TmpUInt32, Buffer, 0, Buffer.Length);
                    KLenBuf = Buffer.Length;
                }
                // A short transfer returns `false` before any field of `OntruimingAlarmPrg` is
                // changed.
                Esito &= (KLenBuf >= Buffer.Length);
                if (Esito == true)
                {
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].OntruimingAlarmPrg.TimeoutDisableEvac = Buffer[KAdr];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].OntruimingAlarmPrg.TimeoutReturnToEvac = Buffer[KAdr + 1];
                    byte TmpByte = 0;
                    // Flag bits 0–2 become `Mode` and bit 3 becomes `Selectable` bit 0. For
                    // example, 0x0D gives `Mode` 5 and `Selectable` 1. Bits 4–7 are dropped.
                    TmpByte = SetBit(TmpByte, 0, IsBitSet(Buffer[KAdr + 2], 0));
                    TmpByte = SetBit(TmpByte, 1, IsBitSet(Buffer[KAdr + 2], 1));
                    TmpByte = SetBit(TmpByte, 2, IsBitSet(Buffer[KAdr + 2], 2));
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].OntruimingAlarmPrg.Mode = TmpByte;
                    TmpByte = 0;
                    TmpByte = SetBit(TmpByte, 0, IsBitSet(Buffer[KAdr + 2], 3));
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].OntruimingAlarmPrg.Selectable = TmpByte;
                    // `Mask` must hold at least 30 bytes, or the copy throws and the catch returns
                    // `false`.
                    System.Array.Copy(Buffer, KAdr + 3, _SP_RAM.LanCluster[Cluster].Nodo[Panel].OntruimingAlarmPrg.Mask, 0, 30);
                }
                else { return false; }

                return Esito;
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes the 34-byte block decoded by `LeggiOntruimingAlarmPrg` back to
        /// `OntruimingAlarmPrg` in a single packet.
        /// </summary>
        public  bool ScriviOntruimingAlarmPrg(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 46, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;
                bool TuttiPannelli = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)(1) : HowManyPanel;
                // Byte 33 is never set, so it is always sent as 0.
                byte[] Buffer = new byte[34];
                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding TestoAscii = new ASCIIEncoding();
                int HowManiElement = 0;
                if (HowManyPanel == 255) { HowManiElement = 100; } else { HowManiElement = (byte)(HowManyPanel + FromPanel); }
                int KAdr = 0;
                int KLenBuf = 0;
                UInt32 IMAddressPrg = 0;
                IMAddressPrg = MappaRam.OntruimingAlarmPrg;
                Buffer[KAdr] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].OntruimingAlarmPrg.TimeoutDisableEvac;
                Buffer[KAdr + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].OntruimingAlarmPrg.TimeoutReturnToEvac;
                // The whole `Mode` byte is copied first, and then bit 3 is overwritten from
                // `Selectable`. For example, `Mode` 5 with `Selectable` 1 gives 0x0D. `Mode` bits
                // 4–7 pass through here even though the read drops them.
                Buffer[KAdr + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].OntruimingAlarmPrg.Mode;
                Buffer[KAdr + 2] = SetBit(Buffer[KAdr + 2], 3, IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].OntruimingAlarmPrg.Selectable, 0));

                // This is the reverse of the read's copy: `Mask` bytes 0–29 go to buffer bytes
                // 3–32.
                System.Array.Copy(_SP_RAM.LanCluster[Cluster].Nodo[Panel].OntruimingAlarmPrg.Mask, 0, Buffer, KAdr + 3, 30);


                // The full 34-byte buffer goes to `OntruimingAlarmPrg` with the same 0 and
                // `FromPanel` arguments as the read.
                KLenBuf = ScriviPacketStruct(Buffer, IMAddressPrg, 34, 0, FromPanel);
                Esito &= (KLenBuf > 0);
                return Esito;
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the same `Codes` address and 26-byte record layout as `LeggiCode`, but through
        /// `LeggiPacketStructIAS`, into the node's flat `CodiciIAS` array.
        /// </summary>
        public  bool LeggiCodeIAS(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 46, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;
                bool TuttiPannelli = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)(1) : HowManyPanel;
                byte[] Buffer = new byte[2600];
                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding TestoAscii = new ASCIIEncoding();
                int HowManiElement = 0;
                // 255 means 100 records. Otherwise the loop runs from 0 to the truncated sum, so
                // `FromPanel` only widens the count.
                if (HowManyPanel == 255) { HowManiElement = 100; } else { HowManiElement = (byte)(HowManyPanel + FromPanel); }
                int KAdr = 0;
                int KLenBuf = 0;
                UInt32 IMAddressPrg = 0;
                IMAddressPrg = MappaRam.Codes;
                if (LongBuffer.Length == 1)
                {
                    // The length is passed as the buffer size, 2600, converted to `UInt32`, with
                    // the literal arguments 0 and 4 and the node's `LenPacket`.
                    KLenBuf = LeggiPacketStructIAS(ref Buffer, IMAddressPrg, Convert.ToUInt32(Buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    UInt32 TmpUInt32 = MappaRam.Codes - MappaRam.LoopModulePrg;
                    System.Array.Copy(LongBuffer, TmpUInt32, Buffer, 0, Buffer.Length);
                    KLenBuf = Buffer.Length;
                }
                for (int K = 0; K < HowManiElement; K++)
                {
                    // The length check matches the other reads: a short transfer fails on the
                    // first record before anything changes.
                    Esito &= (KLenBuf >= Buffer.Length);
                    if (Esito == true)
                    {
                        // The field order is the same as in `LeggiCode`: a 20-byte label, digits
                        // 0–4, then the level, advancing 26 bytes per record.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Label, Buffer, KAdr);
                        KAdr += 20;
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Digit[0] = Buffer[KAdr];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Digit[1] = Buffer[KAdr + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Digit[2] = Buffer[KAdr + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Digit[3] = Buffer[KAdr + 3];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Digit[4] = Buffer[KAdr + 4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Level = Buffer[KAdr + 5];
                        KAdr += 6;
                    }
                    else { return false; }
                }
                return Esito;
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Packs `CodiciIAS` in the 26-byte layout that `LeggiCodeIAS` reads and sends it to
        /// `Codes` through the IAS write call.
        /// </summary>
        public  bool ScriviCodeIAS(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(1, 46, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;
                bool TuttiPannelli = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)(1) : HowManyPanel;
                byte[] Buffer = new byte[2600];
                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding TestoAscii = new ASCIIEncoding();
                int HowManiElement = 0;
                if (HowManyPanel == 255) { HowManiElement = 100; } else { HowManiElement = (byte)(HowManyPanel + FromPanel); }
                int KAdr = 0;
                int KLenBuf = 0;
                UInt32 IMAddressPrg = 0;
                IMAddressPrg = MappaRam.Codes;
                // The record range matches the read, from 0 to the truncated end index, and
                // untouched slots stay zero.
                for (int K = 0; K < HowManiElement; K++)
                {
                    ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Label, ref Buffer, KAdr);
                    KAdr += 20;
                    Buffer[KAdr] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Digit[0];
                    Buffer[KAdr + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Digit[1];
                    Buffer[KAdr + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Digit[2];
                    Buffer[KAdr + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Digit[3];
                    Buffer[KAdr + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Digit[4];
                    Buffer[KAdr + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CodiciIAS[K].Level;
                    KAdr += 6;
                }
                // The whole 2600-byte buffer is sent. Its length fits `UInt16`, so
                // `Convert.ToUInt16` does not throw here.
                KLenBuf = ScriviPacketStructIAS(Buffer, IMAddressPrg, Convert.ToUInt16(Buffer.Length), 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                Esito &= (KLenBuf > 0);
                return Esito;
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Fills the action list `ActionOfAction[FromPanel]` from the 3200-byte block at
        /// `ActionList`. Records are 32 bytes, so 100 of them fill the block exactly.
        /// </summary>
        public  bool LeggiAction(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 47, Cluster, Panel, _SP_RAM, 0);
                bool Esito = true;
                bool TuttiPannelli = HowManyPanel != 0;
                HowManyPanel = HowManyPanel == 0 ? (byte)(1) : HowManyPanel;
                byte[] Buffer = new byte[3200];
                if (DaHornetGateway == true)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele == true)
                    _myCanale.Cluster = Cluster;
                System.Text.ASCIIEncoding TestoAscii = new ASCIIEncoding();
                int HowManiElement = 0;
                // 255 reads all 100 actions. Otherwise the loop starts at 0, so the count includes
                // `FromPanel`, as in `LeggiCode`.
                if (HowManyPanel == 255) { HowManiElement = 100; } else { HowManiElement = (byte)(HowManyPanel + FromPanel); }
                int KAdr = 0;
                int KLenBuf = 0;
                UInt32 IMAddressPrg = 0;
                IMAddressPrg = MappaRam.ActionList;
                if (LongBuffer.Length == 1)
                {
                    KLenBuf = LeggiPacketStruct(ref Buffer, IMAddressPrg, 3200, 0, FromPanel, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                }
                else
                {
                    UInt32 TmpUInt32 = MappaRam.ActionList - MappaRam.LoopModulePrg;
                    System.Array.Copy(LongBuffer, TmpUInt32, Buffer, 0, Buffer.Length);
                    KLenBuf = Buffer.Length;
                }
                for (int K = 0; K < HowManiElement; K++)
                {
                    // A short transfer returns `false` before any action is changed.
                    Esito &= (KLenBuf >= Buffer.Length);
                    if (Esito == true)
                    {
                        // Bytes 0–2 hold `What`, `How` and `Where.Block`. Byte 3 is skipped.
                        // `Where.Idx` and `For` are 16-bit values stored low byte first at bytes
                        // 4–5 and 6–7.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[K].ActionElement.What = Buffer[KAdr];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[K].ActionElement.How = Buffer[KAdr + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[K].ActionElement.Where.Block = Buffer[KAdr + 2];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[K].ActionElement.Where.Idx = (ushort)(Buffer[KAdr + 4] + Buffer[KAdr + 5] * 256);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[K].ActionElement.For = (ushort)(Buffer[KAdr + 6] + Buffer[KAdr + 7] * 256);
                        KAdr += 8;
                        // Unlike the triggers and codes, the 20-byte label comes after the 8-byte
                        // action element, at record bytes 8–27.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[K].Label, Buffer, KAdr);
                        KAdr += 20;
                        // Bytes 28 and 29 are the target cluster and panel. Bytes 30–31 hold
                        // `NextAction` low byte first, so 0x05 0x01 gives 261.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[K].Cluster = Buffer[KAdr];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[K].Panel = Buffer[KAdr + 1];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[FromPanel].Action[K].NextAction = (ushort)(Buffer[KAdr + 2] + Buffer[KAdr + 3] * 256);
                        // 8 + 20 + 4 bytes make up the 32-byte record, so `KAdr` advances to the
                        // next action.
                        KAdr += 4;
                    }
                    else { return false; }
                }
                return Esito;
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
    }
}
