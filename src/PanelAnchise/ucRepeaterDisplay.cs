using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    /// <summary>
    /// The repeater page opened on its display (compact, micro and repeater-only nodes). It is a
    /// ucRepeater and keeps the control name "ucRepeater", which is what FormMain, FormActionList
    /// and the help lookup search for while panelMainDock.Tag is "ucRepeaterDisplay".
    /// </summary>
    public class ucRepeaterDisplay : ucRepeater
    {
        public ucRepeaterDisplay(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
            : base(ref Main, ref Ram_Globale, A)
        {
            pnlFront.Visible = false;
            pnlDisplay.Visible = true;
        }
    }
}
