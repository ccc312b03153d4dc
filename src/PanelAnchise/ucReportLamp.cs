/*
 * Shows, edits, saves and prints a per-device test report for the type 13 devices of one panel
 * node, chosen by the cluster and node indexes in _A. Rows come either from the in-memory panel
 * image in _Ram_Globale (RiempiGridReport, which also runs after btnReadLogger has read every
 * enrolled loop module over an AnchiseComm link) or from a saved test in an .mdb database
 * (RiempiGridfromDB). Both builders fill the same 25-column DataSet from createTable and pass it
 * to fillGridFromTable, which builds the grid and shows the columns that belong to TipoReport. The
 * module combo and the six report radio buttons refill the grid when they change, and the calendar
 * and cell handlers edit date and text cells in place. btnSave writes the grid to the database,
 * Stampa sends the rows ticked in print mode to FormStampe, and AggiornaDataServizio copies the
 * service dates back into _Ram_Globale.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Security.Principal;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace PanelAnchise
{
    public partial class ucReportLamp : UserControl
    {
        /// <summary>
        /// Shared by all instances. Every handler here that catches an exception only logs its
        /// message to this logger.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The owner form supplies _DatiGlobali, the read progress bar and label, and the Scrivi
        /// call behind btnWriteCal.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Panel image in memory, reached as LanCluster[_A[0]].Nodo[_A[1]]. The grid builders read
        /// from it, btnReadLogger refreshes it, and AggiornaDataServizio writes into it.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// In every lookup in this class, _A[0] selects the cluster and _A[1] selects the node, and
        /// with it the node's channel, inside that cluster.
        /// </summary>
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// A new instance replaces this one on each btnReadLogger click.
        /// </summary>
        public AnchiseComm _Comm;

        /// <summary>
        /// Holds the Tag of the checked report radio button, "1" to "6". It picks the visible
        /// column set in fillGridFromTable and the Anomalie text in RiempiGridReport, and it is
        /// sent as a number when saving and printing.
        /// </summary>
        public String TipoReport = "1";

        /// <summary>
        /// Passed to each new AnchiseComm in btnReadLogger_Click. The link's channel fields are
        /// then set from the node's entry in _Ram_Globale.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();

        //Costruttore 
        public ucReportLamp(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

            // Replaces the empty instance from the field initializer with the main form's data.
            // Every string lookup in this class goes through it.
            _DatiGlobali = _Main._DatiGlobali;

            InitializeComponent();
            ImpostaGrafica();

            // The combo has to be filled first. RiempiComboDeviceFilter selects the value "255"
            // and the next line parses that selection, so the first grid lists every enrolled loop
            // with TipoReport "1".
            RiempiComboDeviceFilter(cmbModulo);
            RiempiGridReport(ref dgLampade, Convert.ToInt32(cmbModulo.SelectedValue.ToString()), TipoReport);

            // Runs after the grid fill. It only sets the radio and alert texts; the grid headers
            // get their strings inside fillGridFromTable.
            ImpostaLingua();

        }

        private void ucReportLamp_Load(object sender, EventArgs e)
        {
            
        }

        #region FUNZIONI INIT

        /// <summary>
        /// Replaces the placeholder texts set by the designer with entries 106 to 111 (the six
        /// report buttons) and 171 (the write alert) of string table 07.
        /// </summary>
        private void ImpostaLingua()
        {

            rdbRptE1.Text = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 106, true);
            rdbRptE2.Text = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 107, true);
            rdbRptE3.Text = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 108, true);
            rdbRptE4.Text = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 109, true);
            rdbRptE5.Text = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 110, true);
            rdbRptE6.Text = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 111, true);
            lblAlert.Text = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 171, true);

        }

        /// <summary>
        /// Applies the shared AnchiseGraphics look over the styles set by the designer.
        /// </summary>
        private void ImpostaGrafica()
        {

            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPanelColor(mainPanel);

            AnchiseGraphics.SetDefaultTable(dgLampade, false, false);
            // These colours are set on the row template, so they apply to the rows that
            // fillGridFromTable adds later.
            dgLampade.RowTemplate.DefaultCellStyle.SelectionBackColor = AnchiseGraphics.praesidia_bk_color_light_secondary;
            dgLampade.RowTemplate.DefaultCellStyle.SelectionForeColor = AnchiseGraphics.praesidia_font_color_dark;

            lblAlert.Font = AnchiseGraphics.praesidia_font_style_l_b;
            lblAlert.ForeColor = AnchiseGraphics.praesidia_font_color_dark;

            // Print, save and open get the primary style; read, write and confirm get the confirm
            // style; cancel gets the cancel style. openPrint and closePrint later switch btnPrint
            // between the secondary and primary styles.
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPrint);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSave);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOpen);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnConfirmPrint);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnReadLogger);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnWriteCal);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancelPrint);

            
            // Forces an immediate repaint with the new colours and fonts.
            Invalidate(); Refresh();

        }

        /// <summary>
        /// Refills the grid from _Ram_Globale for the current combo selection. Nothing happens when
        /// no module is selected.
        /// </summary>
        public void AggiornaReport()
        {
            if (cmbModulo.SelectedValue != null)
            {
                // The values accepted are the report button tags plus "7" and "255". Any other
                // TipoReport leaves the grid unchanged.
                switch (TipoReport)
                {
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "255":
                        {
                            RiempiGridReport(ref dgLampade, Convert.ToInt32(cmbModulo.SelectedValue.ToString()), TipoReport);
                            break;
                        }
                }
            }
        }

        #endregion

        #region COMBO-GRID-LISTA

        /// <summary>
        /// This event fires only when the user commits a choice, not when RiempiGridfromDB sets
        /// SelectedValue in code. It hides the alert and write button that a date edit shows, then
        /// rebuilds the grid from memory for the new selection, which drops any unsaved edits in
        /// the grid.
        /// </summary>
        private void cmbModulo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            lblAlert.Visible = false;
            btnWriteCal.Visible = false;
            RiempiGridReport(ref dgLampade, Convert.ToInt32(cmbModulo.SelectedValue.ToString()), TipoReport);

        }

        /// <summary>
        /// Toggles a row's print tick when its image cell is clicked. The boolean in the hidden
        /// "selected" cell is flipped, and the cell image becomes entry 1 (checked) or entry 0
        /// (unchecked) of imageList1. The img column is visible only in print mode, and Stampa
        /// later keeps only the rows whose "selected" value is true.
        /// </summary>
        private void dgPoint_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {

                DataGridView tb1 = (DataGridView)sender;

                // A click on the header row has RowIndex -1. Indexing Rows with it throws, and the
                // catch below only logs the exception.
                if (e.ColumnIndex == tb1.Columns["img"].Index)
                {
                    bool selected = (bool)tb1.Rows[e.RowIndex].Cells["selected"].Value;
                    selected = !selected;
                    if (selected)
                        tb1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                    else
                        tb1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];
                    tb1.Rows[e.RowIndex].Cells["selected"].Value = selected;
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        #endregion

        #region CALENDARIO

        /// <summary>
        /// Finishes the date edit that dgPoint_CellDoubleClick started. The Tag written there has
        /// the form row-column-name, for example "3-16-DataNext", so temp[0] is the row index and
        /// temp[2] is the column name.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {

            mocLampade.Visible = false;

            // Only the start of the selection is used. It is written as a short date in the
            // current culture, with no time part.
            string sdat = mocLampade.SelectionRange.Start.ToShortDateString();
            string[] temp = mocLampade.Tag.ToString().Split(new char[] { '-' });

            // Message 128 asks whether the date goes to every row. Yes writes sdat into that
            // column of all rows; No writes it only into the double-clicked row.
            if (MessageBox.Show(StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 128, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (DataGridViewRow r in dgLampade.Rows)
                {
                    r.Cells[temp[2]].Value = sdat;
                }
            }
            else
            {
                dgLampade.Rows[Convert.ToInt32(temp[0])].Cells[temp[2]].Value = sdat;
            }

            // Every date edit shows the alert and btnWriteCal. A module change, a report change, a
            // read or an open hides them again.
            lblAlert.Visible = true;
            btnWriteCal.Visible = true;

        }

        /// <summary>
        /// Opens the calendar under a cell in one of the three editable date columns: DataNext,
        /// DataNow and DataServizio. Other columns do nothing. The three branches differ only in
        /// the column name they store in Tag.
        /// </summary>
        private void dgPoint_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Double-clicks on the header row give RowIndex -1 and are ignored.
                if (e.RowIndex < 0) return;
                if (e.ColumnIndex == dgLampade.Columns["DataNext"].Index)
                {

                    DataGridViewCell cell = (sender as DataGridView).CurrentCell;
                    // The rectangle is in grid coordinates. The calendar's left edge is placed 200
                    // pixels left of the cell's right edge, and its top on the cell's bottom edge.
                    // For example, a cell whose bottom-right corner is at (500, 120) puts the
                    // calendar at (300, 120).
                    Rectangle tableCellRect = cell.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    Point bottom = new Point(tableCellRect.X + tableCellRect.Width, tableCellRect.Y + tableCellRect.Height);
                    mocLampade.Visible = true;
                    mocLampade.Left = bottom.X - 200;
                    mocLampade.Top = bottom.Y;
                    // For row 3 in column 16 this gives "3-16-DataNext", which
                    // monthCalendar1_DateSelected splits on '-'.
                    mocLampade.Tag = e.RowIndex.ToString() + "-" + e.ColumnIndex.ToString() + "-DataNext";

                }
                else if (e.ColumnIndex == dgLampade.Columns["DataNow"].Index)
                {

                    DataGridViewCell cell = (sender as DataGridView).CurrentCell;
                    Rectangle tableCellRect = cell.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    Point bottom = new Point(tableCellRect.X + tableCellRect.Width, tableCellRect.Y + tableCellRect.Height);
                    mocLampade.Visible = true;
                    mocLampade.Left = bottom.X - 200;
                    mocLampade.Top = bottom.Y;
                    mocLampade.Tag = e.RowIndex.ToString() + "-" + e.ColumnIndex.ToString() + "-DataNow";

                }
                else if (e.ColumnIndex == dgLampade.Columns["DataServizio"].Index)
                {

                    DataGridViewCell cell = (sender as DataGridView).CurrentCell;
                    Rectangle tableCellRect = cell.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    Point bottom = new Point(tableCellRect.X + tableCellRect.Width, tableCellRect.Y + tableCellRect.Height);
                    mocLampade.Visible = true;
                    mocLampade.Left = bottom.X - 200;
                    mocLampade.Top = bottom.Y;
                    mocLampade.Tag = e.RowIndex.ToString() + "-" + e.ColumnIndex.ToString() + "-DataServizio";

                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }

        }
        #endregion

        #region RADIOBTN REPORT

        /// <summary>
        /// Shared by all six report radio buttons; the button's Tag, "1" to "6", becomes
        /// TipoReport. The handler runs for every radio button whose state changes, including the
        /// one being unchecked. Each run rebuilds the grid from memory, so unsaved edits are
        /// dropped.
        /// </summary>
        private void rdbRptT3_CheckedChanged(object sender, EventArgs e)
        {
            MetroFramework.Controls.MetroRadioButton rd = (MetroFramework.Controls.MetroRadioButton)sender;
            TipoReport = rd.Tag.ToString();
            lblAlert.Visible = false;
            btnWriteCal.Visible = false;

            RiempiGridReport(ref dgLampade, Convert.ToInt32(cmbModulo.SelectedValue.ToString()), TipoReport);

        }

        /// <summary>
        /// Builds the grid columns and rows from a DataSet laid out by createTable. Cells are
        /// copied by position, so the order here must match createTable: 0 to 21 are the report
        /// fields, 22 is loop_prg, 23 is loop_module, 24 is selected and 25 is the img tick column.
        /// </summary>
        private void fillGridFromTable(ref DataSet dt, ref DataGridView dg)
        {

            // The columns are rebuilt on every fill, so the header strings and column order always
            // follow the layout below.
            dg.Columns.Clear();

            dg.Columns.Add("Address", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 129, true));
            dg.Columns.Add("Loop", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 130, true));
            dg.Columns.Add("Loop/Address", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 131, true));
            dg.Columns.Add("SerialNumber", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 132, true));
            dg.Columns.Add("Label", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 133, true));
            dg.Columns.Add("Funzione", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 140, true));
            dg.Columns.Add("Tipo", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 137, true));
            dg.Columns.Add("Diagnosi", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 141, true));
            dg.Columns.Add("Zona", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 134, true));
            dg.Columns.Add("DataServizio", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 142, true));
            dg.Columns.Add("DataLastFunTest", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 143, true));
            dg.Columns.Add("DataLastAutTest", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 144, true));
            dg.Columns.Add("LastAuto", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 145, true));
            dg.Columns.Add("Sorveglianza", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 146, true));
            dg.Columns.Add("Anomalie", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 147, true));
            dg.Columns.Add("Azioni", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 148, true));
            dg.Columns.Add("DataNext", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 149, true));
            dg.Columns.Add("RepairPart", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 150, true));
            dg.Columns.Add("Firma", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 151, true));
            dg.Columns.Add("DataNow", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 152, true));
            dg.Columns.Add("ContaAllarmi", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 153, true));
            dg.Columns.Add("Contaminazione", StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 154, true));

            dg.Columns.Add("loop_prg", "loop_prg");
            dg.Columns.Add("loop_module", "loop_module");

            dg.Columns.Add("selected", "selected");

            // The column's Image is shown in any cell that has no value, so unticked rows show the
            // unchecked picture without a value being set.
            DataGridViewImageColumn dgvImageColumn = new DataGridViewImageColumn();
            dgvImageColumn.HeaderText = "";
            dgvImageColumn.Width = 30;
            dgvImageColumn.Image = imageList1.Images[0];
            dgvImageColumn.Name = "img";

            dg.Columns.Add(dgvImageColumn);
            // The column stays hidden until openPrint. It is read-only, so a click on it only
            // toggles the tick through dgPoint_CellClick.
            dg.Columns["img"].Width = 30;
            dg.Columns["img"].ReadOnly = true;
            dg.Columns["img"].Visible = false;

            // Fields 0 to 23 are copied as text. Fields that the builders leave unset hold DBNull
            // in the table, and DBNull turns into an empty string here.
            for (int i = 0; i < dt.Tables[0].Rows.Count; i++)
            {

                dg.Rows.Add();

                dg.Rows[i].Cells[0].Value = dt.Tables[0].Rows[i][0].ToString();
                dg.Rows[i].Cells[1].Value = dt.Tables[0].Rows[i][1].ToString();
                dg.Rows[i].Cells[2].Value = dt.Tables[0].Rows[i][2].ToString();
                dg.Rows[i].Cells[3].Value = dt.Tables[0].Rows[i][3].ToString();
                dg.Rows[i].Cells[4].Value = dt.Tables[0].Rows[i][4].ToString();
                dg.Rows[i].Cells[5].Value = dt.Tables[0].Rows[i][5].ToString();
                dg.Rows[i].Cells[6].Value = dt.Tables[0].Rows[i][6].ToString();
                dg.Rows[i].Cells[7].Value = dt.Tables[0].Rows[i][7].ToString();
                dg.Rows[i].Cells[8].Value = dt.Tables[0].Rows[i][8].ToString();
                dg.Rows[i].Cells[9].Value = dt.Tables[0].Rows[i][9].ToString();
                dg.Rows[i].Cells[10].Value = dt.Tables[0].Rows[i][10].ToString();
                dg.Rows[i].Cells[11].Value = dt.Tables[0].Rows[i][11].ToString();
                dg.Rows[i].Cells[12].Value = dt.Tables[0].Rows[i][12].ToString();
                dg.Rows[i].Cells[13].Value = dt.Tables[0].Rows[i][13].ToString();
                dg.Rows[i].Cells[14].Value = dt.Tables[0].Rows[i][14].ToString();
                dg.Rows[i].Cells[15].Value = dt.Tables[0].Rows[i][15].ToString();
                dg.Rows[i].Cells[16].Value = dt.Tables[0].Rows[i][16].ToString();
                dg.Rows[i].Cells[17].Value = dt.Tables[0].Rows[i][17].ToString();
                dg.Rows[i].Cells[18].Value = dt.Tables[0].Rows[i][18].ToString();
                dg.Rows[i].Cells[19].Value = dt.Tables[0].Rows[i][19].ToString();
                dg.Rows[i].Cells[20].Value = dt.Tables[0].Rows[i][20].ToString();
                dg.Rows[i].Cells[21].Value = dt.Tables[0].Rows[i][21].ToString();
                dg.Rows[i].Cells[22].Value = dt.Tables[0].Rows[i][22].ToString();
                dg.Rows[i].Cells[23].Value = dt.Tables[0].Rows[i][23].ToString();

                // The selected field keeps its boolean value, because dgPoint_CellClick and Stampa
                // cast it to bool. A row whose value is true also gets the checked picture.
                dg.Rows[i].Cells[24].Value = dt.Tables[0].Rows[i][24];

                if ((bool)dt.Tables[0].Rows[i][24])
                {
                    DataGridViewImageCell cell = (DataGridViewImageCell)dg.Rows[i].Cells[25];
                    cell.Value = imageList1.Images[1];
                }

            }


            // Loop/Address and SerialNumber cannot be used for sorting.
            dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dg.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

            // Each report type shows its own set of columns. A column a case does not name keeps
            // the visibility it was created with, which is visible. For example, type 1 leaves
            // Loop/Address, SerialNumber, Funzione, Tipo, Diagnosi, Zona and DataServizio visible
            // and adds LastAuto. A TipoReport with no case leaves every column visible except
            // those changed after the switch.
            switch (TipoReport)
            {
                case "1":
                    dg.Columns[0].Visible = false;
                    dg.Columns[1].Visible = false;
                    dg.Columns[4].Visible = false;
                    dg.Columns[10].Visible = false;
                    dg.Columns[11].Visible = false;
                    dg.Columns[12].Visible = true;
                    dg.Columns[13].Visible = false;
                    dg.Columns[14].Visible = false;
                    dg.Columns[15].Visible = false;
                    dg.Columns[16].Visible = false;
                    dg.Columns[17].Visible = false;
                    dg.Columns[18].Visible = false;
                    dg.Columns[19].Visible = false;
                    dg.Columns[20].Visible = false;
                    dg.Columns[21].Visible = false;
                    dg.Columns[22].Visible = false;
                    dg.Columns[23].Visible = false;
                    dg.Columns[24].Visible = false;
                    break;
                // Type 2 shows Loop/Address, DataLastFunTest, Sorveglianza, Anomalie, Azioni,
                // DataNext and Firma.
                case "2":
                    dg.Columns[0].Visible = false;
                    dg.Columns[1].Visible = false;
                    dg.Columns[3].Visible = false;
                    dg.Columns[4].Visible = false;
                    dg.Columns[5].Visible = false;
                    dg.Columns[6].Visible = false;
                    dg.Columns[7].Visible = false;
                    dg.Columns[8].Visible = false;
                    dg.Columns[9].Visible = false;
                    dg.Columns[10].Visible = true;
                    dg.Columns[11].Visible = false;
                    dg.Columns[12].Visible = false;
                    dg.Columns[13].Visible = true;
                    dg.Columns[14].Visible = true;
                    dg.Columns[15].Visible = true;
                    dg.Columns[16].Visible = true;
                    dg.Columns[17].Visible = false;
                    dg.Columns[18].Visible = true;
                    dg.Columns[19].Visible = false;
                    dg.Columns[20].Visible = false;
                    dg.Columns[21].Visible = false;
                    dg.Columns[22].Visible = false;
                    dg.Columns[23].Visible = false;
                    dg.Columns[24].Visible = false;
                    break;
                // Type 3 shows Loop/Address, DataLastAutTest, LastAuto, Sorveglianza, Anomalie,
                // Azioni, DataNext and Firma.
                case "3":
                    dg.Columns[0].Visible = false;
                    dg.Columns[1].Visible = false;
                    dg.Columns[3].Visible = false;
                    dg.Columns[4].Visible = false;
                    dg.Columns[5].Visible = false;
                    dg.Columns[6].Visible = false;
                    dg.Columns[7].Visible = false;
                    dg.Columns[8].Visible = false;
                    dg.Columns[9].Visible = false;
                    dg.Columns[10].Visible = false;
                    dg.Columns[11].Visible = true;
                    dg.Columns[12].Visible = true;
                    dg.Columns[13].Visible = true;
                    dg.Columns[14].Visible = true;
                    dg.Columns[15].Visible = true;
                    dg.Columns[16].Visible = true;
                    dg.Columns[17].Visible = false;
                    dg.Columns[18].Visible = true;
                    dg.Columns[19].Visible = false;
                    dg.Columns[20].Visible = false;
                    dg.Columns[21].Visible = false;
                    dg.Columns[22].Visible = false;
                    dg.Columns[23].Visible = false;
                    dg.Columns[24].Visible = false;
                    break;
                // Types 4, 5 and 6 share one layout: Loop/Address plus the columns from LastAuto
                // through DataNow.
                case "4":
                case "5":
                case "6":
                    dg.Columns[0].Visible = false;
                    dg.Columns[1].Visible = false;
                    dg.Columns[3].Visible = false;
                    dg.Columns[4].Visible = false;
                    dg.Columns[5].Visible = false;
                    dg.Columns[6].Visible = false;
                    dg.Columns[7].Visible = false;
                    dg.Columns[8].Visible = false;
                    dg.Columns[9].Visible = false;
                    dg.Columns[10].Visible = false;
                    dg.Columns[11].Visible = false;
                    dg.Columns[12].Visible = true;
                    dg.Columns[13].Visible = true;
                    dg.Columns[14].Visible = true;
                    dg.Columns[15].Visible = true;
                    dg.Columns[16].Visible = true;
                    dg.Columns[17].Visible = true;
                    dg.Columns[18].Visible = true;
                    dg.Columns[19].Visible = true;
                    dg.Columns[20].Visible = false;
                    dg.Columns[21].Visible = false;
                    dg.Columns[22].Visible = false;
                    dg.Columns[23].Visible = false;
                    dg.Columns[24].Visible = false;
                    break;
                // Type 7 shows Address, Loop, SerialNumber, Label, Tipo, Zona and DataServizio.
                case "7":
                    dg.Columns[0].Visible = true;
                    dg.Columns[1].Visible = true;
                    dg.Columns[2].Visible = false;
                    dg.Columns[3].Visible = true;
                    dg.Columns[4].Visible = true;
                    dg.Columns[5].Visible = false;
                    dg.Columns[6].Visible = true;
                    dg.Columns[7].Visible = false;
                    dg.Columns[8].Visible = true;
                    dg.Columns[9].Visible = true;
                    dg.Columns[10].Visible = false;
                    dg.Columns[11].Visible = false;
                    dg.Columns[12].Visible = false;
                    dg.Columns[13].Visible = false;
                    dg.Columns[14].Visible = false;
                    dg.Columns[15].Visible = false;
                    dg.Columns[16].Visible = false;
                    dg.Columns[17].Visible = false;
                    dg.Columns[18].Visible = false;
                    dg.Columns[19].Visible = false;
                    dg.Columns[20].Visible = false;
                    dg.Columns[21].Visible = false;
                    dg.Columns[22].Visible = false;
                    dg.Columns[23].Visible = false;
                    dg.Columns[24].Visible = false;
                    break;
            }


            // Hidden for every report type. Its state is shown through the img column instead.
            dg.Columns["selected"].Visible = false;

            // AggiornaDataServizio reads column 0 back as the device address. Column 0 and Loop
            // cannot be edited.
            dg.Columns[0].ReadOnly = true;
            dg.Columns[1].ReadOnly = true;

            dg.AllowUserToDeleteRows = false;
            dg.AllowUserToResizeRows = false;

            // No row is left highlighted after the refill.
            dg.ClearSelection();

        }

        #endregion

        #region BUTTONS CLICK
        /// <summary>
        /// Reads fresh data from the panel into _Ram_Globale, then rebuilds the grid from it. It
        /// builds a link for the node in _A, sends read command 27 once for each enrolled loop
        /// module in the combo's range, and updates the main form's progress bar and label during
        /// the reads.
        /// </summary>
        private void btnReadLogger_Click(object sender, EventArgs e)
        {
            lblAlert.Visible = false;
            btnWriteCal.Visible = false;

            bool res = false;
            Cursor = Cursors.WaitCursor;

            _Comm = new AnchiseComm(_Canale);

            //CAMBIO CANALE
            if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
            {

                // When the node's channel is flagged hornetGateway, the address, port, type,
                // serial settings and firmware come from the cluster's channel at indexCanaleNodo
                // instead of _A[1]. The gateway flag itself always comes from _A[1].
                _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
            }
            else
            {

                _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
            }


            // Set to 3 before the channel below is built from these settings.
            _Comm._myCanale.MaxTent = 3;
            _Comm._myCanale.MaxTent = 3;
            _Comm._myCanale.MaxTent = 3;

            // The channel is created only after _myCanale is fully set, because AnchiseChannel
            // takes its type and settings at construction.
            _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
            // Session values are copied from the panel image. With TipoComm 4 they also feed
            // DirectOpen below.
            _Comm.channel.Token = _Ram_Globale.Token;
            _Comm.channel.ClientID = _Ram_Globale.ClientID;
            _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
            _Comm.channel.Tunneling = _Ram_Globale.Tunneling;
            _Comm._DatiGlobali = _DatiGlobali;

            // A negative result from open() skips all of the steps below, and no read is
            // attempted.
            if (_Comm.open() >= 0)
            {
                // With TipoComm 4 the link also needs a direct cloud session on the open channel's
                // Handle. If that fails the channel is closed, the cursor restored, and the method
                // returns early.
                if (_Comm._myCanale.TipoComm == 4)
                {
                    MyCloud clo = new MyCloud();
                    if (clo.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle) != 0)
                    {
                        _Comm.close();
                        Cursor = Cursors.Default;
                        return;
                    }
                }

                // The main form's progress bar and label are reset and shown. _Comm.Read receives
                // both by ref and updates them during each module read.
                _Main.pbbReW.Value = 0;
                _Main.pbbReW.Visible = true;
                _Main.pbbReW.Refresh();
                _Main.lblReW.Visible = true;
                _Main.lblReW.Refresh();

                if (cmbModulo.SelectedValue != null)
                {
                    if (cmbModulo.SelectedValue.ToString() != "-1")
                    {

                        // The combo value encodes module*2 + loop, so [a, b) is a range of
                        // modules. Value 5 gives a = 2 and b = 3, which reads module 2 only, and
                        // 255 reads modules 0 to 7. The read is addressed by module, so both loops
                        // of the chosen module are refreshed.
                        byte indexCommonLine = Convert.ToByte(cmbModulo.SelectedValue.ToString());
                        byte a = 0;
                        byte b = 0;

                        if (indexCommonLine != 255)
                        {
                            a = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                            b = Convert.ToByte(a + 1);
                        }
                        else
                        {
                            a = 0;
                            b = Convert.ToByte(8);
                        }

                        // Command 27 is sent only for enrolled modules, and the others are
                        // skipped. The loop stops at the first read that returns false, so later
                        // modules are left with their old data in memory.
                        for (byte i = a; i < b; i++)
                        {
                            // i, the module index, goes to Read together with the cluster and node
                            // taken from _A.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                res = _Comm.Read(27, ref _Ram_Globale, ref _Main.pbbReW, i, 0, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                            else
                                continue;

                            if (!res)
                            {
                                break;
                            }

                        }


                        // After the reads, the progress display is hidden and the cursor restored
                        // before the grid is rebuilt from the refreshed memory.
                        _Main.pbbReW.Visible = false;
                        _Main.pbbReW.Refresh();
                        _Main.lblReW.Visible = false;
                        _Main.lblReW.Refresh();
                        Cursor = Cursors.Default;

                        RiempiGridReport(ref dgLampade, Convert.ToInt32(cmbModulo.SelectedValue.ToString()), TipoReport);

                    }
                }
                // Reached whenever open() succeeded and the TipoComm 4 cloud step did not return
                // early, including when no module was selected.
                _Comm.close();

            }
        }

        /// <summary>
        /// Toggles print mode, using the visibility of btnConfirmPrint as the mode flag. The
        /// designer also wires btnCancelPrint to this handler, so cancel leaves print mode through
        /// closePrint without printing.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (btnConfirmPrint.Visible)
            {
                closePrint();
            }
            else
            {
                openPrint();
            }
        }

        /// <summary>
        /// Returns to normal mode. The read button and the radio row reappear, and the confirm and
        /// cancel buttons and the tick column are hidden. The ticks stay in the selected cells.
        /// </summary>
        private void closePrint()
        {
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPrint);
            btnReadLogger.Visible = true;
            flpEdit.Visible = true;
            btnCancelPrint.Visible = false;
            btnConfirmPrint.Visible = false;
            dgLampade.Columns["img"].Visible = false;
        }

        /// <summary>
        /// Enters print mode. It hides the read button and the report radio row, so the report type
        /// cannot be changed from there, and shows the tick column and the confirm and cancel
        /// buttons.
        /// </summary>
        private void openPrint()
        {
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnPrint);
            btnReadLogger.Visible = false;
            flpEdit.Visible = false;
            btnConfirmPrint.Visible = true;
            btnCancelPrint.Visible = true;
            dgLampade.Columns["img"].Visible = true;
        }

        /// <summary>
        /// Prints the ticked rows, then returns to normal mode whether or not Stampa opened its
        /// dialog.
        /// </summary>
        private void btnConfirmPrint_Click(object sender, EventArgs e)
        {
            Stampa();
            closePrint();
        }

        /// <summary>
        /// Hands the write to the main form with argument 0 and hides the alert. btnWriteCal stays
        /// visible until the next module change, report change, read or open.
        /// </summary>
        private void btnWriteCal_Click(object sender, EventArgs e)
        {
            _Main.Scrivi(0);
            lblAlert.Visible = false;
        }

        /// <summary>
        /// Lets the user pick a saved test in FormSolution and loads it into the grid. Seconds and
        /// TIPOTEST identify the chosen test; if either one is 0 or less, nothing is loaded.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            FormSolution _frmsln = new FormSolution(ref _Main, ref _Ram_Globale, _A, _DatiGlobali, "_openDiag");
            _frmsln.ShowDialog();
            
            if(_frmsln.Seconds>0 && _frmsln.TIPOTEST>0)
            {

                DataSet dsdettagli= new DataSet();
                OleDbConnection con = new OleDbConnection();
                String xpath = AnchiseGeneral.PathDataDB();

                // If the solution has a file name, the database is Data\<name>.mdb under the
                // program folder; otherwise the default data path is used. btnSave_Click picks its
                // file the same way.
                if (_Ram_Globale.Soluzione.NOME_FILE != "")
                    xpath = System.Windows.Forms.Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";

                if (Database.ApriChiudiConnessione(ref con, "", "", xpath, true))
                {

                    dsdettagli = Database.LoadDevice_TEST(ref _Ram_Globale, _Ram_Globale.Soluzione.ID_SOLUZIONE, _A[0], _A[1], 0, 0, _frmsln.Seconds, _frmsln.TIPOTEST, con);

                    // A null DataSet leaves the grid unchanged.
                    if (dsdettagli != null)
                    {

                        lblAlert.Visible = false;
                        btnWriteCal.Visible = false;
                        // Index 0 is passed in, but RiempiGridfromDB replaces it with the module
                        // and loop found in the rows.
                        RiempiGridfromDB(ref dgLampade, 0, dsdettagli, _frmsln.TIPOTEST);

                    }
                }

                // Called whether or not ApriChiudiConnessione opened the connection.
                con.Close();
            }
}

        /// <summary>
        /// Saves the grid as a test for one loop of the open solution. Without a solution
        /// (ID_SOLUZIONE -1) it only shows a warning. With the combo on 255 it also only warns,
        /// because a and b have to name a single module and loop.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            if (_Ram_Globale.Soluzione.ID_SOLUZIONE == -1)
            {
                FormDialogMessage f1 = new FormDialogMessage(StringheFunct.CercaStringa(eTABELLE.TABELLA05, _DatiGlobali.StringheGlobali, AnchiseGeneral.StringAdd1 + (int)SoluzioneMessaggi.Salvataggio, true), (int)eMessageIcon.Warning);
                f1.ShowDialog();
            }
            else if (dgLampade.RowCount > 0 && cmbModulo.SelectedValue != null)
            {
                int indexCommonLine = Convert.ToInt32(cmbModulo.SelectedValue.ToString());
                // Combo value 5 gives a = 2 (module) and b = 1 (loop). Both are passed to
                // SaveDEVICE_TEST together with the cluster and node from _A.
                byte a = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                byte b = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);

                if (indexCommonLine == 255)
                {
                    FormDialogMessage f2 = new FormDialogMessage(StringheFunct.CercaStringa(eTABELLE.TABELLA03, _DatiGlobali.StringheGlobali, AnchiseGeneral.StringAdd1 + (int)FunzioniMessaggi.ModuleSelect, true), (int)eMessageIcon.Warning);
                    f2.ShowDialog();
                }
                else
                {

                    DataSet ds1 = new DataSet();

                    // Every grid column, hidden ones included, becomes a string column with the
                    // same name, so the table also carries loop_prg, loop_module, selected and
                    // img.
                    DataTable myTable = new DataTable("DataFromDGV");
                    ds1.Tables.Add(myTable);

                    foreach (System.Windows.Forms.DataGridViewColumn c in dgLampade.Columns)
                        myTable.Columns.Add(c.Name, Type.GetType("System.String"));

                    foreach (System.Windows.Forms.DataGridViewRow r in dgLampade.Rows)
                    {
                        // Cells are placed by column index, so the row values line up with the
                        // columns added above.
                        object[] row = new object[r.Cells.Count];
                        foreach (System.Windows.Forms.DataGridViewCell c in r.Cells)
                        {
                            row[c.ColumnIndex] = c.Value;
                        }
                        myTable.Rows.Add(row);
                    }

                    OleDbConnection con = new OleDbConnection();
                    String xpath = AnchiseGeneral.PathDataDB();

                    if (_Ram_Globale.Soluzione.NOME_FILE != "")
                        xpath = System.Windows.Forms.Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";


                    if (Database.ApriChiudiConnessione(ref con, "", "", xpath, true))
                    {
                        // TipoReport is saved as a number along with the rows. The confirmation
                        // appears only when SaveDEVICE_TEST returns true; a false result shows
                        // nothing.
                        if (Database.SaveDEVICE_TEST(ref _Ram_Globale, _A[0], _A[1], a, b, con, ds1, Convert.ToInt32(TipoReport)))
                        {
                            FormDialogMessage f3 = new FormDialogMessage(StringheFunct.CercaStringa(eTABELLE.TABELLA06, _DatiGlobali.StringheGlobali, AnchiseGeneral.StringAdd1 + (int)ParametriMessagi.Save, true), (int)eMessageIcon.Information);
                            f3.ShowDialog();
                        }
                    }
                    con.Close();
                }
            }
        }


        #endregion


        #region _Combobox
        /// <summary>
        /// Fills the module combo with one entry per loop of each enrolled loop module, plus one
        /// entry for all modules. The value is module*2 + loop, so module 2 gives 4 and 5. The text
        /// is string 127, then the module number counted from 1, then the loop label. The entry
        /// with value 255 uses string 119 and is selected at the end.
        /// </summary>
        public void RiempiComboDeviceFilter(ComboBox cb)
        {

            DataSet dsSource = new DataSet();
            dsSource.Tables.Add();

            // Both columns are strings, so SelectedValue comes back as text and callers parse it
            // with Convert.ToInt32 or Convert.ToByte.
            DataColumn cloIndice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn cloDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            dsSource.Tables[0].Columns.Add(cloIndice);
            dsSource.Tables[0].Columns.Add(cloDescrizione);

            object[] riga = new object[2];
            
            // Only module indexes 0 to 7 are checked. A module whose Enrolled flag is not 1 adds
            // no entries.
            for (int i = 0; i < 8; i++)
            {

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int k = 0; k < 2; k++)
                    {

                        riga = new object[2];

                        riga[0] = i * 2 + k;
                        riga[1] = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 127, true) + " " + (i + 1) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[k].Label;
                        dsSource.Tables[0].Rows.Add(riga);

                    }

                }

            }

            riga = new object[2];

            riga[0] = 255;
            riga[1] = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 119, true);
            dsSource.Tables[0].Rows.Add(riga);

            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.DataSource = dsSource.Tables[0];
            // Selected as the string "255" so that it matches the string value column.
            cb.SelectedValue = "255";

        }
        #endregion


        #region "_GridDevices"

        /// <summary>
        /// Lists every enrolled device of type 13 on the selected loop, or on all loops for 255,
        /// from the data held in _Ram_Globale, then passes the table to fillGridFromTable. Fields
        /// that the panel image does not hold start empty or at "0": Firma, RepairPart, the
        /// counters, and Anomalie outside type 2. Today's date goes into DataNext and DataNow.
        /// </summary>
        public void RiempiGridReport(ref DataGridView dg, int indexCommonLine, String TipoReport)
        {
            try
            {

                byte a = 0;
                byte b = 0;
                byte m = Convert.ToByte(8);
                byte n = Convert.ToByte(2);



                // A single value of 5 gives module a = 2 and loop b = 1, and only that pair is
                // scanned. Value 255 keeps the defaults and scans modules 0 to 7 with loops 0 and
                // 1.
                if (indexCommonLine != 255)
                {
                    a = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                    b = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);
                    m = Convert.ToByte(a + 1);
                    n = Convert.ToByte(b + 1);
                }


                DataSet dt = createTable();

                for (int i = a; i < m; i++)
                {
                    for (int j = b; j < n; j++)

                        for (int k = 0; k < 241; k++)
                        {
                            // Device addresses 0 to 240 are scanned. A device is listed only when
                            // bit 4 of its Enrolled flags is set and its type is 13.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Type == 13)
                                {



                                    object[] riga = new object[25];

                                    // The address is padded to three digits, so 7 becomes "007".
                                    // AggiornaDataServizio parses it back into a byte.
                                    riga[0] = (k).ToString("000");
                                    riga[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Label;
                                    // Loops are numbered from 1 across modules: module 2, loop 1,
                                    // device 7 gives "6/007".
                                    riga[2] = ((i) * 2 + (j + 1)) + "/" + (k).ToString("000");
                                    // The serial number is shown converted from base 10 to base 16
                                    // text by ConvertAny2Any.
                                    riga[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[k].SerialNumber.ToString(), 10, 16);
                                    riga[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Label;
                                    riga[5] = "";
                                    riga[6] = "0";

                                    // Diagnosi always gets string 155 here. RiempiGridfromDB takes
                                    // it from the saved MODODIAGNOSI field instead.
                                    riga[7] = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 155, true);
                                    // The zone label is looked up only for zone numbers up to
                                    // 1000. Above that, Zona stays empty.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Zona <= 1000)
                                        riga[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Zona].Label;

                                    // A deploy time of 0 leaves DataServizio empty, and
                                    // AggiornaDataServizio skips rows whose DataServizio is empty.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[j].Lamp[k].DeployDateTime != 0)
                                    {
                                        riga[9] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[j].Lamp[k].DeployDateTime).ToShortDateString();
                                        riga[9] += " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[j].Lamp[k].DeployDateTime).ToString("t");
                                    }

                                    // Dates are shown as a short date plus a short time (the "t"
                                    // format) in the current culture.
                                    riga[10] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[j].Lamp[k].FunctionalDateTime).ToShortDateString();
                                    riga[10] += " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[j].Lamp[k].FunctionalDateTime).ToString("t");

                                    riga[11] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[j].Lamp[k].AutonomyDateTime).ToShortDateString();
                                    riga[11] += " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[j].Lamp[k].AutonomyDateTime).ToString("t");

                                    // If the autonomy test is as recent as the functional test or
                                    // later, DataLastFunTest shows the autonomy date, so that
                                    // column holds the later of the two.
                                    if (DateTime.Compare(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[j].Lamp[k].AutonomyDateTime), AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[j].Lamp[k].FunctionalDateTime)) >= 0)
                                    {
                                        riga[10] = riga[11];
                                    }


                                    // LastAuto is the stored Autonomy value doubled, so 45 becomes
                                    // "90".
                                    riga[12] = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[j].Lamp[k].Autonomy * 2).ToString(); 
                                    

                                    // Only report type 2 fills Anomalie from the lamp status.
                                    // Statuses 1, 5, 9, 11 and 13 give string 174; statuses 0, 2
                                    // to 4, 6 to 8, 10 and 12 give string 175; any other status
                                    // leaves the field empty.
                                    if (TipoReport == "2")
                                    {
                                        switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[j].Lamp[k].Status)
                                        {
                                            case 1:
                                            case 5:
                                            case 9:
                                            case 11:
                                            case 13:
                                                riga[14] = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 174, true);
                                                break;
                                            case 0:
                                            case 2:
                                            case 3:
                                            case 4:
                                            case 6:
                                            case 7:
                                            case 8:
                                            case 10:
                                            case 12:
                                                riga[14] = StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 175, true);
                                                break;
                                        }
                                    }
                                    else
                                        riga[14] = "";



                                    // DataNext and DataNow default to today's date as a short
                                    // date.
                                    riga[16] = DateTime.Now.ToShortDateString();
                                    riga[19] = DateTime.Now.ToShortDateString();
                                    riga[20] = "0";
                                    riga[21] = "0";

                                    // AggiornaDataServizio uses these hidden loop and module
                                    // indexes to find each row's lamp in memory.
                                    riga[22] = j;
                                    riga[23] = i;

                                    // Every row starts ticked for printing.
                                    riga[24] = true;
                                    dt.Tables[0].Rows.Add(riga);
                                }
                            }

                        }
                }

                // An exception anywhere above skips this call, and the grid keeps its previous
                // contents.
                fillGridFromTable(ref dt, ref dg);



            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Fills the grid from a saved test loaded by Database.LoadDevice_TEST, and uses
        /// _Ram_Globale only for labels, serial numbers and zones. It first checks the radio button
        /// for tipoTest, which sets TipoReport before fillGridFromTable picks the columns. It then
        /// points the combo at the loop that the rows come from.
        /// </summary>
        public void RiempiGridfromDB(ref DataGridView dg, int indexCommonLine, DataSet dsDB, int tipoTest)
        {
            try
            {

                switch (tipoTest)
                {
                    case 1:
                        // Checking a radio button runs rdbRptT3_CheckedChanged, which refills the
                        // grid from memory; the fill at the end of this method replaces that
                        // content. A tipoTest outside 1 to 6 keeps the current report type.
                        rdbRptE1.Checked = true;
                        break;
                    case 2:
                        rdbRptE2.Checked = true;
                        break;
                    case 3:
                        rdbRptE3.Checked = true;
                        break;
                    case 4:
                        rdbRptE4.Checked = true;
                        break;
                    case 5:
                        rdbRptE5.Checked = true;
                        break;
                    case 6:
                        rdbRptE6.Checked = true;
                        break;
                }


                byte col = 0;
                byte row = 0;

                // These starting values are overwritten from each row below, so indexCommonLine
                // does not affect the result.
                col = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                row = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);

                DataSet dt = createTable();

                bool sameLine = true;
                byte firstCol = 0;
                byte firstRow = 0;

                // An empty table makes Rows[0] throw. The catch only logs it, and the grid keeps
                // what it showed before, or what the radio change filled in.
                firstCol = Convert.ToByte(dsDB.Tables[0].Rows[0]["ID_LOOPMODULE"].ToString());
                firstRow = Convert.ToByte(dsDB.Tables[0].Rows[0]["ID_LOOP"].ToString());

                for (int i = 0; i < dsDB.Tables[0].Rows.Count; i++)
                {

                    byte k = Convert.ToByte(dsDB.Tables[0].Rows[i]["ID_DEVICE"].ToString());

                    col = Convert.ToByte(dsDB.Tables[0].Rows[i]["ID_LOOPMODULE"].ToString());
                    row = Convert.ToByte(dsDB.Tables[0].Rows[i]["ID_LOOP"].ToString());

                    // sameLine turns false as soon as any row belongs to a different module or
                    // loop than the first row.
                    if (firstCol != col || firstRow != row)
                    {
                        sameLine = false;
                    }

                    // Saved rows whose device in memory is not type 13 are dropped.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[col].LoopPrg[row].Device[k].CommonLinePrg.Type == 13)
                    {
                        object[] riga = new object[25];

                        riga[0] = (k).ToString("000");
                        riga[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[col].LoopPrg[row].Label;
                        // Here Loop/Address is the loop number plus one: loop 1, device 7 gives
                        // "2/007".
                        riga[2] = (row + 1) + "/" + (k).ToString("000");
                        riga[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[col].LoopPrg[row].Device[k].SerialNumber.ToString(), 10, 16);
                        riga[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[col].LoopPrg[row].Device[k].CommonLinePrg.Label;
                        riga[5] = "";
                        riga[6] = "0";
                        riga[7] = dsDB.Tables[0].Rows[i]["MODODIAGNOSI"].ToString();

                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[col].LoopPrg[row].Device[k].CommonLinePrg.Zona <= 1000)
                            riga[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[col].LoopPrg[row].Device[k].CommonLinePrg.Zona].Label;

                        // The date fields are stored as counts of seconds. A value that is not an
                        // unsigned 32-bit number throws, and the catch logs it without filling the
                        // grid.
                        riga[9] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[i]["DEPLOYDATETIME"].ToString())).ToShortDateString();
                        riga[9] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[i]["DEPLOYDATETIME"].ToString())).ToString("t");

                        riga[10] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[i]["FUNCTIONALDATETIME"].ToString())).ToShortDateString();
                        riga[10] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[i]["FUNCTIONALDATETIME"].ToString())).ToString("t");

                        riga[11] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[i]["AUTONOMYDATETIME"].ToString())).ToShortDateString();
                        riga[11] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[i]["AUTONOMYDATETIME"].ToString())).ToString("t");
                        riga[12] = dsDB.Tables[0].Rows[i]["AUTONOMY"].ToString();
                        riga[13] = dsDB.Tables[0].Rows[i]["SORVEGLIANZA"].ToString();
                        riga[14] = dsDB.Tables[0].Rows[i]["ANOMALIE"].ToString();
                        riga[15] = dsDB.Tables[0].Rows[i]["AZIONI"].ToString();
                        // DataNext and DataNow show only the date, without the time of day.
                        riga[16] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[i]["NEXTDATETIME"].ToString())).ToShortDateString();
                        riga[17] = dsDB.Tables[0].Rows[i]["REPAIRPART"].ToString();
                        riga[19] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[i]["NOWDATETIME"].ToString())).ToShortDateString();
                        riga[20] = dsDB.Tables[0].Rows[i]["CONTAALLARMI"].ToString();
                        riga[21] = dsDB.Tables[0].Rows[i]["CONTAMINAZIONE"].ToString();
                        riga[22] = dsDB.Tables[0].Rows[i]["ID_LOOP"].ToString();
                        riga[23] = dsDB.Tables[0].Rows[i]["ID_LOOPMODULE"].ToString();


                        riga[24] = true;

                        dt.Tables[0].Rows.Add(riga);

                    }
                }

                // If all rows are on one loop, the combo selects that loop; module 3, loop 1 gives
                // "7". Mixed rows select the all-modules entry "255". Setting SelectedValue in
                // code does not raise SelectionChangeCommitted, so the grid is not rebuilt from
                // memory here.
                if (!sameLine)
                {
                    cmbModulo.SelectedValue = "255";
                }
                else
                {
                    col = Convert.ToByte(dsDB.Tables[0].Rows[0]["ID_LOOPMODULE"].ToString());
                    row = Convert.ToByte(dsDB.Tables[0].Rows[0]["ID_LOOP"].ToString());
                    cmbModulo.SelectedValue = Convert.ToString((col * 2) + row);
                }

                fillGridFromTable(ref dt, ref dg);



            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Builds the empty 25-column table that both grid builders fill. The column order must
        /// match the riga arrays indexed 0 to 24 and the copy by index in fillGridFromTable. Only
        /// the selected column is Boolean.
        /// </summary>
        private DataSet createTable()
        {

            DataSet dt = new DataSet();
            dt.Tables.Add();

            DataColumn cloAddress = new DataColumn("Address", Type.GetType("System.String"));
            DataColumn cloLoop = new DataColumn("Loop", Type.GetType("System.String"));
            DataColumn cloLoopAddress = new DataColumn("Loop/Address", Type.GetType("System.String"));
            DataColumn cloPhisicalAddress = new DataColumn("SerialNumber", Type.GetType("System.String"));
            DataColumn cloLabel = new DataColumn("Label", Type.GetType("System.String"));
            DataColumn cloFunzione = new DataColumn("Funzione", Type.GetType("System.String"));
            DataColumn cloTipo = new DataColumn("Tipo", Type.GetType("System.String"));
            DataColumn cloDiagnosi = new DataColumn("Diagnosi", Type.GetType("System.String"));
            DataColumn cloZona = new DataColumn("Zona", Type.GetType("System.String"));
            DataColumn cloDataService = new DataColumn("DataServizio", Type.GetType("System.String"));
            DataColumn cloDataLastFunTest = new DataColumn("DataLastFunTest", Type.GetType("System.String"));
            DataColumn cloDataLastAutTest = new DataColumn("DataLastAutTest", Type.GetType("System.String"));
            DataColumn cloLastautonomyTest = new DataColumn("LastAuto", Type.GetType("System.String"));
            DataColumn cloSorveglianza = new DataColumn("Sorveglianza", Type.GetType("System.String"));
            DataColumn cloAnomalie = new DataColumn("Anomalie", Type.GetType("System.String"));
            DataColumn cloAzioni = new DataColumn("Azioni", Type.GetType("System.String"));
            DataColumn cloDataNext = new DataColumn("DataNext", Type.GetType("System.String"));
            DataColumn cloRepairPart = new DataColumn("RepairPart", Type.GetType("System.String"));
            DataColumn cloFirma = new DataColumn("Firma", Type.GetType("System.String"));
            DataColumn cloDataNow = new DataColumn("DataNow", Type.GetType("System.String"));
            DataColumn cloContaAllarmi = new DataColumn("ContaAllarmi", Type.GetType("System.String"));
            DataColumn cloContaminazione = new DataColumn("Contaminazione", Type.GetType("System.String"));


            DataColumn cloLoopPrg = new DataColumn("loop_prg", Type.GetType("System.String"));
            DataColumn cloLoopModule = new DataColumn("loop_module", Type.GetType("System.String"));

            DataColumn clochk = new DataColumn("selected", Type.GetType("System.Boolean"));


            dt.Tables[0].Columns.Add(cloAddress);
            dt.Tables[0].Columns.Add(cloLoop);
            dt.Tables[0].Columns.Add(cloLoopAddress);
            dt.Tables[0].Columns.Add(cloPhisicalAddress);
            dt.Tables[0].Columns.Add(cloLabel);
            dt.Tables[0].Columns.Add(cloFunzione);
            dt.Tables[0].Columns.Add(cloTipo);
            dt.Tables[0].Columns.Add(cloDiagnosi);
            dt.Tables[0].Columns.Add(cloZona);
            dt.Tables[0].Columns.Add(cloDataService);
            dt.Tables[0].Columns.Add(cloDataLastFunTest);
            dt.Tables[0].Columns.Add(cloDataLastAutTest);
            dt.Tables[0].Columns.Add(cloLastautonomyTest);
            dt.Tables[0].Columns.Add(cloSorveglianza);
            dt.Tables[0].Columns.Add(cloAnomalie);
            dt.Tables[0].Columns.Add(cloAzioni);
            dt.Tables[0].Columns.Add(cloDataNext);
            dt.Tables[0].Columns.Add(cloRepairPart);
            dt.Tables[0].Columns.Add(cloFirma);
            dt.Tables[0].Columns.Add(cloDataNow);
            dt.Tables[0].Columns.Add(cloContaAllarmi);
            dt.Tables[0].Columns.Add(cloContaminazione);

            dt.Tables[0].Columns.Add(cloLoopPrg);
            dt.Tables[0].Columns.Add(cloLoopModule);

            dt.Tables[0].Columns.Add(clochk);

            return dt;

        }




        #endregion

        #region "_PRINT"

        /// <summary>
        /// Sends the ticked rows to FormStampe, with TipoReport as its tipo. Nothing happens when
        /// the grid is empty or the combo has no selection.
        /// </summary>
        public void Stampa()
        {
            try
            {

                if (dgLampade.RowCount > 0)
                {

                    if (cmbModulo.SelectedValue != null)
                    {
                       
                        FormStampe f = new FormStampe(_Ram_Globale, _DatiGlobali);

                        DataSet ds1 = new DataSet();

                        DataTable myTable = new DataTable("DataFromDGV");
                        ds1.Tables.Add(myTable);

                        // Same table layout as in btnSave_Click: one string column per grid
                        // column, hidden ones included.
                        foreach (System.Windows.Forms.DataGridViewColumn c in dgLampade.Columns)
                            myTable.Columns.Add(c.Name, Type.GetType("System.String"));


                        foreach (System.Windows.Forms.DataGridViewRow r in dgLampade.Rows)
                        {

                            // Only rows ticked in print mode are printed, and the img cell is left
                            // empty in the copied row.
                            if (!(bool)r.Cells["selected"].Value)
                                continue;

                            object[] row = new object[r.Cells.Count];
                            foreach (System.Windows.Forms.DataGridViewCell c in r.Cells)
                            {
                                if (c.ColumnIndex == dgLampade.Columns["img"].Index)
                                    continue;
                                else
                                    row[c.ColumnIndex] = c.Value;

                            }
                            myTable.Rows.Add(row);
                        }

                        // The dialog receives its own copy of the data set.
                        f.dsMain = ds1.Copy();
                        f.tipo = Convert.ToInt32(TipoReport);

                        f.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }

        }



        #endregion

        /// <summary>
        /// After an edit in the Sorveglianza column, message 128 asks whether to copy the new text
        /// to every row. Edits in other columns do nothing here.
        /// </summary>
        private void dgPoint_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == dgLampade.Columns["Sorveglianza"].Index)
                {
                    String myText = dgLampade.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                    if (MessageBox.Show(StringheFunct.CercaStringa(eTABELLE.TABELLA07, _DatiGlobali.StringheGlobali, 128, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        foreach (System.Windows.Forms.DataGridViewRow r in dgLampade.Rows)
                        {
                            r.Cells["Sorveglianza"].Value = myText;
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Writes each row's DataServizio text back into _Ram_Globale as the lamp's DeployDateTime.
        /// Each row is found through its hidden loop_module and loop_prg cells and its Address in
        /// column 0. Exceptions are not caught in this method and reach the caller.
        /// </summary>
        public void AggiornaDataServizio(int indexCommonLine, DataGridView dg)
        {

            byte col = 0;
            byte row = 0;

            col = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
            row = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);

            byte a = Convert.ToByte(indexCommonLine);
            byte b = 0;

            if (a != 255)
            {
                col = Convert.ToByte(Convert.ToByte(a) / 2);
                b = Convert.ToByte(col + 1);
                row = Convert.ToByte(Convert.ToByte(a) % 2);
            }
            else
            {
                col = 0;
                b = Convert.ToByte(8);
            }




            int pos = 0;


            foreach (System.Windows.Forms.DataGridViewRow r in dg.Rows)
            {
                object[] row1 = new object[r.Cells.Count];
                foreach (System.Windows.Forms.DataGridViewCell c in r.Cells)
                {
                    row1[c.ColumnIndex] = c.Value;
                }

                // Column 9 is DataServizio, and rows where it is empty are skipped. A row with
                // loop_module 2, loop_prg 1 and Address "007" updates Lamp[7] of
                // DeviceInfoBackup[1] in LoopModulePrg[2].
                if (row1[9].ToString() != "")
                {
                    // The text is parsed with Convert.ToDateTime in the current culture, so it has
                    // to keep the format that the grid wrote. A date picked in the calendar has no
                    // time part and is stored as midnight.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Convert.ToByte(r.Cells["loop_module"].Value.ToString())].DeviceInfoBackup[Convert.ToByte(r.Cells["loop_prg"].Value.ToString())].Lamp[(Convert.ToByte(row1[0]))].DeployDateTime = AnchiseFunction.DateTimeToSeconds(1, Convert.ToDateTime(row1[9]));
                    pos++;

                }
            }




        }

    }


}
