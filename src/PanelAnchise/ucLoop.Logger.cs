/*
 * Adds one NLog logger shared by every ucLoop control.
 */
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucLoop : UserControl
    {
        /// <summary>
        /// GetCurrentClassLogger names the logger after this class.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
