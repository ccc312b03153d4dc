using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Progress window of the long loop commands. The caller shows it with Show(), moves
    /// pbbReW and reads continua, which the stop button turns to false, and then closes it.
    /// With chiusuraAuto the window is a short modal notice (ShowDialog) that closes by itself
    /// after a moment, or at once with its OK button.
    /// </summary>
    public partial class FormProgres : Form
    {
        public globaldatatype _DatiGlobali = new globaldatatype();
        public bool continua = true;
        private bool _chiusuraAuto;

        public FormProgres(string messaggio, int valore, int massimo, bool chiusuraAuto, globaldatatype DatiGlobali)
        {
            InitializeComponent();
            _DatiGlobali = DatiGlobali;
            _chiusuraAuto = chiusuraAuto;
            lblStato.Text = messaggio;
            pbbReW.Maximum = massimo;
            pbbReW.Value = Math.Max(0, Math.Min(valore, massimo));
            ImpostaLingua();
            ImpostaGrafica();
        }

        private void ImpostaLingua()
        {
            if (_chiusuraAuto) btnStop.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 113);
            else btnStop.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 114);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTextStyle(lblStato);
            if (_chiusuraAuto) AnchiseGraphics.SetDefaultConfirmButtonStyle(btnStop);
            else AnchiseGraphics.SetDefaultCancelButtonStyle(btnStop);
        }

        private void FormProgres_Shown(object sender, EventArgs e)
        {
            if (_chiusuraAuto) tmrChiudi.Start();
        }

        private void tmrChiudi_Tick(object sender, EventArgs e)
        {
            tmrChiudi.Stop();
            Close();
        }

        /// <summary>
        /// In a progress window the button only asks the caller's loop to stop; the caller
        /// closes the window itself.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (_chiusuraAuto)
            {
                tmrChiudi.Stop();
                Close();
            }
            else
            {
                continua = false;
                btnStop.Enabled = false;
            }
        }
    }
}
