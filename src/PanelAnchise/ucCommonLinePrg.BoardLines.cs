using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        /// <summary>
        /// Empty editor, replaced by the real one when the hosting screen is built (ucIO16).
        /// </summary>
        public ucCommonLinePrg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the visibility of the rows for a line of a NAC (1), 16 I/O (3) or PSU (4) board.
        /// is_input_device and is_output_device pick the input or the output block, and the open
        /// or closed state of each section narrows them, as in commnlineDevice. The threshold
        /// block is shown only for a used NAC or PSU line; senzaSoglie hides it (line not used,
        /// relay or 16 I/O line).
        /// </summary>
        public void commnlineNac(bool senzaSoglie)
        {
            btnAdvancedView1.BackgroundImage = adv_visible ? Properties.Resources.splitter__settings_open : Properties.Resources.splitter__settings_closed;
            btnFilterView.BackgroundImage = filter_visible ? Properties.Resources.splitter__settings_open_green : Properties.Resources.splitter__settings_closed_green;
            btnOptView.BackgroundImage = opt_visible ? Properties.Resources.splitter__settings_open_green : Properties.Resources.splitter__settings_closed_green;
            btnSensView.BackgroundImage = sens_visible ? Properties.Resources.splitter__settings_open_green : Properties.Resources.splitter__settings_closed_green;
            btnOutadv.BackgroundImage = outadv_visible ? Properties.Resources.splitter__settings_open : Properties.Resources.splitter__settings_closed;
            btnSounder.BackgroundImage = sounder_visible ? Properties.Resources.splitter__settings_open : Properties.Resources.splitter__settings_closed;

            bool inp = is_input_device;
            bool outp = is_output_device;

            // common
            pnlLabel.Visible = true;
            splitterSettingsLoop1.Visible = true;
            pnlType.Visible = true;
            pnlZona.Visible = inp;
            pnlSplitterADV.Visible = inp;
            pnlUndisabledByZone.Visible = inp && adv_visible;
            // board lines have no LED, mimic or loop threshold rows
            pnlMimic.Visible = false;
            pnlLedBlink.Visible = false;
            pnlRemoteBlink.Visible = false;
            pnlNoIncRemoteNum.Visible = false;
            pnlLedAutoDrived.Visible = false;
            pnlNoSupervisionMimic.Visible = false;
            pnlThreshold.Visible = false;

            // input panel
            pnlInputTitle.Visible = inp;
            pnlMode.Visible = inp;
            pnlPreactiveMode.Visible = inp;
            pnlOnActionID.Visible = inp;
            pnlOffActionID.Visible = inp;
            pnlInputGroups.Visible = inp;
            pnlFilterTitle.Visible = inp;
            pnlFilter.Visible = inp && filter_visible;
            pnlOptTitle.Visible = inp;
            pnlNoSupervision.Visible = inp && opt_visible;
            pnlUnlatching.Visible = inp && opt_visible;
            // the early warning values of a board line are kept but never shown
            pnlEvaluateAlert.Visible = false;
            pnlAlertToSupervise.Visible = false;
            pnlEWSensitivity.Visible = false;
            pnlEW2Sensitivity.Visible = false;
            pnlSensTitle.Visible = false;
            pnlMoreInfo.Visible = false;
            pnlSens.Visible = false;
            pnlFollow.Visible = false;
            pnlSens2.Visible = false;
            pnlIngressoNC.Visible = false;

            // output panel
            pnlOutTitle.Visible = outp;
            pnlRepeatitionOutput.Visible = false;
            pnlOutputGroups.Visible = outp;
            pnlOutputType.Visible = outp;
            pnlSigForStdby.Visible = outp;
            pnlSigForEW.Visible = outp;
            pnlSigForPreal.Visible = outp;
            pnlSigForAll.Visible = outp;
            pnlSounderTitle.Visible = false;
            pnlSounderPlus.Visible = false;
            pnlOutadvTitle.Visible = outp;
            pnlListActivation.Visible = outp && outadv_visible;
            pnlOutDisableMode.Visible = outp && outadv_visible;
            pnlDelay.Visible = outp && outadv_visible;
            pnlTacitabile.Visible = outp && outadv_visible;
            pnlOutputLatched.Visible = false;
            pnlEndurance.Visible = outp && outadv_visible;
            pnlDimming.Visible = false;
            pnlLogOutActivation.Visible = outp && outadv_visible;
            pnlOutIgnoreReset.Visible = false;
            pnlInverted.Visible = outp && outadv_visible;
            pnlOutNoSupervision.Visible = outp && outadv_visible;
            pnlAudioZone.Visible = outp && outadv_visible && _Main.ModalitaIAS;

            // thresholds (uc_soglie) of a used NAC or PSU line
            bool soglie = !senzaSoglie && (inp || outp) && (_tipoCline == 1 || _tipoCline == 4);
            pnlSplitterSoglie.Visible = soglie;
            pnlSoglie.Visible = soglie;

            if (_tipoCline == 1)
                ImpostaEarlyWaringNacToForm();
        }

        /// <summary>
        /// A relay line (relay board, NAC board relay, PSU output 3) is an output with no type,
        /// zone or thresholds.
        /// </summary>
        public void commnlineRele()
        {
            is_input_device = false;
            is_output_device = true;
            commnlineNac(true);
            pnlType.Visible = false;
            pnlZona.Visible = false;
        }

        /// <summary>
        /// PSU outputs 1 and 2, after commnlineNac: the mode combo filled for them stays visible,
        /// and their early warning bytes are loaded (hidden) the way ImpostaEarlyWaringNacToForm
        /// does for a NAC line, so ImpostaEarlyWaringNacToStruct writes them back unchanged.
        /// </summary>
        private void commnLinePsuToForm()
        {
            pnlMode.Visible = true;
            nudEWSensitivity.Maximum = new decimal(255);
            nudEW2Sensitivity.Maximum = new decimal(255);
            nudEWSensitivity.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.EWSensitivity;
            nudEW2Sensitivity.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.EW2Sensitivity;
            pnlEWSensitivity.Visible = false;
            pnlEW2Sensitivity.Visible = false;
        }

        /// <summary>
        /// Heat sensitivity choices, values 1 to 3 as stored in bits 3-4 (labels as in the device
        /// report of FormMain).
        /// </summary>
        private void SetOBJECTHeatSensitivity(ref ComboBox cb)
        {
            RiempiComboSens(ref cb, new string[] { "BR", "A1R", "A2S" }, 1);
        }

        /// <summary>
        /// Smoke sensitivity choices for both smoke combos, values 1 to 4 as stored in bits 0-2.
        /// </summary>
        private void SetOBJECTSmokeSensitivity()
        {
            string[] smoke = new string[] { "0,09 db/m", "0,12 db/m", "0,15 db/m", "0,18 db/m" };
            RiempiComboSens(ref cmbSmokeSens, smoke, 1);
            RiempiComboSens(ref cmbSmokeSens2, smoke, 1);
        }

        /// <summary>
        /// Working mode of a combined smoke/heat detector, values 0 to 4 as stored in bits 5-7.
        /// </summary>
        private void SetModeSens(ref ComboBox cb)
        {
            RiempiComboSens(ref cb, new string[] { "OR Mode", "AND Mode", "Only heat", "Only smoke", "PLUS Mode" }, 0);
        }

        private void RiempiComboSens(ref ComboBox cb, string[] etichette, int primo)
        {
            DataSet dts = new DataSet();
            dts.Tables.Add("Table0");
            dts.Tables[0].Columns.Add(new DataColumn("Etichetta", System.Type.GetType("System.String")));
            dts.Tables[0].Columns.Add(new DataColumn("Valore", System.Type.GetType("System.String")));
            for (int i = 0; i < etichette.Length; i++)
            {
                DataRow dr = dts.Tables[0].NewRow();
                dr["Etichetta"] = etichette[i];
                dr["Valore"] = (i + primo).ToString();
                dts.Tables[0].Rows.Add(dr);
            }
            cb.DataSource = dts.Tables[0];
            cb.DisplayMember = "Etichetta";
            cb.ValueMember = "Valore";
        }
    }
}
