using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Login to the program. The users are the ones the Tag_RAM_Globale constructor loaded and
    /// decrypted from the USERS table; the name and password typed must match a present user.
    /// On success the user becomes _Ram_Globale.CurrentUser and log is true; a wrong name or
    /// password is refused with a message and the dialog stays open. The name of the last user
    /// who logged in (ApplicationSetting.LSTL) is proposed.
    /// </summary>
    public partial class FormLogin : Form
    {
        public bool log = false;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public globaldatatype _DatiGlobali = new globaldatatype();

        public FormLogin(ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali)
        {
            InitializeComponent();
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            if (_Ram_Globale.Icona != null) this.Icon = _Ram_Globale.Icona;
            ImpostaLingua();
            ImpostaGrafica();
            ProponiUltimoUtente();
        }

        private void ImpostaLingua()
        {
            lblTitle.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 100, true);
            lblUsername.Text = StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 101, true);
            lblPassword.Text = StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 102, true);
            btnOk.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 113);
            btnCancel.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 114);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_l_b;
            AnchiseGraphics.SetDefaultTextStyle(lblUsername);
            AnchiseGraphics.SetDefaultTextStyle(lblPassword);
            AnchiseGraphics.SetDefaultTextBoxStyle(txtUser);
            AnchiseGraphics.SetDefaultTextBoxStyle(txtPwd);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel);
        }

        /// <summary>
        /// Puts the name of the last logged user in the name box and moves to the password.
        /// </summary>
        private void ProponiUltimoUtente()
        {
            OleDbConnection conn = new OleDbConnection();
            if (Database.ApriChiudiConnessione(ref conn, "", "", AnchiseGeneral.PathDataDB(), true))
            {
                int id = -1;
                Database.LoadLSTL(ref id, conn);
                conn.Close();
                if (id >= 0 && id < _Ram_Globale.User.Length && _Ram_Globale.User[id].isPresent)
                {
                    txtUser.Text = _Ram_Globale.User[id].Username;
                    ActiveControl = txtPwd;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _Ram_Globale.User.Length; i++)
            {
                if (_Ram_Globale.User[i].isPresent && _Ram_Globale.User[i].Username == txtUser.Text.Trim()
                    && _Ram_Globale.User[i].Password == txtPwd.Text)
                {
                    _Ram_Globale.CurrentUser = _Ram_Globale.User[i];
                    log = true;
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
            }
            txtPwd.Text = "";
            FormDialogMessage f = new FormDialogMessage(StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 101, true), 0);
            f.ShowDialog();
            txtPwd.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// KeyPreview is on: Return confirms and Escape cancels.
        /// </summary>
        private void FormLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) btnCancel_Click(sender, e);
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                btnOk_Click(sender, e);
            }
        }
    }
}
