/*
 * Shows the solution header in a two-column form. On OK it copies the fields back into
 * _Ram_Globale.Soluzione, picks the target file, saves, passes the result to the parent form and
 * closes it. The constructor only stores the shared objects; texts and header values are read in
 * Load, so the panel shows the header as it is when first displayed. Cancel closes the parent
 * without touching the header.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Save panel of FormSolution ("_save" / "_saveNew"), the counterpart of ucSolutionLoad: it
    /// edits the solution header (_Ram_Globale.Soluzione: number, description, e-mail, phones,
    /// address, notes) and saves the whole programming with Database.SaveProgrammazione. With
    /// onNewSolution the solution is stored as a new SOLUZIONI record (ID_SOLUZIONE -1).
    /// </summary>
    public class ucSolutionSave : UserControl
    {
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public FormMain _Main;
        public FormSolution _Parent;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Set before OK is pressed. When true, the header is stored as a new record whatever ID it
        /// held.
        /// </summary>
        public bool onNewSolution = false;

        private Label lblTitle = new Label();
        private TableLayoutPanel tblFields = new TableLayoutPanel();
        private TextBox txtNumSoluzione = new TextBox();
        private TextBox txtDescrizione = new TextBox();
        private TextBox txtEmail = new TextBox();
        private TextBox txtTelefono1 = new TextBox();
        private TextBox txtTelefono2 = new TextBox();
        private TextBox txtIndirizzo = new TextBox();
        private TextBox txtNote = new TextBox();
        private Button btnOk = new Button();
        private Button btnCancel = new Button();

        public ucSolutionSave(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, FormSolution parent)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _Parent = parent;
            _DatiGlobali = parent._DatiGlobali;
            InitializeComponent();
        }

        /// <summary>
        /// Each row pairs a label with its text box; the label's name is its placeholder without
        /// the underscore (_NOTE gives lblNOTE). The fill table is added first and the title and
        /// buttons last, so the docked bars take their edges before the table fills the space left.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            string[] labels = { "_NUM_SOLUZIONE", "_DESCRIZIONE", "_EMAIL", "_TELEFONO1", "_TELEFONO2", "_INDIRIZZO", "_NOTE" };
            TextBox[] fields = { txtNumSoluzione, txtDescrizione, txtEmail, txtTelefono1, txtTelefono2, txtIndirizzo, txtNote };
            tblFields.ColumnCount = 2;
            tblFields.RowCount = fields.Length;
            tblFields.Dock = DockStyle.Fill;
            for (int i = 0; i < fields.Length; i++)
            {
                Label l = new Label() { Text = labels[i], Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight, Name = "lbl" + labels[i].Substring(1) };
                fields[i].Dock = DockStyle.Fill;
                tblFields.Controls.Add(l, 0, i);
                tblFields.Controls.Add(fields[i], 1, i);
            }
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            txtNote.Multiline = true;
            txtNote.Height = 60;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 40;
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft };
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(110, 34);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(110, 34);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOk);
            Controls.Add(tblFields);
            Controls.Add(pnlButtons);
            Controls.Add(lblTitle);
            Dock = DockStyle.Fill;
            Name = "ucSolutionSave";
            Size = new Size(600, 400);
            Load += new EventHandler(ucSolutionSave_Load);
            ResumeLayout(false);
        }

        private void ucSolutionSave_Load(object sender, EventArgs e)
        {
            // Ids as in ucSolutionLoad: 202/105 OK, 202/107 cancel, 202/111 number, 202/108
            // description.
            btnOk.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 105, true);
            btnCancel.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 107, true);
            tblFields.GetControlFromPosition(0, 0).Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 111, true);
            tblFields.GetControlFromPosition(0, 1).Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 108, true);
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnCancel);
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_l_b;
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;

            // Null header fields show as empty boxes, and the title repeats the description.
            AnchiseGeneral.T_Solution s = _Ram_Globale.Soluzione;
            txtNumSoluzione.Text = s.NUM_SOLUZIONE ?? "";
            txtDescrizione.Text = s.DESCRIZIONE ?? "";
            txtEmail.Text = s.EMAIL ?? "";
            txtTelefono1.Text = s.TELEFONO1 ?? "";
            txtTelefono2.Text = s.TELEFONO2 ?? "";
            txtIndirizzo.Text = s.INDIRIZZO ?? "";
            txtNote.Text = s.NOTE ?? "";
            lblTitle.Text = s.DESCRIZIONE ?? "";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Every box is written back even if unchanged, so an empty box clears the stored
            // field.
            _Ram_Globale.Soluzione.NUM_SOLUZIONE = txtNumSoluzione.Text;
            _Ram_Globale.Soluzione.DESCRIZIONE = txtDescrizione.Text;
            _Ram_Globale.Soluzione.EMAIL = txtEmail.Text;
            _Ram_Globale.Soluzione.TELEFONO1 = txtTelefono1.Text;
            _Ram_Globale.Soluzione.TELEFONO2 = txtTelefono2.Text;
            _Ram_Globale.Soluzione.INDIRIZZO = txtIndirizzo.Text;
            _Ram_Globale.Soluzione.NOTE = txtNote.Text;
            // BRAND and NOME_FILE have no box here; null values become empty strings before the
            // save.
            if (_Ram_Globale.Soluzione.BRAND == null) _Ram_Globale.Soluzione.BRAND = "";
            if (_Ram_Globale.Soluzione.NOME_FILE == null) _Ram_Globale.Soluzione.NOME_FILE = "";
            // A new solution gets its id from SalvaSOLUZIONI and is stored in the default
            // database; a stored one goes to its own "<ID>_SOLUTION" file, as FormMain does on
            // closing.
            if (onNewSolution || _Ram_Globale.Soluzione.ID_SOLUZIONE == int.MaxValue)
            {
                // An ID of int.MaxValue is handled like a new solution. -1 marks the header as
                // new, and the empty file name sends the save to the default database.
                _Ram_Globale.Soluzione.ID_SOLUZIONE = -1;
                _Ram_Globale.Soluzione.NOME_FILE = "";
            }
            else if (_Ram_Globale.Soluzione.ID_SOLUZIONE != -1)
            {
                // For ID 42 the name is "42_SOLUTION" and the file is Data\42_SOLUTION.mdb under
                // the start-up folder. An ID already at -1 takes neither branch and keeps its file
                // name.
                _Ram_Globale.Soluzione.NOME_FILE = _Ram_Globale.Soluzione.ID_SOLUZIONE.ToString() + "_SOLUTION";
                // The file is taken from the default database the first time, as ExportSolution does.
                string file = Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";
                // Export runs only when the file is missing, so later saves write into the
                // existing file.
                if (!System.IO.File.Exists(file)) new AccessUtility().Export(AnchiseGeneral.PathDataDB(), file, _Ram_Globale.Soluzione.ID_SOLUZIONE);
            }
            // Wait cursor while the save runs; it is restored after the save returns.
            Cursor = Cursors.WaitCursor;
            // The FormMain progress bar is reset and shown, passed by reference to the save, and
            // hidden with its label afterwards.
            _Main.pbbReW.Value = 0;
            _Main.pbbReW.Visible = true;
            Database.SaveProgrammazione(ref _Ram_Globale, ref _Main.pbbReW, ref _Main.lblReW, _DatiGlobali, _Ram_Globale.Soluzione.NOME_FILE ?? "");
            _Main.pbbReW.Visible = false;
            _Main.lblReW.Visible = false;
            Cursor = Cursors.Default;
            // Read after the save, so the parent gets any ID given to a new solution during it.
            _Parent.ID_SOLUZIONE = _Ram_Globale.Soluzione.ID_SOLUZIONE;
            _Parent.NOME_SOLUZIONE = _Ram_Globale.Soluzione.DESCRIZIONE;
            _Parent.NOME_FILE = _Ram_Globale.Soluzione.NOME_FILE;
            // The parent's three fields above are the result it reads once closed.
            _Parent.Close();
        }

        public void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied back, so the header keeps its values and edits in the boxes are
            // dropped.
            _Parent.Close();
        }
    }
}
