/*
 * Gives the partial ucLan control one NLog logger, shared by every instance.
 */
using System.Collections.Concurrent;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucLan : UserControl
    {
        /// <summary>
        /// The logger is named after the enclosing class, PanelAnchise.ucLan.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
