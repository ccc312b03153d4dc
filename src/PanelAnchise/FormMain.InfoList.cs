/*
 * Adds one public static list of strings to the FormMain partial class, shared by all FormMain
 * instances and by any code that can reach the class.
 */
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Timers;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using System.Media;
using System.Collections.Concurrent;
using System.Xml.XPath;
using System.Xml.Serialization;
using Newtonsoft.Json;
using MetroFramework.Controls;


namespace PanelAnchise
{
    public partial class FormMain : Form
    {

        /// <summary>
        /// The list is created with the type, so it is empty before any form exists and persists
        /// across form instances; since the field is not readonly, assigning it replaces the shared
        /// list for every reader.
        /// </summary>
        public static List<string> info = new List<string>();
      
  

    }

}
