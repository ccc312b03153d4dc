using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Modal menu that returns in action the command chosen, which the caller hands to
    /// switchComandMenu (or, for a new solution, uses to pick the new-panel screen). The mode
    /// given to the constructor picks the commands: "_soluzione" the solution file commands,
    /// "_database" backup and restore of the database, any other value the kind of plant of a
    /// new solution ("_IASsystem" shows the IAS choice as the current one). Closing the window
    /// leaves action empty and DialogResult Cancel.
    /// </summary>
    public partial class FormDialogSolution : Form
    {
        public string action = "";
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public globaldatatype _DatiGlobali = new globaldatatype();
        private string _mode;

        public FormDialogSolution(ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, string mode)
        {
            InitializeComponent();
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _mode = mode;
            if (_Ram_Globale.Icona != null) this.Icon = _Ram_Globale.Icona;
            ImpostaLingua();
            ImpostaGrafica();
        }

        /// <summary>
        /// Adds one command button per entry; its Tag is the command returned in action.
        /// </summary>
        private void ImpostaLingua()
        {
            if (_mode == "_soluzione")
            {
                lblTitle.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 103, true);
                AggiungiAzione("_New", 104);
                AggiungiAzione("_Open", 105);
                AggiungiAzione("_Save", 106);
                AggiungiAzione("_SaveNew", 107);
                AggiungiAzione("_ImportSolution", 108);
                AggiungiAzione("_ExportSolution", 109);
                AggiungiAzione("_ExportSmartLook", 110);
                AggiungiAzione("_ExportBI", 111);
            }
            else if (_mode == "_database")
            {
                lblTitle.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 112, true);
                AggiungiAzione("_BackupDB", 113);
                AggiungiAzione("_RestoreDB", 114);
            }
            else
            {
                lblTitle.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 115, true);
                AggiungiAzione("_New", 116);
                AggiungiAzione("_MAX_CMT", 117);
                AggiungiAzione("_IAS", 118);
            }
        }

        private void AggiungiAzione(string comando, int idTesto)
        {
            Button btn = new Button();
            btn.Name = "btn" + comando;
            btn.Tag = comando;
            btn.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, idTesto, true);
            btn.Size = new Size(200, 44);
            btn.Margin = new Padding(6);
            btn.Click += new EventHandler(btnOk_Click);
            flpAzioni.Controls.Add(btn);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_xl_b;
            foreach (Control c in flpAzioni.Controls)
            {
                Button btn = (Button)c;
                if (_mode == "_IASsystem" && btn.Tag.ToString() == "_IAS") AnchiseGraphics.SetDefaultSelectedButtonStyle(btn);
                else AnchiseGraphics.SetDefaultMenuButtonStyle(btn);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            action = ((Button)sender).Tag.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FormDialogSolution_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) btnClose_Click(sender, e);
        }
    }
}
