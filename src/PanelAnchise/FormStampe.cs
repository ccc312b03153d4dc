// Stand-in for the Crystal Reports viewer and report classes (Rpt/SubReportTest.cs), which can't be
// had: a plain renderer that shows the data the callers pass as a table and prints it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NLog;

namespace PanelAnchise
{
    /// <summary>
    /// Named kinds of report for FormStampe.tipo. Only the device diagnostics sheet is named in
    /// the code; its number is free among the kinds used (1-4 lamp reports, 7-16, 77, 90).
    /// </summary>
    public enum TipiStampa { SchedaDiagnostica = 0 }

    /// <summary>
    /// Print window of the reports. The caller fills dsMain (first table), tipo (the kind of
    /// report), Titolo and, for some kinds, par or value_label, then calls ShowDialog. The table
    /// is shown as a grid and printed with the report header of the solution (logo and lines
    /// of Report_Int). Column names valN take the caption value_label[N]; in the matrix print
    /// (tipo 14) columns GN take the group names in par, otherwise par is printed under the
    /// title. A table with a single row (the check lists) is shown as field / value pairs.
    /// </summary>
    public partial class FormStampe : Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public DataSet dsMain = new DataSet();
        public int tipo = 0;
        public string Titolo = "";
        public List<string> par = new List<string>();
        public string[] value_label = new string[5];

        private string[] intestazioni = new string[0];
        private List<string[]> righe = new List<string[]>();
        private int rigaStampa;
        private int paginaStampa;
        /// <summary>The PDF file of the last print when no printer is installed (stubs/Printing).</summary>
        public string FileStampa = "";

        public FormStampe(AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali)
        {
            InitializeComponent();
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            if (_Ram_Globale.Icona != null) this.Icon = _Ram_Globale.Icona;
            ImpostaLingua();
            ImpostaGrafica();
        }

        private void ImpostaLingua()
        {
            btnPrint.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 129, true);
            btnClose.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 130, true);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_l_b;
            AnchiseGraphics.SetDefaultTextStyle(lblPar);
            AnchiseGraphics.SetDefaultTable(dgStampa);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnPrint);
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnClose);
        }

        /// <summary>
        /// The public fields are set after the constructor, so the report is built here.
        /// </summary>
        private void FormStampe_Load(object sender, EventArgs e)
        {
            Text = Titolo;
            lblTitle.Text = Titolo;
            lblPar.Text = (tipo != 14 && par.Count > 0) ? string.Join("   ", par) : "";
            PreparaRighe();
            dgStampa.Columns.Clear();
            for (int c = 0; c < intestazioni.Length; c++)
                dgStampa.Columns.Add("c" + c.ToString(), intestazioni[c]);
            foreach (string[] r in righe)
                dgStampa.Rows.Add(r);
        }

        private string Intestazione(string nome)
        {
            int n;
            if (nome.StartsWith("val") && int.TryParse(nome.Substring(3), out n) && n < value_label.Length && value_label[n] != null)
                return value_label[n];
            if (tipo == 14 && nome.StartsWith("G") && int.TryParse(nome.Substring(1), out n) && n < par.Count)
                return par[n];
            return nome;
        }

        private void PreparaRighe()
        {
            righe.Clear();
            if (dsMain == null || dsMain.Tables.Count == 0)
            {
                intestazioni = new string[0];
                return;
            }
            DataTable t = dsMain.Tables[0];
            if (t.Rows.Count == 1)
            {
                intestazioni = new string[] { "", "" };
                foreach (DataColumn col in t.Columns)
                    righe.Add(new string[] { Intestazione(col.ColumnName), Convert.ToString(t.Rows[0][col]) });
                return;
            }
            intestazioni = new string[t.Columns.Count];
            for (int c = 0; c < t.Columns.Count; c++)
                intestazioni[c] = Intestazione(t.Columns[c].ColumnName);
            foreach (DataRow row in t.Rows)
            {
                string[] r = new string[t.Columns.Count];
                for (int c = 0; c < t.Columns.Count; c++) r[c] = Convert.ToString(row[c]);
                righe.Add(r);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocument doc = new PrintDocument();
                doc.DocumentName = Titolo;
                doc.BeginPrint += delegate { rigaStampa = 0; paginaStampa = 0; };
                doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
                if (FilePrinter.NoPrinter)
                {
                    FileStampa = FilePrinter.Print(doc, intestazioni.Length > 8);
                    return;
                }
                doc.DefaultPageSettings.Landscape = intestazioni.Length > 8;
                PrintDialog dialog = new PrintDialog();
                dialog.Document = doc;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog() == DialogResult.OK) doc.Print();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                FormDialogMessage f = new FormDialogMessage(ex.Message, 0);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Each page has the report header (logo and the Report_Int lines), the title and the
        /// parameters, the column headings and as many rows as fit; the cells share the width.
        /// </summary>
        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = e.MarginBounds;
            float y = area.Top;
            paginaStampa++;
            using (Font fTesto = new Font("Arial", 8F))
            using (Font fGrassetto = new Font("Arial", 8F, FontStyle.Bold))
            using (Font fTitolo = new Font("Arial", 12F, FontStyle.Bold))
            {
                float xTesto = area.Left;
                Image logo = AnchiseFunction.byteArrayToImage(_Ram_Globale.Report_Int.File);
                if (logo != null)
                {
                    float h = 60F;
                    float w = logo.Width * h / Math.Max(1, logo.Height);
                    g.DrawImage(logo, area.Left, y, w, h);
                    xTesto += w + 10F;
                }
                float yTesto = y;
                foreach (string riga in new string[] { _Ram_Globale.Report_Int.Int1, _Ram_Globale.Report_Int.Int2, _Ram_Globale.Report_Int.Int3, _Ram_Globale.Report_Int.Int4, _Ram_Globale.Report_Int.Int5 })
                {
                    if (string.IsNullOrEmpty(riga)) continue;
                    g.DrawString(riga, fTesto, Brushes.Black, xTesto, yTesto);
                    yTesto += fTesto.GetHeight(g);
                }
                y = Math.Max(yTesto, logo != null ? y + 60F : y) + 8F;
                g.DrawString(Titolo, fTitolo, Brushes.Black, area.Left, y);
                g.DrawString(paginaStampa.ToString(), fTesto, Brushes.Black, area.Right - 30F, y);
                y += fTitolo.GetHeight(g) + 4F;
                if (lblPar.Text != "")
                {
                    RectangleF rPar = new RectangleF(area.Left, y, area.Width, fTesto.GetHeight(g) * 3);
                    g.DrawString(lblPar.Text, fTesto, Brushes.Black, rPar);
                    y += rPar.Height;
                }

                if (intestazioni.Length == 0) { e.HasMorePages = false; return; }
                float larg = (float)area.Width / intestazioni.Length;
                float alt = fTesto.GetHeight(g) + 4F;
                StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                sf.Trimming = StringTrimming.EllipsisCharacter;
                for (int c = 0; c < intestazioni.Length; c++)
                {
                    RectangleF cella = new RectangleF(area.Left + c * larg, y, larg, alt);
                    g.FillRectangle(Brushes.Gainsboro, cella);
                    g.DrawRectangle(Pens.Gray, cella.X, cella.Y, cella.Width, cella.Height);
                    g.DrawString(intestazioni[c], fGrassetto, Brushes.Black, cella, sf);
                }
                y += alt;
                while (rigaStampa < righe.Count && y + alt <= area.Bottom)
                {
                    string[] r = righe[rigaStampa];
                    for (int c = 0; c < intestazioni.Length; c++)
                    {
                        RectangleF cella = new RectangleF(area.Left + c * larg, y, larg, alt);
                        g.DrawRectangle(Pens.Gray, cella.X, cella.Y, cella.Width, cella.Height);
                        g.DrawString(c < r.Length ? r[c] : "", fTesto, Brushes.Black, cella, sf);
                    }
                    y += alt;
                    rigaStampa++;
                }
                e.HasMorePages = rigaStampa < righe.Count;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormStampe_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) Close();
        }
    }
}
