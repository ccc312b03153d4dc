/*
 * Asks a yes/no question whose message and two button captions are supplied by the caller, then
 * applies the shared AnchiseGraphics look so the first answer reads as the confirming one and the
 * second as secondary. Each button handler sets DialogResult and closes the form; with KeyPreview
 * on, the form sees Escape before the focused button does.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Modal question with two answers: the first button gives DialogResult.Yes, the second
    /// DialogResult.No. Closing the window or Escape gives DialogResult.Cancel.
    /// </summary>
    public partial class FormDialogQuestion : Form
    {
        public FormDialogQuestion(string messaggio, string testoSi, string testoNo)
        {
            // This must come first, because the label and buttons only exist once
            // InitializeComponent has created them.
            InitializeComponent();
            lblMessage.Text = messaggio;
            btnYes.Text = testoSi;
            btnNo.Text = testoNo;
            ImpostaGrafica();
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTextStyle(lblMessage);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnYes);
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnNo);
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void FormDialogQuestion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
