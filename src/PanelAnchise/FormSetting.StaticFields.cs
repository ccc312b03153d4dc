/*
 * Adds a per-class NLog logger and a static list of strings to the FormSetting form, shared by
 * every instance.
 */
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormSetting : Form
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        private static List<string> info = new List<string>();
    }
}
