namespace PanelAnchise
{
    public partial class ucEstinzione
    {
        // Bits of CommonLinePrg.Flags.Enrolled: bit 4 marks an enrolled device (as CalcolaNumero
        // and ucLoop test and set it).
        public enum dmgFlagsCommonLinePrgBit { ENROLLED = 4 }
    }
}
