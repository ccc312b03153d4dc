/*
 * Gives the partial user control a class-level NLog logger, declared apart from its other members.
 */
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using NLog;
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
        /// Static, so every instance shares one logger, named after this class by
        /// GetCurrentClassLogger.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
    }
}
