/*
 * Serves as a menu: each of four buttons records the screen currently shown in the host form's
 * dock panel on the host's path list, then asks the host to open another control by name, passing
 * this control's name, the shared int array and true.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucLogicProgram : UserControl
    {
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;


        /// <summary>
        /// Main and Ram_Globale arrive by ref, but only their values are kept, so later reassigning
        /// the fields never changes the caller's variables.
        /// </summary>
        public ucLogicProgram(ref FormMain Main,  ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

        }


        private void btnZone_Click(object sender, EventArgs e)
        {
           
            // Recording the tag before the switch keeps the screen being left on the path; a null
            // tag would throw here.
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucZone", "ucLogicProgram", _A, true);
        }

        private void btnTimers_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucTimer", "ucLogicProgram", _A, true);
        }

        private void btnFestivita_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucFestivita", "ucLogicProgram", _A, true);
        }

        private void btnEquation_Click(object sender, EventArgs e)
        {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucEquation", "ucLogicProgram", _A, true);

        }

        private void btnGruppi_Click(object sender, EventArgs e)
        {
        }



    }
}
