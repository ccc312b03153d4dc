/*
 * Adds a single static NLog logger to the partial ucEstinzione user control, shared by every
 * instance of the control.
 */
using System.Net.NetworkInformation;
using System.Windows.Forms;
using MetroFramework;
using System.Net.Sockets;
using System.Numerics;
using System.Runtime;
using System.Security.Cryptography;
using System.Xml.Serialization;
using MetroFramework.Controls;
using NLog;
using static System.Windows.Forms.AxHost;
using PanelAnchise;
using InimOnvifCTRL_2010;
using System.Data.SqlClient;
using System.Runtime.ConstrainedExecution;
using System.Net.Http.Headers;
using System.Media;
using System.ServiceModel.Dispatcher;
using Microsoft.VisualBasic;

namespace PanelAnchise
{
    public partial class ucEstinzione : UserControl
    {
        /// <summary>
        /// GetCurrentClassLogger names the logger after the enclosing class,
        /// PanelAnchise.ucEstinzione, so NLog rules can route or filter these entries by that name.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
    }
}
