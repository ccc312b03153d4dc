using System;
using System.Collections.Generic;
using System.Linq;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// Removes one input from group myGruppo of the node at LanCluster[_A[0]].Nodo[_A[1]]. Only
        /// the tipo values 1, 2, 4, 7 and 20 to 26 are handled; any other tipo leaves the list
        /// untouched. The blocks below differ only in the tipo they test. Because p.tipo does not
        /// change, at most one of them runs per call.
        /// </summary>
        public static void EliminaIngressiInGruppoZero(ref Tag_RAM_Globale _Ram_Globale, int[] _A, int myGruppo, IngressoUscite p)
        {
            bool flag = p.tipo == 1;
            if (flag)
            {
                // The key starts from default(T_GroupList_IN), so every field not set below keeps
                // its default value. If Equals compares those fields, a stored entry with a
                // non-default value there will not match.
                T_GroupList_IN t_GroupList_IN = default(T_GroupList_IN);
                // The panel stored in the key is the node index _A[1], not a separate panel
                // number. Entries are matched only if they were added with that same node index as
                // panel. _A must have at least two elements, or this line throws.
                t_GroupList_IN.A_panel_IN = _A[1];
                t_GroupList_IN.A_tipo_IN = p.tipo;
                t_GroupList_IN.indice_IN = p.indice;
                // The module and loop fields are crossed over in name: Modulo_IN comes from
                // loopModulo and Loop_IN from loopOnModulo. Any code that adds entries must fill
                // them the same way, or Equals will never match.
                t_GroupList_IN.Modulo_IN = p.loopModulo;
                t_GroupList_IN.Loop_IN = p.loopOnModulo;
                t_GroupList_IN.protocollo_IN = p.protocollo;
                t_GroupList_IN.commontype_IN = p.tipoDevice;
                checked
                {
                    // Iterate over a ToList snapshot so that removing from GroupIN inside the loop
                    // does not change the collection being enumerated. If GroupIN is a List, doing
                    // that would make the enumerator throw. An empty group gives an empty snapshot
                    // and nothing is removed. myGruppo must be a valid index into MyGrupList.
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN3 in t_GroupList_IN2)
                    {
                        // A match needs all seven fields set above to be equal, as decided by
                        // T_GroupList_IN.Equals.
                        bool flag2 = t_GroupList_IN3.Equals(t_GroupList_IN);
                        if (flag2)
                        {
                            // Remove deletes the first element equal to the key, which is the same
                            // entry the loop just found.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                t_GroupList_IN3);
                            // Only the first matching entry is removed. If the same input was
                            // added twice, one copy stays in the group after this call.
                            break;
                        }
                    }
                }
            }
            // Same removal as for tipo 1, with tipo 2 written into A_tipo_IN.
            bool flag3 = p.tipo == 2;
            if (flag3)
            {
                T_GroupList_IN t_GroupList_IN4 = default(T_GroupList_IN);
                t_GroupList_IN4.A_panel_IN = _A[1];
                t_GroupList_IN4.A_tipo_IN = p.tipo;
                t_GroupList_IN4.indice_IN = p.indice;
                t_GroupList_IN4.Modulo_IN = p.loopModulo;
                t_GroupList_IN4.Loop_IN = p.loopOnModulo;
                t_GroupList_IN4.protocollo_IN = p.protocollo;
                t_GroupList_IN4.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN5 in t_GroupList_IN2)
                    {
                        bool flag4 = t_GroupList_IN5.Equals(t_GroupList_IN4);
                        if (flag4)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                t_GroupList_IN5);
                            break;
                        }
                    }
                }
            }
            // Same removal, for tipo 4.
            bool flag5 = p.tipo == 4;
            if (flag5)
            {
                T_GroupList_IN t_GroupList_IN6 = default(T_GroupList_IN);
                t_GroupList_IN6.A_panel_IN = _A[1];
                t_GroupList_IN6.A_tipo_IN = p.tipo;
                t_GroupList_IN6.indice_IN = p.indice;
                t_GroupList_IN6.Modulo_IN = p.loopModulo;
                t_GroupList_IN6.Loop_IN = p.loopOnModulo;
                t_GroupList_IN6.protocollo_IN = p.protocollo;
                t_GroupList_IN6.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN7 in t_GroupList_IN2)
                    {
                        bool flag6 = t_GroupList_IN7.Equals(t_GroupList_IN6);
                        if (flag6)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                t_GroupList_IN7);
                            break;
                        }
                    }
                }
            }
            // Same removal, for tipo 20. The values 20 to 26 each have their own block but behave
            // identically.
            bool flag7 = p.tipo == 20;
            if (flag7)
            {
                T_GroupList_IN t_GroupList_IN8 = default(T_GroupList_IN);
                t_GroupList_IN8.A_panel_IN = _A[1];
                t_GroupList_IN8.A_tipo_IN = p.tipo;
                t_GroupList_IN8.indice_IN = p.indice;
                t_GroupList_IN8.Modulo_IN = p.loopModulo;
                t_GroupList_IN8.Loop_IN = p.loopOnModulo;
                t_GroupList_IN8.protocollo_IN = p.protocollo;
                t_GroupList_IN8.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN9 in t_GroupList_IN2)
                    {
                        bool flag8 = t_GroupList_IN9.Equals(t_GroupList_IN8);
                        if (flag8)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                t_GroupList_IN9);
                            break;
                        }
                    }
                }
            }
            // Same removal, for tipo 21.
            bool flag9 = p.tipo == 21;
            if (flag9)
            {
                T_GroupList_IN t_GroupList_IN10 = default(T_GroupList_IN);
                t_GroupList_IN10.A_panel_IN = _A[1];
                t_GroupList_IN10.A_tipo_IN = p.tipo;
                t_GroupList_IN10.indice_IN = p.indice;
                t_GroupList_IN10.Modulo_IN = p.loopModulo;
                t_GroupList_IN10.Loop_IN = p.loopOnModulo;
                t_GroupList_IN10.protocollo_IN = p.protocollo;
                t_GroupList_IN10.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN11 in t_GroupList_IN2)
                    {
                        bool flag10 = t_GroupList_IN11.Equals(t_GroupList_IN10);
                        if (flag10)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                t_GroupList_IN11);
                            break;
                        }
                    }
                }
            }
            // Same removal, for tipo 22.
            bool flag11 = p.tipo == 22;
            if (flag11)
            {
                T_GroupList_IN t_GroupList_IN12 = default(T_GroupList_IN);
                t_GroupList_IN12.A_panel_IN = _A[1];
                t_GroupList_IN12.A_tipo_IN = p.tipo;
                t_GroupList_IN12.indice_IN = p.indice;
                t_GroupList_IN12.Modulo_IN = p.loopModulo;
                t_GroupList_IN12.Loop_IN = p.loopOnModulo;
                t_GroupList_IN12.protocollo_IN = p.protocollo;
                t_GroupList_IN12.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN13 in t_GroupList_IN2)
                    {
                        bool flag12 = t_GroupList_IN13.Equals(t_GroupList_IN12);
                        if (flag12)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                t_GroupList_IN13);
                            break;
                        }
                    }
                }
            }
            // Same removal, for tipo 23.
            bool flag13 = p.tipo == 23;
            if (flag13)
            {
                T_GroupList_IN t_GroupList_IN14 = default(T_GroupList_IN);
                t_GroupList_IN14.A_panel_IN = _A[1];
                t_GroupList_IN14.A_tipo_IN = p.tipo;
                t_GroupList_IN14.indice_IN = p.indice;
                t_GroupList_IN14.Modulo_IN = p.loopModulo;
                t_GroupList_IN14.Loop_IN = p.loopOnModulo;
                t_GroupList_IN14.protocollo_IN = p.protocollo;
                t_GroupList_IN14.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN15 in t_GroupList_IN2)
                    {
                        bool flag14 = t_GroupList_IN15.Equals(t_GroupList_IN14);
                        if (flag14)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                t_GroupList_IN15);
                            break;
                        }
                    }
                }
            }
            // Same removal, for tipo 24.
            bool flag15 = p.tipo == 24;
            if (flag15)
            {
                T_GroupList_IN t_GroupList_IN16 = default(T_GroupList_IN);
                t_GroupList_IN16.A_panel_IN = _A[1];
                t_GroupList_IN16.A_tipo_IN = p.tipo;
                t_GroupList_IN16.indice_IN = p.indice;
                t_GroupList_IN16.Modulo_IN = p.loopModulo;
                t_GroupList_IN16.Loop_IN = p.loopOnModulo;
                t_GroupList_IN16.protocollo_IN = p.protocollo;
                t_GroupList_IN16.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN17 in t_GroupList_IN2)
                    {
                        bool flag16 = t_GroupList_IN17.Equals(t_GroupList_IN16);
                        if (flag16)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                t_GroupList_IN17);
                            break;
                        }
                    }
                }
            }
            // Same removal, for tipo 25.
            bool flag17 = p.tipo == 25;
            if (flag17)
            {
                T_GroupList_IN t_GroupList_IN18 = default(T_GroupList_IN);
                t_GroupList_IN18.A_panel_IN = _A[1];
                t_GroupList_IN18.A_tipo_IN = p.tipo;
                t_GroupList_IN18.indice_IN = p.indice;
                t_GroupList_IN18.Modulo_IN = p.loopModulo;
                t_GroupList_IN18.Loop_IN = p.loopOnModulo;
                t_GroupList_IN18.protocollo_IN = p.protocollo;
                t_GroupList_IN18.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN19 in t_GroupList_IN2)
                    {
                        bool flag18 = t_GroupList_IN19.Equals(t_GroupList_IN18);
                        if (flag18)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                t_GroupList_IN19);
                            break;
                        }
                    }
                }
            }
            // Same removal, for tipo 26.
            bool flag19 = p.tipo == 26;
            if (flag19)
            {
                T_GroupList_IN t_GroupList_IN20 = default(T_GroupList_IN);
                t_GroupList_IN20.A_panel_IN = _A[1];
                t_GroupList_IN20.A_tipo_IN = p.tipo;
                t_GroupList_IN20.indice_IN = p.indice;
                t_GroupList_IN20.Modulo_IN = p.loopModulo;
                t_GroupList_IN20.Loop_IN = p.loopOnModulo;
                t_GroupList_IN20.protocollo_IN = p.protocollo;
                t_GroupList_IN20.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN21 in t_GroupList_IN2)
                    {
                        bool flag20 = t_GroupList_IN21.Equals(t_GroupList_IN20);
                        if (flag20)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                t_GroupList_IN21);
                            break;
                        }
                    }
                }
            }
            // Same removal, for tipo 7. This check is placed last, but since the tipo tests
            // exclude each other, the order has no effect on the result.
            bool flag21 = p.tipo == 7;
            if (flag21)
            {
                T_GroupList_IN t_GroupList_IN22 = default(T_GroupList_IN);
                t_GroupList_IN22.A_panel_IN = _A[1];
                t_GroupList_IN22.A_tipo_IN = p.tipo;
                t_GroupList_IN22.indice_IN = p.indice;
                t_GroupList_IN22.Modulo_IN = p.loopModulo;
                t_GroupList_IN22.Loop_IN = p.loopOnModulo;
                t_GroupList_IN22.protocollo_IN = p.protocollo;
                t_GroupList_IN22.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN23 in t_GroupList_IN2)
                    {
                        bool flag22 = t_GroupList_IN23.Equals(t_GroupList_IN22);
                        if (flag22)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(
                                t_GroupList_IN23);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as EliminaIngressiInGruppoZero, applied to MyGrupListIAS instead of
        /// MyGrupList. An input assigned to both group lists must be removed by calling both
        /// methods. Only the tipo values 1, 2, 4, 7 and 20 to 26 are handled; any other tipo is a
        /// no-op.
        /// </summary>
        public static void EliminaIngressiInGruppoZeroIAS(ref Tag_RAM_Globale _Ram_Globale, int[] _A, int myGruppo,
            IngressoUscite p)
        {
            bool flag = p.tipo == 1;
            if (flag)
            {
                // Fields left unset keep their default values and take part in Equals with those
                // values.
                T_GroupList_IN t_GroupList_IN = default(T_GroupList_IN);
                // The panel key is the node index _A[1], so entries must have been stored with
                // that value as panel. As in the other method, Modulo_IN takes loopModulo and
                // Loop_IN takes loopOnModulo.
                t_GroupList_IN.A_panel_IN = _A[1];
                t_GroupList_IN.A_tipo_IN = p.tipo;
                t_GroupList_IN.indice_IN = p.indice;
                t_GroupList_IN.Modulo_IN = p.loopModulo;
                t_GroupList_IN.Loop_IN = p.loopOnModulo;
                t_GroupList_IN.protocollo_IN = p.protocollo;
                t_GroupList_IN.commontype_IN = p.tipoDevice;
                checked
                {
                    // A snapshot is taken so that Remove on GroupIN does not affect the loop
                    // enumeration. myGruppo must be a valid index into MyGrupListIAS, which can
                    // differ in size from MyGrupList.
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN3 in t_GroupList_IN2)
                    {
                        bool flag2 = t_GroupList_IN3.Equals(t_GroupList_IN);
                        if (flag2)
                        {
                            // Remove drops the first equal entry, which is the one just matched.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(t_GroupList_IN3);
                            // Stops after the first match, so duplicate entries survive a single
                            // call.
                            break;
                        }
                    }
                }
            }
            // Same removal on the IAS list, for tipo 2.
            bool flag3 = p.tipo == 2;
            if (flag3)
            {
                T_GroupList_IN t_GroupList_IN4 = default(T_GroupList_IN);
                t_GroupList_IN4.A_panel_IN = _A[1];
                t_GroupList_IN4.A_tipo_IN = p.tipo;
                t_GroupList_IN4.indice_IN = p.indice;
                t_GroupList_IN4.Modulo_IN = p.loopModulo;
                t_GroupList_IN4.Loop_IN = p.loopOnModulo;
                t_GroupList_IN4.protocollo_IN = p.protocollo;
                t_GroupList_IN4.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN5 in t_GroupList_IN2)
                    {
                        bool flag4 = t_GroupList_IN5.Equals(t_GroupList_IN4);
                        if (flag4)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(t_GroupList_IN5);
                            break;
                        }
                    }
                }
            }
            // Same removal on the IAS list, for tipo 4.
            bool flag5 = p.tipo == 4;
            if (flag5)
            {
                T_GroupList_IN t_GroupList_IN6 = default(T_GroupList_IN);
                t_GroupList_IN6.A_panel_IN = _A[1];
                t_GroupList_IN6.A_tipo_IN = p.tipo;
                t_GroupList_IN6.indice_IN = p.indice;
                t_GroupList_IN6.Modulo_IN = p.loopModulo;
                t_GroupList_IN6.Loop_IN = p.loopOnModulo;
                t_GroupList_IN6.protocollo_IN = p.protocollo;
                t_GroupList_IN6.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN7 in t_GroupList_IN2)
                    {
                        bool flag6 = t_GroupList_IN7.Equals(t_GroupList_IN6);
                        if (flag6)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(t_GroupList_IN7);
                            break;
                        }
                    }
                }
            }
            // Same removal on the IAS list, for tipo 20.
            bool flag7 = p.tipo == 20;
            if (flag7)
            {
                T_GroupList_IN t_GroupList_IN8 = default(T_GroupList_IN);
                t_GroupList_IN8.A_panel_IN = _A[1];
                t_GroupList_IN8.A_tipo_IN = p.tipo;
                t_GroupList_IN8.indice_IN = p.indice;
                t_GroupList_IN8.Modulo_IN = p.loopModulo;
                t_GroupList_IN8.Loop_IN = p.loopOnModulo;
                t_GroupList_IN8.protocollo_IN = p.protocollo;
                t_GroupList_IN8.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN9 in t_GroupList_IN2)
                    {
                        bool flag8 = t_GroupList_IN9.Equals(t_GroupList_IN8);
                        if (flag8)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(t_GroupList_IN9);
                            break;
                        }
                    }
                }
            }
            // Same removal on the IAS list, for tipo 21.
            bool flag9 = p.tipo == 21;
            if (flag9)
            {
                T_GroupList_IN t_GroupList_IN10 = default(T_GroupList_IN);
                t_GroupList_IN10.A_panel_IN = _A[1];
                t_GroupList_IN10.A_tipo_IN = p.tipo;
                t_GroupList_IN10.indice_IN = p.indice;
                t_GroupList_IN10.Modulo_IN = p.loopModulo;
                t_GroupList_IN10.Loop_IN = p.loopOnModulo;
                t_GroupList_IN10.protocollo_IN = p.protocollo;
                t_GroupList_IN10.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN11 in t_GroupList_IN2)
                    {
                        bool flag10 = t_GroupList_IN11.Equals(t_GroupList_IN10);
                        if (flag10)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(t_GroupList_IN11);
                            break;
                        }
                    }
                }
            }
            // Same removal on the IAS list, for tipo 22.
            bool flag11 = p.tipo == 22;
            if (flag11)
            {
                T_GroupList_IN t_GroupList_IN12 = default(T_GroupList_IN);
                t_GroupList_IN12.A_panel_IN = _A[1];
                t_GroupList_IN12.A_tipo_IN = p.tipo;
                t_GroupList_IN12.indice_IN = p.indice;
                t_GroupList_IN12.Modulo_IN = p.loopModulo;
                t_GroupList_IN12.Loop_IN = p.loopOnModulo;
                t_GroupList_IN12.protocollo_IN = p.protocollo;
                t_GroupList_IN12.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN13 in t_GroupList_IN2)
                    {
                        bool flag12 = t_GroupList_IN13.Equals(t_GroupList_IN12);
                        if (flag12)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(t_GroupList_IN13);
                            break;
                        }
                    }
                }
            }
            // Same removal on the IAS list, for tipo 23.
            bool flag13 = p.tipo == 23;
            if (flag13)
            {
                T_GroupList_IN t_GroupList_IN14 = default(T_GroupList_IN);
                t_GroupList_IN14.A_panel_IN = _A[1];
                t_GroupList_IN14.A_tipo_IN = p.tipo;
                t_GroupList_IN14.indice_IN = p.indice;
                t_GroupList_IN14.Modulo_IN = p.loopModulo;
                t_GroupList_IN14.Loop_IN = p.loopOnModulo;
                t_GroupList_IN14.protocollo_IN = p.protocollo;
                t_GroupList_IN14.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN15 in t_GroupList_IN2)
                    {
                        bool flag14 = t_GroupList_IN15.Equals(t_GroupList_IN14);
                        if (flag14)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(t_GroupList_IN15);
                            break;
                        }
                    }
                }
            }
            // Same removal on the IAS list, for tipo 24.
            bool flag15 = p.tipo == 24;
            if (flag15)
            {
                T_GroupList_IN t_GroupList_IN16 = default(T_GroupList_IN);
                t_GroupList_IN16.A_panel_IN = _A[1];
                t_GroupList_IN16.A_tipo_IN = p.tipo;
                t_GroupList_IN16.indice_IN = p.indice;
                t_GroupList_IN16.Modulo_IN = p.loopModulo;
                t_GroupList_IN16.Loop_IN = p.loopOnModulo;
                t_GroupList_IN16.protocollo_IN = p.protocollo;
                t_GroupList_IN16.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN17 in t_GroupList_IN2)
                    {
                        bool flag16 = t_GroupList_IN17.Equals(t_GroupList_IN16);
                        if (flag16)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(t_GroupList_IN17);
                            break;
                        }
                    }
                }
            }
            // Same removal on the IAS list, for tipo 25.
            bool flag17 = p.tipo == 25;
            if (flag17)
            {
                T_GroupList_IN t_GroupList_IN18 = default(T_GroupList_IN);
                t_GroupList_IN18.A_panel_IN = _A[1];
                t_GroupList_IN18.A_tipo_IN = p.tipo;
                t_GroupList_IN18.indice_IN = p.indice;
                t_GroupList_IN18.Modulo_IN = p.loopModulo;
                t_GroupList_IN18.Loop_IN = p.loopOnModulo;
                t_GroupList_IN18.protocollo_IN = p.protocollo;
                t_GroupList_IN18.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN19 in t_GroupList_IN2)
                    {
                        bool flag18 = t_GroupList_IN19.Equals(t_GroupList_IN18);
                        if (flag18)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(t_GroupList_IN19);
                            break;
                        }
                    }
                }
            }
            // Same removal on the IAS list, for tipo 26.
            bool flag19 = p.tipo == 26;
            if (flag19)
            {
                T_GroupList_IN t_GroupList_IN20 = default(T_GroupList_IN);
                t_GroupList_IN20.A_panel_IN = _A[1];
                t_GroupList_IN20.A_tipo_IN = p.tipo;
                t_GroupList_IN20.indice_IN = p.indice;
                t_GroupList_IN20.Modulo_IN = p.loopModulo;
                t_GroupList_IN20.Loop_IN = p.loopOnModulo;
                t_GroupList_IN20.protocollo_IN = p.protocollo;
                t_GroupList_IN20.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN21 in t_GroupList_IN2)
                    {
                        bool flag20 = t_GroupList_IN21.Equals(t_GroupList_IN20);
                        if (flag20)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(t_GroupList_IN21);
                            break;
                        }
                    }
                }
            }
            // Same removal on the IAS list, for tipo 7.
            bool flag21 = p.tipo == 7;
            if (flag21)
            {
                T_GroupList_IN t_GroupList_IN22 = default(T_GroupList_IN);
                t_GroupList_IN22.A_panel_IN = _A[1];
                t_GroupList_IN22.A_tipo_IN = p.tipo;
                t_GroupList_IN22.indice_IN = p.indice;
                t_GroupList_IN22.Modulo_IN = p.loopModulo;
                t_GroupList_IN22.Loop_IN = p.loopOnModulo;
                t_GroupList_IN22.protocollo_IN = p.protocollo;
                t_GroupList_IN22.commontype_IN = p.tipoDevice;
                checked
                {
                    var t_GroupList_IN2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo]
                        .GroupIN.ToList();
                    foreach (T_GroupList_IN t_GroupList_IN23 in t_GroupList_IN2)
                    {
                        bool flag22 = t_GroupList_IN23.Equals(t_GroupList_IN22);
                        if (flag22)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN
                                .Remove(t_GroupList_IN23);
                            break;
                        }
                    }
                }
            }
        }
    }
}
