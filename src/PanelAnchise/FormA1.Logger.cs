/*
 * Gives every part of the FormA1 partial class one shared NLog logger.
 */
using MetroFramework.Controls;
using NAudio.CoreAudioApi;
using NLog;
using System.Speech.Synthesis;

namespace PanelAnchise
{
    public partial class FormA1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so all form instances share one logger named after this class.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
    }
}
