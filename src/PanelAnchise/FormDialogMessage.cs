using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Modal message box of the program. The icon code is 0 for a warning or error, 1 for an
    /// information and 2 for a completed operation; ICONTYPE and DGType name the same codes.
    /// </summary>
    public partial class FormDialogMessage : Form
    {
        public enum ICONTYPE { INFORMATION = 1, OK = 2 }
        public enum DGType { DG_ERROR = 0 }

        public FormDialogMessage(string messaggio, int icona)
        {
            InitializeComponent();
            lblMessage.Text = messaggio;
            if (icona == 2) pcbIcon.Image = Properties.Resources.alert_verified;
            else if (icona == 1) pcbIcon.Image = Properties.Resources.Alert;
            else pcbIcon.Image = Properties.Resources.alert_error;
            ImpostaGrafica();
        }

        public FormDialogMessage(string messaggio, ICONTYPE icona) : this(messaggio, (int)icona)
        {
        }

        public FormDialogMessage(string messaggio, DGType tipo) : this(messaggio, (int)tipo)
        {
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTextStyle(lblMessage);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// KeyPreview is on: Return and Escape both close the message.
        /// </summary>
        private void FormDialogMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape || e.KeyChar == (char)Keys.Return) btnOk_Click(sender, e);
        }
    }
}
