/*
 * Turns the per-group membership lists of one node into the linked slot table that the node's
 * settings point to. A first scan over MyGrupList records the full set of groups of every entry
 * and keeps one copy of each distinct set, separately for input and output entries. The method
 * then clears GrupList and lays out each set as a run of consecutive slots linked by NextGroup.
 * The first slot of each run goes into the group field of every entry with exactly that set, and
 * the entry's type code picks the field. Input runs come first and output runs follow on the same
 * slot counter; entries whose only group is 0 get 0 instead of a run. MyGrupList must be filled
 * before the call, for outputs for instance by CaricaUsciteInGruppoZero, and GruppiConnessi later
 * walks the chains written here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PanelAnchise
{
    public partial class AnchiseFunction
{

        /// <summary>
        /// Builds the linked group table of one node and stores, in every device or setting that
        /// belongs to groups, the slot where its chain of groups starts. _A[0] selects the LAN
        /// cluster and _A[1] the node in it; _Ram_Globale is passed by ref and changed in place.
        /// Group indices run from 0 to 999, and group 0 is handled apart: an entry whose only group
        /// is 0 gets 0 and no chain. Example: device D is in groups 3 and 7, E only in 3, F only in
        /// 7, G only in 0, and D is listed before E in group 3. The input signatures are then [0],
        /// [3,7], [3], [7]. G gets 0. D gets slot 1, where slot 1 holds group 3 and points to slot
        /// 2, and slot 2 holds group 7 and ends with 65535. E gets slot 3, F gets slot 4, and
        /// output chains begin at slot 5.
        /// </summary>
        public static void CreaGrupList(ref AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A)
            {
                // Any exception below ends the method and is passed on to the caller, and the slots
                // and fields written up to that point stay as they are. For example, a MyGrupList
                // entry from 0 to 999 whose GroupIN or GroupOUT is null throws on Count. A Modulo,
                // Loop or indice value outside the node's arrays also throws.
                try
                {
                    // Each inner list is a signature: the sorted set of group indices one input
                    // entry belongs to. Entries with the same signature share one chain of slots,
                    // so only distinct signatures are kept.
                    List<List<int>> GroupIN = new List<List<int>>();
                    // Same as GroupIN, for output entries. The two collections are filled side by
                    // side and never mixed.
                    List<List<int>> GroupOUT = new List<List<int>>();
                    // Only starting values; each entry below gets its own new list.
                    List<int> myListIN = new List<int>();
                    List<int> myListOUT = new List<int>();
                    // Groups are scanned from 0 to 999 in ascending order. Signatures are
                    // therefore stored in the order their first entry is met: by lowest group,
                    // then by position in that group's list. This order decides which slots each
                    // chain receives.
                    for (int i = 0; i < 1000; i++)
                    {
                        // Groups with no input entries add no signature.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0)
                        {
                            // MyGrupList[i].GroupIN is the node's input list for group i, not the
                            // local GroupIN of signatures, although the names match. An entry
                            // listed in several groups is met here once per group, and each time
                            // the same signature is rebuilt. Example: group 2 lists A then B and
                            // group 5 lists A, so A gives [2,5] and B gives [2]. GroupIN becomes
                            // [[2,5],[2]], and A's chain is laid out first.
                            foreach (AnchiseGeneral.T_GroupList_IN AA in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN)
                            {
                                // Each entry needs a fresh list. GroupIN keeps a reference to the
                                // list it stores, so reusing one list would change signatures
                                // already stored.
                                myListIN = new List<int>();
                                // Collects every group that lists AA. The test is made once per
                                // group, so a group that lists AA twice still adds j only once and
                                // the signature has no duplicates.
                                for (int j = 0; j < 1000; j++)
                                {
                                    // Contains on an empty list is false anyway, so skipping empty
                                    // groups leaves the signature unchanged and only saves the
                                    // call.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                    {
                                     // The entry type's Equals decides the match, so AA is found
                                     // in another group wherever it sits in that group's list.
                                     // Every entry costs a pass over all 1000 groups, so this scan
                                     // grows with the total number of listed entries.
                                     if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Contains(AA))
                                     myListIN.Add(j);
                                    }
                                }
                                // Sorting puts the lowest group first. The chain built from this
                                // signature starts with that group, and every entry with the
                                // signature belongs to it.
                                myListIN.Sort();
                                // se non è già presente aggiungo la sotto groupIn  
                                bool IsPresentIN = false;
                                // Linear scan of the signatures kept so far; the loop variable is
                                // typed object, so each stored list is cast back below.
                                foreach (object t in GroupIN)
                                {
                                    List<int> testeIN = (List<int>)t;
                                    // Set equality: every element of the stored list is in the new
                                    // one and both have the same length. This holds because
                                    // neither list contains duplicates; element order plays no
                                    // part.
                                    bool equalIN = testeIN.All(myListIN.Contains) && testeIN.Count == myListIN.Count;
                                    // Example: a stored [3,7] matches a new [3,7], while [3] and
                                    // [3,7] fail the length part and count as different.
                                    if (equalIN)
                                    {
                                        IsPresentIN = true;
                                        // All stored signatures are distinct, so once one matches
                                        // no later one could.
                                        break;
                                    }
                                }
                                // A signature met again, from another group of the same entry or
                                // from another entry with the same groups, is dropped.
                                if (!IsPresentIN)
                                GroupIN.Add(myListIN);
                            }
                        }
                        // Groups with no output entries add no output signature.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
                        {
                            // Outputs are matched only against GroupOUT lists. A device listed as
                            // an input of group 3 and an output of group 5 therefore yields [3]
                            // among input signatures and [5] among output ones.
                            foreach (AnchiseGeneral.T_GroupList_OUT BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT)
                            {
                                // A fresh list for the same reason as on the input side: GroupOUT
                                // keeps the reference.
                                myListOUT = new List<int>();
                                // Output membership is checked per group, as for inputs, so the
                                // list has no duplicates.
                                for (int j = 0; j < 1000; j++)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                    {
                                        // Input lists play no part here: a group that lists BB
                                        // only among its inputs does not enter BB's output
                                        // signature.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Contains(BB))
                                            myListOUT.Add(j);
                                    }
                                }
                                // The lowest group comes first and becomes the head of the output
                                // chain.
                                myListOUT.Sort();
                                // se non è già presente aggiungo la sotto groupOut  
                                bool IsPresentOUT = false;
                                foreach (object t in GroupOUT)
                                {
                                    // Every element of GroupOUT was added as a List<int>, so this
                                    // cast always succeeds.
                                    List<int> testeOUT = (List<int>)t;
                                    // Same set test as for inputs.
                                    bool equalOUT = testeOUT.All(myListOUT.Contains) && testeOUT.Count == myListOUT.Count;
                                    if (equalOUT)
                                    {
                                        IsPresentOUT = true;
                                        break;
                                    }
                                }
                                // Only new output signatures are stored.
                                if (!IsPresentOUT)
                                    GroupOUT.Add(myListOUT);
                            }
                        }
                    }

                    // Clears the node's slot table from 1 to 9999 before refilling it: GroupId 0
                    // and NextGroup 65535. 65535 is also the end mark written on the last slot of
                    // every chain. Slot 0 is left as it is and never written below. Slots the new
                    // chains do not reach keep these cleared values, so old chains from an earlier
                    // build do not survive.
                    for (int i = 1; i < 10000; i++)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].GroupId = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].NextGroup = 65535;
                    }
                    // Connect is set before any input entry is written in the normal branch, so
                    // this starting value is never stored in a device.
                    ushort Connect = 65535;
                    // startFrom plays the same part for output chains; it is always set before it
                    // is stored.
                    ushort startFrom = 1;
                    // Next free slot in GrupList. The input and output passes share it, so output
                    // chains follow straight after the last input chain and the two never overlap.
                    // It starts at 1, so no chain ever starts at slot 0, and 0 is free to mean "no
                    // chain" in the group fields.
                    int i_gr = 1;

                    // Entries that already have their value. An entry is met once for every group
                    // of its chain, and this list ensures it is written only the first time.
                    // Membership uses the element type's default equality, so two entries that
                    // compare equal count as one.
                    List<AnchiseGeneral.T_GroupList_IN> DoneGroupIN = new List<AnchiseGeneral.T_GroupList_IN>();
                    // Signatures become chains in the order they were found. An entry gets a value
                    // only when its recomputed group set equals signature i, which is the one it
                    // came from.
                    for (int i = 0; i < GroupIN.Count; i++)
                    {
                        // A signature made of group 0 alone gets no chain and uses no slot; its
                        // entries get 0 in their group field instead. A signature holding 0
                        // together with other groups goes to the normal branch, and group 0 then
                        // appears as a GroupId in that chain.
                        if (GroupIN[i].Count == 1 && GroupIN[i][0] == 0)         // group isolati
                        {
                            // Always 0 given the test above, so the loop walks the input entries
                            // of group 0.
                            ushort IsolatedGroups = Convert.ToUInt16(GroupIN[i][0]) ;
                            // An exception in this loop ends only the pass over group 0. The outer
                            // loop goes on with the next signature, and the entries of group 0 not
                            // yet reached keep their old values.
                            try
                            {
                                // Walks the input list of group 0 only. An entry whose type code
                                // matches none of the tests below is passed over, and its field
                                // keeps whatever value it had.
                                foreach (AnchiseGeneral.T_GroupList_IN AA in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[IsolatedGroups].GroupIN)
                                {
                                    // Type 1 is a loop device, addressed by module, loop and
                                    // index.
                                    if (AA.A_tipo_IN == 1)
                                    {
                                        // DoneGroupIN is shared by every signature of the input
                                        // pass. For an entry whose groups are exactly {0} it only
                                        // prevents repeat work, because no other signature can
                                        // match such an entry.
                                        bool ExistsInGroup = false;
                                        // List.Contains and the Equals loops used for the other
                                        // types both rely on the type's default equality, so the
                                        // done test behaves the same.
                                        if (DoneGroupIN.Contains(AA))
                                            ExistsInGroup = true;
                                        if (ExistsInGroup == false)
                                        {
                                            // Created empty for each entry, so the count test
                                            // below compares this entry's groups alone.
                                            List<int> ContainInGroup = new List<int>();
                                            // Recomputes the groups listing AA, as in the first
                                            // scan, to check that AA is in group 0 and no other
                                            // group.
                                            for (int j = 0; j < 1000; j++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                                {
                                                    // Same Contains test as the first scan, so for a
                                                    // loop device this rebuilds exactly the signature
                                                    // that scan produced for it.
                                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Contains(AA))
                                                    {
                                                        ContainInGroup.Add(j);
                                                    }
                                                }
                                            }
                                            // Only an entry whose groups are exactly {0} passes.
                                            // An entry of group 0 that is also in other groups
                                            // fails here and is written under the chain of its own
                                            // signature.
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // 0 marks an entry with no chain; since i_gr starts
                                                // at 1, no chain head is ever 0.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AA.Modulo_IN].LoopPrg[AA.Loop_IN].Device[AA.indice_IN].CommonLinePrg.InputGroups = 0;
                                                // Recorded only after the write succeeds. A
                                                // Modulo_IN, Loop_IN or indice_IN outside the node's
                                                // arrays throws before this line, and the inner
                                                // catch then ends the group 0 pass.
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }

                                    // Type 2 is a line of a NACs module, addressed by module and
                                    // index; Loop_IN is not read.
                                    if (AA.A_tipo_IN == 2)
                                    {
                                        bool ExistsInGroup = false;
                                        // Linear Equals scan over every entry handled so far,
                                        // under earlier signatures as well as this one.
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int j = 0; j < 1000; j++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                                {
                                                    // This loop adds j once per equal entry. A group
                                                    // that lists AA twice therefore yields a list longer
                                                    // than the signature, the count test below fails,
                                                    // and AA is left with its old value.
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(j);
                                                    }
                                                }
                                            }
                                            // Example: a NACs line listed once in group 0 and in
                                            // no other group rebuilds [0]. That equals GroupIN[i],
                                            // so the line gets 0.
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // Same 0 mark for NACs module lines that are only in
                                                // group 0.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[AA.Modulo_IN].NacPrg[AA.indice_IN].CommonLinePrg.InputGroups = 0;
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Type 3 is a relay module output, addressed by module and
                                    // index.
                                    if (AA.A_tipo_IN == 3)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int j = 0; j < 1000; j++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(j);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // Needs two indices only, RelayModule[Modulo_IN] and
                                                // then RelePrg[indice_IN]; Loop_IN is not read.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[AA.Modulo_IN].RelePrg[AA.indice_IN].InputGroups = 0;
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Type 4 is a line of an IOModule16, addressed by module and
                                    // index.
                                    if (AA.A_tipo_IN == 4)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int j = 0; j < 1000; j++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(j);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // IOModule16 lines hold InputGroups directly on
                                                // LinePrg, not inside a CommonLinePrg as loop
                                                // devices and NACs lines do.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[AA.Modulo_IN].LinePrg[AA.indice_IN].InputGroups = 0;
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Type 5 is a NAC line of a PSU module, addressed by module
                                    // and index.
                                    if (AA.A_tipo_IN == 5)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int j = 0; j < 1000; j++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(j);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // PSUModule has its own NacPrg array, so a type 5
                                                // entry and a type 2 entry with the same module and
                                                // index write different lines.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[AA.Modulo_IN].NacPrg[AA.indice_IN].CommonLinePrg.InputGroups = 0;
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Types 20 to 27 are the eight group fields of an
                                    // extinguishing block, and the code minus 20 picks the field.
                                    // For example, 20 is GroupByExt, 22 is GroupByAutoExt and 27
                                    // is GroupToExt.
                                    if ((AA.A_tipo_IN == 20) || (AA.A_tipo_IN == 21) || (AA.A_tipo_IN == 22) || (AA.A_tipo_IN == 23) || (AA.A_tipo_IN == 24) || (AA.A_tipo_IN == 25) || (AA.A_tipo_IN == 26) || (AA.A_tipo_IN == 27))
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int j = 0; j < 1000; j++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(j);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // Exact, case-sensitive comparison of MODELLO. For
                                                // "PRAESIDIA" and "PRAESIDIA-ULTRA" the block is
                                                // Extinguish[Modulo_IN]. Otherwise, when IsBitSet on
                                                // Panel.Model with position 1 is true, the single
                                                // ExtinguishCompact block is used and Modulo_IN is
                                                // not read. When neither holds, nothing is written,
                                                // but AA is still added to the done list.
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO== "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                                {
                                                    // The enclosing test limits A_tipo_IN to 20 to 27,
                                                    // so the default case is never taken. The code alone
                                                    // picks the field, and Modulo_IN picks which
                                                    // Extinguish block holds it.
                                                    switch (AA.A_tipo_IN)
                                                    {
                                                        case 20:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByExt = 0;
                                                            break;
                                                        case 21:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByPreExt = 0;
                                                            break;
                                                        case 22:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByAutoExt = 0;
                                                            break;
                                                        case 23:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByManualExt = 0;
                                                            break;
                                                        case 24:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByManualStop = 0;
                                                            break;
                                                        case 25:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByExternalStop = 0;
                                                            break;
                                                        case 26:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByFault = 0;
                                                            break;
                                                        case 27:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupToExt = 0;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }

                                                else if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                                                {

                                                    // All eight fields sit on the node's one
                                                    // ExtinguishCompact block. Entries with the same
                                                    // code but different Modulo_IN therefore write the
                                                    // same field, and the one handled last decides it.
                                                    switch (AA.A_tipo_IN)
                                                    {
                                                        case 20:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = 0;
                                                            break;
                                                        case 21:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = 0;
                                                            break;
                                                        case 22:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = 0;
                                                            break;
                                                        case 23:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = 0;
                                                            break;
                                                        case 24:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = 0;
                                                            break;
                                                        case 25:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = 0;
                                                            break;
                                                        case 26:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = 0;
                                                            break;
                                                        case 27:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = 0;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }

                                                // Added after either switch or neither, so each
                                                // entry of this kind is handled once whatever the
                                                // model.
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Type 7 is an equation, addressed by index only; Modulo_IN is
                                    // not read.
                                    if (AA.A_tipo_IN == 7)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int j = 0; j < 1000; j++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(j);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // Clears the equation's input group field for an
                                                // equation that is only in group 0.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[AA.indice_IN].InputGroups = 0;
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Type 100 is the node's evacuate mode. It is a single field
                                    // per node, so the last type-100 entry handled decides its
                                    // value.
                                    if (AA.A_tipo_IN == 100)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        // In this branch every type 100 entry writes the same 0,
                                        // so entries after the first change nothing.
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int j = 0; j < 1000; j++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(j);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups = 0;
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Type 6 is a BessPrg line, addressed by module and index.
                                    if (AA.A_tipo_IN == 6)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int j = 0; j < 1000; j++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(j);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // This writes the line field under
                                                // BessPrg[Modulo_IN].LinePrg; the PanelOnly block of
                                                // the same BessPrg is written only by codes 30 to
                                                // 37.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].LinePrg[AA.indice_IN].InputGroups = 0;
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Types 30 to 37 map to the same eight PanelOnly fields as 20
                                    // to 27, but on BessPrg[Modulo_IN] and with no model test. The
                                    // code minus 30 picks the field; for example, 34 is
                                    // GroupByManualStop.
                                    if ((AA.A_tipo_IN == 30) || (AA.A_tipo_IN == 31) || (AA.A_tipo_IN == 32) || (AA.A_tipo_IN == 33) || (AA.A_tipo_IN == 34) || (AA.A_tipo_IN == 35) || (AA.A_tipo_IN == 36) || (AA.A_tipo_IN == 37))
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int j = 0; j < 1000; j++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(j);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // The enclosing test admits only 30 to 37, so the
                                                // default case is never taken and a field is always
                                                // written before the entry is marked done.
                                                switch (AA.A_tipo_IN)
                                                {
                                                    case 30:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByExt = 0;
                                                        break;
                                                    case 31:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByPreExt = 0;
                                                        break;
                                                    case 32:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByAutoExt = 0;
                                                        break;
                                                    case 33:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByManualExt = 0;
                                                        break;
                                                    case 34:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByManualStop = 0;
                                                        break;
                                                    case 35:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByExternalStop = 0;
                                                        break;
                                                    case 36:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByFault = 0;
                                                        break;
                                                    case 37:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupToExt = 0;
                                                        break;
                                                    default:
                                                        break;
                                                }

                                                // Added even when the type code matches no case, so
                                                // the entry is not examined again.
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (System.Exception)
                            {

                            }
                        }
                        else // gruppi normali
                        {
                            // Lays the signature out as consecutive slots. Slot i_gr holds group
                            // GroupIN[i][j] and points to i_gr + 1, and the last slot points to
                            // 65535. Example: signature [3,7] with i_gr at 1 gives slot 1 = group
                            // 3 pointing to 2, and slot 2 = group 7 pointing to 65535, leaving
                            // i_gr at 3.
                            for (int j = 0; j < GroupIN[i].Count; j++)
                            {
                                // GroupIN[i][j] comes from a loop over 0 to 999, so
                                // Convert.ToUInt16 cannot overflow here. One chain uses slots i_gr
                                // to i_gr + Count - 1 in signature order, so it lists its groups
                                // from lowest to highest.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i_gr].GroupId = Convert.ToUInt16(GroupIN[i][j]);
                                // A one-group signature gives a single slot that ends the chain at
                                // once.
                                if (j == GroupIN[i].Count - 1)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i_gr].NextGroup = 65535;
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i_gr].NextGroup = Convert.ToUInt16(i_gr + 1);
                                // Connect holds the slot written in this step. Every entry with
                                // this signature also belongs to the signature's first group,
                                // GroupIN[i][0]. So all of them are found and written at j = 0,
                                // while Connect is still the head of the chain, and at later j
                                // they are already in DoneGroupIN. That is why each entry gets the
                                // first slot of its chain rather than the last. For signature
                                // [3,7] starting at slot 1, the entries get 1, not 2.
                                Connect = Convert.ToUInt16(i_gr);

                                // ricerco le periferiche da associare ai vari gruppi 
                                ushort IN_1 = Convert.ToUInt16(GroupIN[i][j]);
                                // i_gr moves on before the entries are handled. Connect already
                                // holds this step's slot, so the order does not change the value
                                // stored.
                                i_gr++;
                                // Entries are reached through the group of this step. Only entries
                                // whose full group set equals the signature are written, and at j
                                // = 0 that covers all of them.
                                foreach (AnchiseGeneral.T_GroupList_IN AA in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[IN_1].GroupIN)
                                {
                                    // Only the type codes tested below are written; an entry with
                                    // any other code is skipped and keeps its value.
                                    if (AA.A_tipo_IN == 1)
                                    {
                                        bool ExistsInGroup = false;
                                        if (DoneGroupIN.Contains(AA))
                                            ExistsInGroup = true;
                                        // An entry met here whose own signature was laid out
                                        // earlier is already done and is skipped. One whose
                                        // signature comes later fails the set test below and is
                                        // not marked done, so it stays open for its own chain.
                                        if (ExistsInGroup == false)
                                        {
                                            // The rebuild scans all 1000 groups for every
                                            // unhandled entry met here, including entries that
                                            // will fail the set test.
                                            List<int> ContainInGroup = new List<int>();
                                            // Rebuilds AA's group set to match it against
                                            // signature i.
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN.Count > 0)
                                                {
                                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN.Contains(AA))
                                                    {
                                                        ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            // AA is written only under the chain whose groups are
                                            // exactly its own, never under a chain that merely
                                            // contains one of its groups.
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // Stores the chain head in the loop device's input
                                                // group field; the panel follows NextGroup from
                                                // there.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AA.Modulo_IN].LoopPrg[AA.Loop_IN].Device[AA.indice_IN].CommonLinePrg.InputGroups = Convert.ToUInt16(Connect);
                                                // This branch has no inner try, so a failing index
                                                // goes straight to the outer rethrow. Slots and
                                                // fields written so far remain, while later chains
                                                // and entries are not written.
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }

                                    // NACs module line: module and index only.
                                    if (AA.A_tipo_IN == 2)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN.Count > 0)
                                                {
                                                    // Counting one j per equal entry matters here. An
                                                    // entry listed twice in group 3 and nowhere else
                                                    // rebuilds [3,3], which fails the length test
                                                    // against its signature [3], so it gets no head.
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // The NACs line gets the head slot of its chain.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[AA.Modulo_IN].NacPrg[AA.indice_IN].CommonLinePrg.InputGroups = Convert.ToUInt16(Connect);
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Relay module output: module and index only.
                                    if (AA.A_tipo_IN == 3)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // The relay output gets the head slot of its chain.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[AA.Modulo_IN].RelePrg[AA.indice_IN].InputGroups = Convert.ToUInt16(Connect);
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // IOModule16 line: module and index only.
                                    if (AA.A_tipo_IN == 4)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // The IOModule16 line gets the head slot of its
                                                // chain.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[AA.Modulo_IN].LinePrg[AA.indice_IN].InputGroups = Convert.ToUInt16(Connect);
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // PSU NAC line: module and index only.
                                    if (AA.A_tipo_IN == 5)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // The PSU NAC line gets the head slot of its chain.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[AA.Modulo_IN].NacPrg[AA.indice_IN].CommonLinePrg.InputGroups = Convert.ToUInt16(Connect);
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Extinguishing group fields, with the code minus 20 picking
                                    // the field, as in the group 0 branch.
                                    if ((AA.A_tipo_IN == 20) || (AA.A_tipo_IN == 21) || (AA.A_tipo_IN == 22) || (AA.A_tipo_IN == 23) || (AA.A_tipo_IN == 24) || (AA.A_tipo_IN == 25) || (AA.A_tipo_IN == 26) || (AA.A_tipo_IN == 27))
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // Same model choice as in the group 0 branch. When
                                                // MODELLO matches neither name and the Panel.Model
                                                // test is false, no field is written, though the
                                                // entry is still marked done.
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                                {
                                                    // Example: on a PRAESIDIA node, take a type 22 entry
                                                    // with Modulo_IN 1 whose groups are 3 and 7, with
                                                    // [3,7] laid out at slot 1 as in the method summary.
                                                    // It stores 1 in
                                                    // Extinguish[1].PanelOnly.GroupByAutoExt.
                                                    switch (AA.A_tipo_IN)
                                                    {
                                                        case 20:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByExt = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 21:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByPreExt = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 22:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByAutoExt = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 23:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByManualExt = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 24:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByManualStop = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 25:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByExternalStop = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 26:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupByFault = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 27:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[AA.Modulo_IN].PanelOnly.GroupToExt = Convert.ToUInt16(Connect);
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                                else if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                                                {

                                                    // In the compact case all type 20 to 27 entries
                                                    // share one block. If two type 20 entries have
                                                    // different signatures, GroupByExt ends with the
                                                    // head of whichever chain is laid out later.
                                                    switch (AA.A_tipo_IN)
                                                    {
                                                        case 20:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 21:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 22:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 23:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 24:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 25:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 26:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = Convert.ToUInt16(Connect);
                                                            break;
                                                        case 27:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = Convert.ToUInt16(Connect);
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }

                                                // Marked done after the model choice, written or
                                                // not.
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Type 7 is an equation, index only.
                                    if (AA.A_tipo_IN == 7)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            // Example: an equation listed in groups 3 and 7 only,
                                            // with [3,7] laid out at slot 1, is first met at j = 0
                                            // through group 3 and receives 1.
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // The equation's input group field gets the chain
                                                // head.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[AA.indice_IN].InputGroups = Convert.ToUInt16(Connect);
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Type 100 is the single evacuate-mode field of the panel.
                                    if (AA.A_tipo_IN == 100)
                                    {
                                        // Example: two different type 100 entries, one only in
                                        // group 2 and one only in group 4, give [2] at slot 1 and
                                        // [4] at slot 2. EvacuateMode.InputGroups then ends at 2,
                                        // because [4] is handled later.
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // Every type-100 entry writes this one field, so the
                                                // last one handled keeps its value.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups = Convert.ToUInt16(Connect);
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // Type 6 is a BessPrg line: module and index.
                                    if (AA.A_tipo_IN == 6)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // The BessPrg line's input group field gets the
                                                // chain head.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].LinePrg[AA.indice_IN].InputGroups = Convert.ToUInt16(Connect);
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                    // BessPrg PanelOnly fields, with the code minus 30 picking the
                                    // field and no model test.
                                    if ((AA.A_tipo_IN == 30) || (AA.A_tipo_IN == 31) || (AA.A_tipo_IN == 32) || (AA.A_tipo_IN == 33) || (AA.A_tipo_IN == 34) || (AA.A_tipo_IN == 35) || (AA.A_tipo_IN == 36) || (AA.A_tipo_IN == 37))
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_IN BB in DoneGroupIN)
                                        {
                                            if (AA.Equals(BB))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_IN BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupIN)
                                                    {
                                                        if (BB.Equals(AA))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalIN = ContainInGroup.All(GroupIN[i].Contains) && ContainInGroup.Count == GroupIN[i].Count;
                                            if (equalIN)
                                            {
                                                // Same code-to-field choice as in the group 0
                                                // branch, but storing this chain's head instead of
                                                // 0.
                                                switch (AA.A_tipo_IN)
                                                {
                                                    case 30:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByExt = Convert.ToUInt16(Connect);
                                                        break;
                                                    case 31:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByPreExt = Convert.ToUInt16(Connect);
                                                        break;
                                                    case 32:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByAutoExt = Convert.ToUInt16(Connect);
                                                        break;
                                                    case 33:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByManualExt = Convert.ToUInt16(Connect);
                                                        break;
                                                    case 34:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByManualStop = Convert.ToUInt16(Connect);
                                                        break;
                                                    case 35:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByExternalStop = Convert.ToUInt16(Connect);
                                                        break;
                                                    case 36:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupByFault = Convert.ToUInt16(Connect);
                                                        break;
                                                    case 37:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[AA.Modulo_IN].PanelOnly.GroupToExt = Convert.ToUInt16(Connect);
                                                        break;
                                                    default:
                                                        break;
                                                }

                                                // Marked done even when the code matches no case.
                                                DoneGroupIN.Add(AA);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }

                    // The output pass repeats the input pass on GroupOUT with its own done list. A
                    // device can therefore appear in both passes: it gets its input field from the
                    // first and its output field from this one.
                    List<AnchiseGeneral.T_GroupList_OUT> DoneGroupOUT = new List<AnchiseGeneral.T_GroupList_OUT>();
                    // Output signatures are laid out in the order the first scan stored them, so
                    // their chains appear in GrupList in that order, after all input chains.
                    for (int i = 0; i < GroupOUT.Count; i++)
                    {
                        // Same isolated case as for inputs, but with no inner try. An exception
                        // here goes to the outer catch and ends the whole build, including the
                        // output chains not yet laid out.
                        if (GroupOUT[i].Count == 1 && GroupOUT[i][0] == 0)         // group isolati
                        {
                            // Always 0 given the test above, so the loop walks the output entries
                            // of group 0.
                            ushort IsolatedGroups = Convert.ToUInt16(GroupOUT[i][0]);

                            foreach (AnchiseGeneral.T_GroupList_OUT BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[IsolatedGroups].GroupOUT)
                            { 
                            
                                // Type 1 output is a loop device: module, loop and index.
                                if (BB.A_tipo_OUT == 1)
                                {
                                    bool ExistsInGroup = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                    {
                                        if (BB.Equals(CC))
                                        {
                                            ExistsInGroup = true;
                                            break;
                                        }
                                    }
                                    if (ExistsInGroup == false)
                                    {
                                        List<int> ContainInGroup = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                // For type 1, membership uses List.Contains, which
                                                // adds j once per group even if BB is listed twice.
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Contains(BB))
                                                {
                                                    ContainInGroup.Add(j);
                                                }
                                            }
                                        }
                                        // Only an output entry whose groups are exactly {0} passes
                                        // and gets the 0 mark.
                                        bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                        if (equalOUT)
                                        {
                                            // 0 marks an output with no chain, as on the input
                                            // side.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[BB.Modulo_OUT].LoopPrg[BB.Loop_OUT].Device[BB.indice_OUT].CommonLinePrg.OutputGroup =0;
                                            DoneGroupOUT.Add(BB);
                                        }
                                    }
                                }
                                // NACs module output line: module and index.
                                if (BB.A_tipo_OUT == 2)
                                {
                                    bool ExistsInGroup = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                    {
                                        if (BB.Equals(CC))
                                        {
                                            ExistsInGroup = true;
                                            break;
                                        }
                                    }
                                    if (ExistsInGroup == false)
                                    {
                                        List<int> ContainInGroup = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    // Adds j once per equal entry, so a duplicated BB in
                                                    // one group makes the count test fail.
                                                    if (CC.Equals(BB))
                                                        ContainInGroup.Add(j);
                                                }
                                            }
                                        }
                                        bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                        if (equalOUT)
                                        {
                                            // The NACs line output group gets the no-chain mark 0.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[BB.Modulo_OUT].NacPrg[BB.indice_OUT].CommonLinePrg.OutputGroup= 0;
                                            DoneGroupOUT.Add(BB);
                                        }
                                    }
                                }
                                // Relay module output: module and index.
                                if (BB.A_tipo_OUT == 3)
                                {
                                    bool ExistsInGroup = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                    {
                                        if (BB.Equals(CC))
                                        {
                                            ExistsInGroup = true;
                                            break;
                                        }
                                    }
                                    if (ExistsInGroup == false)
                                    {
                                        List<int> ContainInGroup = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (CC.Equals(BB))
                                                        ContainInGroup.Add(j);
                                                }
                                            }
                                        }
                                        bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                        if (equalOUT)
                                        {
                                            // RelePrg keeps OutputGroup apart from the InputGroups
                                            // the input pass wrote, so a relay handled in both
                                            // passes keeps both values.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[BB.Modulo_OUT].RelePrg[BB.indice_OUT].OutputGroup=0;
                                            DoneGroupOUT.Add(BB);
                                        }
                                    }
                                }
                                // IOModule16 line: module and index.
                                if (BB.A_tipo_OUT == 4)
                                {
                                    bool ExistsInGroup = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                    {
                                        if (BB.Equals(CC))
                                        {
                                            ExistsInGroup = true;
                                            break;
                                        }
                                    }
                                    if (ExistsInGroup == false)
                                    {
                                        List<int> ContainInGroup = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (CC.Equals(BB))
                                                        ContainInGroup.Add(j);
                                                }
                                            }
                                        }
                                        bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                        if (equalOUT)
                                        {
                                            // With no inner try, an out-of-range module or index
                                            // here ends the whole build. The output chains after
                                            // this signature are then neither laid out nor
                                            // written, and their slots keep the cleared values.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[BB.Modulo_OUT].LinePrg[BB.indice_OUT].OutputGroup =0;
                                            DoneGroupOUT.Add(BB);
                                        }
                                    }
                                }
                                // PSU NAC line: module and index.
                                if (BB.A_tipo_OUT == 5)
                                {
                                    bool ExistsInGroup = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                    {
                                        if (BB.Equals(CC))
                                        {
                                            ExistsInGroup = true;
                                            break;
                                        }
                                    }
                                    if (ExistsInGroup == false)
                                    {
                                        List<int> ContainInGroup = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (CC.Equals(BB))
                                                        ContainInGroup.Add(j);
                                                }
                                            }
                                        }
                                        bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                        if (equalOUT)
                                        {
                                            // PSU NAC lines hold OutputGroup inside CommonLinePrg,
                                            // as loop devices and NACs lines do, while relay,
                                            // IOModule16 and BessPrg lines hold it directly.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[BB.Modulo_OUT].NacPrg[BB.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                            DoneGroupOUT.Add(BB);
                                        }
                                    }
                                }
                                // Extinguishing fields for outputs, with the code minus 20 picking
                                // the field, as for inputs.
                                if ((BB.A_tipo_OUT == 20) || (BB.A_tipo_OUT == 21) || (BB.A_tipo_OUT == 22) || (BB.A_tipo_OUT == 23) || (BB.A_tipo_OUT == 24) || (BB.A_tipo_OUT == 25) || (BB.A_tipo_OUT == 26) || (BB.A_tipo_OUT == 27))
                                {
                                    bool ExistsInGroup = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                    {
                                        if (BB.Equals(CC))
                                        {
                                            ExistsInGroup = true;
                                            break;
                                        }
                                    }
                                    if (ExistsInGroup == false)
                                    {
                                        List<int> ContainInGroup = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (CC.Equals(BB))
                                                        ContainInGroup.Add(j);
                                                }
                                            }
                                        }
                                        bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                        if (equalOUT)
                                        {
                                            // These PanelOnly fields are the same ones the input
                                            // pass writes for types 20 to 27. This pass runs
                                            // later, so for the same block and field an output
                                            // entry replaces the value an input entry stored.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO== "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                            {
                                                switch (BB.A_tipo_OUT)
                                                {
                                                    case 20:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByExt = 0;
                                                        break;
                                                    case 21:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByPreExt = 0;
                                                        break;
                                                    case 22:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByAutoExt = 0;
                                                        break;
                                                    case 23:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByManualExt = 0;
                                                        break;
                                                    case 24:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByManualStop = 0;
                                                        break;
                                                    case 25:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByExternalStop = 0;
                                                        break;
                                                    case 26:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByFault = 0;
                                                        break;
                                                    case 27:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupToExt = 0;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                                            {
                                                switch (BB.A_tipo_OUT)
                                                {
                                                    case 20:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = 0;
                                                        break;
                                                    case 21:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = 0;
                                                        break;
                                                    case 22:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = 0;
                                                        break;
                                                    case 23:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = 0;
                                                        break;
                                                    case 24:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = 0;
                                                        break;
                                                    case 25:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = 0;
                                                        break;
                                                    case 26:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = 0;
                                                        break;
                                                    case 27:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = 0;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }


                                            // Marked done even when neither model branch wrote
                                            // anything.
                                            DoneGroupOUT.Add(BB);
                                        }
                                    }
                                }
                                // Type 50 is an evacuation zone in Lan.EvacPrg, addressed by index
                                // only; it appears only among outputs.
                                if (BB.A_tipo_OUT == 50)
                                {
                                    bool ExistsInGroup = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                    {
                                        if (BB.Equals(CC))
                                        {
                                            ExistsInGroup = true;
                                            break;
                                        }
                                    }
                                    if (ExistsInGroup == false)
                                    {
                                        List<int> ContainInGroup = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (CC.Equals(BB))
                                                        ContainInGroup.Add(j);
                                                }
                                            }
                                        }
                                        // Zones are picked by indice_OUT alone. Two type 50
                                        // entries with the same index but other differing fields
                                        // land on one zone, and the later write stays.
                                        bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                        if (equalOUT)
                                        {
                                            // The zone's evacuation group field gets the no-chain
                                            // mark 0.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[BB.indice_OUT].EvacGroups = 0;
                                            DoneGroupOUT.Add(BB);
                                        }
                                    }
                                }
                                // Type 51 is the single EndMsgGroups field of Lan.EvacPrg, so the
                                // last type-51 entry handled keeps its value.
                                if (BB.A_tipo_OUT == 51)
                                {
                                    bool ExistsInGroup = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                    {
                                        if (BB.Equals(CC))
                                        {
                                            ExistsInGroup = true;
                                            break;
                                        }
                                    }
                                    if (ExistsInGroup == false)
                                    {
                                        List<int> ContainInGroup = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (CC.Equals(BB))
                                                        ContainInGroup.Add(j);
                                                }
                                            }
                                        }
                                        // In this branch the value is always 0, so further type 51
                                        // entries leave the same result.
                                        bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                        if (equalOUT)
                                        {
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups = 0;
                                            DoneGroupOUT.Add(BB);
                                        }
                                    }
                                }
                                // Type 150 is an evacuation zone of TalmenexEvacPrg, addressed by
                                // index only.
                                if (BB.A_tipo_OUT == 150)
                                {
                                    bool ExistsInGroup = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                    {
                                        if (BB.Equals(CC))
                                        {
                                            ExistsInGroup = true;
                                            break;
                                        }
                                    }
                                    if (ExistsInGroup == false)
                                    {
                                        List<int> ContainInGroup = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (CC.Equals(BB))
                                                        ContainInGroup.Add(j);
                                                }
                                            }
                                        }
                                        bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                        if (equalOUT)
                                        {
                                            // The table written is InimEvacPrg, separate from the
                                            // Lan.EvacPrg zones of type 50, though both are
                                            // indexed by indice_OUT.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[BB.indice_OUT].EvacGroups = 0;
                                            DoneGroupOUT.Add(BB);
                                        }
                                    }
                                }
                                // Type 6 output is a BessPrg line: module and index.
                                if (BB.A_tipo_OUT == 6)
                                {
                                    bool ExistsInGroup = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                    {
                                        if (BB.Equals(CC))
                                        {
                                            ExistsInGroup = true;
                                            break;
                                        }
                                    }
                                    if (ExistsInGroup == false)
                                    {
                                        List<int> ContainInGroup = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (CC.Equals(BB))
                                                        ContainInGroup.Add(j);
                                                }
                                            }
                                        }
                                        bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                        if (equalOUT)
                                        {
                                            // BessPrg lines keep OutputGroup beside InputGroups on
                                            // LinePrg, so a line handled in both passes keeps both
                                            // values.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].LinePrg[BB.indice_OUT].OutputGroup = 0;
                                            DoneGroupOUT.Add(BB);
                                        }
                                    }
                                }
                                // BessPrg PanelOnly fields for outputs. These are the same fields
                                // the input pass writes for 30 to 37, and this later pass replaces
                                // them.
                                if ((BB.A_tipo_OUT == 30) || (BB.A_tipo_OUT == 31) || (BB.A_tipo_OUT == 32) || (BB.A_tipo_OUT == 33) || (BB.A_tipo_OUT == 34) || (BB.A_tipo_OUT == 35) || (BB.A_tipo_OUT == 36) || (BB.A_tipo_OUT == 37))
                                {
                                    bool ExistsInGroup = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                    {
                                        if (BB.Equals(CC))
                                        {
                                            ExistsInGroup = true;
                                            break;
                                        }
                                    }
                                    if (ExistsInGroup == false)
                                    {
                                        List<int> ContainInGroup = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (CC.Equals(BB))
                                                        ContainInGroup.Add(j);
                                                }
                                            }
                                        }
                                        bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                        if (equalOUT)
                                        {
                                            switch (BB.A_tipo_OUT)
                                            {
                                                case 30:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByExt = 0;
                                                    break;
                                                case 31:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByPreExt = 0;
                                                    break;
                                                case 32:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByAutoExt = 0;
                                                    break;
                                                case 33:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByManualExt = 0;
                                                    break;
                                                case 34:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByManualStop = 0;
                                                    break;
                                                case 35: _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByExternalStop = 0;
                                                    break;
                                                case 36:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByFault = 0;
                                                    break;
                                                case 37:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupToExt = 0;
                                                    break;
                                                default:
                                                    break;
                                            }
                                            // Every code that reaches this point is 30 to 37, so a
                                            // field has always been written before the entry is
                                            // recorded.
                                            DoneGroupOUT.Add(BB);
                                        }
                                    }
                                }
                            }
                        }
                        else // gruppi normali
                        {
                            // Same layout as the input chains, continuing from the slot where they
                            // stopped. Example: if input chains used slots 1 to 4, output
                            // signature [2,5] takes slot 5 = group 2 pointing to 6, and slot 6 =
                            // group 5 pointing to 65535.
                            for (int j = 0; j < GroupOUT[i].Count; j++)
                            {
                                // On the first output chain, i_gr is one past the last input slot.
                                // With no input chains at all it is still 1, so output chains then
                                // start at slot 1.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i_gr].GroupId = Convert.ToUInt16(GroupOUT[i][j]);
                                // The last group of the output signature ends the chain with
                                // 65535.
                                if (j == GroupOUT[i].Count - 1)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i_gr].NextGroup = 65535;
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i_gr].NextGroup = Convert.ToUInt16(i_gr + 1);
                                // startFrom is the output counterpart of Connect. Every entry with
                                // this signature is also in GroupOUT[i][0], so all of them are
                                // written at j = 0 while startFrom is still the head of the chain;
                                // later steps find them in DoneGroupOUT.
                                startFrom = Convert.ToUInt16(i_gr);

                                // ricerco le periferiche da associare ai vari gruppi 
                                ushort OUT_1 = Convert.ToUInt16(GroupOUT[i][j]);
                                // Moved on before the entries are handled; startFrom already holds
                                // this step's slot.
                                i_gr++;
                                // Only the output type codes tested below are written. Types 7 and
                                // 100 appear only in the input pass, and 50, 51 and 150 only here.
                                foreach (AnchiseGeneral.T_GroupList_OUT BB in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[OUT_1].GroupOUT)
                                {
                                    // CaricaUsciteInGruppoZero also adds entries of types 114 to
                                    // 119, and none of the tests in this loop matches them. They
                                    // still count in output signatures and so take chain slots,
                                    // but no field receives a head for them.
                                    if (BB.A_tipo_OUT == 1)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                        {
                                            if (BB.Equals(CC))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Count > 0)
                                                {
                                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Contains(BB))
                                                    {
                                                        ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            // BB is written only under the chain whose groups are
                                            // exactly its own.
                                            bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                            if (equalOUT)
                                            {
                                                // The loop device's output group field gets the head
                                                // slot of its chain.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[BB.Modulo_OUT].LoopPrg[BB.Loop_OUT].Device[BB.indice_OUT].CommonLinePrg.OutputGroup = Convert.ToUInt16(startFrom);
                                                DoneGroupOUT.Add(BB);
                                            }
                                        }
                                    }
                                    if (BB.A_tipo_OUT == 2)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                        {
                                            if (BB.Equals(CC))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT)
                                                    {
                                                        if (CC.Equals(BB))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                            if (equalOUT)
                                            {
                                                // The NACs line output group gets the chain head.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[BB.Modulo_OUT].NacPrg[BB.indice_OUT].CommonLinePrg.OutputGroup = Convert.ToUInt16(startFrom);
                                                DoneGroupOUT.Add(BB);
                                            }
                                        }
                                    }
                                    if (BB.A_tipo_OUT == 3)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                        {
                                            if (BB.Equals(CC))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT)
                                                    {
                                                        if (CC.Equals(BB))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                            if (equalOUT)
                                            {
                                                // The relay output group gets the chain head.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[BB.Modulo_OUT].RelePrg[BB.indice_OUT].OutputGroup = Convert.ToUInt16(startFrom);
                                                DoneGroupOUT.Add(BB);
                                            }
                                        }
                                    }
                                    if (BB.A_tipo_OUT == 4)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                        {
                                            if (BB.Equals(CC))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT)
                                                    {
                                                        if (CC.Equals(BB))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                            if (equalOUT)
                                            {
                                                // The IOModule16 line output group gets the chain
                                                // head.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[BB.Modulo_OUT].LinePrg[BB.indice_OUT].OutputGroup = Convert.ToUInt16(startFrom);
                                                DoneGroupOUT.Add(BB);
                                            }
                                        }
                                    }
                                    if (BB.A_tipo_OUT == 5)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                        {
                                            if (BB.Equals(CC))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT)
                                                    {
                                                        if (CC.Equals(BB))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                            if (equalOUT)
                                            {
                                                // The PSU NAC line output group gets the chain head.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[BB.Modulo_OUT].NacPrg[BB.indice_OUT].CommonLinePrg.OutputGroup = Convert.ToUInt16(startFrom);
                                                DoneGroupOUT.Add(BB);
                                            }
                                        }
                                    }
                                    if ((BB.A_tipo_OUT == 20) || (BB.A_tipo_OUT == 21) || (BB.A_tipo_OUT == 22) || (BB.A_tipo_OUT == 23) || (BB.A_tipo_OUT == 24) || (BB.A_tipo_OUT == 25) || (BB.A_tipo_OUT == 26) || (BB.A_tipo_OUT == 27))
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                        {
                                            if (BB.Equals(CC))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT)
                                                    {
                                                        if (CC.Equals(BB))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                            if (equalOUT)
                                            {
                                                // Same model choice as on the input side. Because
                                                // this pass runs later, it replaces any value an
                                                // input entry stored in the same field.
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                                {
                                                    // Example: on a PRAESIDIA-ULTRA node, an output of
                                                    // type 27 with Modulo_OUT 0 whose only group is 5,
                                                    // laid out at slot 6, stores 6 in
                                                    // Extinguish[0].PanelOnly.GroupToExt. That value
                                                    // replaces any input head stored there.
                                                    switch (BB.A_tipo_OUT)
                                                    {
                                                        case 20:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByExt = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 21:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByPreExt = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 22:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByAutoExt = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 23:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByManualExt = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 24:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByManualStop = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 25:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByExternalStop = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 26:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupByFault = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 27:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[BB.Modulo_OUT].PanelOnly.GroupToExt = Convert.ToUInt16(startFrom);
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                                else if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                                                {
                                                    switch (BB.A_tipo_OUT)
                                                    {
                                                        case 20:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 21:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 22:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 23:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 24:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 25:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 26:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = Convert.ToUInt16(startFrom);
                                                            break;
                                                        case 27:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = Convert.ToUInt16(startFrom);
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                                // Marked done whatever the model, so the entry is
                                                // not matched again from another group of its chain.
                                                DoneGroupOUT.Add(BB);
                                            }
                                        }
                                    }
                                    if (BB.A_tipo_OUT == 50)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                        {
                                            if (BB.Equals(CC))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT)
                                                    {
                                                        if (CC.Equals(BB))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            // Example: with output signature [2,5] laid out at
                                            // slot 5, the zone of an entry in groups 2 and 5 only
                                            // gets 5, written when the entry is first met at j = 0
                                            // through group 2.
                                            bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                            if (equalOUT)
                                            {
                                                // The evacuation zone of Lan.EvacPrg gets the chain
                                                // head; its index comes from indice_OUT alone.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[BB.indice_OUT].EvacGroups = Convert.ToUInt16(startFrom);
                                                DoneGroupOUT.Add(BB);
                                            }
                                        }
                                    }
                                    if (BB.A_tipo_OUT == 51)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                        {
                                            if (BB.Equals(CC))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT)
                                                    {
                                                        if (CC.Equals(BB))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            // Example: if type 51 entries have signatures [1] at
                                            // slot 5 and [4] at slot 6, EndMsgGroups ends at 6,
                                            // since [4] is laid out later.
                                            bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                            if (equalOUT)
                                            {
                                                // One field for the whole node: the last type-51
                                                // entry handled decides it.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups = Convert.ToUInt16(startFrom);
                                                DoneGroupOUT.Add(BB);
                                            }
                                        }
                                    }
                                    if (BB.A_tipo_OUT == 150)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                        {
                                            if (BB.Equals(CC))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT)
                                                    {
                                                        if (CC.Equals(BB))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                            if (equalOUT)
                                            {
                                                // The TalmenexEvacPrg zone gets the chain head; its
                                                // index comes from indice_OUT alone.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[BB.indice_OUT].EvacGroups = Convert.ToUInt16(startFrom);
                                                DoneGroupOUT.Add(BB);
                                            }
                                        }
                                    }
                                    if (BB.A_tipo_OUT == 6)
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                        {
                                            if (BB.Equals(CC))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT)
                                                    {
                                                        if (CC.Equals(BB))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                            if (equalOUT)
                                            {
                                                // The BessPrg line's output group field gets the
                                                // chain head.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].LinePrg[BB.indice_OUT].OutputGroup = Convert.ToUInt16(startFrom);
                                                DoneGroupOUT.Add(BB);
                                            }
                                        }
                                    }
                                    if ((BB.A_tipo_OUT == 30) || (BB.A_tipo_OUT == 31) || (BB.A_tipo_OUT == 32) || (BB.A_tipo_OUT == 33) || (BB.A_tipo_OUT == 34) || (BB.A_tipo_OUT == 35) || (BB.A_tipo_OUT == 36) || (BB.A_tipo_OUT == 37))
                                    {
                                        bool ExistsInGroup = false;
                                        foreach (AnchiseGeneral.T_GroupList_OUT CC in DoneGroupOUT)
                                        {
                                            if (BB.Equals(CC))
                                            {
                                                ExistsInGroup = true;
                                                break;
                                            }
                                        }
                                        if (ExistsInGroup == false)
                                        {
                                            List<int> ContainInGroup = new List<int>();
                                            for (int k = 0; k < 1000; k++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT.Count > 0)
                                                {
                                                    foreach (AnchiseGeneral.T_GroupList_OUT CC in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[k].GroupOUT)
                                                    {
                                                        if (CC.Equals(BB))
                                                            ContainInGroup.Add(k);
                                                    }
                                                }
                                            }
                                            bool equalOUT = ContainInGroup.All(GroupOUT[i].Contains) && ContainInGroup.Count == GroupOUT[i].Count;
                                            if (equalOUT)
                                            {
                                                // The code minus 30 picks the BessPrg PanelOnly
                                                // field; values written here replace those from
                                                // input codes 30 to 37.
                                                switch (BB.A_tipo_OUT)
                                                {
                                                    case 30:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByExt = Convert.ToUInt16(startFrom);
                                                        break;
                                                    case 31:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByPreExt = Convert.ToUInt16(startFrom);
                                                        break;
                                                    case 32:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByAutoExt = Convert.ToUInt16(startFrom);
                                                        break;
                                                    case 33:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByManualExt = Convert.ToUInt16(startFrom);
                                                        break;
                                                    case 34:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByManualStop = Convert.ToUInt16(startFrom);
                                                        break;
                                                    case 35:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByExternalStop = Convert.ToUInt16(startFrom);
                                                        break;
                                                    case 36:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupByFault = Convert.ToUInt16(startFrom);
                                                        break;
                                                    case 37:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[BB.Modulo_OUT].PanelOnly.GroupToExt = Convert.ToUInt16(startFrom);
                                                        break;
                                                    default:
                                                        break;
                                                }

                                                // Marked done even when the code matches no case.
                                                DoneGroupOUT.Add(BB);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                catch (System.Exception) { throw; }
            }
    }
}
