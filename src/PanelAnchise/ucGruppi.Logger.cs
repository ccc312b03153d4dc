/*
 * Gives the ucGruppi control one NLog logger shared by all instances.
 */
using NLog;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucGruppi : UserControl
    {
        /// <summary>
        /// GetCurrentClassLogger names the logger after this declaring class.
        /// </summary>
        static Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
