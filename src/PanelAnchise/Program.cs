using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    static class Program
    {
        /// <summary>
        /// Entry point: the whole program runs in the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
