/*
 * Shows one Hornet node's address and bit rate as read-only text and lets only its presence filter
 * be edited, reading and writing the shared RAM structure at the cluster and node chosen by _A.
 * Load fills the controls through StructToForm. OK copies the filter back through FormToStruct
 * only when AggiornaStruttura is set. Both buttons then hide the parent container instead of
 * closing anything.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Quick Hornet settings of the compact and micro panels, shown in their side panel like
    /// ucPsuCompact. As in ucHornet, address and bit rate are shown and only the presence filter
    /// (LanCluster[A0].Nodo[A1].Hornet.PresenceFilter) is written back.
    /// </summary>
    public partial class ucHornetCompact : UserControl
    {
        public FormMain _Main;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// _A[0] selects the LanCluster and _A[1] the Nodo; both must be valid indices or every
        /// read and write throws.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// When cleared, OK hides the panel without writing anything back.
        /// </summary>
        public bool AggiornaStruttura = true;

        public ucHornetCompact(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A, globaldatatype DatiGlobali)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = DatiGlobali;
            lblAddress.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 101u, true);
            lblBitRate.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 102u, true);
            lblPresenceFilter.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 104u, true);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel);
        }

        public void StructToForm()
        {
            lblAddressVal.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address.ToString();
            lblBitRateVal.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BitRate.ToString();
            // Setting Value above Maximum throws, so Min caps the stored filter at 255 before
            // assigning it.
            nudPresenceFilter.Value = Math.Min(nudPresenceFilter.Maximum, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.PresenceFilter);
        }

        public void FormToStruct()
        {
            // The spinner's range of 0 to 255 keeps this conversion within a byte.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.PresenceFilter = Convert.ToByte(nudPresenceFilter.Value);
        }

        private void ucHornetCompact_Load(object sender, EventArgs e)
        {
            StructToForm();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (AggiornaStruttura) FormToStruct();
            // Hides the hosting container, so the control must sit inside one or Parent is null.
            Parent.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Parent.Visible = false;
        }
    }
}
