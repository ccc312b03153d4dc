using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using NLog;
using PanelAnchise.Model;
using System;
using System.Net.Http;
using System.Runtime.ConstrainedExecution;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        /// <summary>
        /// One logger shared by every instance of this control, named after the class.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Inside this class, this nested delegate shadows System.EventHandler wherever
        /// "EventHandler" is written.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs args);
    }
}
