/*
 * Copies the settings shown in this control's checkboxes, combo boxes and numeric inputs into one
 * Device record of the shared _Ram_Globale structure. Every write reaches that record through the
 * same LanCluster, Nodo, LoopModulePrg, LoopPrg and Device chain, indexed by entries of _A. _A
 * must therefore point at an existing device before the call, and all writes land on that one
 * device. The type argument decides which fields change: smoke, heat and mode bit fields for types
 * 1 to 3, a serial-gated mode bit for type 9, scaled values for type 11, and only the two EW
 * values for the other listed types. All bit fields share one byte layout: smoke in positions 0 to
 * 2, heat in positions 3 and 4, and mode in positions 5 to 7.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {



        /// <summary>
        /// Effettua copia dai controlli nella RAM generale della centrale
        /// </summary>
        private void SensibilitaToStruct(byte Classe, byte type)
{
            // The options and the timer index are written for every type, before the switch runs.
            // FollowGuarded uses position 0 and FollowTimer uses position 1. Each checkbox's
            // Checked state is passed straight to SetBit, so an unchecked box reaches SetBit as
            // false instead of being skipped. This differs from the sensitivity blocks below,
            // which only ever pass true.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowGuarded = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowGuarded, 0, ckbFollowGuarded.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowTimer = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowTimer, 1, ckbFollowTimer.Checked);
            // Convert.ToByte on the combo's SelectedValue returns 0 when nothing is selected (a
            // null object). A string value is parsed. A value that is not numeric, or that lies
            // outside 0 to 255, throws.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].TimerIdx = Convert.ToByte(cmbTimerIdx.SelectedValue);

            //  MainSens

            byte selezione = 0;
            // These two locals are only filled by types 9 and 11. SelezionePar feeds the
            // MainSensitivity fields and SelezioneParInv feeds the SecondSensitivity fields. Both
            // start at 0, so any bit left unset below reaches RAM as 0.
            byte SelezionePar = 0;
            byte SelezioneParInv = 0;
            // A type outside 1 to 12 matches no case. In that case only the options and the timer
            // index written above are saved, and every sensitivity field stays as it was in RAM.
            switch (type)
            {
                // Type 1 writes only the smoke fields of both sensitivities and the two EW values.
                // The heat and mode fields keep whatever was already stored for the device.
                case 1: // Smoke+CO

                    // The field is reset to 0 first because the steps below only ever pass true to
                    // SetBit. Without the reset, a bit left from an earlier save would survive
                    // when a lower selection is made.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = 0;

                    selezione = Convert.ToByte(cmbSmokeSens.SelectedValue);
                    // Bits 0 to 2 of the combo value are copied one by one to the same positions 0
                    // to 2 of SmokeSensitivity. Any higher bit of the selection is ignored. For a
                    // combo value of 6 (bits 1 and 2), only positions 1 and 2 are passed to
                    // SetBit, and position 0 stays at the cleared 0.
                    if (AnchiseFunction.IsBitSet(selezione, 0)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 0, true);
                    if (AnchiseFunction.IsBitSet(selezione, 1)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 1, true);
                    if (AnchiseFunction.IsBitSet(selezione, 2)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 2, true);

                    //  SclSens

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = 0;

                    // The second smoke combo fills SecondSensitivity's smoke field the same way:
                    // cleared first, then positions 0 to 2 taken from the same positions of the
                    // selection.
                    selezione = Convert.ToByte(cmbSmokeSens2.SelectedValue);
                    if (AnchiseFunction.IsBitSet(selezione, 0)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 0, true);
                    if (AnchiseFunction.IsBitSet(selezione, 1)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 1, true);
                    // The EW values that follow are copied from the numeric inputs without
                    // scaling. Convert.ToByte rounds a decimal to the nearest whole number,
                    // sending halves to the even neighbour, and throws for values below 0 or above
                    // 255.
                    if (AnchiseFunction.IsBitSet(selezione, 2)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 2, true);

                    // EW Sens

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);

                    // EW Sens 2

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);

                    break;




                // Type 2 mirrors type 1 for heat. Only the two heat fields and the EW values
                // change; the smoke and mode fields stay as stored.
                case 2: // Heat/Superheat

                    //  MainSens

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity = 0;

                    // After the field is cleared, the combo's bits 0 and 1 are moved up to
                    // positions 3 and 4, the heat slot of the shared layout. A combo value of 3
                    // passes positions 3 and 4 to SetBit, while a value of 2 passes only position
                    // 4. Bits 2 and above of the selection are ignored.
                    selezione = Convert.ToByte(cmbHeatSens.SelectedValue);
                    if (AnchiseFunction.IsBitSet(selezione, 0)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 3, true);
                    if (AnchiseFunction.IsBitSet(selezione, 1)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 4, true);

                    //  SclSens

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = 0;

                    // The second heat combo is shifted the same way into SecondSensitivity: bit 0
                    // goes to position 3 and bit 1 goes to position 4.
                    selezione = Convert.ToByte(cmbHeatSens2.SelectedValue);
                    if (AnchiseFunction.IsBitSet(selezione, 0)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 3, true);
                    if (AnchiseFunction.IsBitSet(selezione, 1)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 4, true);

                    // EW Sens

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                    // EW Sens 2
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);
                    break;

                // Type 3 combines the smoke handling of type 1 with the heat handling of type 2.
                // It also fills both mode fields, so all three parts of both sensitivity bytes are
                // rebuilt from the six combos.
                case 3: // Smoke+Heat



                    //  MainSens
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = 0;

                    // The main smoke combo is handled as in type 1: bits 0 to 2 go to positions 0
                    // to 2 of a freshly cleared field.
                    selezione = Convert.ToByte(cmbSmokeSens.SelectedValue);
                    if (AnchiseFunction.IsBitSet(selezione, 0)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 0, true);
                    if (AnchiseFunction.IsBitSet(selezione, 1)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 1, true);
                    if (AnchiseFunction.IsBitSet(selezione, 2)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 2, true);

                    //  SclSens

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = 0;

                    // The second smoke combo is handled as in type 1, into the cleared
                    // SecondSensitivity smoke field.
                    selezione = Convert.ToByte(cmbSmokeSens2.SelectedValue);
                    if (AnchiseFunction.IsBitSet(selezione, 0)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 0, true);
                    if (AnchiseFunction.IsBitSet(selezione, 1)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 1, true);
                    if (AnchiseFunction.IsBitSet(selezione, 2)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 2, true);

                    // Each field is reset right before its own bits are set. The order of the
                    // smoke, heat and mode blocks therefore does not change the result.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity = 0;

                    // The main heat combo's bits 0 and 1 go to positions 3 and 4, as in type 2.
                    selezione = Convert.ToByte(cmbHeatSens.SelectedValue);
                    if (AnchiseFunction.IsBitSet(selezione, 0)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 3, true);
                    if (AnchiseFunction.IsBitSet(selezione, 1)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 4, true);

                    // Here the second heat combo is read before its field is cleared. The clear
                    // still happens before any SetBit call, so the outcome matches the other
                    // blocks.
                    selezione = 0;
                    selezione = Convert.ToByte(cmbHeatSens2.SelectedValue);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = 0;
                    if (AnchiseFunction.IsBitSet(selezione, 0)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 3, true);
                    if (AnchiseFunction.IsBitSet(selezione, 1)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 4, true);

                    //  MainMode

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode = 0;

                    // The mode combo's bits 0 to 2 are shifted to positions 5 to 7 of the cleared
                    // Mode field. A mode value of 5 (bits 0 and 2) passes positions 5 and 7 to
                    // SetBit, and a value of 7 passes all three.
                    selezione = Convert.ToByte(cmbModeSens.SelectedValue);
                    if (AnchiseFunction.IsBitSet(selezione, 0)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode, 5, true);
                    if (AnchiseFunction.IsBitSet(selezione, 1)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode, 6, true);
                    if (AnchiseFunction.IsBitSet(selezione, 2)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode, 7, true);

                    selezione = 0;
                    // The second mode combo feeds SecondSensitivity's Mode with the same shift of
                    // three positions.
                    selezione = Convert.ToByte(cmbModeSens2.SelectedValue);
                    //  SclMode
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode = 0;
                    if (AnchiseFunction.IsBitSet(selezione, 0)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode, 5, true);
                    if (AnchiseFunction.IsBitSet(selezione, 1)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode, 6, true);
                    if (AnchiseFunction.IsBitSet(selezione, 2)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode, 7, true);

                    // EW Sens
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                    // EW Sens 2
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);

                    break;



                // Types 4 to 8, 10 and 12 only store the two EW numeric inputs, with no scaling.
                // None of their sensitivity bytes is written by this method.
                case 4: //Contatto eco

                    // EW Sens
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                    // EW Sens 2
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);

                    break;

                // Same handling as type 4: only the EW values are stored.
                case 5: //Contatto eco

                    // EW Sens
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                    // EW Sens 2
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);

                    break;

                // Same handling as type 4: only the EW values are stored.
                case 6: //Contatto semaforo, No allarme
                        // EW Sens
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                    // EW Sens 2
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);

                    break;


                // Same handling as type 4: only the EW values are stored.
                case 7: //Contatto che ingressi (EI)

                    // EW Sens
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);

                    // EW Sens 2
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);

                    break;

                // Same handling as type 4: only the EW values are stored.
                case 8: //Fototerm SLEIM STYLE

                    // EW Sens
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                    // EW Sens 2
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);

                    break;

                // Type 9 always stores the EW values. Both Mode fields are rewritten from
                // ckbIngressoNC only when two conditions hold: the device's MoreInfo flag is 0,
                // and its serial number is not below 22814720.
                case 9: // EA/EA-TH

                    // EW Sens
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                    // EW Sens 2
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);

                    // When MoreInfo is non-zero, or the serial number is below the threshold,
                    // neither Mode field is written and the stored values stay. The smoke and heat
                    // fields are never written for this type.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo == 0)
                    {
                        // nuovo anche per SIU (Stalker Model 2)
                        if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SerialNumber < 22814720))
                        {
                            // Both locals start at 0, and this is their only change in this case.
                            // After these two lines, each holds either nothing or only position 7,
                            // depending on ckbIngressoNC.
                            if (ckbIngressoNC.Checked) SelezionePar = AnchiseFunction.SetBit(SelezionePar, 7, true);
                            if (ckbIngressoNC.Checked) SelezioneParInv = AnchiseFunction.SetBit(SelezioneParInv, 7, true);

                            selezione = 0;
                            // Only position 7 is carried into a fresh byte, and that byte replaces
                            // the whole Mode field. With the box checked, Mode holds position 7
                            // alone. With it unchecked, Mode becomes 0, which also clears
                            // positions 5 and 6 from any earlier save.
                            if (AnchiseFunction.IsBitSet(SelezionePar, 7)) selezione = AnchiseFunction.SetBit(selezione, 7, true);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode = selezione;

                            selezione = 0;
                            // SecondSensitivity's Mode receives the same value, because both
                            // locals were built from the same checkbox.
                            if (AnchiseFunction.IsBitSet(SelezioneParInv, 7)) selezione = AnchiseFunction.SetBit(selezione, 7, true);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode = selezione;

                        }
                    }

                    break;


                // Same handling as type 4: only the EW values are stored.
                case 10: // control module
                         // EW Sens
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                    // EW Sens 2
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);

                    break;

                // Type 11 converts the displayed values into stored units. The factor is chosen
                // from the device's MoreInfo flag. Each converted smoke byte is then split into
                // the smoke, heat and mode fields by bit position.
                case 11: // Multi Detector
                    byte deviceMoreInfo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo;
                    // Masking with 0xF keeps the value in 0 to 15, and every value in that range
                    // has a case below, so SelezionePar and SelezioneParInv are always assigned. A
                    // MoreInfo of 0x27 becomes 7.
                    deviceMoreInfo = Convert.ToByte(deviceMoreInfo & 0xF);
                    // IsMultiModule equal to 1 overrides the flag and forces the last group
                    // (multiply by 10), whatever MoreInfo holds.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IsMultiModule == 1) deviceMoreInfo = 15;

                    // The second smoke combo is made to follow the first before any conversion.
                    // SelezioneParInv below is then computed from the value just assigned to
                    // cmbSmokeSens2.
                    if (cmbSmokeSens.SelectedValue != null)
                    {
                        cmbSmokeSens2.SelectedValue = cmbSmokeSens.SelectedValue;
                    }
                    else if (cmbSmokeSens.Text != null)
                    {
                        // When the first combo has no selected value, its text is assigned as
                        // SelectedValue to both combos before the conversion reads them.
                        cmbSmokeSens.SelectedValue = cmbSmokeSens.Text;
                        cmbSmokeSens2.SelectedValue = cmbSmokeSens.Text;
                    }


                    // Each group applies one factor to all four inputs and converts the result
                    // back with Convert.ToByte. That call rounds to nearest (halves to even) and
                    // throws OverflowException for results above 255. A null SelectedValue
                    // converts to 0.0 and yields 0.
                    switch (deviceMoreInfo)
                    {
                        case 0: // rilevatori 3051A-IACT (AcoustiChroma), 3051B-IACT (AcoustiChroma), 3051PA-IACT (AcoustiChroma), 3051PAE-IACT (AcoustiChroma)
                        case 1: // rilevatori 3051A-IPTC (Photothermal), 3051B-IPTC (Photothermal), 3051PA-IPTC (Photothermal), 3051PAE-IPTC (Photothermal) DAC
                        case 2: // rilevatori 3051A-ICT (Photothermal), 3051B-ICT (Photothermal), 3051PA-ICT (Photothermal), 3051PAE-ICT (Photothermal) analogico
                        case 4: // rilevatori 3051A-IPC (AcoustiChroma), 3051B-IPC (AcoustiChroma), 3051PA-IPC (AcoustiChroma), 3051PAE-IPC (AcoustiChroma) DAC
                        case 5: // rilevatori 3051A-ICC (AcoustiChroma), 3051B-ICC (AcoustiChroma), 3051PA-ICC (AcoustiChroma), 3051PAE-ICC (AcoustiChroma) analogico
                        case 6: // rilevatori 3051A-PTC (Photothermal), 3051B-PTC (Photothermal), 3051PA-PTC (Photothermal), 3051PAE-PTC (Photothermal) htc, 3051B-TD, 3051PB-TD, 3051PC-TD
                        case 9: // rilevatori 3051A-PC (AcoustiChroma), 3051B-PC (AcoustiChroma), 3051PA-PC (AcoustiChroma), 3051PAE-PC (AcoustiChroma) htc, 3051B-TD, 3051PB-TD, 3051PC-TD
                            // Factor 1/0.39: an input of 3.9 gives 10, and 0.78 gives 2. An input
                            // above about 99.6 exceeds 255 after the division and throws.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nudEWSensitivity.Value) / 0.39));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nudEW2Sensitivity.Value) / 0.39));
                            SelezionePar = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(cmbSmokeSens.SelectedValue) / 0.39));
                            SelezioneParInv = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(cmbSmokeSens2.SelectedValue) / 0.39));
                            break;
                        case 3: // rilevatori 4051-PAL (Photothermal), lineari? boh..
                        case 7: // rilevatori 4051-PIT, 4051-PMT Multinetic (reverse engineering from EV2 software configurator... 2022-07) [bytes partially NOT CONFIRMED] ? [2022-08-29 This type 7 behave like WideScan3-ECO]
                            // Factor 1/2: 20 gives 10. An input of 5 gives 2.5, which is rounded
                            // to the even 2, while 7 gives 3.5, rounded to 4.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nudEWSensitivity.Value) / 2));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nudEW2Sensitivity.Value) / 2));
                            SelezionePar = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(cmbSmokeSens.SelectedValue) / 2));
                            SelezioneParInv = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(cmbSmokeSens2.SelectedValue) / 2));
                            break;
                        case 8: // rilevatori TC951PT, TC951KT, TC958KT (lettura valori dal software EV2.4.5 e dai defaults 2022-09)
                            // Factor 1/8: 80 gives 10. An input of 20 gives 2.5, which is rounded
                            // to 2.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nudEWSensitivity.Value) / 8));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nudEW2Sensitivity.Value) / 8));
                            SelezionePar = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(cmbSmokeSens.SelectedValue) / 8));
                            SelezioneParInv = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(cmbSmokeSens2.SelectedValue) / 8));
                            break;
                        case 10: // RM_101_101V1_A_SIL3 - Release V1.R0 - Rev.2021-09-30
                        case 11: // RM_501USBV4_A_SIL3 - Release V4.R0 - Rev.2021-09-30  Software Release V1.R2_F7F0
                            // Flag values 10 and 11 use the same 1/0.39 factor as the first group.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nudEWSensitivity.Value) / 0.39));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nudEW2Sensitivity.Value) / 0.39));
                            SelezionePar = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(cmbSmokeSens.SelectedValue) / 0.39));
                            SelezioneParInv = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(cmbSmokeSens2.SelectedValue) / 0.39)); break;
                        case 12: // Multisensor V2 - Reverse engineering from ButterflyTool 1.4.1
                        case 13: // Multisensor V2 - ?? NOT CONFIRMED ??
                        case 14: // Multisensor V2 - ?? NOT CONFIRMED ??
                        case 15: // Multisensor V2 - Reverse engineering from ButterflyTool 1.4.1
                            // Factor 10: 2.5 gives 25, and 25.5 gives 255, the largest input that
                            // still fits a byte. An input of 25.6 would give 256 and throw.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nudEWSensitivity.Value) * 10));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nudEW2Sensitivity.Value) * 10));
                            SelezionePar = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(cmbSmokeSens.SelectedValue) * 10));
                            SelezioneParInv = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(cmbSmokeSens2.SelectedValue) * 10));
                            break;

                    }


                    // Gestione di smoke part
                    selezione = 0;
                    // The converted main value is split by position into three fields, each
                    // rebuilt from 0 so no separate clear is needed. Together the three fields
                    // hold exactly the bits of SelezionePar. For 165 (bits 0, 2, 5 and 7), smoke
                    // gets positions 0 and 2, heat gets none, and mode gets 5 and 7.
                    if (AnchiseFunction.IsBitSet(SelezionePar, 0)) selezione = AnchiseFunction.SetBit(selezione, 0, true);
                    if (AnchiseFunction.IsBitSet(SelezionePar, 1)) selezione = AnchiseFunction.SetBit(selezione, 1, true);
                    if (AnchiseFunction.IsBitSet(SelezionePar, 2)) selezione = AnchiseFunction.SetBit(selezione, 2, true);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = selezione;
                    // Gestione delle HT Sensitivity
                    selezione = 0;
                    // Positions 3 and 4 form the heat part, kept at the same positions as in types
                    // 2 and 3.
                    if (AnchiseFunction.IsBitSet(SelezionePar, 3)) selezione = AnchiseFunction.SetBit(selezione, 3, true);
                    if (AnchiseFunction.IsBitSet(SelezionePar, 4)) selezione = AnchiseFunction.SetBit(selezione, 4, true);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity = selezione;
                    // Gestione della mode delle sensitivity
                    selezione = 0;
                    // Positions 5 to 7 form the mode part, matching the shifted mode combos of
                    // type 3.
                    if (AnchiseFunction.IsBitSet(SelezionePar, 5)) selezione = AnchiseFunction.SetBit(selezione, 5, true);
                    if (AnchiseFunction.IsBitSet(SelezionePar, 6)) selezione = AnchiseFunction.SetBit(selezione, 6, true);
                    if (AnchiseFunction.IsBitSet(SelezionePar, 7)) selezione = AnchiseFunction.SetBit(selezione, 7, true);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode = selezione;

                    // Gestione di smoke part
                    selezione = 0;
                    // SelezioneParInv is split the same way into the three SecondSensitivity
                    // fields.
                    if (AnchiseFunction.IsBitSet(SelezioneParInv, 0)) selezione = AnchiseFunction.SetBit(selezione, 0, true);
                    if (AnchiseFunction.IsBitSet(SelezioneParInv, 1)) selezione = AnchiseFunction.SetBit(selezione, 1, true);
                    if (AnchiseFunction.IsBitSet(SelezioneParInv, 2)) selezione = AnchiseFunction.SetBit(selezione, 2, true);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = selezione;
                    // Gestione delle HT Sensitivity
                    selezione = 0;
                    if (AnchiseFunction.IsBitSet(SelezioneParInv, 3)) selezione = AnchiseFunction.SetBit(selezione, 3, true);
                    if (AnchiseFunction.IsBitSet(SelezioneParInv, 4)) selezione = AnchiseFunction.SetBit(selezione, 4, true);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = selezione;
                    // Gestione della mode delle sensitivity
                    selezione = 0;
                    if (AnchiseFunction.IsBitSet(SelezioneParInv, 5)) selezione = AnchiseFunction.SetBit(selezione, 5, true);
                    if (AnchiseFunction.IsBitSet(SelezioneParInv, 6)) selezione = AnchiseFunction.SetBit(selezione, 6, true);
                    if (AnchiseFunction.IsBitSet(SelezioneParInv, 7)) selezione = AnchiseFunction.SetBit(selezione, 7, true);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode = selezione;

                    break;

                // Type 12 stores the two EW inputs unchanged, as types 4 to 8 and 10 do.
                case 12: // Conventional 90T(H) 60T(H)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                    // EW Sens 2
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);

                    break;
            }


        }
    }
}
