/*
 * Handles the main form's closing, the login button and two further commands. On close, a
 * logged-in user is asked whether to save when the global RequestSaveDB flag is "0". Yes saves and
 * closes, Cancel keeps the form open, and No closes without saving. The save takes one of two
 * paths, chosen by the current solution's ID. inOutProgrammazione sends a fixed five-byte code
 * over the comm channel, and CallExportPowerBI runs ExportPowerBI once the user confirms.
 */
using PanelAnchise.Properties;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {

            string percorsoApplicazione = System.Windows.Forms.Application.StartupPath + "\\map\\";

            // When the user is not logged in, or RequestSaveDB is not "0", the form closes with no
            // prompt.
            if (LoginOk == true)
            {
                if (_Ram_Globale.RequestSaveDB == "0")
                {
                    DialogResult dlgAns = MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 184, true), "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (DialogResult.Yes == dlgAns)
                    {
                        // The panel's Tag is passed on here, before the loop below disposes the
                        // docked controls.
                        AggiornaStrutturaContenuto(panelMainDock.Tag.ToString());

                        foreach (Control oControl in panelMainDock.Controls)
                            oControl.Dispose();

                        // An ID of -1 or int.MaxValue takes the SaveSolution(true) path below. Any
                        // other ID is saved as a programmed solution, with progress shown on
                        // pbbReW.
                        if ((_Ram_Globale.Soluzione.ID_SOLUZIONE != -1) && (_Ram_Globale.Soluzione.ID_SOLUZIONE != int.MaxValue))
                        {
                            pbbReW.Value = 0;
                            pbbReW.Visible = true;
                            pbbReW.Refresh();

                            // Both branches leave NOME_FILE as the ID followed by "_SOLUTION",
                            // because this block only runs when the ID is not -1. For example, ID
                            // 12 gives "12_SOLUTION".
                            if (string.IsNullOrEmpty(_Ram_Globale.Soluzione.NOME_FILE)) { if (_Ram_Globale.Soluzione.ID_SOLUZIONE != -1) _Ram_Globale.Soluzione.NOME_FILE = _Ram_Globale.Soluzione.ID_SOLUZIONE.ToString() + "_SOLUTION"; }
                            else { _Ram_Globale.Soluzione.NOME_FILE = _Ram_Globale.Soluzione.ID_SOLUZIONE.ToString() + "_SOLUTION"; }




                            //------------------------------------------------------------------------------------------------------------------------------------
                            //soluzioni programmate!

                            Database.SaveProgrammazione(ref _Ram_Globale, ref pbbReW, ref lblReW, _DatiGlobali, _Ram_Globale.Soluzione.NOME_FILE);




                            pbbReW.Visible = false;
                            pbbReW.Refresh();
                            lblReW.Visible = false;
                        }
                        else
                        {
                            SaveSolution(true);
                        }
                    }
                    else if (DialogResult.Cancel == dlgAns)
                    {
                        // Setting e.Cancel stops WinForms from closing the form.
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                    }
                }
                else { }

            }

        }



        private void loginButton_Click(object sender, EventArgs e)
        {
            switchComandMenu("_ChangeUser", null, null);
        }


        /// <summary>
        /// The image changes on hover and is restored on MouseLeave below.
        /// </summary>
        private void loginButton_MouseMove(object sender, MouseEventArgs e)
        {
            btnLogin.BackgroundImage = Resources.UserChange;

        }

        private void btnLogin_MouseLeave(object sender, EventArgs e)
        {
            btnLogin.BackgroundImage = Resources.User1;
        }



        public void inOutProgrammazione(int inOut, byte AdrressCommand)
        {
            // The same code array, zeros ending in 4, is sent in both directions.
            byte[] _Code = new byte[5];


            _Code[0] = 0;
            _Code[1] = 0;
            _Code[2] = 0;
            _Code[3] = 0;
            _Code[4] = 4;

            Int32 res;
            // inOut 1 sends the command with a third argument of 0, and inOut 0 sends it with 1.
            // Any other value sends nothing.
            if (inOut == 1)
            {
                res = _Comm.channel.Command(0, 0, 0, _Code, 0, 0, AdrressCommand);
                // Results 0, 1, 2 and 254 each show their own message. Any other result is passed
                // over silently.
                if (res == 0)
                {
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 104, true));
                    return;
                }
                else if (res == 1)
                {
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 105, true));
                    return;
                }
                else if (res == 2)
                {
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 106, true));
                    return;
                }
                else if (res == 254)
                {
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 107, true));
                    return;
                }
                else { }
            }
            else if (inOut == 0)
            {
                // The result of this call is not checked.
                res = _Comm.channel.Command(0, 0, 1, _Code, 0, 0, AdrressCommand);
            }
        }

        public void CallExportPowerBI()
        {
            try
            {
                // The prompt is built from two looked-up strings around the label of the
                // LanCluster entry indexed by A[0], followed by that index in brackets. Only Yes
                // runs the export, and any exception raised in the block is caught and ignored.
                if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 142, true) + " " + _Ram_Globale.LanCluster[A[0]].Label + " (" + A[0].ToString() + ") " + StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 143, true), "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    ExportPowerBI();
                }
            }
            catch (Exception) { }
        }
    }
}
