/*
 * Declares a single NLog logger for the ucReport control. It is created once from the current
 * class name and shared by every instance of the control.
 */
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using NLog;
using MetroFramework.Controls;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using System.Security;
using System.Web;
using System.Net.Http;
using System.Diagnostics.Eventing.Reader;

namespace PanelAnchise {
    public partial class ucReport : System.Windows.Forms.UserControl {
        private static NLog.Logger logger = LogManager.GetCurrentClassLogger();
    }
}
