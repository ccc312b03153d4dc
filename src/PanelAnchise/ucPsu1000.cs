using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Settings of the 1000 W power supply board (LanCluster[A0].Nodo[A1].PSUModule[A3]): mains
    /// fault delay, fan on/off temperatures and the investigate mode with its system time. Read
    /// from the panel with section 73.
    /// </summary>
    public partial class ucPsu1000 : UserControl
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public bool AggiornaStruttura = true;

        public ucPsu1000(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            lblMainsFaultDelay.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 107, true);
            lblEnrolled.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 102, true);
            AnchiseGraphics.SetDefaultColor(this);
        }

        private void ucPsu1000_Load(object sender, EventArgs e)
        {
            StructToForm();
        }

        public void StructToForm()
        {
            T_PSUModulePrg psu = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]];
            ckbEnrolled.Checked = psu.BoardCfg.BoardCfg_Flags.Enrolled == 1;
            // The delay is kept in seconds and shown in minutes, as ucPsuCompact does.
            SetValue(nudMainsFaultDelay, psu.MainsFaultDelay / 60);
            SetValue(nudFanOn, psu.FanActivationTemperature);
            SetValue(nudFanOff, psu.FanRestoreTemperature);
            ckbInvestigate.Checked = psu.InvestigateMode != 0;
            SetValue(nudInvestigateTime, psu.SystemInvestigateTime);
        }

        public void FormToStruct()
        {
            if (!AggiornaStruttura) return;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].MainsFaultDelay = Convert.ToInt32(nudMainsFaultDelay.Value) * 60;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].FanActivationTemperature = Convert.ToByte(nudFanOn.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].FanRestoreTemperature = Convert.ToByte(nudFanOff.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].InvestigateMode = ckbInvestigate.Checked ? (byte)1 : (byte)0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].SystemInvestigateTime = Convert.ToUInt16(nudInvestigateTime.Value);
        }

        /// <summary>
        /// The edits go back into the model when the view is closed, as in the other pages.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            FormToStruct();
            base.OnHandleDestroyed(e);
        }

        private static void SetValue(NumericUpDown nud, decimal v)
        {
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, v));
        }
    }
}
