/*
 * Marks where each enrolled board of the node at LanCluster[A[0]].Nodo[A[1]] sits in a flat
 * slot-and-position array, and assigns a cabinet number to the next free power-supply entry of the
 * same node. FindSlotPositionFree reads the enrolled flags, slots and positions from _Ram_Globale
 * and writes one type code per board. The two trova methods set those flags and slots on a
 * PSUModule entry. A later FindSlotPositionFree call therefore sees a power supply that either
 * trova method just enrolled.
 */
using NAudio.MediaFoundation;
using NLog;
using NLog.Targets;
using System;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Imaging;
using System.Management;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Writes a type code into position for each enrolled board: Dialer 3, Lan 9, PSU 2,
        /// LoopModulePrg 1, NacsModule 5, RelayModule 6, IOModule16 8, Hornet 4, Extinguish 10. It
        /// only writes entries and never clears them, so cells with no board keep whatever the
        /// caller put there. The array must be longer than the largest slot*8+position of any
        /// enrolled board, or the write throws IndexOutOfRangeException.
        /// </summary>
        public void FindSlotPositionFree(ref byte[] position)
        {
            // Bit 0 of Enrolled decides whether the board counts at all; an unenrolled Dialer
            // leaves the array untouched.
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.BoardCfg_Flags.Enrolled, 0))
            {
                // Every branch below overwrites this starting value.
                int v = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.SLot * 8;
                // All four branches give the same result as SLot*8+Position. For example, slot 2
                // and position 3 give 19, and slot 0 and position 5 give 5.
                if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.Position == 0))
                    v = 0;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.Position > 0))
                    v = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.Position;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.SLot > 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.Position == 0))
                    v = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.SLot * 8);
                else
                    v = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.SLot * 8) + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.Position;
                // Boards are written in a fixed order, so a later board that lands on the same
                // index replaces this code.
                position[v] = 3;
            }

            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled, 0))
            {
                // Same index rule as the Dialer: slot 1 and position 2 give 10.
                int v = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.SLot * 8;
                if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.Position == 0))
                    v = 0;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.Position > 0))
                    v = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.Position;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.SLot > 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.Position == 0))
                    v = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.SLot * 8);
                else
                    v = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.SLot * 8) + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.Position;
                // Written after the Dialer, so the Lan code 9 wins if both compute the same index.
                position[v] = 9;
            }

            // The loop stops at the first unenrolled entry, so any entries after a gap are never
            // marked. This matches the trova methods, which always fill the first free entry.
            for (int i = 0; i < 4; i++)
            {
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    break;
                }
                // Position is ignored for power supplies, so slot 1 always maps to index 8. The
                // trova methods also store Position as 0.
                int j = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.SLot * 8;
                position[j] = 2;
            }

            // Up to 8 entries, again stopping at the first unenrolled one.
            for (int i = 0; i < 8; i++)
            {
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    break;
                }
                int v = 0;
                // Same four-way rule, which always equals SLot*8+Position.
                if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.Position == 0))
                    v = 0;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.Position > 0))
                    v = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.Position;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.SLot > 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.Position == 0))
                    v = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.SLot * 8);
                else
                    v = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.SLot * 8) + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.Position;
                // Loop boards get code 1.
                position[v] = 1;
            }

            // Up to 16 entries, stopping at the first unenrolled one.
            for (int i = 0; i < 16; i++)
            {
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    break;
                }
                int j = 0;
                if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.Position == 0))
                    j = 0;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.Position > 0))
                    j = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.Position;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.SLot > 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.Position == 0))
                    j = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.SLot * 8);
                else
                    j = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.SLot * 8) + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.Position;

                // Code 5 for these entries.
                position[j] = 5;
            }

            // Up to 16 entries, stopping at the first unenrolled one.
            for (int i = 0; i < 16; i++)
            {
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    break;
                }
                int j = 0;
                if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.Position == 0))
                    j = 0;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.Position > 0))
                    j = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.Position;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.SLot > 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.Position == 0))
                    j = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.SLot * 8);
                else
                    j = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.SLot * 8) + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.Position;

                // Code 6; this replaces any earlier code at the same index.
                position[j] = 6;
            }

            // Up to 4 entries, stopping at the first unenrolled one.
            for (int i = 0; i < 4; i++)
            {
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    break;
                }
                int v = 0;
                if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.Position == 0))
                    v = 0;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.Position > 0))
                    v = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.Position;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.SLot > 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.Position == 0))
                    v = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.SLot * 8);
                else
                    v = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.SLot * 8) + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.Position;

                // Code 8 for these entries.
                position[v] = 8;
            }
            // Runs at most once, because there is a single Hornet. The break just skips the
            // marking when it is not enrolled.
            for (int i = 0; i < 1; i++)
            {
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    break;
                }
                int j = 0;
                if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.Position == 0))
                    j = 0;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.Position > 0))
                    j = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.Position;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.SLot > 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.Position == 0))
                    j = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.SLot * 8);
                else
                    j = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.SLot * 8) + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.Position;

                // Code 4 for the Hornet.
                position[j] = 4;
            }

            // Up to 24 entries. This is the last group written, so its code wins any overlap with
            // an earlier board.
            for (int i = 0; i < 24; i++)
            {
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    break;
                }
                int j = 0;
                if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.Position == 0))
                    j = 0;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.SLot == 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.Position > 0))
                    j = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.Position;
                else if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.SLot > 0) && (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.Position == 0))
                    j = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.SLot * 8);
                else
                    j = (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.SLot * 8) + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.Position;

                // Code 10 for these entries.
                position[j] = 10;
            }
        }
        /// <summary>
        /// Finds the first PSUModule entry without the enrolled bit, enrolls it and gives it a
        /// cabinet slot derived from Cabinet, Position and the previous entry's slot. Returns true
        /// once a slot is stored. Returns false when the slot would exceed 3, or when all four
        /// entries are already enrolled.
        /// </summary>
        private Boolean trovaPsuFree(Byte Cabinet, Byte Position)
        {
            Boolean psuEnroll = false;
            // 255 means there is no previous entry yet, which holds only when entry 0 is the free
            // one.
            Byte ultimoslot = 255;
            for (int i = 0; i < 4; i++)
            {
                // Entries before the first free one are only read, for their slot.
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {

                    // The bit is set before the cabinet checks, so the failure path below has to
                    // clear it again.
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0, true);

                    // Example: entries 0 and 1 are enrolled in slots 0 and 1, and the call passes
                    // Cabinet 0 and Position 2. At i=2 this step makes Cabinet 1. The next check
                    // sees it equal to slot 1 and makes it 2.
                    if ((Position > 0) && (i != 0))
                        Cabinet++;
                    // The new slot must not match the previous entry's slot, or be below it.
                    // Example: Cabinet 0 with a previous slot of 2 becomes 3.
                    if (ultimoslot == Cabinet)
                        Cabinet++;
                    else if ((ultimoslot > Cabinet) && (ultimoslot != 255))
                        Cabinet = Convert.ToByte(ultimoslot + 1);

                    // Cabinets run 0 to 3. Anything higher fails before SLot and Position are
                    // written, and the enrolled bit is cleared again.
                    if (Cabinet > 3)
                    {
                        _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0, false);
                        return false;
                    }
                    // Position is always stored as 0, which is consistent with
                    // FindSlotPositionFree using only SLot*8 for power supplies.
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.SLot = Cabinet;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.Position = 0;
                    psuEnroll = true;
                    break;
                }
                // This holds only the slot of the entry just before the free one, so earlier slots
                // are not compared against.
                ultimoslot = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.SLot;
            }
            // Still false when the loop found no free entry; in that case nothing in the node
            // changed.
            return psuEnroll;
        }
        /// <summary>
        /// Same steps and results as trovaPsuFree, applied to the same PSUModule entries of the
        /// same node.
        /// </summary>
        private Boolean trovaPsu1000Free(Byte Cabinet, Byte Position)
        {
            Boolean psuEnroll = false;
            // 255 marks that no previous entry has been read.
            Byte ultimoslot = 255;
            for (int i = 0; i < 4; i++)
            {
                // Only the first unenrolled entry is taken; the ones before it just update
                // ultimoslot.
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {

                    // Set before the checks and cleared again if the cabinet turns out too high.
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0, true);

                    // Moves to the next cabinet when a Position is given and this is not entry 0.
                    if ((Position > 0) && (i != 0))
                        Cabinet++;
                    // Puts the new slot after the previous entry's slot. A previous slot of 1 with
                    // Cabinet 1 gives 2, and a previous slot of 2 with Cabinet 0 gives 3.
                    if (ultimoslot == Cabinet)
                        Cabinet++;
                    else if ((ultimoslot > Cabinet) && (ultimoslot != 255))
                        Cabinet = Convert.ToByte(ultimoslot + 1);

                    // Only cabinets 0 to 3 are accepted. The enrolled bit is cleared again when this
                    // returns false.
                    if (Cabinet > 3)
                    {
                        _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0, false);
                        return false;
                    }
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.SLot = Cabinet;
                    // Position stays 0, so FindSlotPositionFree maps this entry to index SLot*8.
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.Position = 0;
                    psuEnroll = true;
                    break;
                }
                // Only the immediately preceding entry's slot is kept.
                ultimoslot = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[i].BoardCfg.SLot;
            }
            // False both after a rejected cabinet and when all four entries are enrolled.
            return psuEnroll;
        }
    }
}
