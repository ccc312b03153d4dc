/*
 * Gives the control one NLog logger shared by every instance, and declares a nested delegate type
 * for sender-and-arguments callbacks.
 */
using System;
using MetroFramework;
using MetroFramework.Controls;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Net.Http;
using System.Net.Http.Headers;
using NLog;

namespace PanelAnchise
{
    public partial class ucTerminaliPrg : UserControl
    {
        /// <summary>
        /// GetCurrentClassLogger names the logger after this class.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        #region delegates
        /// <summary>
        /// Inside this class, the name EventHandler resolves to this nested delegate rather than
        /// System.EventHandler.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs args);
        #endregion
    }
}
