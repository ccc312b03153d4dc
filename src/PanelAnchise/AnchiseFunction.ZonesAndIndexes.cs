/*
 * Helpers for one panel node, addressed as _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]], grouped
 * into zone queries, index conversions and ListView utilities. The zone methods walk the same five
 * board families (loop, NAC, I/O, relay, PSU) and look only at boards whose BoardCfg Enrolled flag
 * is 1. They compare or overwrite each line's Zona value. The conversion methods share one
 * terminal numbering from 0 to 70: 0..3 are lines, 4..7 terminals and 8..10 I/O, then four blocks
 * of 15 follow, each with 8 lines, 6 terminals and 1 I/O (for example 11..18, 19..24 and 25). Each
 * Is* test has a matching Index*To* method that maps the other way, and the Modbus methods fold
 * pairs of terminals into one register address from 720 to 751.
 */
using System;
using System.Management;
using System.Reflection.Emit;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// Counts the lines of the node whose Zona equals zone_id, summed over every enrolled board
        /// of every family. The largest possible result is 8*2*241 + 16*4 + 4*16 + 16*4 + 4*3 =
        /// 4060.
        /// </summary>
        public static int ContaDispositiviInZona(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A, ushort zone_id)
        {
            {
                int i;
                // Running total, only ever increased by one per matching line.
                int c = 0;
                int j;

                // Loop Card
                for (i = 0; i < 8; i++)
                {
                    // Boards that are not enrolled are skipped whole, so their stale zone values
                    // never count.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        int jj;
                        jj = 0;
                        // The do-while starts with jj at 0 and stops once jj reaches 2, so it
                        // covers the two loops of each loop board.
                        do
                        {
                            {
                                // Each loop has 241 device slots, indexes 0 to 240.
                                for (j = 0; j < 241; j++)
                                {
                                    // Loop devices also need their own Enrolled flag. The NAC,
                                    // I/O, relay and PSU lines below are counted on the board flag
                                    // alone.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[jj].Device[j].CommonLinePrg.Flags.Enrolled == 0)
                                        continue;
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[jj].Device[j].CommonLinePrg.Zona == zone_id)
                                        c = c + 1;
                                }
                                jj = jj + 1;
                            }
                        } while (jj < 2);
                    }
                }

                // Nac Card
                for (i = 0; i < 16; i++)
                {
                    // Each enrolled NAC board contributes 4 lines.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].NacPrg[j].CommonLinePrg.Zona == zone_id)
                                c = c + 1;
                        }
                    }
                }

                // I/O Card
                for (i = 0; i < 4; i++)
                {
                    // Each enrolled I/O board contributes 16 lines.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (j = 0; j < 16; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].LinePrg[j].Zona == zone_id)
                                c = c + 1;
                        }
                    }
                }

                // Rele Card
                for (i = 0; i < 16; i++)
                {
                    int def_nr_rele;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        // The number of relay outputs scanned depends on the node model, compared
                        // with an exact, case-sensitive string match.
                        def_nr_rele = 4; // Allow up to 4 relè for each card
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA")
                            def_nr_rele = 1; // Other models only 1 RELE
                        // On a node whose model is not PRAESIDIA, only RelePrg[0] is read, so a
                        // zone set on RelePrg[1..3] is not counted.
                        for (j = 0; j < def_nr_rele; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].RelePrg[j].Zona == zone_id)
                                c = c + 1;
                        }
                    }
                }

                // Alim Card
                for (i = 0; i < 4; i++)
                {
                    // Each enrolled PSU board contributes 3 NAC lines.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (j = 0; j < 3; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].NacPrg[j].CommonLinePrg.Zona == zone_id)
                                c = c + 1;
                        }
                    }
                }

                // Returns 0 when no enrolled line uses the zone.
                return c;
            }
        }

        // Verifica la presenza di punti nella zona
        public static Boolean IsZoneEmptyPunti(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A, int zone_id)
        {
            {
                // Looks only at loop devices, so a zone used by NAC, I/O, relay or PSU lines alone
                // still reports empty here. Loop devices match whatever their own Enrolled flag
                // is.
                int i;
                int j;

                // Loop Card
                for (i = 0; i < 8; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (int jj = 0; jj < 2; jj++)
                        {
                            for (j = 0; j < 241; j++)
                            {
                                // Stops at the first loop device that uses the zone.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[jj].Device[j].CommonLinePrg.Zona == zone_id)
                                    return false;
                            }
                        }
                    }
                }

                return true;
            }
        }

        // Verify if the terminal is a line
        public static Boolean IsLine(byte indexTerminale, ref int indexLine)
        {
            // When the index is not a line, the method returns false and indexLine keeps whatever
            // the caller passed in.
            Boolean ret = false;

            // Byte is unsigned, so the lower bound always holds and only the upper bound filters.
            // The five ranges give 36 line indexes in total.
            if (indexTerminale >= 0 && indexTerminale < 4)
            {
                ret = true;
                indexLine = indexTerminale;
            }
            else if (indexTerminale >= 11 && indexTerminale < 19)
            {
                ret = true;
                indexLine = indexTerminale - 7;
            }
            else if (indexTerminale >= 26 && indexTerminale < 34)
            {
                ret = true;
                indexLine = indexTerminale - 14;
            }
            else if (indexTerminale >= 41 && indexTerminale < 49)
            {
                ret = true;
                indexLine = indexTerminale - 21;
            }
            else if (indexTerminale >= 56 && indexTerminale < 64)
            {
                ret = true;
                indexLine = indexTerminale - 28;
            }

            return ret;
        }

        /* INDEX TERMINALE to INDEX TERMINALI MODBUS ADD:
         * Trasforma l'indice terminale in indice terminali modbus (passo 2 byte)
         * Passo 2
        */
        public static Boolean IndexTerminaliToTerminaliModbusAdd(ref int cont, byte i)
        {
            // Two consecutive terminals share one register, which is why the offset is halved with
            // integer division. An index outside the listed ranges returns false and leaves cont
            // unchanged.
            Boolean ret = false;

            if (i >= 19 && i <= 24)
            {
                ret = true;
                // Example: i = 21 gives 740 + 2/2 = 741, and i = 22 gives 741 as well.
                cont = 740 + (i - 19) / 2;
            }
            else if (i >= 34 && i <= 39)
            {
                ret = true;
                cont = 743 + (i - 34) / 2;
            }
            else if (i >= 49 && i <= 54)
            {
                ret = true;
                cont = 746 + (i - 49) / 2;
            }
            else if (i >= 64 && i <= 69)
            {
                ret = true;
                cont = 749 + (i - 64) / 2;
            }

            else if (i < 4)
            {
                ret = true;
                // The range i < 4 gives 738 or 739, the two registers just below 740. Together
                // with 740..751 this makes a block of 14 registers.
                cont = 738 + i / 2;
            }

            return ret;
        }

        /* INDEX TERMINALI MODBUS ADD to INDEX TERMINALI:
         * Trasforma l'indice terminali modbus ADD (passo 1 byte) in indice terminale (passo 2 byte)
         * Passo 2
        */
        public static Boolean IndexTerminaliModbusAddToTerminali(int i, ref int cont, ushort Mask)
        {
            // Inverse of IndexTerminaliToTerminaliModbusAdd. The register picks a pair of
            // terminals and Mask picks which one: 63 or less gives the even member, above 63 the
            // odd member.
            Boolean ret = false;

            if (i >= 740 && i <= 742)
            {
                ret = true;
                // Example: i = 741 with Mask = 64 gives (1)*2 + 19 + 1 = 22.
                cont = (i - 740) * 2 + 19;
                if (Mask <= 63)
                    cont += 0;
                else if (Mask > 63)
                    cont += 1;

            }
            else if (i >= 743 && i <= 745)
            {
                ret = true;
                ret = true;
                cont = (i - 743) * 2 + 34;
                if (Mask <= 63)
                    cont += 0;
                else if (Mask > 63)
                    cont += 1;
            }
            else if (i >= 746 && i <= 748)
            {
                ret = true;
                ret = true;
                cont = (i - 746) * 2 + 49;
                if (Mask <= 63)
                    cont += 0;
                else if (Mask > 63)
                    cont += 1;

            }
            else if (i >= 749 && i <= 751)
            {
                ret = true;
                ret = true;
                cont = (i - 749) * 2 + 64;
                if (Mask <= 63)
                    cont += 0;
                else if (Mask > 63)
                    cont += 1;
            }

            else if (i < 740)
            {
                ret = true;
                cont = (i - 738) * 2;
                if (Mask <= 63)
                    cont += 0;
                else if (Mask > 63)
                    cont += 1;
            }

            // Registers above 751 return false and leave cont unchanged.
            return ret;
        }

        /* INDEX TERMINALE to INDEX TERMINALI MODBUS ADD:
         * Trasforma l'indice terminale in indice terminali modbus (passo 2 byte)
         * Passo 2
        */
        public static Boolean IndexTerminaliToLineModbusAdd(ref int cont, byte i)
        {
            // Line terminals use the ranges of IsLine. They pack two per register into 720..737,
            // the 18 registers directly below the terminal registers.
            Boolean ret = false;

            if (i >= 11 && i <= 18)
            {
                ret = true;
                // Example: i = 14 gives 722 + 3/2 = 723, which it shares with terminal 13.
                cont = 722 + (i - 11) / 2;
            }
            else if (i >= 26 && i <= 33)
            {
                ret = true;
                cont = 726 + (i - 26) / 2;
            }
            else if (i >= 41 && i <= 48)
            {
                ret = true;
                cont = 730 + (i - 41) / 2;
            }
            else if (i >= 56 && i <= 63)
            {
                ret = true;
                cont = 734 + (i - 56) / 2;
            }
            else if (i < 4)
            {
                ret = true;
                // Terminals 0..3 give 720 or 721.
                cont = 720 + i / 2;
            }

            return ret;
        }

        /* INDEX TERMINALI MODBUS ADD to INDEX TERMINALI:
         * Trasforma l'indice terminali modbus ADD (passo 1 byte) in indice terminale (passo 2 byte)
         * Passo 2
        */
        public static Boolean IndexLineModbusAddToTerminali(int i, ref int cont, ushort Mask)
        {
            // Inverse of IndexTerminaliToLineModbusAdd, with Mask above 63 selecting the odd
            // terminal of the pair.
            Boolean ret = false;
            if (i >= 722 && i <= 725)
            {
                ret = true;
                // Example: i = 723 with Mask = 100 gives (1)*2 + 11 + 1 = 14.
                cont = (i - 722) * 2 + 11;
                if (Mask <= 63)
                    cont += 0;
                else if (Mask > 63)
                    cont += 1;
            }
            else if (i >= 726 && i <= 729)
            {
                ret = true;
                ret = true;
                cont = (i - 726) * 2 + 26;
                if (Mask <= 63)
                    cont += 0;
                else if (Mask > 63)
                    cont += 1;
            }
            else if (i >= 730 && i <= 733)
            {
                ret = true;
                ret = true;
                cont = (i - 730) * 2 + 41;
                if (Mask <= 63)
                    cont += 0;
                else if (Mask > 63)
                    cont += 1;
            }
            else if (i >= 734 && i <= 737)
            {
                ret = true;
                ret = true;
                cont = (i - 734) * 2 + 56;
                if (Mask <= 63)
                    cont += 0;
                else if (Mask > 63)
                    cont += 1;
            }
            else if (i < 722)
            {
                ret = true;
                // Handles 720 and 721. For example, 721 with Mask 0 gives 2.
                cont = (i - 720) * 2;
                if (Mask <= 63)
                    cont += 0;
                else if (Mask > 63)
                    cont += 1;
            }
            // Registers above 737 return false, with cont unchanged.
            return ret;
        }

        // Index Terminale verso index di IO
        public static Boolean IndexIO(byte indexTerminale, ref int indexLine)
        {
            // Always returns true, and indexLine keeps its previous value for inputs above 6.
            // Examples: 0..2 give 8..10, 3 gives 25, 4 gives 40, 5 gives 55 and 6 gives 70. The
            // first range matches IndexIOToIO, which maps 0..2 to 8..10.
            if (indexTerminale >= 0 && indexTerminale < 3)
                indexLine = indexTerminale + 8;
            else if (indexTerminale == 3)
                indexLine = indexTerminale + 22;
            else if (indexTerminale == 4)
                indexLine = indexTerminale + 36;
            else if (indexTerminale == 5)
                indexLine = indexTerminale + 50;
            else if (indexTerminale == 6)
                indexLine = indexTerminale + 64;

            return true;
        }

        // Trasforma dall'indice line a indice terminale
        public static Boolean IndexTerminaliToLine(ref Byte indexTerminale, byte indexLine)
        {
            Boolean ret = false;

            if (indexLine >= 0 && indexLine < 4)
            {
                ret = true;
                indexTerminale = indexLine;
            }
            else if (indexLine >= 4 && indexLine < 12)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 7);
            }
            else if (indexLine >= 12 && indexLine < 20)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 14);
            }
            else if (indexLine >= 20 && indexLine < 28)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 21);
            }
            else if (indexLine >= 28 && indexLine < 36)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 28);
            }

            return ret;
        }

        // Verify if the terminal is a terminal
        public static Boolean IsTerminal(byte indexTerminale, ref int indexLine)
        {
            // Terminals 4..7, 19..24, 34..39, 49..54 and 64..69 map to the 28 terminal indexes
            // 0..27. Anything else returns false with indexLine unchanged.
            Boolean ret = false;

            if (indexTerminale >= 4 && indexTerminale < 8)
            {
                ret = true;
                indexLine = indexTerminale - 4;
            }
            else if (indexTerminale >= 19 && indexTerminale < 25)
            {
                ret = true;
                // Example: 21 - 15 = 6. After the first block of 4, each block holds 6 terminals,
                // so the offsets 15, 24, 33 and 42 grow by 9.
                indexLine = indexTerminale - 15;
            }
            else if (indexTerminale >= 34 && indexTerminale < 40)
            {
                ret = true;
                indexLine = indexTerminale - 24;
            }
            else if (indexTerminale >= 49 && indexTerminale < 55)
            {
                ret = true;
                indexLine = indexTerminale - 33;
            }
            else if (indexTerminale >= 64 && indexTerminale < 70)
            {
                ret = true;
                indexLine = indexTerminale - 42;
            }

            return ret;
        }

        // Trasforma dall'indice terminato a indice Terminale
        public static Boolean IndexTerminaliToTerminal(ref byte indexTerminale, byte indexLine)
        {
            // Inverse of IsTerminal for the terminal indexes 0..27. For example, 6 + 15 = 21.
            Boolean ret = false;

            if (indexLine >= 0 && indexLine < 4)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 4);
            }
            else if (indexLine >= 4 && indexLine < 10)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 15);
            }
            else if (indexLine >= 10 && indexLine < 16)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 24);
            }
            else if (indexLine >= 16 && indexLine < 22)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 33);
            }
            else if (indexLine >= 22 && indexLine < 28)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 42);
            }

            return ret;
        }

        // Verifica se è un index di I/O
        public static Boolean IsIO(byte indexTerminale, ref int indexLine)
        {
            // The I/O positions are 8, 9 and 10, then the last slot of each 15-wide block: 25, 40,
            // 55 and 70. They map to I/O indexes 0..6.
            Boolean ret = false;

            if (indexTerminale >= 8 && indexTerminale < 11)
            {
                ret = true;
                indexLine = indexTerminale - 8;
            }
            else if (indexTerminale == 25)
            {
                ret = true;
                indexLine = indexTerminale - 22;
            }
            else if (indexTerminale == 40)
            {
                ret = true;
                indexLine = indexTerminale - 36;
            }
            else if (indexTerminale == 55)
            {
                ret = true;
                indexLine = indexTerminale - 50;
            }
            else if (indexTerminale == 70)
            {
                ret = true;
                indexLine = indexTerminale - 64;
            }

            return ret;
        }

        // Trasforma dall'indice line a indice I/O
        public static Boolean IndexIOToIO(ref Byte indexTerminale, int indexLine)
        {
            // Inverse of IsIO. It gives the same mapping as IndexIO but returns false for an index
            // above 6.
            Boolean ret = false;

            if (indexLine >= 0 && indexLine < 3)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 8);
            }
            else if (indexLine == 3)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 22);
            }
            else if (indexLine == 4)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 36);
            }
            else if (indexLine == 5)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 50);
            }
            else if (indexLine == 6)
            {
                ret = true;
                indexTerminale = Convert.ToByte(indexLine + 64);
            }

            return ret;
        }

        // Verifica se l'alimentatore è un PSU1000
        public static Boolean IsPsu1000(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A)
        {
            // Alimentatore 1000
            bool PSU1000Mode = false;
            // Scans the 44 CAN module status slots and stops at the first present module whose
            // Tipo is 2 and whose Position is above 8.
            for (int i = 0; i < 44; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[i].ModuleFlag.Presence == 1)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[i].Tipo == 2)
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[i].Position > 8)
                        {
                            PSU1000Mode = true;
                            break;
                        }
            }
            // False when no slot meets all three conditions.
            return PSU1000Mode;
        }

        // Verifica se la zona non ha associati dispositivi
        public static Boolean IsZoneEmpty(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A, int zone_id)
        {
            {
                // Exits at the first match, so the result is whether ContaDispositiviInZona would
                // find at least one line, except that loop devices match here whatever their own
                // Enrolled flag is.
                int i;
                int j;

                // Loop Card
                for (i = 0; i < 8; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        int jj;
                        for (jj = 0; jj < 2; jj++)
                        {
                            for (j = 0; j < 241; j++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[jj].Device[j].CommonLinePrg.Zona == zone_id)
                                    return false;
                            }
                        }
                    }
                }

                // Nac Card
                for (i = 0; i < 16; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].NacPrg[j].CommonLinePrg.Zona == zone_id)
                                return false;
                        }
                    }
                }

                // I/O Card
                for (i = 0; i < 4; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (j = 0; j < 16; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].LinePrg[j].Zona == zone_id)
                                return false;
                        }
                    }
                }

                // Rele Card
                for (i = 0; i < 16; i++)
                {
                    int def_nr_rele;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        def_nr_rele = 4; // Allow up to 4 relè for each card
                        // Same model rule as in ContaDispositiviInZona: non-PRAESIDIA nodes check
                        // only the first relay output.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA")
                            def_nr_rele = 1; // Other models only 1 RELE
                        for (j = 0; j < def_nr_rele; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].RelePrg[j].Zona == zone_id)
                                return false;
                        }
                    }
                }

                // Alim Card
                for (i = 0; i < 4; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (j = 0; j < 3; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].NacPrg[j].CommonLinePrg.Zona == zone_id)
                                return false;
                        }
                    }
                }

                return true;
            }
        }

        // Elimina le associazioni di tutti i dispositivi verso le zone, imposta a 65535 (bianco)
        public static void PulisciZone(ref AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A)
        {
            {
                // Writes 65535 into Zona on every line of every enrolled board, using the same
                // board and line counts as the zone queries. Boards that are not enrolled keep
                // their values.
                int i;
                int j;

                // Loop Card
                for (i = 0; i < 8; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        int jj;
                        for (jj = 0; jj < 2; jj++)
                        {
                            for (j = 0; j < 241; j++)
                            {
                                // Loop devices are cleared whatever their own Enrolled flag is.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[jj].Device[j].CommonLinePrg.Zona = 65535;
                            }
                        }
                    }
                }

                // Nac Card
                for (i = 0; i < 16; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].NacPrg[j].CommonLinePrg.Zona = 65535;
                        }
                    }
                }

                // I/O Card
                for (i = 0; i < 4; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (j = 0; j < 16; j++)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].LinePrg[j].Zona = 65535;
                        }
                    }
                }

                // Rele Card
                for (i = 0; i < 16; i++)
                {
                    int def_nr_rele;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        def_nr_rele = 4; // Allow up to 4 relè for each card
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA")
                            def_nr_rele = 1; // Other models only 1 RELE
                        // On non-PRAESIDIA nodes only RelePrg[0] is cleared, and RelePrg[1..3]
                        // keep their zone.
                        for (j = 0; j < def_nr_rele; j++)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].RelePrg[j].Zona = 65535;
                        }
                    }
                }

                // Alim Card
                for (i = 0; i < 4; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (j = 0; j < 3; j++)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].NacPrg[j].CommonLinePrg.Zona = 65535;
                        }
                    }
                }
            }
        }

        // Index of della Listview per id
        public static int ListIndexof(ListView listViewCode, int id)
        {
            // Compares each item's Tag, converted to int, with id and returns the position of the
            // first match, or -1 when nothing matches. Convert.ToInt32 turns a null Tag into 0, so
            // id 0 can match an untagged item, and a Tag that cannot be converted throws.
            foreach (ListViewItem li in listViewCode.Items)
            {
                int id_tag = Convert.ToInt32(li.Tag);
                if (id_tag == id)
                {
                    return li.Index;
                }
            }
            return -1;
        }

        // Seleziona/Deseleziona tutti gli items di una lista
        public static void ListSelectAll(ListView listViewCode, bool selected)
        {
            // Sets the selection on every item, then redraws the list once at the end.
            foreach (ListViewItem li in listViewCode.Items)
            {
                li.Selected = selected;
            }
            listViewCode.Refresh();
        }
    }
}
