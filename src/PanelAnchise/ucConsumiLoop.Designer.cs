using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    // Loop-current page: fields, constructor, layout and start-up that the other pieces use.
    public partial class ucConsumiLoop : UserControl
    {
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();

        // Module and loop of the page, taken from _A[3] and _A[4] when the page loads.
        public int Modulo;
        public int Loop;

        // One label per device counter of CalcolaNumero (21 entries, index = grid code - 1).
        public List<string> TypeDevice = new List<string>();
        // Counts per TypeDevice entry, filled by CalcolaNumero; empty when the panel was never read.
        public List<string> NumeroTipi = new List<string>();
        // One label per conventional sounder row (rows 0 to 5 of dgConvenzionali).
        public List<string> Convenzionali = new List<string>();
        // Detector count offered by the count combos; 0 leaves them free (0..239).
        public int NumeroRilevatori = 0;

        // Tone and flash of each addressed sounder, per sounder group (see CalcolaNumero).
        public List<int> ToniSirene15 = new List<int>();
        public List<int> FlashSirene15 = new List<int>();
        public List<int> ToniSirene16 = new List<int>();
        public List<int> FlashSirene16 = new List<int>();
        public List<int> ToniSirene17 = new List<int>();
        public List<int> FlashSirene17 = new List<int>();
        public List<int> ToniSirene18 = new List<int>();
        public List<int> FlashSirene18 = new List<int>();

        // Results of CheckConsumi: currents in mA, resistances in ohm, voltages in V.
        public double Istby;
        public double Iall;
        public double ResistenzaSezioneCavo;
        public double ResistenzaTot;
        public double vminStby;
        public double vminAll;
        // Resistivity of the copper conductor, ohm * mm2 / m (divided by the section in mm2).
        public double ResistnzaCavo = 0.0175;

        // Alarm current in mA of one sounder per tone number. The device figures are not in the
        // program's files: every tone is given the same figure of its family.
        public double[] es0020 = Tabella(33, 14.0);
        public double[] consumiTono = Tabella(108, 10.0);
        public double[] consumiTonoFlashLow = Tabella(108, 15.0);
        public double[] consumiTonoFlashHigh = Tabella(108, 25.0);
        public double[] consumiTono_Low = Tabella(108, 5.0);
        public double[] consumiTono_LowFlashLow = Tabella(108, 10.0);
        public double[] consumiTono_LowFlashHigh = Tabella(108, 20.0);

        private static double[] Tabella(int n, double mA)
        {
            double[] t = new double[n];
            for (int i = 0; i < n; i++) t[i] = mA;
            return t;
        }

        private System.ComponentModel.IContainer components = null;
        private Panel pnlTop;
        private Panel pnlResult;
        private SplitContainer splitGrid;
        private DataGridView dgLoop;
        private DataGridView dgConvenzionali;
        private ImageList imgLST_Inim_H;
        private Label lblCaricoStandBy;
        private Label lblCaricoAllarm;
        private Label lblSezione;
        private Label lblLunghezza;
        private NumericUpDown nudCaricoStandBy;
        private NumericUpDown nudCaricoAllarm;
        private ComboBox cmbSezione;
        private NumericUpDown nudLungezza;
        private Button btnVerifica;
        private Button btnPrint;
        private Label lblNoValid;
        private Label lblTit1;
        private Label lblTit1_2;
        private Label lblTit2;
        private Label lblTit3;
        private Label lblTit4;
        private Label lblRis1;
        private Label lblRis1_2;
        private Label lblRis2;
        private Label lblRis3;
        private Label lblRis4;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private PictureBox pictureBox7;

        public ucConsumiLoop()
        {
            InitializeComponent();
        }

        public ucConsumiLoop(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
        }

        private void ucConsumiLoop_Load(object sender, EventArgs e)
        {
            if (_A == null) return;
            Modulo = _A[3];
            Loop = _A[4];
            TypeDevice.Clear();
            for (int i = 0; i < 21; i++)
                TypeDevice.Add(Testo(150 + i, "Device " + (i + 1)));
            Convenzionali.Clear();
            for (int j = 0; j < 6; j++)
                Convenzionali.Add(Testo(171 + j, "Conventional sounder " + (j + 1)));
            lblCaricoStandBy.Text = Testo(110, lblCaricoStandBy.Text);
            lblCaricoAllarm.Text = Testo(111, lblCaricoAllarm.Text);
            lblSezione.Text = Testo(112, lblSezione.Text);
            lblLunghezza.Text = Testo(113, lblLunghezza.Text);
            btnVerifica.Text = Testo(114, btnVerifica.Text);
            btnPrint.Text = Testo(115, btnPrint.Text);
            lblNoValid.Text = Testo(116, lblNoValid.Text);
            lblTit1.Text = Testo(117, lblTit1.Text);
            lblTit1_2.Text = Testo(118, lblTit1_2.Text);
            lblTit2.Text = Testo(119, lblTit2.Text);
            lblTit3.Text = Testo(120, lblTit3.Text);
            lblTit4.Text = Testo(121, lblTit4.Text);
            RiempiComboSezione();

            CalcolaNumero(ref NumeroTipi, Modulo, Loop);
            SetGridLoop(ref dgLoop);
            SetGridConvenzionali(ref dgConvenzionali);
            btnVerifica.Enabled = CheckCampi();
            lblNoValid.Visible = !btnVerifica.Enabled;
            CheckConsumi();
        }

        // Text id of this page's section (255); the given text stays when the language has none.
        private string Testo(int id, string predefinito)
        {
            string s = StringheFunct.CercaStringa(255, _DatiGlobali.StringheGlobali, id, true);
            return s == "" ? predefinito : s;
        }

        // Cable sections in mm2; "<select>" is the empty choice that CheckCampi refuses.
        private void RiempiComboSezione()
        {
            DataTable t = new DataTable();
            t.Columns.Add(new DataColumn("Indice", typeof(string)));
            t.Columns.Add(new DataColumn("Descrizione", typeof(string)));
            t.Rows.Add("<select>", StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 110, true));
            foreach (double s in new double[] { 0.5, 0.75, 1, 1.5, 2, 2.5 })
                t.Rows.Add(s.ToString(), s.ToString() + " mm²");
            cmbSezione.DataSource = t;
            cmbSezione.DisplayMember = "Descrizione";
            cmbSezione.ValueMember = "Indice";
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlTop = new Panel();
            pnlResult = new Panel();
            splitGrid = new SplitContainer();
            dgLoop = new DataGridView();
            dgConvenzionali = new DataGridView();
            imgLST_Inim_H = new ImageList(components);
            lblCaricoStandBy = new Label();
            lblCaricoAllarm = new Label();
            lblSezione = new Label();
            lblLunghezza = new Label();
            nudCaricoStandBy = new NumericUpDown();
            nudCaricoAllarm = new NumericUpDown();
            cmbSezione = new ComboBox();
            nudLungezza = new NumericUpDown();
            btnVerifica = new Button();
            btnPrint = new Button();
            lblNoValid = new Label();
            lblTit1 = new Label();
            lblTit1_2 = new Label();
            lblTit2 = new Label();
            lblTit3 = new Label();
            lblTit4 = new Label();
            lblRis1 = new Label();
            lblRis1_2 = new Label();
            lblRis2 = new Label();
            lblRis3 = new Label();
            lblRis4 = new Label();
            pictureBox2 = new PictureBox();
            pictureBox3 = new PictureBox();
            pictureBox4 = new PictureBox();
            pictureBox5 = new PictureBox();
            pictureBox7 = new PictureBox();
            SuspendLayout();

            // Blank art for the 15 device images that SetImage selects.
            imgLST_Inim_H.ImageSize = new Size(24, 24);
            for (int i = 0; i < 15; i++) imgLST_Inim_H.Images.Add(new Bitmap(24, 24));

            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 70;
            Etichetta(lblCaricoStandBy, "Stand-by load (mA)", 10, 8, 150);
            Etichetta(lblCaricoAllarm, "Alarm load (mA)", 170, 8, 150);
            Etichetta(lblSezione, "Cable section", 330, 8, 150);
            Etichetta(lblLunghezza, "Cable length (m)", 490, 8, 150);
            Numero(nudCaricoStandBy, 10, 30, 1);
            Numero(nudCaricoAllarm, 170, 30, 1);
            Numero(nudLungezza, 490, 30, 0);
            nudLungezza.Maximum = 10000;
            cmbSezione.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSezione.SetBounds(330, 30, 150, 23);
            cmbSezione.SelectionChangeCommitted += cmbSezione_SelectionChangeCommitted;
            btnVerifica.Text = "Verify";
            btnVerifica.SetBounds(650, 28, 90, 27);
            btnVerifica.Click += btnVerifica_Click;
            btnPrint.Text = "Print";
            btnPrint.SetBounds(750, 28, 90, 27);
            btnPrint.Click += btnPrint_Click;
            lblNoValid.Text = "Fill in the cable section and length";
            lblNoValid.ForeColor = Color.Red;
            lblNoValid.SetBounds(850, 33, 300, 20);
            pnlTop.Controls.AddRange(new Control[] { lblCaricoStandBy, lblCaricoAllarm, lblSezione, lblLunghezza, nudCaricoStandBy, nudCaricoAllarm, cmbSezione, nudLungezza, btnVerifica, btnPrint, lblNoValid });

            pnlResult.Dock = DockStyle.Bottom;
            pnlResult.Height = 80;
            Risultato(lblTit1, lblRis1, pictureBox3, "Stand-by current (mA)", 10);
            Risultato(lblTit1_2, lblRis1_2, pictureBox5, "Alarm current (mA)", 220);
            Risultato(lblTit2, lblRis2, pictureBox7, "Loop resistance (ohm)", 430);
            Risultato(lblTit3, lblRis3, pictureBox2, "Minimum voltage stand-by (V)", 640);
            Risultato(lblTit4, lblRis4, pictureBox4, "Minimum voltage alarm (V)", 850);

            splitGrid.Dock = DockStyle.Fill;
            splitGrid.Orientation = Orientation.Horizontal;
            Griglia(dgLoop);
            Griglia(dgConvenzionali);
            dgLoop.CellEndEdit += dgLoop_CellEndEdit;
            dgLoop.CellValueChanged += dgLoop_CellValueChanged;
            dgLoop.DataError += dgLoop_DataError;
            dgConvenzionali.CellEndEdit += dgConvenzionali_CellEndEdit;
            dgConvenzionali.CellValueChanged += dgLoop_CellValueChanged;
            dgConvenzionali.DataError += dgConvenzionali_DataError;
            splitGrid.Panel1.Controls.Add(dgLoop);
            splitGrid.Panel2.Controls.Add(dgConvenzionali);

            Controls.Add(splitGrid);
            Controls.Add(pnlResult);
            Controls.Add(pnlTop);
            Name = "ucConsumiLoop";
            Size = new Size(1200, 700);
            Load += ucConsumiLoop_Load;
            ResumeLayout(false);
        }

        private static void Etichetta(Label l, string testo, int x, int y, int w)
        {
            l.Text = testo;
            l.AutoSize = false;
            l.SetBounds(x, y, w, 20);
        }

        private void Numero(NumericUpDown n, int x, int y, int decimali)
        {
            n.DecimalPlaces = decimali;
            n.Maximum = 1000;
            n.SetBounds(x, y, 150, 23);
            n.ValueChanged += nudCaricoStandBy_ValueChanged;
        }

        private void Risultato(Label titolo, Label valore, PictureBox icona, string testo, int x)
        {
            Etichetta(titolo, testo, x, 8, 200);
            Etichetta(valore, "", x + 30, 40, 170);
            icona.SetBounds(x, 36, 24, 24);
            icona.SizeMode = PictureBoxSizeMode.StretchImage;
            pnlResult.Controls.AddRange(new Control[] { titolo, valore, icona });
        }

        private static void Griglia(DataGridView dg)
        {
            dg.Dock = DockStyle.Fill;
            // Rows come only from SetGridLoop/SetGridConvenzionali: an empty new-row line would
            // hold null cells that the calculation reads.
            dg.AllowUserToAddRows = false;
            dg.AllowUserToDeleteRows = false;
            dg.RowHeadersVisible = false;
            dg.BackgroundColor = Color.White;
        }
    }
}
