using System;
using System.Windows.Forms;
using NLog;

namespace PanelAnchise
{
    /// <summary>
    /// Login to the cloud service, done as the cloud page of the settings does it (TryLogin):
    /// the service is tested, then the user logs in with the client id of this PC. On success
    /// the session (Token, ClientID, UserCloud, PassCloud) is stored in _Ram_Globale and log is
    /// true; a failure is shown with the settings' messages and the dialog stays open.
    /// </summary>
    public partial class FormLoginCloud : Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        public bool log = false;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public globaldatatype _DatiGlobali = new globaldatatype();

        public FormLoginCloud(ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali)
        {
            InitializeComponent();
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            if (_Ram_Globale.Icona != null) this.Icon = _Ram_Globale.Icona;
            txtUser.Text = _Ram_Globale.UserCloud;
            txtPwd.Text = _Ram_Globale.PassCloud;
            ImpostaLingua();
            ImpostaGrafica();
        }

        private void ImpostaLingua()
        {
            lblTitle.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 102, true);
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
            AnchiseGraphics.SetDefaultCloudButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel);
        }

        /// <summary>
        /// Returns 0 when logged in, 1 when the service does not answer or on an error, else
        /// the error code of Login.
        /// </summary>
        private byte Accedi()
        {
            try
            {
                MyCloud Cloud = new MyCloud();
                if (Cloud.test(AnchiseGeneral.Url_Test_Cloud()) != 0) return 1;

                string ClientID = AnchiseFunction.RemoveScpecialChar(Environment.UserName);
                ClientID = AnchiseFunction.CPU_ID() + AnchiseFunction.MAC_ADD() + ClientID;
                ClientID = AnchiseFunction.RemoveScpecialChar(ClientID);

                string token = "";
                byte esito = Cloud.Login(AnchiseGeneral.Url_Login_Cloud(), txtUser.Text, txtPwd.Text, ClientID, ref token);
                if (esito != 0) return esito;
                _Ram_Globale.Token = token;
                _Ram_Globale.UserCloud = txtUser.Text;
                _Ram_Globale.PassCloud = txtPwd.Text;
                _Ram_Globale.ClientID = ClientID;
                return 0;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return 1;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            byte esito = Accedi();
            Cursor = Cursors.Default;
            if (esito == 0)
            {
                log = true;
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            FormDialogMessage f;
            if (esito == 4) f = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 154, true), 0);
            else if (esito == 17) f = new FormDialogMessage(StringheFunct.CercaStringa(219, _DatiGlobali.StringheGlobali, 110, true), 0);
            else f = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 146, true), 0);
            f.ShowDialog();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// KeyPreview is on: Return confirms and Escape cancels.
        /// </summary>
        private void FormLoginCloud_KeyPress(object sender, KeyPressEventArgs e)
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
