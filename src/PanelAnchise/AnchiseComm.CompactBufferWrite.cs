/*
 * Serializes one panel's configuration from the nested cluster and node tree in `_Ram_Globale`
 * into a flat byte image, then copies it into the caller's `LongBuffer`. Sections are written in a
 * fixed sequence into one local buffer. Each section starts by setting the shared offset
 * `CallSvilCont` from a `MappaRam` address, then advances it by hand record by record. The helpers
 * `ScriviDevice`, `ScriviStringa`, `ScriviCommonLine` and `StructToBuff` write sub-blocks at the
 * offset handed to them, and only `ScriviDevice` receives that offset by reference. The
 * common-line check made first sets the record sizes in the loop, NAC, group and relay sections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using NLog;
using System.Xml.Serialization;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region ScriviBufferCompact

        /// <summary>
        /// Builds one image of the panel's programming area in `buff`, where index 0 stands for the
        /// panel address `MappaRam.LoopModulePrg`. Each section is placed at its own map address
        /// minus that base, so sections land where the panel expects them whatever the previous
        /// section wrote. Bytes no section writes stay zero. Flag bytes also start at zero, so each
        /// `SetBit` call can only add bits, never clear them.
        /// </summary>
        public void ScriviToBufferCompact(ref AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, byte Cluster, byte Panel, ref byte[] LongBuffer)
        {
            // This one check sets several record sizes below: the common-line block is 48 or 50
            // bytes, the loop stride is 14556 or 15038, and each group gets 2 extra bytes. The
            // buffer must follow the same choice the panel makes, or every record after the first
            // will be misaligned.
            bool _IsNewCommonLine = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO);

            // `nBoard` is a byte counter for the two loop boards here. After the loop it is set
            // back to 0 and reused as the only index into `RelayModule` and `Display`, so every
            // relay and display section reads entry 0.
            byte nBoard;
            // `CallSvilCont` is the one write offset shared by every section, measured from
            // `LoopModulePrg`. Each section sets it from `MappaRam.X - MappaRam.LoopModulePrg`,
            // which has to be zero or more. A map address below the base gives a negative index,
            // and the first write then throws `IndexOutOfRangeException`.
            int CallSvilCont;

            //LOOP_MODULE_PRG
            byte[] buff = new byte[(MappaRam.MimicPrg - MappaRam.LoopModulePrg) + 14336];

            //Copia Label Loop Devices (Panel)
            CallSvilCont = 0;
            // Only two loop boards are written. Each pass fills one board starting at the current
            // offset and ends by computing where the next board starts. After the second pass the
            // offset points where a third board would begin, and the codes section then replaces
            // it with its own start.
            for (nBoard = 0; nBoard < 2; nBoard++) //2
            {
                // Always 0, so both `ScriviDevice` and every read below use `LoopModulePrg[0]`.
                // Loop data held under any other module index is not serialized by this method.
                int TypeModulo = 0;
                // `ScriviDevice` receives the offset by reference, so the loop label below goes
                // wherever the device records end.
                ScriviDevice(ref _Ram_Globale, ref buff, ref CallSvilCont, 0, 0, 241, TypeModulo, nBoard, Cluster, Panel, _IsNewCommonLine);
                // `ScriviStringa` takes the offset by value, unlike `ScriviDevice`, so the label's
                // width has to be added by hand on the next line. If that addition changes, the
                // type byte and every field after it shift together.
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].Label, ref buff, CallSvilCont);
                // Each label in this method takes 20 bytes unless a length is passed.
                CallSvilCont = CallSvilCont + 20;
                // The type byte sits directly after the label with no padding, and the flags byte
                // follows at the next offset.
                buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].Type;  // Loop type
                CallSvilCont = CallSvilCont + 1;
                // All six loop flags set bits in the same byte. Only bit 0 of each source field is
                // looked at.
                byte _LoopFlags = 0;
                // Every loop flag follows the same pattern: read the field, test its bit 0, and
                // add one bit to the shared flags byte in `buff`. For example, `EvalDirty` = 3
                // sets the flag because bit 0 is 1, while `EvalDirty` = 2 leaves it clear even
                // though the value is non-zero.
                _LoopFlags = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].LoopFlags.EvalDirty;
                if (AnchiseFunction.IsBitSet(_LoopFlags, 0))
                    buff[CallSvilCont] = AnchiseFunction.SetBit(buff[CallSvilCont], (int)MappaRam.EK_EVAL_CHANGES_FROM_DEF, true);

                _LoopFlags = 0;
                _LoopFlags = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].LoopFlags.SkipNotEnrolled;
                if (AnchiseFunction.IsBitSet(_LoopFlags, 0))
                    buff[CallSvilCont] = AnchiseFunction.SetBit(buff[CallSvilCont], (int)MappaRam.EK_SKIP_NOT_ENROLLED, true);

                _LoopFlags = 0;
                _LoopFlags = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].LoopFlags.DoppioDriving;
                if (AnchiseFunction.IsBitSet(_LoopFlags, 0))
                    buff[CallSvilCont] = AnchiseFunction.SetBit(buff[CallSvilCont], (int)MappaRam.EK_DOPPIO_DRIVING, true);

                _LoopFlags = 0;
                _LoopFlags = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].LoopFlags.ReCheckLoop;
                if (AnchiseFunction.IsBitSet(_LoopFlags, 0))
                    buff[CallSvilCont] = AnchiseFunction.SetBit(buff[CallSvilCont], (int)MappaRam.EK_RECHECK_LOOP, true);

                _LoopFlags = 0;
                _LoopFlags = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].LoopFlags.Wires;
                if (AnchiseFunction.IsBitSet(_LoopFlags, 0))
                    buff[CallSvilCont] = AnchiseFunction.SetBit(buff[CallSvilCont], (int)MappaRam.EK_ZA_WIRES, true);

                _LoopFlags = 0;
                _LoopFlags = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].LoopFlags.Enrolled;
                if (AnchiseFunction.IsBitSet(_LoopFlags, 0))
                    buff[CallSvilCont] = AnchiseFunction.SetBit(buff[CallSvilCont], (int)MappaRam.EK_ENROLLED, true);

                // The two count bytes are written at +1 and +2 from the flags byte without moving
                // the offset. That is why the advance that follows is 3 rather than 1.
                buff[CallSvilCont + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].MaxNumLedOn;
                buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].MaxNumRemoteOn;
                // Skips the flags byte and the two count bytes written above.
                CallSvilCont = CallSvilCont + 3;

                #region InimPhy
                // Every 16-bit field in this method is stored low byte first as value % 256 and
                // then value / 256. For example, 1000 becomes 232 then 3.
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TH1 % 256);
                // The high byte is the quotient cast to `byte`, which in C#'s default unchecked
                // context keeps only its low 8 bits. A value of 70000 gives 112 and 273, and 273
                // is stored as 17. Values above 65535 are therefore wrapped, not rejected.
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TH1 / 256);
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TH0 % 256);
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TH0 / 256);
                buff[CallSvilCont + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TL1 % 256);
                buff[CallSvilCont + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TL1 / 256);
                buff[CallSvilCont + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TL0 % 256);
                buff[CallSvilCont + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TL0 / 256);
                buff[CallSvilCont + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.THI % 256);
                buff[CallSvilCont + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.THI / 256);
                buff[CallSvilCont + 10] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TD % 256);
                buff[CallSvilCont + 11] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TD / 256);
                buff[CallSvilCont + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TP % 256);
                buff[CallSvilCont + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TP / 256);
                buff[CallSvilCont + 14] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TA % 256);
                buff[CallSvilCont + 15] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TA / 256);
                buff[CallSvilCont + 16] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TR % 256);
                buff[CallSvilCont + 17] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.TR / 256);
                // If a field's type allows negatives, C#'s `%` keeps the sign. -1 % 256 is -1,
                // which casts to 255, and -1 / 256 is 0, so -1 is stored as 255, 0 rather than
                // 255, 255.
                buff[CallSvilCont + 18] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.Vp % 256);
                buff[CallSvilCont + 19] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.Vp / 256);
                // The last three InimPhy fields are single bytes copied as they are, at offsets 20
                // to 22, after the ten 16-bit words at 0 to 19.
                buff[CallSvilCont + 20] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.VHighQuiet;
                buff[CallSvilCont + 21] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.VHighAlarm;
                buff[CallSvilCont + 22] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].InimPhy.VLow;

                // The block above holds 23 bytes, so advancing by 24 leaves one spare byte.
                CallSvilCont = CallSvilCont + 24;
                #endregion

                #region ApolloPhy
                // Measured from the loop label's start, the board tail is laid out as follows:
                // label 0–19, type 20, flags 21, counts 22–23, InimPhy 24–46 with 47 spare, Apollo
                // 48–69 and Argus 70–94.
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TI % 256);
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TI / 256);
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TP % 256);
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TP / 256);
                buff[CallSvilCont + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TN % 256);
                buff[CallSvilCont + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TN / 256);
                buff[CallSvilCont + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.T1 % 256);
                buff[CallSvilCont + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.T1 / 256);
                buff[CallSvilCont + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.T0 % 256);
                buff[CallSvilCont + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.T0 / 256);
                buff[CallSvilCont + 10] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TW % 256);
                buff[CallSvilCont + 11] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TW / 256);
                buff[CallSvilCont + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TR % 256);
                buff[CallSvilCont + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TR / 256);
                buff[CallSvilCont + 14] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TEX % 256);
                buff[CallSvilCont + 15] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.TEX / 256);
                buff[CallSvilCont + 16] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.Vp % 256);
                buff[CallSvilCont + 17] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.Vp / 256);
                buff[CallSvilCont + 18] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.V2p % 256);
                buff[CallSvilCont + 19] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.V2p / 256);
                // Apollo holds ten 16-bit words at 0–19 and then two single-byte voltages at 20
                // and 21. It has one `VHigh` where InimPhy has separate quiet and alarm highs.
                buff[CallSvilCont + 20] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.VHigh;
                buff[CallSvilCont + 21] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ApolloPhy.VLow;

                // The Apollo block is exactly 22 bytes. The Argus block that follows holds 25, and
                // its end is never added because the board stride below resets the offset.
                CallSvilCont = CallSvilCont + 22;
                #endregion

                #region ArgusPhy
                // Argus follows Apollo with no spare byte. It holds eleven 16-bit words at 0–21
                // and three voltage bytes at 22–24.
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TH1 % 256);
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TH1 / 256);
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TH0 % 256);
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TH0 / 256);
                buff[CallSvilCont + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TL1 % 256);
                buff[CallSvilCont + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TL1 / 256);
                buff[CallSvilCont + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TL0 % 256);
                buff[CallSvilCont + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TL0 / 256);
                buff[CallSvilCont + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.THI % 256);
                buff[CallSvilCont + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.THI / 256);
                buff[CallSvilCont + 10] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TD % 256);
                buff[CallSvilCont + 11] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TD / 256);
                buff[CallSvilCont + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TM % 256);
                buff[CallSvilCont + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TM / 256);
                buff[CallSvilCont + 14] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TS % 256);
                buff[CallSvilCont + 15] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TS / 256);
                buff[CallSvilCont + 16] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TRES % 256);
                buff[CallSvilCont + 17] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TRES / 256);
                buff[CallSvilCont + 18] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TRESH % 256);
                buff[CallSvilCont + 19] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.TRESH / 256);
                buff[CallSvilCont + 20] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.Vp % 256);
                buff[CallSvilCont + 21] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.Vp / 256);
                buff[CallSvilCont + 22] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.VHighQuiet;
                buff[CallSvilCont + 23] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.VHighAlarm;
                buff[CallSvilCont + 24] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[TypeModulo].LoopPrg[nBoard].ArgusPhy.VLow;
                // For PRAESIDIA every loop board starts 10 bytes further in. The next board's
                // start is computed from the board index rather than from the running offset, so
                // the bytes written above cannot push it off. For example, board 1 starts at 10 +
                // 1 × 15038 = 15048 with the new common line, or at 14556 on other models without
                // it.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                {
                    // Board 0 always starts at the offset 0 set before the loop, so the 10-byte
                    // shift applies only to the starts computed here, from board 1 on. The loop
                    // never checks that the device records, label and three physical blocks
                    // actually fit inside one stride.
                    if (!_IsNewCommonLine)
                        CallSvilCont = 10 + ((nBoard + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE); // DIM_STRUCT_LOOP_PRG_BASIC
                    else
                        CallSvilCont = 10 + ((nBoard + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE_NEW); // DIM_STRUCT_LOOP_PRG
                }
                else
                {
                    // The stride is picked from the flag computed once at the top, not from
                    // anything read inside the loop. With the new common line on a non-PRAESIDIA
                    // model, board 1 starts at 15038.
                    if (!_IsNewCommonLine)
                        CallSvilCont = (nBoard + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE; // DIM_STRUCT_LOOP_PRG_BASIC
                    else
                        CallSvilCont = (nBoard + 1) * AnchiseGeneral.LOOPMSTRUCT_SIZE_NEW; // DIM_STRUCT_LOOP_PRG
                }
                #endregion
            }

            //SALTO A CODICI
            CallSvilCont = Convert.ToInt32(MappaRam.Codes - MappaRam.LoopModulePrg);
            // There are 100 access codes of 26 bytes each: 20 for the label, 5 digits and 1 level.
            for (Int16 nCode = 0; nCode < 100; nCode++)
            {
                // Only `CodeOfCode[0]` is read, so all 100 codes come from the first code list.
                // Code n starts at n × 26 from the `Codes` address; for example, code 3 starts at
                // 78.
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[nCode].Label, ref buff, CallSvilCont);
                CallSvilCont = CallSvilCont + 20;
                // The five digit bytes are copied as stored, with no conversion, so `Digit` must
                // already hold the encoding the panel expects. The array needs at least five
                // entries or this throws.
                buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[nCode].Digit[0];
                buff[CallSvilCont + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[nCode].Digit[1];
                buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[nCode].Digit[2];
                buff[CallSvilCont + 3] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[nCode].Digit[3];
                buff[CallSvilCont + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[nCode].Digit[4];
                buff[CallSvilCont + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].CodiciList.CodeOfCode[0].Codici[nCode].Level;
                CallSvilCont = CallSvilCont + 6;
            }

            //SALTO A ZONE
            CallSvilCont = Convert.ToInt32(MappaRam.ZonePrg - MappaRam.LoopModulePrg);
            // There are 1000 zones of 26 bytes each, so the zone area is 26000 bytes.
            for (Int16 idxzone = 0; idxzone < 1000; idxzone++)
            {
                //Copia Label Zone
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].Label, ref buff, CallSvilCont);

                // Zone n starts at n × 26 from `ZonePrg`. Zone 999, the last, starts at 25974 and
                // ends at 25999.
                CallSvilCont = (CallSvilCont + 20);
                // Mode Zone
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].PreAlarmTime % 256);
                // The two zone times are 16-bit values at label + 0–1 and label + 2–3. A
                // `RecognizeTime` of 300 is stored as 44, 1.
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].PreAlarmTime / 256);
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].RecognizeTime % 256);
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].RecognizeTime / 256);

                // Both of these flags go into byte 4. Byte 5 starts as `ClearAir`, and the bypass
                // bits are then added on top of it.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].Flags.TwoPrealarmForceAlarm, 0))
                    buff[CallSvilCont + 4] = AnchiseFunction.SetBit(buff[CallSvilCont + 4], (int)MappaRam.ZN_2PRE_SKIP_PRE, true);

                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].Flags.CorrelationTypeB, 0))
                    buff[CallSvilCont + 4] = AnchiseFunction.SetBit(buff[CallSvilCont + 4], (int)MappaRam.ZN_CORRELATION_TYPE_B, true);

                // Byte 5 is assigned from `ClearAir`, not combined with it, so every bit
                // `ClearAir` holds stays set. Because `SetBit` here only ever sets, a `ClearAir`
                // bit at a bypass flag's position reads as that flag even when the matching
                // `BypassZone` bit is clear.
                buff[CallSvilCont + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].ClearAir;

                // Bits 0 to 5 of `BypassZone` each map to a different flag in byte 5. For example,
                // `BypassZone` = 5 (binary 101) sets `ZN_BYPASS_ALARM` and `ZN_BYPASS_FAULT`. Bits
                // 6 and 7 are ignored.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].BypassZone, 0))
                    buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.ZN_BYPASS_ALARM, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].BypassZone, 1))
                    buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.ZN_BYPASS_PRE_ALARM, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].BypassZone, 2))
                    buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.ZN_BYPASS_FAULT, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].BypassZone, 3))
                    buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.ZN_NON_ESCLUDIBILE, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].BypassZone, 4))
                    buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.ZN_NON_RESETTABILE, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[idxzone].BypassZone, 5))
                    buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.ZN_NON_SILENZIABILE, true);

                CallSvilCont = CallSvilCont + 6;
            }

            //Copia Label Timers
            CallSvilCont = Convert.ToInt32(MappaRam.TimerPrg - MappaRam.LoopModulePrg);
            // There are 32 timers of 38 bytes each. Byte 13 of each record is never written.
            for (Int16 idxTimer = 0; idxTimer < 32; idxTimer++)
            {
                // Timer n starts at n × 38 from `TimerPrg`, so the 32 timers span 1216 bytes.
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Label, ref buff, CallSvilCont);
                CallSvilCont += 20;
                //copia timer
                buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Fascia1.OraStart;
                // Offsets 0–7 after the label hold the two time bands. Each band is start hour,
                // start minute, stop hour and stop minute, one byte each, copied with no range
                // check.
                buff[CallSvilCont + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Fascia1.MinStart;
                buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Fascia1.OraStop;
                buff[CallSvilCont + 3] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Fascia1.MinStop;
                buff[CallSvilCont + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Fascia2.OraStart;
                buff[CallSvilCont + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Fascia2.MinStart;
                buff[CallSvilCont + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Fascia2.OraStop;
                buff[CallSvilCont + 7] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Fascia2.MinStop;
                // Day, month and year are one byte each. `Year` must already be in a form that
                // fits a byte, since it is stored as is.
                buff[CallSvilCont + 8] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Day;
                buff[CallSvilCont + 9] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Month;
                buff[CallSvilCont + 10] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].Year;

                // Unlike the other flags, each weekday field is tested at the bit matching its
                // weekday position: Domenica at bit 0, Lunedi at bit 1, and so on up to Festivi at
                // bit 7. So `Lunedi` = 1 does not set its flag, while `Lunedi` = 2 does.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].DayOfWeek.Domenica, 0))
                    buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.DayOfWeek.Domenica, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].DayOfWeek.Lunedi, 1))
                    buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.DayOfWeek.Lunedi, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].DayOfWeek.Martedi, 2))
                    buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.DayOfWeek.Martedi, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].DayOfWeek.Mercoledi, 3))
                    buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.DayOfWeek.Mercoledi, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].DayOfWeek.Giovedi, 4))
                    buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.DayOfWeek.Giovedi, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].DayOfWeek.Venerdi, 5))
                    buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.DayOfWeek.Venerdi, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].DayOfWeek.Sabato, 6))
                    buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.DayOfWeek.Sabato, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].DayOfWeek.Festivi, 7))
                    buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.DayOfWeek.Festivi, true);

                // `NoFestivo` and `Enabled` go into a second day byte, byte 12.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].DayOfWeek.NoFestivo, 0))
                    buff[CallSvilCont + 12] = AnchiseFunction.SetBit(buff[CallSvilCont + 12], (int)MappaRam.DayOfWeek.NoFestivo, true);
                // `NoFestivo` and `Enabled` are both tested at bit 0, unlike the weekday fields
                // above.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].DayOfWeek.Enabled, 0))
                    buff[CallSvilCont + 12] = AnchiseFunction.SetBit(buff[CallSvilCont + 12], (int)MappaRam.DayOfWeek.Enabled, true);

                // The start and stop action ids are 16-bit values at 14–15 and 16–17, so byte 13
                // stays zero.
                buff[CallSvilCont + 14] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].StartActionId % 256);
                buff[CallSvilCont + 15] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].StartActionId / 256);
                buff[CallSvilCont + 16] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].StopActionId % 256);
                buff[CallSvilCont + 17] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[idxTimer].StopActionId / 256);

                CallSvilCont += 18;
            }

            // Holiday n starts at n × 25 from `FestivePrg`, so the 15 records span 375 bytes.
            CallSvilCont = Convert.ToInt32(MappaRam.FestivePrg - MappaRam.LoopModulePrg);
            // There are 15 holidays of 25 bytes each.
            for (Int16 idxHoliday = 0; idxHoliday < 15; idxHoliday++)
            {
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].Label, ref buff, CallSvilCont);
                CallSvilCont += 20;

                // The date is three single bytes. Unlike timers, holidays have no time bands.
                buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].Day;
                buff[CallSvilCont + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].Month;
                buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].Year;

                // Holidays use the same per-position weekday test as timers, but only for Sunday
                // to Saturday. No holiday bit is set in this byte.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].DayOfWeek.Domenica, 0))
                    buff[CallSvilCont + 3] = AnchiseFunction.SetBit(buff[CallSvilCont + 3], (int)MappaRam.DayOfWeek.Domenica, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].DayOfWeek.Lunedi, 1))
                    buff[CallSvilCont + 3] = AnchiseFunction.SetBit(buff[CallSvilCont + 3], (int)MappaRam.DayOfWeek.Lunedi, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].DayOfWeek.Martedi, 2))
                    buff[CallSvilCont + 3] = AnchiseFunction.SetBit(buff[CallSvilCont + 3], (int)MappaRam.DayOfWeek.Martedi, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].DayOfWeek.Mercoledi, 3))
                    buff[CallSvilCont + 3] = AnchiseFunction.SetBit(buff[CallSvilCont + 3], (int)MappaRam.DayOfWeek.Mercoledi, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].DayOfWeek.Giovedi, 4))
                    buff[CallSvilCont + 3] = AnchiseFunction.SetBit(buff[CallSvilCont + 3], (int)MappaRam.DayOfWeek.Giovedi, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].DayOfWeek.Venerdi, 5))
                    buff[CallSvilCont + 3] = AnchiseFunction.SetBit(buff[CallSvilCont + 3], (int)MappaRam.DayOfWeek.Venerdi, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].DayOfWeek.Sabato, 6))
                    buff[CallSvilCont + 3] = AnchiseFunction.SetBit(buff[CallSvilCont + 3], (int)MappaRam.DayOfWeek.Sabato, true);

                // `Endurance` is the last byte of the record, at label + 4.
                buff[CallSvilCont + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Festivita[idxHoliday].Endurance;

                CallSvilCont += 5;
            }

            #region Nac per moduli addiz
            CallSvilCont = Convert.ToInt32(MappaRam.NacModulePrg - MappaRam.LoopModulePrg);
            // With the old common line each of the four NAC entries is 48 + 10 + 16 = 74 bytes,
            // 296 in all. With the new one each is 76 bytes, 304 in all. Entry n starts at n × 74
            // or n × 76 from `NacModulePrg`.
            for (Int16 nPrgPatt = 0; nPrgPatt < 4; nPrgPatt++)
            {
                // Each NAC entry is the common-line block (48 or 50 bytes), then 10 threshold
                // bytes, then 16 pattern bytes. The same four module patterns are written again
                // after every one of the four entries.
                ScriviCommonLine(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[0].NacPrg[nPrgPatt].CommonLinePrg, ref buff, CallSvilCont, _IsNewCommonLine);

                // `ScriviCommonLine` gets the offset by value, so its size must be added here. It
                // must be the same 48 or 50 the call chose from the same flag, or the thresholds
                // land inside the common-line block.
                if (!_IsNewCommonLine)
                    CallSvilCont += 48;
                else
                    CallSvilCont += 50;

                // 10 byte threshold
                for (Int16 idxThreshold = 0; idxThreshold < 5; idxThreshold++)
                {
                    // Threshold i goes to offsets 2i and 2i + 1 without moving the offset; for
                    // example, threshold 3 lands at +6 and +7. The single advance of 10 afterwards
                    // covers all five.
                    buff[CallSvilCont + idxThreshold * 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[0].NacPrg[nPrgPatt].Threshold[idxThreshold] % 256);
                    buff[CallSvilCont + idxThreshold * 2 + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[0].NacPrg[nPrgPatt].Threshold[idxThreshold] / 256);
                }
                CallSvilCont += 10;
                // 16 byte schemi
                for (Int16 idxPattern = 0; idxPattern < 4; idxPattern++)
                {
                    // Each pattern slot holds `NacPattern` at 0–1 and `Length` at 2. Byte 3 of the
                    // slot is never written.
                    buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[0].Pattern[idxPattern].NacPattern % 256);
                    buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[0].Pattern[idxPattern].NacPattern / 256);
                    buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[0].Pattern[idxPattern].Length;
                    CallSvilCont += 4;
                }
            }
            #endregion

            #region Psu+CAN+....
            // The PSU block is 8 bytes: a 32-bit delay at 0–3, two single bytes at 4 and 5, and a
            // 16-bit time at 6–7.
            CallSvilCont = Convert.ToInt32(MappaRam.PSUModulePrg - MappaRam.LoopModulePrg);

            // This 32-bit value is written low byte first by shifting. For example, 70000
            // (0x00011170) gives 0x70, 0x11, 0x01, 0x00.
            buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].MainsFaultDelay >> 24);
            buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].MainsFaultDelay >> 16);
            buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].MainsFaultDelay >> 8);
            buff[CallSvilCont] = (byte)_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].MainsFaultDelay;

            buff[CallSvilCont + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].CanChannel;
            buff[CallSvilCont + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].InvestigateMode;
            // `SystemInvestigateTime` uses the same low-then-high split as the other 16-bit
            // fields; 600 is stored as 88, 2.
            buff[CallSvilCont + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].SystemInvestigateTime % 256);
            buff[CallSvilCont + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[0].SystemInvestigateTime / 256);

            CallSvilCont += 8;
            #endregion

            //Copia Spegnimento
            CallSvilCont = Convert.ToInt32(MappaRam.ExtinguishModulePrg - MappaRam.LoopModulePrg);

            // Each group/level pair takes a 4-byte slot, and the fourth byte of each slot is left
            // at zero.
            buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExt % 256);
            // The seven group/level pairs sit in slots at 0, 4, 8, 12, 16, 20 and 24, so pair k
            // starts at 4k. `GroupByFault`, the seventh, is at 24–26.
            buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExt / 256);
            buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExt;

            buff[CallSvilCont + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByPreExt % 256);
            buff[CallSvilCont + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByPreExt / 256);
            buff[CallSvilCont + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByPreExt;

            buff[CallSvilCont + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByAutoExt % 256);
            buff[CallSvilCont + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByAutoExt / 256);
            buff[CallSvilCont + 10] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByAutoExt;

            buff[CallSvilCont + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualExt % 256);
            buff[CallSvilCont + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualExt / 256);
            buff[CallSvilCont + 14] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualExt;

            buff[CallSvilCont + 16] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualStop % 256);
            buff[CallSvilCont + 17] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByManualStop / 256);
            buff[CallSvilCont + 18] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByManualStop;

            buff[CallSvilCont + 20] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExternalStop % 256);
            buff[CallSvilCont + 21] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByExternalStop / 256);
            buff[CallSvilCont + 22] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByExternalStop;

            buff[CallSvilCont + 24] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByFault % 256);
            buff[CallSvilCont + 25] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupByFault / 256);
            buff[CallSvilCont + 26] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.LevelByFault;

            // From byte 28 on, the layout no longer uses slots. `GroupToExt` and the four
            // `ActionOn...` ids are five 16-bit values packed back to back at 28–37.
            buff[CallSvilCont + 28] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupToExt % 256);
            buff[CallSvilCont + 29] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.GroupToExt / 256);
            buff[CallSvilCont + 30] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnExt % 256);
            buff[CallSvilCont + 31] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnExt / 256);
            buff[CallSvilCont + 32] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnPreExt % 256);
            buff[CallSvilCont + 33] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnPreExt / 256);
            buff[CallSvilCont + 34] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt % 256);
            buff[CallSvilCont + 35] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnAutoExt / 256);
            buff[CallSvilCont + 36] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnManualExt % 256);
            buff[CallSvilCont + 37] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelOnly.ActionOnManualExt / 256);

            CallSvilCont += 38;
            // There are 10 zone links of 4 bytes each, followed by 20 point links of 3 bytes each.
            for (Int16 mnt = 0; mnt < 10; mnt++)
            {
                // Zone link m starts at 38 + 4m from `ExtinguishModulePrg`. `Zona` is 16-bit at
                // 0–1, `Number` is at 2, and byte 3 stays zero.
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZoneToExt[mnt].Zona % 256);
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZoneToExt[mnt].Zona / 256);
                buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.ZoneToExt[mnt].Number;
                CallSvilCont += 4;
            }
            for (Int16 mnt = 0; mnt < 20; mnt++)
            {
                // Point link m starts at 78 + 3m and holds three single bytes with no spare.
                buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[mnt].Block;
                buff[CallSvilCont + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[mnt].Point;
                buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.PanelModule.PointToExt[mnt].Function;
                CallSvilCont += 3;
            }

            // Relative to `ExtinguishModulePrg`, these five 16-bit times start at 38 + 40 + 60 =
            // 138 and fill 138–147.
            buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime % 256);
            buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime / 256);
            buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime % 256);
            buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime / 256);
            buff[CallSvilCont + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ValveTime % 256);
            buff[CallSvilCont + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.ValveTime / 256);
            buff[CallSvilCont + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime % 256);
            buff[CallSvilCont + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterExtWaitTime / 256);
            buff[CallSvilCont + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime % 256);
            buff[CallSvilCont + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime / 256);
            CallSvilCont += 10;
            // `UseConfirm` bit 0 sets `EX_USE_CONFIRM` in byte 148. Nothing else writes that byte,
            // so its other bits stay zero.
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.Flag.UseConfirm, 0))
                buff[CallSvilCont] = AnchiseFunction.SetBit(buff[CallSvilCont], (int)MappaRam.EX_USE_CONFIRM, true);
            // The flag byte and the test count sit in consecutive bytes.
            CallSvilCont++;
            // `MissingConfirmationTests` is byte 149, the last byte this section writes.
            buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExtinguishCompact.ModuleOnly.MissingConfirmationTests;

            //Copia Gruppi
            CallSvilCont = Convert.ToInt32(MappaRam.GroupsPrg - MappaRam.LoopModulePrg);
            // There are 240 groups of 28 bytes, or 30 bytes when the new common line adds the
            // evacuation scenario and the mode byte.
            for (Int16 mnt = 0; mnt < 240; mnt++)
            {
                // Group g starts at g × 28 from `GroupsPrg`, or at g × 30 with the new common
                // line. For example, group 10 starts at 280 or 300.
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].Label, ref buff, CallSvilCont);
                CallSvilCont = CallSvilCont + 20;
                // Three 16-bit times fill label + 0 to label + 5.
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].activation_time % 256);
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].activation_time / 256);
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].deactivation_time % 256);
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].deactivation_time / 256);
                buff[CallSvilCont + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].AutoAlarmDelay % 256);
                buff[CallSvilCont + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].AutoAlarmDelay / 256);

                // `k` is rebuilt from zero for each group, so no flags carry over from the
                // previous group.
                byte k = 0;
                // Each of the eight group flags is tested at its bit 0 and mapped to a different
                // `GR_` position. The byte is built in the local `k` and then assigned once,
                // rather than being set bit by bit in `buff`.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].Flags.HornetGroup, 0)) k = AnchiseFunction.SetBit(k, (int)MappaRam.GR_HORNET_GROUP, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].Flags.ClusterGroup, 0)) k = AnchiseFunction.SetBit(k, (int)MappaRam.GR_CLUSTER_GROUP, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].Flags.LampDimmer, 0)) k = AnchiseFunction.SetBit(k, (int)MappaRam.GR_LAMP_DIMMER, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].Flags.force_deactivation, 0)) k = AnchiseFunction.SetBit(k, (int)MappaRam.GR_FORCE_DEACTIVATION, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].Flags.Protected, 0)) k = AnchiseFunction.SetBit(k, (int)MappaRam.GR_PROTECTED, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].Flags.LampFuncTest, 0)) k = AnchiseFunction.SetBit(k, (int)MappaRam.GR_LAMP_FUNC_TEST, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].Flags.LampBattTest, 0)) k = AnchiseFunction.SetBit(k, (int)MappaRam.GR_LAMP_BATT_TEST, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].Flags.LampRestMode, 0)) k = AnchiseFunction.SetBit(k, (int)MappaRam.GR_LAMP_REST_MODE, true);
                buff[CallSvilCont + 6] = k;
                // `Dimming` is copied as one byte at label + 7, closing the 8 bytes after the
                // label.
                buff[CallSvilCont + 7] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].Dimming;
                CallSvilCont = CallSvilCont + 8;
                // The two extra bytes exist only with the new common line. Without it they are not
                // written, and the next group starts 2 bytes earlier.
                if (_IsNewCommonLine)
                {
                    buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].EvacScenario;
                    k = 0;
                    // `LogicMode` bits 0 and 1 and `DoorHolder` bit 0 share one byte at label + 9.
                    // That byte is built in `k`, which the line above resets.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].LogicMode, 0))
                        k = AnchiseFunction.SetBit(k, (int)MappaRam.GR_LM_SILENCE_PRIORITY, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].LogicMode, 1))
                        k = AnchiseFunction.SetBit(k, (int)MappaRam.GR_LM_ACTIONS_PRIORITY, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[mnt].DoorHolder, 0))
                        k = AnchiseFunction.SetBit(k, (int)MappaRam.GR_DM_DOOR_HOLDER, true);
                    buff[CallSvilCont + 1] = k;
                    CallSvilCont = CallSvilCont + 2;
                }
            }

            // For example, row 2, column 5 lands at 485. The offset advances by one per cell, so
            // the loops must keep the row outer and the column inner.
            CallSvilCont = Convert.ToInt32(MappaRam.GroupsMatrix - MappaRam.LoopModulePrg);
            // The group matrix is 240 by 240 bytes written row after row, 57600 bytes in all. The
            // cell for row r and column c is at r × 240 + c.
            for (int row = 0; row < 240; row++)
            {
                for (Int16 col = 0; col < 240; col++)
                {
                    // `GrupMatrix` needs at least 240 rows and each `Row` at least 240 entries, or
                    // the copy throws.
                    buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupMatrix[row].Row[col];
                    CallSvilCont++;
                }
            }

            CallSvilCont = Convert.ToInt32(MappaRam.GroupsList - MappaRam.LoopModulePrg);
            // There are 10000 list entries of 4 bytes each, 40000 bytes in all. An `Int16` counter
            // is enough because its limit is 32767.
            for (Int16 cnt = 0; cnt < 10000; cnt++)
            {
                // Entry n is at n × 4, with `GroupId` at 0–1 and `NextGroup` at 2–3. Entry 9999
                // starts at 39996.
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupList[cnt].GroupId % 256);
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupList[cnt].GroupId / 256);
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupList[cnt].NextGroup % 256);
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].GrupList[cnt].NextGroup / 256);
                CallSvilCont += 4;
            }

            //Copia Equazioni
            CallSvilCont = Convert.ToInt32(MappaRam.EquationPrg - MappaRam.LoopModulePrg);
            // 256 equations are written only for PRAESIDIA when PrgMapVersion, StructVersion and
            // CmdVersion are all at least 4 and RtMapVersion is at least 5. Every other case
            // writes 64.
            int MaxEq = 256;

            // The model test is an exact, case-sensitive string comparison, so any other spelling
            // of the model name takes the 64-equation path.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                MaxEq = 64;
            else
            {
                // The count falls back to 64 if any one of the first three versions is below 4, or
                // if `RtMapVersion` is below 5. For example, versions 4, 4, 3 and 5 give 64
                // because `CmdVersion` is 3.
                if (!(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 4 &&
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion >= 4 &&
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion >= 4) ||
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion < 5)
                {
                    MaxEq = 64;
                }
            }

            // With 256 equations the area is 256 × 432 = 110592 bytes. The `Equation` array must
            // have at least `MaxEq` entries.
            for (Int16 lnti = 0; lnti < MaxEq; lnti++)
            {
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].Label, ref buff, CallSvilCont);
                CallSvilCont = CallSvilCont + 20;
                // Each equation takes 20 label bytes, then 100 items of 4 bytes, then 12 bytes of
                // tail, which is 432 bytes. With 64 equations that is 27648 bytes.
                for (Int16 xxy = 0; xxy < 100; xxy++)
                {
                    // Item i of an equation starts at label + 4i: `itype` at 0, the fixed byte at
                    // 1, and `ivalue` as 16 bits at 2–3.
                    buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].EquationItem[xxy].itype;
                    // The second byte of every equation item is always written as 255, whatever
                    // the item holds.
                    buff[CallSvilCont + 1] = 255;
                    buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].EquationItem[xxy].ivalue % 256);
                    buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].EquationItem[xxy].ivalue / 256);
                    CallSvilCont = CallSvilCont + 4;
                }
                // After the 400 item bytes, five 16-bit fields fill 0–9 and `StatusToGroup` is
                // byte 10. Byte 11 stays zero, which is why the advance is 12.
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].InputGroups % 256);
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].InputGroups / 256);
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].OnActionId % 256);
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].OnActionId / 256);
                buff[CallSvilCont + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].OffActionId % 256);
                buff[CallSvilCont + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].OffActionId / 256);
                buff[CallSvilCont + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].ValidationTime % 256);
                buff[CallSvilCont + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].ValidationTime / 256);
                buff[CallSvilCont + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].SustainTime % 256);
                buff[CallSvilCont + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].SustainTime / 256);
                buff[CallSvilCont + 10] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[lnti].StatusToGroup;
                CallSvilCont = CallSvilCont + 12;
            }

            //Copia Trigger
            CallSvilCont = Convert.ToInt32(MappaRam.TriggerPrg - MappaRam.LoopModulePrg);
            // There are 500 triggers of 34 bytes each.
            for (Int16 lnti = 0; lnti < 500; lnti++)
            {
                // Trigger n starts at n × 34 from `TriggerPrg`, so the 500 triggers span 17000
                // bytes.
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Label, ref buff, CallSvilCont);
                CallSvilCont = CallSvilCont + 20;
                // Event start and stop, panel and cluster are single bytes at 0–3 after the label.
                buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Event_start;
                buff[CallSvilCont + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Event_stop;
                buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Panel;
                buff[CallSvilCont + 3] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Cluster;
                // `Convert.ToByte` throws `OverflowException` if a quotient is above 255 or a
                // value is negative, where the plain casts used elsewhere just keep the low 8
                // bits. A zone above 65535 therefore stops the whole build.
                buff[CallSvilCont + 4] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Zona.Start % 256);
                // `Zona.Start` and `Zona.End` are 16 bits each, at 4–5 and 6–7. A start of 513 is
                // stored as 1, 2.
                buff[CallSvilCont + 5] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Zona.Start / 256);
                buff[CallSvilCont + 6] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Zona.End % 256);
                buff[CallSvilCont + 7] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Zona.End / 256);
                // The point takes a block byte and start and end address bytes at 8–10. The output
                // takes a block byte and an address byte at 11–12.
                buff[CallSvilCont + 8] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Punto.Block;
                buff[CallSvilCont + 9] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Punto.Address.Start;
                buff[CallSvilCont + 10] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Punto.Address.End;
                buff[CallSvilCont + 11] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Uscita.block;
                buff[CallSvilCont + 12] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Uscita.address;
                // `_Option` is a new local for each trigger, so options never carry over from the
                // previous trigger.
                byte _Option = 0;
                // `Mode` bits 0 and 1 and `Signal` bits 0 and 1 each map to their own `TM_` bit,
                // while for `ActivationEvt` only bit 0 counts. For example, `Mode` = 3 sets both
                // filter bits.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Option.Mode, 0))
                    _Option = AnchiseFunction.SetBit(_Option, (int)MappaRam.TM_FILTRO_ON, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Option.Mode, 1))
                    _Option = AnchiseFunction.SetBit(_Option, (int)MappaRam.TM_FILTRO_OFF, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Option.ActivationEvt, 0))
                    _Option = AnchiseFunction.SetBit(_Option, (int)MappaRam.TM_ACT_ON_EVENT, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Option.Signal, 0))
                    _Option = AnchiseFunction.SetBit(_Option, (int)MappaRam.TM_TO_ALL_PANEL, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Triggers[lnti].Option.Signal, 1))
                    _Option = AnchiseFunction.SetBit(_Option, (int)MappaRam.TM_TO_LOCAL, true);
                buff[CallSvilCont + 13] = _Option;

                // All 14 tail bytes, 0 to 13, are written, so every trigger record is filled
                // completely.
                CallSvilCont = CallSvilCont + 14;

            }

            //Copia Azioni
            CallSvilCont = Convert.ToInt32(MappaRam.ActionList - MappaRam.LoopModulePrg);
            // There are 100 actions of 32 bytes each: 8 bytes of element data, a 20-byte label,
            // cluster, panel and the next-action link.
            for (Int16 lguyn = 0; lguyn < 100; lguyn++)
            {
                // Only `ActionOfAction[0]` is read. Action n starts at n × 32 from `ActionList`.
                // The element bytes come before the label here, unlike the other labelled
                // sections.
                buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].ActionElement.What;
                buff[CallSvilCont + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].ActionElement.How;
                buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].ActionElement.Where.Block;
                // As with triggers, `Convert.ToByte` throws on values that do not fit in a byte.
                // Byte 3 of each action is never written and stays zero.
                buff[CallSvilCont + 4] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].ActionElement.Where.Idx % 256);
                // `Where.Idx` and `For` are 16-bit fields at 4–5 and 6–7. A `Where.Idx` of 300 is
                // stored as 44, 1.
                buff[CallSvilCont + 5] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].ActionElement.Where.Idx / 256);
                buff[CallSvilCont + 6] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].ActionElement.For % 256);
                buff[CallSvilCont + 7] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].ActionElement.For / 256);
                CallSvilCont = CallSvilCont + 8;
                // The label comes after the 8 element bytes, at action + 8 to action + 27.
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].Label, ref buff, CallSvilCont);
                CallSvilCont = CallSvilCont + 20;
                // Cluster, panel and the 16-bit `NextAction` fill action + 28 to action + 31,
                // closing the 32-byte record with no spare byte.
                buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].Cluster;
                buff[CallSvilCont + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].Panel;
                buff[CallSvilCont + 2] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].NextAction % 256);
                buff[CallSvilCont + 3] = Convert.ToByte(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[lguyn].NextAction / 256);
                CallSvilCont = CallSvilCont + 4;
            }

            // Copia Pannello
            CallSvilCont = Convert.ToInt32(MappaRam.PanelPrg - MappaRam.LoopModulePrg);

            //Copia Label
            ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Label, ref buff, CallSvilCont);
            CallSvilCont = CallSvilCont + 20;

            // `nBoard` is reused below as the display and relay index, so it must be 0 from here
            // on.
            nBoard = 0;
            // Five `CustomerCodes` bytes fill offsets 0–4 after the panel label, so the array
            // needs at least five entries.
            buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[0];
            buff[CallSvilCont + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[1];
            buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[2];
            buff[CallSvilCont + 3] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[3];
            buff[CallSvilCont + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.CustomerCodes[4];

            // Eight panel flags, each tested at bit 0, fill byte 5.
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.BuzzerMute, 0))
                buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.PAN_BUZZER_MUTE_ENABLED, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.ModBusTcpDisabled, 0))
                buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.PAN_DISABLE_MODBUS_TCP, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.stopPrealarmOnSilence, 0))
                buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.PAN_ENABLE_STOP_PREALARM_SILENCE, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.DimLCDOnMainFault, 0))
                buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.PAN_DIM_LCD_ON_SYST_FAULT, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.TwoAlarmSkipPrealarm, 0))
                buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.PAN_2ALARM_SKIP_PREALARM, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.BackupPanel, 0))
                buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.PAN_BACKUP_PANEL, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel, 0))
                buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.PAN_IS_PANEL, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Flag.LockSilence, 0))
                buff[CallSvilCont + 5] = AnchiseFunction.SetBit(buff[CallSvilCont + 5], (int)MappaRam.PAN_LOCK_SILENCE, true);

            // `ClearSilenceTime` is 16-bit at 6–7.
            buff[CallSvilCont + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.ClearSilenceTime % 256);
            buff[CallSvilCont + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.ClearSilenceTime / 256);
            // The gas fields are not all tested at bit 0. `MuteGasAlarm` is tested at bit 0,
            // `MuteGasPrealarm` at bit 1, and so on up to `PopGasAlert` at bit 5, while
            // `RestoreSounderOnGas` is tested at bit 0 again. So `MuteGasPrealarm` = 1 leaves its
            // flag clear.
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasAlarm, 0))
                buff[CallSvilCont + 8] = AnchiseFunction.SetBit(buff[CallSvilCont + 8], (int)MappaRam.PA_MUTE_GAS_ALARM, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasPrealarm, 1))
                buff[CallSvilCont + 8] = AnchiseFunction.SetBit(buff[CallSvilCont + 8], (int)MappaRam.PA_MUTE_GAS_PREALARM, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.MuteGasAlert, 2))
                buff[CallSvilCont + 8] = AnchiseFunction.SetBit(buff[CallSvilCont + 8], (int)MappaRam.PA_MUTE_GAS_ALERT, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasAlarm, 3))
                buff[CallSvilCont + 8] = AnchiseFunction.SetBit(buff[CallSvilCont + 8], (int)MappaRam.PA_POPUP_GAS_ALARM, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasPrelarm, 4))
                buff[CallSvilCont + 8] = AnchiseFunction.SetBit(buff[CallSvilCont + 8], (int)MappaRam.PA_POPUP_GAS_PREALARM, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.PopGasAlert, 5))
                buff[CallSvilCont + 8] = AnchiseFunction.SetBit(buff[CallSvilCont + 8], (int)MappaRam.PA_POPUP_GAS_ALERT, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.GasFlag.RestoreSounderOnGas, 0))
                buff[CallSvilCont + 8] = AnchiseFunction.SetBit(buff[CallSvilCont + 8], (int)MappaRam.PA_RESTORE_SOUNDER_ON_GAS, true);

            // `AfterExtinguishLockTime` and the evacuation mode are single bytes at 9 and 10.
            buff[CallSvilCont + 9] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.AfterExtinguishLockTime;
            buff[CallSvilCont + 10] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.Mode;

            // Each two-bit level field is split into separate flags in byte 11, with bit 0 and bit
            // 1 setting different `PAN_` bits. For example, `MinimLevelToBypass` = 3 sets both of
            // its flags.
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToBypass, 0))
                buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.PAN_CAUSE_LOW_LVL_2_EVAC, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToBypass, 1))
                buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.PAN_CAUSE_HIGH_LVL_2_EVAC, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToActivate, 0))
                buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.PAN_ENTRA_LOW_LVL_2_EVAC, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinimLevelToActivate, 1))
                buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.PAN_ENTRA_HIGH_LVL_2_EVAC, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinLevelToManage, 0))
                buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.PAN_GEST_LOW_LVL_ONLY, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.MinLevelToManage, 1))
                buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.PAN_GEST_HIGH_LVL_ONLY, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.RearmEventManaged, 0))
                buff[CallSvilCont + 11] = AnchiseFunction.SetBit(buff[CallSvilCont + 11], (int)MappaRam.PAN_RIARMO_LIVELLO_TEST, true);

            // The evacuation input groups at 12–13 and the repeater address at 14–15 are 16-bit
            // values.
            buff[CallSvilCont + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.InputGroups % 256);
            buff[CallSvilCont + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.EvacuateMode.InputGroups / 256);
            // For non-PRAESIDIA models byte 15 is overwritten later, so only the low byte of
            // `RepeaterAddress` survives. A repeater address of 300 keeps the 44 and loses the 1.
            buff[CallSvilCont + 14] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.RepeaterAddress % 256);
            buff[CallSvilCont + 15] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.RepeaterAddress / 256);
            // The 11 event-priority bytes fill offsets 16 to 26, and the model is written at 27.
            for (int mnt = 0; mnt < 11; mnt++)
                buff[CallSvilCont + 16 + mnt] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.ActiveEvtPriority[mnt];

            // `Model` at 27 is the byte right after the 11 priority bytes.
            buff[CallSvilCont + 27] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Model;
            // For models other than PRAESIDIA this byte is the same one that holds the high byte
            // of `RepeaterAddress`. It is written afterwards, so `AfterResetTime` is the value
            // that stays there.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                buff[CallSvilCont + 15] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.AfterResetTime;
            else
                buff[CallSvilCont + 28] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.AfterResetTime;
            CallSvilCont = CallSvilCont + 28;

            // Relative to `HornetModulePrg`, the layout is: serial 0–3, `Enrolled` 6, presence
            // filter 7, bit rate 8–11, address 12, panel config 13–18 and CAN channel 19. Bytes 4
            // and 5 are never written.
            CallSvilCont = Convert.ToInt32(MappaRam.HornetModulePrg - MappaRam.LoopModulePrg);
            // `Numero` is a 4-byte scratch array reused for the serial number and the bit rate. It
            // is replaced later for the label colour and the fault date.
            byte[] Numero = new byte[4];
            // The bytes produced by `AddressUiToByte` are copied in array order here, whereas the
            // label colour and fault date later copy them reversed.
            AnchiseFunction.AddressUiToByte(ref Numero, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.SerialNumber);
            for (byte mnt = 0; mnt < Numero.Length; mnt++)
                buff[mnt + CallSvilCont] = Numero[mnt];

            buff[CallSvilCont + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BoardCfg.BoardCfg_Flags.Enrolled;
            // For PRAESIDIA, byte 7 is not written and stays zero.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                buff[CallSvilCont + 7] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.PresenceFilter;
            CallSvilCont = CallSvilCont + 8;
            // `AddressUiToByte` writes into the same `Numero`. The serial number has already been
            // copied into `buff`, so reusing the array does not change what was written.
            AnchiseFunction.AddressUiToByte(ref Numero, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.BitRate);
            for (byte mnt = 0; mnt < Numero.Length; mnt++)
                buff[mnt + CallSvilCont] = Numero[mnt];

            buff[CallSvilCont + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
            // The six `PanelConfig` bytes go to +5 to +10 from the bit-rate start, which is 13 to
            // 18 of the block.
            for (int mnt = 0; mnt < 6; mnt++)
            {
                buff[CallSvilCont + 5 + mnt] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.PanelConfig[mnt];
            }
            // After this step `CallSvilCont + 5` lands 11 bytes past the bit-rate start.
            // `CanChannel` therefore sits right after the six `PanelConfig` bytes, which fill
            // offsets 5 to 10.
            CallSvilCont += 6;
            buff[CallSvilCont + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Hornet.CanChannel;
            CallSvilCont += 1;

            // Each of the 20 cluster entries takes 20 + 11 + 5 = 36 bytes, so they fill 0–719 from
            // `NetWorkPrg`. The panel's own settings follow: mask 720–723, gateway 724–727, IP
            // 728–731, port 732–733, `MyCluster` 734 and `HornetGateway` 735.
            CallSvilCont = Convert.ToInt32(MappaRam.NetWorkPrg - MappaRam.LoopModulePrg);
            //NetWork

            for (int mnt = 0; mnt < 20; mnt++)
            {
                // Network data comes from `LanCluster[Cluster].NetworkPrg[Panel]`, not from
                // `Nodo[Panel]`, so `Panel` also has to be a valid index into this separate array.
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[mnt].Label, ref buff, CallSvilCont);
                CallSvilCont = CallSvilCont + 20;

                // `BitConverter.GetBytes` follows the machine's byte order. On the usual
                // little-endian Windows host the least significant byte of the stored address
                // comes first.
                byte[] ipparts = BitConverter.GetBytes(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[mnt].IP);

                // Only the first four bytes from `GetBytes` are used, which covers a 32-bit `IP`
                // field.
                buff[CallSvilCont] = ipparts[0];
                buff[CallSvilCont + 1] = ipparts[1];
                buff[CallSvilCont + 2] = ipparts[2];
                buff[CallSvilCont + 3] = ipparts[3];

                // `Port` is 16-bit, low byte first, so port 502 becomes 246, 1.
                buff[CallSvilCont + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[mnt].Port % 256);
                buff[CallSvilCont + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[mnt].Port / 256);

                // Five `Panels` bytes at +6 to +10 close the 11-byte middle part of the entry.
                for (Int32 j = 0; j < 5; j++)
                {
                    buff[CallSvilCont + 6 + j] = _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[mnt].Panels[j];
                }
                CallSvilCont = CallSvilCont + 11;

                // `RepeaterOf` fills the first two bytes of the 5-byte tail, and bytes 2 to 4 stay
                // zero.
                buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[mnt].RepeaterOf.Cluster;
                buff[CallSvilCont + 1] = _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].ClusterPrg[mnt].RepeaterOf.Panels;

                CallSvilCont = CallSvilCont + 5;
            }

            // Mask
            byte[] ippartsmnt = BitConverter.GetBytes(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyNetMask);
            // The mask, gateway and IP use the same `GetBytes` order as the cluster entries, and
            // only their first four bytes are taken.
            buff[CallSvilCont] = ippartsmnt[0];
            buff[CallSvilCont + 1] = ippartsmnt[1];
            buff[CallSvilCont + 2] = ippartsmnt[2];
            buff[CallSvilCont + 3] = ippartsmnt[3];
            CallSvilCont += 4;

            // Gateway
            ippartsmnt = BitConverter.GetBytes(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyGateway);
            buff[CallSvilCont] = ippartsmnt[0];
            buff[CallSvilCont + 1] = ippartsmnt[1];
            buff[CallSvilCont + 2] = ippartsmnt[2];
            buff[CallSvilCont + 3] = ippartsmnt[3];
            CallSvilCont += 4;

            // IP
            ippartsmnt = BitConverter.GetBytes(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyIP);
            buff[CallSvilCont] = ippartsmnt[0];
            buff[CallSvilCont + 1] = ippartsmnt[1];
            buff[CallSvilCont + 2] = ippartsmnt[2];
            buff[CallSvilCont + 3] = ippartsmnt[3];
            CallSvilCont += 4;
            // Porta
            buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyPort % 256);
            buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyPort / 256);
            CallSvilCont += 2;

            buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].MyCluster;

            CallSvilCont = CallSvilCont + 1;

            buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].NetworkPrg[Panel].HornetGateway;

            CallSvilCont = CallSvilCont + 1;

            CallSvilCont = Convert.ToInt32(MappaRam.BMSPrg - MappaRam.LoopModulePrg);
            // The BMS block is copied as 49 bytes with no conversion.
            for (int mmnt = 0; mmnt < 49; mmnt++)
            {
                // `BmsPrg` needs at least 49 bytes. Any entries beyond the 49th are not copied.
                buff[CallSvilCont + mmnt] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].BmsPrg[mmnt];
            }

            CallSvilCont = CallSvilCont + 49;

            // LED entry n starts at n × 10 from `LedModulePrg`, so the 30 entries fill 0–299 and
            // the enrolled byte is at 300.
            CallSvilCont = Convert.ToInt32(MappaRam.LedModulePrg - MappaRam.LoopModulePrg);
            // There are 30 LED entries of 10 bytes each, then the enrolled byte, which is followed
            // by 3 unused bytes.
            for (int mmnt = 0; mmnt < 30; mmnt++)
            {
                // `BmsPanel` and `StandByCol` are single bytes at 0 and 1. The register and the
                // three colour masks are 16-bit values at 2–9.
                buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[mmnt].BmsPanel;
                buff[CallSvilCont + 1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[mmnt].StandByCol;
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[mmnt].BmsRegister % 256);
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[mmnt].BmsRegister / 256);
                buff[CallSvilCont + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[mmnt].RedMask % 256);
                buff[CallSvilCont + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[mmnt].RedMask / 256);
                buff[CallSvilCont + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[mmnt].GreenMask % 256);
                buff[CallSvilCont + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[mmnt].GreenMask / 256);
                buff[CallSvilCont + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[mmnt].YellowMask % 256);
                buff[CallSvilCont + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.LedPrg[mmnt].YellowMask / 256);
                CallSvilCont = CallSvilCont + 10;
            }
            buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LedModuleCompact.Flag.Enrolled;
            CallSvilCont = CallSvilCont + 4;

            CallSvilCont = Convert.ToInt32(MappaRam.ReleModulePrg - MappaRam.LoopModulePrg);
            // `nBoard` is set to 0 again here, so the relay, button, bitmap and label sections all
            // read entry 0 of their arrays.
            nBoard = 0;

            // Only `RelePrg[0]` of `RelayModule[0]` is written. As in the NAC section,
            // `ScriviCommonLine` takes the offset by value.
            ScriviCommonLine(ref _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[nBoard].RelePrg[0], ref buff, CallSvilCont, _IsNewCommonLine);

            // The relay block is the common line followed by four 4-byte pattern slots: 48 + 16 =
            // 64 bytes, or 66 with the new common line.
            if (!_IsNewCommonLine)
                CallSvilCont += 48;
            else
                CallSvilCont += 50;

            // The four relay patterns are each 3 bytes stored in a 4-byte slot.
            for (Int16 idxPattern = 0; idxPattern < 4; idxPattern++)
            {
                // The slots use the same layout as the NAC patterns: a 16-bit `NacPattern`, a
                // `Length` byte and one unwritten byte.
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[nBoard].Pattern[idxPattern].NacPattern % 256);
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[nBoard].Pattern[idxPattern].NacPattern / 256);
                buff[CallSvilCont + 2] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[nBoard].Pattern[idxPattern].Length;
                CallSvilCont += 4;
            }

            // Button n starts at n × 34 from `CustomButtonPrg`.
            CallSvilCont = Convert.ToInt32(MappaRam.CustomButtonPrg - MappaRam.LoopModulePrg);
            // There are 10 buttons of 34 bytes each. Byte 13 of each is not written.
            for (Int16 idxItemsButton = 0; idxItemsButton < 10; idxItemsButton++)
            {
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].Label, ref buff, CallSvilCont);
                CallSvilCont = CallSvilCont + 20;
                // The action id, position, size and bitmap number are six 16-bit values at 0–11
                // after the label.
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].ActionId % 256);
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].ActionId / 256);
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].xPos % 256);
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].xPos / 256);
                buff[CallSvilCont + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].yPos % 256);
                buff[CallSvilCont + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].yPos / 256);
                buff[CallSvilCont + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].xSize % 256);
                buff[CallSvilCont + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].xSize / 256);
                buff[CallSvilCont + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].ySize % 256);
                buff[CallSvilCont + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].ySize / 256);
                buff[CallSvilCont + 10] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].BitMapNumber % 256);
                buff[CallSvilCont + 11] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].BitMapNumber / 256);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].Flags.Enabled, 0))
                    buff[CallSvilCont + 12] = AnchiseFunction.SetBit(buff[CallSvilCont + 12], (int)MappaRam.BUT_ENABLED, true);

                // `Level` bits 0 to 3 each map to a separate `BUT_LEVEL_` bit. For example,
                // `Level` = 5 sets `BUT_LEVEL_0` and `BUT_LEVEL_2`.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].Flags.Level, 0))
                    buff[CallSvilCont + 12] = AnchiseFunction.SetBit(buff[CallSvilCont + 12], (int)MappaRam.BUT_LEVEL_0, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].Flags.Level, 1))
                    buff[CallSvilCont + 12] = AnchiseFunction.SetBit(buff[CallSvilCont + 12], (int)MappaRam.BUT_LEVEL_1, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].Flags.Level, 2))
                    buff[CallSvilCont + 12] = AnchiseFunction.SetBit(buff[CallSvilCont + 12], (int)MappaRam.BUT_LEVEL_2, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Button[idxItemsButton].Flags.Level, 3))
                    buff[CallSvilCont + 12] = AnchiseFunction.SetBit(buff[CallSvilCont + 12], (int)MappaRam.BUT_LEVEL_3, true);
                CallSvilCont += 14;
            }

            // Bitmap n starts at n × 18 from `CustomBmpPrg`.
            CallSvilCont = Convert.ToInt32(MappaRam.CustomBmpPrg - MappaRam.LoopModulePrg);
            // There are 10 bitmaps of 18 bytes each. Byte 17 of each is not written.
            for (Int16 idxItemsBMP = 0; idxItemsBMP < 10; idxItemsBMP++)
            {
                // Seven 16-bit values fill 0–13: position, size, BMS panel, register and mask.
                // `BmsPanel` is split into two bytes here, unlike the LED entries, where it takes
                // one.
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].xPos % 256);
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].xPos / 256);
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].yPos % 256);
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].yPos / 256);
                buff[CallSvilCont + 4] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].xSize % 256);
                buff[CallSvilCont + 5] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].xSize / 256);
                buff[CallSvilCont + 6] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].ySize % 256);
                buff[CallSvilCont + 7] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].ySize / 256);
                buff[CallSvilCont + 8] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].BmsPanel % 256);
                buff[CallSvilCont + 9] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].BmsPanel / 256);
                buff[CallSvilCont + 10] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].BmsRegister % 256);
                buff[CallSvilCont + 11] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].BmsRegister / 256);
                buff[CallSvilCont + 12] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].Mask % 256);
                buff[CallSvilCont + 13] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].Mask / 256);
                // The set and unset bitmap ids are single bytes at 14 and 15.
                buff[CallSvilCont + 14] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].IdBmpSet;
                buff[CallSvilCont + 15] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].IdBmpUnset;
                // Only bit 0 of `Enabled` feeds the flags byte at 16.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Bitmap[idxItemsBMP].Flags.Enabled, 0))
                    buff[CallSvilCont + 16] = AnchiseFunction.SetBit(buff[CallSvilCont + 16], (int)MappaRam.BMP_ENABLED, true);
                CallSvilCont += 18;
            }

            // Label n starts at n × 64 from `CustomLabelPrg`.
            CallSvilCont = Convert.ToInt32(MappaRam.CustomLabelPrg - MappaRam.LoopModulePrg);
            // There are 10 custom labels, each with a 50-byte text field and 14 bytes of data, 64
            // bytes in all.
            for (Int16 idxItemsLab = 0; idxItemsLab < 10; idxItemsLab++)
            {
                // The width of 50 passed here must match the 50 added on the next line.
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Label[idxItemsLab].Label, ref buff, CallSvilCont, 50);
                CallSvilCont = CallSvilCont + 50;
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Label[idxItemsLab].xPos % 256);
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Label[idxItemsLab].xPos / 256);
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Label[idxItemsLab].yPos % 256);
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Label[idxItemsLab].yPos / 256);
                Numero = new byte[4];
                // A fresh `Numero` is allocated before each call, so no bytes from the serial
                // number, the bit rate or an earlier colour remain in it.
                AnchiseFunction.AddressUiToByte(ref Numero, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Label[idxItemsLab].Color);
                // The colour bytes are stored in the reverse of the order `AddressUiToByte`
                // produced. Bytes 4 and 5, and bytes 11 to 13, of each label record are never
                // written.
                buff[CallSvilCont + 6] = Numero[3];
                buff[CallSvilCont + 7] = Numero[2];
                buff[CallSvilCont + 8] = Numero[1];
                buff[CallSvilCont + 9] = Numero[0];

                // `Font` bits 0 and 1 map to the big and small size flags, and `Enabled` bit 0
                // maps to the enabled flag, all in byte 10. For example, `Font` = 3 sets both size
                // bits.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Label[idxItemsLab].Stile.Font, 0))
                    buff[CallSvilCont + 10] = AnchiseFunction.SetBit(buff[CallSvilCont + 10], (int)MappaRam.CSL_BIG_SIZE, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Label[idxItemsLab].Stile.Font, 1))
                    buff[CallSvilCont + 10] = AnchiseFunction.SetBit(buff[CallSvilCont + 10], (int)MappaRam.CSL_SMALL_SIZE, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Display[nBoard].Label[idxItemsLab].Stile.Enabled, 0))
                    buff[CallSvilCont + 10] = AnchiseFunction.SetBit(buff[CallSvilCont + 10], (int)MappaRam.CSL_ENABLED, true);

                CallSvilCont += 14;
            }

            // The dialer image starts at `DialModulePrg`, and its 4027 bytes are copied as one
            // run.
            CallSvilCont = Convert.ToInt32(MappaRam.DialModulePrg - MappaRam.LoopModulePrg);

            // The dialer is a fixed 4027-byte block. Byte 0 is set to `Enrolled` before
            // `StructToBuff` runs, so whatever that call writes at index 0 is what ends up in the
            // buffer.
            byte[] lM3PrgOutput = new byte[4027];

            lM3PrgOutput[0] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Enrolled;
            // `StructToBuff` receives the array by reference and fills it from `DialerCompact`.
            StructToBuff(ref lM3PrgOutput, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact);

            // The loop copies every byte of whatever array `lM3PrgOutput` refers to after the
            // call. If `StructToBuff` replaced it with an array of another length, that many bytes
            // are copied instead.
            foreach (byte lni in lM3PrgOutput)
            {
                buff[CallSvilCont] = lni;
                CallSvilCont = CallSvilCont + 1;
            }

            // The 32 contact labels take 20 bytes each, 640 bytes from `ContactLabels`, with
            // nothing between them.
            CallSvilCont = Convert.ToInt32(MappaRam.ContactLabels - MappaRam.LoopModulePrg);

            for (Int16 lnti = 0; lnti < 32; lnti++)
            {
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[lnti].Label, ref buff, CallSvilCont);
                CallSvilCont = CallSvilCont + 20;
            }

            // The 32 dialer action labels use the same 20-byte stride, starting at
            // `DialActionLabels`.
            CallSvilCont = Convert.ToInt32(MappaRam.DialActionLabels - MappaRam.LoopModulePrg);
            for (Int16 lnti = 0; lnti < 32; lnti++)
            {
                ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.ActionLabel[lnti], ref buff, CallSvilCont);
                CallSvilCont = CallSvilCont + 20;
            }

            // Filter n starts at n × 166 from `FilterAcceptEvent`, so the five filters fill 830
            // bytes.
            CallSvilCont = Convert.ToInt32(MappaRam.FilterAcceptEvent - MappaRam.LoopModulePrg);

            // There are 5 event filters of 166 bytes each: 125 zone mask bytes, 32 event, 3
            // cluster and 6 panel.
            for (Int16 lnti = 0; lnti < 5; lnti++)
            {
                // Each mask array is copied byte by byte with the offset moving once per byte, so
                // the four parts sit back to back: zone 0–124, event 125–156, cluster 157–159 and
                // panel 160–165.
                for (Int16 lntis = 0; lntis < 125; lntis++)
                {
                    buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[lnti].MskZone[lntis];
                    CallSvilCont = CallSvilCont + 1;
                }
                for (Int16 lntis = 0; lntis < 32; lntis++)
                {
                    buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[lnti].MskEvent[lntis];
                    CallSvilCont = CallSvilCont + 1;
                }
                for (Int16 lntis = 0; lntis < 3; lntis++)
                {
                    buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[lnti].MskCluster[lntis];
                    CallSvilCont = CallSvilCont + 1;
                }
                for (Int16 lntis = 0; lntis < 6; lntis++)
                {
                    buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FilterAcceptEvent[lnti].MskPanel[lntis];
                    CallSvilCont = CallSvilCont + 1;
                }
            }

            // `GUIStyle` is copied as 140 raw bytes, so the array needs at least that many.
            CallSvilCont = Convert.ToInt32(MappaRam.GuiStylePrg - MappaRam.LoopModulePrg);

            for (Int16 lnti = 0; lnti < 140; lnti++)
            {
                buff[CallSvilCont] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GUIStyle[lnti];
                CallSvilCont = CallSvilCont + 1;
            }

            CallSvilCont = Convert.ToInt32(MappaRam.SnapShotInfo - MappaRam.LoopModulePrg);

            // There are 1000 snapshot entries of 12 bytes each. The last two bytes of each are not
            // written.
            for (Int16 lnti = 0; lnti < 1000; lnti++)
            {
                //Converto IP da Uint a Byte
                byte[] ipparts = BitConverter.GetBytes(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[lnti].IP);
                // Only the first four bytes of `GetBytes` are used, in the machine's byte order,
                // as with the network addresses.
                buff[CallSvilCont] = ipparts[0];
                buff[CallSvilCont + 1] = ipparts[1];
                buff[CallSvilCont + 2] = ipparts[2];
                buff[CallSvilCont + 3] = ipparts[3];

                CallSvilCont = CallSvilCont + 4;

                //Converto la Porta da Uint a Byte
                buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[lnti].Port % 256);
                buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[lnti].Port / 256);

                //Converto le Zone da Uint a Byte
                buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[lnti].Zone % 256);
                // `Zone` is 16-bit; zone 999 is stored as 231, 3.
                buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[lnti].Zone / 256);

                // Cluster, panel, block, point, camera and preset are single bytes at 8 to 13 of
                // the entry.
                buff[CallSvilCont + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[lnti].Cluster;
                buff[CallSvilCont + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[lnti].Panel;
                buff[CallSvilCont + 6] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[lnti].Block;
                buff[CallSvilCont + 7] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[lnti].Point;
                buff[CallSvilCont + 8] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[lnti].Camera;
                buff[CallSvilCont + 9] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo[lnti].Preset;

                // The advance of 12 here plus the 4 after the IP makes each entry span 16 bytes,
                // with 14–15 left at zero. So entry n starts at n × 16, and the 1000 entries take
                // 16000 bytes.
                CallSvilCont = CallSvilCont + 12;
            }

            CallSvilCont = Convert.ToInt32(MappaRam.FaultDatePrg - MappaRam.LoopModulePrg);
            Numero = new byte[4];
            AnchiseFunction.AddressUiToByte(ref Numero, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].FaultDataPrg);
            // The fault date is written in the reverse of the order `AddressUiToByte` produced,
            // like the label colour.
            for (int lni = 3; lni >= 0; lni--)
            {
                // `lni` runs from 3 down to 0 while the offset counts up, so `Numero[3]` goes to
                // the first byte and `Numero[0]` to the fourth.
                buff[CallSvilCont] = Numero[lni];
                CallSvilCont++;
            }

            // The buffer was sized as the `MimicPrg` offset plus 14336 bytes, so the mimic's 5 × 6
            // + 32 × 6 + 1 = 223 bytes fit. Any section whose map address plus size goes past that
            // length throws `IndexOutOfRangeException`.
            CallSvilCont = Convert.ToInt32(MappaRam.MimicPrg - MappaRam.LoopModulePrg);
            // A single mimic is written: 5 inputs of 6 bytes, then 32 outputs of 6 bytes, then one
            // buzzer byte.
            for (int idxMimic = 0; idxMimic < 1; idxMimic++)
            {
                // Mimic Inputs
                for (byte j = 0; j < 5; j++)
                {
                    // Input j starts at 6j from `MimicPrg`. Two 16-bit action ids fill 0–3, then
                    // `Function` and `L2Required` follow as single bytes.
                    buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicInputPrg[j].OnActionId % 256);
                    buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicInputPrg[j].OnActionId / 256);
                    buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicInputPrg[j].OffActionId % 256);
                    buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicInputPrg[j].OffActionId / 256);
                    buff[CallSvilCont + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicInputPrg[j].Function;
                    buff[CallSvilCont + 5] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicInputPrg[j].Option.L2Required;
                    CallSvilCont = CallSvilCont + 6;
                }

                // Output
                byte _optOut = 0;
                for (byte j = 0; j < 32; j++)
                {
                    // Output j starts at 30 + 6j from `MimicPrg`. The register and mask are 16-bit
                    // at 0–3, `BmsPanel` is one byte at 4, and the option byte is at 5.
                    buff[CallSvilCont] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicOutput[j].BmsRegister % 256);
                    buff[CallSvilCont + 1] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicOutput[j].BmsRegister / 256);
                    buff[CallSvilCont + 2] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicOutput[j].Mask % 256);
                    buff[CallSvilCont + 3] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicOutput[j].Mask / 256);
                    buff[CallSvilCont + 4] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicOutput[j].BmsPanel;
                    // The option byte is cleared for every output, so bits from one output never
                    // reach the next.
                    _optOut = 0;
                    // Each output option is tested at bit 0 and sets one `MIMICOUT_` bit.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicOutput[j].Option.BlinkIfFirst, 0))
                        _optOut = AnchiseFunction.SetBit(_optOut, (int)MappaRam.MIMICOUT_BLINK_IF_FIRST, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicOutput[j].Option.IgnoreForBlink, 0))
                        _optOut = AnchiseFunction.SetBit(_optOut, (int)MappaRam.MIMICOUT_IGNORE_FOR_BLINK, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].MimicOutput[j].Option.IgnoreForBuzzer, 0))
                        _optOut = AnchiseFunction.SetBit(_optOut, (int)MappaRam.MIMICOUT_IGNORE_FOR_BUZZER, true);

                    buff[CallSvilCont + 5] = _optOut;
                    CallSvilCont = CallSvilCont + 6;
                }

                //Mimic buzzer
                _optOut = 0;
                // The buzzer byte reuses `_optOut` after clearing it, so no output options reach
                // it.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].Buzzer.BeepInAlarm, 0))
                    _optOut = AnchiseFunction.SetBit(_optOut, (int)MappaRam.MIMBUZ_BEEP_IN_ALARM, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].Buzzer.BeepInFault, 0))
                    _optOut = AnchiseFunction.SetBit(_optOut, (int)MappaRam.MIMBUZ_BEEP_IN_FAULT, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MimicPrg[idxMimic].Buzzer.BeepNewLedOn, 0))
                    _optOut = AnchiseFunction.SetBit(_optOut, (int)MappaRam.MIMBUZ_BEEP_NEW_LED_ON, true);
                // The buzzer byte is at 30 + 192 = 222 from `MimicPrg`, and it is the last byte
                // written into `buff`.
                buff[CallSvilCont] = _optOut;
            }

            // The whole image is copied to the start of `LongBuffer`, so `LongBuffer` must be at
            // least as long as `buff`. If it is shorter, `CopyTo` throws and nothing is returned.
            buff.CopyTo(LongBuffer, 0);
        }
        #endregion

    }
}
