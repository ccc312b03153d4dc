using static PanelAnchise.AnchiseGeneral;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Pop-up modale per la selezione della tipologia di report.
    /// </summary>
    public partial class FormDialogReport : Form
    {
        /// <summary>
        /// Flag pubblico a disposizione del chiamante.
        /// </summary>
        public bool log;

        /// <summary>
        /// Azione selezionata nella maschera (Tag del pulsante premuto).
        /// </summary>
        public string action;

        /// <summary>
        /// Parametri di sistema passati dal chiamante.
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Valori a disposizione del chiamante.
        /// </summary>
        public string[] returns_value = new string[3];
        /// <summary>
        /// Oggetto con i testi localizzati nella lingua corrente del pannello.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();


        /// <summary>
        /// Costruttore della maschera, inizializza il form e inizializza delle variabili globali
        /// </summary>
        /// <param name="Ram_Globale">Parametri di sistema.</param>
        /// <param name="DatiGlobali">Oggetto contenente i testi localizzati correnti.</param>
        public FormDialogReport(ref Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali)
        {
            // Controls are created here, so this must run before ImpostaLingua and ImpostaGrafica
            // touch the labels and buttons.
            InitializeComponent();
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;

            // Impostazione delle grafiche
            ImpostaLingua();
            // This runs after the texts are set, so the styles are applied to labels that already
            // hold the localized strings.
            ImpostaGrafica();
        }

        

        /// <summary>
        /// Imposta la lingua della maschera in base al linguaggio selezionato in Impostazioni
        /// </summary>
        public void ImpostaLingua()
        {

            // Titolo maschera
            lblTitle.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 108, true);
            // Diagnostica del periferico
            lblDiag.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 103, true);
            // Report Walk Test in esecuzione
            lblExecWT.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 104, true);
            // Report WalkTest
            lblOpenWT.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 105, true);
            // Report Documenti
            lblDoc.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 106, true);
            // Report Test Lampada
            lblLamp.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 107, true);

        }

        /// <summary>
        /// The designer wires this handler, so it must be unhooked there before it is deleted.
        /// </summary>
        private void FormDialogReport_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Imposta la grafica della maschera in base al template grafico selezionato
        /// </summary>
        public void ImpostaGrafica()
        {
            // Form-wide colours are applied first, then the per-control styles below override them
            // for the buttons and labels.
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultMenuButtonStyle(btnDiag);
            AnchiseGraphics.SetDefaultMenuButtonStyle(btnOpenWT);
            AnchiseGraphics.SetDefaultMenuButtonStyle(btnNewWT);
            AnchiseGraphics.SetDefaultMenuButtonStyle(btnDoc);
            AnchiseGraphics.SetDefaultMenuButtonStyle(btnLamp);
            AnchiseGraphics.SetDefaultTextStyle(lblExecWT);
            AnchiseGraphics.SetDefaultTextStyle(lblDiag);
            AnchiseGraphics.SetDefaultTextStyle(lblOpenWT);
            AnchiseGraphics.SetDefaultTextStyle(lblDoc);
            AnchiseGraphics.SetDefaultTextStyle(lblLamp);

            //Style custom label title
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;
            // lblTitle is not in the default text style list above, so its colour and font come
            // only from these two lines.
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_xl_b;

            // Refresh repaints at once, and Invalidate queues a further repaint after the style
            // changes.
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Evento per il pulsante di chiusura della maschera di Dialog Report.
        /// </summary>
        /// <param name="sender">Oggetto sorgente.</param>
        /// <param name="e">Parametri dell'evento.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // On Cancel, whether from the button or ESC, action is not assigned here, so the
            // caller should read it only after DialogResult.OK.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Evento per il pulsante di conferma dell'azione selezionato dalla maschera di Dialog Report.
        /// </summary>
        /// <param name="sender">Pulsante su cui è stato effettuato il click</param>
        /// <param name="e">Parametri dell'evento.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //identifico il pulsante su cui è stato effettuato il click
            Button btn = (Button)sender;
            //Variabile da passare al Form menù
            action = btn.Tag.ToString();
            // The Tag strings "_Diag", "_NewWT", "_OpenWT", "_Doc" and "_Lamp" are the values the
            // caller gets in action. All five buttons share this handler, so each one needs a
            // non-null Tag or ToString throws. Set action before DialogResult so it is ready when
            // ShowDialog returns OK.
            DialogResult = DialogResult.OK;
            Close();

        }



        /// <summary>
        /// Evento per intercettare il tasto "ESC" e chiudere la maschera di Dialog Report.
        /// </summary>
        /// <param name="sender">Oggetto sorgente.</param>
        /// <param name="e">Parametri dell'evento.</param>
        private void FormDialogReport_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ESC arrives here as char 27, and Keys.Escape.GetHashCode() returns that same enum
            // value. KeyPreview is true in the designer, so the form sees the key even when a
            // button has focus.
            if (e.KeyChar == Keys.Escape.GetHashCode())
                btnClose_Click(sender, e);
        }
    }
}
