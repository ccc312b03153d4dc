/*
 * Decides which settings panels of the common-line device editor are visible, from the loop type,
 * the device's CommonLinePrg type and MoreInfo flags, the panel firmware and model, and which
 * collapsible sections the user has opened. The single method first sets local show flags from the
 * section toggles. It then narrows them in a nested switch over loop type and device type, folds
 * them into the marged_ fields and copies those onto the panels. Outside multiprogram mode each
 * marged_ field is recomputed from its local flag, plus the device's input or output role for
 * panels in those sections; when MultiProgram is 1 it is ANDed with its previous value, so a panel
 * stays visible only while every call keeps it. Some branches also write control properties
 * directly, and the IAS check at the end has the last word on the audio-zone panel.
 */
using System;
using System.Windows.Forms;
using PanelAnchise;
using NLog;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        /// <summary>
        /// Reads the adv_, filter_, opt_, sens_, outadv_ and sounder_visible toggles and the
        /// is_input_device and is_output_device fields, and changes the two role fields only in
        /// some branches, so their values on entry carry through otherwise. classe adds extra LED
        /// and remote options for values 1 and 4. The device is read from _Ram_Globale through the
        /// LanCluster, Nodo, LoopModulePrg, LoopPrg and Device chain. There is no return value: the
        /// results are the marged_ fields, panel visibility, a few label texts, button images and
        /// enable states.
        /// </summary>
        public void commnlineDevice(byte classe)
        {
            #region widget title

            // Each splitter button shows an open or closed image that matches its section toggle;
            // the advanced, output-advanced and sounder buttons use the plain pair, while the
            // filter, options and sensitivity buttons use the green pair.
            btnAdvancedView1.BackgroundImage = adv_visible ? Properties.Resources.splitter__settings_open : Properties.Resources.splitter__settings_closed;
            btnFilterView.BackgroundImage = filter_visible ? Properties.Resources.splitter__settings_open_green : Properties.Resources.splitter__settings_closed_green;
            btnOptView.BackgroundImage = opt_visible ? Properties.Resources.splitter__settings_open_green : Properties.Resources.splitter__settings_closed_green;
            btnSensView.BackgroundImage = sens_visible ? Properties.Resources.splitter__settings_open_green : Properties.Resources.splitter__settings_closed_green;
            btnOutadv.BackgroundImage = outadv_visible ? Properties.Resources.splitter__settings_open : Properties.Resources.splitter__settings_closed;
            btnSounder.BackgroundImage = sounder_visible ? Properties.Resources.splitter__settings_open : Properties.Resources.splitter__settings_closed;

            // cmbMode is re-enabled on every call because the device type 9 branch can disable it;
            // without this reset a later call for a different device would leave the mode combo
            // locked.
            cmbMode.Enabled = true;

            // lblSigForEW gets its default lookup text on each call because the device type 9
            // branches replace it with another lookup. lblRemoteBlink, by contrast, is not reset
            // here and is written only by the classe 1 and device type 10 branches.
            lblSigForEW.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 108, true);

            // these are the bool values combined into "marged_..."

            // common
            bool showLabel = true;
            // The label and the loop splitter start visible. The label changes only through the
            // multiprogram rule at the merge, and the splitter only through the AND at the merge.
            bool showSettingsLoop1 = true;

            // type
            bool showType = false;

            // zona/mimic/led blink/adv view
            bool showZona = true;
            // These common-area flags start from their defaults and are raised or cleared by the
            // classe checks and the type switch below. showThreshold is never changed in this
            // method, so the threshold panel follows its false default, ANDed with the previous
            // merged value in multiprogram mode.
            bool showMimic = false;
            bool showLedBlink = false;
            bool showSplitterADV = true;
            bool showUndisabledByZone = false;
            bool showRemoteBlink = false;
            bool showNoIncRemoteNum = false;
            bool showLedAutoDrived = false;
            bool showNoSupervisionMimic = false;
            bool showThreshold = false;

            // input panel
            bool showInputTitle = true;
            // Input flags are later ANDed with is_input_device, or with marged_input_device in
            // multiprogram mode, so a true flag here shows its panel only for a device that keeps
            // an input role.
            bool showMode = true;
            bool showPreactiveMode = true;
            bool showOnActionID = true;
            bool showOffActionID = true;
            bool showInputGroups = true;
            bool showFilterTitle = true;
            bool showFilter = false;
            bool showFilterTime = false;
            bool showVericationChekTime = false;
            bool showVericationOffTime = false;
            bool showEvaluateAlert = false;
            bool showEWSensitivity = false;
            bool showEW2Sensitivity = false;
            bool showSuperTitle = true;
            bool showNoSupervision = false;
            bool showUnlatching = false;
            bool showSensTitle = false;
            bool showMoreInfo = false;
            bool showSens = false;
            bool showSens2 = false;

            // output panel
            bool showOutTitle = true;
            // Output flags are later ANDed with is_output_device, or with marged_output_device in
            // multiprogram mode, so these defaults matter only while the device keeps an output
            // role.
            bool showRepeatitionOutput = false;
            bool showOutputGroups = true;
            bool showOutputType = true;
            bool showSigForStdby = true;
            bool showSigForEW = true;
            bool showSigForPreal = true;
            bool showSigForAll = true;
            bool showTitleSounder = false;
            bool showSounderPlus = false;
            bool showOutadvTitle = true;
            bool showListActivation = false;
            bool showOutDisableMode = false;
            bool showDelay = false;
            bool showTacitabile = false;
            bool showOutputLatched = false;
            bool showEndurance = false;
            bool showLogOutActivation = false;
            bool showOutIgnoreReset = false;
            bool showInverted = false;
            bool showOutNoSupervision = false;
            bool showDimming = false;
            // AUDIO
            bool showAudioZone = false;
            // showIngressoNC is raised only in the device type 9 branch, for devices with no
            // MoreInfo bits and a serial number at or above the threshold tested there.
            bool showIngressoNC = false;

            // The filter, options and output-advanced flags follow their section toggles before
            // the type switch runs, so the type branches can still override them.
            // showOutIgnoreReset is forced false whatever outadv_visible is, and no branch below
            // sets it true.
            showFilter = filter_visible;
            showFilterTime = filter_visible;
            showVericationChekTime = filter_visible;
            showVericationOffTime = filter_visible;
            showEvaluateAlert = opt_visible;
            showNoSupervision = opt_visible;
            showUnlatching = opt_visible;
            showTacitabile = outadv_visible;
            showLogOutActivation = outadv_visible;
            showOutIgnoreReset = false;
            showInverted = outadv_visible;
            showOutNoSupervision = outadv_visible;
            showEndurance = outadv_visible;
            showDelay = outadv_visible;
            showOutDisableMode = outadv_visible;
            showListActivation = outadv_visible;
            showAudioZone = outadv_visible;
            #endregion

            // Visibilita' pannelli speciali  
            showUndisabledByZone = adv_visible;
            // LED blink starts visible for every device. It can be narrowed by the loop type 3
            // branch for an Apollo entry with Sensitivity 1, by the loop type 1 branch for classe
            // 1, and by the mimic branch of device type 14.
            showLedBlink = true;
            // For classe 1 the remote-blink label gets its text, and showRemoteBlink,
            // showNoIncRemoteNum and showLedAutoDrived follow the advanced toggle, while output
            // repetition is switched on outright. The bit 5 reductions in device types 1, 2, 3, 5,
            // 6 and 7 of loop type 4 clear these again.
            if (classe == 1)
            {
                // sono un output
                lblRemoteBlink.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 147, true);
                showRemoteBlink = adv_visible;
                showNoIncRemoteNum = adv_visible;
                showLedAutoDrived = adv_visible;
                // Rep. Output LED
                showRepeatitionOutput = true;
            }
            else if (classe == 4)
            {
                // classe 4 only adds the LED-auto-driven option, tied to the advanced toggle.
                showLedAutoDrived = adv_visible;
            }
            // The outer switch branches on the loop program's Type. Any loop type other than 1, 2,
            // 3 or 4 leaves every flag as set above.
            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type)
            {
                #region common line
                // Loop type 3 hides ignore-reset, inverted, delay and endurance and shows the type
                // selector.
                case 3:
                    {
                        showOutIgnoreReset = false;
                        showInverted = false;
                        showDelay = false;
                        showEndurance = false;
                        showType = true;
                        // The nested if has no braces, so both conditions must hold: outside
                        // multiprogram mode, and only when the Apollo entry indexed by the
                        // device's CommonLinePrg.Type has Sensitivity 1, does LED blink follow the
                        // advanced toggle.
                        if (MultiProgram != 1) 
                            if (_Ram_Globale.Apollo[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type].Sensitivity == 1)
                            {
                                showLedBlink = adv_visible;
                            }
                        // These repeat the opt_visible defaults. showEWSensitivity differs from
                        // its false default only when the options section is open.
                        showEvaluateAlert = opt_visible;
                        showEWSensitivity = opt_visible;

                        // Only the listed device types change anything here. Every other type
                        // under loop type 3 keeps the flags set above.
                        switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type)
                        {
                            case 35:
                            case 37:
                            case 38:
                            case 43:
                            case 61:
                            case 51:
                                // For these device types both sensitivity panels are shown
                                // whatever sens_visible is, and the device is marked as both input
                                // and output. showEWSensitivity ends as opt_visible because the
                                // later assignment in this case replaces the earlier true, while
                                // showEW2Sensitivity stays true.
                                showEWSensitivity = true;
                                showEW2Sensitivity = true;
                                showSens = true;                                
                                showSens2 = true;
                                // Both smoke sensitivity combos are enabled directly on the
                                // controls, outside the marged_ merge, so the multiprogram AND
                                // does not apply to them.
                                cmbSmokeSens.Enabled = true;
                                cmbSmokeSens2.Enabled = true;

                                // rivelatori
                                showSens = true;
                                showSens2 = true;
                                showEWSensitivity = opt_visible;

                                // sono out
                                is_output_device = true;
                                // sono input
                                is_input_device = true;
                                break;
                        }                        
                        break;
                    }
                #endregion
                #region cluster line
                case 1:
                    {
                        // In loop type 1 the classe 1 LED blink rule applies only outside
                        // multiprogram mode, again through an unbraced nested if. For example,
                        // MultiProgram 0, classe 1 and adv_visible false give showLedBlink false,
                        // so pnlLedBlink ends hidden.
                        if (MultiProgram != 1)
                            if (classe == 1)
                            {
                                showLedBlink = adv_visible;
                            }
                        showOutIgnoreReset = false;
                        showInverted = false;
                        showDelay = false;
                        showEndurance = false;
                        showEWSensitivity = opt_visible;
                        break;
                    }
                #endregion
                // Loop type 2 only hides inverted, delay and endurance. For example, with
                // outadv_visible true and an output device, showDelay starts true from the toggle,
                // becomes false here, and pnlDelay ends hidden.
                case 2:
                    {
                        showInverted = false;
                        showDelay = false;
                        showEndurance = false;
                        break;
                    }
                case 4:
                    {
                        // Most branches below share one test. AnchiseFunction.IsNewMoreInfo on the
                        // first repeater's FirmaRom and the node's MODELLO gates a check of bit 5
                        // of the device's MoreInfo flags. When both hold, the branch strips
                        // options, often the remote, LED and repetition ones, and may drop the
                        // device's input or output role.
                        switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type)
                        {
                            case 1:
                                // Device type 1 starts with the sensitivity title, both
                                // sensitivity panels following the sensitivity toggle, and EW
                                // sensitivity following the options toggle.
                                showSensTitle = true;
                                showSens = sens_visible;
                                showSens2 = sens_visible;
                                showEWSensitivity = opt_visible;
                                // verifico il bit set dall'ingroppiato
                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo, 0))
                                {
                                    // Bit 0 of MoreInfo only hides the sensitivity title. The
                                    // sensitivity panels keep following sens_visible.
                                    showSensTitle = false;
                                    showSens = sens_visible;
                                    showSens2 = sens_visible;
                                }
                                // With bit 5 on newer firmware the device stops being treated as
                                // an output, so the whole output section drops out at the merge
                                // even when outadv_visible is true.
                                if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo, 5))
                                    {
                                        showSensTitle = false;
                                        showSens = sens_visible;
                                        showSens2 = sens_visible;
                                        
                                        is_output_device = false;
                                        showRemoteBlink = false;
                                        showNoIncRemoteNum = false;
                                        showLedAutoDrived = false;
                                        showRepeatitionOutput = false;
                                    }                                    
                                }
                                break;
                            case 2:
                                // Device type 2 ties EW2 sensitivity to the options toggle and the
                                // sensitivity panels to their toggle, then applies the same bit 5
                                // reduction as device type 1.
                                showEW2Sensitivity = opt_visible;
                                showSensTitle = true;
                                showSens = sens_visible;
                                showSens2 = sens_visible;
                                if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo, 5))
                                    {
                                        // sono un analogico ingroppiato
                                        showSensTitle = false;
                                        showSens = sens_visible;
                                        showSens2 = sens_visible;
                                        
                                        is_output_device = false;
                                        showRemoteBlink = false;
                                        showNoIncRemoteNum = false;
                                        showLedAutoDrived = false;
                                        showRepeatitionOutput = false;
                                    }
                                }
                                // gestione wireless
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 2 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.Split == 1)
                                {
                                    // When Options.Split is 1 the device loses its output role and
                                    // the filter, sensitivity and option-title areas. The three
                                    // panels hidden directly here are assigned again at the end
                                    // from merged flags, and this branch also drives those flags
                                    // false.
                                    is_output_device = false;
                                    pnlFilterTitle.Visible = false;
                                    pnlSens.Visible = false;
                                    pnlOptTitle.Visible = false;
                                    showSensTitle = false;
                                    showFilter = false;
                                    showFilterTitle = false;
                                    showSens = false;
                                    showSensTitle = false;
                                    // marged_SuperTitle is cleared directly so that in
                                    // multiprogram mode, where the new value is ANDed with the old
                                    // one, the option title stays hidden. In single mode it is
                                    // recomputed anyway, to false here.
                                    marged_SuperTitle = false;
                                    showSuperTitle = false;
                                }
                                break;
                            case 3:
                                // Device type 3 ties both EW sensitivities to the options toggle
                                // and shows the sensitivity panels with their toggle.
                                showEWSensitivity = opt_visible;
                                showEW2Sensitivity = opt_visible;
                                showSensTitle = true;
                                showSens = sens_visible;
                                showSens2 = sens_visible;
                                if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo, 5))
                                    {
                                        // sono un analogico ingroppiato
                                        showSensTitle = false;
                                        showSens = sens_visible;
                                        showSens2 = sens_visible;

                                        is_output_device = false;
                                        showRemoteBlink = false;
                                        showNoIncRemoteNum = false;
                                        showLedAutoDrived = false;
                                        showRepeatitionOutput = false;
                                    }
                                    // On newer firmware the mimic panel is shown whether or not
                                    // bit 5 is set. Bit 5 additionally removes the output role and
                                    // the remote, LED and repetition options.
                                    showMimic = true;
                                }
                                break;
                            case 4:
                                // For device type 4, bit 5 on newer firmware removes the
                                // supervision, unlatching, evaluate-alert and filter-title panels.
                                // Without it, nothing changes from the defaults.
                                if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo, 5))
                                    {
                                        showSuperTitle = false;
                                        showNoSupervision = false;
                                        showUnlatching = false;
                                        showEvaluateAlert = false;
                                        showFilterTitle = false;
                                    }                                    
                                }
                                break;
                            case 5:
                                // Device type 5 with bit 5 on newer firmware loses its output role
                                // and most input options, including both EW sensitivities and the
                                // sensitivity panels.
                                showEWSensitivity = opt_visible;
                                if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo, 5))
                                    {
                                        is_output_device = false;
                                        // Clearing the merged field directly keeps evaluate-alert
                                        // false through the multiprogram AND. In single mode the
                                        // merge recomputes it, and it stays false because
                                        // showEvaluateAlert is also cleared.
                                        marged_EvaluateAlert = false;
                                        showEvaluateAlert = false;
                                        showSens = false;
                                        showSens2 = false;
                                        showRemoteBlink = false;
                                        showNoIncRemoteNum = false;
                                        showLedAutoDrived = false;
                                        showRepeatitionOutput = false;
                                        showNoSupervision = false;
                                        showSuperTitle = false;
                                        showEWSensitivity = false;
                                        showEW2Sensitivity = false;
                                        showUnlatching = false;
                                    }
                                }
                                break;
                            case 6:
                                // Device type 6 ties output latching to the output-advanced
                                // toggle. With bit 5 on newer firmware the device stops being an
                                // input, so every input panel drops out at the merge. The output
                                // side is reduced by removing supervision, inverted and the
                                // remote, LED and repetition options.
                                showOutputLatched = outadv_visible;
                                if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo, 5))
                                    {
                                        // configurazione output ingroppiato
                                        is_input_device = false;//l'output non avra' piu' nulla sotto
                                        showRemoteBlink = false;
                                        showNoIncRemoteNum = false;
                                        showLedAutoDrived = false;
                                        showRepeatitionOutput = false;
                                        showOutNoSupervision = false;
                                        showInverted = false;
                                    }
                                }
                                break;
                            case 7:
                                // Device type 7 adds the sounder title and, with the sounder
                                // toggle, the sounder-plus panel, plus output latching with the
                                // output-advanced toggle.
                                showTitleSounder = true;
                                showOutputLatched = outadv_visible;
                                showSounderPlus = sounder_visible;
                                // Any nonzero MoreInfo value, not only bit 5, hides the inverted
                                // and ignore-reset options here.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo != 0)
                                {//ha il kit non ho le altre impostazioni
                                    showOutIgnoreReset = false;
                                    showInverted = false;
                                }
                                if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo, 5))
                                    {
                                        // With bit 5 on newer firmware the sounder panels go, and
                                        // ckbA, ckbPreA, ckbEW and lblPlusLatching are hidden
                                        // directly on the controls. Those four are not part of the
                                        // marged_ merge, so the multiprogram AND does not apply to
                                        // them.
                                        showTitleSounder = false;
                                        showSounderPlus = false;
                                        ckbA.Visible = false;
                                        ckbPreA.Visible = false;
                                        ckbEW.Visible = false;
                                        lblPlusLatching.Visible = false;
                                        showRemoteBlink = false;
                                        showNoIncRemoteNum = false;
                                        showLedAutoDrived = false;
                                        showRepeatitionOutput = false;
                                        showOutNoSupervision = false;
                                    }
                                }
                                break;
                            case 8:
                                // Device types 8 and 9 tie output latching to the output-advanced
                                // toggle and EW sensitivity to the options toggle.
                                showOutputLatched = outadv_visible;
                                showEWSensitivity = opt_visible;
                                break;
                            case 9:
                                {
                                    showOutputLatched = outadv_visible;
                                    showEWSensitivity = opt_visible;
                                    if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                                    {
                                        // On newer firmware, a device type 9 with any MoreInfo bit
                                        // set switches to a reduced layout. The EW signal label
                                        // gets another lookup text. Input groups, preactive mode,
                                        // the standby signal and the filter, supervision,
                                        // sensitivity, output and output-advanced titles are
                                        // hidden. Output latching is turned off, and
                                        // showTacitabile is set true even with the output-advanced
                                        // section closed.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo != 0)
                                        {
                                            lblSigForEW.Text = StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 118, true);
                                            showInputGroups = false;
                                            showMode = true;
                                            showSigForStdby = false;
                                            showSigForAll = true;
                                            showSigForEW = true;
                                            showSigForPreal = false;
                                            showPreactiveMode = false;
                                            showOnActionID = true;
                                            showOffActionID = true;
                                            showFilterTitle = false;
                                            showSuperTitle = false;
                                            showSensTitle = false;
                                            showOutTitle = false;
                                            showOutputGroups = false;
                                            showOutputType = false;
                                            // These repeat earlier assignments in this block with
                                            // true, so SigForEW, SigForPreal and SigForAll all end
                                            // true for this path.
                                            showSigForEW = true;
                                            showSigForPreal = true;
                                            showSigForAll = true;
                                            showOutadvTitle = false;
                                            // The mode combo is locked for this layout. The reset
                                            // at the top of the method unlocks it for the next
                                            // call.
                                            cmbMode.Enabled = false;
                                            showOutputLatched = false;
                                            showTacitabile = true;
                                        }
                                    }
                                    // The same reduced layout is applied when the mode combo's
                                    // selected value is "7". The null check comes first, so an
                                    // empty selection skips the block. Unlike the firmware block,
                                    // this one leaves cmbMode enabled, leaves showTacitabile alone
                                    // and turns the SigFor EW, Preal and All flags off. When both
                                    // blocks apply, this one runs last and its values win.
                                    if ((cmbMode.SelectedValue != null) && cmbMode.SelectedValue.ToString() == "7")
                                    {// Out Controll
                                        lblSigForEW.Text = StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 118, true);
                                        showInputGroups = false;
                                        showMode = true;
                                        showSigForStdby = false;
                                        showSigForAll = true;
                                        showSigForEW = true;
                                        showSigForPreal = false;
                                        showPreactiveMode = false;
                                        showOnActionID = true;
                                        showOffActionID = true;
                                        showFilterTitle = false;
                                        showSuperTitle = false;
                                        showSensTitle = false;
                                        showOutTitle = false;
                                        showOutputGroups = false;
                                        showOutputType = false;
                                        showSigForEW = false;
                                        showSigForPreal = false;
                                        showSigForAll = false;
                                        showOutadvTitle = false;
                                        showOutputLatched = false;
                                    }
                                    // showIngressoNC is raised only when MoreInfo is zero and the
                                    // serial number is at or above the tested threshold. As an
                                    // input flag it still needs the device's input role at the
                                    // merge.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo == 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SerialNumber >= 22814720)
                                        showIngressoNC = true;
                                    break;
                                }
                            case 13:
                                // Device type 13 only adds dimming, tied to the output-advanced
                                // toggle.
                                showDimming = outadv_visible;
                                break;
                            case 10:
                                showOutputLatched = outadv_visible;
                                // For a device type 10 with IsMultiModule nonzero, remote blink is
                                // shown whatever adv_visible is. Its label gets a separate lookup
                                // text that replaces any text set by the classe 1 branch.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IsMultiModule != 0)
                                {
                                    showRemoteBlink = true;
                                    lblRemoteBlink.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 411, true);
                                }
                                break;
                            case 11:
                                // Device type 11 ties both EW sensitivities to the options toggle,
                                // and the more-info panel and the first sensitivity panel to the
                                // sensitivity toggle. showSens2 keeps its false default.
                                showEW2Sensitivity = opt_visible;
                                showEWSensitivity = opt_visible;
                                showSensTitle = true;
                                showMoreInfo = sens_visible;
                                showSens = sens_visible;
                                break;
                            case 12:
                                // Device type 12 ties EW sensitivity to the options toggle on
                                // every path. Only with bit 5 on newer firmware does it also
                                // reshape the output section.
                                if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo, 5))
                                    {
                                        showEWSensitivity = opt_visible;
                                        pnlOutTitle.Visible = false;
                                        // With bit 5 the output role is forced on, but the output
                                        // options are cut down to out-no-supervision, which is set
                                        // true rather than tied to outadv_visible. For example, in
                                        // single mode with outadv_visible false,
                                        // pnlOutNoSupervision still ends visible.
                                        showOutNoSupervision = true;
                                        is_output_device = true;
                                        showOutadvTitle = false;
                                        showOutputGroups = false;
                                        showOutputType = false;
                                        showSigForEW = false;
                                        showSigForPreal = false;
                                        showSigForAll = false;
                                        showSigForStdby = false;
                                        showListActivation = false;
                                        showOutDisableMode = false;
                                        showLogOutActivation = false;
                                        showTacitabile = false;
                                        showOutputLatched = false;
                                        showInverted = false;
                                        showEndurance = false;
                                        showOutadvTitle = false;
                                        showDelay = false;
                                    }
                                    else
                                        showEWSensitivity = opt_visible;
                                }
                                else
                                    showEWSensitivity = opt_visible;
                                break;
                            case 14:
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 14)
                                {
                                    // Device type 14 is split on bit 2 of MoreInfo. Both paths
                                    // show the mimic panel, tie the mimic no-supervision option to
                                    // the advanced toggle, and enable btnMimic only when
                                    // ExtendedDataIndex is not 0xFF.
                                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo & (1 << 2)) != 0)
                                    {
                                        showMimic = true;
                                        showNoSupervisionMimic = adv_visible;  // MimicModule con MCP
                                        // With bit 2 the device has neither an input nor an output
                                        // role, so both sections drop out at the merge. LED blink,
                                        // showUndisabledByZone and the advanced splitter are
                                        // hidden as well.
                                        is_output_device = is_input_device = showLedBlink = showUndisabledByZone = false;
                                        showSplitterADV = false;
                                        btnMimic.Enabled = false;
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex != 0xFF)
                                            btnMimic.Enabled = true;
                                    }
                                    else
                                    {
                                        showMimic = true;
                                        showNoSupervisionMimic = adv_visible;  // non ho mimic
                                        // Erro starts false and is set only by the scan below.
                                        // Without it, LED blink and showUndisabledByZone stay
                                        // hidden, which is also the result when ExtendedDataIndex
                                        // is 0xFF and the scan is skipped.
                                        bool Erro = false;
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex != 0xFF)
                                        {
                                            // The first five MimicInputPrg entries of the node's
                                            // MimicPrg record at ExtendedDataIndex are checked,
                                            // stopping at the first whose Function is 1.
                                            for (int i = 0; i < 5; i++)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex].MimicInputPrg[i].Function == 1)
                                                {
                                                    Erro = true;
                                                    break;
                                                }
                                            }

                                        }
                                        // This path removes the output role but keeps whatever
                                        // input role the device had on entry.
                                        is_output_device = false;
                                        showLedBlink = Erro;
                                        showUndisabledByZone = Erro;
                                        btnMimic.Enabled = false;
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex != 0xFF)
                                            btnMimic.Enabled = true;
                                    }
                                }
                                break;
                            default:
                                // Any other device type under loop type 4 only ties EW sensitivity
                                // to the options toggle.
                                showEWSensitivity = opt_visible;
                                break;
                        }
                        break;
                    }
            }

            // assegnazione variabili visibilita'
            marged_Label = MultiProgram == 1 ? false : showLabel; // non mostro la label nella multiprogrammazione
            // For the common flags, single mode copies the local flag into the marged_ field.
            // Multiprogram mode ANDs it with the field's previous value, so a panel cleared by any
            // earlier call stays cleared. For example, marged_Mimic true with showMimic false
            // gives false, while marged_Zona true with showZona true stays true.
            marged_itterSettingsLoop1 = MultiProgram == 1 ? marged_itterSettingsLoop1 & showSettingsLoop1 : showSettingsLoop1;
            marged_Type = MultiProgram == 1 ? marged_Type & showType : showType;
            marged_Zona = MultiProgram == 1 ? marged_Zona & showZona : showZona;
            marged_Mimic = MultiProgram == 1 ? marged_Mimic & showMimic : showMimic;
            marged_LedBlink = MultiProgram == 1 ? marged_LedBlink & showLedBlink : showLedBlink;
            marged_SplitterADV = MultiProgram == 1 ? marged_SplitterADV & showSplitterADV : showSplitterADV;
            marged_UndisabledByZone = MultiProgram == 1 ? marged_UndisabledByZone & showUndisabledByZone : showUndisabledByZone;
            marged_RemoteBlink = MultiProgram == 1 ? marged_RemoteBlink & showRemoteBlink : showRemoteBlink;
            marged_NoIncRemoteNum = MultiProgram == 1 ? marged_NoIncRemoteNum & showNoIncRemoteNum : showNoIncRemoteNum;
            marged_LedAutoDrived = MultiProgram == 1 ? marged_LedAutoDrived & showLedAutoDrived : showLedAutoDrived;
            marged_NoSupervisionMimic = MultiProgram == 1 ? marged_NoSupervisionMimic & showNoSupervisionMimic : showNoSupervisionMimic;
            marged_Threshold = MultiProgram == 1 ? marged_Threshold & showThreshold : showThreshold;
            // Input flags also need the input role: is_input_device in single mode, or
            // marged_input_device together with the previous merged value in multiprogram mode.
            // For example, in single mode is_input_device false makes every input panel false
            // whatever its show flag says.
            marged_InputTitle = MultiProgram == 1 ? (marged_InputTitle && marged_input_device) & showInputTitle : is_input_device & showInputTitle;
            marged_Mode = MultiProgram == 1 ? (marged_Mode && marged_input_device) & showMode : is_input_device & showMode;
            marged_PreactiveMode = MultiProgram == 1 ? (marged_PreactiveMode && marged_input_device) & showPreactiveMode : is_input_device & showPreactiveMode;
            marged_OnActionID = MultiProgram == 1 ? (marged_OnActionID && marged_input_device) & showOnActionID : is_input_device & showOnActionID;
            marged_OffActionID = MultiProgram == 1 ? (marged_OffActionID && marged_input_device) & showOffActionID : is_input_device & showOffActionID;
            marged_InputGroups = MultiProgram == 1 ? (marged_InputGroups && marged_input_device) & showInputGroups : is_input_device & showInputGroups;
            marged_FilterTitle = MultiProgram == 1 ? (marged_FilterTitle && marged_input_device) & showFilterTitle : is_input_device & showFilterTitle;
            marged_Filter = MultiProgram == 1 ? (marged_Filter && marged_input_device) & showFilter : is_input_device & showFilter;
            marged_FilterTime = MultiProgram == 1 ? (marged_FilterTime && marged_input_device) & showFilterTime : is_input_device & showFilterTime;
            marged_VericationChekTime = MultiProgram == 1 ? (marged_VericationChekTime && marged_input_device) & showVericationChekTime : is_input_device & showVericationChekTime;
            marged_VericationOffTime = MultiProgram == 1 ? (marged_VericationOffTime && marged_input_device) & showVericationOffTime : is_input_device & showVericationOffTime;
            marged_EvaluateAlert = MultiProgram == 1 ? (marged_EvaluateAlert && marged_input_device) & showEvaluateAlert : is_input_device & showEvaluateAlert;
            marged_NoSupervision = MultiProgram == 1 ? (marged_NoSupervision && marged_input_device) & showNoSupervision : is_input_device & showNoSupervision;
            marged_Unlatching = MultiProgram == 1 ? (marged_Unlatching && marged_input_device) & showUnlatching : is_input_device & showUnlatching;
            marged_SuperTitle = MultiProgram == 1 ? (marged_SuperTitle && marged_input_device) & showSuperTitle : is_input_device & showSuperTitle;
            marged_EWSensitivity = MultiProgram == 1 ? (marged_EWSensitivity && marged_input_device) & showEWSensitivity : is_input_device & showEWSensitivity;
            marged_EW2Sensitivity = MultiProgram == 1 ? (marged_EW2Sensitivity && marged_input_device) & showEW2Sensitivity : is_input_device & showEW2Sensitivity;
            marged_SensTitle = MultiProgram == 1 ? (marged_SensTitle && marged_input_device) & showSensTitle : is_input_device & showSensTitle;
            marged_MoreInfo = MultiProgram == 1 ? (marged_MoreInfo && marged_input_device) & showMoreInfo : is_input_device & showMoreInfo;
            marged_Sens = MultiProgram == 1 ? (marged_Sens && marged_input_device) & showSens : is_input_device & showSens;
            marged_Sens2 = MultiProgram == 1 ? (marged_Sens2 && marged_input_device) & showSens2 : is_input_device & showSens2;
            marged_IngressoNC = MultiProgram == 1 ? (marged_IngressoNC && marged_input_device) & showIngressoNC : is_input_device & showIngressoNC;
            // Output flags follow the same pattern, using is_output_device in single mode and
            // marged_output_device in multiprogram mode.
            marged_OutTitle = MultiProgram == 1 ? (marged_OutTitle && marged_output_device) & showOutTitle : is_output_device & showOutTitle;
            marged_RepeatitionOutput = MultiProgram == 1 ? (marged_RepeatitionOutput && marged_output_device) & showRepeatitionOutput : (is_output_device && is_output_device) & showRepeatitionOutput;
            // In multiprogram mode, output groups and output type also require this call's
            // is_output_device, so this device's own role counts alongside the accumulated
            // marged_output_device.
            marged_OutputGroups = MultiProgram == 1 ? (marged_OutputGroups && marged_output_device && is_output_device) & showOutputGroups : (is_output_device && is_output_device) & showOutputGroups;
            marged_OutputType = MultiProgram == 1 ? (marged_OutputType && marged_output_device && is_output_device) & showOutputType : (is_output_device && is_output_device) & showOutputType;
            marged_SigForStdby = MultiProgram == 1 ? (marged_SigForStdby && marged_output_device) & showSigForStdby : is_output_device & showSigForStdby;
            marged_SigForEW = MultiProgram == 1 ? (marged_SigForEW && marged_output_device) & showSigForEW : is_output_device & showSigForEW;
            marged_SigForPreal = MultiProgram == 1 ? (marged_SigForPreal && marged_output_device) & showSigForPreal : is_output_device & showSigForPreal;
            marged_SigForAll = MultiProgram == 1 ? (marged_SigForAll && marged_output_device) & showSigForAll : is_output_device & showSigForAll;
            marged_TitleSounder = MultiProgram == 1 ? (marged_TitleSounder && marged_output_device) & showTitleSounder : is_output_device & showTitleSounder;
            marged_SounderPlus = MultiProgram == 1 ? (marged_SounderPlus && marged_output_device) & showSounderPlus : is_output_device & showSounderPlus;
            marged_OutadvTitle = MultiProgram == 1 ? (marged_OutadvTitle && marged_output_device) & showOutadvTitle : is_output_device & showOutadvTitle;
            marged_ListActivation = MultiProgram == 1 ? (marged_ListActivation && marged_output_device) & showListActivation : is_output_device & showListActivation;
            marged_OutDisableMode = MultiProgram == 1 ? (marged_OutDisableMode && marged_output_device) & showOutDisableMode : is_output_device & showOutDisableMode;
            marged_Delay = MultiProgram == 1 ? (marged_Delay && marged_output_device) & showDelay : is_output_device & showDelay;
            marged_Tacitabile = MultiProgram == 1 ? (marged_Tacitabile && marged_output_device) & showTacitabile : is_output_device & showTacitabile;
            marged_OutputLatched = MultiProgram == 1 ? (marged_OutputLatched && marged_output_device) & showOutputLatched : is_output_device & showOutputLatched;
            marged_Endurance = MultiProgram == 1 ? (marged_Endurance && marged_output_device) & showEndurance : is_output_device & showEndurance;
            marged_LogOutActivation = MultiProgram == 1 ? (marged_LogOutActivation && marged_output_device) & showLogOutActivation : is_output_device & showLogOutActivation;
            marged_OutIgnoreReset = MultiProgram == 1 ? (marged_OutIgnoreReset && marged_output_device) & showOutIgnoreReset : is_output_device & showOutIgnoreReset;
            marged_Inverted = MultiProgram == 1 ? (marged_Inverted && marged_output_device) & showInverted : is_output_device & showInverted;
            marged_OutNoSupervision = MultiProgram == 1 ? (marged_OutNoSupervision && marged_output_device) & showOutNoSupervision : is_output_device & showOutNoSupervision;
            marged_Dimming = MultiProgram == 1 ? (marged_Dimming && marged_output_device) & showDimming : is_output_device & showDimming;
            // marge_AudioZone follows the same output pattern, but the IAS check at the end can
            // still hide its panel.
            marge_AudioZone = MultiProgram == 1 ? (marge_AudioZone && marged_output_device) & showAudioZone : is_output_device & showAudioZone;

            // Apart from the direct writes in the type branches, panel visibility changes only
            // from here on, copied from the merged fields.
            pnlLabel.Visible = marged_Label;
            splitterSettingsLoop1.Visible = marged_itterSettingsLoop1;
            pnlType.Visible = marged_Type;
            pnlZona.Visible = marged_Zona;
            pnlMimic.Visible = marged_Mimic;
            pnlLedBlink.Visible = marged_LedBlink;
            pnlSplitterADV.Visible = marged_SplitterADV;
            pnlUndisabledByZone.Visible = marged_UndisabledByZone;
            pnlRemoteBlink.Visible = marged_RemoteBlink;
            pnlNoIncRemoteNum.Visible = marged_NoIncRemoteNum;
            pnlLedAutoDrived.Visible = marged_LedAutoDrived;
            pnlNoSupervisionMimic.Visible = marged_NoSupervisionMimic;
            pnlThreshold.Visible = marged_Threshold;
            pnlInputTitle.Visible = marged_InputTitle;
            pnlMode.Visible = marged_Mode;
            pnlPreactiveMode.Visible = marged_PreactiveMode;
            pnlOnActionID.Visible = marged_OnActionID;
            pnlOffActionID.Visible = marged_OffActionID;
            pnlInputGroups.Visible = marged_InputGroups;
            pnlFilterTitle.Visible = marged_FilterTitle;
            pnlFilter.Visible = marged_Filter;
            // The option title panel is driven by the merged supervision-title flag.
            pnlOptTitle.Visible = marged_SuperTitle;
            pnlNoSupervision.Visible = marged_NoSupervision;
            pnlUnlatching.Visible = marged_Unlatching;
            pnlEvaluateAlert.Visible = marged_EvaluateAlert;
            // Evaluate-alert and alert-to-supervise share one merged flag, so they always appear
            // together.
            pnlAlertToSupervise.Visible = marged_EvaluateAlert;
            pnlEWSensitivity.Visible = marged_EWSensitivity;
            pnlEW2Sensitivity.Visible = marged_EW2Sensitivity;
            pnlSensTitle.Visible = marged_SensTitle;
            pnlMoreInfo.Visible = marged_MoreInfo;
            pnlSens.Visible = marged_Sens;
            // The follow panel shares the first sensitivity flag, so it shows and hides together
            // with pnlSens.
            pnlFollow.Visible = marged_Sens;
            pnlSens2.Visible = marged_Sens2;
            pnlIngressoNC.Visible = marged_IngressoNC;
            pnlOutTitle.Visible = marged_OutTitle;
            pnlRepeatitionOutput.Visible = marged_RepeatitionOutput;
            pnlOutputGroups.Visible = marged_OutputGroups;
            pnlOutputType.Visible = marged_OutputType;
            pnlSigForStdby.Visible = marged_SigForStdby;
            pnlSigForEW.Visible = marged_SigForEW;
            pnlSigForPreal.Visible = marged_SigForPreal;
            pnlSigForAll.Visible = marged_SigForAll;
            pnlSounderTitle.Visible = marged_TitleSounder;
            pnlSounderPlus.Visible = marged_SounderPlus;
            pnlOutadvTitle.Visible = marged_OutadvTitle;
            pnlListActivation.Visible = marged_ListActivation;
            pnlOutDisableMode.Visible = marged_OutDisableMode;
            pnlDelay.Visible = marged_Delay;
            pnlTacitabile.Visible = marged_Tacitabile;
            pnlOutputLatched.Visible = marged_OutputLatched;
            pnlEndurance.Visible = marged_Endurance;
            pnlDimming.Visible = marged_Dimming;
            pnlLogOutActivation.Visible = marged_LogOutActivation;
            pnlOutIgnoreReset.Visible = marged_OutIgnoreReset;
            pnlInverted.Visible = marged_Inverted;
            pnlOutNoSupervision.Visible = marged_OutNoSupervision;
            pnlAudioZone.Visible = marge_AudioZone;

            // Outside IAS mode the audio-zone panel is hidden whatever the merged flag says. This
            // check runs last so that it overrides the assignment above.
            if (!_Main.ModalitaIAS)
                pnlAudioZone.Visible = false;
        }
    }
}
