/*
 * Builds display labels for the input/output points of a panel node and fills DataGridViews with a
 * matrix of those points against the node's groups. CreaStringInOut reads the node chosen by _A[0]
 * and _A[1], while CreaStringInOutHornet picks the node by p.protocollo and adds that node's
 * number and panel label. Both grid methods first collect the groups that have any IN or OUT
 * members, then build a table with a name column, a zone column and one column per group. They
 * call CaricaIngressiApparteneti and then read the Ingressi field, using each point's label as its
 * key, so points with equal labels share one row and their group memberships show as "X". Any
 * exception thrown while a grid is built is caught and ignored, so the grid may be left with its
 * columns cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucMatriceEvac : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Chooses the label layout from p.tipo cast against EIngressiUscite, takes the localized
        /// text pieces from StringheFunct.CercaStringa by numeric id, and reads point names from
        /// the node at _A[0], _A[1]. Module and point numbers are shown 1-based by adding one,
        /// except in the Loop case; a tipo that no case matches returns an empty string.
        /// </summary>
        public string CreaStringInOut(IngressoUscite p)
        {
            string label = "";

            switch (p.tipo)
            {
                case (int)EIngressiUscite.Loop:
                    // Loop assigns rather than appends, so the result starts with the loop's own
                    // label; p.loopModulo, p.loopOnModulo and p.indice must all be valid indexes
                    // into the node's arrays.
                    label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Label;
                    // The loop number counts two loops per module: loopModulo 1 with loopOnModulo
                    // 0 gives 1*2+0+1 = 3, and with indice 5 this appends "  (L3P5)"; the point
                    // number is p.indice as stored, not plus one.
                    label += "  (L" + Convert.ToString(p.loopModulo * 2 + (p.loopOnModulo + 1)) + "P" + p.indice.ToString() + ")";
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Label;
                    // Ends with the device serial number, whose decimal ToString text is passed to
                    // ConvertAny2Any with the arguments 10 and 16.
                    label += " " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].SerialNumber.ToString(), 10,16);
                    break;
                case (int)EIngressiUscite.Nac:
                    // Nac, Relay, IO and PSU share one layout: module text and module number,
                    // point text and point number, then the point's label. For example loopModulo
                    // 0 and indice 2 show as 1 and 3.
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 124, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Label;
                    break;
                case (int)EIngressiUscite.Relay:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 126, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                    // Relay points take their name from RelePrg.Label directly, not from a
                    // CommonLinePrg.
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Label;
                    break;
                case (int)EIngressiUscite.IO:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 127, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Label;
                    break;
                case (int)EIngressiUscite.PSU:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 125, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                    // PSU points are read from the NacPrg array of PSUModule.
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Label;
                    break;
                // The cases from Pwr_fail to Line all use text id 128 with the module number and
                // differ only in the second text id; none of them adds a point number or a point
                // label.
                case (int)EIngressiUscite.Pwr_fail:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 108, true);
                    break;
                case (int)EIngressiUscite.Pwr_Loop:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 109, true);
                    break;

                case (int)EIngressiUscite.Mains_fault:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 110, true);
                    break;
                case (int)EIngressiUscite.Battery_fault:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 111, true);
                    break;
                case (int)EIngressiUscite.Ext_PSU_fault:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 112, true);
                    break;
                case (int)EIngressiUscite.Ext_PSU_test:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 113, true);
                    break;

                case (int)EIngressiUscite.fault:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 114, true);
                    break;

                case (int)EIngressiUscite.Line:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 115, true);
                    break;
                case (int)EIngressiUscite.Equation:
                    // Equation assigns rather than appends and uses only p.indice, shown 1-based,
                    // plus the equation's label.
                    label = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 116, true) + " " + Convert.ToString(p.indice + 1);
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[p.indice].Label;
                    break;
                case (int)EIngressiUscite.Panel:
                    // Panel puts the node's panel label first, then the text and the 1-based
                    // index.
                    label += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label;
                    label += " " + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 117, true) + " " + Convert.ToString(p.indice + 1);
                    break;
                case (int)EIngressiUscite.Teleallarme_:
                    // Since label is still empty here, this case's result begins with a space.
                    label += " " + StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 106, true) + " " + Convert.ToString(p.indice + 1);
                    break;
                case (int)EIngressiUscite.Teleallarme_fulletest:
                    // Teleallarme_fulletest shows only the localized text, with no numbers.
                    label += StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 113, true);
                    break;
            }
            return label;
        }
        /// <summary>
        /// Same layouts as CreaStringInOut, but every point is read from node p.protocollo in
        /// cluster _A[0], and each case appends " (text N)" plus that node's panel label, with no
        /// space after the parenthesis. With protocollo 3 the suffix reads " (&lt;text&gt; 3)"
        /// followed by the label; an unmatched tipo still returns "".
        /// </summary>
        public string CreaStringInOutHornet(IngressoUscite p)
        {
            string label = "";

            switch (p.tipo)
            {
                case (int)EIngressiUscite.Loop:
                    // p.protocollo is used directly as the Nodo index, so it must be a valid node
                    // index in that cluster.
                    label = _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Label;
                    label += "  (L" + Convert.ToString(p.loopModulo * 2 + (p.loopOnModulo + 1)) + "P" + p.indice.ToString() + ")";
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Label;
                    label += " " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].SerialNumber.ToString(), 10, 16);
                     // This suffix, with text id 118 on page 100, is appended in the same form by
                     // every case below.
                     label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.Nac:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 124, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Label;
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.Relay:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 126, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].RelayModule[p.loopModulo].RelePrg[p.indice].Label;
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.IO:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 127, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].IOModule16[p.loopModulo].LinePrg[p.indice].Label;
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.PSU:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 125, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Label;
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.Pwr_fail:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 108, true);
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.Pwr_Loop:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 109, true);
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;

                case (int)EIngressiUscite.Mains_fault:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 110, true);
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.Battery_fault:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 111, true);
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.Ext_PSU_fault:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 112, true);
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.Ext_PSU_test:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 113, true);
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;

                case (int)EIngressiUscite.fault:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 114, true);
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;

                case (int)EIngressiUscite.Line:
                    label += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                    label += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 115, true);
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.Equation:
                    label = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 116, true) + " " + Convert.ToString(p.indice + 1);
                    label += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Equation[p.indice].Label;
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.Panel:
                    // For Panel, the node's panel label appears twice: at the start and again
                    // after the node suffix.
                    label += _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    label += " " + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 117, true) + " " + Convert.ToString(p.indice + 1);
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.Teleallarme_:
                    // As in CreaStringInOut, this case's text begins with a space because label
                    // starts empty.
                    label += " " + StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 106, true) + " " + Convert.ToString(p.indice + 1);
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
                case (int)EIngressiUscite.Teleallarme_fulletest:
                    label += StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 113, true);
                    label += " (" + StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 118, true) + " " + p.protocollo.ToString() + ")" + _Ram_Globale.LanCluster[_A[0]].Nodo[p.protocollo].Panel.Label;
                    break;
            }
            return label;
        }

        /// <summary>
        /// Builds a fresh local DataSet, loads points through CaricaIngressiApparteneti with "2",
        /// and collects distinct labels from Ingressi and then IngressiNoGruppo. Only labels found
        /// in Ingressi get a row, with "X" under each group holding a point of that label. The
        /// table is then bound to dg, whose first column is made read-only.
        /// </summary>
        public void RiempiGrigliaEquationAttivano(int MaxGruppi, bool LabelGruppi, ref DataGridView dg)
        {
            try
            {
                dg.Columns.Clear();
                List<int> GruppiDisponibili = new List<int>();
                //Verifica quali gruppi sono disponibili
                for (int i = 0; i < MaxGruppi; i++)
                {
                    // A group index counts as available when its MyGrupList entry has at least one
                    // IN or OUT member; i runs up to MaxGruppi, so MyGrupList needs at least
                    // MaxGruppi entries. With MaxGruppi 4 and only groups 1 and 3 in use,
                    // GruppiDisponibili becomes [1, 3].
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
                    {
                        GruppiDisponibili.Add(i);
                    }
                }
                int depth = 0;
                //Creo la struttura
                DataSet data = new DataSet();
                data.Tables.Add("Data");
                // The first column's header is localized text, while the zone column is always
                // named "Zona"; row cells are set by position, so column order matters.
                data.Tables[0].Columns.Add(StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 104, true), Type.GetType("System.String"));//Ingresso uscita
                data.Tables[0].Columns.Add("Zona", Type.GetType("System.String"));
                for (int i = 0; i < GruppiDisponibili.Count; i++)
                {
                    if (depth > MaxGruppi)
                        break;

                    // With LabelGruppi the column name is the group label plus its 1-based
                    // position in the available list, not the group number: [1, 3] gives "label
                    // (1)" and "label (2)". Otherwise the names are "G0", "G1" and so on, replaced
                    // in the headers later.
                    if (LabelGruppi)
                        data.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiDisponibili[i]].Label + " (" + Convert.ToString(i + 1) + ")", Type.GetType("System.String"));//Nome gruppo
                    else
                        data.Tables[0].Columns.Add("G" + i.ToString(), Type.GetType("System.String"));
                }
                //Carico ingressi e zone
                CaricaIngressiApparteneti("2", "", "", "", "", "", 0, GruppiDisponibili, ref data);
                #region |  Evita def Ingressi ripetuti  |
                // Ingressi is read only after the load call above. Ingressitemp keeps each
                // distinct CreaStringInOut label in first-seen order, so labels A, B, A give [A,
                // B].
                List<string> Ingressitemp = new List<string>();
                foreach (IngressoUscite p in Ingressi)
                {
                    // The first label is added here and then matches itself in the loop below, so
                    // it is not added twice.
                    if (Ingressitemp.Count == 0)
                    {
                        Ingressitemp.Add(CreaStringInOut(p));
                    }
                    bool flagAggiungiIngresso = false;
                    foreach (string p1 in Ingressitemp)
                    {
                        if (CreaStringInOut(p).Equals(p1))
                        {
                            flagAggiungiIngresso = true;
                            break;
                        }
                    }
                    if (!flagAggiungiIngresso)
                        Ingressitemp.Add(CreaStringInOut(p));
                }
                // Labels from IngressiNoGruppo join the same list after those from Ingressi and
                // are checked for duplicates the same way.
                foreach (IngressoUscite p in IngressiNoGruppo)
                {
                    if (Ingressitemp.Count == 0)
                    {
                        Ingressitemp.Add(CreaStringInOut(p));
                    }
                    bool flagAggiungiIngresso = false;
                    foreach (string p1 in Ingressitemp)
                    {
                        if (CreaStringInOut(p).Equals(p1))
                        {
                            flagAggiungiIngresso = true;
                            break;
                        }
                    }
                    if (!flagAggiungiIngresso)
                        Ingressitemp.Add(CreaStringInOut(p));
                }
                #endregion
                //Creo gli ingressi
                foreach (string p in Ingressitemp)
                {
                    // The row has one cell per table column: name, zone, then one per available
                    // group. GruppiDisponibili holds only indexes below MaxGruppi, so its count
                    // never exceeds MaxGruppi and the width equals the table's column count.
                    object[] row = new object[2];
                    if (GruppiDisponibili.Count > MaxGruppi)
                        row = new object[MaxGruppi + 2];
                    else
                        row = new object[GruppiDisponibili.Count + 2];
                    // Cells after the name start as empty strings, so unmarked groups and the zone
                    // show blank instead of DBNull.
                    for (int i = 1; i < row.Length; i++) { row[i] = ""; }
                    row[0] = p;
                    //Dictionary indicizzato per string pseudo primary key
                    Dictionary<string, IngressoUscite> Ingressi = new Dictionary<string, IngressoUscite>();
                    // The dictionary is rebuilt for every label. The local named Ingressi hides
                    // the field, so the field is reached as this.Ingressi, and the first point
                    // seen for each label is kept.
                    foreach (IngressoUscite ii in this.Ingressi)
                    {
                        string a11 = CreaStringInOut(ii);
                        if (Ingressi.ContainsKey(a11))
                            continue;
                        else
                            Ingressi.Add(a11, ii);
                    }
                     // The dictionary comes only from this.Ingressi, so a label found only in
                     // IngressiNoGruppo is skipped and gets no row.
                     if (!Ingressi.ContainsKey(row[0].ToString()))
                        continue;
                    // For each group column, every point with this row's label is scanned, and "X"
                    // is set if any has gruppo equal to that column's group index. With available
                    // [1, 3] and label A in groups 1 and 3, cells 2 and 3 both get "X".
                    for (int i = 0; i < GruppiDisponibili.Count; i++)
                    {
                        foreach (IngressoUscite p1 in this.Ingressi)
                        {
                            if (row[0].ToString() == CreaStringInOut(p1))
                            {
                                if (p1.gruppo == GruppiDisponibili[i])
                                {
                                    row[i + 2] = "X";
                                }
                            }
                        }
                    }
                    data.Tables[0].Rows.Add(row);                    
                }
                // Binding creates the grid columns from the table, so column settings must come
                // after this line.
                dg.DataSource = data.Tables[0];
                if (dg.ColumnCount > 0)
                {
                    dg.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                    if (dg.ColumnCount > 1)
                        dg.Columns[1].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                    dg.Columns[0].Width = 300;
                    dg.Columns[0].ReadOnly = true;
                    dg.AllowUserToDeleteRows = false;
                    dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                    dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                    // The table always has the two fixed columns, so Columns[1] exists here; when
                    // IndexVertical is below 2 the zone column is hidden.
                    if (IndexVertical < 2)
                        dg.Columns[1].Visible = false;
                }
                // Without LabelGruppi the "G" names stay as column names, but the headers show the
                // group label with the 1-based group number: group index 3 shows as "(4)". This
                // differs from the position number used when LabelGruppi is set.
                if (!LabelGruppi)
                {
                    for (int ig = 2; ig < dg.Columns.Count; ig++)
                    {
                        if (depth > MaxGruppi)
                            break;

                        dg.Columns[ig].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiDisponibili[ig - 2]].Label + " (" + Convert.ToString(GruppiDisponibili[ig - 2] + 1) + ")";
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Callcola alla fine della configurazione i gruppi niente di piu niente di meno 
        /// </summary>
        public void RiempiGrigliaIngressiZone_and_Equation(int MaxGruppi, bool LabelGruppi, ref DataGridView dg, ref DataSet dt)
        {
            // Works like RiempiGrigliaEquationAttivano but fills the caller's dt, loads with "1",
            // takes labels only from Ingressi, gives every distinct label a row, and fills the
            // zone column. dt should have no tables yet: the new table is read as Tables[0], and
            // adding a second table named "Data" throws, which the catch ignores.
            try
            {
                dg.Columns.Clear();
                List<int> GruppiDisponibili = new List<int>();
                //Verifica quali gruppi sono disponibili
                for (int i = 0; i < MaxGruppi; i++)
                {
                    // Same availability test as in RiempiGrigliaEquationAttivano: a group counts
                    // when it has any IN or OUT member, and MyGrupList needs at least MaxGruppi
                    // entries.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
                    {
                        GruppiDisponibili.Add(i);
                    }
                }
                int depth = 0;
                //Creo la struttura                
                dt.Tables.Add("Data");
                // The first header joins two localized texts with " + ", and the zone column here
                // also takes a localized header.
                dt.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 111, true) + " + " + StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 104, true), Type.GetType("System.String"));//Ingresso uscita
                dt.Tables[0].Columns.Add(StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 101, true), Type.GetType("System.String"));
                for (int i = 0; i < GruppiDisponibili.Count; i++)
                {
                    if (depth > MaxGruppi)
                        break;

                    // With LabelGruppi the column name is the bare group label, so two available
                    // groups with the same label make Columns.Add throw, and the whole grid is
                    // left unbound.
                    if (LabelGruppi)
                        dt.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiDisponibili[i]].Label, Type.GetType("System.String"));//Nome gruppo
                    else
                        dt.Tables[0].Columns.Add("G" + i.ToString(), Type.GetType("System.String"));
                }
                //Carico ingressi e zone
                CaricaIngressiApparteneti("1", "", "", "", "", "", 0, GruppiDisponibili, ref dt);                
                #region |  Evita def Ingressi ripetuti  |                
                // Only Ingressi is merged into distinct labels here; IngressiNoGruppo is not read
                // by this method.
                List<string> Ingressitemp = new List<string>();                
                foreach (IngressoUscite p in Ingressi)
                {
                    if (Ingressitemp.Count == 0)
                    {
                        Ingressitemp.Add(CreaStringInOut(p));
                    }
                    bool flagAggiungiIngresso = false;
                    foreach (string p1 in Ingressitemp)
                    {
                        if (CreaStringInOut(p).Equals(p1))
                        {
                            flagAggiungiIngresso = true;
                            break;
                        }
                    }
                    if (!flagAggiungiIngresso)
                        Ingressitemp.Add(CreaStringInOut(p));
                }
                #endregion
                //Creo gli ingressi
                foreach (string p in Ingressitemp)
                {
                    // Same width rule as above: two fixed cells plus one per available group,
                    // never more than MaxGruppi + 2.
                    object[] row = new object[2];
                    if (GruppiDisponibili.Count > MaxGruppi)
                        row = new object[MaxGruppi + 2];
                    else
                        row = new object[GruppiDisponibili.Count + 2];
                    for (int i = 1; i < row.Length; i++)
                    {
                        row[i] = "";
                    }
                    row[0] = p;

                    // Rows are added with blank cells first, and the loop below fills the group
                    // marks and the zone in the table itself.
                    dt.Tables[0].Rows.Add(row);
                }
                // Cells of rows already in the table are changed in place, and no rows are added
                // during this loop. For each group column every point with the row's label is
                // checked again.
                foreach (DataRow row in dt.Tables[0].Rows)
                {
                    for (int i = 0; i < GruppiDisponibili.Count; i++)
                    {
                        foreach (IngressoUscite p1 in Ingressi)
                        {
                            if (row[0].ToString() == CreaStringInOut(p1))
                            {
                                if (p1.gruppo == GruppiDisponibili[i])
                                {
                                    row[i + 2] = "X";
                                }
                                // A cabinet value of 65535 leaves the zone cell untouched; any
                                // other value indexes the node's Zone array. If several points
                                // share a label, the last one seen sets the zone.
                                if (!(p1.cabinet == 65535))
                                    row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[p1.cabinet].Label;
                            }

                        }
                    }
                }
                // The grid columns exist only after binding, so widths and visibility are set
                // after this line.
                dg.DataSource = dt.Tables[0];
                if (dg.ColumnCount > 0)
                {
                    dg.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                    dg.Columns[0].Width = 300;
                    // The table always has at least two columns, so the zone column can be sized
                    // without a count check.
                    dg.Columns[1].Width = 150;
                    dg.Columns[0].ReadOnly = true;
                    dg.AllowUserToDeleteRows = false;
                    dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                    dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                    // As in the other grid, the zone column is hidden when IndexVertical is below
                    // 2.
                    if (IndexVertical < 2)
                        dg.Columns[1].Visible = false;
                }
                if (!LabelGruppi)
                {
                    for (int ig = 2; ig < dg.Columns.Count; ig++)
                    {
                        if (depth > MaxGruppi)
                            break;

                        // The header becomes the group label with no number, unlike
                        // RiempiGrigliaEquationAttivano, which adds the 1-based group number.
                        dg.Columns[ig].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiDisponibili[ig - 2]].Label;
                    }
                }
            }
            catch (Exception)
            {                
            }
        }
    }
}
