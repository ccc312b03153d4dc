/*
 * Turns the input and output group memberships of one node into numbered chains of group slots,
 * then gives every device, circuit, relay, I/O line, power-supply line, extinguish field, equation
 * and evacuation setting the slot that heads its chain. CreaGrupListIAS works in four steps. It
 * first collects, for each side, every distinct ascending set of groups that some entry belongs to
 * in full. It then clears chain slots 1 to 9999 of GrupListIAS, writes one chain per input set,
 * and then writes one chain per output set, numbering the slots one after another from 1. Entries
 * whose only group is 0 are given reference 0 and no chain, and two running lists of linked
 * entries, one per side, stop an entry from being linked again when it turns up under each of its
 * groups. Every read and write goes to the cluster and node that _A picks inside _Ram_Globale,
 * which is changed in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using NLog;
using System.Linq;
using MF = MetroFramework;
using System.Runtime.InteropServices;
using System.Resources;
using Ionic.Zip;
using static PanelAnchise.AnchiseGeneral;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.DirectoryServices.ActiveDirectory;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Media;
using System.Net.NetworkInformation;
using Button = System.Windows.Forms.Button;
using Panel = System.Windows.Forms.Panel;
using ListView = System.Windows.Forms.ListView;
using View = System.Windows.Forms.View;
using ColumnHeader = System.Windows.Forms.ColumnHeader;
using DataFormats = System.Windows.Forms.DataFormats;
using ListViewItem = System.Windows.Forms.ListViewItem;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel.Design;
using static PanelAnchise.AnchiseFunction;
namespace PanelAnchise
{
    #region AnchiseFunction
    public partial class AnchiseFunction
    {
        #region Crea Gruppi IAS
        /// <summary>
        /// Builds the chained group lists for one node and links each input and output to the chain
        /// that matches its full set of activation groups. Only the Indice_Cluster and Indice_Nodo
        /// entries of _A are read; they pick the cluster and the node in _Ram_Globale.
        /// MyGrupListIAS holds 240 groups, indices 0 to 239, and each has a GroupIN list and a
        /// GroupOUT list of the entries it contains. An entry that belongs to several groups
        /// appears once in each of them. Results are written into _Ram_Globale in place. Entry
        /// fields are only ever assigned, never cleared first, so an entry that is not linked in
        /// this call keeps the group reference it already had.
        /// </summary>
        public static void CreaGrupListIAS(ref Tag_RAM_Globale _Ram_Globale, Int32[] _A)
        {
            // Everything below writes through the ref parameter straight into the caller's
            // _Ram_Globale, and the outer catch only rethrows. An exception from any step
            // therefore reaches the caller with every write made before it still in place. For
            // example, chain slots already written for earlier lists stay, while later entries
            // keep their old group references.
            try
            {
                // Each element of MyGroup_IN is one distinct, ascending set of input group indices
                // that at least one input entry belongs to in full. Its position in this list
                // decides the order in which input chains are written, and so the slot numbers
                // they get. Example: entries with memberships [0], [3,7] and [3] give three
                // elements, in the order they are first met.
                List<List<Int32>> MyGroup_IN = new List<List<Int32>>();
                // MyGroup_OUT plays the same role for output entries and is built from GroupOUT
                // lists only. Its chains are written after all input chains, so its slot numbers
                // start where the input chains ended.
                List<List<Int32>> MyGroup_OUT = new List<List<Int32>>();
                // The list object held in R_IAS is itself stored into MyGroup_IN when its set is
                // new. That is why a fresh list is made for every entry further down: refilling
                // one shared list would also change every set already stored.
                List<Int32> R_IAS = new List<Int32>();
                // W_IAS follows the same rule on the output side. A new list is made for each
                // entry, because the stored set and this variable are the same object.
                List<Int32> W_IAS = new List<Int32>();
                // N_Group starts at 65535. It is always set from Posizione_Group before any entry
                // is given its value.
                UInt16 N_Group = 65535;
                // Posizione_Group is the next free chain slot. Chains begin at slot 1, so slot 0
                // never heads a chain, and a reference of 0 written in this call can only come
                // from the exact [0] branch. It is set to 1 again just before the input chains are
                // written.
                Int32 Posizione_Group = 1;
                // These two lists record the entries already linked in this call, one list for
                // each side. Each is shared across all lists of its side, so an entry met again in
                // another group, or under another list, is skipped once it has been linked.
                List<T_GroupList_IN> Gruppi_In_Arlarmati = new List<T_GroupList_IN>();
                List<T_GroupList_OUT> Gruppi_Out_Attivati = new List<T_GroupList_OUT>();
                //
                for (Int32 i = 0; i < 240; i++)
                {
                    // Groups with no input entries are skipped. They add no set, and they never
                    // appear in any entry's membership.
                    if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i].GroupIN.Count > 0)
                    {
                        // An entry that sits in k groups is visited here k times, once under each
                        // group. Each visit builds the same membership, and the set test below
                        // keeps only the first copy. The number of stored sets is therefore the
                        // number of distinct memberships, not the number of entries.
                        foreach (T_GroupList_IN Info in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i].GroupIN)
                        {
                            // R_IAS is built again for each entry. It is the list of every group,
                            // 0 to 239, whose GroupIN holds an entry equal to Info, matched with
                            // T_GroupList_IN.Equals. This is the entry's complete group set.
                            // Example: an entry placed in groups 3 and 7 gives [3,7], both when it
                            // is met in group 3 and again when it is met in group 7.
                            R_IAS = new List<Int32>();
                            // This inner scan walks all 240 groups and every entry in them for
                            // each outer entry. The cost of the first phase therefore grows
                            // roughly with the square of the total number of group listings.
                            for (Int32 i2 = 0; i2 < 240; i2++)
                            {
                                // Skipping empty groups only saves the enumeration. The membership
                                // found would be the same without the check.
                                if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i2].GroupIN.Count > 0)
                                {
                                    foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i2].GroupIN)
                                    {
                                        // An entry listed twice in the same group adds that group
                                        // index twice.
                                        if (Info.Equals(Info2)) R_IAS.Add(i2);
                                    }
                                }
                            }
                            // Keeps the group list in ascending order. Its chain is later written
                            // in this same order, so the lowest group becomes the chain head.
                            R_IAS.Sort();
                            // TrovatoIN becomes true only when a set equal to R_IAS is already
                            // stored. The search is linear over the sets found so far.
                            Boolean TrovatoIN = false;
                            foreach (List<Int32> List in MyGroup_IN)
                            {
                                // Two lists count as the same set when every group in the stored
                                // list is in R_IAS and the two lengths match. Example: stored
                                // [3,7] matches R_IAS [3,7]. R_IAS [3,7,9] has a different length
                                // and is added as a new list.
                                Boolean Out = List.All(R_IAS.Contains) && List.Count == R_IAS.Count;
                                // The search stops at the first stored set that passes, because
                                // one match is enough to show that R_IAS needs no new element.
                                if (Out) { TrovatoIN = true; break; }
                            }
                            // The first time a set is met fixes its position in MyGroup_IN, and
                            // that position decides where its chain goes in GrupListIAS. Sets are
                            // met in group order 0 to 239, and within each group in the order of
                            // its entries.
                            if (!TrovatoIN) MyGroup_IN.Add(R_IAS);
                        }

                    }
                    // Output entries are gathered from the same group, but into MyGroup_OUT,
                    // independently of the inputs.
                    if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i].GroupOUT.Count > 0)
                    {
                        // Output entries are visited once per group that lists them, exactly as
                        // input entries are above. The repeated visits give the same W_IAS, and
                        // the set test absorbs them.
                        foreach (T_GroupList_OUT Info in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i].GroupOUT)
                        {
                            // W_IAS is the output counterpart of R_IAS. It lists every group whose
                            // GroupOUT holds an entry equal to Info, matched with
                            // T_GroupList_OUT.Equals.
                            W_IAS = new List<Int32>();
                            // Only GroupOUT lists are read here, so a GroupIN listing never counts
                            // toward an output membership.
                            for (Int32 i2 = 0; i2 < 240; i2++)
                            {
                                if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i2].GroupOUT.Count > 0)
                                {
                                    foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i2].GroupOUT)
                                    {
                                        if (Info.Equals(Info2)) W_IAS.Add(i2);
                                    }

                                }
                            }
                            // Sorting makes the chain order ascending. Example: an output entry in
                            // groups 9 and 2 gives [2,9], and its chain starts with group 2.
                            W_IAS.Sort();
                            // TrovatoOUT starts false for every output entry before the stored
                            // output sets are searched.
                            Boolean TrovatoOUT = false;
                            foreach (List<Int32> List in MyGroup_OUT)
                            {
                                // Uses the same set test as the input side, so each distinct
                                // output group set is stored only once. Example: entries with sets
                                // [2,9] and [2,9] share one list, while [2] gets a list of its
                                // own.
                                Boolean Out = List.All(W_IAS.Contains) && List.Count == W_IAS.Count;
                                // Example: with [2,9] already stored, a W_IAS that sorts to [2,9]
                                // passes and sets TrovatoOUT. A W_IAS of [2,9,11] fails on length
                                // and will be stored.
                                if (Out) { TrovatoOUT = true; break; }
                            }
                            // Input sets and output sets are kept in separate lists. The same
                            // group set can therefore appear on both sides, and in that case it
                            // gets two separate chains.
                            if (!TrovatoOUT) MyGroup_OUT.Add(W_IAS);
                        }

                    }
                }
                //
                for (int i = 1; i < 10000; i++)
                {
                    // Before any chain is written, sets slots 1 to 9999 to GroupId 0 and NextGroup
                    // 65535. A slot that no list reaches in this call therefore carries no link
                    // left over from an earlier call. Slot 0 and any slot from 10000 upward are
                    // not touched here.
                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].GrupListIAS[i].GroupId = 0;
                    // 65535 is the same end-of-chain value written at the tail of every chain
                    // below, so a cleared slot points to no next slot. Chains written later in
                    // this call overwrite both fields of every slot they use.
                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].GrupListIAS[i].NextGroup = 65535;
                }
                //Gestisce Gruppi in Ingresso
                Posizione_Group = 1;
                // Worked example: input A is in groups 3 and 7, input B in group 3, and input C in
                // group 0 only. The first phase met group 0 first, so MyGroup_IN is
                // [[0],[3,7],[3]]. List [0] links C to 0 and uses no slot. List [3,7] writes slot
                // 1 (GroupId 3, NextGroup 2) and slot 2 (GroupId 7, NextGroup 65535) and links A
                // to 1; B is seen in group 3, but its membership [3] fails. List [3] writes slot 3
                // and links B to 3, and Posizione_Group ends at 4.
                for (int i = 0; i < MyGroup_IN.Count; i++)
                {
                    // Only the exact list [0] takes this branch. Its entries get group reference 0
                    // directly, use no chain slot, and leave Posizione_Group where it was. A list
                    // that holds 0 together with other groups, such as [0,5], goes through the
                    // else branch and is chained like any other list, with GroupId 0 in its first
                    // slot.
                    if (MyGroup_IN[i].Count == 1 && MyGroup_IN[i][0] == 0)
                    {
                        // SGroup is always 0 here. Every input entry whose set is exactly [0] is
                        // listed in group 0, so scanning that one group finds them all.
                        UInt16 SGroup = Convert.ToUInt16(MyGroup_IN[i][0]);
                        // The empty catch that closes this try drops any exception raised while
                        // the [0] list is handled. The remaining entries of group 0 are then not
                        // visited, and processing goes on with the next input list. The output [0]
                        // branch further down has no such catch, so an exception there reaches the
                        // outer catch and leaves the method.
                        try
                        {
                            // Only group 0 is scanned for this list. An entry outside group 0
                            // cannot have membership [0], so no entry that belongs to this list is
                            // missed.
                            foreach (T_GroupList_IN Info in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[SGroup].GroupIN)
                            {
                                #region Parte Ingressi
                                // The type tests below are separate if statements, not else-if, so
                                // each entry is compared with every type. Every block follows the
                                // same steps: skip the entry if it is already recorded, rebuild
                                // its membership, require that membership to equal the current
                                // list, then write the reference and record the entry.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Stato_Ingresso_Multiscopo)
                                {
                                    // Trovato is local to this type block and starts false for
                                    // each entry.
                                    Boolean Trovato = false;
                                    // Gruppi_In_Arlarmati is shared by every input list. Each
                                    // input entry is therefore linked at most once per call, even
                                    // though it turns up in the scan of every group it belongs to.
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        // The recorded list is searched in full for each entry, so
                                        // this check grows with the number of entries already
                                        // linked in the call.
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    // Only an entry not yet linked is looked at further. One
                                    // recorded earlier, even under another list, keeps the
                                    // reference it was given then.
                                    if (!Trovato)
                                    {
                                        // NGroup_Interno holds this entry's own membership. It is
                                        // made fresh for each entry, so no earlier entry's groups
                                        // leak into the comparison.
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        // This scan reads the same GroupIN lists the first phase
                                        // read, and nothing in this method changes them.
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    // Matching listings are added in ascending group
                                                    // order. The test below does not depend on order,
                                                    // since it uses Contains and a length check.
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // Works out this entry's full group membership again. It
                                        // comes out ascending because i3 counts upward. The entry
                                        // is linked only when that membership equals the current
                                        // list exactly. An entry that is in group 0 and also in
                                        // another group belongs to a different list and is left
                                        // for that list's pass.
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        // Example: a loop device listed only in group 0 gives [0].
                                        // Both counts are 1 and 0 is in the list, so the device is
                                        // linked here.
                                        if (Out)
                                        {
                                            // A loop device is addressed by module, loop and
                                            // device index taken from the entry. Group reference 0
                                            // is written for entries whose only group is 0.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].LoopModulePrg[Info.Modulo_IN].LoopPrg[Info.Loop_IN].Device[Info.indice_IN].CommonLinePrg.InputGroups = 0;
                                            // The entry is recorded after the write, so later
                                            // scans of other groups that also list it skip it at
                                            // the Trovato check.
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // NAC_Stato entries go through the same record check, membership
                                // scan and exact match as the loop devices above. Only the target
                                // field differs.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.NAC_Stato)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // Example: a NAC_Stato entry listed in groups 0 and 4 has
                                        // membership [0,4]. Against [0] the counts 2 and 1 differ,
                                        // so it is not linked here. It waits for the [0,4] list,
                                        // which chains it to that list's head slot.
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // A signalling circuit is addressed by module and
                                            // circuit index. Loop_IN is not used.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].NacsModule[Info.Modulo_IN].NacPrg[Info.indice_IN].CommonLinePrg.InputGroups = 0;
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // RELE_Stato entries are matched the same way. Only the written
                                // field changes.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.RELE_Stato)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // Example: with the current list [0], a relay whose
                                        // membership is [0] passes both parts of the test. A relay
                                        // whose membership is [5] never reaches this point,
                                        // because only group 0 is scanned.
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // A relay is addressed by module and relay index. For
                                            // this type the group goes to RelePrg.InputGroups
                                            // itself, not to a CommonLinePrg.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].RelayModule[Info.Modulo_IN].RelePrg[Info.indice_IN].InputGroups = 0;
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // IO16_Stato lines follow the same steps and are addressed on
                                // IOModule16 by Modulo_IN and indice_IN.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.IO16_Stato)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // An I/O line is addressed by module and line index on
                                            // IOModule16.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].IOModule16[Info.Modulo_IN].LinePrg[Info.indice_IN].InputGroups = 0;
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // Power-supply entries pass the same record and membership checks
                                // first. The board checks come only after a match.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Alimentatori_Multiscopo)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // An entry whose membership matches this list matches no
                                        // other list, since the stored sets are distinct. A
                                        // power-supply entry refused by the board checks below is
                                        // therefore linked by no list in this call.
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // A power-supply line is linked only when its board is
                                            // enrolled and its arbitration is Arbitraggio_Nac1.
                                            // Otherwise nothing is written and the line keeps its
                                            // previous InputGroups value.
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_IN].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                                            {
                                                // Both conditions read the PSU module picked by
                                                // Modulo_IN. Example: an enrolled board whose
                                                // Arbitraggio holds any value other than
                                                // Arbitraggio_Nac1 is left unlinked.
                                                if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_IN].Arbitraggio == (UInt32)Enum_Abilitazione_Arbitraggio_PSU.Arbitraggio_Nac1)
                                                {
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_IN].NacPrg[Info.indice_IN].CommonLinePrg.InputGroups = 0;
                                                    // The entry is recorded only inside both checks. A
                                                    // power-supply entry that was skipped is checked
                                                    // again, and skipped again, each time another group
                                                    // scan meets it.
                                                    Gruppi_In_Arlarmati.Add(Info);
                                                }
                                            }
                                        }
                                    }
                                }
                                // All eight extinguish-related types share one block, and the
                                // switch inside picks the field.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Immediata_Test_Di_Evacuazione ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Pre_Estinzione ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Automatica ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Manuale ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Manuale_Estinzione ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Esterno_Estinzione ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Difetto_Estinzione ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Immediata_Estinzione)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // Example: an Ingresso_Pre_Estinzione entry in group 0
                                        // only is linked here, and GroupByPreExt of its Extinguish
                                        // entry becomes 0.
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // For these types Modulo_IN selects the Extinguish
                                            // entry, and the activation type selects which of its
                                            // PanelOnly fields receives the group reference.
                                            // Immediata_Test_Di_Evacuazione writes GroupToExt.
                                            switch ((UInt32)Info.A_tipo_IN)
                                            {
                                                // Each case writes a different PanelOnly field of
                                                // the same Extinguish entry. Two entries of
                                                // different types on one Modulo_IN therefore set two
                                                // separate fields.
                                                case (UInt32)Enum_Tipo_Attivazione.Immediata_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByExt = 0;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Pre_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByPreExt = 0;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Automatica:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByAutoExt = 0;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Manuale:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByManualExt = 0;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Manuale_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByManualStop = 0;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Esterno_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByExternalStop = 0;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Difetto_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByFault = 0;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Immediata_Test_Di_Evacuazione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupToExt = 0;
                                                    break;
                                            }
                                            // The enclosing condition admits exactly the eight
                                            // types that the cases handle, so every entry reaching
                                            // this line had one field written before it is
                                            // recorded.
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // Equazioni entries are matched by the same steps, and their
                                // target is picked by indice_IN only.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Equazioni)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // Example: an equation listed in groups 0 and 12 has
                                        // membership [0,12] and fails here. It is linked when the
                                        // [0,12] list is chained.
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // Equations are selected by indice_IN alone, and
                                            // Modulo_IN is not used.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].EquationIAS[Info.indice_IN].InputGroups = 0;
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // Pulsante_TE entries are matched the same way. Their target is
                                // the node-wide EvacuateMode, which carries no module or index.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Pulsante_TE)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // EvacuateMode is one field for the whole node. When
                                            // several Pulsante_TE entries are linked, the one
                                            // processed last sets its value.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Panel.EvacuateMode.InputGroups = 0;
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                #endregion

                            }
                        }
                        catch (Exception)
                        {
                        }                                               
                    }
                    else
                    {
                        // Writes one chain slot per group in the list, starting at
                        // Posizione_Group, and links each slot to the next one. Example: list
                        // [3,7,12] with Posizione_Group 1 gives slot 1 = GroupId 3 with NextGroup
                        // 2, slot 2 = GroupId 7 with NextGroup 3, and slot 3 = GroupId 12 with
                        // NextGroup 65535. Posizione_Group ends at 4. NextGroup 65535 marks the
                        // end of a chain. A single-group list such as [4] gives one slot with
                        // NextGroup 65535.
                        for (Int32 i2 = 0; i2 < MyGroup_IN[i].Count; i2++)
                        {
                            // GroupId stores the group index itself, from 0 to 239, while
                            // NextGroup stores a slot number. The two fields use different
                            // numberings.
                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].GrupListIAS[Posizione_Group].GroupId = Convert.ToUInt16(MyGroup_IN[i][i2]);
                            // The last element of the list closes the chain. Every earlier element
                            // points to the slot right after it, since the slots of one list are
                            // consecutive.
                            if (i2 == (MyGroup_IN[i].Count - 1))
                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].GrupListIAS[Posizione_Group].NextGroup = 65535;
                            else
                            {
                                // Posizione_Group + 1 is where the next element will land, because
                                // Posizione_Group rises by exactly one per element further down.
                                // Example: writing element 0 of [3,7] at slot 5 sets NextGroup to
                                // 6, and element 1 is then written at slot 6.
                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].GrupListIAS[Posizione_Group].NextGroup = Convert.ToUInt16(Posizione_Group + 1);
                            }
                            #region Attiva ingresso Gruppo
                            // N_Group is the slot number just written for this list element. Every
                            // entry whose group set equals this list also sits in the list's first
                            // group. So all of those entries are found, linked and recorded while
                            // the first element is scanned, and they all get the head slot (slot 1
                            // in the example above). Scans for later elements meet them already
                            // recorded, or meet entries whose set differs and fails the match. No
                            // entry is ever linked to a slot in the middle of a chain.
                            N_Group = Convert.ToUInt16(Posizione_Group);
                            // Convert.ToUInt16 throws if its argument is above 65535. Group
                            // indices come from 0 to 239 and always fit. Chain slot numbers grow
                            // with the total length of all input and output lists.
                            UInt16 Sgroup = Convert.ToUInt16(MyGroup_IN[i][i2]);
                            // The increment comes after N_Group has taken the current slot.
                            // Entries linked in the scan below therefore point at the slot just
                            // written, and the next element goes to the following slot.
                            Posizione_Group += 1;
                            // Scans the group named by the current list element. In practice only
                            // the scan of the first element links anything, as noted above.
                            foreach (T_GroupList_IN Info in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[Sgroup].GroupIN)
                            {
                                // The targets are the same as in the [0] branch, but each one
                                // receives N_Group, the chain head slot, instead of 0.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Stato_Ingresso_Multiscopo)
                                {
                                    // As in the [0] branch, each type block first looks the entry
                                    // up among those already linked on the input side, including
                                    // entries linked by earlier lists.
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        // The membership is rebuilt over all 240 groups, not just
                                        // those in the current list. An entry that is also in a
                                        // group outside the list is therefore caught by the count
                                        // test below.
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // This is the same exact-membership test as in the [0]
                                        // branch. It keeps an entry from taking this chain when it
                                        // also belongs to groups outside the list, or when the
                                        // list holds groups the entry is not in.
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        // Example: with the list [3,7] at head slot 1, a loop
                                        // device in groups 3 and 7 gets 1. A device in groups 3, 7
                                        // and 9 has count 3 against 2 and is left for the [3,7,9]
                                        // list.
                                        if (Out)
                                        {
                                            // The loop device gets the slot number of the chain
                                            // head, not a group index.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].LoopModulePrg[Info.Modulo_IN].LoopPrg[Info.Loop_IN].Device[Info.indice_IN].CommonLinePrg.InputGroups = N_Group;
                                            // Recording here is what stops the scan of group 7,
                                            // the list's second element, from handling this device
                                            // again under slot 2.
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // NAC_Stato entries in this branch get N_Group, the chain head, by
                                // the same steps as above.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.NAC_Stato)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // Example: a NAC_Stato entry whose membership is [3] fails
                                        // against [3,7] because the counts differ, even though 3
                                        // is in the list.
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // The signalling circuit of NacsModule, at module and
                                            // circuit index, gets the chain head slot.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].NacsModule[Info.Modulo_IN].NacPrg[Info.indice_IN].CommonLinePrg.InputGroups = N_Group;
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // RELE_Stato entries write the relay's InputGroups directly, with
                                // the chain head slot.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.RELE_Stato)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // Example: a relay listed in groups 7 and 3 has membership
                                        // [3,7], since the scan runs in ascending group order. It
                                        // matches the list [3,7] and is linked while group 3 is
                                        // scanned.
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // The relay's InputGroups gets the chain head slot.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].RelayModule[Info.Modulo_IN].RelePrg[Info.indice_IN].InputGroups = N_Group;
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // IO16_Stato lines get the head slot on IOModule16, addressed by
                                // Modulo_IN and indice_IN.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.IO16_Stato)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // The IOModule16 line gets the chain head slot.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].IOModule16[Info.Modulo_IN].LinePrg[Info.indice_IN].InputGroups = N_Group;
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // Power-supply entries in a chained list need the same board
                                // enrolment and Arbitraggio_Nac1 checks as in the [0] branch
                                // before anything is written.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Alimentatori_Multiscopo)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // Example: a line on an enrolled board set to
                                        // Arbitraggio_Nac1, listed in groups 4 and 8, gets the
                                        // head slot of the [4,8] chain.
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // Same rule as the [0] branch: the line gets N_Group
                                            // only when its board is enrolled and its arbitration
                                            // is Arbitraggio_Nac1. Otherwise it is neither linked
                                            // nor recorded.
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_IN].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_IN].Arbitraggio == (UInt32)Enum_Abilitazione_Arbitraggio_PSU.Arbitraggio_Nac1)
                                                {
                                                    // The PSU's NacPrg line gets the chain head slot.
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_IN].NacPrg[Info.indice_IN].CommonLinePrg.InputGroups = N_Group;
                                                    // An entry refused by the board checks is not
                                                    // recorded. Example: refused in the scan of group 4,
                                                    // it is met again in the scan of group 8, passes the
                                                    // membership test again, and is refused again by the
                                                    // same checks.
                                                    Gruppi_In_Arlarmati.Add(Info);
                                                }
                                            }
                                        }
                                    }
                                }
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.IO16_Stato)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].IOModule16[Info.Modulo_IN].LinePrg[Info.indice_IN].InputGroups = N_Group;
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // The eight extinguish-related types share one block here too.
                                // Unlike the [0] branch, they receive N_Group.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Immediata_Test_Di_Evacuazione ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Pre_Estinzione ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Automatica ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Manuale ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Manuale_Estinzione ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Esterno_Estinzione ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Ingresso_Difetto_Estinzione ||
                                    Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Immediata_Estinzione)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // Example: an Ingresso_Difetto_Estinzione entry in groups
                                        // 1 and 2, with head slot 6, sets GroupByFault of its
                                        // Extinguish entry to 6.
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            switch ((UInt32)Info.A_tipo_IN)
                                            {
                                                case (UInt32)Enum_Tipo_Attivazione.Immediata_Estinzione:
                                                    // Each extinguish field gets the chain head slot
                                                    // N_Group when its activation type matches. The
                                                    // Extinguish entry is picked by Modulo_IN.
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByExt = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Pre_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByPreExt = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Automatica:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByAutoExt = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Manuale:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByManualExt = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Manuale_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByManualStop = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Esterno_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByExternalStop = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Difetto_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupByFault = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Immediata_Test_Di_Evacuazione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_IN].PanelOnly.GroupToExt = N_Group;
                                                    break;
                                            }
                                            // Every case in the switch writes a field, so an entry
                                            // recorded here has had its field set to this chain's
                                            // head.
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // Equazioni entries get the head slot in EquationIAS, picked by
                                // indice_IN only.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Equazioni)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // The equation selected by indice_IN gets the head
                                            // slot of this chain.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].EquationIAS[Info.indice_IN].InputGroups = N_Group;
                                            // Example: equations 2 and 5 with the same membership
                                            // [10,20] both receive that chain's head slot.
                                            // Distinct memberships produce distinct chains and so
                                            // distinct slots.
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                                // Pulsante_TE entries write the node-wide EvacuateMode with the
                                // head slot.
                                if (Info.A_tipo_IN == (UInt32)Enum_Tipo_Attivazione.Pulsante_TE)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_In_Arlarmati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN.Count > 0)
                                            {
                                                foreach (T_GroupList_IN Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupIN)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_IN[i].Contains) && NGroup_Interno.Count == MyGroup_IN[i].Count;
                                        if (Out)
                                        {
                                            // There is one EvacuateMode field per node, so the
                                            // last Pulsante_TE entry linked in the whole call
                                            // decides which chain head it holds.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Panel.EvacuateMode.InputGroups = N_Group;
                                            // Example: a Pulsante_TE entry with membership [0] is
                                            // linked in the [0] branch, and another with [5,6] is
                                            // linked here. [0] was met while group 0 was scanned
                                            // in the first phase, so it comes before [5,6] in
                                            // MyGroup_IN, and EvacuateMode ends with the [5,6]
                                            // head slot.
                                            Gruppi_In_Arlarmati.Add(Info);
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }

                }
                //Gestisce Gruppi in Uscita
                for (int i = 0; i < MyGroup_OUT.Count; i++)
                {
                    // Only the exact output list [0] takes this branch. Its entries get 0 directly
                    // and no chain slot is used. A list such as [0,6] is chained in the else
                    // branch like any other list.
                    if (MyGroup_OUT[i].Count == 1 && MyGroup_OUT[i][0] == 0)
                    {
                        // SGroup is always 0 here. Every entry whose set is just [0] is listed in
                        // group 0, so scanning that one group reaches all of them.
                        UInt16 SGroup = Convert.ToUInt16(MyGroup_OUT[i][0]);
                        #region Parte uscite
                        // This branch writes reference 0 through Modulo_OUT, Loop_OUT and
                        // indice_OUT, never through the _IN fields. It records entries only in
                        // Gruppi_Out_Attivati, so input and output links are tracked apart.
                        foreach (T_GroupList_OUT Info in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[SGroup].GroupOUT)
                        {
                            // Output type blocks follow the same steps as the input ones: the
                            // recorded check, a membership rebuild over GroupOUT, an exact match,
                            // then the write and the record.
                            if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Uscita_Multiscopo)
                            {
                                Boolean Trovato = false;
                                // Gruppi_Out_Attivati holds every output entry already linked in
                                // this call, across all output lists. It stops an entry from being
                                // linked again from another group that also contains it.
                                foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                {
                                    if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                }
                                // An output entry already linked under an earlier output list
                                // keeps that reference, so only the first matching list writes it.
                                if (!Trovato)
                                {
                                    // The membership rebuilt here counts GroupOUT listings only,
                                    // the same way W_IAS was built in the first phase.
                                    List<Int32> NGroup_Interno = new List<Int32>();
                                    for (Int32 i3 = 0; i3 < 240; i3++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                        {
                                            foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                            {
                                                if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                            }
                                        }
                                    }
                                    // Links an output entry here only when its whole group
                                    // membership is exactly [0]. An entry in group 0 and other
                                    // groups waits for the list that matches its full set.
                                    Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                    if (Out)
                                    {
                                        // An output loop device is addressed by module, loop and
                                        // device index taken from the entry. It gets 0 when its
                                        // only group is 0.
                                        _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].LoopModulePrg[Info.Modulo_OUT].LoopPrg[Info.Loop_OUT].Device[Info.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                        // Example: an output device listed in groups 0 and 3 is
                                        // skipped here. When the [0,3] chain is written, its
                                        // OutputGroup receives that chain's head slot instead of
                                        // 0.
                                        Gruppi_Out_Attivati.Add(Info);
                                    }
                                }
                            }
                            // NAC_Multiscopo outputs use the same steps and write the circuit's
                            // OutputGroup.
                            if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.NAC_Multiscopo)
                            {
                                Boolean Trovato = false;
                                foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                {
                                    if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                }
                                if (!Trovato)
                                {
                                    List<Int32> NGroup_Interno = new List<Int32>();
                                    for (Int32 i3 = 0; i3 < 240; i3++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                        {
                                            foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                            {
                                                if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                            }
                                        }
                                    }
                                    Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                    if (Out)
                                    {
                                        // The signalling circuit's OutputGroup is set through
                                        // CommonLinePrg. The circuit is addressed by module and
                                        // circuit index.
                                        _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].NacsModule[Info.Modulo_OUT].NacPrg[Info.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                        Gruppi_Out_Attivati.Add(Info);
                                    }
                                }
                            }
                            // Relè_Multiscopo outputs are matched the same way, and their field is
                            // RelePrg.OutputGroup.
                            if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Relè_Multiscopo)
                            {
                                Boolean Trovato = false;
                                foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                {
                                    if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                }
                                if (!Trovato)
                                {
                                    List<Int32> NGroup_Interno = new List<Int32>();
                                    for (Int32 i3 = 0; i3 < 240; i3++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                        {
                                            foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                            {
                                                if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                            }
                                        }
                                    }
                                    // Example: a relay listed in group 0 only passes. A relay in
                                    // groups 0 and 239 has count 2 and is left for that two-group
                                    // list.
                                    Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                    if (Out)
                                    {
                                        // A relay output is addressed by module and relay index.
                                        // OutputGroup sits directly on RelePrg.
                                        _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].RelayModule[Info.Modulo_OUT].RelePrg[Info.indice_OUT].OutputGroup = 0;
                                        Gruppi_Out_Attivati.Add(Info);
                                    }
                                }
                            }
                            // IO16_Uscita outputs follow the same steps on IOModule16.
                            if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.IO16_Uscita)
                            {
                                Boolean Trovato = false;
                                foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                {
                                    if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                }
                                if (!Trovato)
                                {
                                    List<Int32> NGroup_Interno = new List<Int32>();
                                    for (Int32 i3 = 0; i3 < 240; i3++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                        {
                                            foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                            {
                                                if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                            }
                                        }
                                    }
                                    Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                    if (Out)
                                    {
                                        // An I/O output line is addressed by module and line index
                                        // on IOModule16.
                                        _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].IOModule16[Info.Modulo_OUT].LinePrg[Info.indice_OUT].OutputGroup = 0;
                                        Gruppi_Out_Attivati.Add(Info);
                                    }
                                }
                            }
                            // Alimentatori outputs must pass the board checks after the match, as
                            // on the input side.
                            if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Alimentatori)
                            {
                                Boolean Trovato = false;
                                foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                {
                                    if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                }
                                if (!Trovato)
                                {
                                    List<Int32> NGroup_Interno = new List<Int32>();
                                    for (Int32 i3 = 0; i3 < 240; i3++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                        {
                                            foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                            {
                                                if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                            }
                                        }
                                    }
                                    Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                    if (Out)
                                    {
                                        // An output power-supply line is linked only when its
                                        // board is enrolled and its arbitration is
                                        // Arbitraggio_Nac1. Otherwise OutputGroup keeps its
                                        // earlier value and the entry stays unrecorded.
                                        if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_OUT].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                                        {
                                            // Example: when Enrolled is nonzero but Arbitraggio is
                                            // not Arbitraggio_Nac1, the line's OutputGroup is
                                            // unchanged and the entry stays unrecorded. No other
                                            // output list can match it, so it stays unlinked for
                                            // this call.
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_OUT].Arbitraggio == (UInt32)Enum_Abilitazione_Arbitraggio_PSU.Arbitraggio_Nac1)
                                            {
                                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_OUT].NacPrg[Info.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                                Gruppi_Out_Attivati.Add(Info);
                                            }
                                        }
                                    }
                                }
                            }
                            // The same eight extinguish-related types are tested on A_tipo_OUT,
                            // and the Extinguish entry is selected by Modulo_OUT.
                            if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Pre_Estinzione ||
                                    Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Automatica ||
                                    Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Manuale ||
                                    Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Manuale_Estinzione ||
                                    Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Esterno_Estinzione ||
                                    Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Difetto_Estinzione ||
                                    Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Immediata_Test_Di_Evacuazione ||
                                    Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Immediata_Estinzione)
                            {
                                Boolean Trovato = false;
                                foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                {
                                    if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                }
                                if (!Trovato)
                                {
                                    List<Int32> NGroup_Interno = new List<Int32>();
                                    for (Int32 i3 = 0; i3 < 240; i3++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                        {
                                            foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                            {
                                                if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                            }
                                        }
                                    }
                                    Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                    if (Out)
                                    {
                                        // The output side writes the same Extinguish PanelOnly
                                        // fields as the input side. Output lists are processed
                                        // after input lists. When one field is set from both an
                                        // input entry and an output entry, the output-side value
                                        // is the one left after this call.
                                        switch ((UInt32)Info.A_tipo_OUT)
                                        {
                                            case (UInt32)Enum_Tipo_Attivazione.Immediata_Estinzione:
                                                // Modulo_OUT picks the Extinguish entry on this side
                                                // just as Modulo_IN does on the input side, so
                                                // entries from both sides can reach the same
                                                // Extinguish entry.
                                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByExt = 0;
                                                break;
                                            case (UInt32)Enum_Tipo_Attivazione.Ingresso_Pre_Estinzione:
                                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByPreExt = 0;
                                                break;
                                            case (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Automatica:
                                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByAutoExt = 0;
                                                break;
                                            case (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Manuale:
                                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByManualExt = 0;
                                                break;
                                            case (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Manuale_Estinzione:
                                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByManualStop = 0;
                                                break;
                                            case (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Esterno_Estinzione:
                                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByExternalStop = 0;
                                                break;
                                            case (UInt32)Enum_Tipo_Attivazione.Ingresso_Difetto_Estinzione:
                                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByFault = 0;
                                                break;
                                            case (UInt32)Enum_Tipo_Attivazione.Immediata_Test_Di_Evacuazione:
                                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupToExt = 0;
                                                break;
                                        }
                                        // All eight admitted types have a case, so reaching this
                                        // line means that one PanelOnly field was just set to 0.
                                        Gruppi_Out_Attivati.Add(Info);
                                    }
                                }
                            }
                            // On_Off_Evacuazione outputs write an evacuation zone of Lan.EvacPrg,
                            // found by indice_OUT.
                            if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.On_Off_Evacuazione)
                            {
                                Boolean Trovato = false;
                                foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                {
                                    if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                }
                                if (!Trovato)
                                {
                                    List<Int32> NGroup_Interno = new List<Int32>();
                                    for (Int32 i3 = 0; i3 < 240; i3++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                        {
                                            foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                            {
                                                if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                            }
                                        }
                                    }
                                    // Example: a zone entry with indice_OUT 7, listed only in
                                    // group 0, matches, and the EvacGroups of zone 7 becomes 0.
                                    Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                    if (Out)
                                    {
                                        // The evacuation zone is selected by indice_OUT alone.
                                        // Modulo_OUT and Loop_OUT are not used for this type.
                                        _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Lan.EvacPrg.EvacZonePrg[Info.indice_OUT].EvacGroups = 0;
                                        Gruppi_Out_Attivati.Add(Info);
                                    }
                                }
                            }
                            // Messaggio_Evacuazione outputs are matched the same way. The field
                            // they write has no module or zone index.
                            if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Messaggio_Evacuazione)
                            {
                                Boolean Trovato = false;
                                foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                {
                                    if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                }
                                if (!Trovato)
                                {
                                    List<Int32> NGroup_Interno = new List<Int32>();
                                    for (Int32 i3 = 0; i3 < 240; i3++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                        {
                                            foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                            {
                                                if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                            }
                                        }
                                    }
                                    Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                    if (Out)
                                    {
                                        // EndMsgGroups is a single field in Lan.EvacPrg. The last
                                        // Messaggio_Evacuazione entry processed decides its value.
                                        _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Lan.EvacPrg.EndMsgGroups = 0;
                                        // EndMsgGroups is also written in the chained branch. A
                                        // Messaggio_Evacuazione entry linked by an output list
                                        // handled after this one replaces the 0 written here.
                                        Gruppi_Out_Attivati.Add(Info);
                                    }
                                }
                            }
                            // On_Off_Evacuazione_Nodi outputs are matched the same way and write
                            // InimEvacPrg zones.
                            if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.On_Off_Evacuazione_Nodi)
                            {
                                Boolean Trovato = false;
                                foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                {
                                    if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                }
                                if (!Trovato)
                                {
                                    List<Int32> NGroup_Interno = new List<Int32>();
                                    for (Int32 i3 = 0; i3 < 240; i3++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                        {
                                            foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                            {
                                                if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                            }
                                        }
                                    }
                                    Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                    if (Out)
                                    {
                                        // On_Off_Evacuazione_Nodi writes to InimEvacPrg rather
                                        // than Lan.EvacPrg. It is indexed by indice_OUT alone.
                                        _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].InimEvacPrg.EvacZonePrg[Info.indice_OUT].EvacGroups = 0;
                                        // InimEvacPrg zones and Lan.EvacPrg zones are separate.
                                        // Entries of the two types with the same indice_OUT
                                        // therefore set two different fields.
                                        Gruppi_Out_Attivati.Add(Info);
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // Writes the output chain slots the same way as the input chains. They
                        // continue from the current Posizione_Group, so input and output chains
                        // never share a slot.
                        for (Int32 i2 = 0; i2 < MyGroup_OUT[i].Count; i2++)
                        {
                            // Example: if the input chains ended with Posizione_Group at 4, an
                            // output list [2,9] writes slot 4 (GroupId 2, NextGroup 5) and slot 5
                            // (GroupId 9, NextGroup 65535), and its entries get 4. A following
                            // list [6] then takes slot 6.
                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].GrupListIAS[Posizione_Group].GroupId = Convert.ToUInt16(MyGroup_OUT[i][i2]);
                            // The tail test uses the list length, so a one-element list gets
                            // NextGroup 65535 on its only slot.
                            if (i2 == (MyGroup_OUT[i].Count - 1))
                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].GrupListIAS[Posizione_Group].NextGroup = 65535;
                            else
                            {
                                // The next slot is always the very next number, because output
                                // slots, like input slots, are handed out one per element with no
                                // gaps.
                                _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].GrupListIAS[Posizione_Group].NextGroup = Convert.ToUInt16(Posizione_Group + 1);
                            }

                            #region Attiva Uscita Gruppo
                            // N_Group takes the slot just written, and Posizione_Group keeps
                            // counting from where the input lists stopped. Every entry in this
                            // output set sits in the list's first group, so all of them are linked
                            // to the head slot while that first group is scanned.
                            N_Group = Convert.ToUInt16(Posizione_Group);
                            // Sgroup is the group index of this element, and its GroupOUT list is
                            // the one scanned below.
                            UInt16 Sgroup = Convert.ToUInt16(MyGroup_OUT[i][i2]);
                            // After this increment, Posizione_Group names the first free slot,
                            // which the next element or the next output list will use.
                            Posizione_Group += 1;
                            // Scans the group named by the current output list element. Entries
                            // linked during the scan of the first element are skipped here.
                            foreach (T_GroupList_OUT Info in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[Sgroup].GroupOUT)
                            {
                                // Chained output entries get N_Group by the same steps as the [0]
                                // branch.
                                if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Uscita_Multiscopo)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                            {
                                                foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        // Example: for list [2,9] with head slot 4, an output
                                        // device in groups 2 and 9 matches and gets 4 while group
                                        // 2 is scanned. When group 9 is scanned at slot 5, the
                                        // device is already recorded and is skipped.
                                        Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                        if (Out)
                                        {
                                            // The loop device is addressed by Modulo_OUT, Loop_OUT
                                            // and indice_OUT. Its OutputGroup gets the head slot
                                            // of this output chain.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].LoopModulePrg[Info.Modulo_OUT].LoopPrg[Info.Loop_OUT].Device[Info.indice_OUT].CommonLinePrg.OutputGroup = N_Group;
                                            Gruppi_Out_Attivati.Add(Info);
                                        }
                                    }
                                }
                                // NAC_Multiscopo outputs write the circuit's OutputGroup with the
                                // head slot.
                                if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.NAC_Multiscopo)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                            {
                                                foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                        if (Out)
                                        {
                                            // The NacsModule circuit's OutputGroup gets the chain
                                            // head slot.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].NacsModule[Info.Modulo_OUT].NacPrg[Info.indice_OUT].CommonLinePrg.OutputGroup = N_Group;
                                            Gruppi_Out_Attivati.Add(Info);
                                        }
                                    }
                                }
                                // Relè_Multiscopo outputs write RelePrg.OutputGroup with the head
                                // slot.
                                if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Relè_Multiscopo)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                            {
                                                foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                        if (Out)
                                        {
                                            // The relay's OutputGroup gets the chain head slot.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].RelayModule[Info.Modulo_OUT].RelePrg[Info.indice_OUT].OutputGroup = N_Group;
                                            Gruppi_Out_Attivati.Add(Info);
                                        }
                                    }
                                }
                                // IO16_Uscita outputs write LinePrg.OutputGroup with the head
                                // slot.
                                if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.IO16_Uscita)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                            {
                                                foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                        if (Out)
                                        {
                                            // The IOModule16 line's OutputGroup gets the chain
                                            // head slot.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].IOModule16[Info.Modulo_OUT].LinePrg[Info.indice_OUT].OutputGroup = N_Group;
                                            Gruppi_Out_Attivati.Add(Info);
                                        }
                                    }
                                }
                                // Alimentatori outputs in a chained list still need the enrolment
                                // and Arbitraggio_Nac1 checks.
                                if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Alimentatori)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                            {
                                                foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                        if (Out)
                                        {
                                            // Uses the same enrolment and Arbitraggio_Nac1 test as
                                            // the [0] branch before the line's OutputGroup gets
                                            // the head slot.
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_OUT].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_OUT].Arbitraggio == (UInt32)Enum_Abilitazione_Arbitraggio_PSU.Arbitraggio_Nac1)
                                                {
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].PSUModule[Info.Modulo_OUT].NacPrg[Info.indice_OUT].CommonLinePrg.OutputGroup = N_Group;
                                                    // The entry is recorded only after the write, so a
                                                    // refused power-supply entry is examined again in
                                                    // the scan of every later element of this list, with
                                                    // the same result.
                                                    Gruppi_Out_Attivati.Add(Info);
                                                }
                                            }
                                        }
                                    }
                                }
                                // These are the eight extinguish-related types on the output side,
                                // each written with the head slot.
                                if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Pre_Estinzione ||
                                        Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Automatica ||
                                        Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Manuale ||
                                        Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Manuale_Estinzione ||
                                        Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Esterno_Estinzione ||
                                        Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Ingresso_Difetto_Estinzione ||
                                        Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Immediata_Test_Di_Evacuazione ||
                                        Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Immediata_Estinzione)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                            {
                                                foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                        if (Out)
                                        {
                                            // This writes the chain head for the extinguish field
                                            // picked by the activation type, at the Extinguish
                                            // entry given by Modulo_OUT. These writes run after
                                            // the input phase, so they replace any value the input
                                            // side put in the same field.
                                            switch ((UInt32)Info.A_tipo_OUT)
                                            {
                                                case (UInt32)Enum_Tipo_Attivazione.Immediata_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByExt = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Pre_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByPreExt = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Automatica:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByAutoExt = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Estinzione_Manuale:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByManualExt = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Manuale_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByManualStop = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Stop_Esterno_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByExternalStop = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Ingresso_Difetto_Estinzione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupByFault = N_Group;
                                                    break;
                                                case (UInt32)Enum_Tipo_Attivazione.Immediata_Test_Di_Evacuazione:
                                                    _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Extinguish[Info.Modulo_OUT].PanelOnly.GroupToExt = N_Group;
                                                    break;
                                            }
                                            // Example: two output Immediata_Estinzione entries on
                                            // the same Modulo_OUT, with memberships [1] and [1,2],
                                            // both write GroupByExt. The list handled later
                                            // decides the value.
                                            Gruppi_Out_Attivati.Add(Info);
                                        }
                                    }
                                }
                                // On_Off_Evacuazione outputs write the Lan.EvacPrg zone picked by
                                // indice_OUT.
                                if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.On_Off_Evacuazione)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                            {
                                                foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                        if (Out)
                                        {
                                            // Writes the chain head into the Lan.EvacPrg zone
                                            // selected by indice_OUT.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Lan.EvacPrg.EvacZonePrg[Info.indice_OUT].EvacGroups = N_Group;
                                            Gruppi_Out_Attivati.Add(Info);
                                        }
                                    }
                                }
                                // Messaggio_Evacuazione outputs write EndMsgGroups with the head
                                // slot.
                                if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.Messaggio_Evacuazione)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                            {
                                                foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                        if (Out)
                                        {
                                            // EndMsgGroups is shared by every
                                            // Messaggio_Evacuazione entry on the node, so the last
                                            // one linked decides which chain it points to.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].Lan.EvacPrg.EndMsgGroups = N_Group;
                                            Gruppi_Out_Attivati.Add(Info);
                                        }
                                    }
                                }
                                // On_Off_Evacuazione_Nodi outputs write the InimEvacPrg zone with
                                // the head slot.
                                if (Info.A_tipo_OUT == (UInt32)Enum_Tipo_Attivazione.On_Off_Evacuazione_Nodi)
                                {
                                    Boolean Trovato = false;
                                    foreach (var Griup_Rilevato in Gruppi_Out_Attivati)
                                    {
                                        if (Info.Equals(Griup_Rilevato)) { Trovato = true; break; }
                                    }
                                    if (!Trovato)
                                    {
                                        List<Int32> NGroup_Interno = new List<Int32>();
                                        for (Int32 i3 = 0; i3 < 240; i3++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT.Count > 0)
                                            {
                                                foreach (T_GroupList_OUT Info2 in _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].MyGrupListIAS[i3].GroupOUT)
                                                {
                                                    if (Info2.Equals(Info)) NGroup_Interno.Add(i3);
                                                }
                                            }
                                        }
                                        Boolean Out = NGroup_Interno.All(MyGroup_OUT[i].Contains) && NGroup_Interno.Count == MyGroup_OUT[i].Count;
                                        if (Out)
                                        {

                                            // Writes the chain head into the InimEvacPrg zone
                                            // selected by indice_OUT.
                                            _Ram_Globale.LanCluster[_A[(int)Tag_Path_Ram_RW.Indice_Cluster]].Nodo[_A[(int)Tag_Path_Ram_RW.Indice_Nodo]].InimEvacPrg.EvacZonePrg[Info.indice_OUT].EvacGroups = N_Group;
                                            // Recording ends this output entry's handling. Once
                                            // every output list is done, slots 1 to
                                            // Posizione_Group minus 1 hold all chains in the order
                                            // written, and the later slots up to 9999 keep the
                                            // cleared values.
                                            Gruppi_Out_Attivati.Add(Info);
                                        }
                                    }
                                }
                            }
                            #endregion
            
                        }
                    }
                }
            }
            catch (Exception) { throw; }

        }
        #endregion
    }
    #endregion
}
