namespace PanelAnchise
{
    public partial class ucCommonLinePrg
    {
        // Language sections read by the combo fillers of ucCommonLinePrg.ComboFillers.cs. Inputs is the
        // tone list (same ids as ucConsumiLoop's section 250), set2 the signal names (section
        // 121, as in ucTerminaliPrg), Comments the "<select>" texts (section 221, as in
        // ucTerminaliPrg/ucEstinzione); the other four have no counterpart in the code.
        public enum StringheGlobali
        {
            Comments = 221,
            set2 = 121,
            Inputs = 250,
            TipoRemota = 1,
            ViaRadio = 2,
            nessun = 3,
            ordini = 4
        }

        // Loop protocol, as stored in LoopPrg.Type (1, 3, 4 are the types of ucModuleLoop; NAC
        // outputs carry 0, as in ucMatriceEvac).
        public enum Protocollo
        {
            NAC = 0,
            FAST = 1,
            C3 = 2,
            OCS = 3,
            TALMENEX = 4
        }
    }
}
