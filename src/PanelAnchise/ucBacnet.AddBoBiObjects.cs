/*
 * Builds the lists of panel objects that a BACnet page offers as binary outputs, binary inputs and
 * T_Bacnet_lsp entries, with one method per kind of hardware: terminal lines, 16-line IO modules,
 * extinguishing boards, loop devices, NAC, PSU and relay modules. Each method clears the list it
 * receives by ref, walks the matching slots of node Nodo[Panel] in _Ram_Globale.LanCluster and
 * keeps only slots that pass an enrollment or type test. For each kept slot it adds one entry with
 * a Type code, a Counter position, a Panel and the slot's Label. The branch of AggiungiNac that
 * hands over to AggiungiTERMINALI_IO is the one exception to this pattern. The stored Panel is
 * always read from a combo box (cmbPanel, cmbPanelBO or cmbPanelBI), so that combo must hold a
 * selected value whose text is a number from 0 to 255. Overloads share a name and are told apart
 * by the list's element type, which also decides the combo box and the Type code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Principal;
using System.Xml.XPath;
using NLog;
using static PanelAnchise.AnchiseGeneral;
using System.Security;
using System.Management;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Security.Cryptography;
using System.Numerics;
using NAudio.Wave;


namespace PanelAnchise
{
    public partial class ucBacnet : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Fills a T_Bacnet_bo list with the panel's terminal slots whose TerminalCfg.type is 2 and
        /// that IsLine accepts. Slots 0 to 3 are eligible on their own. Slots 11-18, 26-33, 41-48
        /// and 56-63 are eligible only when expansion 0, 1, 2 or 3 respectively has a nonzero Type.
        /// Each eligible slot becomes one entry with Type 146 (112 + 34). Its Counter packs the
        /// slots into one series: 0-3 for the base, then 4-11, 12-19, 20-27 and 28-35 for the four
        /// expansions.
        /// </summary>
        public void AggiungiTERMINALI_L(int Block, byte Cluster, byte Panel, byte Nac, ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_bo> MyBacnet_lspApp)
        {
            // Emptied first, so the result holds only what this pass finds and the duplicate
            // search below only sees entries added in this call.
            MyBacnet_lspApp.Clear();
            // q covers 71 terminal slots, 0 to 70. Indexing TerminalCfg.type[q] or TerminalPrg[q]
            // throws if either array is shorter than that.
            for (byte q = 0; q < 71; q++)
            {
                // Only type 2 slots are taken here; type 1 slots are what AggiungiTERMINALI_T
                // lists.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalCfg.type[q]==2)
                {
                    int idx = 0;
                    // Only slots that AnchiseFunction.IsLine accepts go further. The idx it fills
                    // is not used here.
                    if (AnchiseFunction.IsLine(q,ref idx))
                    {
                        // Expansion 0 slots use Counter = q - 7, so slot 11 gives 4 and slot 18
                        // gives 11, right after the four base lines. If this expansion's Type is
                        // 0, the slot falls to the final else, where q < 4 fails and the slot is
                        // skipped.
                        if (q >= 11 && q <= 18 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type!=0)
                        {
                            AnchiseGeneral.T_Bacnet_bo MyLinee = new AnchiseGeneral.T_Bacnet_bo();
                            MyLinee.Type = 112+34;
                            MyLinee.Counter = Convert.ToByte(q - 7);
                            MyLinee.Panel = Panel;
                            // Convert.ToByte on the text throws FormatException for non-numeric
                            // text and OverflowException outside 0-255, and a null SelectedValue
                            // fails on ToString. A panel must therefore be selected in cmbPanelBO
                            // before this runs.
                            int Panel_Converted = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                            // This overwrites the Panel assigned just above, so the stored panel
                            // is always the one chosen in cmbPanelBO.
                            MyLinee.Panel = Convert.ToByte(Panel_Converted);
                            // The label is read from the node picked by the Panel argument, not
                            // from the panel in cmbPanelBO that the entry stores.
                            MyLinee.Label = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[q].CommonLinePrg.Label;

                            // Linear search of the entries added so far. When Equals matches an
                            // existing element, the new entry is dropped instead of being added
                            // twice.
                            bool Found = false;
                            foreach (var Temp in MyBacnet_lspApp)
                            {

                                if (Temp.Equals(MyLinee))
                                {
                                    Found = true;
                                    break;
                                }
                            }

                            if (!Found)
                            {
                                // Slots are visited in ascending order, so in this method the
                                // appended Counters also rise: 0-3 first, then 4-11 and so on.
                                MyBacnet_lspApp.Add(MyLinee);
                            }
                        }
                        else if (q >= 26 && q <= 33&& _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                        {
                            // Expansion 1 slots use Counter = q - 14, so slot 26 gives 12 and slot
                            // 33 gives 19.
                            AnchiseGeneral.T_Bacnet_bo MyLinee = new AnchiseGeneral.T_Bacnet_bo();
                            MyLinee.Type = 112 + 34;
                            MyLinee.Counter = Convert.ToByte(q - 14);
                            MyLinee.Panel = Panel;
                            int Panel_Converted = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                            MyLinee.Panel = Convert.ToByte(Panel_Converted);
                            MyLinee.Label = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[q].CommonLinePrg.Label;

                            bool Found = false;
                            foreach (var Temp in MyBacnet_lspApp)
                            {

                                if (Temp.Equals(MyLinee))
                                {
                                    Found = true;
                                    break;
                                }
                            }

                            if (!Found)
                            {
                                MyBacnet_lspApp.Add(MyLinee);
                            }
                        }
                        else if (q>=41 && q<=48 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type!=0)
                        {
                            // Expansion 2 slots use Counter = q - 21, so slot 41 gives 20 and slot
                            // 48 gives 27.
                            AnchiseGeneral.T_Bacnet_bo MyLinee = new AnchiseGeneral.T_Bacnet_bo();
                            MyLinee.Type = 112 + 34;
                            MyLinee.Counter = Convert.ToByte(q - 21);
                            MyLinee.Panel = Panel;
                            int Panel_Converted = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                            MyLinee.Panel = Convert.ToByte(Panel_Converted);
                            MyLinee.Label = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[q].CommonLinePrg.Label;

                            bool Found = false;
                            foreach (var Temp in MyBacnet_lspApp)
                            {

                                if (Temp.Equals(MyLinee))
                                {
                                    Found = true;
                                    break;
                                }
                            }

                            if (!Found)
                            {
                                MyBacnet_lspApp.Add(MyLinee);
                            }
                        }
                        else if (q >= 56 && q <= 63 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0)
                        {
                            // Expansion 3 slots use Counter = q - 28, so slot 56 gives 28 and slot
                            // 63 gives 35.
                            AnchiseGeneral.T_Bacnet_bo MyLinee = new AnchiseGeneral.T_Bacnet_bo();
                            MyLinee.Type = 112 + 34;
                            MyLinee.Counter = Convert.ToByte(q - 28);
                            MyLinee.Panel = Panel;
                            int Panel_Converted = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                            MyLinee.Panel = Convert.ToByte(Panel_Converted);
                            MyLinee.Label = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[q].CommonLinePrg.Label;

                            bool Found = false;
                            foreach (var Temp in MyBacnet_lspApp)
                            {

                                if (Temp.Equals(MyLinee))
                                {
                                    Found = true;
                                    break;
                                }
                            }

                            if (!Found)
                            {
                                MyBacnet_lspApp.Add(MyLinee);
                            }
                        }
                        else
                        {
                            // Only base slots 0 to 3 are kept, with Counter equal to the slot
                            // number. Any other slot that reaches this branch adds nothing,
                            // whether it belongs to an expansion whose Type is 0 or lies outside
                            // every range.
                            if (q < 4)
                            {
                                AnchiseGeneral.T_Bacnet_bo MyLinee = new AnchiseGeneral.T_Bacnet_bo();
                                MyLinee.Type = 112 + 34;
                                MyLinee.Counter = Convert.ToByte(q);
                                MyLinee.Panel = Panel;
                                int Panel_Converted = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                                MyLinee.Panel = Convert.ToByte(Panel_Converted);
                                MyLinee.Label = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[q].CommonLinePrg.Label;

                                bool Found = false;
                                foreach (var Temp in MyBacnet_lspApp)
                                {

                                    if (Temp.Equals(MyLinee))
                                    {
                                        Found = true;
                                        break;
                                    }
                                }

                                if (!Found)
                                {
                                    MyBacnet_lspApp.Add(MyLinee);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Fills a T_Bacnet_lsp list with terminal slots whose TerminalCfg.type is 1, with no
        /// IsLine check. Base slots 4 to 8 are eligible on their own. Slots 19-24, 34-39, 49-54 and
        /// 64-69 are eligible only when expansion 0, 1, 2 or 3 has a nonzero Type. Each entry gets
        /// Type 145 (112 + 33), and its Panel comes from cmbPanel rather than cmbPanelBO.
        /// </summary>
        public void AggiungiTERMINALI_T(int Block, byte Cluster, byte Panel, byte Nac,ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_lsp> MyBacnet_lspApp)
        {
            // Cleared first so the list holds only the slots found in this pass.
            MyBacnet_lspApp.Clear();
            for (byte q = 0; q < 71; q++)
            {
                // Type 1 slots only; type 2 slots go to the T_Bacnet_bo list built by
                // AggiungiTERMINALI_L.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalCfg.type[q] == 1)
                {
                    // Expansion 0 slots: the offset 8 + 3 + 4 is 15, so slot 19 gives Counter 4
                    // and slot 24 gives 9.
                    if (q>=19 && q<=24 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0)
                    {
                        AnchiseGeneral.T_Bacnet_lsp MyLinee = new AnchiseGeneral.T_Bacnet_lsp();
                        MyLinee.Type = 112 + 33;
                        MyLinee.Counter = Convert.ToByte(q - (8 + 3+4));
                        MyLinee.Panel = Panel;
                        // Throws if cmbPanel has no selected value or its text is not a number
                        // from 0 to 255. The result then replaces the Panel argument in the entry.
                        int Panel_Converted = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        MyLinee.Panel = Convert.ToByte(Panel_Converted);
                        // The label is taken from the node of the Panel argument, while the stored
                        // Panel is the combo selection.
                        MyLinee.Label = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[q].CommonLinePrg.Label;

                        // An entry that Equals one already added in this call is skipped.
                        bool Found = false;
                        foreach (var Temp in MyBacnet_lspApp)
                        {

                            if (Temp.Equals(MyLinee))
                            {
                                Found = true;
                                break;
                            }
                        }

                        if (!Found)
                        {
                            MyBacnet_lspApp.Add(MyLinee);
                        }
                    }
                    else if (q >= 34 && q <= 39 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                    {

                        // Expansion 1 slots use Counter = q - 25, so slot 34 gives 9 and slot 39
                        // gives 14.
                        AnchiseGeneral.T_Bacnet_lsp MyLinee = new AnchiseGeneral.T_Bacnet_lsp();
                        MyLinee.Type = 112 + 33;
                        MyLinee.Counter = Convert.ToByte(q - 25);
                        MyLinee.Panel = Panel;
                        int Panel_Converted = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        MyLinee.Panel = Convert.ToByte(Panel_Converted);
                        MyLinee.Label = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[q].CommonLinePrg.Label;

                        bool Found = false;
                        foreach (var Temp in MyBacnet_lspApp)
                        {

                            if (Temp.Equals(MyLinee))
                            {
                                Found = true;
                                break;
                            }
                        }

                        if (!Found)
                        {
                            MyBacnet_lspApp.Add(MyLinee);
                        }
                    }
                    else if (q >= 49 && q <= 54 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                    {
                        // Expansion 2 slots use Counter = q - 35, so slot 49 gives 14 and slot 54
                        // gives 19.
                        AnchiseGeneral.T_Bacnet_lsp MyLinee = new AnchiseGeneral.T_Bacnet_lsp();
                        MyLinee.Type = 112 + 33;
                        MyLinee.Counter = Convert.ToByte(q - 35);
                        MyLinee.Panel = Panel;
                        int Panel_Converted = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        MyLinee.Panel = Convert.ToByte(Panel_Converted);
                        MyLinee.Label = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[q].CommonLinePrg.Label;

                        bool Found = false;
                        foreach (var Temp in MyBacnet_lspApp)
                        {

                            if (Temp.Equals(MyLinee))
                            {
                                Found = true;
                                break;
                            }
                        }

                        if (!Found)
                        {
                            MyBacnet_lspApp.Add(MyLinee);
                        }
                    }
                    else if (q >= 64 && q <= 69 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0)
                    {

                        // Expansion 3 slots use Counter = q - 45, so slot 64 gives 19 and slot 69
                        // gives 24.
                        AnchiseGeneral.T_Bacnet_lsp MyLinee = new AnchiseGeneral.T_Bacnet_lsp();
                        MyLinee.Type = 112 + 33;
                        MyLinee.Counter = Convert.ToByte(q - 45);
                        MyLinee.Panel = Panel;
                        int Panel_Converted = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        MyLinee.Panel = Convert.ToByte(Panel_Converted);
                        MyLinee.Label = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[q].CommonLinePrg.Label;

                        bool Found = false;
                        foreach (var Temp in MyBacnet_lspApp)
                        {

                            if (Temp.Equals(MyLinee))
                            {
                                Found = true;
                                break;
                            }
                        }

                        if (!Found)
                        {
                            MyBacnet_lspApp.Add(MyLinee);
                        }
                    }
                    else
                    {
                        // Base slots 4 to 8 map to Counter 0 to 4. An expansion slot whose
                        // expansion Type is 0, or any slot outside the listed ranges, adds
                        // nothing.
                        if (q >= 4 && q <= 8)
                        {
                            AnchiseGeneral.T_Bacnet_lsp MyLinee = new AnchiseGeneral.T_Bacnet_lsp();
                            MyLinee.Type = 112 + 33;
                            MyLinee.Counter = Convert.ToByte(q - 4);
                            MyLinee.Panel = Panel;
                            int Panel_Converted = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                            MyLinee.Panel = Convert.ToByte(Panel_Converted);
                            MyLinee.Label = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[q].CommonLinePrg.Label;

                            bool Found = false;
                            foreach (var Temp in MyBacnet_lspApp)
                            {

                                if (Temp.Equals(MyLinee))
                                {
                                    Found = true;
                                    break;
                                }
                            }

                            if (!Found)
                            {
                                MyBacnet_lspApp.Add(MyLinee);
                            }

                       }
                    }
                }
            }
        }

        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="Nac"></param>
        /// <param name="MyBacnet_lspApp"></param>
        public void Aggiungi16IO(byte Block, byte Cluster, byte Panel, byte Nac,ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_lsp> MyBacnet_lspApp)
        {
            // Lsp overload for one 16-line IO module. Block selects the module and Nac is the
            // first line scanned, so lines below Nac are never listed. A line is kept when
            // AnchiseFunction.IsBitSet with 4 is true for its Enrolled flags and its Type is 1.
            MyBacnet_lspApp.Clear();
            // c runs from Nac to 15, so a Nac of 16 or more leaves the list empty.
            for (int c = Nac; c < 16; c++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[Convert.ToInt16(c)].Flags.Enrolled, 4))
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[Block].LinePrg[c].Type == 1)
                    {
                        AnchiseGeneral.T_Bacnet_lsp MyLinee = new AnchiseGeneral.T_Bacnet_lsp();
                        // Type 136 (112 + 24) is the same code the T_Bacnet_bi overload writes for
                        // these lines.
                        MyLinee.Type = 112 + 24;
                        MyLinee.Counter = Convert.ToByte(Block * 16 + c);
                        MyLinee.Panel = Panel;
                        // The stored panel comes from cmbPanel and replaces the Panel argument.
                        int Panel_Converted = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        MyLinee.Panel = Convert.ToByte(Panel_Converted);
                        MyLinee.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[c].Label;

                        bool Found = false;
                        foreach (var Temp in MyBacnet_lspApp)
                        {

                            if (Temp.Equals(MyLinee))
                            {
                                Found = true;
                                break;
                            }
                        }

                        if (!Found)
                        {
                            MyBacnet_lspApp.Add(MyLinee);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="Nac"></param>
        /// <param name="MyBacnet_lspApp"></param>
        public void AggiungiExtinguish(byte Block, byte Cluster, byte Panel, byte Nac,ref  System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_lsp> MyBacnet_lspApp)
        {
            // Lsp overload for one extinguishing board, producing at most one entry. The entry is
            // added only when the board's BoardCfg_Flags.Enrolled equals 1 exactly, a plain
            // comparison rather than the IsBitSet test used by the other methods.
            MyBacnet_lspApp.Clear();
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[Block].BoardCfg.BoardCfg_Flags.Enrolled == 1)
            {
                AnchiseGeneral.T_Bacnet_lsp MyLinee = new AnchiseGeneral.T_Bacnet_lsp();
                MyLinee.Type = 112 + 26;
                // Counter is the board index itself, paired with Type 138 (112 + 26).
                MyLinee.Counter = Convert.ToByte(Block);
                MyLinee.Panel = Panel;
                int Panel_Converted = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                MyLinee.Panel = Convert.ToByte(Panel_Converted);
                MyLinee.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[Block].Label;
                // The list was cleared above and nothing else has been added, so this search finds
                // no match and the entry is always added.
                bool Found = false;
                foreach (var Temp in MyBacnet_lspApp)
                {

                    if (Temp.Equals(MyLinee))
                    {
                        Found = true;
                        break;
                    }
                }

                if (!Found)
                {
                    MyBacnet_lspApp.Add(MyLinee);
                }
            }
        }



        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="loop"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="MyBacnet_biApp"></param>
        public void AggiungiPoint(byte Block, byte loop, byte Cluster, byte Panel, ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_bi> MyBacnet_biApp)
        {
            // Bi overload for the devices of one loop, chosen by Block and loop. Enrolled devices
            // are passed to DeterminaClasse together with the loop's Type. A device is kept when
            // the class returned is 1, 2, 4 or 6, or when its CommonLinePrg.Type is 11 whatever
            // its class.
            MyBacnet_biApp.Clear();
            // A loop has 241 device slots, 0 to 240, and indexing throws if the Device array is
            // shorter.
            for (int c = 0; c < 241; c++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[c].CommonLinePrg.Flags.Enrolled, 4))
                {
                    byte TipoPunto = 0;
                    //GESTIONE TIPOPUNTO
                    TipoPunto = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[c], _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Type);

                    if (TipoPunto == 1 || TipoPunto == 2 || TipoPunto == 4 || TipoPunto == 6 || _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[c].CommonLinePrg.Type == 11)
                    {
                        AnchiseGeneral.T_Bacnet_bi MyPunti = new AnchiseGeneral.T_Bacnet_bi();

                        // Here Type holds the loop position rather than a fixed code. With two
                        // loops per block, Block 1, loop 1 gives 3. Convert.ToByte throws if Block
                        // * 2 + loop passes 255.
                        MyPunti.Type = Convert.ToByte(Block * 0x02 + loop);
                        // Counter is the device slot c, from 0 to 240, which always fits in a
                        // byte.
                        MyPunti.Counter = Convert.ToByte(c);
                        MyPunti.Panel = Panel;
                        // Bi entries take their panel from cmbPanelBI, which must hold a numeric
                        // selection from 0 to 255.
                        int Panel_Converted = Convert.ToByte(cmbPanelBI.SelectedValue.ToString());
                        MyPunti.Panel = Convert.ToByte(Panel_Converted);
                        MyPunti.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[c].CommonLinePrg.Label;

                        bool Found = false;
                        foreach (var Temp in MyBacnet_biApp)
                        {

                            if (Temp.Equals(MyPunti))
                            {
                                Found = true;
                                break;
                            }
                        }

                        if (!Found)
                        {
                            MyBacnet_biApp.Add(MyPunti);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="Nac"></param>
        /// <param name="MyBacnet_biApp"></param>
        public void AggiungiNac(byte Block, byte Cluster, byte Panel, byte Nac, ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_bi> MyBacnet_biApp)
        {
            // Bi overload for the NAC lines of one module. Lines Nac to 3 of NacsModule[Block] are
            // listed when enrolled, with no check on their Type, and each gets Type 133 (71 + 62).
            MyBacnet_biApp.Clear();
            // c starts at Nac, so a Nac of 4 or more returns an empty list.
            for (int c = Nac; c < 4; c++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[c].CommonLinePrg.Flags.Enrolled, 4))
                {
                    AnchiseGeneral.T_Bacnet_bi MyNac = new AnchiseGeneral.T_Bacnet_bi();
                    MyNac.Type = 71 + 62;
                    
                    MyNac.Counter = Convert.ToByte(Block * 4 + c);
                    MyNac.Panel = Panel;

                    int Panel_Converted = Convert.ToByte(cmbPanelBI.SelectedValue.ToString());
                    MyNac.Panel = Convert.ToByte(Panel_Converted);
                    MyNac.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[c].CommonLinePrg.Label;

                    bool Found = false;
                    foreach (var Temp in MyBacnet_biApp)
                    {

                        if (Temp.Equals(MyNac))
                        {
                            Found = true;
                            break;
                        }
                    }

                    if (!Found)
                    {
                        MyBacnet_biApp.Add(MyNac);
                    }
                }
            }
        }

        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="Nac"></param>
        /// <param name="MyBacnet_biApp"></param>
        public void AggiungiPsu(byte Block, byte Cluster, byte Panel, byte Nac, ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_bi> MyBacnet_biApp)
        {
            // Bi overload for one power supply module. Its lines Nac to 2 are listed when
            // enrolled, each with Type 135 (71 + 64).
            MyBacnet_biApp.Clear();
            // Only three lines per module, so a Nac of 3 or more yields nothing.
            for (int c = Nac; c < 3; c++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[c].CommonLinePrg.Flags.Enrolled, 4))
                {
                    AnchiseGeneral.T_Bacnet_bi MyPsu = new AnchiseGeneral.T_Bacnet_bi();
                    
                    MyPsu.Type = 71 + 64;
                    MyPsu.Counter = Convert.ToByte(Block * 3 + c);
                    MyPsu.Panel = Panel;

                    int Panel_Converted = Convert.ToByte(cmbPanelBI.SelectedValue.ToString());
                    MyPsu.Panel = Convert.ToByte(Panel_Converted);
                    MyPsu.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[c].CommonLinePrg.Label;

                    bool Found = false;
                    foreach (var Temp in MyBacnet_biApp)
                    {

                        if (Temp.Equals(MyPsu))
                        {
                            Found = true;
                            break;
                        }
                    }

                    if (!Found)
                    {
                        MyBacnet_biApp.Add(MyPsu);
                    }
                }
            }
        }

        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="Nac"></param>
        /// <param name="MyBacnet_biApp"></param>
        public void AggiungiRele(byte Block, byte Cluster, byte Panel, byte Nac, ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_bi> MyBacnet_biApp)
        {
            // Bi overload for one relay module. Relays Nac to 3 are listed when enrolled, with
            // Type 134 (71 + 63) and the relay's own Label rather than a CommonLinePrg label.
            MyBacnet_biApp.Clear();
            for (int c = Nac; c < 4; c++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[c].Flags.Enrolled, 4))
                {
                    AnchiseGeneral.T_Bacnet_bi MyRele = new AnchiseGeneral.T_Bacnet_bi();
                    
                    MyRele.Type = 71 + 63;
                    // Four relays per module, so Block 3, relay 0 gives Counter 12.
                    MyRele.Counter = Convert.ToByte(Block * 4 + c);
                    MyRele.Panel = Panel;

                    int Panel_Converted = Convert.ToByte(cmbPanelBI.SelectedValue.ToString());
                    MyRele.Panel = Convert.ToByte(Panel_Converted);
                    MyRele.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[c].Label;

                    bool Found = false;
                    foreach (var Temp in MyBacnet_biApp)
                    {

                        if (Temp.Equals(MyRele))
                        {
                            Found = true;
                            break;
                        }
                    }

                    if (!Found)
                    {
                        MyBacnet_biApp.Add(MyRele);
                    }
                }
            }
        }

        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="Nac"></param>
        /// <param name="MyBacnet_biApp"></param>
        public void Aggiungi16IO(byte Block, byte Cluster, byte Panel, byte Nac, ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_bi> MyBacnet_biApp)
        {
            // Bi overload for a 16-line IO module. Unlike the lsp overload, it keeps every
            // enrolled line from Nac to 15 whatever that line's Type is.
            MyBacnet_biApp.Clear();
            for (int c = Nac; c < 16; c++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[Convert.ToInt16(c)].Flags.Enrolled, 4))
                {
                    AnchiseGeneral.T_Bacnet_bi MyInOut = new AnchiseGeneral.T_Bacnet_bi();
                    MyInOut.Type = 112+24;
                    MyInOut.Counter = Convert.ToByte(Block * 16 + c);
                    MyInOut.Panel = Panel;
                    int Panel_Converted = Convert.ToByte(cmbPanelBI.SelectedValue.ToString());
                    MyInOut.Panel = Convert.ToByte(Panel_Converted);
                    MyInOut.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[c].Label;

                    bool Found = false;
                    foreach (var Temp in MyBacnet_biApp)
                    {

                        if (Temp.Equals(MyInOut))
                        {
                            Found = true;
                            break;
                        }
                    }

                    if (!Found)
                    {
                        MyBacnet_biApp.Add(MyInOut);
                    }
                }
            }
        }

        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="Nac"></param>
        /// <param name="MyBacnet_biApp"></param>
        public void AggiungiExtinguish(byte Block, byte Cluster, byte Panel, byte Nac, ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_bi> MyBacnet_biApp)
        {
            // Bi overload for an extinguishing board. It adds one entry when
            // BoardCfg_Flags.Enrolled equals 1, with Type 138 (65 + 73) and Counter equal to
            // Block.
            MyBacnet_biApp.Clear();
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[Block].BoardCfg.BoardCfg_Flags.Enrolled == 1)
            {
                AnchiseGeneral.T_Bacnet_bi MyLed = new AnchiseGeneral.T_Bacnet_bi();
                MyLed.Type = 65+73;
                MyLed.Counter = Convert.ToByte(Block);
                MyLed.Panel = Panel;
                int Panel_Converted = Convert.ToByte(cmbPanelBI.SelectedValue.ToString());
                MyLed.Panel = Convert.ToByte(Panel_Converted);
                MyLed.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[Block].Label;
                // The list was freshly cleared, so this search never matches and the entry is
                // always added.
                bool Found = false;
                foreach (var Temp in MyBacnet_biApp)
                {

                    if (Temp.Equals(MyLed))
                    {
                        Found = true;
                        break;
                    }
                }

                if (!Found)
                {
                    MyBacnet_biApp.Add(MyLed);
                }
            }
        }



        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="loop"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="MyBacnet_boApp"></param>
        public void AggiungiPoint(byte Block, byte loop, byte Cluster, byte Panel, ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_bo> MyBacnet_boApp)
        {
            // Bo overload for the devices of one loop. Enrolled devices are kept when
            // DeterminaClasse returns 1, 3, 4 or 5, or when CommonLinePrg.Type is 13. They are
            // then dropped if CommonLinePrg.Type is 11, so a type 11 device never reaches this
            // list even when its class qualifies. Classes 1 and 4 qualify for both the bi and the
            // bo lists.
            MyBacnet_boApp.Clear();
            for (int c = 0; c < 241; c++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[c].CommonLinePrg.Flags.Enrolled, 4))
                {
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[c].CommonLinePrg.Flags.Enrolled, 4))
                    {
                        byte TipoPunto = 0;
                        //GESTIONE TIPOPUNTO
                        TipoPunto = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[c], _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Type);
                        if (TipoPunto == 1 || TipoPunto == 5 || TipoPunto == 3 || TipoPunto==4 || _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[c].CommonLinePrg.Type == 13)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[c].CommonLinePrg.Type != 11)
                            {
                                AnchiseGeneral.T_Bacnet_bo MyPunti = new AnchiseGeneral.T_Bacnet_bo();

                                // Type is the loop position Block * 2 + loop, as in the bi
                                // overload, and Counter is the device slot.
                                MyPunti.Type = Convert.ToByte(Block * 0x02 + loop);
                                MyPunti.Counter = Convert.ToByte(c);
                                MyPunti.Panel = Panel;
                                // Output entries take their panel from cmbPanelBO rather than
                                // cmbPanelBI.
                                int Panel_Converted = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                                MyPunti.Panel = Convert.ToByte(Panel_Converted);
                                MyPunti.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[c].CommonLinePrg.Label;

                                bool Found = false;
                                foreach (var Temp in MyBacnet_boApp)
                                {

                                    if (Temp.Equals(MyPunti))
                                    {
                                        Found = true;
                                        break;
                                    }
                                }

                                if (!Found)
                                {
                                    MyBacnet_boApp.Add(MyPunti);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="Nac"></param>
        /// <param name="MyBacnet_boApp"></param>
        public void AggiungiNac(byte Block, byte Cluster, byte Panel, byte Nac, ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_bo> MyBacnet_boApp)
        {
            // Bo overload for NAC outputs. On nodes whose MODELLO differs from the model string
            // tested here, NAC lines Nac to 3 are listed when they are enrolled and their
            // CommonLinePrg.Type is 1. On the matching model, the work is passed to
            // AggiungiTERMINALI_IO instead.
            MyBacnet_boApp.Clear();
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
            {
                for (int c = Nac; c < 4; c++)
                {
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[c].CommonLinePrg.Flags.Enrolled, 4))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[Block].NacPrg[c].CommonLinePrg.Type == 1)
                        {
                            AnchiseGeneral.T_Bacnet_bo MyNac = new AnchiseGeneral.T_Bacnet_bo();
                            MyNac.Type = 133;
                            MyNac.Counter = Convert.ToByte(Block * 4 + c);
                            MyNac.Panel = Panel;

                            int Panel_Converted = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                            MyNac.Panel = Convert.ToByte(Panel_Converted);
                            MyNac.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[c].CommonLinePrg.Label;

                            bool Found = false;
                            foreach (var Temp in MyBacnet_boApp)
                            {

                                if (Temp.Equals(MyNac))
                                {
                                    Found = true;
                                    break;
                                }
                            }

                            if (!Found)
                            {
                                MyBacnet_boApp.Add(MyNac);
                            }
                        }
                    }
                }
            }
            else
            {
                // Called with the list already emptied above and with the same Block, Cluster,
                // Panel and Nac.
                AggiungiTERMINALI_IO(Block,Cluster,Panel,Nac,ref MyBacnet_boApp);
            }
        }

        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="Nac"></param>
        /// <param name="MyBacnet_boApp"></param>
        public void AggiungiPsu(byte Block, byte Cluster, byte Panel, byte Nac, ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_bo> MyBacnet_boApp)
        {
            // Bo overload for power supply lines. It uses the same scan and Block * 3 + c
            // numbering as the bi overload, with Type 135 and the panel taken from cmbPanelBO.
            MyBacnet_boApp.Clear();
            for (int c = Nac; c < 3; c++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[c].CommonLinePrg.Flags.Enrolled, 4))
                {
                    AnchiseGeneral.T_Bacnet_bo MyPsu = new AnchiseGeneral.T_Bacnet_bo();
                    MyPsu.Type =135;
                    MyPsu.Counter = Convert.ToByte(Block * 3 + c);
                    MyPsu.Panel = Panel;

                    int Panel_Converted = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                    MyPsu.Panel = Convert.ToByte(Panel_Converted);
                    MyPsu.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[c].CommonLinePrg.Label;

                    bool Found = false;
                    foreach (var Temp in MyBacnet_boApp)
                    {

                        if (Temp.Equals(MyPsu))
                        {
                            Found = true;
                            break;
                        }
                    }

                    if (!Found)
                    {
                        MyBacnet_boApp.Add(MyPsu);
                    }
                }
            }
        }

        /// <summary>
        /// Fill Standard Object of Panel
        /// </summary>
        /// <param name="Block"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="Nac"></param>
        /// <param name="MyBacnet_boApp"></param>
        public void AggiungiRele(byte Block, byte Cluster, byte Panel, byte Nac, ref System.Collections.Generic.List<AnchiseGeneral.T_Bacnet_bo> MyBacnet_boApp)
        {
            // Bo overload for relays. On nodes whose MODELLO differs from the tested model string,
            // enrolled relays Nac to 3 of RelayModule[Block] are listed with Type 134. On the
            // matching model, a single entry is added instead.
            MyBacnet_boApp.Clear();
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
            {
                for (int c = Nac; c < 4; c++)
                {
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[c].Flags.Enrolled, 4))
                    {
                        AnchiseGeneral.T_Bacnet_bo MyRele = new AnchiseGeneral.T_Bacnet_bo();
                        MyRele.Type = 134;
                        // Four relays per block, so Block 1, relay 2 gives Counter 6.
                        MyRele.Counter = Convert.ToByte(Block * 4 + c);
                        MyRele.Panel = Panel;

                        int Panel_Converted = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                        MyRele.Panel = Convert.ToByte(Panel_Converted);
                        MyRele.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[c].Label;

                        bool Found = false;
                        foreach (var Temp in MyBacnet_boApp)
                        {

                            if (Temp.Equals(MyRele))
                            {
                                Found = true;
                                break;
                            }
                        }

                        if (!Found)
                        {
                            MyBacnet_boApp.Add(MyRele);
                        }
                    }
                }
            }
            else
            {
                // This entry is the node's own relay. Counter is fixed at 0 and the Label comes
                // from the node's RelePrg. It is added with no enrollment check, whatever Block
                // and Nac are.
                AnchiseGeneral.T_Bacnet_bo MyRele = new AnchiseGeneral.T_Bacnet_bo();
                MyRele.Type = 134;
                MyRele.Counter = 0;
                MyRele.Panel = Panel;

                int Panel_Converted = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                MyRele.Panel = Convert.ToByte(Panel_Converted);
                MyRele.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelePrg.CommonLinePrg.Label;

                // The list is still empty at this point, so this entry is always added.
                bool Found = false;
                foreach (var Temp in MyBacnet_boApp)
                {

                    if (Temp.Equals(MyRele))
                    {
                        Found = true;
                        break;
                    }
                }

                if (!Found)
                {
                    MyBacnet_boApp.Add(MyRele);
                }
            }
        }
    }
}
