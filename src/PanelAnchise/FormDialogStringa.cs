using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Modal dialog that asks for one value. ETIPI_MSG.STRINGA asks for a text; ETIPI_MSG.INK
    /// picks a byte value (0-255) in cmbVal1, and its read button raises onUpdateClock so the
    /// caller can put the value read from the device into cmbVal1. After OK, return_string holds
    /// the text or the chosen value; it stays "" otherwise.
    /// </summary>
    public partial class FormDialogStringa : Form
    {
        public enum ETIPI_MSG { STRINGA = 0, INK = 1 }

        public globaldatatype _DatiGlobali = new globaldatatype();
        public string return_string = "";
        /// <summary>
        /// Raised by the read button of the INK dialog.
        /// </summary>
        public event EventHandler onUpdateClock;
        private int _tipo;

        public FormDialogStringa(globaldatatype DatiGlobali, string messaggio, int tipo)
        {
            InitializeComponent();
            _DatiGlobali = DatiGlobali;
            _tipo = tipo;
            lblTitle.Text = messaggio;
            bool ink = tipo == (int)ETIPI_MSG.INK;
            txtVal1.Visible = !ink;
            cmbVal1.Visible = ink;
            btnAggiorna.Visible = ink;
            if (ink) RiempiComboValori(cmbVal1);
            ImpostaLingua();
            ImpostaGrafica();
        }

        private void ImpostaLingua()
        {
            btnOk.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 113);
            btnCancel.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 114);
            btnAggiorna.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 106, true);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_l_b;
            AnchiseGraphics.SetDefaultTextBoxStyle(txtVal1);
            AnchiseGraphics.SetDefaultTextBoxStyle(cmbVal1);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAggiorna);
        }

        /// <summary>
        /// Values are bytes, so a byte given to SelectedValue selects its row.
        /// </summary>
        private void RiempiComboValori(ComboBox cb)
        {
            DataTable t = new DataTable();
            t.Columns.Add("Indice", typeof(byte));
            t.Columns.Add("Descrizione", typeof(string));
            for (int i = 0; i < 256; i++) t.Rows.Add((byte)i, i.ToString());
            cb.DataSource = t;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        private void btnAggiorna_Click(object sender, EventArgs e)
        {
            if (onUpdateClock != null) onUpdateClock(this, e);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_tipo == (int)ETIPI_MSG.INK)
                return_string = cmbVal1.SelectedValue == null ? "" : cmbVal1.SelectedValue.ToString();
            else
                return_string = txtVal1.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// KeyPreview is on: Return confirms and Escape cancels.
        /// </summary>
        private void FormDialogStringa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) btnCancel_Click(sender, e);
            if (e.KeyChar == (char)Keys.Return) btnOk_Click(sender, e);
        }
    }
}
