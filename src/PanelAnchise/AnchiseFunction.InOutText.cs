/*
 * Builds the display row for one panel input or output point, picking the data source and wording
 * from p.tipo. _A[0] selects the LAN cluster and _A[1] the node inside the global RAM image.
 * Labels and zone names come from that image, and captions come from StringheFunct.CercaStringa
 * lookups in the global string table. The method returns five text slots: slot 0 is the
 * description, slot 1 the point number, slot 2 the zone label and slot 3 the serial number, filled
 * only for loop devices. Each tipo value matches at most one if block, so a single branch writes
 * the result.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;


namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        #region CreaStringInOut

        /// <summary>
        /// p.loopModulo picks the module, or the loop module for tipo 1, and p.indice picks the
        /// point within it. Both are zero-based indexes into the node's arrays. An index outside an
        /// array's length makes the array access throw. A tipo that no branch matches returns an
        /// array where only slot 1 is filled.
        /// </summary>
        public static string[] CreaStringInOut(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, globaldatatype _DatiGlobali, int[] _A, IngressoUscite p)
        {
            // Slots that the chosen branch does not write stay null. Index 4 is not written
            // anywhere in this method, so callers always receive null there.
            string[] Stringa = new string[5];
            // The default point number is one-based, so indice 0 gives "1". The tipo 1 branch
            // later replaces it with the zero-based value.
            Stringa[1] = Convert.ToString(p.indice + 1);
            // Loop device. It is the only branch that fills all of slots 0 to 3. It assigns slot 0
            // with = rather than appending to it.
            if (p.tipo == 1)
            {
                Stringa[0] = "(" + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 100, true);
                // The loop number assumes two loops per loop module. For example, loopModulo 1 and
                // loopOnModulo 0 give 1*2 + 0 + 1 = 3, which format "00" writes as "03".
                Stringa[0] += ((p.loopModulo * 2) + (p.loopOnModulo + 1)).ToString("00");
                // The device address is padded to three digits, so indice 7 becomes "007". The
                // result looks like "(" + caption + "03" + caption + "007" + ")" followed by the
                // device label.
                Stringa[0] += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 101, true) + p.indice.ToString("000") + ")";
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Label;
                // For loop devices slot 1 holds the raw zero-based address, so indice 7 gives "7",
                // not "8".
                Stringa[1] = p.indice.ToString();
                // A zone number above 1000 skips the zone lookup and leaves slot 2 null. Any value
                // up to 1000 is used directly as an index into the node's Zone array, so it must
                // be in range for that array.
                if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Zona > 1000))
                {
                    ushort z = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Zona;
                    Stringa[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[z].Label;
                }
                // The serial number's decimal text is passed to ConvertAny2Any with the bases 10
                // and 16, and the result becomes slot 3.
                Stringa[3] = ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.loopModulo].LoopPrg[p.loopOnModulo].Device[p.indice].SerialNumber.ToString(), 10, 16);
            }
            if (p.tipo == 2)
            {
                // The model test compares exact, case-sensitive strings. Only these two names get
                // the numbered module caption. Any other model gets a fixed caption with no module
                // number.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // The module number shown is one-based, so loopModulo 0 is displayed as 1.
                    Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 124, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else Stringa[0] += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true);
                // Types 2 to 6 share the same layout: module caption, line caption, one-based line
                // number, line label and optional zone. Only the source collection and the string
                // ids differ.
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Label;
                if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona > 1000))
                {
                    ushort z = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona;
                    Stringa[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[z].Label;
                }
            }
            if (p.tipo == 3)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 126, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else Stringa[0] += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101, true);
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                // Relay outputs keep Label and Zona directly on the RelePrg entry rather than
                // under CommonLinePrg.
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Label;
                if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Zona > 1000))
                {
                    ushort z = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.loopModulo].RelePrg[p.indice].Zona;
                    Stringa[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[z].Label;
                }
            }
            // Tipo 4 has no model check, so it always uses the numbered module caption.
            if (p.tipo == 4)
            {
                Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 127, true) + " " + Convert.ToString(p.loopModulo + 1);
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Label;
                if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Zona > 1000))
                {
                    ushort z = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.loopModulo].LinePrg[p.indice].Zona;
                    Stringa[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[z].Label;
                }
            }
            // Tipo 5 reads NacPrg under PSUModule, which has the same shape as the tipo 2 lines
            // but sits in a different collection.
            if (p.tipo == 5)
            {
                Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 125, true) + " " + Convert.ToString(p.loopModulo + 1);
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Label;
                if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona > 1000))
                {
                    ushort z = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.loopModulo].NacPrg[p.indice].CommonLinePrg.Zona;
                    Stringa[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[z].Label;
                }
            }
            if (p.tipo == 6)
            {
                Stringa[0] += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + Convert.ToString(p.loopModulo + 1);
                // Each line gets its own caption, chosen by string id 101 + indice. So indice 0
                // uses id 101 and indice 2 uses id 103, and the ids stay contiguous for that
                // reason.
                Stringa[0] += " " + StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 101 + p.indice, true);
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[p.loopModulo].LinePrg[p.indice].Label;
                if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[p.loopModulo].LinePrg[p.indice].Zona > 1000))
                {
                    ushort z = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[p.loopModulo].LinePrg[p.indice].Zona;
                    Stringa[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[z].Label;
                }
            }
            // Types 30 to 37 differ only in their second caption. Table 203 id = tipo + 78, so
            // tipo 30 uses 108 and tipo 37 uses 115. These types show no label or zone.
            if (p.tipo == 30)
            {
                Stringa[0] += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + Convert.ToString(p.loopModulo + 1);
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 108, true);
            }
            if (p.tipo == 31)
            {
                Stringa[0] += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + Convert.ToString(p.loopModulo + 1);
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 109, true);
            }
            if (p.tipo == 32)
            {
                Stringa[0] += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + Convert.ToString(p.loopModulo + 1);
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 110, true);
            }
            if (p.tipo == 33)
            {
                Stringa[0] += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + Convert.ToString(p.loopModulo + 1);
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 111, true);
            }
            if (p.tipo == 34)
            {
                Stringa[0] += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + Convert.ToString(p.loopModulo + 1);
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 112, true);
            }
            if (p.tipo == 35)
            {
                Stringa[0] += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + Convert.ToString(p.loopModulo + 1);
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 113, true);
            }
            if (p.tipo == 36)
            {
                Stringa[0] += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + Convert.ToString(p.loopModulo + 1);
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 114, true);
            }
            if (p.tipo == 37)
            {
                Stringa[0] += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + Convert.ToString(p.loopModulo + 1);
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 115, true);
            }
            // Types 20 to 27 use the same captions 108 to 115 as types 30 to 37, with id = tipo +
            // 88. For example, tipo 24 uses id 112. Only the heading differs, and it depends on
            // the model.
            if (p.tipo == 20)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                {
                    // In this branch the model caption is preceded by a space. Since slot 0 starts
                    // out null, the text then begins with a space.
                    Stringa[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                }
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 108, true);
            }
            if (p.tipo == 21)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                {
                    Stringa[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                }
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 109, true);
            }
            if (p.tipo == 22)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                {
                    Stringa[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                }
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 110, true);
            }
            if (p.tipo == 23)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                {
                    Stringa[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                }
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 111, true);
            }
            if (p.tipo == 24)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                {
                    Stringa[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                }
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 112, true);
            }
            if (p.tipo == 25)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                {
                    Stringa[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                }
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 113, true);
            }
            if (p.tipo == 26)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                {
                    Stringa[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                }
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 114, true);
            }
            if (p.tipo == 27)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    Stringa[0] += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                }
                else
                {
                    Stringa[0] += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                }
                Stringa[0] += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 115, true);
            }
            // Tipo 7 assigns slot 0 rather than appending to it. The equation number is one-based
            // and is followed by that equation's label.
            if (p.tipo == 7)
            {
                Stringa[0] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 116, true) + " " + Convert.ToString(p.indice + 1);
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[p.indice].Label;
            }
            // Tipo 100 puts the node's panel label first, then a caption and the one-based index.
            if (p.tipo == 100)
            {
                Stringa[0] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label;
                Stringa[0] += " " + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 117, true) + " " + Convert.ToString(p.indice + 1);
            }
            // Tipo 50 has only a caption and a number, with a leading space. Tipo 51 below has a
            // caption alone, with no number.
            if (p.tipo == 50)
            {
                Stringa[0] += " " + StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 106, true) + " " + Convert.ToString(p.indice + 1);
            }
            if (p.tipo == 51)
            {
                Stringa[0] += StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 113, true);
            }
            // The audio zone caption and its one-based number are wrapped in parentheses before
            // the zone label. For example, indice 0 gives " (" + caption + " 1) " + label.
            if (p.tipo == 150)
            {
                Stringa[0] += " (" + StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 124, true) + " " + Convert.ToString(p.indice + 1);
                Stringa[0] += ") " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[p.indice].Label;
            }
            if (p.tipo == 151)
            {
                // This text is a fixed literal and is not looked up in the string table.
                Stringa[0] += "TALMENEX EVAC END MSG";
            }
            // Types 60 and 61 read the same TerminalPrg entry at indice. They differ only in the
            // caption id, 113 or 114.
            if (p.tipo == 60) /*LOCAL VIRTUAL IN*/
            {
                Stringa[0] += StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 113, true) + " " + Convert.ToString(p.indice + 1);
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[p.indice].CommonLinePrg.Label;
            }
            if (p.tipo == 61) /*LOCAL VIRTUAL OUT*/
            {
                Stringa[0] += StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 114, true) + " " + Convert.ToString(p.indice + 1);
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[p.indice].CommonLinePrg.Label;
            }
            // Tipo 62 refers to the node's single relay entry, so it uses no index or number.
            if (p.tipo == 62) /*LOCAL VIRTUAL OUT RELAY*/
            {
                Stringa[0] += StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 103, true);
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.Label;
            }
            /*--------------VIRTUAL INPUT LOCAL SMART-----------------------------*/
            if (p.tipo == 70) /*LOCAL VIRTUAL IN*/
            {
                // At this point slot 0 already holds the caption, the one-based number and the
                // terminal label. The steps below append more text to it.
                Stringa[0] += StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113, true) + " " + Convert.ToString(p.indice + 1);
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[p.indice].CommonLinePrg.Label;
                // The steps below split indice into a smart level lt and an output t within it, in
                // groups of three. Indices 0 to 2 give level 0, 3 to 5 give level 1, 6 to 8 give
                // level 2, and 9 or more give level 3. For example, indice 7 gives lt 2 and t 1,
                // and indice 10 gives lt 3 and t 1.
                int iss = p.indice;
                int lt = 0;
                int t = 0;
                // For indices below 3, t equals the index itself, which matches iss % 3 in that
                // range.
                if (iss < 3)
                {
                    lt = 0;
                    t = iss;
                }
                else if (iss > 2 && iss < 6)
                {
                    lt = 1;
                    t = iss % 3;
                }
                else if (iss > 5 && iss < 9)
                {
                    lt = 2;
                    t = iss % 3;
                }
                else if (iss > 8)
                {
                    lt = 3;
                    t = iss % 3;
                }
                // The same caption and one-based number are appended a second time. After them
                // comes the label of the mapped output from the local smart level configuration.
                Stringa[0] += StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113, true) + " " + Convert.ToString(p.indice + 1);
                Stringa[0] += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[lt].Outputs[t].Label;
            }
            // The array is returned even if no branch matched. In that case it holds only the
            // one-based number in slot 1.
            return Stringa;
        }

        #endregion

    }


}
