/*
 * Sets up the matrix control and paints its column headers. The constructor takes the shared RAM
 * structure, the node address in _A and the global data of the main form, builds the designer
 * controls, and then applies tooltips, colours and double buffering; Load builds the full grid and
 * marks its links. The fields hold the state the grid code shares: the Desc and AutoAlarmDelay
 * caches, the view_all and onlyFill modes, the newRow and newCol mappings, and the highlighted
 * column colSel. dgMatrix_CellPainting draws each image column header as vertical text and grows
 * the header row to fit the longest label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using static PanelAnchise.AnchiseGeneral;


namespace PanelAnchise
{
    public partial class ucMatrixEv : UserControl
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        #region parametri
        private FormMain _Main;
        private Tag_RAM_Globale _Ram_Globale;
        private int[] _A;                    // Array di appoggio per inidrizzamento da struttura
        private globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Hold the label and delay of each group index, 240 of each, filled from Gruppi and read
        /// when printing.
        /// </summary>
        private string[] Desc = new string[240];
        private UInt16[] AutoAlarmDelay = new UInt16[240];
        #endregion

        #region variabili
        public bool AggiornaStruttura = true;    // indica che master e slave devono essere allingeate
        public bool view_all = false;
        public bool onlyFill = false;            // Solo le celle selezionate

        #region colorazione righe
        /// <summary>
        /// Column whose header is painted highlighted; -1 means none.
        /// </summary>
        private int colSel = -1;
        #endregion

        #region righe e colonne selezionate
        /// <summary>
        /// Compact-layout mapping: newCol[c − 1] and newRow[r] are the groups behind grid column c
        /// and grid row r.
        /// </summary>
        public List<int> newCol = new List<int>();
        public List<int> newRow = new List<int>();
        #endregion
        #endregion

        public System.Windows.Forms.DataGridView dgMatrix;

        /// <summary>
        /// _DatiGlobali comes from Main before ImpostaLingua, which looks up the tooltip strings in
        /// it, and InitializeComponent has to run first so the tooltip and buttons exist.
        /// </summary>
        public ucMatrixEv(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)  // Costruttore
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;

            InitializeComponent();

            ImpostaLingua();
            ImpostaGrafica();
            ImpostaBuffer(dgMatrix);
        }

        /// <summary>
        /// DoubleBuffered is a non-public DataGridView property, so it is set through reflection.
        /// </summary>
        private void ImpostaBuffer(DataGridView lv)
        {
            Type dgvType = lv.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(lv, true, null);
        }

        private void ucMatrixEv_Load(object sender, EventArgs e)
        {
            // Riempie Gridview con nomi e icone
            RiempiGridMatrix(ref dgMatrix);
            ShowPrg(view_all);
        }

        private void ImpostaGrafica()                // Impostazioni colori dei controlli
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultTable(dgMatrix, true, false);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClearAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPrint);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnHideEmpty);
            Refresh();
            Invalidate();
        }

        private void ImpostaLingua()                // Impostazione di tutte le scritte su frame
        {
            ttMenuButton.SetToolTip(btnHideEmpty, StringheFunct.CercaStringa(126, _DatiGlobali.StringheGlobali, 105, true));
            ttMenuButton.SetToolTip(btnClearAll, StringheFunct.CercaStringa(126, _DatiGlobali.StringheGlobali, 106, true));
            ttMenuButton.SetToolTip(btnPrint, StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 179, true));
        }

        #region grafica della gridview
        // Allungamento header
        private void dgMatrix_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only image column headers are drawn here; the label header and body cells keep the
            // default painting.
            if (e.RowIndex == -1 && e.ColumnIndex >= 1)
            {
                if (colSel == -1 || e.ColumnIndex != colSel)
                {
                    e.PaintBackground(e.ClipBounds, true);

                    Rectangle rect = dgMatrix.GetColumnDisplayRectangle(e.ColumnIndex, true);
                    var size = TextRenderer.MeasureText(e.Value.ToString(), e.CellStyle.Font);
                    // The header row only grows, to the widest label measured so far; a label 120
                    // pixels wide lifts a 100-pixel header to 120.
                    if (dgMatrix.ColumnHeadersHeight < size.Width)
                    {
                        dgMatrix.ColumnHeadersHeight = size.Width;
                    }

                    // After moving down by the text width and rotating by −90°, the drawing x-axis
                    // points up, and the start x of rect.Y − (height − width) puts the text's
                    // start at the header's bottom. Example: height 100, width 60 and rect.Y 0
                    // give x −40, so the text starts at y 100 and rises to y 40. The two later
                    // calls undo the transform in reverse order.
                    e.Graphics.TranslateTransform(0, size.Width);
                    e.Graphics.RotateTransform(-90);

                    e.Graphics.DrawString(e.Value.ToString(), this.Font, Brushes.DimGray, new PointF(rect.Y - (dgMatrix.ColumnHeadersHeight - size.Width), rect.X));
                    e.Graphics.RotateTransform(90);
                    e.Graphics.TranslateTransform(0, -size.Width);
                    e.Handled = true;

                    // Each painted column is set to 25 pixels wide, replacing the 30 given when
                    // the grid is built.
                    dgMatrix.Columns[e.ColumnIndex].Width = 25;
                }
                else
                {
                    if (e.ColumnIndex == colSel)
                    {
                        // The style is changed before the background is painted, so the header
                        // is filled with the selection colour.
                        e.CellStyle.BackColor = Color.Crimson;
                        e.PaintBackground(e.ClipBounds, false);

                        Rectangle rect = dgMatrix.GetColumnDisplayRectangle(e.ColumnIndex, true);
                        var size = TextRenderer.MeasureText(e.Value.ToString(), e.CellStyle.Font);
                        if (dgMatrix.ColumnHeadersHeight < size.Width)
                        {
                            dgMatrix.ColumnHeadersHeight = size.Width;
                        }

                        e.Graphics.TranslateTransform(0, size.Width);
                        e.Graphics.RotateTransform(-90);
                        e.Graphics.DrawString(e.Value.ToString(), this.Font, Brushes.White, new PointF(rect.Y - (dgMatrix.ColumnHeadersHeight - size.Width), rect.X));
                        e.Graphics.RotateTransform(90);
                        e.Graphics.TranslateTransform(0, -size.Width);
                        e.Handled = true;

                        dgMatrix.Columns[e.ColumnIndex].Width = 25;
                    }
                }
            }
        }
        #endregion
    }
}
