namespace PanelAnchise
{
    public partial class ucIFAMEVAC
    {
        // AudioFile/SdAudioFile Type: 1 marks a chime (ucIFAMEVAC.5.cs fills the chime combos for it).
        public enum eType { Chime = 1 }
    }
}
