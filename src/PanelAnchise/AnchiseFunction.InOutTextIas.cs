/*
 * Builds the texts that describe one input or output point `p` on the node reached through
 * `_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]`. A branch chosen by `p.tipo` reads that point's
 * label, zone and serial number from the node's module tables. It joins them with texts fetched by
 * `StringheFunct.CercaStringa` from `_DatiGlobali.StringheGlobali`. The result is a five-slot
 * array: slot 0 is the description, slot 1 the number, slot 2 the zone label and slot 3 the serial
 * text. The method keeps no state between calls and writes nothing back into either structure.
 */
using System;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using System.Runtime.CompilerServices;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// `_A[0]` picks the cluster and `_A[1]` the node, and every branch reads through that
        /// pair. The `tipo` tests are separate `if`s rather than `else if`, but each compares
        /// against a different constant, so at most one branch runs. A `tipo` not listed here
        /// leaves slot 0 null and slot 1 at its default.
        /// </summary>
        public static string[] CreaStringInOutIAS(Tag_RAM_Globale _Ram_Globale, globaldatatype _DatiGlobali, int[] _A, IngressoUscite p)
        {
            // Slots start as null. Slot 4 is never assigned here, and slots 2 and 3 stay null
            // unless a branch fills them.
            string[] Array = new string[5];
            // The default point number is one-based, so `indice` 0 shows as "1". Only `tipo` 1
            // replaces it.
            Array[1] = Convert.ToString(p.indice + 1);
            if (p.tipo == 1)
            {
                // This branch assigns slot 0 outright with a leading parenthesis. The other
                // branches append with `+=`, which works on a null slot because C# string
                // concatenation treats null as empty.
                Array[0] = "(" + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 100, true);
                // The loop number is `loopModulo * 2 + loopOnModulo + 1`, padded to two digits.
                // For example, `loopModulo` 1 and `loopOnModulo` 0 give 1*2+0+1 = 3, shown as
                // "03".
                Array[0] += (p.loopModulo * 2 + (p.loopOnModulo + 1)).ToString("00");
                // The device index is padded to three digits, so `indice` 7 becomes "007". The
                // closing parenthesis ends the bracketed prefix before the label.
                Array[0] += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 101, true) + p.indice.ToString("000") + ")";
                Array[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Label;
                // For loop devices slot 1 holds the zero-based index, unlike the one-based default
                // set above.
                Array[1] = p.indice.ToString();

                // The zone label is looked up only when `Zona` is 1000 or less. For example,
                // `Zona` 5 fills slot 2 from `Zone[5]`, while `Zona` 1001 leaves slot 2 null.
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Zona > 1000) == false)
                {
                    ushort indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Zona;
                    Array[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[indice].Label;
                }

                // The serial number's decimal text is passed to `ConvertAny2Any` with 10 and 16.
                // Its result fills slot 3, and only `tipo` 1 fills this slot.
                Array[3] = ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].SerialNumber.ToString(), 10, 16);
            }

            if (p.tipo == 2)
            {
                // The model test is an exact, case-sensitive string comparison. Only the two
                // listed models get the `(125,124)` text followed by the one-based module number.
                // Any other model gets the `(253,100)` text with no module number.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA"
                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 124, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                { Array[0] += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true); }

                // The output number is one-based, so `indice` 0 prints "1". The line label follows
                // after a space.
                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                Array[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Label;

                // The same 1000 limit applies as for loop devices. Here the zone is read from the
                // NAC line's `CommonLinePrg`.
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona > 1000) == false)
                {
                    ushort indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona;
                    Array[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[indice].Label;
                }
            }

            if (p.tipo == 3)
            {
                // For relays the model-specific text is `(125,126)`, and the fallback for other
                // models is `(253,101)`.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA"
                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 126, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                { Array[0] += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101, true); }

                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                Array[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Label;

                // Relay entries carry `Zona` and `Label` directly rather than under
                // `CommonLinePrg`, so this branch reads them one level higher than the NAC and PSU
                // branches do.
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Zona > 1000) == false)
                {
                    ushort indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Zona;
                    Array[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[indice].Label;
                }
            }

            if (p.tipo == 4)
            {
                // I/O module points skip the model test. They always show the `(125,127)` text and
                // the one-based module number.
                Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 127, true) + " " + Convert.ToString(p.loopModulo + 1);
                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                Array[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Label;

                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Zona > 1000) == false)
                {
                    ushort indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Zona;
                    Array[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[indice].Label;
                }
            }

            if (p.tipo == 5)
            {
                // The power-supply branch reads its lines from `PSUModule[...].NacPrg`, with the
                // `(125,125)` text as prefix.
                Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 125, true) + " " + Convert.ToString(p.loopModulo + 1);
                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                Array[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Label;

                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona > 1000) == false)
                {
                    ushort indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona;
                    Array[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[indice].Label;
                }
            }

            if (p.tipo == 20) {
                // Types 20 through 27 share the same prefix logic. They differ only in the final
                // text id, which is `tipo + 88`, so 20 uses 108 and 27 uses 115. No point number,
                // label or zone is added. The fallback branch starts with a space, so for other
                // models slot 0 begins with a blank.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA"
                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                { Array[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true); }

                // This appends the text specific to type 20 (id 108) after a space.
                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 108, true);
            }

            if (p.tipo == 21)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA"
                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                { Array[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true); }

                // This appends the text for type 21 (id 109).
                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 109, true);
            }

            if (p.tipo == 22) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA"
                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                { Array[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true); }

                // This appends the text for type 22 (id 110).
                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 110, true);
            }

            if (p.tipo == 23)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA"
                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                { Array[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true); }

                // This appends the text for type 23 (id 111).
                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 111, true);
            }

            if (p.tipo == 24)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA"
                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                { Array[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true); }

                // This appends the text for type 24 (id 112).
                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 112, true);
            }

            if (p.tipo == 25)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA"
                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                { Array[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true); }

                // This appends the text for type 25 (id 113).
                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 113, true);
            }

            if (p.tipo == 26)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA"
                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                { Array[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true); }

                // This appends the text for type 26 (id 114).
                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 114, true);
            }

            if (p.tipo == 27)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA"
                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Array[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                { Array[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true); }

                // This appends the text for type 27 (id 115).
                Array[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 115, true);
            }

            if (p.tipo == 7) {
                // Equation entries use the `(125,116)` text, the one-based equation number and the
                // label from `EquationIAS[indice]`. No zone is set.
                Array[0] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 116, true) + " " + Convert.ToString(p.indice + 1);
                Array[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[p.indice].Label;
            }

            if (p.tipo == 100)
            {
                // The panel's `PanelFPAMIAS` label comes first, then the `(125,117)` text and the
                // one-based number.
                Array[0] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS.Label;
                Array[0] += " " + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 117, true) + " " + Convert.ToString(p.indice + 1);
            }

            if (p.tipo == 50)
            {
                // Slot 0 starts with a space here, followed by the `(245,106)` text and the
                // one-based number.
                Array[0] += " " + StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 106, true) + " " + Convert.ToString(p.indice + 1);
            }

            if (p.tipo == 51)
            {
                // Type 51 is a single looked-up text with no number.
                Array[0] += StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 113, true);
            }

            if (p.tipo == 150) {
                // The audio zone number is wrapped in parentheses before the label. For example,
                // `indice` 2 gives " (<text> 3) " followed by the label of `AudioZone[2]`.
                Array[0] += " (" + StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 124, true) + " " + Convert.ToString(p.indice + 1);
                Array[0] += ") " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[p.indice].Label;
            }

            if (p.tipo == 151) {
                // Type 51's sibling, type 151, uses a fixed literal rather than a text from the
                // string table, so it does not change with the table's contents.
                Array[0] += "TALMENEX EVAC END MSG";
            }

            // Callers receive the array even when no branch matched. In that case only slot 1 is
            // set.
            return Array;
        }
    }
}
