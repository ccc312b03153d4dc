using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Custom page of the panel network, kept by ucCluster in ucCustum; the network itself is
    /// edited in ucPanelNetworkPrg.
    /// </summary>
    public partial class ucCustomPanelNetworkPrg : UserControl
    {
        public ucCustomPanelNetworkPrg()
        {
            InitializeComponent();
        }
    }
}
