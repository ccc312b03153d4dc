/*
 * Tallies the enrolled devices of one loop on the node picked by _A[0] and _A[1] into a count
 * array indexed by category. For four groups of type-7 devices it also records each device's tone
 * value and a flash marker in paired lists. CalcolaNumero fills those lists, writes the counts
 * into the caller's list as strings, and blanks TypeDevice entries whose count is zero.
 * CalcolaMaxFlash, CalcolaMaxConsumoTonoConv and CalcolaMaxConsumoTono only read the lists, so
 * they reflect the last CalcolaNumero call and must follow it. SetImage is a fixed lookup from a
 * category index to another integer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucConsumiLoop: System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Counts category occurrences for one loop; Modulo and Loop index LoopModulePrg and
        /// LoopPrg directly, with no range check here. The count array is sized by TypeDevice.Count
        /// and indices up to 20 are written, so TypeDevice needs at least 21 entries or an
        /// IndexOutOfRangeException follows. When the loop type is not 4 or the board is not
        /// enrolled, the method ends after the clears, leaving Numero and all eight lists empty.
        /// </summary>
        public void CalcolaNumero(ref List<string> Numero, int Modulo, int Loop)
        {
            // The eight tone and flash lists are emptied on every call, before any check, so the
            // summary methods never see devices from an earlier loop, even when this call counts
            // nothing.
            ToniSirene15.Clear();
            FlashSirene15.Clear();
            ToniSirene16.Clear();
            FlashSirene16.Clear();
            ToniSirene17.Clear();
            FlashSirene17.Clear();
            ToniSirene18.Clear();
            FlashSirene18.Clear();
            // Numero is cleared in place through the reference, so the caller gets it empty unless
            // the final loop below runs.
            Numero.Clear();
            // One counter per TypeDevice entry, all starting at 0.
            int[] c = new int[TypeDevice.Count];
            // The node path LanCluster[_A[0]].Nodo[_A[1]] is read again on each access, so _A must
            // hold valid cluster and node indices before this call.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Type == 4)
            {
                // A zero Enrolled value on the board configuration returns at once, and the counts
                // are never used.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                {
                    // Device slots 0 to 240 are scanned, 241 in all.
                    for (int i = 0; i < 241; i++)
                    {
                        // Only devices whose Enrolled flag has bit 4 set, as tested by IsBitSet,
                        // are counted; the others are skipped entirely.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.Enrolled, 4) == true)
                        {
                            // The device type picks a counter; types 6 and 10 and any value
                            // outside 1 to 14 add to no counter. No type here writes c[3], c[9],
                            // c[13] or c[14], so those stay 0.
                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Type)
                            {
                                case 1:
                                case 2:
                                case 3:
                                    {
                                        // Types 1, 2 and 3 share one counter.
                                        c[0] = c[0] + 1;
                                        break;
                                    }

                                case 4:
                                    {
                                        c[10] = c[10] + 1;
                                        break;
                                    }

                                case 5:
                                    {
                                        // Type 5 goes to c[2] unless IsMultiModule is set;
                                        // multi-module entries of type 5 and type 8 both feed
                                        // c[5], which is divided by 4 after the scan.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.IsMultiModule == 0)
                                            c[2] = c[2] + 1;
                                        else
                                            c[5] = c[5] + 1;
                                        break;
                                    }

                                case 6:
                                    {
                                        break;
                                    }

                                case 7:
                                    {
                                        // Type 7 splits on MoreInfo: zero goes to c[12], and any
                                        // other value is decoded by one of two tables chosen by
                                        // IsNewMoreInfo.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.MoreInfo == 0)
                                        {
                                            c[12] = c[12] + 1;
                                        }
                                        else
                                        {
                                            // The table choice depends on the panel's FirmaRom and
                                            // MODELLO, not on the device, so every type-7 device
                                            // in one call is decoded by the same table.
                                            if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO) == true)
                                            {
                                                // In the table used when IsNewMoreInfo is true, a
                                                // MoreInfo with bit 5 set is not counted anywhere.
                                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.MoreInfo, 5))
                                                {
                                                }
                                                else
                                                {
                                                    // Each group of three MoreInfo values maps to one of
                                                    // c[15] through c[20]; values outside these lists
                                                    // are not counted.
                                                    switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.MoreInfo)
                                                    {
                                                        case 3:
                                                        case 6:
                                                        case 9:
                                                            {
                                                                // The groups counted in c[15] to c[18] each add
                                                                // exactly one entry to both the matching FlashSirene
                                                                // and ToniSirene list, so index k of the paired
                                                                // lists refers to the same device.
                                                                c[16] = c[16] + 1;
                                                                // T starts as the raw EWSensitivity byte; its bit 7
                                                                // decides the flash marker.
                                                                byte T = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity;
                                                                // Flash marker: -1 when bit 7 is clear, 0 when bit 7
                                                                // is set and LowLight equals 4, and 1 when bit 7 is
                                                                // set and LowLight has any other value.
                                                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity, 7))
                                                                {
                                                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.LowLight == 4)
                                                                        FlashSirene16.Add(0);
                                                                    else
                                                                        FlashSirene16.Add(1);
                                                                }
                                                                else
                                                                    FlashSirene16.Add(-1);
                                                                // The tone stored is T after SetBit(T, 7, false);
                                                                // bit 7 has already been captured by the flash
                                                                // marker above.
                                                                T = AnchiseFunction.SetBit(T, 7, false);
                                                                ToniSirene16.Add(T);
                                                                break;
                                                            }

                                                        case 2:
                                                        case 5:
                                                        case 8:
                                                            {
                                                                // MoreInfo 2, 5 or 8 feeds c[15] and the 15 lists,
                                                                // using the same marker and tone rules.
                                                                c[15] = c[15] + 1;
                                                                byte T = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity;
                                                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity, 7))
                                                                {
                                                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.LowLight == 4)
                                                                        FlashSirene15.Add(0);
                                                                    else
                                                                        FlashSirene15.Add(1);
                                                                }
                                                                else
                                                                    FlashSirene15.Add(-1);
                                                                T = AnchiseFunction.SetBit(T, 7, false);
                                                                ToniSirene15.Add(T);
                                                                break;
                                                            }

                                                        case 1:
                                                        case 4:
                                                        case 7:
                                                            {
                                                                // MoreInfo 1, 4 or 7 feeds c[17] and the 17 lists.
                                                                c[17] = c[17] + 1;
                                                                byte T = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity;
                                                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity, 7))
                                                                {
                                                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.LowLight == 4)
                                                                        FlashSirene17.Add(0);
                                                                    else
                                                                        FlashSirene17.Add(1);
                                                                }
                                                                else
                                                                    FlashSirene17.Add(-1);
                                                                T = AnchiseFunction.SetBit(T, 7, false);
                                                                ToniSirene17.Add(T);
                                                                break;
                                                            }

                                                        case 10:
                                                        case 11:
                                                        case 12:
                                                            {
                                                                // MoreInfo 10, 11 or 12 feeds c[18] and the 18
                                                                // lists.
                                                                c[18] = c[18] + 1;
                                                                byte T = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity;
                                                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity, 7))
                                                                {
                                                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.LowLight == 4)
                                                                        FlashSirene18.Add(0);
                                                                    else
                                                                        FlashSirene18.Add(1);
                                                                }
                                                                else
                                                                    FlashSirene18.Add(-1);
                                                                T = AnchiseFunction.SetBit(T, 7, false);
                                                                ToniSirene18.Add(T);
                                                                break;
                                                            }

                                                        case 13:
                                                        case 15:
                                                        case 16:
                                                            {
                                                                // The groups counted in c[19] and c[20] only raise
                                                                // the count and add nothing to the tone or flash
                                                                // lists.
                                                                c[19] = c[19] + 1;
                                                                break;
                                                            }

                                                        case 14:
                                                        case 17:
                                                        case 18:
                                                            {
                                                                c[20] = c[20] + 1;
                                                                break;
                                                            }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Table used when IsNewMoreInfo is false. There is
                                                // no bit-5 skip, and values 1 to 12 are grouped as
                                                // in the other table. c[19] and c[20] are reached by
                                                // 30, 32, 33 and by 31, 34, 35 instead of 13 to 18.
                                                // For example, MoreInfo 32 counts in c[19] here but
                                                // is skipped under the other table, because 32 has
                                                // bit 5 set.
                                                switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.MoreInfo)
                                                {
                                                    case 3:
                                                    case 6:
                                                    case 9:
                                                        {
                                                            c[16] = c[16] + 1;
                                                            byte T = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity;
                                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity, 7))
                                                            {
                                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.LowLight == 4)
                                                                    FlashSirene16.Add(0);
                                                                else
                                                                    FlashSirene16.Add(1);
                                                            }
                                                            else
                                                                FlashSirene16.Add(-1);
                                                            T = AnchiseFunction.SetBit(T, 7, false);
                                                            ToniSirene16.Add(T);
                                                            break;
                                                        }

                                                    case 2:
                                                    case 5:
                                                    case 8:
                                                        {
                                                            c[15] = c[15] + 1;
                                                            byte T = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity;
                                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity, 7))
                                                            {
                                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.LowLight == 4)
                                                                    FlashSirene15.Add(0);
                                                                else
                                                                    FlashSirene15.Add(1);
                                                            }
                                                            else
                                                                FlashSirene15.Add(-1);
                                                            T = AnchiseFunction.SetBit(T, 7, false);
                                                            ToniSirene15.Add(T);
                                                            break;
                                                        }

                                                    case 1:
                                                    case 4:
                                                    case 7:
                                                        {
                                                            c[17] = c[17] + 1;
                                                            byte T = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity;
                                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity, 7))
                                                            {
                                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.LowLight == 4)
                                                                    FlashSirene17.Add(0);
                                                                else
                                                                    FlashSirene17.Add(1);
                                                            }
                                                            else
                                                                FlashSirene17.Add(-1);
                                                            T = AnchiseFunction.SetBit(T, 7, false);
                                                            ToniSirene17.Add(T);
                                                            break;
                                                        }

                                                    case 10:
                                                    case 11:
                                                    case 12:
                                                        {
                                                            c[18] = c[18] + 1;
                                                            byte T = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity;
                                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.EWSensitivity, 7))
                                                            {
                                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.LowLight == 4)
                                                                    FlashSirene18.Add(0);
                                                                else
                                                                    FlashSirene18.Add(1);
                                                            }
                                                            else
                                                                FlashSirene18.Add(-1);
                                                            T = AnchiseFunction.SetBit(T, 7, false);
                                                            ToniSirene18.Add(T);
                                                            break;
                                                        }

                                                    case 30:
                                                    case 32:
                                                    case 33:
                                                        {
                                                            c[19] = c[19] + 1;
                                                            break;
                                                        }

                                                    case 31:
                                                    case 34:
                                                    case 35:
                                                        {
                                                            c[20] = c[20] + 1;
                                                            break;
                                                        }
                                                }
                                            }
                                        }

                                        break;
                                    }

                                case 8:
                                    {
                                        // Type 8 goes to c[1] unless IsMultiModule is set, in
                                        // which case it joins c[5] like type 5.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.IsMultiModule == 0)
                                            c[1] = c[1] + 1;
                                        else
                                            c[5] = c[5] + 1;
                                        break;
                                    }

                                case 9:
                                    {
                                        // Types 9, 11, 12, 13 and 14 each have their own counter,
                                        // with no flag check.
                                        c[4] = c[4] + 1;
                                        break;
                                    }

                                case 10:
                                    {
                                        break;
                                    }

                                case 11:
                                    {
                                        c[8] = c[8] + 1;
                                        break;
                                    }

                                case 12:
                                    {
                                        c[7] = c[7] + 1;
                                        break;
                                    }

                                case 13:
                                    {
                                        c[11] = c[11] + 1;
                                        break;
                                    }

                                case 14:
                                    {
                                        c[6] = c[6] + 1;
                                        break;
                                    }
                            }
                        }
                    }

                    // c[5] uses integer division, so 6 multi-module entries become 1 and 3 become
                    // 0. The zero check changes nothing, since 0 / 4 is 0.
                    if (c[5] != 0)
                        c[5] = c[5] / 4;
                    // When all four FirmaRom version fields read 65535, Numero and TypeDevice are
                    // left untouched, so Numero stays empty. The tone and flash lists filled above
                    // still stand.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion == 65535 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.StructVersion == 65535 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.CmdVersion == 65535 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.RtMapVersion == 65535)
                    {
                    }
                    else
                    {
                        // Numero gets one string per TypeDevice index, in index order; for
                        // example, c = {2, 0, ...} gives "2", "0", and so on.
                        for (int ll = 0, loopTo = TypeDevice.Count - 1; ll <= loopTo; ll++)
                        {
                            Numero.Add(Convert.ToString(c[ll]));
                            // A zero count blanks that TypeDevice entry, and this method never
                            // restores it, so the blank carries into later calls on the same list.
                            if (c[ll] == 0)
                            {
                                // Indices 12, 13 and 14 are blanked only when c[12] is zero. With
                                // c[12] = 3 and c[13] = 0, TypeDevice[13] is kept. The & operators
                                // evaluate every operand, but none has side effects.
                                if (ll != 12 & ll != 13 & ll != 14)
                                    TypeDevice[ll] = "";
                                else if (c[12] == 0)
                                    TypeDevice[ll] = "";
                            }
                        }
                    }
                }

                else
                    return;
            }
        }

        /// <summary>
        /// Summarises FlashSirene18 or FlashSirene16: returns 1 if any marker is 1, else 0 if any
        /// marker is 0, else -1. For {-1, 0, 1} that is 1, for {-1, 0} it is 0, and for an empty or
        /// all -1 list it is -1. Any tipo other than 18 or 16, including 15 and 17, returns -1.
        /// </summary>
        public int CalcolaMaxFlash(int tipo)
        {
            // -1 is kept when no qualifying marker is found.
            int c_Err = -1;
            if (tipo == 18)
            {
                foreach (int T in FlashSirene18)
                {
                    if (T == 1)
                    {
                        c_Err = 1;
                        break;
                    }
                }

                // The second scan runs only when no 1 was seen, so 1 takes precedence over 0.
                if (!(c_Err == 1))
                {
                    foreach (int T in FlashSirene18)
                    {
                        if (T == 0)
                        {
                            c_Err = 0;
                            break;
                        }
                    }
                }
            }
            else if (tipo == 16)
            {
                foreach (int T in FlashSirene16)
                {
                    if (T == 1)
                    {
                        c_Err = 1;
                        break;
                    }
                }

                if (!(c_Err == 1))
                {
                    foreach (int T in FlashSirene16)
                    {
                        if (T == 0)
                        {
                            c_Err = 0;
                            break;
                        }
                    }
                }
            }

            // The result reflects the list contents left by the last CalcolaNumero call.
            return c_Err;
        }

        /// <summary>
        /// For tipo 18 or 17, returns 3 if any stored tone equals 31 or 32, and 1 otherwise,
        /// including when the list is empty; any other tipo returns 0.
        /// </summary>
        public int CalcolaMaxConsumoTonoConv(int tipo)
        {
            int ret = 0;
            if (tipo == 18)
            {
                bool Trovato_T = false;
                foreach (int T in ToniSirene18)
                {
                    // The | operator evaluates both comparisons, giving the same result as ||
                    // here.
                    if (T == 31 | T == 32)
                    {
                        Trovato_T = true;
                        break;
                    }
                }

                if (Trovato_T)
                    ret = 3;
                else
                    ret = 1;
            }
            else if (tipo == 17)
            {
                bool Trovato_T = false;
                foreach (int T in ToniSirene17)
                {
                    if (T == 31 | T == 32)
                    {
                        Trovato_T = true;
                        break;
                    }
                }

                if (Trovato_T)
                    ret = 3;
                else
                    ret = 1;
            }

            return ret;
        }

        /// <summary>
        /// For tipo 18 or 17, returns the common tone when every entry is equal, 2 when entries
        /// differ, and 0 when the list is empty; other tipo values return 0. For {5, 5} the result
        /// is 5 and for {5, 7} it is 2, so a uniform list of 2 gives the same answer as a mixed
        /// list.
        /// </summary>
        public int CalcolaMaxConsumoTono(int tipo)
        {
            int ret = 0;
            if (tipo == 18)
            {
                // An empty list skips the scan and leaves ret at 0.
                if (ToniSirene18.Count > 0)
                {
                    // The first entry is the reference; the loop also compares it with itself,
                    // which never clears Single.
                    int T_2 = ToniSirene18[0];
                    bool Single = true;
                    foreach (int T in ToniSirene18)
                    {
                        if (T != T_2)
                        {
                            Single = false;
                            break;
                        }
                    }

                    // Single stays true only when no entry differs from the first.
                    if (Single)
                        ret = T_2;
                    else
                        ret = 2;
                }
            }
            else if (tipo == 17)
            {
                if (ToniSirene17.Count > 0)
                {
                    int T_2 = ToniSirene17[0];
                    bool Single = true;
                    foreach (int T in ToniSirene17)
                    {
                        if (T != T_2)
                        {
                            Single = false;
                            break;
                        }
                    }

                    if (Single)
                        ret = T_2;
                    else
                        ret = 2;
                }
            }

            return ret;
        }

        /// <summary>
        /// Fixed lookup from index to an integer: 3 and 5 both give 14, 7 and 9 both give 9, all of
        /// 12 to 20 give 6, and 0 or any value outside 0 to 20 gives 0.
        /// </summary>
        public int SetImage(int index)
        {
            // Default returned for any index that no case covers.
            int mRet = 0;
            switch (index)
            {
                case 0:
                    {
                        mRet = 0;
                        break;
                    }

                case 1:
                    {
                        mRet = 7;
                        break;
                    }

                case 2:
                    {
                        mRet = 4;
                        break;
                    }

                case 3:
                    {
                        mRet = 14;
                        break;
                    }

                case 4:
                    {
                        mRet = 8;
                        break;
                    }

                case 5:
                    {
                        mRet = 14;
                        break;
                    }

                case 6:
                    {
                        mRet = 13;
                        break;
                    }

                case 7:
                    {
                        mRet = 9;
                        break;
                    }

                case 8:
                    {
                        mRet = 10;
                        break;
                    }

                case 9:
                    {
                        mRet = 9;
                        break;
                    }

                case 10:
                    {
                        mRet = 3;
                        break;
                    }

                case 11:
                    {
                        mRet = 12;
                        break;
                    }

                // Indices 12 to 14 and 15 to 20 are listed separately but return the same value.
                case 12:
                case 13:
                case 14:
                    {
                        mRet = 6;
                        break;
                    }

                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                    {
                        mRet = 6;
                        break;
                    }
            }

            return mRet;
        }
    }
}
