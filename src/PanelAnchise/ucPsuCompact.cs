/*
 * Edits the settings of one power supply module held in the shared global RAM structure: a mains
 * fault delay and bits 0 and 1 of the module's CanChannel value. On load, StructToForm fills the
 * controls from the stored module; OK writes them back through FormToStruct when AggiornaStruttura
 * is true, then hides the parent; Cancel only hides the parent. The module is picked by _A[0],
 * _A[1] and _A[3].
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucPsuCompact : UserControl
    {
        public FormMain _Main;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public Tag_RAM_Globale _Ram_Globale;

        public int[] _A;
        public bool AggiornaStruttura = true;

        public ucPsuCompact(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            // Copying the array keeps later changes to the caller's array from moving which module
            // this control edits.
            _A = new int[A.Length];
            for (int C = 0; C < A.Length; C++) _A[C] = A[C];
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            // The two battery options are hidden when ControllaLivelloUser returns false for level
            // 0 and the current user's id.
            if (!AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
            {
                ckbSkipBattery.Visible = false;
                lblSkipBattery.Visible = false;
                ckbFastBatteryTest.Visible = false;
                lblFastBatteryTest.Visible = false;
            }
        }

        private void ImpostaLingua()
        {
            lblMainsFaultDelay.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 105, true);
            lblSkipBattery.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 106, true);
            lblFastBatteryTest.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 108, true);
        }

        public void FormToStruct()
        {
            // The stored value is (shown - 1) * 60, so a control value of 3 stores 120.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].MainsFaultDelay = Convert.ToInt32((Convert.ToInt32(nudMainsFaultDelay.Value - 1)) * 60);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].CanChannel = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].CanChannel, 0, ckbSkipBattery.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].CanChannel = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].CanChannel, 1, ckbFastBatteryTest.Checked);
        }

        public void StructToForm()
        {
            // These lines only ever check a box, so a clear bit leaves the box as it already is.
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].CanChannel, 0)) ckbSkipBattery.Checked = true;
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].CanChannel, 1)) ckbFastBatteryTest.Checked = true;

            try
            {
                // This reverses FormToStruct with integer division: 150 / 60 = 2, plus 1 shows 3.
                // A result outside the control's range of 1 to 2000000000 throws, and the catch
                // leaves the previous value.
                nudMainsFaultDelay.Value = Convert.ToDecimal(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].MainsFaultDelay / 60) + 1;
            }
            catch (Exception)
            {
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        private void ucPsuCompact_Load(object sender, EventArgs e)
        {
            StructToForm();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // When AggiornaStruttura is false, OK closes the control without writing anything.
            if (AggiornaStruttura) FormToStruct();

            OnHandleDestroyed(e);
            Parent.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Parent.Visible = false;
        }
    }
}
