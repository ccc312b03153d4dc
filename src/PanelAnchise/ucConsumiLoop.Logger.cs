/*
 * Gives the ucConsumiLoop user control one static NLog logger, shared by every instance and by all
 * partial parts of the class.
 */
using System.Diagnostics.Eventing.Reader;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NLog;

namespace PanelAnchise
{
    public partial class ucConsumiLoop : UserControl
    {
        /// <summary>
        /// GetCurrentClassLogger names the logger after the declaring class, so entries are tagged
        /// PanelAnchise.ucConsumiLoop.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
    }
}
