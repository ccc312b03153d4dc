/*
 * Keeps the per-node group lists in the global RAM model in step with single I/O points: one
 * method files a point into a group's GroupIN list, and two methods drop a point from a group's
 * GroupOUT list, one in the ordinary group table and one in the IAS table. Each method first turns
 * the IngressoUscite descriptor into a list entry carrying the node index from _A[1] plus the
 * point's type, index, module, loop, protocol and device type. It then reaches the target list
 * through LanCluster[_A[0]].Nodo[_A[1]] and slot myGruppo, and matches entries with the entry
 * type's Equals. Point types outside the values each method lists leave every list as it was.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Web.Security;
using Microsoft.Win32.SafeHandles;
using System.Net.NetworkInformation;
using System.Management;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// Adds the point described by p to GroupIN of group myGruppo on node _A[1] of cluster
        /// _A[0], unless an equal entry is already there. _A must hold at least two entries, or
        /// reading _A[1] throws IndexOutOfRangeException. The accepted types are Ingresso, USCITA,
        /// RELE, 20, 21 to 26, 7 and 110 to 113; any other tipo adds nothing. The type tests are
        /// separate ifs, not else-if, so a value matching two of them is tested twice. The second
        /// pass then finds the entry the first pass added and adds nothing more. Example: calling
        /// twice with tipo 24 leaves one entry.
        /// </summary>
        public static void CaricaIngressiInGruppoZero(ref Tag_RAM_Globale _Ram_Globale, int[] _A, int myGruppo, IngressoUscite p)
        {
            //TIPO: 1 Ingresso 2 Uscita
            //Gruppo 0
            if (p.tipo == (int)MyTipo.Ingresso)
            {
                // A fresh entry is built on every call and is used only as the search key unless
                // no match turns up, in which case this same object is added.
                T_GroupList_IN _MyGroupIngresso = new T_GroupList_IN();
                // The node index that selects Nodo below is also stored in the entry, so an entry
                // records the node it was filed under.
                _MyGroupIngresso.A_panel_IN = _A[1];
                // Keeping the raw tipo in the entry is what lets inputs and outputs share GroupIN
                // and still be told apart.
                _MyGroupIngresso.A_tipo_IN = p.tipo;
                _MyGroupIngresso.indice_IN = p.indice;
                _MyGroupIngresso.Modulo_IN = p.loopModulo;
                _MyGroupIngresso.Loop_IN = p.loopOnModulo;
                _MyGroupIngresso.protocollo_IN = p.protocollo;
                _MyGroupIngresso.commontype_IN = p.tipoDevice;
                // trovato starts false, so on an empty GroupIN the loop body never runs and the
                // entry is always added.
                bool trovato = false;
                // Linear scan over the whole list; the cost grows with the group size, and the
                // first equal entry ends it.
                foreach (T_GroupList_IN item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                {
                    // Equality is whatever the entry type's Equals defines; every field set above
                    // is available for that comparison.
                    if (item.Equals(_MyGroupIngresso))
                    {
                        trovato = true;
                        break;
                    }
                }
                // Adding only when no match was found keeps repeated loads of the same point from
                // growing the list.
                if (!trovato)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(_MyGroupIngresso);
            }
            // Output points follow the input path exactly, filed in GroupIN with A_tipo_IN set to
            // the output type.
            if (p.tipo == (int)MyTipo.USCITA)
            {
                T_GroupList_IN _MyGroupIngresso = new T_GroupList_IN();
                _MyGroupIngresso.A_panel_IN = _A[1];
                _MyGroupIngresso.A_tipo_IN = p.tipo;
                _MyGroupIngresso.indice_IN = p.indice;
                _MyGroupIngresso.Modulo_IN = p.loopModulo;
                _MyGroupIngresso.Loop_IN = p.loopOnModulo;
                _MyGroupIngresso.protocollo_IN = p.protocollo;
                _MyGroupIngresso.commontype_IN = p.tipoDevice;
                bool trovato = false;
                // Same duplicate scan as the input case, over the same GroupIN list, so an input
                // and an output entry clash only if Equals finds them equal.
                foreach (T_GroupList_IN item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                {
                    if (item.Equals(_MyGroupIngresso))
                    {
                        trovato = true;
                        break;
                    }
                }
                if (!trovato)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(_MyGroupIngresso);
            }
            // Relay points are handled like inputs and outputs and land in GroupIN.
            if (p.tipo == (int)MyTipo.RELE)
            {
                T_GroupList_IN _MyGroupIngresso = new T_GroupList_IN();
                _MyGroupIngresso.A_panel_IN = _A[1];
                _MyGroupIngresso.A_tipo_IN = p.tipo;
                _MyGroupIngresso.indice_IN = p.indice;
                _MyGroupIngresso.Modulo_IN = p.loopModulo;
                _MyGroupIngresso.Loop_IN = p.loopOnModulo;
                _MyGroupIngresso.protocollo_IN = p.protocollo;
                _MyGroupIngresso.commontype_IN = p.tipoDevice;
                bool trovato = false;
                foreach (T_GroupList_IN item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                {
                    if (item.Equals(_MyGroupIngresso))
                    {
                        trovato = true;
                        break;
                    }
                }
                // As in the other branches, a relay already present with equal fields is not added
                // a second time.
                if (!trovato) 
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(_MyGroupIngresso);
            }
            // Type 20 is tested as a bare number rather than a named MyTipo value; the handling is
            // the same as the named cases.
            if (p.tipo == 20)
            {
                T_GroupList_IN _MyGroupIngresso = new T_GroupList_IN();
                _MyGroupIngresso.A_panel_IN = _A[1];
                _MyGroupIngresso.A_tipo_IN = p.tipo;
                _MyGroupIngresso.indice_IN = p.indice;
                _MyGroupIngresso.Modulo_IN = p.loopModulo;
                _MyGroupIngresso.Loop_IN = p.loopOnModulo;
                _MyGroupIngresso.protocollo_IN = p.protocollo;
                _MyGroupIngresso.commontype_IN = p.tipoDevice;
                bool trovato = false;
                foreach (T_GroupList_IN item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                {
                    if (item.Equals(_MyGroupIngresso))
                    {
                        trovato = true;
                        break;
                    }
                }
                if (!trovato)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(_MyGroupIngresso);
            }
            
            // Inclusive range: tipo 21, 22, 23, 24, 25 and 26 all take this branch, while 20 and
            // 27 do not.
            if (p.tipo >= 21 && p.tipo <= 26)
            {
                T_GroupList_IN _MyGroupIngresso = new T_GroupList_IN();
                _MyGroupIngresso.A_panel_IN = _A[1];
                _MyGroupIngresso.A_tipo_IN = p.tipo;
                _MyGroupIngresso.indice_IN = p.indice;
                _MyGroupIngresso.Modulo_IN = p.loopModulo;
                _MyGroupIngresso.Loop_IN = p.loopOnModulo;
                _MyGroupIngresso.protocollo_IN = p.protocollo;
                _MyGroupIngresso.commontype_IN = p.tipoDevice;
                bool trovato = false;

                // The scan is repeated per branch; whichever branch ran, the target list is always
                // the same GroupIN.
                foreach (T_GroupList_IN item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                {
                    if (item.Equals(_MyGroupIngresso))
                    {
                        trovato = true;
                        break;
                    }
                }
                if (!trovato)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(_MyGroupIngresso);
            }
            // Type 7 is another bare-number case with the same add-if-absent handling.
            if (p.tipo == 7)
            {
                T_GroupList_IN _MyGroupIngresso = new T_GroupList_IN();
                _MyGroupIngresso.A_panel_IN = _A[1];
                _MyGroupIngresso.A_tipo_IN = p.tipo;
                _MyGroupIngresso.indice_IN = p.indice;
                _MyGroupIngresso.Modulo_IN = p.loopModulo;
                _MyGroupIngresso.Loop_IN = p.loopOnModulo;
                _MyGroupIngresso.protocollo_IN = p.protocollo;
                _MyGroupIngresso.commontype_IN = p.tipoDevice;
                bool trovato = false;

                foreach (T_GroupList_IN item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                {
                    if (item.Equals(_MyGroupIngresso))
                    {
                        trovato = true;
                        break;
                    }
                }
                if (!trovato)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(_MyGroupIngresso);
            }
            // The two tests together accept 110 through 113 inclusive; 109 or 114 reach no branch
            // and the call returns with GroupIN unchanged.
            if ((p.tipo >= 110 && p.tipo <= 112) || (p.tipo == 113))
            {
                T_GroupList_IN _MyGroupIngresso = new T_GroupList_IN();
                _MyGroupIngresso.A_panel_IN = _A[1];
                _MyGroupIngresso.A_tipo_IN = p.tipo;
                _MyGroupIngresso.indice_IN = p.indice;
                _MyGroupIngresso.Modulo_IN = p.loopModulo;
                _MyGroupIngresso.Loop_IN = p.loopOnModulo;
                _MyGroupIngresso.protocollo_IN = p.protocollo;
                _MyGroupIngresso.commontype_IN = p.tipoDevice;
                bool trovato = false;

                // Last branch: the duplicate check here and in every branch above looks only at
                // GroupIN of this node and group, never at other groups or nodes.
                foreach (T_GroupList_IN item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                {
                    if (item.Equals(_MyGroupIngresso))
                    {
                        trovato = true;
                        break;
                    }
                }
                // After this branch the method ends; nothing is returned, and the effect is the
                // change to the list reached through _Ram_Globale.
                if (!trovato)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(_MyGroupIngresso);
            }
        }
        /// <summary>
        /// Removes from GroupOUT of MyGrupList[myGruppo] on node _A[1] the first entry equal to one
        /// built from p. The handled types are Ingresso, USCITA, RELE, SIRENA, TASTIERA, 27,
        /// USCITA_CONTATTO_TERRA and USCITA_NC. If no equal entry exists the list is left as it
        /// was. If equal entries are repeated, one call removes only the first, so two equal
        /// entries need two calls. The key entry is built per branch and thrown away; it is never
        /// stored.
        /// </summary>
        public static void EliminaUsciteInGruppoZero(ref Tag_RAM_Globale _Ram_Globale, int[] _A, int myGruppo, IngressoUscite p)
        {
            if (p.tipo == (int)MyTipo.Ingresso)
            {
                // The key carries the same seven values as the add method's entry, here in the OUT
                // field names; matching depends on the output entry type's Equals.
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                // Walks GroupOUT from the start; an empty list means no pass of the body and
                // nothing removed.
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    // The test finds the stored entry equal to the key; that entry, not the key,
                    // is what gets removed.
                    if (item.Equals(_MyGroupOut))
                    {
                        // The list is changed while it is being enumerated; this is only workable
                        // because the loop is left at once.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Remove(item);
                        // Leaving right after Remove means the enumerator never moves on over the
                        // changed list; for a List<T> the next MoveNext would throw
                        // InvalidOperationException.
                        break;
                    }
                }
            }
            // Output points: same search and single removal, keyed by the output type.
            if (p.tipo == (int)MyTipo.USCITA)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                _MyGroupOut.A_panel_OUT = _A[1];
                // At most one entry leaves GroupOUT per call, even if more than one is equal to
                // the key.
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }
            // Relay points are removed the same way.
            if (p.tipo == (int)MyTipo.RELE)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }
            // Siren points are removed from the same GroupOUT list.
            if (p.tipo == (int)MyTipo.SIRENA)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }
            // Keypad points: same key fields, same first-match removal.
            if (p.tipo == (int)MyTipo.TASTIERA)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }
            // Type 27 is tested as a bare number; it is not among the values the add method
            // accepts, so it is only ever removed here.
            if (p.tipo == 27)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                // Same removal loop; the break below matters here exactly as in the first branch.
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }

            // Earth-contact outputs are matched by type USCITA_CONTATTO_TERRA with the same seven
            // key fields.
            if (p.tipo == (int)MyTipo.USCITA_CONTATTO_TERRA)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }

            // Last case: outputs of type USCITA_NC; any type not tested in this method leaves
            // GroupOUT untouched.
            if (p.tipo == (int)MyTipo.USCITA_NC)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                // As in every branch, only group myGruppo of this one node is searched, so an
                // equal entry in another group is kept.
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same removal as the method above, with the same type cases and the same first-match
        /// rule, but it reaches GroupOUT through MyGrupListIAS instead of MyGrupList, so myGruppo
        /// indexes the IAS table here. It removes nothing from the ordinary table; clearing a point
        /// from both needs a call to each method.
        /// </summary>
        public static void EliminaUsciteInGruppoZeroIAS(ref Tag_RAM_Globale _Ram_Globale, int[] _A, int myGruppo, IngressoUscite p) //gruppo attivazione IAS
        {
            if (p.tipo == (int)MyTipo.Ingresso)
            {
                // The key is built exactly as in the ordinary version; only the table it is looked
                // up in differs.
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                // Both the scan and the Remove below name MyGrupListIAS; if either referred to
                // MyGrupList, the search and the removal would act on different tables.
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        // Removal happens inside the foreach, which is safe to leave only because
                        // the break follows at once.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Remove(item);
                        // The break stops after the first equal entry, as in the ordinary version,
                        // keeping the enumerator from advancing over the changed list.
                        break;
                    }
                }
            }
            // Output points in the IAS table.
            if (p.tipo == (int)MyTipo.USCITA)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                _MyGroupOut.A_panel_OUT = _A[1];
                // Matching and removal mirror the ordinary version, within the IAS group's
                // GroupOUT.
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }
            // Relay points in the IAS table.
            if (p.tipo == (int)MyTipo.RELE)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }
            // Siren points in the IAS table.
            if (p.tipo == (int)MyTipo.SIRENA)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }
            // Keypad points in the IAS table.
            if (p.tipo == (int)MyTipo.TASTIERA)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }
            // Bare type 27 again, here removed from the IAS group list.
            if (p.tipo == 27)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }

            // Earth-contact outputs in the IAS table.
            if (p.tipo == (int)MyTipo.USCITA_CONTATTO_TERRA)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }

            // USCITA_NC outputs in the IAS table; with no match, or with a tipo not tested above,
            // the call ends with the IAS lists unchanged.
            if (p.tipo == (int)MyTipo.USCITA_NC)
            {
                T_GroupList_OUT _MyGroupOut = new T_GroupList_OUT();
                _MyGroupOut.A_panel_OUT = _A[1];
                _MyGroupOut.A_tipo_OUT = p.tipo;
                _MyGroupOut.indice_OUT = p.indice;
                _MyGroupOut.Modulo_OUT = p.loopModulo;
                _MyGroupOut.Loop_OUT = p.loopOnModulo;
                _MyGroupOut.protocollo_OUT = p.protocollo;
                _MyGroupOut.commontype_OUT = p.tipoDevice;
                // Last scan of the method; like the others it stops after one removal.
                foreach (T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT)
                {
                    if (item.Equals(_MyGroupOut))
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Remove(item);
                        break;
                    }
                }
            }
        }
    }
}
