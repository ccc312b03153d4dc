namespace PanelAnchise
{
    public partial class ucIFAMEVAC
    {
        // AudioFile/SdAudioFile Type: 1 marks a chime (ucIFAMEVAC.AudioFiles.cs fills the chime combos for it).
        public enum eType { Chime = 1 }
    }
}
