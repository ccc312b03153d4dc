/*
 * Serialises one panel's communication-module settings from the in-memory RAM image `_SP_RAM` into
 * two fixed-size byte blocks and writes each to the panel with `ScriviPacketStruct`, at addresses
 * taken from `MappaRam`. Before anything is written, the shared `_myCanale` channel is pointed at
 * the target: either a Hornet gateway address or panel 0, and optionally a new cluster. Multi-byte
 * numbers go out low byte first, and flag fields are packed bit by bit with
 * `AnchiseFunction.IsBitSet`/`SetBit`. Only after both block writes succeed, and only for a module
 * whose `Presence` is 3, does it chain further uploads, gated through the shared
 * `_SP_RAM.ReadWriteByFTP` list.
 */
using System;
using System.Management;
using System.Text;
using NLog;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ClockControl;
using System.Drawing.Drawing2D;
using MetroFramework;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Numerics;
using System.ServiceModel.Security;
using System.Web.UI;

using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Builds and writes two blocks into the panel's RAM, first the 44-byte services block,
        /// then the 1858-byte local programming block, and returns true only when both writes
        /// report a positive result. When the module is fully present it also uploads further
        /// files; failures there are recorded in _SP_RAM.ReadWriteByFTP and do not change the
        /// return value. Any exception is shown in a message box and yields false.
        /// </summary>
        public bool ScriviCCCom_MICRO(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                // Starts true and is ANDed with each write result, so one failed write makes the
                // whole call return false.
                bool Riscontro8 = true;
                bool Riscontro = HowManyPanel != 0;

                var encoding = new System.Text.ASCIIEncoding();
                // A count of 0 is treated as one panel, so `endPanel` below is never just
                // `FromPanel` with nothing added.
                HowManyPanel = (HowManyPanel) == 0 ? (byte)(1) : HowManyPanel;



                byte[] Comando = new byte[44];
                var asc = new System.Text.ASCIIEncoding();
                byte endPanel = 0;
                // Routing is set on the shared `_myCanale` before any write, so both
                // `ScriviPacketStruct` calls go through it: via the Hornet node address of this
                // panel when going through the gateway, otherwise to panel 0.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    // Without the gateway the start panel is forced to 0, so `endPanel` then
                    // equals `HowManyPanel`.
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }

                // `endPanel` is only passed on to `ScriviCComFtp`. 255 maps to the fixed value 5;
                // otherwise it is start plus count. Example: `FromPanel` 2 and `HowManyPanel` 3
                // via the gateway give 5. The byte cast wraps, so 250 + 10 gives 4.
                if (HowManyPanel == 255)
                {
                    endPanel = 5;
                }
                else
                {
                    endPanel = (byte)(FromPanel + HowManyPanel);
                }

                // When the flag is false, the channel keeps whatever cluster it already had.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                uint Posizione = 0;
                int Risultato = 0;
                int r = 0;
                // Services block layout: bytes 0-3 are the four `Service` values, then the
                // `EvacPrg` record occupies bytes 4-11.
                Comando[0] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Service[0]);
                Comando[1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Service[1]);
                Comando[2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Service[2]);
                Comando[3] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Service[3]);
                r = r + 4;
                // The 32-bit address is split low byte first. For example, 0x0A000001 becomes
                // bytes 0x01, 0x00, 0x00, 0x0A at offsets 4-7.
                Comando[r] = Convert.ToByte((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Address.IP % (256)));

                Comando[r + 1] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Address.IP >> 8) % (256)));
                Comando[r + 2] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Address.IP >> 16) % (256)));
                Comando[r + 3] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Address.IP >> 24) % (256)));
                // These use plain `(byte)` casts, which in the default unchecked context keep the
                // low 8 bits, while `Convert.ToByte` throws `OverflowException` above 255 and
                // lands in the catch. Port 502 gives 246 at offset 8 and 1 at offset 9.
                Comando[r + 4] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Port % (256)));
                Comando[r + 5] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Port / 256));
                Comando[r + 6] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.Type);
                Comando[r + 7] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EvacPrg.ZoneNumber);
                // `r` is 12 here; the `Espa444` record takes offsets 12-16.
                r = r + 8;
                string spazio = "";
                byte[] indirizzo = new byte[1];
                // Null or empty addresses are replaced with "0" in `_SP_RAM` itself, so the caller
                // sees the change. `Convert.ToByte(string)` then parses decimal text, and anything
                // non-numeric or above 255 throws and makes the method return false.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress == null) _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress = "0";
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress == "") _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress ="0";
                Comando[r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.MyAddress);
                

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress == null) _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress = "0";
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress == "") _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress = "0";
                Comando[r + 1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.PagerAddress);
                
                // Offset 14 holds `BitRate`, then offset 15 holds the packed flag byte.
                Comando[r + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.BitRate);

                // Flag byte: bit 0 `IsMaster`, bit 1 `TBD`, bit 2 `DataBit`, bit 3 `Stop`; only
                // bit 0 of those fields is read. Bits 4-5 copy bits 0-1 of `HandShake`, and bits
                // 6-7 copy bits 0-1 of `Parity`. Example: `HandShake` 2 and `Parity` 1 give 0x60.
                byte Local = 0;
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.IsMaster, 0)) Local = AnchiseFunction.SetBit(Local, 0, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.TBD, 0)) Local = AnchiseFunction.SetBit(Local, 1, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.DataBit, 0)) Local = AnchiseFunction.SetBit(Local, 2, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Stop, 0)) Local = AnchiseFunction.SetBit(Local, 3, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake, 0)) Local = AnchiseFunction.SetBit(Local, 4, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.HandShake, 1)) Local = AnchiseFunction.SetBit(Local, 5, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity, 0)) Local = AnchiseFunction.SetBit(Local, 6, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Flag.Parity, 1)) Local = AnchiseFunction.SetBit(Local, 7, true);
                Comando[r + 3] = Convert.ToByte(Local);
                // Option byte at offset 16: bits 0-3 take bit 0 of the four append/discard
                // options, bits 4-5 stay 0, and bits 6-7 take bits 0-1 of `SupervisionType`.
                Local = 0;
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendZoneLabel, 0)) Local = AnchiseFunction.SetBit(Local, 0, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPanelLabel, 0)) Local = AnchiseFunction.SetBit(Local, 1, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.DiscardEventLabel, 0)) Local = AnchiseFunction.SetBit(Local, 2, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.AppendPointAddress, 0)) Local = AnchiseFunction.SetBit(Local, 3, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType, 0)) Local = AnchiseFunction.SetBit(Local, 6, true);
                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Espa444.Option.SupervisionType, 1)) Local = AnchiseFunction.SetBit(Local, 7, true);
                Comando[r + 4] = Convert.ToByte(Local);
                // Offsets 17-19 hold the `WWO_Prg` and `LogService_Prg` bytes.
                r = r + 5;
                Comando[r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.WWO_Prg.Dummy);
                Comando[r + 1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.LogService_Prg.Format);
                Comando[r + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.LogService_Prg.Rts);
                r = r + 3;
                // Offsets 20-21 hold the 16-bit `Smart485InPrg` mask, low byte first; offsets
                // 22-23 hold the two `SmartLevelPrg` bytes.
                Comando[r] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Smart485InPrg.AddressMask % 256);
                Comando[r + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.Smart485InPrg.AddressMask / 256);
                r = r + 2;
                Comando[r] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.SmartLevelPrg.AddressMask;
                Comando[r + 1] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.SmartLevelPrg.Dummy;
                r = r + 2;

                // The Ethernet settings start at offset 24: ip, netmask, gateway and dns, each
                // four bytes low first, filling offsets 24-39.
                Comando[r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip % (256));
                Comando[r + 1] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip >> 8) % (256)));
                Comando[r + 2] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip >> 16) % (256)));
                Comando[r + 3] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip >> 24) % (256)));
                Comando[r + 4] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.netmask % (256));
                Comando[r + 5] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.netmask >> 8) % (256)));
                Comando[r + 6] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.netmask >> 16) % (256)));
                Comando[r + 7] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.netmask >> 24) % (256)));
                Comando[r + 8] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.gateway % (256));
                Comando[r + 9] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.gateway >> 8) % (256)));
                Comando[r + 10] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.gateway >> 16) % (256)));
                Comando[r + 11] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.gateway >> 24) % (256)));
                Comando[r + 12] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.dns % (256));
                Comando[r + 13] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.dns >> 8) % (256)));
                Comando[r + 14] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.dns >> 16) % (256)));
                Comando[r + 15] = Convert.ToByte(((_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.dns >> 24) % (256)));
                // The two ports sit at 40-41 and 42-43, low byte at the even offset, whatever the
                // assignment order. `Convert.ToByte` of value/256 throws for ports above 65535.
                // Offset 43 is the last byte of the 44-byte buffer.
                Comando[r + 17] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.com_port / 256);
                Comando[r + 16] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.com_port % 256);
                Comando[r + 19] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.web_port / 256);
                Comando[r + 18] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.web_port % 256);
                // A result above 0 counts as success; 0 or negative clears `Riscontro8`.
                Posizione = MappaRam.CCOMModulePrg;
                Risultato = ScriviPacketStruct(Comando, Posizione, Comando.Length);
                Riscontro8 = Riscontro8 & Risultato > 0;

                // Local programming block sizes: 2 header bytes + 256×4 zones (1024) + 4 + 15×20
                // groups (300) + 12×44 outputs (528) = 1858. The fresh array is all zeros, which
                // the bit-setting code below relies on.
                Comando = new byte[1858];
                r = 0;
                
                Comando[0] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence);
                Comando[1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Dummy);
                r = r + 2;

                
                // Zone i's 4-byte record starts at 2 + 4i; for example, zone 10 starts at 42.
                // `EvacGroups` is stored as 16 bits, low byte first.
                for (int i = 0; i < 256; i++)
                {

                    Comando[r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].EvacGroups % 256);
                    Comando[1 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].EvacGroups / 256);
                    // Message byte: bit pairs 0-1, 2-3, 4-5 and 6-7 copy bits 0-1 of the standby,
                    // alert, pre-active and active message values. Example: `MsgForAlert` 3 alone
                    // gives 0x0C.
                    byte LocalMsg = 0;
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForStdby, 0)) LocalMsg = AnchiseFunction.SetBit(LocalMsg, 0, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForStdby, 1)) LocalMsg = AnchiseFunction.SetBit(LocalMsg, 1, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForAlert, 0)) LocalMsg = AnchiseFunction.SetBit(LocalMsg, 2, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForAlert, 1)) LocalMsg = AnchiseFunction.SetBit(LocalMsg, 3, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForPreActive, 0)) LocalMsg = AnchiseFunction.SetBit(LocalMsg, 4, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForPreActive, 1)) LocalMsg = AnchiseFunction.SetBit(LocalMsg, 5, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForActive, 0)) LocalMsg = AnchiseFunction.SetBit(LocalMsg, 6, true);
                    if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForActive, 1)) LocalMsg = AnchiseFunction.SetBit(LocalMsg, 7, true);
                    Comando[r + 2] = LocalMsg;
                    Comando[r + 3] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Flag.Silenceble);
                    r = r + 4;

                }
                // After the loop `r` is 1026; `EndMsgGroups` and `Dummy` fill offsets 1026-1029.
                Comando[r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups % 256);
                Comando[1 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups / 256);
                Comando[r + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy % 256);
                Comando[r + 3] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy / 256);
                r = r + 4;
                // Fifteen 20-byte records start at 1030: ten 16-bit group masks each, in the order
                // written, so record i begins at 1030 + 20i.
                for (int i = 0; i < 15; i++)
                {
                    Comando[r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceInGroups % 256);
                    Comando[1 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceInGroups / 256);
                    Comando[2 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDIalerInGroups % 256);
                    Comando[3 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDIalerInGroups / 256);
                    Comando[4 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetInGroups % 256);
                    Comando[5 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetInGroups / 256);
                    Comando[6 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].TestDialerInGroups % 256);
                    Comando[7 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].TestDialerInGroups / 256);
                    Comando[8 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ExtinguishmentOutGroups % 256);
                    Comando[9 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ExtinguishmentOutGroups / 256);
                    Comando[10 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceOutGroups % 256);
                    Comando[11 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].SilenceOutGroups / 256);
                    Comando[12 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDialerOutGroups % 256);
                    Comando[13 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].OffDialerOutGroups / 256);
                    Comando[14 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].DialerOnOutGroups % 256);
                    Comando[15 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].DialerOnOutGroups / 256);
                    Comando[16 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].FaultOutGroups % 256);
                    Comando[17 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].FaultOutGroups / 256);
                    Comando[18 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetOutGroups % 256);
                    Comando[19 + r] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ResetOutGroups / 256);
                    r = r + 20;
                }
                // Twelve 44-byte output records start at 1330, with `s` outer and `i` inner.
                // Record s*3+i begins at 1330 + 44(s*3+i); for example, s=2, i=1 gives 1638.
                for (int s = 0; s < 4; s++)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        AnchiseGeneral.T_CommonLineMicroPrg OutPut = new AnchiseGeneral.T_CommonLineMicroPrg();
                        OutPut = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.LocalSmartLevel[s].Outputs[i];

                        // The label takes the first 20 bytes of the record, and `r` then moves
                        // past them, so the following offsets are relative to byte 20 of the
                        // record.
                        ScriviStringa(OutPut.Label, ref Comando, r);
                        r = r + 20;
                        // Offsets r+1 and r+13 are never written and stay 0 from the fresh buffer.
                        Comando[r] = OutPut.Mode;
                        Comando[r + 2] = (byte)(OutPut.InputGroups % 256);
                        Comando[r + 3] = (byte)(OutPut.InputGroups / 256);
                        Comando[r + 4] = (byte)(OutPut.OutputGroup % 256);
                        Comando[r + 5] = (byte)(OutPut.OutputGroup / 256);
                        Comando[r + 6] = (byte)(OutPut.OnActionID % 256);
                        Comando[r + 7] = (byte)(OutPut.OnActionID / 256);
                        Comando[r + 8] = (byte)(OutPut.OffActionID % 256);
                        Comando[r + 9] = (byte)(OutPut.OffActionID / 256);
                        Local = OutPut.Output.OutputSignals.ByBit.SigForStdby;
                        // Signal byte at r+10. `SigForStdby` is tested at bits 0-1, but
                        // `SigForEW`, `SigForPreal` and `SigForAll` are tested at bits 2-3, 4-5
                        // and 6-7 of their own values, the same positions they fill. Example:
                        // `SigForEW` 0x0C sets bits 2 and 3, while `SigForEW` 3 sets nothing.
                        if (AnchiseFunction.IsBitSet(OutPut.Output.OutputSignals.ByBit.SigForStdby, 0)) Comando[r + 10] = AnchiseFunction.SetBit(Comando[r + 10], 0, true);
                        if (AnchiseFunction.IsBitSet(OutPut.Output.OutputSignals.ByBit.SigForStdby, 1)) Comando[r + 10] = AnchiseFunction.SetBit(Comando[r + 10], 1, true);
                        Local = 0;
                        Local = OutPut.Output.OutputSignals.ByBit.SigForEW;
                        if (AnchiseFunction.IsBitSet(Local,  2)) Comando[r + 10] = AnchiseFunction.SetBit(Comando[r + 10], 2, true);
                        if (AnchiseFunction.IsBitSet(Local,  3)) Comando[r + 10] = AnchiseFunction.SetBit(Comando[r + 10], 3, true);
                        Local = 0;
                        Local = OutPut.Output.OutputSignals.ByBit.SigForPreal;
                        if (AnchiseFunction.IsBitSet(Local,  4)) Comando[r + 10] = AnchiseFunction.SetBit(Comando[r + 10], 4, true);
                        if (AnchiseFunction.IsBitSet(Local,  5)) Comando[r + 10] = AnchiseFunction.SetBit(Comando[r + 10], 5, true);
                        Local = 0;
                        Local = OutPut.Output.OutputSignals.ByBit.SigForAll;
                        if (AnchiseFunction.IsBitSet(Local,  6)) Comando[r + 10] = AnchiseFunction.SetBit(Comando[r + 10], 6, true);
                        if (AnchiseFunction.IsBitSet(Local,  7)) Comando[r + 10] = AnchiseFunction.SetBit(Comando[r + 10], 7, true);
                        Local = 0;
                        Local = OutPut.Flags.PreactiveMode;
                        // Flag byte r+11: bits 0-1 take `PreactiveMode` bits 0-1, bits 2-3 take
                        // `OutDisableMode` bits 0-1, and bits 4-7 take bit 0 of `Unlatching`,
                        // `EvaluateAlert`, `Tacitabile` and `LogOutActivation`. Bits are only ever
                        // set, so a nonzero starting byte would keep its bits.
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 11] = AnchiseFunction.SetBit(Comando[r + 11], 0, true);
                        if (AnchiseFunction.IsBitSet(Local,  1)) Comando[r + 11] = AnchiseFunction.SetBit(Comando[r + 11], 1, true);
                        Local = 0;
                        Local = OutPut.Flags.OutDisableMode;
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 11] = AnchiseFunction.SetBit(Comando[r + 11], 2, true);
                        if (AnchiseFunction.IsBitSet(Local,  1)) Comando[r + 11] = AnchiseFunction.SetBit(Comando[r + 11], 3, true);
                        Local = 0;
                        Local = OutPut.Flags.Unlatching;
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 11] = AnchiseFunction.SetBit(Comando[r + 11], 4, true);
                        Local = 0;
                        Local = OutPut.Flags.EvaluateAlert;
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 11] = AnchiseFunction.SetBit(Comando[r + 11], 5, true);
                        Local = 0;
                        Local = OutPut.Flags.Tacitabile;
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 11] = AnchiseFunction.SetBit(Comando[r + 11], 6, true);
                        Local = 0;
                        Local = OutPut.Flags.LogOutActivation;
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 11] = AnchiseFunction.SetBit(Comando[r + 11], 7, true);
                        Local = 0;
                        Local = OutPut.Flags.PostResetFiltered;
                        // Flag byte r+12 takes bit 0 of eight single-bit flags, from
                        // `PostResetFiltered` in bit 0 up to `NoPullup` in bit 7.
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 12] = AnchiseFunction.SetBit(Comando[r + 12], 0, true);
                        Local = 0;
                        Local = OutPut.Flags.Filtered;
                        if (AnchiseFunction.IsBitSet(Local, 0)) Comando[r + 12] = AnchiseFunction.SetBit(Comando[r + 12], 1, true);
                        Local = 0;
                        Local = OutPut.Flags.UseVerify;
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 12] = AnchiseFunction.SetBit(Comando[r + 12], 2, true);
                        Local = 0;
                        Local = OutPut.Flags.NoSupervision;
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 12] = AnchiseFunction.SetBit(Comando[r + 12], 3, true);
                        Local = 0;
                        Local = OutPut.Flags.Inverted;
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 12] = AnchiseFunction.SetBit(Comando[r + 12], 4, true);
                        Local = 0;
                        Local = OutPut.Flags.OutputLatched;
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 12] = AnchiseFunction.SetBit(Comando[r + 12], 5, true);
                        Local = 0;
                        Local = OutPut.Flags.AlertToSupervise;
                        if (AnchiseFunction.IsBitSet(Local,  0)) Comando[r + 12] = AnchiseFunction.SetBit(Comando[r + 12], 6, true);
                        Local = 0;
                        Local = OutPut.Flags.NoPullup;
                        if (AnchiseFunction.IsBitSet(Local, 0)) Comando[r + 12] = AnchiseFunction.SetBit(Comando[r + 12], 7, true);
                        // The tail holds `Endurance` and `Delay` as 16-bit values, one byte each
                        // for filter and verification-off time, then 16-bit check time and audio
                        // zone, all low byte first.
                        Comando[r + 14] = (byte)(OutPut.Endurance % 256);
                        Comando[r + 15] = (byte)(OutPut.Endurance / 256);
                        Comando[r + 16] = (byte)(OutPut.Delay % 256);
                        Comando[r + 17] = (byte)(OutPut.Delay / 256);
                        Comando[r + 18] = OutPut.FilterTime;
                        Comando[r + 19] = OutPut.Verification_OFF_Time;
                        Comando[r + 20] = (byte)(OutPut.Verification_Check_time % 256);
                        Comando[r + 21] = (byte)(OutPut.Verification_Check_time / 256);
                        Comando[r + 22] = (byte)(OutPut.AssociatedAudioZone % 256);
                        Comando[r + 23] = (byte)(OutPut.AssociatedAudioZone / 256);
                        // After the twelfth record `r` reaches exactly 1858, the buffer length.
                        r = r + 24;
                    }
                }

                Posizione = MappaRam.CCOMLocalPrg;
                // The local block is sent even if the services write failed; only the return value
                // reflects that.
                Risultato = ScriviPacketStruct(Comando, Posizione, Comando.Length);
                // Both ScriviPacketStruct results feed the return value. The result of the 44-byte
                // services write at Posizione MappaRam.CCOMModulePrg was already folded in above.
                Riscontro8 = Riscontro8 & Risultato > 0;
                // The further uploads run only when both writes succeeded and `Presence` is 3;
                // their outcome is recorded in `ReadWriteByFTP`, not in the return value.
                if (Riscontro8)
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence == 3)
                    {
                        // Its third and fourth arguments are 0 and `endPanel`, not `FromPanel`, so
                        // a gateway start panel is not passed on.
                        if (!ScriviCComFtp(ref _SP_RAM, 0, endPanel, Cluster, Panel, false, DaHornetGateway, HornetGateway))
                            _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                        // Each later step runs only while `ReadWriteByFTP` is empty, so the first
                        // recorded failure, or an entry already present before this call, skips
                        // all remaining steps.
                        if (_SP_RAM.ReadWriteByFTP.Count == 0)
                            ScriviLanMap(ref _SP_RAM, Cluster, Panel);
                        if (_SP_RAM.ReadWriteByFTP.Count == 0)
                            if (!ScriviXmlCamera(ref _SP_RAM, _DatiGlobali, false, Convert.ToByte(Cluster), Convert.ToByte(Panel)))
                            {
                                _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                            }
                        if (_SP_RAM.ReadWriteByFTP.Count == 0)
                            if (!ScriviBacnet(ref _SP_RAM, _DatiGlobali, false, Convert.ToByte(Cluster), Convert.ToByte(Panel)))
                            {
                                _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                            }
                    }
                }
                return Riscontro8;
            }
            catch (Exception e)
            {
                // Any exception, such as a bad address string, an out-of-range index or a value
                // over 255, ends here. If it happens after the services write, that block has
                // already reached the panel.
                MessageBox.Show(e.Message);
                return false;
            }
        }
    }
}
