using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Modal choice among up to three options: the first gives DialogResult.Yes, the second
    /// DialogResult.No and the third, shown only when its text is not null, DialogResult.Ignore.
    /// Closing the window or Escape gives DialogResult.Cancel.
    /// </summary>
    public partial class FormDialogOptions : Form
    {
        public FormDialogOptions(string messaggio, string opzione1, string opzione2, string opzione3 = null)
        {
            InitializeComponent();
            lblMessage.Text = messaggio;
            btnOption1.Text = opzione1;
            btnOption2.Text = opzione2;
            btnOption3.Text = opzione3;
            btnOption3.Visible = opzione3 != null;
            ImpostaGrafica();
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTextStyle(lblMessage);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOption1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOption2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOption3);
        }

        /// <summary>
        /// The three buttons share this handler; the Tag of each holds its DialogResult.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            DialogResult = (DialogResult)((Button)sender).Tag;
            Close();
        }

        private void FormDialogOptions_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
