/*
 * Builds a node's group membership lists from its enrolled loop devices, then checks whether a
 * given input or output entry belongs to exactly one group. reimepiMyGroup fills MyGrupList by
 * scanning every enrolled device on every enrolled loop module. The two PresenteSoloGruppo methods
 * read those lists from the global RAM image, using a cluster index and a node index. Entries are
 * only appended, so the lists also keep whatever they held before the scan.
 */
using System;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// For each of the 1000 group indices, the full scan of 8 modules, 2 loops and 241 device
        /// slots runs again.
        /// </summary>
        public static void reimepiMyGroup(ref AnchiseGeneral.T_Nodo _Nodo)
        {
            // Each group index 0..999 gets the enrolled-device entries whose InputGroups or
            // OutputGroup value equals that index; 65535 matches no group.
            for(int cnt=0;cnt<1000;cnt++)
            {

                    for (int modul = 0; modul < 8; modul++)
                {
                   // A module is scanned only when bit 0 of its board Enrolled flags is set.
                   if(IsBitSet(_Nodo.LoopModulePrg[modul].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                    {
                        for (int cntLp = 0; cntLp < 2; cntLp++)
                        {
                            for (int cntDev = 0; cntDev < 241; cntDev++)
                            {
                                if(_Nodo.LoopModulePrg[modul].LoopPrg[cntLp].Device[cntDev].CommonLinePrg.Flags.Enrolled!=0)
                                {
                                    if (_Nodo.LoopModulePrg[modul].LoopPrg[cntLp].Device[cntDev].CommonLinePrg.InputGroups != 65535 && _Nodo.LoopModulePrg[modul].LoopPrg[cntLp].Device[cntDev].CommonLinePrg.InputGroups == cnt)
                                    {
                                        _Nodo.MyGrupList[cnt].GroupId = Convert.ToUInt16(cnt);
                                        // Each match records type 0, the loop and the module.
                                        // Several devices on the same loop and module therefore
                                        // add entries with identical fields to the same group.
                                        AnchiseGeneral.T_GroupList_IN _Temp = new AnchiseGeneral.T_GroupList_IN();
                                        _Temp.A_tipo_IN = 0;
                                        _Temp.Loop_IN = cntLp;
                                        _Temp.Modulo_IN = modul;
                                        
                                        _Nodo.MyGrupList[cnt].GroupIN.Add(_Temp);

                                    }

                                    // A device whose input and output groups both equal cnt is
                                    // added to both lists of that group.
                                    if (_Nodo.LoopModulePrg[modul].LoopPrg[cntLp].Device[cntDev].CommonLinePrg.OutputGroup != 65535 && _Nodo.LoopModulePrg[modul].LoopPrg[cntLp].Device[cntDev].CommonLinePrg.OutputGroup == cnt)
                                    {
                                        _Nodo.MyGrupList[cnt].GroupId = Convert.ToUInt16(cnt);
                                        AnchiseGeneral.T_GroupList_OUT _Temp = new AnchiseGeneral.T_GroupList_OUT();
                                        _Temp.A_tipo_OUT = 0;
                                        _Temp.Loop_OUT = cntLp;
                                        _Temp.Modulo_OUT = modul;
                                       
                                        _Nodo.MyGrupList[cnt].GroupOUT.Add(_Temp);
                                    }

                                }
                            }
                        }
                    }
                }
             
                  
            }
        }


        /// <summary>
        /// _A[0] selects the LAN cluster and _A[1] the node. Returns true only if the entry is in
        /// group 0's input list and appears in no other input list. Two matches anywhere, including
        /// two in group 0, give false.
        /// </summary>
        public static bool PresenteSoloGruppoIN(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A, AnchiseGeneral.T_GroupList_IN ingresso)
        {
            bool esito = true;
            int PresenteVolte = 0;
            int indice_gruppo = 0;


            bool esisteSuGruppoGlobale = false;
            foreach (var item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupIN)
            {
                if (item.Equals(ingresso))
                {
                    esisteSuGruppoGlobale = true;
                }
            }

            if (!esisteSuGruppoGlobale)
                return false;
            

            // Example: an entry in groups 0 and 7 is counted in group 0, and the second match in
            // group 7 makes the method return false.
            for (UInt16 cnt = 0; cnt < 1000; cnt++)
            {
                foreach (var item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[cnt].GroupIN)
                {
                    if (item.Equals(ingresso))
                    {
                        PresenteVolte++;
                        indice_gruppo = cnt;

                    }
                    // The count is checked after each item, so the scan stops at the second match.
                    if (PresenteVolte > 1)
                        return false;
                }
            }

            if(indice_gruppo>240)
                esito = false;

            return esito;
        }

        /// <summary>
        /// Unlike the input check, this does not require membership in group 0. An entry missing
        /// from every output list leaves the index at 0 and returns true.
        /// </summary>
        public static bool PresenteSoloGruppoOUT(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale,int[] _A ,AnchiseGeneral.T_GroupList_OUT uscita)
        {
            bool esito = true;
            int indice_gruppo = 0;
            int PresenteVolte = 0;

            for (UInt16 cnt = 0; cnt < 1000; cnt++)
            {
                foreach (var item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[cnt].GroupOUT)
                {
                    if (item.Equals(uscita))
                    {
                        PresenteVolte++;
                        indice_gruppo = cnt;

                    }
                    if (PresenteVolte > 1)
                        return false;
                }
            }

            // Example: an entry found only in group 300 gives false, and one found only in group
            // 12 gives true.
            if(indice_gruppo>240)
                esito = false;


            return esito;
        }
    }
}
