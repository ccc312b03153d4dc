using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    /// <summary>
    /// The LED page of the compact and micro panels: the same grid as ucLed over the panel's own
    /// LED board (LanCluster[A0].Nodo[A1].LedModuleCompact); the check box is the board's
    /// Enrolled flag.
    /// </summary>
    public class ucLedCompact : ucLed
    {
        public ucLedCompact(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
            : base(ref Main, ref Ram_Globale, A)
        {
            Name = "ucLedCompact";
            lblHasPrinter.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 102, true); // Enrolled, as ucPsu
        }

        protected override T_LedPrg[] LedTable()
        {
            return _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModuleCompact.LedPrg;
        }

        protected override bool PrinterFlag
        {
            get { return _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModuleCompact.Flag.Enrolled != 0; }
            set { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModuleCompact.Flag.Enrolled = value ? (byte)1 : (byte)0; }
        }
    }
}
