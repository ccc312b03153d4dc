/*
 * Gives the ucLanCcom user control one NLog logger that all its instances share.
 */
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using NLog;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Security.Policy;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucLanCcom : UserControl
    {
        /// <summary>
        /// Being static, it is created once per class; GetCurrentClassLogger names it after this
        /// class so log entries show their source.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
              
    }
}
