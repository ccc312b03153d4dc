/*
 * An empty user control whose constructor only builds the designer layout.
 */
using System.Windows.Forms;
using MetroFramework;


namespace PanelAnchise
{
    public partial class ucSchede : UserControl
    {

        public ucSchede()
        {
            InitializeComponent();
        }
    }
}
