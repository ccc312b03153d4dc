/*
 * Builds readable labels for one programmed point of a panel node. The node is found in the shared
 * RAM image by cluster and node index, and the point by a type code plus module, loop and index
 * numbers. Each method starts from an empty string and lets at most one block, chosen by the type
 * code, append text: localized captions from StringheFunct.CercaStringa, one-based numbers and the
 * point's stored Label. CreaStringIn covers the widest set of type codes and treats only the model
 * "PRAESIDIA" specially. CreaStringInIAS and CreaStringInOUtIAS also accept "PRAESIDIA-ULTRA" and
 * read equations from EquationIAS. All three only read the RAM image and keep no state between
 * calls.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices; //Per DLLIMPORT

using System.Security.Cryptography;

using MetroFramework;
using Ionic;
using Ionic.Zip;

using System.Management;
using System.Security.Principal;

using System.Net.NetworkInformation;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// Returns the label for the point described by p inside node _A[1] of cluster _A[0], so _A
        /// must hold at least two valid indices. The type code A_tipo_IN picks the block. The ifs
        /// are not chained with else, but each tests a different constant, so at most one runs; a
        /// code that matches none of them returns an empty string. Indices in p reach the RAM
        /// arrays as stored, and an index outside those arrays throws instead of producing a
        /// fallback label.
        /// </summary>
        public static string CreaStringIn(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, globaldatatype _DatiGlobali, int []_A , AnchiseGeneral.T_GroupList_IN p) //Utilizzata in ricerca combinata
        {
            // Starts empty so every block can append with + or +=. Type 7 assigns with = instead,
            // which gives the same result because nothing has been added yet.
            string Label_Input = "";
            // Type 1 reads a device under LoopModulePrg and builds a bracketed code, then the
            // device Label, then its serial number.
            if (p.A_tipo_IN == 1)
            {
                Label_Input = "(" + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 100, true);
                // The loop number merges module and loop as Modulo_IN * 2 + Loop_IN + 1, padded to
                // at least two digits. The device index stays zero-based and is padded to three
                // digits. For example, module 1, loop 0 and index 7 give "03" and "007", placed
                // around entry 101 of table 203. Padding never cuts digits, so a sum of 120 prints
                // as "120".
                Label_Input = Label_Input +
                      (p.Modulo_IN * 2 + (p.Loop_IN + 1)).ToString("00") +
                      StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 101, true) +
                      p.indice_IN.ToString("000") + ")";
                // The device's own Label follows the bracketed code after a single space.
                Label_Input = Label_Input + " " +
                       _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.Modulo_IN].LoopPrg[p.Loop_IN].Device[p.indice_IN].CommonLinePrg.Label;
                // The serial number is first turned into its decimal text, then passed to
                // ConvertAny2Any with the arguments 10 and 16, and the result is appended after a
                // space.
                Label_Input = Label_Input + " " +
                       AnchiseFunction.ConvertAny2Any(
                          _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.Modulo_IN].LoopPrg[p.Loop_IN].Device[p.indice_IN].SerialNumber.ToString(), 10, 16);
            }
            // Type 2 reads NacsModule[Modulo_IN].NacPrg[indice_IN].
            if (p.A_tipo_IN == 2)
            {
                // Only the next line depends on the model test, which is an exact, case-sensitive
                // string comparison. For any other model the module caption and number are
                // skipped, and the label begins with the space added on the following line.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 102, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                // Runs for every model: entry 107 of table 203 and the one-based index, so
                // indice_IN 0 prints as 1.
                Label_Input = Label_Input + " " +StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " +  System.Convert.ToString(p.indice_IN + 1);
                Label_Input = Label_Input + " " +
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.Modulo_IN].NacPrg[p.indice_IN].CommonLinePrg.Label;
            }
            // Type 4 follows the type 2 pattern but uses entry 104 for the module caption, reads
            // IOModule16 lines and has no model test, so the module number is always shown.
            if (p.A_tipo_IN == 4)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 104, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + System.Convert.ToString(p.indice_IN + 1);
                Label_Input = Label_Input + " " +
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.Modulo_IN].LinePrg[p.indice_IN].Label;
            }
            // Type 6 reads BessPrg and takes its module caption from table 525 instead of table
            // 203.
            if (p.A_tipo_IN == 6)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                // The caption entry is chosen by the index itself, 101 + indice_IN, so indice_IN 2
                // looks up entry 103 of table 525. The index is not printed as a number.
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 101+p.indice_IN, true);
                Label_Input = Label_Input + " " +
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[p.Modulo_IN].LinePrg[p.indice_IN].Label;
            }
            // Types 30 to 36 share the table 525 module caption with type 6. They differ only in
            // the table 203 entry appended after it: 108 for type 30, up to 114 for type 36. None
            // of them reads a Label from the RAM image.
            if (p.A_tipo_IN == 30)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 108, true);
            }
            if (p.A_tipo_IN == 31)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 109, true);
            }
            if (p.A_tipo_IN == 32)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 110, true);
            }
            if (p.A_tipo_IN == 33)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 111, true);
            }
            if (p.A_tipo_IN == 34)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 112, true);
            }
            if (p.A_tipo_IN == 35)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 113, true);
            }
            if (p.A_tipo_IN == 36)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 114, true);
            }
            // Types 20 to 26 use the same suffix entries 108 to 114 as types 30 to 36, but their
            // prefix depends on the node model.
            if (p.A_tipo_IN == 20)
            {
                // Only the module caption is conditional. A PRAESIDIA node gets entry 106 of table
                // 203 with the one-based module number; any other model gets entry 103 of table
                // 253 with no number.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO=="PRAESIDIA")
                Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                    // Despite its indentation this line is outside the else and runs for both
                    // models.
                    Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 108, true);    //(203, 108)(") RIPETITORE ")
            }
            if (p.A_tipo_IN == 21)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);//(203, 106)(") Loop")
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 109, true);
            }
            if (p.A_tipo_IN == 22)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 110, true);
            }
            if (p.A_tipo_IN == 23)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 111, true);
            }
            if (p.A_tipo_IN == 24)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 112, true);
            }
            if (p.A_tipo_IN == 25)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 113, true);
            }
            if (p.A_tipo_IN == 26)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 114, true);
            }
            // Type 7 reads Equation[indice_IN] and ignores Modulo_IN and Loop_IN.
            if (p.A_tipo_IN == 7)
            {
                Label_Input = StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 116, true) + " " + System.Convert.ToString(p.indice_IN + 1);
                Label_Input = Label_Input + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[p.indice_IN].Label;
            }
            if (p.A_tipo_IN == 100) //Pannello
            {
                // The panel label comes first, followed by entry 117 and the one-based index.
                // Modulo_IN and Loop_IN are not used.
                Label_Input += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label;
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 117, true) + " " + System.Convert.ToString(p.indice_IN + 1);
            }
            // Type 60 reads TerminalPrg[indice_IN].
            if (p.A_tipo_IN == 60)
            {
                // The text is appended after a leading space, so a type 60 label begins with a
                // space. Its caption comes from table 522.
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 113, true) + " " + System.Convert.ToString(p.indice_IN + 1);
                Label_Input = Label_Input + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[p.indice_IN].CommonLinePrg.Label;
            }

            // These four codes only append a caption and never read the node, so for them neither
            // _A nor the model matters.
            if(   p.A_tipo_IN==110 ||   // Voce
                    p.A_tipo_IN== 111 ||    // Segnalazione
                        p.A_tipo_IN== 112 ||    // Voce/Segnalazione
                                p.A_tipo_IN== 113       // Voce/Pre-Alarm
                )
            {
                // The entry number is the type code minus 4, so codes 110 to 113 map to entries
                // 106 to 109 of table 322; code 112, for example, looks up entry 108.
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, p.A_tipo_IN-4, true) ;
           }
            // Returns an empty string when A_tipo_IN matched no block, for example type 3 or 5.
            return Label_Input;
        }
        /// <summary>
        /// Same contract as CreaStringIn but with fewer types: 1, 2, 4, 7, 20 to 26 and 100. Types
        /// 6, 30 to 36, 60 and 110 to 113 return an empty string here. Nodes of either PRAESIDIA
        /// model get the module captions, and type 7 labels come from EquationIAS.
        /// </summary>
        public static string CreaStringInIAS(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, globaldatatype _DatiGlobali, int[] _A, AnchiseGeneral.T_GroupList_IN p) //Utilizzata in ricerca combinata
        {
            string Label_Input = "";
            if (p.A_tipo_IN == 1)
            {
                Label_Input = "(" + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 100, true);
                // Built exactly as in CreaStringIn: module 0, loop 1 and index 12 give "02" and
                // "012".
                Label_Input = Label_Input +
                      (p.Modulo_IN * 2 + (p.Loop_IN + 1)).ToString("00") +
                      StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 101, true) +
                      p.indice_IN.ToString("000") + ")";
                Label_Input = Label_Input + " " +
                       _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.Modulo_IN].LoopPrg[p.Loop_IN].Device[p.indice_IN].CommonLinePrg.Label;
                Label_Input = Label_Input + " " +
                       AnchiseFunction.ConvertAny2Any(
                          _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.Modulo_IN].LoopPrg[p.Loop_IN].Device[p.indice_IN].SerialNumber.ToString(), 10, 16);
            }
            // Type 2 reads the same NacPrg line as in CreaStringIn; only the set of accepted model
            // names differs.
            if (p.A_tipo_IN == 2)
            {
                // Either exact model name turns on the module caption. Any other name, including
                // one with different letter case, skips it.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA"|| _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 102, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + System.Convert.ToString(p.indice_IN + 1);
                Label_Input = Label_Input + " " +
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.Modulo_IN].NacPrg[p.indice_IN].CommonLinePrg.Label;
            }
            // Type 4 has no model test, so the module caption and number always appear.
            if (p.A_tipo_IN == 4)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 104, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + System.Convert.ToString(p.indice_IN + 1);
                Label_Input = Label_Input + " " +
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.Modulo_IN].LinePrg[p.indice_IN].Label;
            }
            // The same two-name model test is repeated in every block from 20 to 26. A model name
            // added to only some blocks would make those types label differently from the rest.
            if (p.A_tipo_IN == 20)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 108, true);    //(203, 108)(") RIPETITORE ")
            }
            if (p.A_tipo_IN == 21)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);//(203, 106)(") Loop")
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 109, true);
            }
            if (p.A_tipo_IN == 22)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 110, true);
            }
            if (p.A_tipo_IN == 23)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 111, true);
            }
            if (p.A_tipo_IN == 24)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 112, true);
            }
            if (p.A_tipo_IN == 25)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 113, true);
            }
            if (p.A_tipo_IN == 26)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(p.Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 114, true);
            }
            // Unlike CreaStringIn, type 7 here reads EquationIAS, so the same index can produce a
            // different Label from the two methods.
            if (p.A_tipo_IN == 7)
            {
                Label_Input = StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 116, true) + " " + System.Convert.ToString(p.indice_IN + 1);
                Label_Input = Label_Input + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[p.indice_IN].Label;
            }
            if (p.A_tipo_IN == 100) //Pannello
            {
                // Panel handling matches CreaStringIn: panel label, entry 117, then the one-based
                // index.
                Label_Input += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label;
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 117, true) + " " + System.Convert.ToString(p.indice_IN + 1);
            }

            // Returns an empty string for any type code not listed above.
            return Label_Input;
        }
        /// <summary>
        /// Produces the same labels as CreaStringInIAS, but the point arrives as four separate
        /// bytes instead of a T_GroupList_IN. It also adds type 3, which reads RelayModule. Because
        /// the parameters are bytes, every index lies between 0 and 255, and the one-based numbers
        /// shown never exceed 256.
        /// </summary>
        public static string CreaStringInOUtIAS(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, globaldatatype _DatiGlobali, int[] _A, byte A_tipo_IN, byte Modulo_IN, byte Loop_IN, byte indice_IN) //Utilizzata in ricerca combinata
        {
            string Label_Input = "";
            if (A_tipo_IN == 1)
            {
                Label_Input = "(" + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 100, true);
                // The byte values are promoted to int before the arithmetic, so the sum cannot
                // wrap. Module 255 with loop 255 gives 766, which prints as three digits despite
                // the "00" format.
                Label_Input = Label_Input +
                      (Modulo_IN * 2 + (Loop_IN + 1)).ToString("00") +
                      StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 101, true) +
                      indice_IN.ToString("000") + ")";
                Label_Input = Label_Input + " " +
                       _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo_IN].LoopPrg[Loop_IN].Device[indice_IN].CommonLinePrg.Label;
                // As in the other methods, the decimal text of the serial number goes through
                // ConvertAny2Any with 10 and 16.
                Label_Input = Label_Input + " " +
                       AnchiseFunction.ConvertAny2Any(
                          _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo_IN].LoopPrg[Loop_IN].Device[indice_IN].SerialNumber.ToString(), 10, 16);
            }
            // Type 2 behaves exactly as in CreaStringInIAS, including the two accepted model
            // names.
            if (A_tipo_IN == 2)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 102, true) + " " + System.Convert.ToString(Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + System.Convert.ToString(indice_IN + 1);
                Label_Input = Label_Input + " " +
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Modulo_IN].NacPrg[indice_IN].CommonLinePrg.Label;
            }
            // Type 3 exists only in this method. Like type 4 it has no model test, so the label
            // always starts with entry 103 and the one-based module number.
            if (A_tipo_IN == 3)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 103, true) + " " + System.Convert.ToString(Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + System.Convert.ToString(indice_IN + 1);
                // Reads RelePrg[indice_IN] under RelayModule[Modulo_IN]. This line uses the Label
                // directly rather than a CommonLinePrg.Label, as type 4 also does.
                Label_Input = Label_Input + " " +
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[Modulo_IN].RelePrg[indice_IN].Label;
            }
            if (A_tipo_IN == 4)
            {
                Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 104, true) + " " + System.Convert.ToString(Modulo_IN + 1);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + System.Convert.ToString(indice_IN + 1);
                Label_Input = Label_Input + " " +
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[Modulo_IN].LinePrg[indice_IN].Label;
            }
            // Types 20 to 26 build the same model-dependent prefix as in the other two methods;
            // only the table 203 suffix entry changes, from 108 for type 20 to 114 for type 26.
            if (A_tipo_IN == 20)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 108, true);    //(203, 108)(") RIPETITORE ")
            }
            if (A_tipo_IN == 21)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(Modulo_IN + 1);//(203, 106)(") Loop")
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 109, true);
            }
            if (A_tipo_IN == 22)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 110, true);
            }
            if (A_tipo_IN == 23)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 111, true);
            }
            if (A_tipo_IN == 24)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 112, true);
            }
            if (A_tipo_IN == 25)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 113, true);
            }
            if (A_tipo_IN == 26)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    Label_Input = Label_Input + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " + System.Convert.ToString(Modulo_IN + 1);
                else Label_Input += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 114, true);
            }
            // Type 7 reads EquationIAS with the byte index, which is shown one-based.
            if (A_tipo_IN == 7)
            {
                Label_Input = StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 116, true) + " " + System.Convert.ToString(indice_IN + 1);
                Label_Input = Label_Input + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[indice_IN].Label;
            }
            if (A_tipo_IN == 100) //Pannello
            {
                // Same panel text as the other methods; Modulo_IN and Loop_IN are ignored.
                Label_Input += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label;
                Label_Input = Label_Input + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 117, true) + " " + System.Convert.ToString(indice_IN + 1);
            }

            // Returns an empty string for type codes other than 1 to 4, 7, 20 to 26 and 100.
            return Label_Input;
        }
    }
}
