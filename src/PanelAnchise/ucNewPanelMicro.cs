namespace PanelAnchise
{
    /// <summary>
    /// New-solution page of the reduced product range (FormMain.DemoPrevidiaMini), as
    /// ucNewPanelUltraMicro is for IAS: only the compact and micro panels are offered.
    /// </summary>
    public class ucNewPanelMicro : ucNewPanel
    {
        public ucNewPanelMicro(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
            : base(ref Main, ref Ram_Globale, A)
        {
            Name = "ucNewPanelMicro";
        }

        protected override void AggiungiModelli()
        {
            AggiungiModello("btnNewCompact", "_COMPACT", Properties.Resources.cabinet_previdia_compact, Properties.Resources.cabinet_previdia_compact_selected);
            AggiungiModello("btnMicro", "_MICRO", Properties.Resources.cabinet_micro, Properties.Resources.cabinet_micro_select);
        }
    }
}
