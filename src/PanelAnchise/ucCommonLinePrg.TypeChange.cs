/*
 * Rewrites the in-memory configuration in _Ram_Globale when the user commits a new line type in
 * cmbType, for the line addressed by the index array _A. _tipoCline picks the target: 0 for a loop
 * device, 3 for a line of a 16-line I/O module, 1 for a NAC module line. For I/O and NAC lines,
 * the handler fills an IngressoUscite descriptor, runs the group cleanup calls, stores the new
 * Type, rebuilds the group lists for the node model and refreshes the form.
 * SetUcSoglie_ThresholdToForm loads default thresholds, labels and colours for NAC types, and
 * btnGroupIn_Click opens the input-group editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        /// <summary>
        /// SelectionChangeCommitted fires only on user changes, so setting cmbType.SelectedValue
        /// from code does not re-run this logic. _A[0] selects the cluster, _A[1] the node, _A[3]
        /// the module, _A[4] the loop and _A[5] the line or device; _A[2] is not read here.
        /// </summary>
        private void cmbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // On a loop device the new type is written only when the loop's Type is type_600. Any
            // other loop type leaves the stored value unchanged and raises no event.
            if (_tipoCline == 0)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == (byte)AnchiseGeneral.type_of_loop.type_600) // Nel caso dispositivo 
                {
                    // Salvo il valore selezionato sui dispositivi in memoria interna 
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type = Convert.ToByte(cmbType.SelectedValue);
                    // Raised after the store, so a handler that reads this device's
                    // CommonLinePrg.Type already sees the new value.
                    this.onChangeApolloType(this, EventArgs.Empty);
                }
            }
            else if (_tipoCline == 3)       // Moduli 16 IN/OUT
            {
                // SelectedValue is compared as a string. A value other than "0" or "1" matches
                // neither branch, changes no data, and reaches commnlineNac with false.
                if (cmbType.SelectedValue.ToString() == "0") // Uscita
                {
                    // The two direction flags are always set as a pair, with exactly one true for
                    // output and input, and both false only in the NAC "Not used" case.
                    is_output_device = true;
                    is_input_device = false;
                    // The data rewrite runs only when the combo's Tag is "Pieno". In this output
                    // branch the form refresh also sits inside that check, so without the tag only
                    // the flags change.
                    if (cmbType.Tag.ToString() == "Pieno")
                    {
                        // An output line gets InputGroups 65535 (all sixteen low bits set) and
                        // OutputGroup 0; the input branch does the reverse.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].InputGroups = 65535;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].OutputGroup = 0;
                        // The descriptor carries the board slot as cabinet, the module index,
                        // loopOnModulo 0 and the line index. tipo is 4 for I/O module lines here
                        // and 2 for NAC lines.
                        IngressoUscite v = new IngressoUscite();
                        v.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.SLot;
                        v.loopModulo = _A[3];
                        v.loopOnModulo = 0;
                        v.indice = _A[5];
                        v.tipo = 4;
                        // tipoDevice is first read from the old Type, then re-read after Type is
                        // set to 0, so the cleanup call below receives the new type 0. Unlike the
                        // input branch, no group-zero removal runs before the change.
                        v.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type = 0;
                        v.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type;
                        // Runs only after Type holds its new value, with the whole configuration
                        // passed by ref.
                        AnchiseFunction.PulisciGruppiSbagliati(ref _Ram_Globale, _A, v);
                        // The model check is an exact, case-sensitive string match. PRAESIDIA and
                        // PRAESIDIA-ULTRA rebuild both the standard and the IAS group lists. Any
                        // other MODELLO, including null, falls to CreaGrupList_COMPACT alone.
                        if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                        {
                            AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
                            AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, _A);
                        }
                        else AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);

                        // Reloads the controls from the stored line, so the form shows the
                        // rewritten groups and type.
                        StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]]);
                    }
                }
                else if (cmbType.SelectedValue.ToString() == "1")   // Ingresso
                {
                    is_output_device = false;
                    is_input_device = true;
                    if (cmbType.Tag.ToString() == "Pieno")
                    {
                        // An input line is the mirror of the output case: InputGroups is cleared
                        // and OutputGroup is set to 65535.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].InputGroups = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].OutputGroup = 65535;

                        IngressoUscite v = new IngressoUscite();
                        v.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.SLot;
                        v.loopModulo = _A[3];
                        v.loopOnModulo = 0;
                        v.indice = _A[5];
                        v.tipo = 4;
                        v.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type;
                        // The removal of outputs in group zero runs while v.tipoDevice still holds
                        // the old type. The routine is chosen by the module's arbitration, and any
                        // arbitration other than standard or ias skips this step.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio == (byte)AnchiseGeneral.type_arbitraggio.standard)
                            AnchiseFunction.EliminaUsciteInGruppoZero(ref _Ram_Globale, _A, 0, v);
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio == (byte)AnchiseGeneral.type_arbitraggio.ias)
                            AnchiseFunction.EliminaUsciteInGruppoZeroIAS(ref _Ram_Globale, _A, 0, v);


                        // The stored Type is the fixed value 1 rather than the combo value; the
                        // output branch likewise stores 0. Both match the combo values "1" and "0"
                        // that select these branches.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type = 1;
                        v.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type;

                        // Receives the descriptor with tipoDevice updated to 1, so the cleanup
                        // works against the new input type.
                        AnchiseFunction.PulisciGruppiSbagliati(ref _Ram_Globale, _A, v);
                        if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                        {
                            AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
                            AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, _A);
                        }
                        else AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);
                    }
                    // Outside the "Pieno" check, so an input selection always refreshes the form
                    // even when no data was rewritten.
                    StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]]);
                }
                // The argument is true only when "1" (input) is selected. Output and unmatched
                // values pass false.
                commnlineNac(cmbType.SelectedValue.ToString() == "1");

                // The audio setup runs after groups are rebuilt and the form is refreshed, and it
                // runs even when the Tag was not "Pieno". On a standard-arbitration module it is
                // skipped.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio == (byte)AnchiseGeneral.type_arbitraggio.ias)   // Se il nodo useremo l'allocazione dei gruppi memorizzati sugli eventi Master-On/Master-Off e Slave-On/Slave-Off
                {
                    if (cmbType.SelectedValue.ToString() == "0")    // Uscita Audio
                    {
                        ImpostaCLOutAudio();
                    }
                    else if (cmbType.SelectedValue.ToString() == "1")    // Ingresso Audio
                    {
                        ImpostaCLInAudio();
                    }
                }
            }
            else if (_tipoCline == 1) // Nac
            {
                // Choosing Verification enables both verification time fields and resets them to
                // 10 and 5 each time, overwriting values the user entered. Convert.ToByte throws
                // on a non-numeric value or one above 255. This check runs before the output/input
                // split, so it combines with whichever branch follows.
                if (Convert.ToByte(cmbType.SelectedValue.ToString()) == (byte)AnchiseGeneral.type_of_linePrg.Verification)
                {
                    nudVericationChekTime.Enabled = true;
                    nudVericationOffTime.Enabled = true;
                    nudVericationChekTime.Value = 10;
                    nudVericationOffTime.Value = 5;
                }

                // Values "1" and "8" are both handled as outputs, and the selected value is stored
                // as Type below.
                if ((cmbType.SelectedValue.ToString() == "1")
                  || (cmbType.SelectedValue.ToString() == "8"))	// LX-2647 aggiunto "Fault Output" alla lista dei tipi che attivano la tabella soglie
                {
                    // The output flags are set before the threshold panel is loaded and before any
                    // stored data changes.
                    is_output_device = true;
                    is_input_device = false;
                    // Loads the default thresholds for the chosen type into the form, overwriting
                    // the current nudThreshold values before the type is stored.
                    SetUcSoglie_ThresholdToForm(Convert.ToByte(cmbType.SelectedValue.ToString()));
                    // vv.tipoDevice takes the old CommonLinePrg.Type here, so the group-zero
                    // removal below still sees the previous type.
                    IngressoUscite vv = new IngressoUscite();
                    vv.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot;
                    vv.loopModulo = _A[3];
                    vv.loopOnModulo = 0;
                    vv.indice = _A[5];
                    vv.tipo = 2;
                    vv.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                    // For a NAC output, inputs in group zero are removed according to the module
                    // arbitration. The I/O module output branch has no such step.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio == (byte)AnchiseGeneral.type_arbitraggio.standard)
                        AnchiseFunction.EliminaIngressiInGruppoZero(ref _Ram_Globale, _A, 0, vv);
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio == (byte)AnchiseGeneral.type_arbitraggio.ias)
                        AnchiseFunction.EliminaIngressiInGruppoZeroIAS(ref _Ram_Globale, _A, 0, vv);


                    // Unlike the I/O module, the combo value itself (1 or 8) is stored as Type.
                    // tipoDevice is then refreshed from the store so the cleanup uses the new
                    // type.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type = Convert.ToByte(cmbType.SelectedValue.ToString());
                    vv.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                    AnchiseFunction.PulisciGruppiSbagliati(ref _Ram_Globale, _A, vv);

                    // The same model split as in the I/O module branches: the two PRAESIDIA models
                    // rebuild the standard and IAS lists, and any other model rebuilds the compact
                    // list.
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
                        AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, _A);
                    }
                    else AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);

                    // Refreshes the form from CommonLinePrg, the struct that now holds the new
                    // Type and cleaned groups.
                    StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg);
                }
                // Ingressi
                else if ((cmbType.SelectedValue.ToString() == "5")
                          || (cmbType.SelectedValue.ToString() == "6")
                          || (cmbType.SelectedValue.ToString() == "7"))	// LX-2647 aggiunto "Panel" alla lista dei tipi che attivano la tabella soglie
                {
                    // Input types 5, 6 and 7 share this path. The threshold defaults differ per
                    // type inside SetUcSoglie_ThresholdToForm.
                    is_output_device = false;
                    is_input_device = true;
                    SetUcSoglie_ThresholdToForm(Convert.ToByte(cmbType.SelectedValue.ToString()));
                    IngressoUscite c = new IngressoUscite();
                    c.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot;
                    c.loopModulo = _A[3];
                    c.loopOnModulo = 0;
                    c.indice = _A[5];
                    c.tipo = 2;
                    c.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                    // For NAC inputs, outputs in group zero are removed, again while c.tipoDevice
                    // still holds the old type.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio == (byte)AnchiseGeneral.type_arbitraggio.standard)
                        AnchiseFunction.EliminaUsciteInGruppoZero(ref _Ram_Globale, _A, 0, c);
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio == (byte)AnchiseGeneral.type_arbitraggio.ias)
                        AnchiseFunction.EliminaUsciteInGruppoZeroIAS(ref _Ram_Globale, _A, 0, c);


                    // Stores the combo value (5, 6 or 7) as Type before PulisciGruppiSbagliati,
                    // the same order as the output path.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type = Convert.ToByte(cmbType.SelectedValue.ToString());
                    c.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                    AnchiseFunction.PulisciGruppiSbagliati(ref _Ram_Globale, _A, c);

                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
                        AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, _A);
                    }
                    else AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);

                    // A Panel line forces cmbMode to "4". This runs after
                    // SetUcSoglie_ThresholdToForm, which enabled cmbMode. Setting SelectedValue
                    // from code does not raise cmbMode's SelectionChangeCommitted.
                    if (cmbType.SelectedValue.ToString() == "7")
                    {
                        cmbMode.SelectedValue = "4";
                    }

                }
                else if (cmbType.SelectedValue.ToString() == "0")   // Not used
                {
                    // "Not used" clears both flags and returns early. The stored Type, the groups,
                    // the thresholds and the IAS audio setup are left untouched.
                    is_output_device = false;
                    is_input_device = false;
                    // Abilita o Disabilita i Gruppi
                    commnlineNac(true);
                    return;
                }
                // Reached after an output or input branch, and also for values such as "2", "3" or
                // "4", which change no stored data here.
                commnlineNac(false); // Abilita o Disabilita i Gruppi

                // On an IAS-arbitration NAC module, only "1" gets the output audio setup and only
                // "5" the input audio setup. Types 8, 6 and 7 get neither.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio == (byte)AnchiseGeneral.type_arbitraggio.ias)   // Se il nodo useremo l'allocazione dei gruppi memorizzati sugli eventi Master-On/Master-Off e Slave-On/Slave-Off
                {
                    if (cmbType.SelectedValue.ToString() == "1")    // Uscita Audio
                    {
                        ImpostaCLOutAudio();
                    }
                    else if (cmbType.SelectedValue.ToString() == "5")   // Ingresso Audio
                    {
                        ImpostaCLInAudio();
                    }
                }
            }
        }
        
        /// <summary>
        /// p is the line type byte. Each case writes the same defaults to the form's
        /// nudThreshold1–5 and to uc_soglie, in this order: labels from the string table, form
        /// values, copy into Soglia1–5, visibility, colours, then copy into the panel's nud1–nud5.
        /// A value outside 0, 1, 5, 6, 7 and 8 only renames the panel, enables cmbMode and sets
        /// Scala.
        /// </summary>
        private void SetUcSoglie_ThresholdToForm(byte p)
        {
            uc_soglie.Name = "Soglie";
            // Re-enabled on every call, so a mode lock left by the CO sensor case is undone when
            // another type is chosen. The CO case disables it again.
            cmbMode.Enabled = true;
            uc_soglie.Scala = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 107, true);

            switch (p)
            {
                // 0 has no statements of its own and falls into the output handling of 1.
                case 0: // NOT USED
                case 1: // USCITA
                    // The two model branches set the same values and visibility. The non-PRAESIDIA
                    // branch also sets label4 and colours the fourth band Orange instead of
                    // Transparent.
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                        uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                        uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105, true);
                        // Only the first and fifth values are nonzero, 400 and 1196, and
                        // SetVisibilita below passes true for just those two positions.
                        nudThreshold1.Value = 400;// minimo valore assorbito scala: fisso.
                        nudThreshold2.Value = 0;
                        nudThreshold3.Value = 0;
                        nudThreshold4.Value = 0;
                        nudThreshold5.Value = 1196;// massimo valore assorbito scala: fisso.

                        uc_soglie.Soglia1 = (int)nudThreshold1.Value; // minimo valore assorbito scala:
                        uc_soglie.Soglia2 = (int)nudThreshold2.Value;
                        uc_soglie.Soglia3 = (int)nudThreshold3.Value;
                        uc_soglie.Soglia4 = (int)nudThreshold4.Value;
                        uc_soglie.Soglia5 = (int)nudThreshold5.Value; // massimo valore assorbito scala:

                        uc_soglie.SetVisibilita(true, false, false, false, true);

                        uc_soglie.col5 = Color.LimeGreen;
                        uc_soglie.col2 = Color.Transparent;
                        uc_soglie.col3 = Color.Transparent;
                        uc_soglie.col4 = Color.Transparent;
                        uc_soglie.col1 = Color.Yellow;
                        uc_soglie.col6 = Color.Yellow; // soglia 6 output gasato
                    }
                    else
                    {
                        uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                        uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                        uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105, true);
                        uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 108, true);
                        nudThreshold1.Value = 400; // minimo valore assorbito scala:
                        nudThreshold2.Value = 0;
                        nudThreshold3.Value = 0;
                        nudThreshold4.Value = 0;
                        nudThreshold5.Value = 1196; // massimo valore assorbito scala:

                        uc_soglie.Soglia5 = (int)nudThreshold5.Value; // massimo valore assorbito scala:
                        uc_soglie.Soglia2 = (int)nudThreshold2.Value;
                        uc_soglie.Soglia3 = (int)nudThreshold3.Value;
                        uc_soglie.Soglia4 = (int)nudThreshold4.Value;
                        uc_soglie.Soglia1 = (int)nudThreshold1.Value; // minimo valore assorbito scala:

                        uc_soglie.SetVisibilita(true, false, false, false, true);

                        uc_soglie.col5 = Color.LimeGreen;
                        uc_soglie.col2 = Color.Transparent;
                        uc_soglie.col3 = Color.Transparent;
                        uc_soglie.col4 = Color.Orange; // soglia 4 output guasto
                        uc_soglie.col1 = Color.Yellow;
                        uc_soglie.col6 = Color.Yellow; // soglia 6 output gasato
                    }

                    // Copies the stored Soglia values into the panel's own spinners.
                    // NumericUpDown.Value throws ArgumentOutOfRangeException if a value lies
                    // outside that control's Minimum–Maximum range.
                    uc_soglie.nud1.Value = uc_soglie.Soglia1;
                    uc_soglie.nud2.Value = uc_soglie.Soglia2;
                    uc_soglie.nud3.Value = uc_soglie.Soglia3;
                    uc_soglie.nud4.Value = uc_soglie.Soglia4;
                    uc_soglie.nud5.Value = uc_soglie.Soglia5;
                    break;

                // Fault output uses the same values, visibility and colours as the PRAESIDIA
                // output branch, whatever the node model.
                case 8: // FAULT OUTPUT
                    uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                    uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                    uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105, true);
                    nudThreshold1.Value = 400; // minimo valore assorbito scala: fisso.
                    nudThreshold2.Value = 0;
                    nudThreshold3.Value = 0;
                    nudThreshold4.Value = 0;
                    nudThreshold5.Value = 1196; // massimo valore assorbito scala: fisso.

                    uc_soglie.Soglia5 = (int)nudThreshold5.Value; // massimo valore assorbito scala:
                    uc_soglie.Soglia2 = (int)nudThreshold2.Value;
                    uc_soglie.Soglia3 = (int)nudThreshold3.Value;
                    uc_soglie.Soglia4 = (int)nudThreshold4.Value;
                    uc_soglie.Soglia1 = (int)nudThreshold1.Value; // minimo valore assorbito scala:

                    uc_soglie.SetVisibilita(true, false, false, false, true);

                    uc_soglie.col5 = Color.LimeGreen;
                    uc_soglie.col2 = Color.Transparent;
                    uc_soglie.col3 = Color.Transparent;
                    uc_soglie.col4 = Color.Transparent;
                    uc_soglie.col1 = Color.Yellow;
                    uc_soglie.col6 = Color.Yellow; // soglia 6 output gasato

                    uc_soglie.nud1.Value = uc_soglie.Soglia1;
                    uc_soglie.nud2.Value = uc_soglie.Soglia2;
                    uc_soglie.nud3.Value = uc_soglie.Soglia3;
                    uc_soglie.nud4.Value = uc_soglie.Soglia4;
                    uc_soglie.nud5.Value = uc_soglie.Soglia5;
                    break;

                case 5: // IONIZATION SENSOR
                    // Five labels are set here, but SetVisibilita passes false for the third
                    // position, which matches the zero third threshold.
                    uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                    uc_soglie.label2 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                    uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);
                    uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                    uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105, true);
                    nudThreshold5.Value = 5500; // 55%
                    nudThreshold4.Value = 3050; // 40%
                    nudThreshold3.Value = 0; // non usato
                    nudThreshold2.Value = 635; // 8%
                    nudThreshold1.Value = 80; // 1%

                    uc_soglie.Soglia5 = (int)nudThreshold5.Value; // 55%
                    uc_soglie.Soglia4 = (int)nudThreshold4.Value; // 40%
                    uc_soglie.Soglia3 = (int)nudThreshold3.Value; // non usato
                    uc_soglie.Soglia2 = (int)nudThreshold2.Value; // 8%
                    uc_soglie.Soglia1 = (int)nudThreshold1.Value; // 1%

                    // Four positions are true, with only the third false, so 80, 635, 3050 and
                    // 5500 are the values the panel receives as shown.
                    uc_soglie.SetVisibilita(true, true, false, true, true);

                    uc_soglie.col1 = Color.Yellow; // soglia 1 yellow
                    uc_soglie.col4 = Color.Orange; // soglia 4 orange
                    uc_soglie.col3 = Color.Transparent; // soglia 3 transparente
                    uc_soglie.col2 = Color.Red; // soglia 2 red
                    uc_soglie.col5 = Color.LimeGreen; // soglia 5 greeen
                    uc_soglie.col6 = Color.Yellow; // soglia 6 output gasato

                    uc_soglie.nud1.Value = uc_soglie.Soglia1;
                    uc_soglie.nud2.Value = uc_soglie.Soglia2;
                    uc_soglie.nud3.Value = uc_soglie.Soglia3;
                    uc_soglie.nud4.Value = uc_soglie.Soglia4;
                    uc_soglie.nud5.Value = uc_soglie.Soglia5;
                    break;

                case 6: // CO SENSOR
                    // Four labels are set and only the first, fourth and fifth visibility flags
                    // are true. The fourth band is coloured Red.
                    uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                    uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                    uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                    uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105, true);
                    nudThreshold5.Value = 5500;// non modificabile: non è valorizzata sul dispositivo.
                    nudThreshold2.Value = 0;// non modificabile: non è valorizzata sul dispositivo.
                    nudThreshold3.Value = 0;// non modificabile: non è valorizzata sul dispositivo.
                    nudThreshold4.Value = 1000;
                    nudThreshold1.Value = 200;

                    uc_soglie.Soglia5 = (int)nudThreshold5.Value;
                    uc_soglie.Soglia2 = (int)nudThreshold2.Value;
                    uc_soglie.Soglia3 = (int)nudThreshold3.Value;
                    uc_soglie.Soglia4 = (int)nudThreshold4.Value;

                    uc_soglie.Soglia1 = (int)nudThreshold1.Value;

                    uc_soglie.SetVisibilita(true, false, false, true, true);

                    uc_soglie.col1 = Color.Yellow;
                    uc_soglie.col2 = Color.Transparent;
                    uc_soglie.col3 = Color.Transparent;
                    uc_soglie.col5 = Color.LimeGreen;
                    uc_soglie.col4 = Color.Red; // soglia 4 red
                    uc_soglie.col6 = Color.Yellow; // soglia 6 output gasato

                    uc_soglie.nud1.Value = uc_soglie.Soglia1;
                    uc_soglie.nud2.Value = uc_soglie.Soglia2;
                    uc_soglie.nud3.Value = uc_soglie.Soglia3;
                    uc_soglie.nud4.Value = uc_soglie.Soglia4;
                    uc_soglie.nud5.Value = uc_soglie.Soglia5;

                    // Fixes the mode at "0" and disables cmbMode. It stays locked until the next
                    // call to this method re-enables it.
                    cmbMode.SelectedValue = "0";
                    cmbMode.Enabled = false;

                    break;

                case 7: // SOUND PANELLO
                    // The label string numbers run in reverse order compared with the other cases:
                    // label1 takes 105 and label6 takes 100.
                    uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105, true);
                    uc_soglie.label2 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                    uc_soglie.label3 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);
                    uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103, true);
                    uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                    uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                    // The first block of values is overwritten by the block that follows. Both the
                    // form controls and Soglia1–5 end at 2, 7, 9, 15 and 30.
                    nudThreshold1.Value = 2000; // 2.0
                    nudThreshold2.Value = 7000; // 7.0
                    nudThreshold3.Value = 9000; // 9.0
                    nudThreshold4.Value = 15000; // 15.0
                    nudThreshold5.Value = 30000; // 30.0

                    uc_soglie.Soglia1 = (int)nudThreshold1.Value; // 2.0
                    uc_soglie.Soglia2 = (int)nudThreshold2.Value;// 7.0
                    uc_soglie.Soglia3 = (int)nudThreshold3.Value; // 9.0
                    uc_soglie.Soglia4 = (int)nudThreshold4.Value; // 15.0
                    uc_soglie.Soglia5 = (int)nudThreshold5.Value; // 30.0

                    nudThreshold1.Value = 2;
                    nudThreshold2.Value = 7; // 7.0
                    nudThreshold3.Value = 9; // 9.0
                    nudThreshold4.Value = 15; // 15.0
                     nudThreshold5.Value = 30; // 30.0

                    uc_soglie.Soglia1 = (int)nudThreshold1.Value; // 2.0
                    uc_soglie.Soglia2 = (int)nudThreshold2.Value;// 7.0
                    uc_soglie.Soglia3 = (int)nudThreshold3.Value; // 9.0
                    uc_soglie.Soglia4 = (int)nudThreshold4.Value; // 15.0
                    uc_soglie.Soglia5 = (int)nudThreshold5.Value; // 30.0

                    // All five thresholds are visible, coloured from Yellow and LimeGreen through
                    // Orange and OrangeRed to Red.
                    uc_soglie.SetVisibilita(true, true, true, true, true);

                    uc_soglie.col1 = Color.Yellow;
                    uc_soglie.col2 = Color.LimeGreen;
                    uc_soglie.col3 = Color.Orange;
                    uc_soglie.col4 = Color.OrangeRed;
                    uc_soglie.col5 = Color.Red;
                    uc_soglie.col6 = Color.Yellow; // soglia 6 output gasato

                    uc_soglie.nud1.Value = uc_soglie.Soglia1;
                    uc_soglie.nud2.Value = uc_soglie.Soglia2;
                    uc_soglie.nud3.Value = uc_soglie.Soglia3;
                    uc_soglie.nud4.Value = uc_soglie.Soglia4;
                    uc_soglie.nud5.Value = uc_soglie.Soglia5;
                    break;
            }
        }

        /// <summary>
        /// Reads Arbitraggio from the module type that matches _tipoCline: loop module for 0, NAC
        /// module for 1, 16-line I/O module for 3. Any other _tipoCline leaves tipoArbitraggio at 0
        /// before ShowGroupIn is called.
        /// </summary>
        private void btnGroupIn_Click(object sender, EventArgs e)
        {
            byte tipoArbitraggio = 0;
            switch (_tipoCline)
            {
                case 0:
                    tipoArbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].Arbitraggio;
                    break;
                case 1:
                    tipoArbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio;
                    break;
                case 3:
                    tipoArbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio;
                    break;
            }
            ShowGroupIn(tipoArbitraggio);
        }
    }
}
