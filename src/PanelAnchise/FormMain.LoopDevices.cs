/*
 * Reads loop-device configuration from the shared _Ram_Globale image, reached through the cluster
 * picked by A[0], then node, loop module, loop and a device slot from 0 to 240, and turns it into
 * checks and display text. ControlloBranchPrg calls trovaFigli_Pnl to gather the enrolled devices
 * that share a Father value, and it reports whether any parent feeds more than one device.
 * trovaFigliOrderFun walks the same Father links depth-first to number devices in the order they
 * hang from a given parent. The remaining methods translate coded bytes into labels. typeDevice
 * gathers every label for one device into a fixed 27-slot string array and leaves a slot null when
 * its code matches no listed case.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Verifica la presenza di diramazioni nella topologia del loop in uso.
        /// Restituisce true se un dispositivo ha più di un figlio.
        /// </summary>
        public bool ControlloBranchPrg(byte nCent, byte nLoop, byte nModule)
        {
            // The result starts false and turns true only when a shared parent is found, so a loop
            // with no slot whose Enrolled is 0x10 returns false.
            bool ControlloBranchPrg = false;
            // One list is reused for every device, and trovaFigli_Pnl clears it on each call, so
            // after the loop it holds only the last group looked up.
            List<int> Figli = new List<int>();

            // Itero su tutti i device mappati nel loop corrente.
            for (int n = 0; n < 241; n++)
            {
                // Only slots whose Enrolled byte equals exactly 0x10 start a check here, while
                // trovaFigli_Pnl accepts any slot that passes IsBitSet(..., 4). A device with
                // extra Enrolled bits therefore can count as a sibling but is never a starting
                // point.
                if (_Ram_Globale.LanCluster[A[0]].Nodo[nCent].LoopModulePrg[nModule].LoopPrg[nLoop].Device[n].CommonLinePrg.Flags.Enrolled == 0x10)
                {
                    // Per ogni dispositivo mappato, trovo tutti gli altri dispositivi che ne sono "figli"
                    trovaFigli_Pnl(
                        _Ram_Globale.LanCluster[A[0]].Nodo[nCent].LoopModulePrg[nModule].LoopPrg[nLoop].Device[n].Father,
                        nLoop, nCent, nModule, Figli);

                    // I device che hanno più di un figlio costituiscono un'anomalia.
                    if (Figli.Count > 1)
                    {
                        // The lookup uses the device's Father, so the list holds the device itself
                        // plus its siblings. For example, devices 5 and 9 that both have Father 3
                        // give Figli = [5, 9] at n = 5, which is Count 2.
                        ControlloBranchPrg = true;
                        // The first shared parent settles the answer, so the remaining slots are
                        // not examined.
                        break;
                    }
                }
            }
            return ControlloBranchPrg;
        }

        /// <summary>
        /// Trova i "figli" di un determinato dispositivo (padre) all'interno del loop.
        /// </summary>
        public void trovaFigli_Pnl(int Padre, byte Loop, byte centrale, byte modulo, List<int> Figli)
        {
            // Clearing first makes the list reflect only this parent and drops any entries the
            // caller left from an earlier call.
            Figli.Clear();

            for (int n = 0; n < 241; n++)
            {
                // A slot counts only when bit 4 of Enrolled passes IsBitSet, and other slots are
                // skipped whatever their Father holds.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[centrale].LoopModulePrg[modulo].LoopPrg[Loop].Device[n].CommonLinePrg.Flags.Enrolled, 4) == true)
                {
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[centrale].LoopModulePrg[modulo].LoopPrg[Loop].Device[n].Father == Padre)
                    {
                        // Slot indexes are added in ascending order, so the caller sees siblings
                        // sorted by position in the Device array.
                        Figli.Add(n);
                    }
                }
            }
        }

        /// <summary>
        /// Ricerca ricorsiva dell'ordine fisico dei dispositivi nel loop in base al campo Father.
        /// </summary>
        private void trovaFigliOrderFun(
            ref Dictionary<int, int> FisicalOrder,
            byte father,
            AnchiseGeneral.T_LoopDevPrg[] Device)
        {
            // The byte counter covers slots 0 to 240 and is also passed as the father value in the
            // recursive call, so slot numbers double as Father values.
            for (byte n = 0; n < 241; n++)
            {
                // Any nonzero Enrolled byte counts here, unlike the bit 4 test used by
                // trovaFigli_Pnl.
                if (Device[n].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if (Device[n].Father == father)
                    {
                        // Sequence numbers start at 1 and follow visiting order. Dictionary.Add
                        // throws ArgumentException if a slot is reached a second time, so the
                        // Father links must form a tree with no slot reachable twice.
                        FisicalOrder.Add(n, FisicalOrder.Count + 1);
                        // Recursing before moving to the next slot gives depth-first numbering. If
                        // father 0 has children 2 and 7 and slot 2 has child 4, the result is 2→1,
                        // 4→2, 7→3.
                        trovaFigliOrderFun(ref FisicalOrder, n, Device);
                    }
                }
            }
        }

        // ------------------------------------------------------------------
        // Metodi di utilità per la lettura delle configurazioni dei device
        // ------------------------------------------------------------------

        private string PreactiveMode(byte value)
        {
            // Codes 0 to 2 select a preallarm label, and any other code returns the empty string
            // set here.
            string func = "";
            if (value == 0) func = "No Preallarm";
            else if (value == 1) func = "Preallarm in day mode";
            else if (value == 2) func = "Preallarm always";
            return func;
        }

        /// <summary>
        /// Maps a sensitivity code from 1 to 4 to its smoke-level text, the same four labels that
        /// typeDevice writes for smoke devices. Any other code gives an empty string.
        /// </summary>
        private string Sensitivity(byte value, byte type)
        {
            string func = "";
            if (value == 1) func = "0,09 db/m";
            else if (value == 2) func = "0,12 db/m";
            else if (value == 3) func = "0,15 db/m";
            else if (value == 4) func = "0,18 db/m";
            return func;
        }

        /// <summary>
        /// Maps a mode code from 0 to 7 to its upper-case label, and any code above 7 falls through
        /// the switch and returns an empty string.
        /// </summary>
        public string ModeDevice(byte Mode)
        {
            string func = "";
            switch (Mode)
            {
                case 0: func = "ALARM"; break;
                case 1: func = "MONITOR"; break;
                case 2: func = "SUPERVISORY"; break;
                case 3: func = "SILENT"; break;
                case 4: func = "GAS ALARM"; break;
                case 5: func = "CONFIRMS ALARM COMMUNICATION"; break;
                case 6: func = "CONFIRMS FAULT COMMUNICATION"; break;
                case 7: func = "HUSH MODE"; break;
            }
            return func;
        }

        /// <summary>
        /// Restituisce tutte le informazioni formattate per un dispositivo specifico all'interno del loop.
        /// </summary>
        public string[] typeDevice(int indexDevice, byte loop, byte module, int panel)
        {
            // Slots are 0 description, 1 smoke sensitivity or module value, 2 heat class, 3
            // combination mode, 4 to 12 and 20 to 25 flags, 13 and 18 output labels, 14 to 17
            // output-signal switches, 19 delay and 26 audio zone. Flag slots show "ON" for any
            // nonzero field and "OFF" for zero, and slots never assigned stay null.
            string[] info = new string[27];

            // The local type drives both the label lookup and the switch below. It is replaced by
            // 0x0F for multi-module devices, so the switch sees 15 for them.
            byte type = _Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Type;

            // Gestione Multi-Modulo
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.IsMultiModule == 0)
            {
                // The label comes from table 110 at entry 100 + type, followed by the type as
                // three digits. For example, type 3 gives entry 103 and " (003)".
                info[0] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + type, true) + " (" + type.ToString("000") + ")";
            }
            else if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.IsMultiModule == 1)
            {
                // Multi-module devices all use entry 115 and show " (015)" whatever their stored
                // Type. If IsMultiModule is neither 0 nor 1, info[0] stays null unless an override
                // below sets it.
                type = 0x0F;
                info[0] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + type, true) + " (" + type.ToString("000") + ")";
            }

            // Gestione MoreInfo per il tipo 7
            if ((type == 7) && (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.MoreInfo != 0))
            {
                // IsNewMoreInfo, given the node's FirmaRom and MODELLO, decides which MoreInfo
                // codes select entry 133 of table 122 rather than 134. The chosen text is appended
                // to the label after a space.
                if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[A[0]].Nodo[panel].Panel.FirmaRom, _Ram_Globale.LanCluster[A[0]].Nodo[panel].MODELLO))
                {
                    // Under this layout only codes 1, 4, 7, 10, 11 and 12 take entry 133, and
                    // every other nonzero code takes 134.
                    switch (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.MoreInfo)
                    {
                        case 1:
                        case 4:
                        case 7:
                        case 10:
                        case 11:
                        case 12:
                            info[0] += " " + StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 133, true);
                            break;
                        default:
                            info[0] += " " + StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 134, true);
                            break;
                    }
                }
                else
                {
                    // This layout adds 13, 16, 19, 22, 23 and 24 to the codes that take entry 133.
                    // For example, MoreInfo 16 gets 133 here but 134 under the other layout.
                    switch (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.MoreInfo)
                    {
                        case 1:
                        case 4:
                        case 7:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 16:
                        case 19:
                        case 22:
                        case 23:
                        case 24:
                            info[0] += " " + StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 133, true);
                            break;
                        default:
                            info[0] += " " + StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 134, true);
                            break;
                    }
                }
            }

            // Descrizione speciale per il tipo 1 con bit 0 di MoreInfo
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.MoreInfo, 0) &&
                _Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Type == 1)
            {
                // This runs after the type 7 suffix and replaces info[0] entirely with entry 116.
                // The test reads the stored Type, while the number printed is the local type,
                // which is 15 for a multi-module device.
                info[0] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 116, true) + " (" + type.ToString("000") + ")";
            }

            // Descrizione speciale per il tipo 12 con bit 5 di MoreInfo
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.MoreInfo, 5) &&
                _Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Type == 12)
            {
                // The same pattern applies for stored Type 12 with MoreInfo bit 5, using entry
                // 117. Being checked last, it overrides any label set above.
                info[0] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 117, true) + " (" + type.ToString("000") + ")";
            }

            // Interpretazione delle sensibilità e modalità in base al tipo del device
            byte sens = 0;

            // Cases 4 to 10 and 12, and any type above 12 including 15, leave slots 1 to 3 null.
            switch (type)
            {
                case 1: // Sensibilità fumo
                    // These three lines copy bits 0 to 2 of SmokeSensitivity into the same bits of
                    // sens, giving a value from 0 to 7.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 0)) sens = AnchiseFunction.SetBit(sens, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 1)) sens = AnchiseFunction.SetBit(sens, 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 2)) sens = AnchiseFunction.SetBit(sens, 2, true);

                    // Only values 1 to 4 have a label. For example, bits 0 and 1 set give 3 and
                    // "0,15 db/m", while 0 or 5 to 7 leave info[1] null.
                    if (sens == 1) info[1] = "0,09 db/m";
                    else if (sens == 2) info[1] = "0,12 db/m";
                    else if (sens == 3) info[1] = "0,15 db/m";
                    else if (sens == 4) info[1] = "0,18 db/m";

                    sens = 0;
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 0)) sens = AnchiseFunction.SetBit(sens, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 1)) sens = AnchiseFunction.SetBit(sens, 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 2)) sens = AnchiseFunction.SetBit(sens, 2, true);
                    break;

                case 2: // Sensibilità calore
                    // Bits 3 and 4 of HeatSensitivity are moved down into bits 0 and 1, so sens
                    // ranges from 0 to 3.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 3)) sens = AnchiseFunction.SetBit(sens, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 4)) sens = AnchiseFunction.SetBit(sens, 1, true);

                    // For example, only bit 4 set gives sens 2 and "A1R", while sens 0 leaves
                    // info[2] null.
                    if (sens == 1) info[2] = "BR";
                    else if (sens == 2) info[2] = "A1R";
                    else if (sens == 3) info[2] = "A2S";
                    else if (sens == 4) info[2] = "B";

                    sens = 0;
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 3)) sens = AnchiseFunction.SetBit(sens, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 4)) sens = AnchiseFunction.SetBit(sens, 1, true);
                    break;

                case 3: // Sensibilità fumo, calore e modalità
                    // Type 3 decodes smoke into info[1] and heat into info[2] exactly as types 1
                    // and 2 do, then adds the combination mode in info[3].
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 0)) sens = AnchiseFunction.SetBit(sens, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 1)) sens = AnchiseFunction.SetBit(sens, 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 2)) sens = AnchiseFunction.SetBit(sens, 2, true);

                    if (sens == 1) info[1] = "0,09 db/m";
                    else if (sens == 2) info[1] = "0,12 db/m";
                    else if (sens == 3) info[1] = "0,15 db/m";
                    else if (sens == 4) info[1] = "0,18 db/m";

                    sens = 0;
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 0)) sens = AnchiseFunction.SetBit(sens, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 1)) sens = AnchiseFunction.SetBit(sens, 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 2)) sens = AnchiseFunction.SetBit(sens, 2, true);

                    sens = 0;
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 3)) sens = AnchiseFunction.SetBit(sens, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 4)) sens = AnchiseFunction.SetBit(sens, 1, true);

                    if (sens == 1) info[2] = "BR";
                    else if (sens == 2) info[2] = "A1R";
                    else if (sens == 3) info[2] = "A2S";
                    else if (sens == 4) info[2] = "B";

                    sens = 0;
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 3)) sens = AnchiseFunction.SetBit(sens, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 4)) sens = AnchiseFunction.SetBit(sens, 1, true);

                    sens = 0;
                    // Bits 5 to 7 of Mode become bits 0 to 2 of sens, a value from 0 to 7.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.Mode, 5)) sens = AnchiseFunction.SetBit(sens, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.Mode, 6)) sens = AnchiseFunction.SetBit(sens, 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.Mode, 7)) sens = AnchiseFunction.SetBit(sens, 2, true);

                    // Unlike the sensitivities, 0 has a label here. For example, bits 5 and 6 set
                    // give 3 and "Only smoke", and values 5 to 7 leave info[3] null.
                    if (sens == 0) info[3] = "OR Mode";
                    else if (sens == 1) info[3] = "AND Mode";
                    else if (sens == 2) info[3] = "Only heat";
                    else if (sens == 3) info[3] = "Only smoke";
                    else if (sens == 4) info[3] = "PLUS Mode";

                    sens = 0;
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.Mode, 5)) sens = AnchiseFunction.SetBit(sens, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.Mode, 6)) sens = AnchiseFunction.SetBit(sens, 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.Mode, 7)) sens = AnchiseFunction.SetBit(sens, 2, true);
                    break;

                case 4:
                    break;

                case 5:
                    break;

                case 6:
                    break;

                case 7:
                    break;

                case 8:
                    break;

                case 9:
                    break;

                case 10:
                    break;

                case 11: // MOD NAFS
                    // The low four bits of MoreInfo select the module kind, from 0 to 15. For
                    // example, MoreInfo 0x2B gives 11.
                    byte MODNAFS_TYPE = (byte)(_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.MoreInfo & 15);

                    if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.IsMultiModule == 1)
                        MODNAFS_TYPE = 15;

                    byte sensT = 0;
                    sens = 0;
                    byte sensO = 0;

                    // Composizione del valore principale da fumo/calore/modalità
                    sens = _Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.SmokeSensitivity;
                    // sensT packs the main settings into one byte, taking bits 0 to 2 from
                    // SmokeSensitivity, bits 3 and 4 from HeatSensitivity and bits 5 to 7 from
                    // Mode, each at its own position. For example, smoke 0x05, heat 0x08 and mode
                    // 0x20 give sensT 45.
                    if (AnchiseFunction.IsBitSet(sens, 0)) sensT = AnchiseFunction.SetBit(sensT, 0, true);
                    if (AnchiseFunction.IsBitSet(sens, 1)) sensT = AnchiseFunction.SetBit(sensT, 1, true);
                    if (AnchiseFunction.IsBitSet(sens, 2)) sensT = AnchiseFunction.SetBit(sensT, 2, true);

                    sens = 0;
                    sens = _Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.HeatSensitivity;
                    if (AnchiseFunction.IsBitSet(sens, 3)) sensT = AnchiseFunction.SetBit(sensT, 3, true);
                    if (AnchiseFunction.IsBitSet(sens, 4)) sensT = AnchiseFunction.SetBit(sensT, 4, true);

                    sens = 0;
                    sens = _Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].MainSensitivity.MainSensitivityByBit.Mode;
                    if (AnchiseFunction.IsBitSet(sens, 5)) sensT = AnchiseFunction.SetBit(sensT, 5, true);
                    if (AnchiseFunction.IsBitSet(sens, 6)) sensT = AnchiseFunction.SetBit(sensT, 6, true);
                    if (AnchiseFunction.IsBitSet(sens, 7)) sensT = AnchiseFunction.SetBit(sensT, 7, true);

                    // Composizione del valore secondario da fumo/calore/modalità
                    sens = _Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity;
                    if (AnchiseFunction.IsBitSet(sens, 0)) sensO = AnchiseFunction.SetBit(sensO, 0, true);
                    if (AnchiseFunction.IsBitSet(sens, 1)) sensO = AnchiseFunction.SetBit(sensO, 1, true);
                    if (AnchiseFunction.IsBitSet(sens, 2)) sensO = AnchiseFunction.SetBit(sensO, 2, true);

                    sens = 0;
                    sens = _Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity;
                    if (AnchiseFunction.IsBitSet(sens, 3)) sensO = AnchiseFunction.SetBit(sensO, 3, true);
                    if (AnchiseFunction.IsBitSet(sens, 4)) sensO = AnchiseFunction.SetBit(sensO, 4, true);

                    sens = 0;
                    sens = _Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].SecondSensitivity.SecondSensitivityByBit.Mode;
                    if (AnchiseFunction.IsBitSet(sens, 5)) sensO = AnchiseFunction.SetBit(sensO, 5, true);
                    if (AnchiseFunction.IsBitSet(sens, 6)) sensO = AnchiseFunction.SetBit(sensO, 6, true);
                    if (AnchiseFunction.IsBitSet(sens, 7)) sensO = AnchiseFunction.SetBit(sensO, 7, true);

                    // Assegnazione del valore in base al MODNAFS_TYPE
                    switch (MODNAFS_TYPE)
                    {
                        // Kinds 0 to 2, 4 to 6 and 9 scale by 0.39, and Convert.ToByte rounds to
                        // the nearest whole number. For example, sensT 45 gives 17.55 and "18",
                        // and the largest value, 255, gives 99.45 and "99".
                        case 0:
                        case 1:
                        case 2:
                        case 4:
                        case 5:
                        case 6:
                        case 9:
                            info[1] = Convert.ToByte(Convert.ToDouble(sensT) * 0.39).ToString();
                            break;

                        // Kinds 3 and 7 double the byte, giving 0 to 510.
                        case 3:
                        case 7:
                            info[1] = Convert.ToInt32(Convert.ToDouble(sensT) * 2.0).ToString();
                            break;

                        case 8:
                            // Kind 8 multiplies by 8, giving 0 to 2040, and Convert.ToInt32 is
                            // used because the result can exceed a byte.
                            info[1] = Convert.ToInt32(Convert.ToDouble(sensT) * 8.0).ToString();
                            break;

                        // Kinds 10 and 11 use the same 0.39 scaling and rounding as the first
                        // group.
                        case 10:
                        case 11:
                            info[1] = Convert.ToByte(Convert.ToDouble(sensT) * 0.39).ToString();
                            break;

                        case 12:
                        case 13:
                        case 14:
                        case 15:
                            // Kinds 12 to 15 show a tenth of the byte, printed with the current
                            // culture's decimal separator. For example, 125 gives 12.5.
                            info[1] = (Convert.ToDouble(sensT) / 10.0).ToString();
                            break;
                    }
                    break;

                case 12:
                    break;
            }

            // An/Dis Supervisione
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.NoSupervision != 0) info[4] = "ON"; else info[4] = "OFF";
            // An/Dis Sgancio (Unlatching)
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.Unlatching != 0) info[5] = "ON"; else info[5] = "OFF";
            // An/Dis Valuta Allarme
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.EvaluateAlert != 0) info[6] = "ON"; else info[6] = "OFF";
            // An/Dis Sorveglia Allarme
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.AlertToSupervise != 0) info[7] = "ON"; else info[7] = "OFF";
            // An/Dis Lampeggio led locale
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].Options.LedBlink != 0) info[8] = "ON"; else info[8] = "OFF";
            // An/Dis Ignora Zona Disabilitata
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.UndisabledByZone != 0) info[9] = "ON"; else info[9] = "OFF";
            // An/Dis Incremento numero remoto
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].Options.NoIncRemoteNum != 0) info[10] = "ON"; else info[10] = "OFF";
            // Mod Assegnazione Lampeggiamento Remoto
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].Options.RemoteBlink != 0) info[11] = "ON"; else info[11] = "OFF";
            // An/Dis Pilotaggio automatico led
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].Options.LedAutoDrived != 0) info[12] = "ON"; else info[12] = "OFF";

            // info[13] labels OutputType 0 to 6, and other codes leave it null. The four signal
            // slots just below are inverted compared with the flags: a nonzero SigFor bit shows
            // "OFF" and zero shows "ON".
            switch (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.OutputType)
            {
                case 0: info[13] = "Generic Output"; break;
                case 1: info[13] = "Fire alarm output"; break;
                case 2: info[13] = "Fault Output"; break;
                case 3: info[13] = "Extinction output"; break;
                case 4: info[13] = "Combiner output Alarm Remote"; break;
                case 5: info[13] = "Remote Fault output combiner"; break;
                case 6: info[13] = "ON DURING RESET"; break;
            }

            // An/Dis usc comb Pront
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Output.OutputSignals.ByBit.SigForStdby != 0) info[14] = "OFF"; else info[14] = "ON";
            // An/Dis usc comb Allarme
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Output.OutputSignals.ByBit.SigForEW != 0) info[15] = "OFF"; else info[15] = "ON";
            // An/Dis usc comb Preall
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Output.OutputSignals.ByBit.SigForPreal != 0) info[16] = "OFF"; else info[16] = "ON";
            // An/Dis usc comb Universale
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Output.OutputSignals.ByBit.SigForAll != 0) info[17] = "OFF"; else info[17] = "ON";

            // OutputType is read again for info[18], with labels only for 0, 4 and 8. Code 4 also
            // shows "Combiner output Alarm Remote" in info[13], and 8 leaves info[13] null.
            switch (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.OutputType)
            {
                case 0: info[18] = "Individual only"; break;
                case 4: info[18] = "Individual and by type"; break;
                case 8: info[18] = "Only by Type"; break;
            }

            // Ritardo allarme
            info[19] = _Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Delay.ToString();

            // An/Dis Tacitabile
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.Tacitabile != 0) info[20] = "ON"; else info[20] = "OFF";
            // An/Dis Memory
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.OutputLatched != 0) info[21] = "ON"; else info[21] = "OFF";
            // An/Dis Sorveglianza Uscite Locali
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.OutNoSupervision != 0) info[22] = "ON"; else info[22] = "OFF";
            // An/Dis Inversione Uscite Locali
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.Inverted != 0) info[23] = "ON"; else info[23] = "OFF";
            // An/Dis Ignora Reset
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.OutIgnoreReset != 0) info[24] = "ON"; else info[24] = "OFF";
            // An/Dis Log Attivazioni Uscite
            if (_Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.Flags.LogOutActivation != 0) info[25] = "ON"; else info[25] = "OFF";

            // Zona Audio Associata
            info[26] = _Ram_Globale.LanCluster[A[0]].Nodo[panel].LoopModulePrg[module].LoopPrg[loop].Device[indexDevice].CommonLinePrg.AssociatedAudioZone.ToString();

            // Delay and AssociatedAudioZone are written as raw numbers, and the caller receives
            // the array with any unmatched slots still null.
            return info;
        }
    }
}
