/*
 * Rebuilds one node's group chain table from its per-group lists of input and output points, then
 * writes into each point the slot it must use. A first pass over rows 0 to 999 of MyGrupList
 * collects, separately for inputs and outputs, every distinct set of rows in which some point
 * appears. The table is then cleared and given two fixed 240-slot blocks. After that, one pass per
 * side walks those sets in order, lays down a linked chain for each set from a single slot
 * counter, and gives each matching point either the chain head, a fixed slot or 0. Two
 * handled-point lists, one per side, make sure each point is written once, and the input pass must
 * run first because both passes draw from the same counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// Rebuilds GrupList for the node at LanCluster[_A[0]].Nodo[_A[1]] from MyGrupList. Rows 0
        /// to 999 of MyGrupList list the input points (GroupIN) and output points (GroupOUT) placed
        /// in each group. The call then writes back into every point the GrupList slot it must use.
        /// Layout afterwards: slots 0 to 239 hold group g with no successor. Slots 240 to 479 hold
        /// group slot - 240 with NextGroup 0. Slots from 480 upward hold chains, one per distinct
        /// set of groups shared by some point, with the input chains first and the output chains
        /// straight after them. A point found in group 0 and in no other group gets the value 0 and
        /// no chain. Any exception is passed on to the caller, and the tables stay exactly as
        /// far as they had been written.
        /// </summary>
        public static void CreaGrupList_COMPACT(ref Tag_RAM_Globale _Ram_Globale, int[] _A)
        {
            // The whole rebuild sits in one try block whose catch only rethrows. An index error, a
            // failed conversion or an exception from a called helper therefore stops the method
            // with GrupList and the point fields rewritten only up to that moment. Only the row-0
            // scan of the input group-0 case has its own catch, which swallows errors.
            try
            {
                // Lista di liste di indici. Ogni lista interna contiene i numeri di riga in cui si è verificato uno o più equals.
                List<List<int>> Gruppi_Equals = new List<List<int>>();
                // Holds each distinct set of rows shared by some output point. It is built exactly
                // like Gruppi_Equals but never compared with it, so an output set equal to an
                // input set is still stored and given its own chain. Its order decides where each
                // output chain lands after the input chains.
                List<List<int>> Gruppi_Equals_OUT = new List<List<int>>();

                // Lista per memorizzare i numeri di riga dove ci sono gli equals
                List<int> equalRowsGruppo = new List<int>();
                // Scratch row list for the output side. It is replaced with a fresh list for every
                // output point, for the same storage reason as the input list.
                List<int> equalRowsGruppoOUT = new List<int>();

                // Only read after the chain loop has set it to the current slot.
                ushort _TempOld = ushort.MaxValue;
                ushort _Count = 1;


                // First free slot for chains, right after the two fixed blocks of 240 slots each
                // (0 to 239 and 240 to 479). It only grows: by one for every group of every set
                // written, and across both the input and output passes.
                int _RiferimentoGruppi_Presenti = 480;
                // Confronta tutti gli elementi usando nested loops

                for (int i = 0; i < 1000; i++)
                {
                    // Uso il primo _A perchè li ho solo 6 righe nella matrice mentre _A[x] x va da 2 a 3 per gruppi master
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0)
                    {
                        // For every input point of row i, collects each row that also lists an
                        // equal point. The result is the set of groups that point belongs to, and
                        // it contains row i itself whenever Equals holds for a point against
                        // itself.
                        foreach (var gin in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN)
                        {
                            // A new list for each point is required because the list is stored by
                            // reference in Gruppi_Equals when it is new. Refilling one shared list
                            // would change the sets already stored.
                            equalRowsGruppo = new List<int>();
                            // Only rows 0 to 999 are searched, so a point in a group beyond 999 is
                            // linked only to its rows within that range.
                            for (int j = 0; j < 1000; j++)
                            {
                                // Rows with no inputs are skipped before the inner foreach. Each
                                // input point is compared against every input of every row, so the
                                // first pass grows with the square of the number of input entries
                                // across the 1000 rows.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                {
                                    // Every entry of row j is compared, whatever its kind code, so
                                    // only Equals decides whether two entries count as one point.
                                    foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                    {
                                        // The match rests wholly on the Equals of the point type.
                                        // Example: a point listed in row 3 and again in row 7
                                        // gives the list [3, 7]. A point listed in row 3 alone
                                        // gives [3].
                                        if (gin.Equals(ing))
                                        {
                                            // A row that lists the same point twice adds its
                                            // number twice. The set then differs in length from
                                            // one without the duplicate, so the two are kept
                                            // apart.
                                            equalRowsGruppo.Add(j);
                                        }
                                    }
                                }
                            }
                            // Sorted so the chain built later runs from the lowest group upward.
                            // Sorting also makes the first row of each set the place where every
                            // matching point is first met.
                            equalRowsGruppo.Sort();
                            // Verifica se l'array equalRows è già presente in Gruppi_Equals
                            bool equalRowsExist = false;
                            // Linear scan over every distinct set stored so far. It runs once for
                            // every point visited, so the cost grows with both the number of
                            // points and the number of distinct sets.
                            foreach (var existingRows in Gruppi_Equals)
                            {
                                // Two sets count as the same when they have equal length and every
                                // row of the stored one appears in the new one. Order is not part
                                // of the test; the sort above only fixes the order of the chain
                                // built later.
                                bool CheckLista = existingRows.All(equalRowsGruppo.Contains) && existingRows.Count == equalRowsGruppo.Count;
                                // Example: stored [3, 7] against new [7, 3] matches. Stored [3, 7]
                                // against new [3, 7, 7] does not, because the lengths differ even
                                // though every stored row is present.
                                if (CheckLista)
                                {
                                    // L'array equalRows è già presente in Gruppi_Equals, quindi non lo aggiungiamo
                                    equalRowsExist = true;
                                    // Stops at the first stored set that matches. The stored sets
                                    // are distinct from one another, so at most one of them can
                                    // match anyway.
                                    break;
                                }
                            }

                            // Each distinct set of groups is kept once, in the order it is first
                            // met while scanning rows upward. That order fixes where each chain
                            // lands from slot 480 on. Example: point A in groups 3 and 7 and point
                            // B in group 5 give [3, 7] from row 3, then [5] from row 5. At row 7,
                            // A's set is already stored.
                            if (!equalRowsExist)
                            {
                                // Se ci sono equals, aggiungi la lista di riga a Gruppi_Equals
                                Gruppi_Equals.Add(equalRowsGruppo);
                            }
                        }
                    }
                    // Outputs are grouped into Gruppi_Equals_OUT on their own, with no reference
                    // to the inputs. An input and an output in the same groups therefore get
                    // separate chains.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
                    {
                        // Walks every output point of row i. A point listed in several groups is
                        // visited once per row and yields the same set each time; only the first
                        // visit stores it.
                        foreach (var gout in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT)
                        {
                            // A new list per point, for the same reason as on the input side: new
                            // sets are stored by reference.
                            equalRowsGruppoOUT = new List<int>();
                            // The search covers the same 1000 rows as the outer loop, so every
                            // output set lists only rows in that range.
                            for (int j = 0; j < 1000; j++)
                            {
                                // Rows with no outputs add nothing and are skipped.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                {
                                    // Compares against every output of row j, whatever its kind
                                    // code.
                                    foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                    {
                                        // The match depends on the Equals of T_GroupList_OUT.
                                        // Inputs and outputs sit in separate lists, so they are
                                        // never compared with each other.
                                        if (gout.Equals(ing))
                                        {
                                            // A row that lists the same output twice adds its
                                            // number twice. The resulting set then differs in
                                            // length from one without the repeat and is stored on
                                            // its own.
                                            equalRowsGruppoOUT.Add(j);
                                        }
                                    }
                                }
                            }
                            // Ascending order puts the lowest row first. That is the row where the
                            // later pass first meets the output and gives it its value.
                            equalRowsGruppoOUT.Sort();
                            // Verifica se l'array equalRows è già presente in Gruppi_Equals
                            bool equalRowsExist = false;
                            // Linear scan over the output sets stored so far.
                            foreach (var existingRows in Gruppi_Equals_OUT)
                            {
                                // Same set test as for inputs: equal length and every stored row
                                // present, in any order.
                                bool CheckLista = existingRows.All(equalRowsGruppoOUT.Contains) && existingRows.Count == equalRowsGruppoOUT.Count;
                                // Example: stored [2, 9] and new [9, 2] match. Stored [2] and new
                                // [2, 9] do not, because their lengths differ.
                                if (CheckLista)
                                {
                                    // L'array equalRows è già presente in Gruppi_Equals, quindi non lo aggiungiamo
                                    equalRowsExist = true;
                                    // Leaves the scan as soon as a match is found.
                                    break;
                                }
                            }

                            // An output set seen for the first time is kept in first-met order.
                            // Together with the shared counter, that order fixes the slot of each
                            // output chain.
                            if (!equalRowsExist)
                            {
                                // Se ci sono equals, aggiungi la lista di riga a Gruppi_Equals
                                Gruppi_Equals_OUT.Add(equalRowsGruppoOUT);
                            }
                        }
                    }
                }

                // Clears slots 1 to 9999 so that chains from an earlier run do not survive. Slot 0
                // is skipped here because the next loop sets it.
                for (int i = 1; i < 10000; i++)
                {
                    // GroupId 0 on a cleared slot. The loop reaches index 9999, so GrupList must
                    // hold at least 10000 entries. A shorter array raises
                    // IndexOutOfRangeException, which the outer catch passes on.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].GroupId = 0;
                    // ushort.MaxValue is the same end mark the chains use, so a cleared slot reads
                    // as group 0 with nothing after it until a chain or a fixed block overwrites
                    // it.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].NextGroup = ushort.MaxValue;
                }
                // Slots 0 to 239 map group g to itself and end the chain with ushort.MaxValue.
                // Output points for which PresenteSoloGruppoOUT holds point here directly through
                // _Temp. Value 0 written into a point refers to slot 0 of this block.
                for (ushort i = 0; i < 240; i++)
                {
                    // Slot number and group number are equal in this block, so a point given the
                    // value g here refers to group g.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].GroupId = i;
                    // Every fixed slot first gets the end mark. The slot-2 case below then
                    // overrides NextGroup for that one slot only.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].NextGroup = ushort.MaxValue;
                    // Slot 2 is the only fixed slot that does not end its chain: a reference to
                    // slot 2 goes on to slot 3. Moving this after the loop changes nothing, but
                    // dropping it leaves slot 2 as a plain end slot.
                    if (i == 2)
                    {
                        // GroupId gets the same value again; only NextGroup changes for this slot.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].GroupId = i;
                        // At the end of the loop, slot 3 holds group 3 with no successor. A
                        // reference to slot 2 therefore reads groups 2 and 3 and then stops.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].NextGroup = 3;//Per i gruppi system event, il gruppo 3 è settato a 0
                    }
                }
                // Slots 240 to 479 map slot 240 + g back to group g (GroupId takes i, not i +
                // 240). They end with NextGroup 0 instead of ushort.MaxValue. Input points for
                // which PresenteSoloGruppoIN holds are pointed here through _Temp + 240. The fixed
                // slot 240 + row exists only for rows 0 to 239.
                for (ushort i = 0; i < 240; i++)
                {
                    // Example: i = 5 writes slot 245 with GroupId 5, so _Temp + 240 for row 5
                    // lands on a slot that names group 5.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i + 240].GroupId = i;
                    // Chain writing starts at 480 and only moves upward, so nothing later in this
                    // method overwrites slots 0 to 479. What this loop writes is final for the
                    // whole block.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i + 240].NextGroup = 0;
                }





                // Restores _TempOld to its start value before the input pass. Each chain step
                // assigns it before any point reads it.
                _TempOld = ushort.MaxValue;
                _Count = 1;
                // Chain writing starts at 480 again, after the fixed blocks have been laid out.
                _RiferimentoGruppi_Presenti = 480;








                // Input points already given a value. Each point is written once: at the first row
                // of its set, or in row 0 for the group-0 case. This list stops later rows of the
                // same chain, and any later set, from writing the point again.
                List<AnchiseGeneral.T_GroupList_IN> _GroupComposteInAssegnatiGenerale = new List<T_GroupList_IN>();
                // One chain per distinct input set, in the order the first pass found them.
                for (int q = 0; q < Gruppi_Equals.Count; q++)
                {
                    // A point in group 0 and in no other group gets the value 0 and uses no chain
                    // slot. A set that has 0 together with other groups, such as [0, 4], takes the
                    // chain path like any other set, and its chain starts with GroupId 0.
                    if (Gruppi_Equals[q].Count == 1 && Gruppi_Equals[q][0] == 0)
                    {
                        // This branch is taken only for the set [0], so _Temp is always 0 here and
                        // the scan below covers row 0 alone.
                        ushort _Temp = Convert.ToUInt16(Gruppi_Equals[q][0]);
                        // An exception inside this block ends the scan of row 0 only; the loop
                        // then goes on with the next set.
                        try
                        {
                            // Row 0 can hold points of several sets that include group 0. So each
                            // point's own set is rebuilt here, and only points found in group 0
                            // alone are written.
                            foreach (AnchiseGeneral.T_GroupList_IN rgin in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[_Temp].GroupIN)
                            {

                                // Code 1 is a loop device, addressed by module, loop and index.
                                // The kind tests in this loop are separate ifs, not else-ifs. Each
                                // entry has one code, so at most one branch runs for it. An entry
                                // whose code matches none of them is neither written nor marked.
                                if (rgin.A_tipo_IN == 1)
                                {//Device

                                    // Set when the point is already in the handled list.
                                    bool _Trovato = false;
                                    // Linear search over every input handled so far. The list is
                                    // shared by the group-0 path and every chain, so a point
                                    // handled by any earlier set is found here.
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        // Equals decides whether two entries are the same point,
                                        // here and in every search below. Entries that compare
                                        // equal are treated as one point, so only the first one is
                                        // written.
                                        if (rgin.Equals(_gin))
                                        {
                                            // Found: the point already holds its value and is
                                            // skipped.
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    // Only an unhandled point goes on to be tested against the
                                    // current set.
                                    if (!_Trovato)
                                    {
                                        // Collects every row whose inputs hold an entry equal to
                                        // this device.
                                        List<int> equalRows = new List<int>();
                                        // The first pass kept only the distinct sets, not which
                                        // point produced which set. So the set of this point is
                                        // searched again across all 1000 rows before it can be
                                        // matched to set q.
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            // Empty rows are skipped, as in the first pass.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    // For devices the call is rgin.Equals(ing); the
                                                    // other kinds below call ing.Equals(rgin). Both
                                                    // depend on Equals giving the same answer either way
                                                    // round.
                                                    if (rgin.Equals(ing))
                                                    {
                                                        // j runs upward, so the list comes out in ascending
                                                        // order. A point listed twice in one row adds that
                                                        // row twice.
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // This test ignores order, so equalRows does not need
                                        // sorting here. It matches when its length equals that of
                                        // the set and all its rows are in the set. Points whose
                                        // set differs are left for the set they belong to.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        // A point of another set that also sits in row 0, such as
                                        // one in groups 0 and 4, fails this test. It stays
                                        // unmarked and is left for the chain path of its own set.
                                        if (CheckLista)
                                        {
                                            // 0 is slot 0, which the setup above leaves as group 0
                                            // with no successor.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[rgin.Modulo_IN].LoopPrg[rgin.Loop_IN].Device[rgin.indice_IN].CommonLinePrg.InputGroups = 0;
                                            // Recording the point here stops any later set, and
                                            // any later row, from writing it again.
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Code 2 is a NAC line. The same handled check, row search and set
                                // test as for devices decide whether it is written.
                                if (rgin.A_tipo_IN == 2)
                                {//NAC
                                    // Reset for each NAC point.
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows found for this NAC point across all 1000 rows.
                                        List<int> equalRows = new List<int>();
                                        // Full search of all 1000 rows, repeated for each
                                        // unhandled point of row 0.
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    // The row entry is the receiver of Equals here, the
                                                    // reverse of the device branch.
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Passes only when the list is exactly [0], that is, when
                                        // the NAC point sits in group 0 and nowhere else in rows 0
                                        // to 999.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // NAC lines are addressed by module and line only;
                                            // Loop_IN is not read for them.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[rgin.Modulo_IN].NacPrg[rgin.indice_IN].CommonLinePrg.InputGroups = 0;
                                            // Marked only when the set test passes. A point that
                                            // fails stays open for its own set.
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Code 3 is a relay line in RelayModule.
                                if (rgin.A_tipo_IN == 3)
                                {//RELE
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Row search for the relay point, the same as for the
                                        // other kinds.
                                        List<int> equalRows = new List<int>();
                                        // Every row is visited, whether or not it belongs to set
                                        // q.
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // The relay passes only when group 0 is its only group.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Relay lines keep InputGroups directly on the RelePrg
                                            // entry, not under CommonLinePrg.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rgin.Modulo_IN].RelePrg[rgin.indice_IN].InputGroups = 0;
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Code 4 is an input line of an IOModule16 module.
                                if (rgin.A_tipo_IN == 4)
                                {//MODULO INPUT
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this input-module line.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Same test against [0]: one row, and that row is 0.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Input module lines are addressed by module and line
                                            // in IOModule16.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[rgin.Modulo_IN].LinePrg[rgin.indice_IN].InputGroups = 0;
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Code 5 is a PSU line.
                                if (rgin.A_tipo_IN == 5)
                                {//PSU
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this PSU line.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // The PSU line is written only when its set is exactly
                                        // [0].
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // PSU lines sit in PSUModule[...].NacPrg and have the
                                            // same CommonLinePrg shape as NAC lines.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[rgin.Modulo_IN].NacPrg[rgin.indice_IN].CommonLinePrg.InputGroups = 0;
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Codes 20 to 27 pick one of eight PanelOnly extinguishing fields.
                                // On PRAESIDIA, Modulo_IN selects the Extinguish entry. The
                                // COMPACT layout has a single ExtinguishCompact, so there
                                // Modulo_IN is not read.
                                if (rgin.A_tipo_IN == 20 || rgin.A_tipo_IN == 21 || rgin.A_tipo_IN == 22 || rgin.A_tipo_IN == 23 ||
                                rgin.A_tipo_IN == 24 || rgin.A_tipo_IN == 25 || rgin.A_tipo_IN == 26 || rgin.A_tipo_IN == 27)
                                {
                                    // Handled check shared by the eight extinguishing codes. Which
                                    // field is written is picked later by a switch on the code.
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this extinguishing entry.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // The entry passes only when group 0 is its only group.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // The field written depends on the node model.
                                            // PRAESIDIA has one Extinguish per module. A node with
                                            // the COMPACT bit in Panel.Model has a single
                                            // ExtinguishCompact. Any other node gets no write, but
                                            // the point is still marked as handled.
                                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO)
                                            {
                                                // MODELLO is compared by exact string match, so only
                                                // the value "PRAESIDIA" takes this case.
                                                case "PRAESIDIA":
                                                    // Inner switch on the code. The outer test admits
                                                    // only codes 20 to 27, and each of them hits exactly
                                                    // one case.
                                                    switch (rgin.A_tipo_IN)
                                                    {
                                                        case 20:
                                                            // Value 0 goes into the Extinguish entry chosen by
                                                            // Modulo_IN, so points with different modules write
                                                            // different entries.
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByExt = 0;
                                                            break;
                                                        case 21:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByPreExt = 0;
                                                            break;
                                                        case 22:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByAutoExt = 0;
                                                            break;
                                                        case 23:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByManualExt = 0;
                                                            break;
                                                        case 24:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByManualStop = 0;
                                                            break;
                                                        case 25:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByExternalStop = 0;
                                                            break;
                                                        case 26:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByFault = 0;
                                                            break;
                                                        case 27:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupToExt = 0;
                                                            break;
                                                    }
                                                    // Ends the PRAESIDIA case, so the COMPACT bit test
                                                    // below is not run for it.
                                                    break;
                                                // Every other MODELLO value lands here. The
                                                // Panel.Model bit test then decides whether anything
                                                // is written at all.
                                                default:
                                                    // IsBitSet is given Panel.Model and the COMPACT
                                                    // member of PanelManager.ProductModels cast to byte.
                                                    // Its answer alone chooses between a write and no
                                                    // write.
                                                    if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, (byte)PanelManager.ProductModels.COMPACT))
                                                    {
                                                        // Same code-to-field mapping as the PRAESIDIA
                                                        // switch, on the single ExtinguishCompact entry.
                                                        switch (rgin.A_tipo_IN)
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
                                                        }
                                                    }
                                                    // A node that fails the bit test reaches this break
                                                    // without any write.
                                                    break;
                                            }
                                            // Marked even when no field was written, so no later
                                            // set takes the point up again.
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Code 7 is an equation, with one InputGroups field per equation.
                                if (rgin.A_tipo_IN == 7)
                                {//Equation
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this equation.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // The equation passes only when its set is exactly [0].
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Equations are indexed by indice_IN alone.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[rgin.indice_IN].InputGroups = 0;
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Code 100 is the panel's evacuate mode input.
                                if (rgin.A_tipo_IN == 100)
                                {//Evacuare
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this evacuate mode entry.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Written only when group 0 is its only group.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // There is one evacuate mode per panel, so nothing
                                            // from the point is used as an index.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups = 0;
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Codes 110 to 113 share one branch. Each maps to one field of the
                                // first Smart485InGroups entry.
                                if (rgin.A_tipo_IN == 110 || rgin.A_tipo_IN == 111 || rgin.A_tipo_IN == 112 || rgin.A_tipo_IN == 113)
                                {//Smart485 inputs
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this Smart485 input.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // The Smart485 input passes only when its set is exactly
                                        // [0].
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Smart485 inputs are written only on nodes other than
                                            // PRAESIDIA, and always into Smart485InGroups[0]. On
                                            // PRAESIDIA they are only marked as handled.
                                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO)
                                            {
                                                // On PRAESIDIA the case exits with no write; the
                                                // point is still marked after the switch.
                                                case "PRAESIDIA":
                                                    break;
                                                default:
                                                    // Only the four codes admitted above reach this
                                                    // switch, each to one field.
                                                    switch (rgin.A_tipo_IN)
                                                    {
                                                        case 110:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups = 0;
                                                            break;
                                                        case 111:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups = 0;
                                                            break;
                                                        case 112:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups = 0;
                                                            break;
                                                        case 113:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups = 0;
                                                            break;
                                                    }
                                                    break;
                                            }
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Code 60 is a terminal.
                                if (rgin.A_tipo_IN == 60)
                                {//Terminal
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this terminal.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // The terminal passes only when its set is exactly [0].
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Terminals are indexed by indice_IN alone.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[rgin.indice_IN].CommonLinePrg.InputGroups = 0;
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Code 6 is a BESS line.
                                if (rgin.A_tipo_IN == 6)
                                {//BESS
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this BESS line.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Written only when group 0 is its only group.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // BESS lines are addressed by module and line in
                                            // BessPrg.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].LinePrg[rgin.indice_IN].InputGroups = 0;
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Codes 30 to 37 pick the same eight PanelOnly fields as 20 to 27,
                                // but on the BessPrg entry chosen by Modulo_IN, with no model
                                // check.
                                if (rgin.A_tipo_IN == 30 || rgin.A_tipo_IN == 31 || rgin.A_tipo_IN == 32 || rgin.A_tipo_IN == 33 || rgin.A_tipo_IN == 34 || rgin.A_tipo_IN == 35 || rgin.A_tipo_IN == 36 || rgin.A_tipo_IN == 37)
                                {//BESS Panel
                                    // Branch for input codes 30 to 37, the BESS panel fields.
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this BESS panel entry.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // The entry passes only when its set is exactly [0].
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Each code maps to one field; any value in the range
                                            // reaches exactly one case.
                                            switch (rgin.A_tipo_IN)
                                            {
                                                // Code 30 writes GroupByExt; codes 31 to 37 follow
                                                // the same order of fields as codes 21 to 27.
                                                case 30:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByExt = 0;
                                                    break;
                                                case 31:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByPreExt = 0;
                                                    break;
                                                case 32:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByAutoExt = 0;
                                                    break;
                                                case 33:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByManualExt = 0;
                                                    break;
                                                case 34:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByManualStop = 0;
                                                    break;
                                                case 35:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByExternalStop = 0;
                                                    break;
                                                case 36:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByFault = 0;
                                                    break;
                                                case 37:
                                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupToExt = 0;
                                                    break;
                                            }
                                            // Marked after the switch. By then exactly one of the
                                            // eight fields has been written.
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    else
                    {
                        // Writes the chain for set q into consecutive slots, one slot per group,
                        // in ascending group order. Example with the counter at 480 and the set
                        // [3, 7, 12]: slot 480 = {GroupId 3, NextGroup 481}, slot 481 = {7, 482},
                        // slot 482 = {12, ushort.MaxValue}. The next set then starts at 483.
                        for (int k = 0; k < Gruppi_Equals[q].Count; k++)
                        {
                            // GroupId is the row number of the k-th group. Convert.ToUInt16 would
                            // throw OverflowException only above 65535, which rows 0 to 999 never
                            // reach.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[_RiferimentoGruppi_Presenti].GroupId = Convert.ToUInt16(Gruppi_Equals[q][k]);
                            // The last slot ends the chain with ushort.MaxValue, the same end mark
                            // as the fixed slots 0 to 239.
                            if (k == Gruppi_Equals[q].Count - 1)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[_RiferimentoGruppi_Presenti].NextGroup = ushort.MaxValue;
                            else
                            {
                                // NextGroup points at the very next slot, so each chain is stored
                                // contiguously. That successor slot is filled on the next pass of
                                // k. Convert.ToUInt16 throws OverflowException if the counter
                                // passes 65535, and GrupList indexing fails earlier if the counter
                                // passes the end of the table.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[_RiferimentoGruppi_Presenti].NextGroup = Convert.ToUInt16(_RiferimentoGruppi_Presenti + 1);
                            }
                            // _TempOld is the slot of the group being written, not a fixed head.
                            // Every point that matches set q appears in every group of the set,
                            // and the set is sorted. So such a point is first reached at k = 0,
                            // while _TempOld is still the head slot of the chain. For k > 0 the
                            // same points are already in the handled list and are skipped, which
                            // is why no point ever receives a middle slot.
                            _TempOld = Convert.ToUInt16(_RiferimentoGruppi_Presenti);
                            // Row number of the current group. It is used for the single-group
                            // values: _Temp + 240 for inputs and _Temp for outputs.
                            ushort _Temp = Convert.ToUInt16(Gruppi_Equals[q][k]);
                            // Advanced for every group written, including a set of one group. So a
                            // single-group set still takes one chain slot, even when its point
                            // ends up on a fixed slot.
                            _RiferimentoGruppi_Presenti++;
                            // Only the points of this row are visited. A point of set q that also
                            // sits in later rows of the set is already marked at its first row.
                            foreach (AnchiseGeneral.T_GroupList_IN rgin in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[_Temp].GroupIN)
                            {

                                // Code 1 on the chain path: a loop device. Only the device's own
                                // row search decides whether it belongs to set q, not the row
                                // being visited.
                                if (rgin.A_tipo_IN == 1)
                                {//Device
                                    // Reset for each device met in this row.
                                    bool _Trovato = false;
                                    // Searches the handled list, which already holds every point
                                    // given a value by an earlier set or an earlier row of this
                                    // chain.
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    // Only unhandled devices are tested against set q.
                                    if (!_Trovato)
                                    {
                                        // Rebuilds this device's set of rows. j runs upward, so
                                        // the list comes out in ascending order.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    // The device compares itself against each row entry,
                                                    // as in the group-0 path.
                                                    if (rgin.Equals(ing))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Example: a device in rows 3 and 7 gives [3, 7]. That
                                        // matches set [3, 7] and fails sets [3] and [3, 7, 9].
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // When PresenteSoloGruppoIN holds, the point uses the
                                            // fixed slot _Temp + 240 instead of the chain head.
                                            // Example: row 5 gives 245, which the setup above
                                            // leaves as group 5 with NextGroup 0. The chain slot
                                            // has already been written and the counter advanced,
                                            // whichever branch is taken.
                                            if (!PresenteSoloGruppoIN(_Ram_Globale, _A, rgin))
                                            {
                                                // _TempOld holds the head slot here, for example 480
                                                // for the very first chain written.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[rgin.Modulo_IN].LoopPrg[rgin.Loop_IN].Device[rgin.indice_IN].CommonLinePrg.InputGroups = _TempOld;
                                                // Marked after the write, so later rows of the same
                                                // chain skip the device.
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                            else
                                            {
                                                // Row numbers stop at 999, so _Temp + 240 is at most
                                                // 1239. Convert.ToUInt16 would throw
                                                // OverflowException only past 65535.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[rgin.Modulo_IN].LoopPrg[rgin.Loop_IN].Device[rgin.indice_IN].CommonLinePrg.InputGroups = Convert.ToUInt16(_Temp + 240);
                                                // Both branches end with the device in the handled
                                                // list.
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                        }
                                    }
                                }
                                // Code 2 on the chain path: a NAC line, with the same choice
                                // between chain head and _Temp + 240.
                                if (rgin.A_tipo_IN == 2)
                                {//NAC
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this NAC line.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // The NAC line joins set q only when its rows are exactly
                                        // the set's rows.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Same choice as for devices: chain head, or _Temp +
                                            // 240 when PresenteSoloGruppoIN holds.
                                            if (!PresenteSoloGruppoIN(_Ram_Globale, _A, rgin))
                                            {
                                                // Chain head when PresenteSoloGruppoIN returns
                                                // false.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[rgin.Modulo_IN].NacPrg[rgin.indice_IN].CommonLinePrg.InputGroups = _TempOld;
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                            else
                                            {
                                                // Fixed input slot for the row. Example: row 12
                                                // gives slot 252.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[rgin.Modulo_IN].NacPrg[rgin.indice_IN].CommonLinePrg.InputGroups = Convert.ToUInt16(_Temp + 240);
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                        }
                                    }
                                }
                                // Code 3 on the chain path: a relay line.
                                if (rgin.A_tipo_IN == 3)
                                {//Rele
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this relay line.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match, with order ignored.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // PresenteSoloGruppoIN receives the whole RAM image
                                            // and the node indexes along with the point, and its
                                            // answer alone picks the branch.
                                            if (!PresenteSoloGruppoIN(_Ram_Globale, _A, rgin))
                                            {
                                                // RelePrg entries hold InputGroups directly, with no
                                                // CommonLinePrg level.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rgin.Modulo_IN].RelePrg[rgin.indice_IN].InputGroups = _TempOld;
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                            else
                                            {
                                                // Fixed input slot for a relay line, the row number
                                                // plus 240.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rgin.Modulo_IN].RelePrg[rgin.indice_IN].InputGroups = Convert.ToUInt16(_Temp + 240);
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                        }
                                    }
                                }
                                // Code 4 on the chain path: an input-module line.
                                if (rgin.A_tipo_IN == 4)
                                {//Modulo Input
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this input-module line.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the input-module line.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Same chain-head or _Temp + 240 choice, applied to
                                            // the IOModule16 line.
                                            if (!PresenteSoloGruppoIN(_Ram_Globale, _A, rgin))
                                            {
                                                // Chain head into the IOModule16 line selected by
                                                // Modulo_IN and indice_IN.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[rgin.Modulo_IN].LinePrg[rgin.indice_IN].InputGroups = _TempOld;
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                            else
                                            {
                                                // Row plus 240, the fixed input slot preset to that
                                                // group.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[rgin.Modulo_IN].LinePrg[rgin.indice_IN].InputGroups = Convert.ToUInt16(_Temp + 240);
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                        }
                                    }
                                }
                                // Code 5 on the chain path: a PSU line.
                                if (rgin.A_tipo_IN == 5)
                                {//PSU
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this PSU line.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the PSU line.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Same chain-head or row-plus-240 choice as for
                                            // devices.
                                            if (!PresenteSoloGruppoIN(_Ram_Globale, _A, rgin))
                                            {
                                                // Chain head into the PSU line's CommonLinePrg.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[rgin.Modulo_IN].NacPrg[rgin.indice_IN].CommonLinePrg.InputGroups = _TempOld;
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                            else
                                            {
                                                // Row plus 240 for a PSU line.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[rgin.Modulo_IN].NacPrg[rgin.indice_IN].CommonLinePrg.InputGroups = Convert.ToUInt16(_Temp + 240);
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                        }
                                    }
                                }
                                // Codes 20 to 27 on the chain path. Unlike most kinds, the value
                                // chosen depends on the node model as well as on
                                // PresenteSoloGruppoIN.
                                if (rgin.A_tipo_IN == 20 || rgin.A_tipo_IN == 21 || rgin.A_tipo_IN == 22 || rgin.A_tipo_IN == 23 ||
                                rgin.A_tipo_IN == 24 || rgin.A_tipo_IN == 25 || rgin.A_tipo_IN == 26 || rgin.A_tipo_IN == 27)
                                {
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this extinguishing entry.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the extinguishing entry.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // On PRAESIDIA the extinguishing fields always take
                                            // the chain head, with no PresenteSoloGruppoIN check.
                                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO)
                                            {
                                                // PRAESIDIA writes _TempOld into the Extinguish
                                                // entry chosen by Modulo_IN, so entries on different
                                                // modules are set on their own.
                                                case "PRAESIDIA":
                                                    // Picks one of the eight PanelOnly fields by code.
                                                    switch (rgin.A_tipo_IN)
                                                    {
                                                        case 20:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByExt = _TempOld;
                                                            break;
                                                        case 21:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByPreExt = _TempOld;
                                                            break;
                                                        case 22:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByAutoExt = _TempOld;
                                                            break;
                                                        case 23:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByManualExt = _TempOld;
                                                            break;
                                                        case 24:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByManualStop = _TempOld;
                                                            break;
                                                        case 25:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByExternalStop = _TempOld;
                                                            break;
                                                        case 26:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupByFault = _TempOld;
                                                            break;
                                                        case 27:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgin.Modulo_IN].PanelOnly.GroupToExt = _TempOld;
                                                            break;
                                                    }
                                                    // Ends the PRAESIDIA case.
                                                    break;
                                                // Every other MODELLO value goes on to the COMPACT
                                                // bit test.
                                                default:
                                                    // Without the COMPACT bit, neither branch below runs
                                                    // and the node keeps its old extinguishing values.
                                                    if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, (byte)PanelManager.ProductModels.COMPACT))
                                                    {
                                                        // Only the COMPACT layout asks PresenteSoloGruppoIN.
                                                        // A node that is neither PRAESIDIA nor COMPACT gets
                                                        // no write, but the point is still marked below.
                                                        if (!PresenteSoloGruppoIN(_Ram_Globale, _A, rgin))
                                                        {
                                                        // Chain head into the field chosen by code.
                                                        switch (rgin.A_tipo_IN)
                                                        {
                                                            case 20:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = _TempOld;
                                                                break;
                                                            case 21:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = _TempOld;
                                                                break;
                                                            case 22:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = _TempOld;
                                                                break;
                                                            case 23:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = _TempOld;
                                                                break;
                                                            case 24:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = _TempOld;
                                                                break;
                                                            case 25:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = _TempOld;
                                                                break;
                                                            case 26:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = _TempOld;
                                                                break;
                                                            case 27:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = _TempOld;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Single-group case on COMPACT: the fixed input slot
                                                        // _Temp + 240.
                                                        switch (rgin.A_tipo_IN)
                                                        {
                                                            case 20:
                                                                // Row plus 240: row 20 gives slot 260.
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = Convert.ToUInt16(_Temp + 240);
                                                                break;
                                                            case 21:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = Convert.ToUInt16(_Temp + 240);
                                                                break;
                                                            case 22:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = Convert.ToUInt16(_Temp + 240);
                                                                break;
                                                            case 23:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = Convert.ToUInt16(_Temp + 240);
                                                                break;
                                                            case 24:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = Convert.ToUInt16(_Temp + 240);
                                                                break;
                                                            case 25:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = Convert.ToUInt16(_Temp + 240);
                                                                break;
                                                            case 26:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = Convert.ToUInt16(_Temp + 240);
                                                                break;
                                                            case 27:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = Convert.ToUInt16(_Temp + 240);
                                                                break;
                                                        }
                                                    }
                                                }
                                                    // Closes the default case after either COMPACT
                                                    // branch or no write.
                                                    break;
                                            }
                                            // Marked whatever the model, so the point is not
                                            // matched again by a later row or set.
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Equations always take the chain head, even for a set of one
                                // group. No PresenteSoloGruppoIN check is made for them.
                                if (rgin.A_tipo_IN == 7)
                                {//Equation
                                    // Reset for each equation.
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this equation.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the equation.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // _TempOld here is the head slot, since the point is
                                            // first reached at k = 0.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[rgin.indice_IN].InputGroups = _TempOld;
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Code 100 on the chain path: the panel's evacuate mode input.
                                if (rgin.A_tipo_IN == 100)
                                {//Evacuations
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this evacuate mode entry.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the evacuate mode entry.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // The evacuate mode also always takes the chain head,
                                            // with no single-group fallback.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups = _TempOld;
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Codes 110 to 113 on the chain path.
                                if (rgin.A_tipo_IN == 110 || rgin.A_tipo_IN == 111 || rgin.A_tipo_IN == 112 || rgin.A_tipo_IN == 113)
                                {//Smart485 inputs
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this Smart485 input.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the Smart485 input.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Smart485 inputs are written only outside PRAESIDIA
                                            // and are marked as handled in both cases.
                                            ushort _GruppoSmart485In = PresenteSoloGruppoIN(_Ram_Globale, _A, rgin) ? Convert.ToUInt16(_Temp + 240) : _TempOld;
                                            // Only the MODELLO string decides here; the COMPACT
                                            // bit is not tested for these codes.
                                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO)
                                            {
                                                case "PRAESIDIA":
                                                    break;
                                                default:
                                                    // One field of the first Smart485InGroups entry per
                                                    // code.
                                                    switch (rgin.A_tipo_IN)
                                                    {
                                                        case 110:
                                                            // These fields take the chain head, or the fixed
                                                            // input slot _Temp + 240 when PresenteSoloGruppoIN
                                                            // holds, like the other inputs.
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups = _GruppoSmart485In;
                                                            break;
                                                        case 111:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups = _GruppoSmart485In;
                                                            break;
                                                        case 112:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups = _GruppoSmart485In;
                                                            break;
                                                        case 113:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups = _GruppoSmart485In;
                                                            break;
                                                    }
                                                    break;
                                            }
                                            _GroupComposteInAssegnatiGenerale.Add(rgin);
                                        }
                                    }
                                }
                                // Code 60 on the chain path: a terminal.
                                if (rgin.A_tipo_IN == 60)
                                {//Terminal
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this terminal.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the terminal.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Same chain-head or _Temp + 240 choice for terminals.
                                            if (!PresenteSoloGruppoIN(_Ram_Globale, _A, rgin))
                                            {
                                                // Chain head into the terminal selected by
                                                // indice_IN.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[rgin.indice_IN].CommonLinePrg.InputGroups = _TempOld;
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                            else
                                            {
                                                // Row plus 240 for a terminal.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[rgin.indice_IN].CommonLinePrg.InputGroups = Convert.ToUInt16(_Temp + 240);
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                        }
                                    }
                                }
                                // Code 6 on the chain path: a BESS line.
                                if (rgin.A_tipo_IN == 6)
                                {//BESS
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this BESS line.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the BESS line.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // Same chain-head or _Temp + 240 choice for BESS
                                            // lines.
                                            if (!PresenteSoloGruppoIN(_Ram_Globale, _A, rgin))
                                            {
                                                // Chain head into the BessPrg line chosen by
                                                // Modulo_IN and indice_IN.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].LinePrg[rgin.indice_IN].InputGroups = _TempOld;
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                            else
                                            {
                                                // Row plus 240 for a BESS line.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].LinePrg[rgin.indice_IN].InputGroups = Convert.ToUInt16(_Temp + 240);
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                        }
                                    }
                                }
                                // Codes 30 to 37 on the chain path: BESS panel fields.
                                if (rgin.A_tipo_IN == 30 || rgin.A_tipo_IN == 31 || rgin.A_tipo_IN == 32 || rgin.A_tipo_IN == 33 || rgin.A_tipo_IN == 34 || rgin.A_tipo_IN == 35 || rgin.A_tipo_IN == 36 || rgin.A_tipo_IN == 37)
                                {//BESS Panel
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_IN _gin in _GroupComposteInAssegnatiGenerale)
                                    {
                                        if (rgin.Equals(_gin))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this BESS panel entry.
                                        List<int> equalRows = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupIN)
                                                {
                                                    if (ing.Equals(rgin))
                                                    {
                                                        equalRows.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the BESS panel entry.
                                        bool CheckLista = equalRows.All(Gruppi_Equals[q].Contains) && equalRows.Count == Gruppi_Equals[q].Count;
                                        if (CheckLista)
                                        {
                                            // On BESS panel fields the single-group check applies
                                            // whatever the model, unlike the extinguishing codes
                                            // 20 to 27.
                                            if (!PresenteSoloGruppoIN(_Ram_Globale, _A, rgin))
                                            {
                                                // Picks the PanelOnly field by code; each code
                                                // reaches one case.
                                                switch (rgin.A_tipo_IN)
                                                {
                                                    case 30:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByExt = _TempOld;
                                                        break;
                                                    case 31:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByPreExt = _TempOld;
                                                        break;
                                                    case 32:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByAutoExt = _TempOld;
                                                        break;
                                                    case 33:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByManualExt = _TempOld;
                                                        break;
                                                    case 34:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByManualStop = _TempOld;
                                                        break;
                                                    case 35:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByExternalStop = _TempOld;
                                                        break;
                                                    case 36:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByFault = _TempOld;
                                                        break;
                                                    case 37:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupToExt = _TempOld;
                                                        break;
                                                }
                                                // Marked inside each branch, once the field is
                                                // written.
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                            else
                                            {
                                                // Single-group case: the fixed input slot _Temp +
                                                // 240 for the chosen field.
                                                switch (rgin.A_tipo_IN)
                                                {
                                                    case 30:
                                                        // Example: row 31 gives slot 271.
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByExt = Convert.ToUInt16(_Temp + 240);
                                                        break;
                                                    case 31:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByPreExt = Convert.ToUInt16(_Temp + 240);
                                                        break;
                                                    case 32:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByAutoExt = Convert.ToUInt16(_Temp + 240);
                                                        break;
                                                    case 33:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByManualExt = Convert.ToUInt16(_Temp + 240);
                                                        break;
                                                    case 34:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByManualStop = Convert.ToUInt16(_Temp + 240);
                                                        break;
                                                    case 35:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByExternalStop = Convert.ToUInt16(_Temp + 240);
                                                        break;
                                                    case 36:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupByFault = Convert.ToUInt16(_Temp + 240);
                                                        break;
                                                    case 37:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgin.Modulo_IN].PanelOnly.GroupToExt = Convert.ToUInt16(_Temp + 240);
                                                        break;
                                                }
                                                // Both branches end with the point in the handled
                                                // list.
                                                _GroupComposteInAssegnatiGenerale.Add(rgin);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Output counterpart of _GroupComposteInAssegnatiGenerale. Inputs and outputs are
                // tracked separately, so one Equals match on the input side does not block an
                // output.
                List<AnchiseGeneral.T_GroupList_OUT> _GroupComposteOUTAssegnatiGenerale = new List<T_GroupList_OUT>();

                // The output chains continue from the slot where the input chains stopped, because
                // _RiferimentoGruppi_Presenti is not reset between the two passes. Example: if the
                // input chains filled 480 to 485, the first output chain starts at 486. Reordering
                // the two passes moves every chain slot, and with it every value written into the
                // points.
                for (int q = 0; q < Gruppi_Equals_OUT.Count; q++)
                {
                    // Same group-0 rule as for inputs: an output found in group 0 alone gets 0 and
                    // no chain.
                    if (Gruppi_Equals_OUT[q].Count == 1 && Gruppi_Equals_OUT[q][0] == 0)
                    {
                        // _Temp is 0 here, since this branch handles only the set [0].
                        ushort _Temp = Convert.ToUInt16(Gruppi_Equals_OUT[q][0]);
                        // Unlike the input side, this loop has no inner try. An exception here
                        // reaches the outer catch and stops the whole rebuild, with the later
                        // output sets left unwritten.
                        foreach (AnchiseGeneral.T_GroupList_OUT rgout in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[_Temp].GroupOUT)
                        {

                            #region Uscita Device
                            // Output code 1 is a loop device addressed by Modulo_OUT, Loop_OUT and
                            // indice_OUT. As on the input side, the kind tests are separate ifs,
                            // and an output whose code matches none of them is neither written nor
                            // marked.
                            if (rgout.A_tipo_OUT == 1)
                            {//Device

                                // Reset for each output met in row 0.
                                bool _Trovato = false;
                                // Linear search of the outputs handled so far. Inputs are never in
                                // this list.
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                // Only an unhandled output goes on to be tested.
                                if (!_Trovato)
                                {
                                    // Rows whose outputs hold an entry equal to this device
                                    // output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                // Same receiver order as the input device branch:
                                                // the point compares itself with each row entry.
                                                if (rgout.Equals(ing))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Passes only when the list is exactly [0].
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // 0 refers to slot 0: group 0, no successor.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[rgout.Modulo_OUT].LoopPrg[rgout.Loop_OUT].Device[rgout.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                        // Marking here stops the chain path of a later set from
                                        // writing this output again.
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion

                            #region Uscita Nac
                            // Output code 2: a NAC line.
                            if (rgout.A_tipo_OUT == 2)
                            {//NAC
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this NAC output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Written only when group 0 is its only group.
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // Value 0 into the NAC line's OutputGroup.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[rgout.Modulo_OUT].NacPrg[rgout.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion

                            #region Uscita Rele
                            // Output code 3: a relay line.
                            if (rgout.A_tipo_OUT == 3)
                            {//Rele
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this relay output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Exact match with [0] for the relay output.
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // RelePrg entries hold OutputGroup directly, with no
                                        // CommonLinePrg level.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rgout.Modulo_OUT].RelePrg[rgout.indice_OUT].OutputGroup = 0;
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion

                            #region Uscita IO
                            // Output code 4: a line of an IOModule16 module.
                            if (rgout.A_tipo_OUT == 4)
                            {//Modulo Input/Output
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this module output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Written only when its set is exactly [0].
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // Value 0 into the IOModule16 line selected by Modulo_OUT
                                        // and indice_OUT.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[rgout.Modulo_OUT].LinePrg[rgout.indice_OUT].OutputGroup = 0;
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion
                            #region PSU
                            // Output code 5: a PSU line.
                            if (rgout.A_tipo_OUT == 5)
                            {//PSU
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this PSU output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Exact match with [0] for the PSU output.
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // Value 0 into the PSU line's CommonLinePrg.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[rgout.Modulo_OUT].NacPrg[rgout.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion
                            #region Uscite Estinzione
                            // These are the same PanelOnly fields the input side writes for codes
                            // 20 to 27. The output pass runs second, so its value is the one left
                            // when an input and an output of the same code and module are both
                            // matched.
                            if (rgout.A_tipo_OUT == 20 || rgout.A_tipo_OUT == 21 || rgout.A_tipo_OUT == 22 || rgout.A_tipo_OUT == 23 ||
                            rgout.A_tipo_OUT == 24 || rgout.A_tipo_OUT == 25 || rgout.A_tipo_OUT == 26 || rgout.A_tipo_OUT == 27)
                            {
                                // Handled check shared by the eight extinguishing output codes.
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this extinguishing output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Written only when group 0 is its only group.
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // Same model split as for inputs: per-module Extinguish on
                                        // PRAESIDIA, a single ExtinguishCompact on COMPACT, and no
                                        // write otherwise.
                                        switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO)
                                        {
                                            // Exact string match on "PRAESIDIA", as on the input
                                            // side.
                                            case "PRAESIDIA":
                                                // One PanelOnly field of the Extinguish entry at
                                                // Modulo_OUT per code.
                                                switch (rgout.A_tipo_OUT)
                                                {
                                                    case 20:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByExt = 0;
                                                        break;
                                                    case 21:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByPreExt = 0;
                                                        break;
                                                    case 22:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByAutoExt = 0;
                                                        break;
                                                    case 23:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByManualExt = 0;
                                                        break;
                                                    case 24:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByManualStop = 0;
                                                        break;
                                                    case 25:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByExternalStop = 0;
                                                        break;
                                                    case 26:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByFault = 0;
                                                        break;
                                                    case 27:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupToExt = 0;
                                                        break;
                                                }
                                                break;
                                            default:
                                                // Same COMPACT bit test as on the input side.
                                                // Without the bit, nothing is written.
                                                if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, (byte)PanelManager.ProductModels.COMPACT))
                                                {
                                                    // Same code-to-field mapping on the single
                                                    // ExtinguishCompact entry.
                                                    switch (rgout.A_tipo_OUT)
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
                                                    }
                                                }
                                                // Ends the default case, with or without a write.
                                                break;
                                        }
                                        // Marked whatever the model, so a later set does not match
                                        // the output again.
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion
                            #region Evaq
                            // Output code 50: an evacuation zone.
                            if (rgout.A_tipo_OUT == 50)
                            {//Evaq
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this evacuation output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Exact match with [0] for the evacuation output.
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // Evacuation zone outputs index EvacZonePrg by indice_OUT
                                        // alone.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[rgout.indice_OUT].EvacGroups = 0;
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            // Output code 51: the evacuation end message.
                            if (rgout.A_tipo_OUT == 51)
                            {//Evaq End Msg
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this end-message output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Written only when its set is exactly [0].
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // The end message groups are one field per panel, so no
                                        // index from the output is used.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = 0;
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            } 
                            // Output code 150, written into InimEvacPrg rather than the CCCom
                            // evacuation table.
                            if (rgout.A_tipo_OUT == 150)
                            {//Evac - Talmenex pedalino
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this code-150 output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Exact match with [0] for the code-150 output.
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // This evacuation output indexes
                                        // TalmenexEvacPrg.EvacZonePrg by indice_OUT alone.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[rgout.indice_OUT].EvacGroups = 0;
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion
                            #region Smart485 Outputs
                            // Codes 114 to 119 share one branch. Each maps to one output field of
                            // the first Smart485InGroups entry.
                            if (rgout.A_tipo_OUT == 114 || rgout.A_tipo_OUT == 115 || rgout.A_tipo_OUT == 116 || rgout.A_tipo_OUT == 117 ||
                            rgout.A_tipo_OUT == 118 || rgout.A_tipo_OUT == 119)
                            {
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this Smart485 output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Written only when group 0 is its only group.
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // Smart485 outputs are written only outside PRAESIDIA,
                                        // always into Smart485InGroups[0], and are marked as
                                        // handled in both cases.
                                        switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO)
                                        {
                                            // PRAESIDIA gets no write; the output is still marked
                                            // after the switch.
                                            case "PRAESIDIA":
                                                break;
                                            default:
                                                // Only the six codes admitted above reach this
                                                // switch.
                                                switch (rgout.A_tipo_OUT)
                                                {
                                                    case 114:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups = 0;
                                                        break;
                                                    case 115:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups = 0;
                                                        break;
                                                    case 116:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups = 0;
                                                        break;
                                                    case 117:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups = 0;
                                                        break;
                                                    case 118:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups = 0;
                                                        break;
                                                    case 119:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups = 0;
                                                        break;
                                                }
                                                break;
                                        }
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion
                            #region Uscita Terminal
                            // Output code 61: a terminal.
                            if (rgout.A_tipo_OUT == 61)
                            {//Terminal
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this terminal output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Exact match with [0] for the terminal output.
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // Value 0 into the terminal selected by indice_OUT.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[rgout.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion
                            #region Uscita Relay Aux MB100
                            // Output code 62: the node's single auxiliary relay.
                            if (rgout.A_tipo_OUT == 62)
                            {//Relay
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this relay output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Written only when its set is exactly [0].
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // The auxiliary relay is a single entry on the node, so no
                                        // index from the output is used.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup = 0;
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion
                            #region Uscita SmartLevel
                            // Output code 70: a SmartLevel output.
                            if (rgout.A_tipo_OUT == 70)
                            {//SmartLevel
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this SmartLevel output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Exact match with [0] for the SmartLevel output.
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // Maps the flat output index onto LocalSmartLevel levels
                                        // of three outputs each: 0 to 2 go to level 0, 3 to 5 to
                                        // level 1, 6 to 8 to level 2, and from 9 on to level 3.
                                        // Example: index 7 gives level 2, output 7 % 3 = 1.
                                        int _IndiceVero = rgout.indice_OUT;
                                        // Level index into LocalSmartLevel, worked out from the
                                        // flat index below.
                                        int _Livello = 0;
                                        // Output index within the chosen level.
                                        int _BitDellaListaLivello = 0;
                                        // Index 0 to 2 is already the output number within level
                                        // 0, so no modulo is needed.
                                        if (_IndiceVero < 3)
                                        {
                                            // Index 0 to 2 stays on level 0.
                                            _Livello = 0;
                                            _BitDellaListaLivello = _IndiceVero;
                                        }
                                        else if (_IndiceVero > 2 && _IndiceVero < 6)
                                        {
                                            _Livello = 1;
                                            // Example: index 5 gives 5 % 3 = 2.
                                            _BitDellaListaLivello = _IndiceVero % 3;
                                        }
                                        else if (_IndiceVero > 5 && _IndiceVero < 9)
                                        {
                                            _Livello = 2;
                                            // Example: index 6 gives 6 % 3 = 0.
                                            _BitDellaListaLivello = _IndiceVero % 3;
                                        }
                                        else if (_IndiceVero > 8)
                                        {
                                            // From 9 upward the level stays 3 while the output
                                            // keeps cycling every three: 9 gives output 0, 10
                                            // gives 1, 11 gives 2.
                                            _Livello = 3;
                                            // Example: index 10 gives level 3, output 1.
                                            _BitDellaListaLivello = _IndiceVero % 3;
                                        }
                                        // Value 0 is slot 0, as for the other group-0 outputs.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[_Livello].Outputs[_BitDellaListaLivello].OutputGroup = 0;
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion
                            #region Uscita Bess Line
                            // Output code 6: a BESS line.
                            if (rgout.A_tipo_OUT == 6)
                            {//Bess
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this BESS output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Written only when group 0 is its only group.
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // BESS line outputs are addressed by module and line in
                                        // BessPrg.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].LinePrg[rgout.indice_OUT].OutputGroup = 0;
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion

                            #region Uscite Bess Panel
                            // Codes 30 to 37 write the same BessPrg PanelOnly fields as the input
                            // codes 30 to 37. The output pass runs second, so its value is the one
                            // kept.
                            if (rgout.A_tipo_OUT == 30 || rgout.A_tipo_OUT == 31 || rgout.A_tipo_OUT == 32 || rgout.A_tipo_OUT == 33 ||
                            rgout.A_tipo_OUT == 34 || rgout.A_tipo_OUT == 35 || rgout.A_tipo_OUT == 36 || rgout.A_tipo_OUT == 37)
                            {
                                // Handled check for output codes 30 to 37, the BESS panel fields.
                                bool _Trovato = false;
                                foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                {
                                    if (rgout.Equals(_gout))
                                    {
                                        _Trovato = true;
                                        break;
                                    }
                                }
                                if (!_Trovato)
                                {
                                    // Rows holding this BESS panel output.
                                    List<int> equalRowsOUT = new List<int>();
                                    for (int j = 0; j < 1000; j++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                        {
                                            foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                            {
                                                if (ing.Equals(rgout))
                                                {
                                                    equalRowsOUT.Add(j);
                                                }
                                            }
                                        }
                                    }
                                    // Exact match with [0] for the BESS panel output.
                                    bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                    if (CheckLista)
                                    {
                                        // One PanelOnly field of the BessPrg entry at Modulo_OUT
                                        // per code.
                                        switch (rgout.A_tipo_OUT)
                                        {
                                            case 30:
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByExt = 0;
                                                break;
                                            case 31:
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByPreExt = 0;
                                                break;
                                            case 32:
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByAutoExt = 0;
                                                break;
                                            case 33:
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByManualExt = 0;
                                                break;
                                            case 34:
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByManualStop = 0;
                                                break;
                                            case 35:
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByExternalStop = 0;
                                                break;
                                            case 36:
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByFault = 0;
                                                break;
                                            case 37:
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupToExt = 0;
                                                break;
                                        }
                                        // Marked after the switch, which wrote exactly one field.
                                        _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                    }
                                }
                            }
                            #endregion





                        }
                    }
                    else
                    {
                        // Same chain layout as for inputs, on the shared counter. Example: with
                        // input chains in 480 to 485, the output set [2, 9] fills 486 = {2, 487}
                        // and 487 = {9, ushort.MaxValue}.
                        for (int k = 0; k < Gruppi_Equals_OUT[q].Count; k++)
                        {
                            // GroupId of the k-th output group. The counter carries on from the
                            // last input chain slot.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[_RiferimentoGruppi_Presenti].GroupId = Convert.ToUInt16(Gruppi_Equals_OUT[q][k]);
                            // The last group of the set ends the chain.
                            if (k == Gruppi_Equals_OUT[q].Count - 1)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[_RiferimentoGruppi_Presenti].NextGroup = ushort.MaxValue;
                            else
                            {
                                // Link to the next contiguous slot. The conversion fails only if
                                // the counter passes 65535.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[_RiferimentoGruppi_Presenti].NextGroup = Convert.ToUInt16(_RiferimentoGruppi_Presenti + 1);
                            }
                            // As on the input side, a matching output is first reached at k = 0,
                            // so _TempOld is the head slot when it is written.
                            _TempOld = Convert.ToUInt16(_RiferimentoGruppi_Presenti);
                            // Row number of the current group, written as is when
                            // PresenteSoloGruppoOUT holds.
                            ushort _Temp = Convert.ToUInt16(Gruppi_Equals_OUT[q][k]);
                            // Advanced for every output group written, so each output set takes as
                            // many slots as it has groups.
                            _RiferimentoGruppi_Presenti++;
                            // Only the outputs of the current row are visited. Outputs of other
                            // sets in the same row fail the set test and stay open.
                            foreach (AnchiseGeneral.T_GroupList_OUT rgout in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[_Temp].GroupOUT)
                            {

                                #region Uscita Device
                                // Output code 1 on the chain path: a loop device.
                                if (rgout.A_tipo_OUT == 1)
                                {//Device

                                    // Reset for each output met in this row.
                                    bool _Trovato = false;
                                    // Handled list for outputs, shared by every output set.
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    // Only unhandled outputs are tested against set q.
                                    if (!_Trovato)
                                    {
                                        // Rebuilds this output's rows in ascending order, since j
                                        // runs upward.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    // The point compares itself with each row entry.
                                                    if (rgout.Equals(ing))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Example: an output in rows 2 and 9 gives [2, 9]. That
                                        // matches set [2, 9] and fails set [2].
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            // Outputs for which PresenteSoloGruppoOUT holds use
                                            // the fixed slot equal to the row number itself, not
                                            // _Temp + 240 as on the input side. Example: row 5
                                            // gives slot 5, which the setup above leaves as group
                                            // 5 with NextGroup ushort.MaxValue. The chain slot at
                                            // _TempOld has been written either way, so it stays
                                            // allocated even when no point refers to it.
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[rgout.Modulo_OUT].LoopPrg[rgout.Loop_OUT].Device[rgout.indice_OUT].CommonLinePrg.OutputGroup = _TempOld;
                                                // Marked after the chain-head write.
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                            else
                                            {
                                                // The fixed output slot for group _Temp, preset as
                                                // GroupId _Temp with no successor.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[rgout.Modulo_OUT].LoopPrg[rgout.Loop_OUT].Device[rgout.indice_OUT].CommonLinePrg.OutputGroup = _Temp;
                                                // Marked in this branch too, so later rows of the
                                                // chain skip it.
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Uscita Nac
                                // Output code 2 on the chain path: a NAC line.
                                if (rgout.A_tipo_OUT == 2)
                                {//NAC
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this NAC output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match, with order ignored.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            // PresenteSoloGruppoOUT's answer alone picks the
                                            // value.
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                // Chain head into the NAC line.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[rgout.Modulo_OUT].NacPrg[rgout.indice_OUT].CommonLinePrg.OutputGroup = _TempOld;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                            else
                                            {
                                                // Row number as the slot. Example: row 9 gives slot
                                                // 9.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[rgout.Modulo_OUT].NacPrg[rgout.indice_OUT].CommonLinePrg.OutputGroup = _Temp;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Uscita Rele
                                // Output code 3 on the chain path: a relay line.
                                if (rgout.A_tipo_OUT == 3)
                                {//Rele
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this relay output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the relay output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                // Chain head straight into the RelePrg entry.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rgout.Modulo_OUT].RelePrg[rgout.indice_OUT].OutputGroup = _TempOld;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                            else
                                            {
                                                // Row number for the relay output.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[rgout.Modulo_OUT].RelePrg[rgout.indice_OUT].OutputGroup = _Temp;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Uscita IO
                                // Output code 4 on the chain path: a module line.
                                if (rgout.A_tipo_OUT == 4)
                                {//Modulo Input/Output
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this module output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the module output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                // Chain head into the IOModule16 line.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[rgout.Modulo_OUT].LinePrg[rgout.indice_OUT].OutputGroup = _TempOld;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                            else
                                            {
                                                // Row number for the module output.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[rgout.Modulo_OUT].LinePrg[rgout.indice_OUT].OutputGroup = _Temp;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                        }
                                    }
                                }
                                #endregion
                                #region PSU
                                // Output code 5 on the chain path: a PSU line.
                                if (rgout.A_tipo_OUT == 5)
                                {//PSU
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this PSU output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the PSU output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                // Chain head into the PSU line's CommonLinePrg.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[rgout.Modulo_OUT].NacPrg[rgout.indice_OUT].CommonLinePrg.OutputGroup = _TempOld;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                            else
                                            {
                                                // Row number for the PSU output.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[rgout.Modulo_OUT].NacPrg[rgout.indice_OUT].CommonLinePrg.OutputGroup = _Temp;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                        }
                                    }
                                }
                                #endregion
                                #region Uscite Estinzione
                                // Same model split as on the input side. PRAESIDIA always takes
                                // the chain head; COMPACT chooses between the chain head and
                                // _Temp.
                                if (rgout.A_tipo_OUT == 20 || rgout.A_tipo_OUT == 21 || rgout.A_tipo_OUT == 22 || rgout.A_tipo_OUT == 23 ||
                                rgout.A_tipo_OUT == 24 || rgout.A_tipo_OUT == 25 || rgout.A_tipo_OUT == 26 || rgout.A_tipo_OUT == 27)
                                {
                                    // Reset for each extinguishing output.
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this extinguishing output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the extinguishing output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            // Exact string match on MODELLO decides the path.
                                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO)
                                            {
                                                case "PRAESIDIA":
                                                    // On PRAESIDIA the chain head goes into the field
                                                    // chosen by code, with no PresenteSoloGruppoOUT
                                                    // call.
                                                    switch (rgout.A_tipo_OUT)
                                                    {
                                                        case 20:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByExt = _TempOld;
                                                            break;
                                                        case 21:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByPreExt = _TempOld;
                                                            break;
                                                        case 22:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByAutoExt = _TempOld;
                                                            break;
                                                        case 23:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByManualExt = _TempOld;
                                                            break;
                                                        case 24:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByManualStop = _TempOld;
                                                            break;
                                                        case 25:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByExternalStop = _TempOld;
                                                            break;
                                                        case 26:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupByFault = _TempOld;
                                                            break;
                                                        case 27:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[rgout.Modulo_OUT].PanelOnly.GroupToExt = _TempOld;
                                                            break;
                                                    }
                                                    // Ends the PRAESIDIA case.
                                                    break;
                                                default:
                                                    // Without the COMPACT bit, nothing is written for
                                                    // these codes.
                                                    if (IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, (byte)PanelManager.ProductModels.COMPACT))
                                                    {
                                                        // Only the COMPACT layout asks
                                                        // PresenteSoloGruppoOUT. Other models that are not
                                                        // PRAESIDIA get no write, but the output is still
                                                        // marked.
                                                        if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                                        {
                                                        // Chain head into the ExtinguishCompact field chosen
                                                        // by code.
                                                        switch (rgout.A_tipo_OUT)
                                                        {
                                                            case 20:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = _TempOld;
                                                                break;
                                                            case 21:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = _TempOld;
                                                                break;
                                                            case 22:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = _TempOld;
                                                                break;
                                                            case 23:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = _TempOld;
                                                                break;
                                                            case 24:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = _TempOld;
                                                                break;
                                                            case 25:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = _TempOld;
                                                                break;
                                                            case 26:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = _TempOld;
                                                                break;
                                                            case 27:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = _TempOld;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Single-group case on COMPACT: the fixed output
                                                        // slot, which is the row number itself.
                                                        switch (rgout.A_tipo_OUT)
                                                        {
                                                            case 20:
                                                                // Example: row 4 gives slot 4.
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = _Temp;
                                                                break;
                                                            case 21:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = _Temp;
                                                                break;
                                                            case 22:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = _Temp;
                                                                break;
                                                            case 23:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = _Temp;
                                                                break;
                                                            case 24:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = _Temp;
                                                                break;
                                                            case 25:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = _Temp;
                                                                break;
                                                            case 26:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = _Temp;
                                                                break;
                                                            case 27:
                                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = _Temp;
                                                                break;
                                                        }
                                                    }
                                                }
                                                    // Closes the default case.
                                                    break;
                                            }
                                            // Marked whatever the model, once per output.
                                            _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                        }
                                    }
                                }
                                #endregion
                                #region Evaq
                                // Output code 50 on the chain path: an evacuation zone.
                                if (rgout.A_tipo_OUT == 50)
                                {//Evaq
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this evacuation output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the evacuation output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            // Evacuation zones choose between the chain head and
                                            // the row number, like the other outputs.
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                // Chain head into the CCCom evacuation zone chosen
                                                // by indice_OUT.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[rgout.indice_OUT].EvacGroups = _TempOld;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                            else
                                            {
                                                // Row number for the evacuation zone.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[rgout.indice_OUT].EvacGroups = _Temp;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                        }
                                    }
                                }
                                // Output code 51 on the chain path: the end message.
                                if (rgout.A_tipo_OUT == 51)
                                {//Evaq End Msg
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this end-message output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the end-message output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            // The single end message field also follows the
                                            // chain-head or row-number choice.
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                // Chain head into the single end-message field.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = _TempOld;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                            else
                                            {
                                                // Row number for the end-message field.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = _Temp;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                        }
                                    }
                                } 
                                // Output code 150 on the chain path.
                                if (rgout.A_tipo_OUT == 150)
                                {//Evac-TalmenexPedalino
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this code-150 output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the code-150 output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            // This evacuation output always takes the chain head.
                                            // No PresenteSoloGruppoOUT check is made, so a single
                                            // group still uses its chain slot.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[rgout.indice_OUT].EvacGroups = _TempOld;
                                            _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                        }
                                    }
                                }
                                #endregion
                                #region Smart485 Outputs
                                // Codes 114 to 119 on the chain path.
                                if (rgout.A_tipo_OUT == 114 || rgout.A_tipo_OUT == 115 || rgout.A_tipo_OUT == 116 || rgout.A_tipo_OUT == 117 ||
                                rgout.A_tipo_OUT == 118 || rgout.A_tipo_OUT == 119)
                                {
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this Smart485 output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the Smart485 output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            // Same choice as for the other outputs, made once
                                            // before the model switch. It gives the row number
                                            // when PresenteSoloGruppoOUT holds and the chain head
                                            // otherwise.
                                            ushort _GruppoSmart485 = PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout) ? _Temp : _TempOld;
                                            // Only the MODELLO string is tested here; the COMPACT
                                            // bit plays no part.
                                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO)
                                            {
                                                case "PRAESIDIA":
                                                    break;
                                                default:
                                                    // Each of the six codes reaches one field of the
                                                    // first Smart485InGroups entry.
                                                    switch (rgout.A_tipo_OUT)
                                                    {
                                                        case 114:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups = _GruppoSmart485;
                                                            break;
                                                        case 115:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups = _GruppoSmart485;
                                                            break;
                                                        case 116:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups = _GruppoSmart485;
                                                            break;
                                                        case 117:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups = _GruppoSmart485;
                                                            break;
                                                        case 118:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups = _GruppoSmart485;
                                                            break;
                                                        case 119:
                                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups = _GruppoSmart485;
                                                            break;
                                                    }
                                                    break;
                                            }
                                            _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                        }
                                    }
                                }
                                #endregion
                                #region Uscita Terminal
                                // Output code 61 on the chain path: a terminal.
                                if (rgout.A_tipo_OUT == 61)
                                {//Terminal
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this terminal output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the terminal output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                // Chain head into the terminal selected by
                                                // indice_OUT.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[rgout.indice_OUT].CommonLinePrg.OutputGroup = _TempOld;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                            else
                                            {
                                                // Row number for the terminal output.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[rgout.indice_OUT].CommonLinePrg.OutputGroup = _Temp;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                        }
                                    }
                                }
                                #endregion
                                #region Uscita Relay Aux MB100
                                // Output code 62 on the chain path: the auxiliary relay.
                                if (rgout.A_tipo_OUT == 62)
                                {//Relay
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this relay output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the auxiliary relay.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            // The single auxiliary relay follows the chain-head or
                                            // row-number choice.
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup = _TempOld;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                            else
                                            {
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup = _Temp;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                        }
                                    }
                                }
                                #endregion
                                #region Uscita SmartLevel
                                // Output code 70 on the chain path: a SmartLevel output.
                                if (rgout.A_tipo_OUT == 70)
                                {//SmartLevel
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this SmartLevel output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the SmartLevel output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            // Same mapping of the flat index to level and output
                                            // as for the group-0 case. Example: index 4 gives
                                            // level 1, output 1.
                                            int _IndiceVero = rgout.indice_OUT;
                                            int _Livello = 0;
                                            int _BitDellaListaLivello = 0;
                                            // Same three-per-level split as in the group-0 case.
                                            if (_IndiceVero < 3)
                                            {
                                                _Livello = 0;
                                                _BitDellaListaLivello = _IndiceVero;
                                            }
                                            else if (_IndiceVero > 2 && _IndiceVero < 6)
                                            {
                                                _Livello = 1;
                                                // Example: index 3 gives level 1, output 0.
                                                _BitDellaListaLivello = _IndiceVero % 3;
                                            }
                                            else if (_IndiceVero > 5 && _IndiceVero < 9)
                                            {
                                                _Livello = 2;
                                                // Example: index 8 gives level 2, output 2.
                                                _BitDellaListaLivello = _IndiceVero % 3;
                                            }
                                            else if (_IndiceVero > 8)
                                            {
                                                _Livello = 3;
                                                // Every index from 9 upward stays on level 3.
                                                _BitDellaListaLivello = _IndiceVero % 3;
                                            }
                                            // Level and output are worked out before the choice,
                                            // so both branches write the same entry and differ
                                            // only in the value.
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                // Chain head into the chosen level and output.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[_Livello].Outputs[_BitDellaListaLivello].OutputGroup = _TempOld;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                            else
                                            {
                                                // Row number into the same level and output.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[_Livello].Outputs[_BitDellaListaLivello].OutputGroup = _Temp;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                        }
                                    }
                                }
                                #endregion
                                #region Uscita Bess Line
                                // Output code 6 on the chain path: a BESS line.
                                if (rgout.A_tipo_OUT == 6)
                                {//Bess
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this BESS output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the BESS output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                // Chain head into the BessPrg line chosen by
                                                // Modulo_OUT and indice_OUT.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].LinePrg[rgout.indice_OUT].OutputGroup = _TempOld;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                            else
                                            {
                                                // Row number for the BESS output.
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].LinePrg[rgout.indice_OUT].OutputGroup = _Temp;
                                                _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Uscite Bess Panel
                                // BESS panel outputs choose between the chain head and the row
                                // number whatever the model.
                                if (rgout.A_tipo_OUT == 30 || rgout.A_tipo_OUT == 31 || rgout.A_tipo_OUT == 32 || rgout.A_tipo_OUT == 33 ||
                                rgout.A_tipo_OUT == 34 || rgout.A_tipo_OUT == 35 || rgout.A_tipo_OUT == 36 || rgout.A_tipo_OUT == 37)
                                {
                                    // Reset for each BESS panel output.
                                    bool _Trovato = false;
                                    foreach (AnchiseGeneral.T_GroupList_OUT _gout in _GroupComposteOUTAssegnatiGenerale)
                                    {
                                        if (rgout.Equals(_gout))
                                        {
                                            _Trovato = true;
                                            break;
                                        }
                                    }
                                    if (!_Trovato)
                                    {
                                        // Rows holding this BESS panel output.
                                        List<int> equalRowsOUT = new List<int>();
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT.Count > 0)
                                            {
                                                foreach (var ing in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[j].GroupOUT)
                                                {
                                                    if (ing.Equals(rgout))
                                                    {
                                                        equalRowsOUT.Add(j);
                                                    }
                                                }
                                            }
                                        }
                                        // Exact set match for the BESS panel output.
                                        bool CheckLista = equalRowsOUT.All(Gruppi_Equals_OUT[q].Contains) && equalRowsOUT.Count == Gruppi_Equals_OUT[q].Count;
                                        if (CheckLista)
                                        {
                                            // Each branch writes exactly one of the eight fields,
                                            // selected by code.
                                            if (!PresenteSoloGruppoOUT(_Ram_Globale, _A, rgout))
                                            {
                                                // Chain head into the PanelOnly field chosen by
                                                // code.
                                                switch (rgout.A_tipo_OUT)
                                                {
                                                    case 30:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByExt = _TempOld;
                                                        break;
                                                    case 31:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByPreExt = _TempOld;
                                                        break;
                                                    case 32:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByAutoExt = _TempOld;
                                                        break;
                                                    case 33:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByManualExt = _TempOld;
                                                        break;
                                                    case 34:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByManualStop = _TempOld;
                                                        break;
                                                    case 35:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByExternalStop = _TempOld;
                                                        break;
                                                    case 36:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByFault = _TempOld;
                                                        break;
                                                    case 37:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupToExt = _TempOld;
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // Row number into the same field chosen by code.
                                                switch (rgout.A_tipo_OUT)
                                                {
                                                    case 30:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByExt = _Temp;
                                                        break;
                                                    case 31:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByPreExt = _Temp;
                                                        break;
                                                    case 32:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByAutoExt = _Temp;
                                                        break;
                                                    case 33:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByManualExt = _Temp;
                                                        break;
                                                    case 34:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByManualStop = _Temp;
                                                        break;
                                                    case 35:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByExternalStop = _Temp;
                                                        break;
                                                    case 36:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupByFault = _Temp;
                                                        break;
                                                    case 37:
                                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[rgout.Modulo_OUT].PanelOnly.GroupToExt = _Temp;
                                                        break;

                                                }
                                                
                                            }
                                            // Marked once, after either branch, so the output is
                                            // not written again by a later row of the chain.
                                            _GroupComposteOUTAssegnatiGenerale.Add(rgout);
                                        }
                                    }
                                }
                                #endregion





                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object with its stack trace kept. The catch does
                // nothing else, so the caller sees whatever was thrown inside the rebuild.
                throw;
            }
        }

    }
}
