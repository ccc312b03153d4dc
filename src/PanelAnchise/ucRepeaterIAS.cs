using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    /// <summary>
    /// The IAS repeater page: the ucRepeater page over the node's single IAS repeater
    /// (LanCluster[A0].Nodo[A1].RepeaterIAS) and the IAS main display (Nodo.DisplayIAS). Read from
    /// the panel with section 200.
    /// </summary>
    public class ucRepeaterIAS : ucRepeater
    {
        public ucRepeaterIAS(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
            : base(ref Main, ref Ram_Globale, A)
        {
            Name = "ucRepeaterIAS";
            indexRepeater = 0;
        }

        protected override int NumRepeater
        {
            get { return 1; }
        }

        protected override ref T_RepeaterConfiguration Rep()
        {
            return ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RepeaterIAS;
        }

        protected override ref T_CustomDisplay Disp()
        {
            return ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS;
        }
    }
}
