using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// New walk test ("_NewWT"): the walk-test page of ucReportOpenWT started empty, to read
    /// the test from the panel logger and save it; opening an earlier test is left to the
    /// "_OpenWT" page.
    /// </summary>
    public class ucReportNewWT : ucReportOpenWT
    {
        public ucReportNewWT(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
            : base(ref Main, ref Ram_Globale, A)
        {
            Name = "ucReportNewWT";
            Load += (s, e) =>
            {
                foreach (Control c in Controls.Find("btnOpen", true)) c.Visible = false;
            };
        }
    }
}
