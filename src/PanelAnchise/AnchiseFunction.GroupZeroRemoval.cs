/*
 * Removes one input entry from a group list held in the shared RAM structure, for a node picked by
 * the first two elements of _A and a group picked by myGruppo. Each method builds a T_GroupList_IN
 * key from the IngressoUscite descriptor p and the node index. It then scans a copy of the group's
 * GroupIN collection and removes the first entry equal to that key. EliminaIngressiInGruppoZero
 * works on MyGrupList and EliminaIngressiInGruppoZeroIAS works on MyGrupListIAS; apart from that
 * the two methods do the same steps. Only eleven tipo values are handled (1, 2, 4, 7, 20 to 26),
 * and for any other tipo both methods return without touching the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// Reads _A[0] as the LanCluster index and _A[1] as both the Nodo index and the panel value
        /// stored in the key, so _A needs at least two elements. Nothing here checks _A[0], _A[1]
        /// or myGruppo against the sizes of the structures they index, so the caller must pass
        /// valid indexes. At most one tipo block runs because p.tipo is compared against distinct
        /// constants and p is never modified. Example: tipo 21, indice 5, _A = {0, 3}, myGruppo 2
        /// searches LanCluster[0].Nodo[3].MyGrupList[2].GroupIN for an entry with panel 3, tipo 21
        /// and index 5, and removes the first one found.
        /// </summary>
        public static void EliminaIngressiInGruppoZero(ref Tag_RAM_Globale _Ram_Globale, int[] _A, int myGruppo, IngressoUscite p)
        {
            // First of the eleven handled tipo values; the rest are checked in turn below, and
            // tipo 7 comes last although the order has no effect.
            bool isTipo1 = p.tipo == 1;
            if (isTipo1)
            {
                // The key starts from default, so any T_GroupList_IN field not assigned below
                // keeps its default value; under field-by-field struct equality, a stored entry
                // with a non-default value in such a field will not match.
                T_GroupList_IN target = default(T_GroupList_IN);
                // The panel field gets the node index _A[1], not a value taken from p, so an entry
                // only matches if it was stored with that same node number.
                target.A_panel_IN = _A[1];
                // The stored tipo is part of the key, so an entry of another tipo with otherwise
                // equal fields is never removed here.
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                // loopModulo goes to Modulo_IN and loopOnModulo goes to Loop_IN; swapping them
                // would make the key miss every stored entry.
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // ToList copies the current entries into a new list, so the loop walks over
                    // the copy while Remove changes the real collection; a List<T> being
                    // enumerated throws if it is changed during that enumeration.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    // An empty group gives an empty copy, the loop body never runs and the method
                    // ends with nothing changed.
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        // Uses the Equals of T_GroupList_IN; with the default value-type equality,
                        // every field must match, including the seven set above.
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            // Remove is called on the live collection reached again through the
                            // same index chain, not on the copy, which would leave the stored
                            // group unchanged.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                candidate);
                            // Stops after the first removal, so if the group holds two equal
                            // entries one is removed and the other stays.
                            break;
                        }
                    }
                }
            }
            // Same steps as the tipo 1 block, keyed with tipo 2; when p.tipo is 1 this test is
            // false and the scan is not repeated.
            bool isTipo2 = p.tipo == 2;
            if (isTipo2)
            {
                // The key is built again inside each block because each block declares its own
                // local target.
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // If no entry in the copy matches, the loop runs to its end and the group is
                    // left as it was, with no error raised.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            // For a List<T>, Remove deletes the first element equal to candidate,
                            // which is the element the scan just found.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 4 block; tipo 3, 5 and 6 have no block and fall through every test.
            bool isTipo4 = p.tipo == 4;
            if (isTipo4)
            {
                // Key fields are the same seven as in the other blocks; only the A_tipo_IN value
                // differs, as it is copied from p.tipo.
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // Reads the group from the same node and group indexes as the removal below,
                    // so the entry found is the one deleted.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                candidate);
                            // Breaking here keeps the removal to a single entry per call.
                            break;
                        }
                    }
                }
            }
            // First of the consecutive tipo values 20 to 26, each handled by its own block with
            // identical steps.
            bool isTipo20 = p.tipo == 20;
            if (isTipo20)
            {
                // Example: tipo 20, indice 0, _A = {1, 4} gives a key with panel 4, tipo 20 and
                // index 0.
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // The copy is taken again in every block, so a block always sees the group as
                    // it stands at that moment.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 21 block; when it matches, blocks 22 to 26 and 7 after it find their tests
            // false.
            bool isTipo21 = p.tipo == 21;
            if (isTipo21)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // The group is located by LanCluster[_A[0]], then Nodo[_A[1]], then
                    // MyGrupList[myGruppo].
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                candidate);
                            // Any later entries in the copy are not visited once a match is
                            // removed.
                            break;
                        }
                    }
                }
            }
            // Tipo 22 block.
            bool isTipo22 = p.tipo == 22;
            if (isTipo22)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // Scans the tipo 22 group in stored order, so the earliest equal entry is the
                    // one removed.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 23 block.
            bool isTipo23 = p.tipo == 23;
            if (isTipo23)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        // An entry whose protocollo or commontype differs from p.protocollo or
                        // p.tipoDevice does not match, even if its index fields agree.
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 24 block.
            bool isTipo24 = p.tipo == 24;
            if (isTipo24)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // Works on MyGrupList; the IAS method below reads MyGrupListIAS at the same
                    // indexes instead.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 25 block.
            bool isTipo25 = p.tipo == 25;
            if (isTipo25)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        // Matching is by value, so the entry removed need not be the same instance
                        // the caller added.
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 26 block, the highest tipo value handled.
            bool isTipo26 = p.tipo == 26;
            if (isTipo26)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // Same scan as every other block in this method, against the group given by
                    // myGruppo.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 7 is tested after the 20 to 26 range; since the tests cannot both be true, this
            // order changes nothing.
            bool isTipo7 = p.tipo == 7;
            if (isTipo7)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // A tipo 7 entry is removed under the same rules: first equal entry only,
                    // nothing changed if none matches.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                candidate);
                            // Last possible removal in this method; if p.tipo matched none of the
                            // eleven values, the method returns having changed nothing.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same key, same tipo values and same first-match removal as EliminaIngressiInGruppoZero,
        /// applied to MyGrupListIAS of the node. Calling both methods with the same arguments
        /// removes at most one entry from each of the two lists, and each list is searched on its
        /// own. The same index rules hold: _A needs at least two elements, and _A[0], _A[1] and
        /// myGruppo must be valid indexes for the caller's structures.
        /// </summary>
        public static void EliminaIngressiInGruppoZeroIAS(ref Tag_RAM_Globale _Ram_Globale, int[] _A, int myGruppo,
            IngressoUscite p)
        {
            // Tipo 1 block for the IAS list; as in the first method, at most one of the blocks
            // below runs.
            bool isTipo1 = p.tipo == 1;
            if (isTipo1)
            {
                // Fields not set here keep their default values and take part in the Equals
                // comparison below.
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // Copies GroupIN of the IAS group, so removing from the live collection does
                    // not disturb this loop.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            // Removes from the live IAS collection rather than the copy.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(candidate);
                            // Leaves any further equal entries in the IAS group in place.
                            break;
                        }
                    }
                }
            }
            // Tipo 2 block for the IAS list.
            bool isTipo2 = p.tipo == 2;
            if (isTipo2)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // An empty IAS group gives an empty copy and no change.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 4 block for the IAS list.
            bool isTipo4 = p.tipo == 4;
            if (isTipo4)
            {
                // Key fields match those built in EliminaIngressiInGruppoZero, so the same
                // descriptor removes the same kind of entry from either list.
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 20 block for the IAS list.
            bool isTipo20 = p.tipo == 20;
            if (isTipo20)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    // Entries are compared in stored order; the first equal one is removed.
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 21 block for the IAS list.
            bool isTipo21 = p.tipo == 21;
            if (isTipo21)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // Uses MyGrupListIAS[myGruppo], not MyGrupList, at the same cluster and node.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 22 block for the IAS list.
            bool isTipo22 = p.tipo == 22;
            if (isTipo22)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    // A missing entry simply lets the loop finish without a removal.
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 23 block for the IAS list.
            bool isTipo23 = p.tipo == 23;
            if (isTipo23)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        // Equality covers the panel field set from _A[1], so entries stored under
                        // a different node number never match.
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 24 block for the IAS list.
            bool isTipo24 = p.tipo == 24;
            if (isTipo24)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // A fresh copy is made here even though earlier blocks were skipped.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 25 block for the IAS list.
            bool isTipo25 = p.tipo == 25;
            if (isTipo25)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        // A match ends the scan at the first equal entry.
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 26 block for the IAS list.
            bool isTipo26 = p.tipo == 26;
            if (isTipo26)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // Same scan pattern as the other IAS blocks.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(candidate);
                            break;
                        }
                    }
                }
            }
            // Tipo 7 block for the IAS list; other tipo values such as 3 or 27 leave the IAS group
            // unchanged.
            bool isTipo7 = p.tipo == 7;
            if (isTipo7)
            {
                T_GroupList_IN target = default(T_GroupList_IN);
                target.A_panel_IN = _A[1];
                target.A_tipo_IN = p.tipo;
                target.indice_IN = p.indice;
                target.Modulo_IN = p.loopModulo;
                target.Loop_IN = p.loopOnModulo;
                target.protocollo_IN = p.protocollo;
                target.commontype_IN = p.tipoDevice;
                checked
                {
                    // Last copy of the IAS group in this method; it is taken only when p.tipo is
                    // 7.
                    var groupSnapshot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN candidate in groupSnapshot)
                    {
                        bool isMatch = candidate.Equals(target);
                        if (isMatch)
                        {
                            // Final removal point for the IAS list; at most one entry leaves
                            // MyGrupListIAS per call.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(candidate);
                            break;
                        }
                    }
                }
            }
        }
    }
}
