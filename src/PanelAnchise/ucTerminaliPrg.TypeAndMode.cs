using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucTerminaliPrg : UserControl
    {
        /// <summary>
        /// Writes the line shown in the form back to memory (FormMain, before a write or a page
        /// change): a terminal line with its type, or the relay when indiceCommonline is -1.
        /// </summary>
        public void FormToStructGeneral()
        {
            if (indiceCommonline != -1)
            {
                FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Zone, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline] = Convert.ToByte(cmbType.SelectedValue);
            }
            else
                FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.Zone, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.NewIOPrg);
        }

        // Leaving the page (breadcrumb, another view) keeps the shown line's edits, as the other views do.
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura) FormToStructGeneral();
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Loads the line chosen in the constructor, as a click on its picture does.
        /// </summary>
        private void ucTerminaliPrg_Load(object sender, EventArgs e)
        {
            try
            {
                cmbType.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline]);
                LoadT = true;
                SetTypeTerminal(true);
                StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Zone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Blink patterns of the shown line (the relay when indiceCommonline is -1), edited in
        /// place as ucRele and ucNac do for their boards.
        /// </summary>
        private void btnIntermittenze_Click(object sender, EventArgs e)
        {
            FormIntermittenze formint;
            if (indiceCommonline != -1)
                formint = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Pattern);
            else
                formint = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.Pattern);
            formint._tipoCline = _tipoCline;
            formint.ShowDialog();
        }

        // Open state of the option rows (btnOptView) and of the advanced output rows (btnOutadv).
        private bool opt_visible = false;
        private bool outadv_visible = false;

        /// <summary>
        /// Fills the mode combo with the modes of the type chosen in cmbType: zone modes (0, 1, 4)
        /// for a zone, input modes (2, 3, 5..9) for an input, output modes (10..16) for an output;
        /// a line not used has no mode, so the combo is emptied and FormToStruct keeps the stored
        /// one. On a load (caricamento) StructToForm then selects the stored mode and lays out the
        /// rows; on a change of type by the user the first mode is applied at once.
        /// </summary>
        public void SetTypeTerminal(bool caricamento)
        {
            string tipo = Convert.ToString(cmbType.SelectedValue);
            if (tipo == "1")
                RiempiComboMode(ref cmbMode, true, false, false);
            else if (tipo == "2")
                RiempiComboMode(ref cmbMode, false, true, false);
            else if (tipo == "3")
                RiempiComboMode(ref cmbMode, true, false, true);
            else
                cmbMode.DataSource = null;
            if (!caricamento)
                cmbMode_SelectionChangeCommitted(cmbMode, EventArgs.Empty);
        }

        private void cmbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetTypeTerminal(false);
        }

        /// <summary>
        /// Lays out the screen for the chosen mode. Mode 5 (disable) and the output modes (10..16)
        /// take a command mode, which cmbCmdMode_SelectionChangeCommitted turns into a status panel
        /// and a signal mask; mode 6 (command) takes the terminal commands. A combo that does not
        /// apply is emptied, so FormToStruct keeps its stored value. Thresholds belong to a used
        /// line (not the relay). When the user picks the mode (not while loading) the command
        /// layout is applied and the thresholds take the defaults of the new mode.
        /// </summary>
        private void cmbMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string tipo = Convert.ToString(cmbType.SelectedValue);
            bool usato = tipo == "1" || tipo == "2" || tipo == "3";
            bool linea = indiceCommonline >= 0;
            byte mode = Convert.ToByte(cmbMode.SelectedValue);
            bool cmd = usato && linea && (mode == 5 || mode >= 10);
            bool comandi = usato && linea && mode == 6;

            pnlMode.Visible = usato;
            pnlIn.Visible = usato;
            pnlSplitterSoglie.Visible = usato && linea;
            pnlSoglie.Visible = usato && linea;

            pnlCmdMode.Visible = cmd;
            if (cmd)
                RiempiComboCmdMode_T_TerminalCommandsMode(ref cmbCmdMode, mode == 5, mode >= 10);
            else
            {
                cmbCmdMode.DataSource = null;
                pnlSignalMask.Visible = false;
                pnlPanelStatus.Visible = false;
                pnlZoneStatus.Visible = false;
                pnlTermianlStatus.Visible = false;
            }
            pnlTerminalCommands.Visible = comandi;
            pnlTerminalOutput.Visible = false;
            if (comandi)
                RiempiComboTerminalCommands_T_TerminalCommands(ref cmbTerminalCommands);
            else
                cmbTerminalCommands.DataSource = null;

            ImpostaRighe();

            if (LoadT || !usato) return;
            if (cmd)
                cmbCmdMode_SelectionChangeCommitted(cmbCmdMode, EventArgs.Empty);
            if (linea)
                SetUcSoglie_ThresholdToForm(mode, false);
        }

        /// <summary>
        /// Shows the input rows for an input or a zone and the output rows for an output. Zone
        /// times, the prealarm and early warning options belong to a zone; the detector options to
        /// a fire zone (mode 0); the gas options and scale to a gas zone (mode 1); the monitor reset
        /// to a monitor input (mode 3). Option rows and advanced output rows show only while their
        /// section is open.
        /// </summary>
        private void ImpostaRighe()
        {
            string tipo = Convert.ToString(cmbType.SelectedValue);
            byte mode = Convert.ToByte(cmbMode.SelectedValue);
            bool zona = tipo == "3";
            bool ingresso = tipo == "1" || zona;
            bool uscita = tipo == "2";
            bool fuoco = zona && mode == 0;
            bool gas = zona && mode == 1;
            bool adv = uscita && outadv_visible;

            pnlTime.Visible = zona;
            pnlGasScale.Visible = gas;
            btnBosec.Visible = ingresso && !gas && indiceCommonline >= 0;

            pnlInputTitle.Visible = ingresso;
            pnlInputGroups.Visible = ingresso;
            pnlPreactiveMode.Visible = ingresso;
            pnlOnActionID.Visible = ingresso;
            pnlOffActionID.Visible = ingresso;
            pnlFilterTitle.Visible = ingresso;
            if (!ingresso) pnlFilter.Visible = false;
            pnlOptTitle.Visible = ingresso;
            pnlUnlatching.Visible = ingresso && opt_visible;
            pnlNoSupervision.Visible = ingresso && opt_visible;
            pnlUnlatchingPrealarm.Visible = zona && opt_visible;
            pnlEvaluateAlert.Visible = zona && opt_visible;
            pnlAlertToSupervise.Visible = zona && opt_visible;
            pnlShortAsActive.Visible = fuoco && opt_visible;
            pnlDetectMissing.Visible = fuoco && opt_visible;
            pnlDetectCallPoint.Visible = fuoco && opt_visible;
            pnlSwapAlarm.Visible = fuoco && opt_visible;
            pnlCorrelationTypeB.Visible = fuoco && opt_visible;
            pnlResetMonitor.Visible = ingresso && mode == 3 && opt_visible;
            pnlGasOption.Visible = gas;
            if (!gas) pnlGas.Visible = false;

            pnlOutTitle.Visible = uscita;
            pnlOutputGroups.Visible = uscita;
            pnlSigForStdby.Visible = uscita;
            pnlSigForEW.Visible = uscita;
            pnlSigForPreal.Visible = uscita;
            pnlSigForAll.Visible = uscita;
            pnlIntermittenze.Visible = uscita;
            pnlOutadvTitle.Visible = uscita;
            pnlListActivation.Visible = adv;
            pnlOutDisableMode.Visible = adv;
            pnlDelay.Visible = adv;
            pnlTacitabile.Visible = adv;
            pnlOutputLatched.Visible = adv;
            pnlInverted.Visible = adv;
            pnlLogOutActivation.Visible = adv;
            pnlOutNoSupervision.Visible = adv;
            pnlNoPullUp.Visible = adv;
            pnlEndurance.Visible = adv;
            pnlAudioZone.Visible = adv && _Main.ModalitaIAS;
        }

        private void btnOptView_Click(object sender, EventArgs e)
        {
            opt_visible = !opt_visible;
            btnOptView.BackgroundImage = opt_visible ? Properties.Resources.splitter__settings_open_green : Properties.Resources.splitter__settings_closed_green;
            ImpostaRighe();
        }

        private void btnOutadv_Click(object sender, EventArgs e)
        {
            outadv_visible = !outadv_visible;
            btnOutadv.BackgroundImage = outadv_visible ? Properties.Resources.splitter__settings_open : Properties.Resources.splitter__settings_closed;
            ImpostaRighe();
        }
    }
}
