/*
 * Builds a diagnostic report grid for the devices on one node, reads live diagnostic values from
 * the panel and lets the user edit service dates, print, save and reload reports. All panel data
 * lives in the shared _Ram_Globale structure. LeggiDati opens a channel, sends a command per
 * module and loop, and polls until the panel answers; updateDataLog then copies the values from
 * that structure into one grid column. The grid is rebuilt from RAM by RiempiGridLogger or from a
 * database by RiempiGridfromDB; both go through createTable and fillGridFromDB. Hidden columns 11
 * to 13 carry each row's module, loop and address, and every later step relies on them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NLog;

namespace PanelAnchise
{
    /// <summary>
    /// User control holding the diagnostic grid, the loop filter, the read checkboxes and the
    /// calendar, print and save buttons. Its handlers share the grid's fixed column layout and the
    /// menu flags below.
    /// </summary>
    public class ucReportDiag : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Per-column flags that decide whether fillGridFromDB paints a value column with the
        /// not-read colour. Only need_read_error is ever cleared here, by a successful error or
        /// service-date read; the other three stay true, so those columns are painted on every
        /// rebuild.
        /// </summary>
        private bool need_read_contaminazione = true;
        private bool need_read_power = true;
        private bool need_read_allarm = true;
        private bool need_read_error = true;

        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Tags that pick the command in LeggiDati and the data source in updateDataLog. Both
        /// methods switch on the same constant, so a new read type has to be added to both
        /// switches.
        /// </summary>
        private const string READ_TYPE_CONTAMINAZIONE = "_CONTA";
        private const string READ_TYPE_POWER = "_POWER";
        private const string READ_TYPE_ALLARM = "_ALLARM";
        private const string READ_TYPE_ERROR = "_ERROR";
        private const string READ_TYPE_DATA = "_DATA";

        // indice colonne contenenti la data di lettura
        private const int DATE_ROW = 6;
        /// <summary>
        /// Grid column indices, not row indices, matching the order of the columns added in
        /// createTable. Moving a column in createTable moves these targets.
        /// </summary>
        private const int CONTAMINAZIONE_ROW = 7;
        private const int POWER_ROW = 8;
        private const int ALLARM_ROW = 9;
        private const int ERROR_ROW = 10;

        /// <summary>
        /// Upper bound on status polls after a contamination or power command; the alarm-count
        /// polls use a fixed 25 instead.
        /// </summary>
        private const int MAX_NUM_READ = 10;

        /// <summary>
        /// Owning main form. Its progress bar and label show read progress, and its Scrivi method
        /// is called when service dates are written.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Shared panel image. Reads fill it, the grid is built from it, and date edits are written
        /// back into it.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Path into the panel image: _A[0] selects the LanCluster and _A[1] the Nodo inside it, in
        /// every access in this class.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Replaced in the constructor by the main form's instance. Its StringheGlobali table
        /// supplies every localized caption.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Channel settings handed to each new AnchiseComm. LeggiDati then overwrites the address,
        /// port, type and firmware fields from the node's channel.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        /// <summary>
        /// Recreated on each LeggiDati call and closed at the end of that call, both on the normal
        /// path and in the catch block.
        /// </summary>
        public AnchiseComm _Comm;

        /// <summary>
        /// True while the service-date edit mode is active. Double-click date editing is allowed
        /// only in this mode.
        /// </summary>
        private bool is_open_cal = false;
        /// <summary>
        /// True while print selection mode is shown. Opening the calendar mode always closes it
        /// first, and the reverse also holds.
        /// </summary>
        private bool is_open_print = false;
        /// <summary>
        /// Set when a service date has been changed in the grid but not yet written. It controls
        /// whether the write button and the alert labels are shown.
        /// </summary>
        private bool need_write = false;

        private System.Windows.Forms.ImageList imageList1;
        private MetroFramework.Controls.MetroRadioButton rdbRptE6;
        public ComboBox cmbLoop;
        private Panel pnlFilter;
        private MonthCalendar datePoint;
        private Panel pnlMain;
        private MetroFramework.Controls.MetroCheckBox cbContaminaione;
        private MetroFramework.Controls.MetroCheckBox cbErrori;
        private MetroFramework.Controls.MetroCheckBox cbTensione;
        private FlowLayoutPanel flpEdit;
        /// <summary>
        /// Main grid with 15 bound columns plus the check_img image column that fillGridFromDB adds
        /// at index 15. Code outside this class reaches it through this public field.
        /// </summary>
        public DataGridView dgPoint;
        private MetroFramework.Controls.MetroUserControl metroUserControl1;
        private Panel pnlEdit;
        private ToolTip ttMenuButton;
        private MetroFramework.Controls.MetroCheckBox cbAllarmi;
        private MetroFramework.Controls.MetroCheckBox cbNextDate;
        private PictureBox pbLegendColorRead;
        private Label lblNeverRead;
        private Label lblTitle;
        private FlowLayoutPanel flpTop;
        private Button btnCal;
        private Button btnPrint;
        private Button btnReadLogger;
        private Button btnWriteCal;
        private Button btnConfirmPrint;
        private Label lblAlertPoint;
        private Button btnOpen;
        private Button btnSave;
        private Label lblAlertData;
        private IContainer components = null;

        /// <summary>
        /// The designer controls must exist before ImpostaGrafica and ImpostaLingua style and label
        /// them. The combo is filled last because both the grid and the reads depend on its value.
        /// _DatiGlobali is replaced by the main form's copy right away, so the field initializer's
        /// instance is not kept.
        /// </summary>
        public ucReportDiag(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            this._Main = Main;
            this._Ram_Globale = Ram_Globale;
            this._A = A;
            this._DatiGlobali = this._Main._DatiGlobali;

            this.InitializeComponent();
            this.ImpostaGrafica();
            this.ImpostaLingua();
            this.RiempiComboDeviceFilter(this.cmbLoop);
        }

        private void ucReportDiag_Load(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Sets every caption and tooltip from the global string table, looked up by section and
        /// entry number through StringheFunct.CercaStringa. The grid headers are set separately in
        /// fillGridFromDB, because there the columns are recreated on every rebuild.
        /// </summary>
        private void ImpostaLingua()
        {
            this.lblAlertPoint.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 171, true);
            this.ttMenuButton.SetToolTip(this.btnReadLogger, StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 178, true));
            this.ttMenuButton.SetToolTip(this.btnPrint, StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 179, true));
            this.ttMenuButton.SetToolTip(this.btnCal, StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 181, true));
            this.ttMenuButton.SetToolTip(this.btnWriteCal, StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 183, true));
            this.ttMenuButton.SetToolTip(this.btnOpen, StringheFunct.CercaStringa(308, this._DatiGlobali.StringheGlobali, 110, true));
            this.ttMenuButton.SetToolTip(this.btnSave, StringheFunct.CercaStringa(308, this._DatiGlobali.StringheGlobali, 111, true));

            this.cbContaminaione.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 154, true);
            this.cbTensione.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 172, true);
            this.cbAllarmi.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 153, true);
            this.cbErrori.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 176, true);

            this.lblNeverRead.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 185, true);
            this.lblTitle.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 186, true);
            this.cbNextDate.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 142, true);
            this.lblAlertData.Text = StringheFunct.CercaStringa(308, this._DatiGlobali.StringheGlobali, 114, true);

        }
        /// <summary>
        /// Applies the shared colour and button styles. The not-read colour is also given to the
        /// legend box, so the legend matches the cells that fillGridFromDB paints.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultColor(this.pnlMain);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnCal);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(this.btnWriteCal);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(this.btnConfirmPrint);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(this.btnReadLogger);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnOpen);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnSave);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnPrint);
            AnchiseGraphics.SetDefaultTable(this.dgPoint, false, false);
            this.dgPoint.RowTemplate.DefaultCellStyle.SelectionBackColor = AnchiseGraphics.praesidia_tab_header_color;
            this.dgPoint.RowTemplate.DefaultCellStyle.SelectionForeColor = AnchiseGraphics.praesidia_font_color_dark;
            this.pbLegendColorRead.BackColor = AnchiseGraphics.praesidia_cell_not_read;
            this.lblAlertPoint.Font = AnchiseGraphics.praesidia_font_style_m_b;
            this.lblAlertPoint.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            this.lblAlertData.Font = AnchiseGraphics.praesidia_font_style_m_b;
            this.lblAlertData.ForeColor = AnchiseGraphics.praesidia_font_color_dark;

            this.Invalidate();
            this.Refresh();
        }

        /// <summary>
        /// Copies each row's service date text from column 6 back into DeployDateTime in RAM.
        /// Hidden columns 11, 12 and 13 locate the module, loop and lamp address. Each row is
        /// handled in its own try block, so one bad row is logged and the rest still get written.
        /// </summary>
        private void getDateTimeFromTB()
        {
            foreach (DataGridViewRow row in this.dgPoint.Rows)
            {
                try
                {
                    // ParseExact accepts only day/month/four-digit-year text in exactly that
                    // shape. Any other text, for example with a time after the date, throws and
                    // that row is skipped.
                    DateTime temp = DateTime.ParseExact((string)row.Cells[6].Value, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                    int Mod = Convert.ToInt32(row.Cells[11].Value);
                    int loop = Convert.ToInt32(row.Cells[12].Value);
                    int adr = Convert.ToInt32(row.Cells[13].Value);

                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Mod].DeviceInfoBackup[loop].Lamp[adr].DeployDateTime = AnchiseFunction.DateTimeToSeconds(1, temp);
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message);
                }
            }

        }

        /// <summary>
        /// Returns the type name for a device in section 110, entry 100 plus tipo. For example,
        /// tipo 5 reads entry 105.
        /// </summary>
        public string TipoToStringaInim(byte tipo)
        {
            string str = "";

            str = StringheFunct.CercaStringa(110, this._DatiGlobali.StringheGlobali, (100 + tipo), true);

            return str;
        }

        /// <summary>
        /// Counts the devices in the half-open address range [address, addresStop) whose Enrolled
        /// flag is nonzero. The stop is clamped to 241, the number of device slots. For example,
        /// NumDevice(m, l, 128, 241) checks addresses 128 to 240, which LeggiDati uses to decide on
        /// a second alarm-count pass.
        /// </summary>
        public int NumDevice(byte Modulo, byte loop, byte address, byte addresStop)
        {
            int num = 0;
            if (addresStop > 241) addresStop = 241;
            for (int lip = address; lip < addresStop; lip++)
            {
                if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Device[lip].CommonLinePrg.Flags.Enrolled != 0) num++;
            }
            return num;
        }

        /// <summary>
        /// Runs one read per checked checkbox, in a fixed order: contamination, power, alarms,
        /// errors, service date. Each read opens its own connection through LeggiDati. A grid
        /// column is refreshed only when its read returns true.
        /// </summary>
        private void readDiag_Click(object sender, EventArgs e)
        {
            // With nothing checked there is nothing to read, so the edit bar is shown again and
            // the user gets a message instead.
            if (!cbContaminaione.Checked && !cbTensione.Checked && !cbAllarmi.Checked && !cbErrori.Checked && !cbNextDate.Checked)
            {
                this.flpEdit.Visible = true;
                this.btnReadLogger.Visible = true;
                FormDialogMessage mydlg = new FormDialogMessage(StringheFunct.CercaStringa(308, this._DatiGlobali.StringheGlobali, 121, true), 0);
                mydlg.ShowDialog();
                return;
            }
            else
            {
                // contaminazione
                if (cbContaminaione.Checked)
                {
                    if (LeggiDati(READ_TYPE_CONTAMINAZIONE))
                        updateDataLog(CONTAMINAZIONE_ROW, READ_TYPE_CONTAMINAZIONE);//7
                }

                // power
                if (cbTensione.Checked)
                {
                    if (LeggiDati(READ_TYPE_POWER))
                        updateDataLog(POWER_ROW, READ_TYPE_POWER);//8

                }

                // allarm
                if (cbAllarmi.Checked)
                {
                    if (LeggiDati(READ_TYPE_ALLARM))
                        updateDataLog(ALLARM_ROW, READ_TYPE_ALLARM);//9

                }

                if (cbErrori.Checked)
                {
                    if (LeggiDati(READ_TYPE_ERROR))
                    {
                        this.need_read_error = false;
                        updateDataLog(ERROR_ROW, READ_TYPE_ERROR);//10
                    }
                }

                // data intervento
                if (cbNextDate.Checked)
                {
                    if (LeggiDati(READ_TYPE_DATA))
                    {
                        this.need_read_error = false;
                        updateDataLog(DATE_ROW, READ_TYPE_DATA);//6
                    }

                }

            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for the five checkboxes. The designer sets each checkbox's
        /// Tag, and the Tag chooses which grid column is enabled or disabled. An unknown tag
        /// changes nothing.
        /// </summary>
        private void cbDisableCol_CheckedChanged(object sender, EventArgs e)
        {
            MetroFramework.Controls.MetroCheckBox cb = (MetroFramework.Controls.MetroCheckBox)sender;
            string tag = cb.Tag.ToString();

            switch (tag)
            {
                // The service-date checkbox also shows or hides the check_img selection column.
                // Date edits apply to the selected rows, so the two go together.
                case "_dat":
                    AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[6], this.dgPoint, cb.Checked);
                    this.dgPoint.Columns["check_img"].Visible = cb.Checked;
                    break;
                case "_con":
                    AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[7], this.dgPoint, cb.Checked);
                    break;
                case "_ten":
                    AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[8], this.dgPoint, cb.Checked);
                    break;
                case "_all":
                    AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[9], this.dgPoint, cb.Checked);
                    break;
                case "_err":
                    AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[10], this.dgPoint, cb.Checked);
                    break;
            }

            cb.Refresh();
        }

        /// <summary>
        /// Runs when a day is picked in the pop-up calendar. Yes applies the short date to every
        /// row whose selected cell (column 14) is true. No applies it only to the row stored in the
        /// calendar's Tag by the double-click handler.
        /// </summary>
        private void datePoint_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.datePoint.Visible = false;
            string strdate = this.datePoint.SelectionRange.Start.ToShortDateString();
            // The Tag has the form row-column-DataServizio, so element 0 is the row index used in
            // the No branch.
            string[] point_tag = this.datePoint.Tag.ToString().Split('-');

            if (MessageBox.Show(StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 187, true), "",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                foreach (DataGridViewRow row in this.dgPoint.Rows)
                {
                   bool selezionato = (bool)row.Cells[14].Value;
                   if (selezionato)
                   {
                       row.Cells[6].Value = strdate;
                   }
                }
            }
            else
            {
                this.dgPoint.Rows[Convert.ToInt32(point_tag[0])].Cells[6].Value = strdate;
            }
            // Marks pending edits. The write alert then replaces the double-click hint until
            // btnWriteCal_Click clears the flag.
            this.need_write = true;

            this.lblAlertPoint.Visible = need_write;
            this.lblAlertData.Visible = !need_write;
        }

        /// <summary>
        /// Opens the calendar under the double-clicked service-date cell. This happens only in
        /// calendar mode and only for a selected row. A header double-click has RowIndex -1, so the
        /// Rows lookup throws and the empty catch ignores it.
        /// </summary>
        private void dgPoint_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
           
           try
           {
               bool selezionato = (bool)this.dgPoint.Rows[e.RowIndex].Cells["selected"].Value;

                if (e.ColumnIndex == this.dgPoint.Columns["DataServizio"].Index && this.is_open_cal)
                {
                    
                    if (selezionato)
                    {
                        //get the column and row indices from the event args
                        System.Windows.Forms.DataGridViewCell cell = (sender as System.Windows.Forms.DataGridView).CurrentCell;
                        //get the datagridview cell rectangle using GetCellDisplayRectangle
                        Rectangle rect = cell.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                        //get the exact x, y location of the cell
                        Point cellLocation = new Point(rect.X + rect.Width, rect.Y + rect.Height);

                        this.datePoint.Visible = true;

                        // Puts the calendar's left edge 200 pixels left of the cell's right edge
                        // and its top at the cell's bottom edge, so it opens just below the cell.
                        this.datePoint.Left = cellLocation.X - 200;
                        this.datePoint.Top = cellLocation.Y;
                        this.datePoint.Tag = e.RowIndex.ToString() + "-" + e.ColumnIndex.ToString() + "-" + "DataServizio";
                        
                    }
                }
            }
           catch (Exception ex)
           {
               
           }
        }

        /// <summary>
        /// Writes each row's column 6 date into DeployDateTime, using Convert.ToDateTime in the
        /// current culture. The lamp address comes from column 0, the zero-padded address text such
        /// as "007", which Convert.ToByte reads as 7. Rows whose values fail to convert are skipped
        /// without logging.
        /// </summary>
        public void AggiornaDataServizio(int indexCommonLine, DataGridView dg)
        {
            int conta = 0;

            foreach (DataGridViewRow row in dg.Rows)
            {
                try
                {
                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Convert.ToByte(row.Cells[11].Value.ToString())].DeviceInfoBackup[Convert.ToByte(row.Cells[12].Value.ToString())].Lamp[Convert.ToByte(row.Cells[0].Value)].DeployDateTime = AnchiseFunction.DateTimeToSeconds(1, Convert.ToDateTime(row.Cells[6].Value));
                }
                catch (Exception ex)
                {
                }
                conta++;
            }
        }

        /// <summary>
        /// A click on the check_img cell flips the row's hidden selected value and swaps the image:
        /// index 1 for checked, index 0 for unchecked. Print, date edits and the calendar all read
        /// that selected value.
        /// </summary>
        private void dgPoint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dg_point = (DataGridView)sender;

                if (e.ColumnIndex == dg_point.Columns["check_img"].Index)
                {
                    bool selezionato = (bool)dg_point.Rows[e.RowIndex].Cells["selected"].Value;
                    selezionato = !selezionato;

                    if (selezionato)
                        dg_point.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                    else
                        dg_point.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];

                    dg_point.Rows[e.RowIndex].Cells["selected"].Value = selezionato;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }

        }
        /// <summary>
        /// Toggles calendar mode. Print mode is closed first, so only one of the two menus is open
        /// at a time.
        /// </summary>
        private void btnOpenCal_Click(object sender, EventArgs e)
        {
            this.closePrint();

            if (this.is_open_cal)
                this.closeCalMenu();
            else
                this.openCalMenu();
        }

        /// <summary>
        /// Fills RAM from the grid twice: first the strict ParseExact pass, then the culture-aware
        /// pass, which overwrites any row it can parse. Only after that does it call
        /// FormMain.Scrivi(0), so the main form works with the updated dates. It then leaves
        /// calendar mode and clears the pending-edit state.
        /// </summary>
        private void btnWriteCal_Click(object sender, EventArgs e)
        {
            this.getDateTimeFromTB();
            this.AggiornaDataServizio(Convert.ToInt32(this.cmbLoop.SelectedValue.ToString()), this.dgPoint);
            this._Main.Scrivi(0);
            this.closeCalMenu();

            this.need_write = false;
            this.btnWriteCal.Visible = need_write;
            this.lblAlertPoint.Visible = need_write;
        }

        /// <summary>
        /// Toggles print selection mode, closing calendar mode first.
        /// </summary>
        private void btnPrin_Open_Click(object sender, EventArgs e)
        {
            this.closeCalMenu();

            if (this.is_open_print)
                this.closePrint();
            else
                this.openPrint();
        }

        /// <summary>
        /// The confirm button builds and shows the print from the selected rows, then leaves print
        /// mode.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.Stampa();
            this.closePrint();
        }

        /// <summary>
        /// Hooked to SelectedIndexChanged in InitializeComponent, so it runs on every index change,
        /// not only on user commits. Old readings are zeroed before the rebuild, so values from
        /// another loop don't show.
        /// </summary>
        private void cmbLoop_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
               
                this.ClearValueRead(Convert.ToInt32(this.cmbLoop.SelectedValue.ToString()));
                this.RiempiGridLogger(ref this.dgPoint, Convert.ToInt32(this.cmbLoop.SelectedValue.ToString()));
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);

            }

        }

        /// <summary>
        /// Gives btnCal the primary style when the sender is enabled and the secondary style when
        /// it is not.
        /// </summary>
        private void btnContaminazione_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                Control c = (Control)sender;
                if (c.Enabled)
                {
                    AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnCal);

                }
                else
                {
                    AnchiseGraphics.SetDefaultSecondaryButtonStyle(this.btnCal);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Leaves print mode: hides the confirm button and the selection column and restores the
        /// print button's normal style.
        /// </summary>
        private void closePrint()
        {
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnPrint);
            this.flpEdit.Visible = true;
            this.btnConfirmPrint.Visible = false;

            this.dgPoint.Columns["check_img"].Visible = false;

            this.is_open_print = false;
        }

        /// <summary>
        /// Enters print mode. The secondary style on the print button marks it as active, and the
        /// selection column is shown so rows can be picked.
        /// </summary>
        private void openPrint()
        {
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(this.btnPrint);
            this.flpEdit.Visible = true;
            this.btnConfirmPrint.Visible = true;

            this.dgPoint.Columns["check_img"].Visible = true;

            this.is_open_print = true;
        }

        /// <summary>
        /// Leaves calendar mode. Each value column is enabled again according to its checkbox. The
        /// write button stays visible only while edits are pending, so unsent dates can still be
        /// written after the menu closes.
        /// </summary>
        private void closeCalMenu()
        {
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnCal);
            this.btnWriteCal.Visible = this.need_write;
            this.flpEdit.Visible = true;
            AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[6], this.dgPoint, this.cbNextDate.Checked);
            AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[7], this.dgPoint, this.cbContaminaione.Checked);
            AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[8], this.dgPoint, this.cbTensione.Checked);
            AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[9], this.dgPoint, this.cbAllarmi.Checked);
            AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[10], this.dgPoint, this.cbErrori.Checked);

            this.is_open_cal = false;

            this.lblAlertData.Visible = this.is_open_cal;
        }

        /// <summary>
        /// Enters calendar mode. Only the service-date column stays enabled and the checkbox bar is
        /// hidden. The hint label shows only when no edit is already pending, because otherwise the
        /// write alert takes its place.
        /// </summary>
        private void openCalMenu()
        {
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(this.btnCal);
            this.btnWriteCal.Visible = true;
            this.flpEdit.Visible = false;
            AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[6], this.dgPoint, true);
            AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[7], this.dgPoint, false);
            AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[8], this.dgPoint, false);
            AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[9], this.dgPoint, false);
            AnchiseGraphics.SetColumnEnabled(this.dgPoint.Columns[10], this.dgPoint, false);

            this.is_open_cal = true;

            this.lblAlertData.Visible = is_open_cal && !this.need_write;

            this.dgPoint.Columns["check_img"].Visible = true;
        }

        /// <summary>
        /// Fills the filter combo. The first row has value 255 and stands for all loops. After it
        /// come two rows for each enrolled module lm out of 8, with value lm*2 + loop. For example,
        /// loop 1 of module 2 gets value 5, shown with the module number 3 and that loop's label.
        /// </summary>
        public void RiempiComboDeviceFilter(ComboBox cb)
        {
            DataSet cmb = new DataSet();
            cmb.Tables.Add();
            DataColumn myDataColumnInd = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn myDataColumnDes = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            cmb.Tables[0].Columns.Add(myDataColumnInd);
            cmb.Tables[0].Columns.Add(myDataColumnDes);

            object[] valCmb = new Object[2];
            valCmb = new object[2];

            valCmb[0] = 255;
            valCmb[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 119, true);
            cmb.Tables[0].Rows.Add(valCmb);

            for (int lm = 0; lm < 8; lm++)
            {
                if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int loop = 0; loop < 2; loop++)
                    {
                        valCmb = new Object[2];
                        valCmb[0] = lm*2 + loop;
                        valCmb[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 127, true) + " " + (lm+1).ToString() + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[loop].Label;
                        cmb.Tables[0].Rows.Add(valCmb);
                    }
                }
            }

            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.DataSource = cmb.Tables[0];
        }


        /// <summary>
        /// Rebuilds the grid from RAM. An index of 255 or below zero covers all 8 modules and both
        /// loops. Any other index selects module index/2 and loop index%2; for example, 5 gives
        /// module 2, loop 1 and stops at 3 and 2, so one pair is scanned. Errors are logged and the
        /// grid is left as it was.
        /// </summary>
        public void RiempiGridLogger(ref DataGridView dg, int indexCommonLine)
        {
            try
            {
                byte Modulo = 0;
                byte loop = 0;
                byte moduloStop = Convert.ToByte(8);
                byte loopStop = Convert.ToByte(2);

                if (indexCommonLine != 255 && indexCommonLine >= 0)
                {
                    Modulo = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                    loop = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);
                    moduloStop = Convert.ToByte(Modulo + 1);
                    loopStop = Convert.ToByte(loop + 1);

                }

                
                DataSet dtDevice = createTable();

                object[] aa;

                for (int lm = Modulo; lm < moduloStop; lm++)
                {
                    for (int l = loop; l < loopStop; l++)
                    {
                        for (int id = 0; id < 241; id++)
                        {
                            // A device becomes a row only when bit 4 of its Enrolled flags is set,
                            // as tested by AnchiseFunction.IsBitSet. NumDevice, by contrast,
                            // counts any nonzero value.
                            if (AnchiseFunction.IsBitSet(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Device[id].CommonLinePrg.Flags.Enrolled, 4) == false)
                            {
                                continue;
                            }

                            byte CLASS = 0;
                            CLASS = AnchiseGeneral.DeterminaClasse(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Device[id], this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Type);

                            // The 15 slots follow the column order of createTable. Slots 11 to 13
                            // hold the module, loop and address that updateDataLog and the date
                            // writers use to find the RAM entry again.
                            aa = new object[15];

                            aa[0] = id.ToString("000");
                            aa[1] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Label;
                            // Converts the serial number from base 10 to base 16 for display.
                            aa[2] = AnchiseFunction.ConvertAny2Any(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Device[id].SerialNumber.ToString(), 10, 16);
                            aa[3] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Device[id].CommonLinePrg.Label;
                            aa[4] = "0";

                            switch (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Type)
                            {
                                case (byte)NOTIFIER_LOOP.NOTIFIER_ONYX_IDNET:
                                case (byte)NOTIFIER_LOOP.NOTIFIER_ONYX_DETECTION:
                                    aa[4] = StringheFunct.CercaStringa(111, this._DatiGlobali.StringheGlobali, 103, true) + " (" + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Device[id].CommonLinePrg.Type.ToString("000") + ")";
                                    break;
                                case (byte)NOTIFIER_LOOP.NOTIFIER_MILLENNIUM:
                                    aa[4] = StringheFunct.CercaStringa(111, this._DatiGlobali.StringheGlobali, 101, true) + " (" + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Device[id].CommonLinePrg.Type.ToString("000") + ")";
                                    break;
                                // For INIM_SMART the second assignment replaces the first, so the
                                // cell ends up with the TipoToStringaInim text only.
                                case (byte)NOTIFIER_LOOP.INIM_SMART:
                                    aa[4] = StringheFunct.CercaStringa(111, this._DatiGlobali.StringheGlobali, 104, true) + " (" + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Device[id].CommonLinePrg.Type.ToString("000") + ")";
                                    aa[4] = TipoToStringaInim(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Device[id].CommonLinePrg.Type);
                                    break;
                            }

                            // A zone number up to 1000 is used to index the node's Zone table.
                            // Above that, the zone cell stays empty.
                            aa[5] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Device[id].CommonLinePrg.Zona <= 1000 ? this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Zone[this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].LoopPrg[l].Device[id].CommonLinePrg.Zona].Label : "";
                            // Service date as short date plus short time, both from DeployDateTime
                            // via SecondsToDateTime with mode 1.
                            aa[6] = AnchiseFunction.SecondsToDateTime(1, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].DeviceInfoBackup[l].Lamp[id].DeployDateTime).ToShortDateString();
                            aa[6] += " " + AnchiseFunction.SecondsToDateTime(1, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].DeviceInfoBackup[l].Lamp[id].DeployDateTime).ToString("t");
                            // A raw reading of 255 is shown as 0 in the contamination, power and
                            // alarm columns.
                            aa[7] = (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].PassingCmd[l].Bytes.ByDirty.Data[id] == 255) ? 0 : (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].PassingCmd[l].Bytes.ByDirty.Data[id]);
                            aa[8] = (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].PassingCmd[l].Bytes.ByDirty.Data[id] == 255) ? 0 : (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].PassingCmd[l].Bytes.ByDirty.Data[id]);
                            aa[9] = (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].PassingCmd[l].Bytes.ByDirty.Data[id] == 255) ? 0 : (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].PassingCmd[l].Bytes.ByDirty.Data[id]);
                            // Error count comes from the device-info backup, not from the
                            // PassingCmd buffer.
                            aa[10] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].DeviceInfoBackup[l].Lamp[id].ErrorCounter;
                            aa[11] = lm;
                            aa[12] = l;
                            aa[13] = id;
                            // Every new row starts selected, so it is printed and can take date
                            // edits until it is unchecked.
                            aa[14] = true;

                            dtDevice.Tables[0].Rows.Add(aa);
                        }
                    }
                }

                fillGridFromDB(ref dtDevice, ref dg);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the grid from a saved dataset. Each row is located by its ID_LOOPMODULE,
        /// ID_LOOP and ID_DEVICE values, which overwrite the module and loop taken from
        /// indexCommonLine. Labels, serial and type come from RAM, while the value columns and the
        /// date come from the dataset. Any conversion error aborts the whole rebuild and is logged.
        /// </summary>
        public void RiempiGridfromDB(ref DataGridView dg, int indexCommonLine,System.Data.DataSet dsDB)
        {
            try
            {
                byte Modulo = 0;
                byte loop = 0;

                Modulo = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                loop = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);


                DataSet dtDevice = createTable();

                object[] aa;

                for (int count = 0; count < dsDB.Tables[0].Rows.Count; count++)
                {
                    byte id = Convert.ToByte(dsDB.Tables[0].Rows[count]["ID_DEVICE"].ToString());
                    Modulo = Convert.ToByte(dsDB.Tables[0].Rows[count]["ID_LOOPMODULE"].ToString());
                    loop = Convert.ToByte(dsDB.Tables[0].Rows[count]["ID_LOOP"].ToString()); 
              
                    aa = new object[15];

                    aa[0] = id.ToString("000");
                    aa[1] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Label;
                    aa[2] = AnchiseFunction.ConvertAny2Any(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Device[id].SerialNumber.ToString(), 10, 16);
                    aa[3] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Device[id].CommonLinePrg.Label;
                    aa[4] = "0";

                    switch (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Type)
                    {
                        case (byte)NOTIFIER_LOOP.NOTIFIER_ONYX_IDNET:
                        case (byte)NOTIFIER_LOOP.NOTIFIER_ONYX_DETECTION:
                            aa[4] = StringheFunct.CercaStringa(111, this._DatiGlobali.StringheGlobali, 103, true) + " (" + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Device[id].CommonLinePrg.Type.ToString("000") + ")";
                            break;
                        case (byte)NOTIFIER_LOOP.NOTIFIER_MILLENNIUM:
                            aa[4] = StringheFunct.CercaStringa(111, this._DatiGlobali.StringheGlobali, 101, true) + " (" + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Device[id].CommonLinePrg.Type.ToString("000") + ")";
                            break;
                        case (byte)NOTIFIER_LOOP.INIM_SMART:
                            aa[4] = StringheFunct.CercaStringa(111, this._DatiGlobali.StringheGlobali, 104, true) + " (" + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Device[id].CommonLinePrg.Type.ToString("000") + ")";
                            aa[4] = TipoToStringaInim(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Device[id].CommonLinePrg.Type);
                            break;
                    }

                    // Unlike the RAM path, a zone number above 1000 leaves slot 5 null rather than
                    // empty text.
                    if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Device[id].CommonLinePrg.Zona <= 1000)
                        aa[5] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Zone[this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Device[id].CommonLinePrg.Zona].Label;

                    // The stored DEPLOYDATETIME is read as unsigned seconds and shown as a date
                    // only, without time.
                    aa[6] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[count]["DEPLOYDATETIME"].ToString())).ToShortDateString();
                    
                    // valori contaminazione
                    aa[7] = (dsDB.Tables[0].Rows[count]["CONTAMINAZIONE"].ToString());
                    // The saved columns map by position: MODODIAGNOSI fills the Tensione column
                    // and SORVEGLIANZA fills the Errori column.
                    aa[8] = (dsDB.Tables[0].Rows[count]["MODODIAGNOSI"].ToString());
                    aa[9] = (dsDB.Tables[0].Rows[count]["CONTAALLARMI"].ToString());
                    aa[10] = (dsDB.Tables[0].Rows[count]["SORVEGLIANZA"].ToString());

                    aa[11] = Modulo;
                    aa[12] = loop;
                    aa[13] = id;
                    aa[14] = true;

                    dtDevice.Tables[0].Rows.Add(aa);
                }

                fillGridFromDB(ref dtDevice, ref dg);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Binds the table and appends the check_img column at index 15. It then paints the
        /// not-read cells, applies headers and read-only and visibility settings. Columns.Clear
        /// comes first so a rebind does not keep the previous image column.
        /// </summary>
        private void fillGridFromDB(ref DataSet dt, ref DataGridView dg)
        {
            dg.Columns.Clear();
            dg.DataSource = dt.Tables[0];


            DataGridViewImageColumn imgColumn = new DataGridViewImageColumn();
            imgColumn.HeaderText = "";
            imgColumn.Width = 30;
            imgColumn.Image = imageList1.Images[0];
            imgColumn.Name = "check_img";
            imgColumn.HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 84, true);
            dg.Columns.Add(imgColumn);

            // Walks this.dgPoint rather than dg. Both callers pass this.dgPoint, so they are the
            // same grid.
            foreach (DataGridViewRow row in this.dgPoint.Rows)
            {
                row.MinimumHeight = 32;
           
                if (need_read_contaminazione)
                    row.Cells[7].Style.BackColor = AnchiseGraphics.praesidia_cell_not_read;
                if (need_read_power)
                    row.Cells[8].Style.BackColor = AnchiseGraphics.praesidia_cell_not_read;
                if (need_read_allarm)
                    row.Cells[9].Style.BackColor = AnchiseGraphics.praesidia_cell_not_read;
                if (this.need_read_error)
                    row.Cells[10].Style.BackColor = AnchiseGraphics.praesidia_cell_not_read;

                // Rows marked selected get the checked image at index 15. The others keep the
                // column's default unchecked image.
                bool selezionato = (bool)row.Cells[14].Value;
                if (selezionato)
                {
                    DataGridViewImageCell selectedImage = ((DataGridViewImageCell)row.Cells[15]);
                    selectedImage.Value = imageList1.Images[1];
                }
            }
            dg.Columns["Address"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 129, true);
            dg.Columns["Loop"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 130, true);
            dg.Columns["SerialNumber"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 132, true);
            dg.Columns["Label"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 133, true);
            dg.Columns["Zona"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 134, true);
            dg.Columns["DataServizio"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 142, true);
            dg.Columns["Contaminazione"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 154, true);
            dg.Columns["Tensione"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 172, true);
            dg.Columns["ContaAllarmi"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 153, true);
            dg.Columns["Errori"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 176, true);

            dg.Columns["loop_prg"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 138, true);
            dg.Columns["device"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 118, true);
            dg.Columns["loop_module"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 139, true);
            dg.Columns["Tipo"].HeaderText = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 137, true);

            // The descriptive columns 0 to 6 are read-only. The service date in column 6 is
            // changed only through the calendar.
            dg.Columns[0].ReadOnly = true;
            dg.Columns[1].ReadOnly = true;
            dg.Columns[2].ReadOnly = true;
            dg.Columns[3].ReadOnly = true;
            dg.Columns[4].ReadOnly = true;
            dg.Columns[5].ReadOnly = true;
            dg.Columns[6].ReadOnly = true;

            dg.AllowUserToDeleteRows = false;
            dg.AllowUserToResizeRows = false;

            dg.Columns[0].Visible = true;
            dg.Columns[1].Visible = true;
            dg.Columns[2].Visible = true;
            dg.Columns[3].Visible = true;
            dg.Columns[4].Visible = true;
            dg.Columns[5].Visible = true;
            // Value columns 6 to 10 follow their checkboxes. Columns 11 to 15 (locators, selected
            // flag, image) start hidden; print and calendar modes show the image column later.
            dg.Columns[6].Visible = this.cbNextDate.Checked;
            dg.Columns[7].Visible = this.cbContaminaione.Checked;
            dg.Columns[8].Visible = this.cbTensione.Checked;
            dg.Columns[9].Visible = this.cbAllarmi.Checked;
            dg.Columns[10].Visible = this.cbErrori.Checked;
            dg.Columns[11].Visible = false;
            dg.Columns[12].Visible = false;
            dg.Columns[13].Visible = false;
            dg.Columns[14].Visible = false;
            dg.Columns[15].Visible = false;

            dg.ClearSelection();
        }

        /// <summary>
        /// Creates the 15-column table that both grid builders fill. Every column is a string
        /// except "selected", which is Boolean. Hard-coded indices across the class (6 to 14)
        /// depend on this exact order.
        /// </summary>
        private DataSet createTable()
        {
            DataSet tmp = new DataSet();
            tmp.Tables.Add();

            DataColumn myAddress = new DataColumn("Address", System.Type.GetType("System.String"));
            DataColumn myLoopPrg = new DataColumn("Loop", System.Type.GetType("System.String"));
            DataColumn myDigitalPt = new DataColumn("SerialNumber", System.Type.GetType("System.String"));
            DataColumn myAnalogPt = new DataColumn("Label", System.Type.GetType("System.String"));
            DataColumn myTipo = new DataColumn("Tipo", System.Type.GetType("System.String"));
            DataColumn myZona = new DataColumn("Zona", System.Type.GetType("System.String"));
            DataColumn myDataServizio = new DataColumn("DataServizio", System.Type.GetType("System.String"));
            DataColumn myContaminazione = new DataColumn("Contaminazione", System.Type.GetType("System.String"));
            DataColumn myTensione = new DataColumn("Tensione", System.Type.GetType("System.String"));
            DataColumn myContaAllarmi = new DataColumn("ContaAllarmi", System.Type.GetType("System.String"));
            DataColumn myErrori = new DataColumn("Errori", System.Type.GetType("System.String"));
            DataColumn myLinkLamp = new DataColumn("loop_module", System.Type.GetType("System.String"));
            DataColumn myLoopDevice = new DataColumn("loop_prg", System.Type.GetType("System.String"));
            DataColumn myCLPIntelligente = new DataColumn("device", System.Type.GetType("System.String"));
            DataColumn mySelect = new DataColumn("selected", System.Type.GetType("System.Boolean"));


            tmp.Tables[0].Columns.Add(myAddress);
            tmp.Tables[0].Columns.Add(myLoopPrg);
            tmp.Tables[0].Columns.Add(myDigitalPt);
            tmp.Tables[0].Columns.Add(myAnalogPt);
            tmp.Tables[0].Columns.Add(myTipo);
            tmp.Tables[0].Columns.Add(myZona);
            tmp.Tables[0].Columns.Add(myDataServizio);
            tmp.Tables[0].Columns.Add(myContaminazione);
            tmp.Tables[0].Columns.Add(myTensione);
            tmp.Tables[0].Columns.Add(myContaAllarmi);
            tmp.Tables[0].Columns.Add(myErrori);
            tmp.Tables[0].Columns.Add(myLinkLamp);
            tmp.Tables[0].Columns.Add(myLoopDevice);
            tmp.Tables[0].Columns.Add(myCLPIntelligente);
            tmp.Tables[0].Columns.Add(mySelect);

            return tmp;
        }

        /// <summary>
        /// Opens a channel to the node and sends the read command for tipoLettura to each enrolled
        /// module in scope. A combo value of 255 covers modules 0 to 7; any other value v covers
        /// only module v/2, with both of its loops. It returns true once the channel opened, even
        /// if some module reads failed. It returns false if there is no selection, the open fails,
        /// or an exception occurs.
        /// </summary>
        public bool LeggiDati(string tipoLettura)
        {

            bool RicezioneOK = false;

            try
            {

                if (this.cmbLoop.SelectedValue == null || this.cmbLoop.SelectedValue.ToString() == "-1")
                {
                    return false;
                }

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                this._Comm = new AnchiseComm(this._Canale);

                // For a gateway node, the address, port, type and firmware come from the cluster
                // channel at indexCanaleNodo, while the gateway flag comes from the node's own
                // channel.
                if (this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._A[1]].hornetGateway)
                {
                    this._Comm._myCanale.IPAddress = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._Ram_Globale.LanCluster[this._A[0]].indexCanaleNodo].IPAddress;
                    this._Comm._myCanale.SerialeLocale.NumPorta = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._Ram_Globale.LanCluster[this._A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    this._Comm._myCanale.hornetGateway = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._A[1]].hornetGateway;
                    this._Comm._myCanale.TipoComm = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._Ram_Globale.LanCluster[this._A[0]].indexCanaleNodo].TipoComm;
                    this._Comm._myCanale.SerialeLocale = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._Ram_Globale.LanCluster[this._A[0]].indexCanaleNodo].SerialeLocale;
                    this._Comm._myCanale.FirmwareVer = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._Ram_Globale.LanCluster[this._A[0]].indexCanaleNodo].FirmwareVer;
                }
                else
                {
                    this._Comm._myCanale.IPAddress = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._A[1]].IPAddress;
                    this._Comm._myCanale.SerialeLocale.NumPorta = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._A[1]].SerialeLocale.NumPorta;
                    this._Comm._myCanale.hornetGateway = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._A[1]].hornetGateway;
                    this._Comm._myCanale.TipoComm = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._A[1]].TipoComm;
                    this._Comm._myCanale.SerialeLocale = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._A[1]].SerialeLocale;
                    this._Comm._myCanale.FirmwareVer = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodo[this._A[1]].FirmwareVer;

                }


                this._Comm._myCanale.MaxTent = 3;
                this._Comm._myCanale.MaxTent = 3;
                this._Comm._myCanale.MaxTent = 3;

                // The channel is built from the chosen communication type and carries the shared
                // token, client ID, panel ID and tunneling flag from RAM.
                this._Comm.channel = new AnchiseChannel(this._Comm._myCanale.TipoComm, this._Comm._myCanale);
                this._Comm.channel.Token = this._Ram_Globale.Token;
                this._Comm.channel.ClientID = this._Ram_Globale.ClientID;
                this._Comm.channel.ID_Panel = this._Ram_Globale.ID_Panel;
                this._Comm.channel.Tunneling = this._Ram_Globale.Tunneling;

                if (this._Comm.open() < 0)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return false;
                }

                // Communication type 4 also needs a direct cloud session. A nonzero result from
                // DirectOpen ends the read with false.
                if (this._Comm._myCanale.TipoComm == 4)
                {
                    MyCloud rMyCloud = new MyCloud();

                    if (rMyCloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), this._Comm.channel.ClientID, this._Comm.channel.Token, this._Comm.channel.ID_Panel, ref this._Comm.channel.Handle) != 0)
                        return false;
                }
               

                RicezioneOK = true;

                bool result;
                
                this._Main.pbbReW.Value = 0;
                this._Main.pbbReW.Visible = true;
                this._Main.pbbReW.Refresh();

                this._Main.lblReW.Visible = true;
                this._Main.lblReW.Refresh();


                byte modulo = Convert.ToByte(this.cmbLoop.SelectedValue.ToString());

                byte moduloIni = 0;
                byte moduloStop = Convert.ToByte(8);

                if (modulo != 255)
                {
                    moduloIni = Convert.ToByte(Convert.ToByte(modulo) / 2);
                    moduloStop = Convert.ToByte(moduloIni + 1);
                }

                // A continue inside a case skips to the next module. A continue inside the inner
                // loop skips only that loop.
                for(byte lim = moduloIni; lim < moduloStop; lim++)
                {
                  

                    switch (tipoLettura)
                    {
                        case READ_TYPE_CONTAMINAZIONE:
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].BoardCfg.BoardCfg_Flags.Enrolled == 0)
                            {
                                continue;
                            }

                            // Loops without enrolled devices are skipped. For each remaining loop
                            // the pass-through command is reset, set, sent with Write(30), then
                            // polled with Read(29).
                            for (byte loop = 0; loop < 2; loop++)
                            {
                                if (this.NumDevice(lim,loop,0,241) <= 0)
                                    continue;

                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status = (byte)STATUS_PASSING_CMD.Nothing;
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Command = (byte)CENTRAL_COMMAND.ReadContaminazione;
                                // Bit 0 of the loop option is set from the loop index, so loop 1
                                // sets it and loop 0 clears it.
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].PassingOptions.Loop = AnchiseFunction.SetBit(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].PassingOptions.Loop, 0, Convert.ToBoolean(loop)); // 1 loop A / 0 loop B

                                result = this._Comm.Write(30, ref this._Ram_Globale, ref this._Main.pbbReW, lim, loop, 0, Convert.ToByte(this._A[0]), Convert.ToByte(this._A[1]), 0, ref this._Main.lblReW);
                                if (result == false)
                                {
                                    continue;
                                }
                                bool letturaDati = true;
                                int numRead = 0;

                                // Polling stops at the first successful read whose status is
                                // InProgress or Complete, at the first failed read, or after
                                // MAX_NUM_READ (10) attempts. The & operators evaluate every
                                // operand, which has no effect here because all three are plain
                                // values.
                                while (letturaDati & result & numRead < MAX_NUM_READ)
                                {
                                    result = this._Comm.Read(29, ref this._Ram_Globale, ref this._Main.pbbReW, lim, loop, 0, Convert.ToByte(this._A[0]), Convert.ToByte(this._A[1]), 0, ref this._Main.lblReW);
                                    if (result && (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status == (byte)STATUS_PASSING_CMD.InProgress || this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status == (byte)STATUS_PASSING_CMD.Complete))
                                    {
                                        letturaDati = false;


                                    }

                                    numRead++;
                                }
                            }
                            break;

                        case READ_TYPE_POWER:
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].BoardCfg.BoardCfg_Flags.Enrolled == 0)
                            {
                                continue;
                            }

                            for (byte loop = 0; loop < 2; loop++)
                            {
                                if (this.NumDevice(lim, loop, 0, 241) <= 0)
                                    continue;

                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status = (byte)STATUS_PASSING_CMD.Nothing;
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Command = (byte)CENTRAL_COMMAND.ReadTensione;
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].PassingOptions.Loop = AnchiseFunction.SetBit(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].PassingOptions.Loop, 0, Convert.ToBoolean(loop)); // 1 loop A / 0 loop B

                                // The power result buffer is replaced with 256 zeros before the
                                // command, so a value left in it is never taken as fresh.
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Bytes.ByDirty.Data = new ushort[256];

                                result = this._Comm.Write(30, ref this._Ram_Globale, ref this._Main.pbbReW, lim, loop, 0, Convert.ToByte(this._A[0]), Convert.ToByte(this._A[1]), 0, ref this._Main.lblReW);
                                if (result == false)
                                {
                                    continue;
                                }
                                bool letturaDati = true;
                                int numRead = 0;

                                while (letturaDati & result & numRead < MAX_NUM_READ)
                                {
                                    // Each power poll waits 1.5 s before and after the read. Ten
                                    // polls can therefore take about 30 s per loop.
                                    System.Threading.Thread.Sleep(1500);

                                    result = this._Comm.Read(29, ref this._Ram_Globale, ref this._Main.pbbReW, lim, loop, 0, Convert.ToByte(this._A[0]), Convert.ToByte(this._A[1]), 0, ref this._Main.lblReW);
                                    if (result && (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status == (byte)STATUS_PASSING_CMD.InProgress || this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status == (byte)STATUS_PASSING_CMD.Complete))
                                    {
                                        letturaDati = false;
                                    }

                                    System.Threading.Thread.Sleep(1500);

                                    numRead++;
                                }
                            }
                            break;
                            
                        case READ_TYPE_ALLARM:
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].BoardCfg.BoardCfg_Flags.Enrolled == 0)
                            {
                                continue;
                            }

                            for (byte loop = 0; loop < 2; loop++)
                            {
                                if (this.NumDevice(lim, loop, 0, 241) <= 0)
                                    continue;

                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status = (byte)STATUS_PASSING_CMD.Nothing;
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Command = (byte)CENTRAL_COMMAND.ReadContaAllarmi;
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].PassingOptions.Loop = AnchiseFunction.SetBit(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].PassingOptions.Loop, 0, Convert.ToBoolean(loop)); // 1 loop A / 0 loop B
                                // Alarm counts are read in two blocks. This first request starts
                                // at address 0, and a second one starting at 128 follows only if
                                // that range has enrolled devices.
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Address[0] = 0;

                                result = this._Comm.Write(30, ref this._Ram_Globale, ref this._Main.pbbReW, lim, loop, 0, Convert.ToByte(this._A[0]), Convert.ToByte(this._A[1]), 0, ref this._Main.lblReW);
                                if (result == false)
                                {
                                    continue;
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(1500);

                                    bool letturaDati = true;
                                    int numRead = 0;

                                    // Alarm polls allow up to 25 attempts, each followed by a 1.5
                                    // s pause, after an initial 1.5 s wait.
                                    while (letturaDati & result & numRead < 25)
                                    {
                                        result = this._Comm.Read(29, ref this._Ram_Globale, ref this._Main.pbbReW, lim, loop, 0, Convert.ToByte(this._A[0]), Convert.ToByte(this._A[1]), 0, ref this._Main.lblReW);
                                        if (result && (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status == (byte)STATUS_PASSING_CMD.InProgress || this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status == (byte)STATUS_PASSING_CMD.Complete))
                                        {
                                            letturaDati = false;
                                        }

                                        System.Threading.Thread.Sleep(1500);

                                        numRead++;
                                    }
                                }

                                // NumDevice(lim, loop, 128, 241) checks addresses 128 to 240. The
                                // second request is sent only when at least one of them is
                                // enrolled.
                                if (this.NumDevice(lim, loop, 128, 241) > 0)
                                {
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status = (byte)STATUS_PASSING_CMD.Nothing;
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Command = (byte)CENTRAL_COMMAND.ReadContaAllarmi;
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].PassingOptions.Loop = AnchiseFunction.SetBit(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].PassingOptions.Loop, 0, Convert.ToBoolean(loop)); // 1 loop A / 0 loop B
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Address[0] = 128;

                                    result = this._Comm.Write(30, ref this._Ram_Globale, ref this._Main.pbbReW, lim, loop, 0, Convert.ToByte(this._A[0]), Convert.ToByte(this._A[1]), 0, ref this._Main.lblReW);
                                    if (result == false)
                                    {
                                        continue;
                                    }
                                   
                                    System.Threading.Thread.Sleep(1500);

                                    bool letturaDati = true;
                                    int numRead = 0;

                                    while (letturaDati & result & numRead < 25)
                                    {
                                        result = this._Comm.Read(29, ref this._Ram_Globale, ref this._Main.pbbReW, lim, loop, 0, Convert.ToByte(this._A[0]), Convert.ToByte(this._A[1]), 0, ref this._Main.lblReW);
                                        if (result && (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status == (byte)STATUS_PASSING_CMD.InProgress || this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].PassingCmd[loop].Status == (byte)STATUS_PASSING_CMD.Complete))
                                        {
                                            letturaDati = false;
                                        }

                                        System.Threading.Thread.Sleep(1500);

                                        numRead++;
                                    }
                                }
                            }
                            break;

                        case READ_TYPE_ERROR:
                            // Errors and service dates are fetched with a single read per enrolled
                            // module, with loop set to 0 and no polling.
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {

                                result = this._Comm.Read(30, ref this._Ram_Globale, ref this._Main.pbbReW, lim, 0, 0, Convert.ToByte(this._A[0]), Convert.ToByte(this._A[1]), 0, ref this._Main.lblReW);

                            }
                            break;

                        case READ_TYPE_DATA:

                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lim].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                result = this._Comm.Read((byte)CENTRAL_COMMAND.ReadDeviceInfo, ref this._Ram_Globale, ref this._Main.pbbReW, lim, 0, 0, Convert.ToByte(this._A[0]), Convert.ToByte(this._A[1]), 0, ref this._Main.lblReW);
                            }

                            break;

                    }
                }

                // Normal path: close the channel, hide the progress bar and label, and restore the
                // cursor. The catch block does the same before returning false.
                this._Comm.close();

                this._Main.pbbReW.Visible = false;
                this._Main.pbbReW.Refresh();

                this._Main.lblReW.Visible = false;
                this._Main.lblReW.Refresh();

                this.Cursor = System.Windows.Forms.Cursors.Default;

            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                this._Comm.close();
                this._Main.pbbReW.Visible = false;
                this._Main.pbbReW.Refresh();

                this._Main.lblReW.Visible = false;
                this._Main.lblReW.Refresh();
                return false;
            }


            return RicezioneOK;

        }

        /// <summary>
        /// Rebuilds the grid for the current combo value. It does not clear earlier readings.
        /// </summary>
        public void AggiornaReport()
        {
            this.RiempiGridLogger(ref this.dgPoint, Convert.ToInt32(this.cmbLoop.SelectedValue.ToString()));
        }

        /// <summary>
        /// Writes one grid column from RAM for every row, finding the device through hidden columns
        /// 11 to 13. A raw 255 is shown as "0" and marked as read. A raw 65535 is shown as "0" but
        /// keeps its current colour, so it still looks not read. Any other value is shown and
        /// marked as read.
        /// </summary>
        private void updateDataLog(int cellId, string type)
        {
            foreach (DataGridViewRow row in this.dgPoint.Rows)
            {
                int Mod = Convert.ToInt32(row.Cells[11].Value);
                int loop = Convert.ToInt32(row.Cells[12].Value);
                int adr = Convert.ToInt32(row.Cells[13].Value);

                string value = "";

                switch(type)
                {
                    case READ_TYPE_CONTAMINAZIONE:
                        // Contamination, power and alarm values come from the loop's pass-through
                        // buffer at the device address.
                        value = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Mod].PassingCmd[loop].Bytes.ByDirty.Data[adr].ToString();
                        break;
                    case READ_TYPE_ERROR:
                        value = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Mod].DeviceInfoBackup[loop].Lamp[adr].ErrorCounter.ToString();
                        break;
                    case READ_TYPE_POWER:
                        // Divided as a double, so raw 500 gives 500*121/850 = 71.18. The 255 and
                        // 65535 markers are kept raw for the check below.
                        value = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Mod].PassingCmd[loop].Bytes.ByDirty.Data[adr].ToString();
                        if (value != "255" && value != "65535")
                            value = Convert.ToDouble((this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Mod].PassingCmd[loop].Bytes.ByDirty.Data[adr] * 121) / 850.0).ToString("00.00");
                        break;
                    case READ_TYPE_ALLARM:
                        value = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Mod].PassingCmd[loop].Bytes.ByDirty.Data[adr].ToString();
                        break;
                    case READ_TYPE_DATA:
                        value = AnchiseFunction.SecondsToDateTime(1, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Mod].DeviceInfoBackup[loop].Lamp[adr].DeployDateTime).ToShortDateString();
                        value = value + " " + AnchiseFunction.SecondsToDateTime(1, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Mod].DeviceInfoBackup[loop].Lamp[adr].DeployDateTime).ToString("t");
                        break;

                }

                if (value == "255")
                {
                    row.Cells[cellId].Value = "0";
                    row.Cells[cellId].Style.BackColor = AnchiseGraphics.praesidia_cell_read;
                }
                else if (value == "65535")
                    row.Cells[cellId].Value = "0";
                else
                {
                    row.Cells[cellId].Value = value;
                    row.Cells[cellId].Style.BackColor = AnchiseGraphics.praesidia_cell_read;
                }
            }

            this.dgPoint.Refresh();
        }

        /// <summary>
        /// Prints the selected rows of the visible columns through FormStampe with the diagnostic
        /// sheet type. An empty grid returns at once. Errors are logged and no dialog is shown.
        /// </summary>
        private void Stampa()
        {
            try
            {
                if (this.dgPoint.RowCount == 0)
                    return;

                FormStampe fs = new FormStampe(this._Ram_Globale, this._DatiGlobali);

                DataSet ds = new DataSet();
                DataTable table = new DataTable("DataFromDIAG");
                ds.Tables.Add(table);

                int columns = 0;
                // aggiungo le colonne da stampare
                foreach (DataGridViewColumn col in this.dgPoint.Columns)
                {
                    // Each visible grid column becomes a string column, including check_img while
                    // print mode shows it. The cell copy below skips check_img, so the array keeps
                    // that slot empty.
                    if (col.Visible == true)
                    {
                        table.Columns.Add(col.Name, System.Type.GetType("System.String"));
                        columns++;
                    }
                }

                foreach (DataGridViewRow row in this.dgPoint.Rows)
                {
                    bool selezionato = (bool)row.Cells["selected"].Value;
                    
                    if (selezionato == false)
                    {
                        continue;
                    }
                    
                    object[] valCmb = new Object[columns];
                    int i = 0;
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        try
                        {
                            // Fills the values in column order, skipping hidden cells and the
                            // image cell, so value i lines up with the i-th visible data column.
                            if (cell.Visible == true && cell.ColumnIndex != this.dgPoint.Columns["check_img"].Index)
                            {
                                valCmb[i] = cell.Value;
                                i++;
                            }
                        }
                        catch (Exception ex)
                        {
                            
                        }
                    }

                    table.Rows.Add(valCmb);
                } 
           


                fs.dsMain = ds.Copy();
                int count = 0;

                int numColonne = 0;
                // The checked value columns are renamed val0, val1 and so on, in table order, and
                // each checkbox caption goes into value_label at the same index. For example, with
                // only the date and power checked, DataServizio becomes val0 and Tensione becomes
                // val1.
                foreach (DataColumn column in fs.dsMain.Tables[0].Columns)
                {
                    if (column.ColumnName == "DataServizio")
                    {
                        if (this.cbNextDate.Checked)
                        {
                            fs.value_label[count] = (cbNextDate).Text;
                            column.ColumnName = "val" + count.ToString();
                            count++;
                        }
                    }
                    else if (column.ColumnName == "Contaminazione")
                    {
                        if (this.cbContaminaione.Checked)
                        {
                            fs.value_label[count] = (cbContaminaione).Text;
                            column.ColumnName = "val" + count.ToString();
                            count++;
                        }
                    }
                    else if (column.ColumnName == "Tensione")
                    {
                        if (this.cbTensione.Checked)
                        {
                            fs.value_label[count] = (cbTensione).Text;
                            column.ColumnName = "val" + count.ToString();
                            count++;
                        }
                    }
                    else if (column.ColumnName == "ContaAllarmi")
                    {
                        if (this.cbAllarmi.Checked)
                        {
                            fs.value_label[count] = (cbAllarmi).Text;
                            column.ColumnName = "val" + count.ToString();
                            count++;
                        }
                    }
                    else if (column.ColumnName == "Errori")
                    {
                        if (this.cbErrori.Checked)
                        {
                            fs.value_label[count] = (cbErrori).Text;
                            column.ColumnName = "val" + count.ToString();
                            count++;
                        }
                    }

                    numColonne++;
                }

                fs.tipo = (byte)TipiStampa.SchedaDiagnostica;
                fs.ShowDialog();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Zeroes the pass-through buffer for addresses 0 to 240 in the selected scope. Values 0
        /// and 255, and negative values, all clear every module and both loops. Any other value v
        /// clears module v/2, loop v%2.
        /// </summary>
        private void ClearValueRead(int indexCommonLine)
        {
            byte Modulo = 0;
            byte loop = 0;
            byte moduloStop = Convert.ToByte(8);
            byte loopStop = Convert.ToByte(2);

            if (indexCommonLine != 255 && indexCommonLine > 0)
            {
                Modulo = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                loop = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);
                moduloStop = Convert.ToByte(Modulo + 1);
                loopStop = Convert.ToByte(loop + 1);

            }
            else
            {
                Modulo = 0;
                loop = 0;
                moduloStop = Convert.ToByte(8);
                loopStop = Convert.ToByte(2);
            }

            for (int lm = Modulo; lm < moduloStop; lm++)
            {
                for (int l = loop; l < loopStop; l++)
                {
                    for (int id = 0; id < 241; id++)
                    {
                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[lm].PassingCmd[l].Bytes.ByDirty.Data[id] = 0;
                    }
                }
            }
            
        }

        /// <summary>
        /// Forces a full garbage collection and waits for finalizers before the handle goes away.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Lets the user pick a saved test in FormSolution. A load happens only when both Seconds
        /// and TIPOTEST come back positive. The database is the default data path, or
        /// Data\NOME_FILE.mdb under the start-up folder when a file name is set.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            FormSolution formretrlib = new FormSolution(ref _Main, ref this._Ram_Globale, this._A, this._DatiGlobali, "_openDiag");
            formretrlib.ShowDialog();

            if (formretrlib.Seconds > 0 && formretrlib.TIPOTEST > 0)
            {
                DataSet dsLoadDB = new DataSet();

                System.Data.OleDb.OleDbConnection MyConn = new System.Data.OleDb.OleDbConnection();
                string PathDB = AnchiseGeneral.PathDataDB();

                if (this._Ram_Globale.Soluzione.NOME_FILE != "")
                    PathDB = Application.StartupPath + "\\Data\\" + this._Ram_Globale.Soluzione.NOME_FILE + ".mdb";

                if (Database.ApriChiudiConnessione(ref MyConn, "", "", PathDB, true))
                {
                    dsLoadDB = Database.LoadDevice_TEST(ref this._Ram_Globale,this._Ram_Globale.Soluzione.ID_SOLUZIONE, this._A[0], this._A[1], 0, 0, formretrlib.Seconds, formretrlib.TIPOTEST, MyConn);
                    if (dsLoadDB != null)
                    { 
                        // The loaded rows carry their own module and loop, so 0 is passed as the
                        // line index.
                        this.RiempiGridfromDB(ref this.dgPoint, 0, dsLoadDB);
                    }

                }

                MyConn.Close();
            }
        }

        /// <summary>
        /// Saves the grid for one loop to the database. This needs an open solution (ID_SOLUZIONE
        /// not -1), at least one row and a single loop; 255 (all loops) shows a message. Every grid
        /// column is copied as a string, and a success message is shown when SaveDEVICE_TEST
        /// returns true.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
             if (this._Ram_Globale.Soluzione.ID_SOLUZIONE == -1)
             {
                 FormDialogMessage mydlg = new FormDialogMessage(StringheFunct.CercaStringa(100, this._DatiGlobali.StringheGlobali, 175, true), 0);
                 mydlg.ShowDialog();

                 return;
             }

             if (this.dgPoint.RowCount > 0 && this.cmbLoop.SelectedValue != null)
             {
                 int commonLineNumber = Convert.ToInt32(this.cmbLoop.SelectedValue.ToString());

                 // Module and loop come from the combo value, for example 5 gives module 2, loop
                 // 1. They are computed before the 255 check, and for 255 they are not used
                 // because the method returns.
                 byte Mod = Convert.ToByte(Convert.ToByte(commonLineNumber) / 2);
                 byte lp = Convert.ToByte(Convert.ToByte(commonLineNumber) % 2);

                 if (commonLineNumber == 255)
                 {
                     FormDialogMessage mydlg = new FormDialogMessage(StringheFunct.CercaStringa(308, this._DatiGlobali.StringheGlobali, 121, true), 0);
                     mydlg.ShowDialog();

                     return;
                 }

                 DataSet dsTEST = new DataSet();
                 DataTable tableTEST = new DataTable("DataFromDGV");
                 dsTEST.Tables.Add(tableTEST);

                 foreach (DataGridViewColumn col in this.dgPoint.Columns)
                     tableTEST.Columns.Add(col.Name, System.Type.GetType("System.String"));

                 foreach (DataGridViewRow row in this.dgPoint.Rows)
                 {

                     object[] valCmb = new Object[row.Cells.Count];

                     foreach (DataGridViewCell cell in row.Cells)
                     {
                         valCmb[cell.ColumnIndex] = cell.Value;
                     }

                     tableTEST.Rows.Add(valCmb);
                 }

                 System.Data.OleDb.OleDbConnection MyConn = new System.Data.OleDb.OleDbConnection();

                 byte Tipo_Solution = (byte)NOTIFIER_LOOP.NOTIFIER_NOTSOLUTION;


                 // The save runs only when the NOTIFIER_NOTSOLUTION enum value is above zero.
                 if (Tipo_Solution > 0)
                 {
                     string PathDB = AnchiseGeneral.PathDataDB();

                     if (this._Ram_Globale.Soluzione.NOME_FILE != "")
                         PathDB = Application.StartupPath + "\\Data\\" + this._Ram_Globale.Soluzione.NOME_FILE + ".mdb";

                     if (Database.ApriChiudiConnessione(ref MyConn, "", "", PathDB, true))
                     {
                         if (Database.SaveDEVICE_TEST(ref this._Ram_Globale, this._A[0], this._A[1], Mod, lp, MyConn, dsTEST, Convert.ToInt32(Tipo_Solution)))
                         {
                             FormDialogMessage mydlg = new FormDialogMessage(StringheFunct.CercaStringa(307, this._DatiGlobali.StringheGlobali, 100, true), 2);
                             mydlg.ShowDialog();
                         }
            
                     }


                 }

            
                 MyConn.Close();
             }

           
        }

        /// <summary>
        /// Releases the designer components container when disposing, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires cmbLoop to SelectedIndexChanged and the five checkboxes to one
        /// handler distinguished by Tag. btnReadLogger, btnPrint, btnConfirmPrint, btnCal and
        /// btnWriteCal go to the read, print toggle, print, calendar toggle and write handlers. The
        /// image list holds the unchecked image at index 0 and the checked image at index 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportDiag));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmbLoop = new System.Windows.Forms.ComboBox();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pbLegendColorRead = new System.Windows.Forms.PictureBox();
            this.lblNeverRead = new System.Windows.Forms.Label();
            this.metroUserControl1 = new MetroFramework.Controls.MetroUserControl();
            this.datePoint = new System.Windows.Forms.MonthCalendar();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.dgPoint = new System.Windows.Forms.DataGridView();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.flpEdit = new System.Windows.Forms.FlowLayoutPanel();
            this.cbNextDate = new MetroFramework.Controls.MetroCheckBox();
            this.cbContaminaione = new MetroFramework.Controls.MetroCheckBox();
            this.cbTensione = new MetroFramework.Controls.MetroCheckBox();
            this.cbAllarmi = new MetroFramework.Controls.MetroCheckBox();
            this.cbErrori = new MetroFramework.Controls.MetroCheckBox();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.btnReadLogger = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnConfirmPrint = new System.Windows.Forms.Button();
            this.btnCal = new System.Windows.Forms.Button();
            this.btnWriteCal = new System.Windows.Forms.Button();
            this.lblAlertData = new System.Windows.Forms.Label();
            this.lblAlertPoint = new System.Windows.Forms.Label();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.pnlFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLegendColorRead)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPoint)).BeginInit();
            this.pnlEdit.SuspendLayout();
            this.flpEdit.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unchecked.gif");
            this.imageList1.Images.SetKeyName(1, "checked.gif");
            // 
            // cmbLoop
            // 
            this.cmbLoop.BackColor = System.Drawing.Color.White;
            this.cmbLoop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbLoop.ForeColor = System.Drawing.Color.Black;
            this.cmbLoop.FormattingEnabled = true;
            this.cmbLoop.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbLoop.Location = new System.Drawing.Point(8, 7);
            this.cmbLoop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbLoop.Name = "cmbLoop";
            this.cmbLoop.Size = new System.Drawing.Size(129, 23);
            this.cmbLoop.TabIndex = 47;
            this.cmbLoop.SelectedIndexChanged += new System.EventHandler(this.cmbLoop_SelectionChangeCommitted);
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFilter.Controls.Add(this.lblTitle);
            this.pnlFilter.Controls.Add(this.pbLegendColorRead);
            this.pnlFilter.Controls.Add(this.lblNeverRead);
            this.pnlFilter.Controls.Add(this.metroUserControl1);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlFilter.Location = new System.Drawing.Point(629, 103);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(241, 688);
            this.pnlFilter.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTitle.ForeColor = System.Drawing.Color.Crimson;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(241, 30);
            this.lblTitle.TabIndex = 27;
            this.lblTitle.Text = "_legendaTabella";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbLegendColorRead
            // 
            this.pbLegendColorRead.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.pbLegendColorRead.Location = new System.Drawing.Point(15, 49);
            this.pbLegendColorRead.Name = "pbLegendColorRead";
            this.pbLegendColorRead.Size = new System.Drawing.Size(20, 20);
            this.pbLegendColorRead.TabIndex = 216;
            this.pbLegendColorRead.TabStop = false;
            // 
            // lblNeverRead
            // 
            this.lblNeverRead.Location = new System.Drawing.Point(41, 49);
            this.lblNeverRead.Name = "lblNeverRead";
            this.lblNeverRead.Size = new System.Drawing.Size(182, 20);
            this.lblNeverRead.TabIndex = 215;
            this.lblNeverRead.Text = "_neverReadOrOldValue";
            this.lblNeverRead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroUserControl1
            // 
            this.metroUserControl1.Location = new System.Drawing.Point(228, 571);
            this.metroUserControl1.Name = "metroUserControl1";
            this.metroUserControl1.Size = new System.Drawing.Size(150, 150);
            this.metroUserControl1.TabIndex = 214;
            this.metroUserControl1.UseSelectable = true;
            // 
            // datePoint
            // 
            this.datePoint.Location = new System.Drawing.Point(375, 219);
            this.datePoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.datePoint.Name = "datePoint";
            this.datePoint.TabIndex = 22;
            this.datePoint.Visible = false;
            this.datePoint.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.datePoint_DateSelected);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.datePoint);
            this.pnlMain.Controls.Add(this.dgPoint);
            this.pnlMain.Controls.Add(this.pnlFilter);
            this.pnlMain.Controls.Add(this.pnlEdit);
            this.pnlMain.Controls.Add(this.flpTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.DimGray;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(870, 791);
            this.pnlMain.TabIndex = 24;
            // 
            // dgPoint
            // 
            this.dgPoint.AllowUserToAddRows = false;
            this.dgPoint.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgPoint.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgPoint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPoint.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPoint.EnableHeadersVisualStyles = false;
            this.dgPoint.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgPoint.Location = new System.Drawing.Point(0, 103);
            this.dgPoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgPoint.MultiSelect = false;
            this.dgPoint.Name = "dgPoint";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPoint.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgPoint.RowHeadersVisible = false;
            this.dgPoint.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgPoint.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgPoint.RowTemplate.Height = 30;
            this.dgPoint.Size = new System.Drawing.Size(629, 688);
            this.dgPoint.TabIndex = 21;
            this.dgPoint.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoint_CellClick);
            this.dgPoint.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoint_CellDoubleClick_1);
            // 
            // pnlEdit
            // 
            this.pnlEdit.Controls.Add(this.cmbLoop);
            this.pnlEdit.Controls.Add(this.flpEdit);
            this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEdit.Location = new System.Drawing.Point(0, 54);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlEdit.Size = new System.Drawing.Size(870, 49);
            this.pnlEdit.TabIndex = 27;
            // 
            // flpEdit
            // 
            this.flpEdit.Controls.Add(this.cbNextDate);
            this.flpEdit.Controls.Add(this.cbContaminaione);
            this.flpEdit.Controls.Add(this.cbTensione);
            this.flpEdit.Controls.Add(this.cbAllarmi);
            this.flpEdit.Controls.Add(this.cbErrori);
            this.flpEdit.Location = new System.Drawing.Point(142, 8);
            this.flpEdit.Name = "flpEdit";
            this.flpEdit.Size = new System.Drawing.Size(720, 38);
            this.flpEdit.TabIndex = 28;
            // 
            // cbNextDate
            // 
            this.cbNextDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbNextDate.AutoSize = true;
            this.cbNextDate.BackColor = System.Drawing.Color.Transparent;
            this.cbNextDate.Location = new System.Drawing.Point(3, 3);
            this.cbNextDate.Name = "cbNextDate";
            this.cbNextDate.Size = new System.Drawing.Size(155, 15);
            this.cbNextDate.Style = (MetroFramework.MetroColorStyle)15;
            this.cbNextDate.TabIndex = 52;
            this.cbNextDate.Tag = "_dat";
            this.cbNextDate.Text = "_DataProssimoIntervento";
            this.cbNextDate.UseCustomBackColor = true;
            this.cbNextDate.UseCustomForeColor = true;
            this.cbNextDate.UseSelectable = true;
            this.cbNextDate.CheckedChanged += new System.EventHandler(this.cbDisableCol_CheckedChanged);
            // 
            // cbContaminaione
            // 
            this.cbContaminaione.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbContaminaione.AutoSize = true;
            this.cbContaminaione.BackColor = System.Drawing.Color.Transparent;
            this.cbContaminaione.Location = new System.Drawing.Point(164, 3);
            this.cbContaminaione.Name = "cbContaminaione";
            this.cbContaminaione.Size = new System.Drawing.Size(115, 15);
            this.cbContaminaione.Style = (MetroFramework.MetroColorStyle)15;
            this.cbContaminaione.TabIndex = 27;
            this.cbContaminaione.Tag = "_con";
            this.cbContaminaione.Text = "_Contaminazione";
            this.cbContaminaione.UseCustomBackColor = true;
            this.cbContaminaione.UseCustomForeColor = true;
            this.cbContaminaione.UseSelectable = true;
            this.cbContaminaione.CheckedChanged += new System.EventHandler(this.cbDisableCol_CheckedChanged);
            // 
            // cbTensione
            // 
            this.cbTensione.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbTensione.AutoSize = true;
            this.cbTensione.BackColor = System.Drawing.Color.Transparent;
            this.cbTensione.Cursor = System.Windows.Forms.Cursors.Default;
            this.cbTensione.Location = new System.Drawing.Point(285, 3);
            this.cbTensione.Name = "cbTensione";
            this.cbTensione.Size = new System.Drawing.Size(74, 15);
            this.cbTensione.Style = (MetroFramework.MetroColorStyle)15;
            this.cbTensione.TabIndex = 50;
            this.cbTensione.Tag = "_ten";
            this.cbTensione.Text = "_Tensione";
            this.cbTensione.UseCustomBackColor = true;
            this.cbTensione.UseCustomForeColor = true;
            this.cbTensione.UseSelectable = true;
            this.cbTensione.CheckedChanged += new System.EventHandler(this.cbDisableCol_CheckedChanged);
            // 
            // cbAllarmi
            // 
            this.cbAllarmi.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbAllarmi.AutoSize = true;
            this.cbAllarmi.BackColor = System.Drawing.Color.Transparent;
            this.cbAllarmi.Cursor = System.Windows.Forms.Cursors.Default;
            this.cbAllarmi.Location = new System.Drawing.Point(365, 3);
            this.cbAllarmi.Name = "cbAllarmi";
            this.cbAllarmi.Size = new System.Drawing.Size(66, 15);
            this.cbAllarmi.Style = (MetroFramework.MetroColorStyle)15;
            this.cbAllarmi.TabIndex = 51;
            this.cbAllarmi.Tag = "_all";
            this.cbAllarmi.Text = "_Allarmi";
            this.cbAllarmi.UseCustomBackColor = true;
            this.cbAllarmi.UseCustomForeColor = true;
            this.cbAllarmi.UseSelectable = true;
            this.cbAllarmi.CheckedChanged += new System.EventHandler(this.cbDisableCol_CheckedChanged);
            // 
            // cbErrori
            // 
            this.cbErrori.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbErrori.AutoSize = true;
            this.cbErrori.BackColor = System.Drawing.Color.Transparent;
            this.cbErrori.Location = new System.Drawing.Point(437, 3);
            this.cbErrori.Name = "cbErrori";
            this.cbErrori.Size = new System.Drawing.Size(56, 15);
            this.cbErrori.Style = (MetroFramework.MetroColorStyle)15;
            this.cbErrori.TabIndex = 49;
            this.cbErrori.Tag = "_err";
            this.cbErrori.Text = "_Errori";
            this.cbErrori.UseCustomBackColor = true;
            this.cbErrori.UseCustomForeColor = true;
            this.cbErrori.UseSelectable = true;
            this.cbErrori.CheckedChanged += new System.EventHandler(this.cbDisableCol_CheckedChanged);
            // 
            // flpTop
            // 
            this.flpTop.AutoScroll = true;
            this.flpTop.Controls.Add(this.btnReadLogger);
            this.flpTop.Controls.Add(this.btnOpen);
            this.flpTop.Controls.Add(this.btnSave);
            this.flpTop.Controls.Add(this.btnPrint);
            this.flpTop.Controls.Add(this.btnConfirmPrint);
            this.flpTop.Controls.Add(this.btnCal);
            this.flpTop.Controls.Add(this.btnWriteCal);
            this.flpTop.Controls.Add(this.lblAlertData);
            this.flpTop.Controls.Add(this.lblAlertPoint);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Padding = new System.Windows.Forms.Padding(5);
            this.flpTop.Size = new System.Drawing.Size(870, 54);
            this.flpTop.TabIndex = 26;
            // 
            // btnReadLogger
            // 
            this.btnReadLogger.BackColor = System.Drawing.Color.Green;
            this.btnReadLogger.BackgroundImage = global::PanelAnchise.Properties.Resources.UpdateWH;
            this.btnReadLogger.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReadLogger.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnReadLogger.FlatAppearance.BorderSize = 0;
            this.btnReadLogger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadLogger.ForeColor = System.Drawing.Color.DimGray;
            this.btnReadLogger.Location = new System.Drawing.Point(8, 8);
            this.btnReadLogger.Name = "btnReadLogger";
            this.btnReadLogger.Size = new System.Drawing.Size(40, 40);
            this.btnReadLogger.TabIndex = 0;
            this.btnReadLogger.UseVisualStyleBackColor = false;
            this.btnReadLogger.Click += new System.EventHandler(this.readDiag_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpen.BackColor = System.Drawing.Color.Crimson;
            this.btnOpen.BackgroundImage = global::PanelAnchise.Properties.Resources.ApriWH;
            this.btnOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOpen.FlatAppearance.BorderSize = 0;
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOpen.ForeColor = System.Drawing.Color.White;
            this.btnOpen.Location = new System.Drawing.Point(54, 8);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(40, 40);
            this.btnOpen.TabIndex = 215;
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.BackColor = System.Drawing.Color.Crimson;
            this.btnSave.BackgroundImage = global::PanelAnchise.Properties.Resources.SalvaWH;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(100, 8);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(40, 40);
            this.btnSave.TabIndex = 214;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Crimson;
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.DimGray;
            this.btnPrint.Location = new System.Drawing.Point(146, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(40, 40);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrin_Open_Click);
            // 
            // btnConfirmPrint
            // 
            this.btnConfirmPrint.BackColor = System.Drawing.Color.Green;
            this.btnConfirmPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConfirmPrint.BackgroundImage")));
            this.btnConfirmPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnConfirmPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnConfirmPrint.FlatAppearance.BorderSize = 0;
            this.btnConfirmPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirmPrint.ForeColor = System.Drawing.Color.DimGray;
            this.btnConfirmPrint.Location = new System.Drawing.Point(192, 8);
            this.btnConfirmPrint.Name = "btnConfirmPrint";
            this.btnConfirmPrint.Size = new System.Drawing.Size(40, 40);
            this.btnConfirmPrint.TabIndex = 6;
            this.btnConfirmPrint.UseVisualStyleBackColor = false;
            this.btnConfirmPrint.Visible = false;
            this.btnConfirmPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCal
            // 
            this.btnCal.BackColor = System.Drawing.Color.Crimson;
            this.btnCal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCal.BackgroundImage")));
            this.btnCal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCal.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCal.FlatAppearance.BorderSize = 0;
            this.btnCal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCal.ForeColor = System.Drawing.Color.DimGray;
            this.btnCal.Location = new System.Drawing.Point(238, 8);
            this.btnCal.Name = "btnCal";
            this.btnCal.Size = new System.Drawing.Size(40, 40);
            this.btnCal.TabIndex = 1;
            this.btnCal.UseVisualStyleBackColor = false;
            this.btnCal.Click += new System.EventHandler(this.btnOpenCal_Click);
            // 
            // btnWriteCal
            // 
            this.btnWriteCal.BackColor = System.Drawing.Color.Green;
            this.btnWriteCal.BackgroundImage = global::PanelAnchise.Properties.Resources.WriteLamp;
            this.btnWriteCal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnWriteCal.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnWriteCal.FlatAppearance.BorderSize = 0;
            this.btnWriteCal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWriteCal.ForeColor = System.Drawing.Color.DimGray;
            this.btnWriteCal.Location = new System.Drawing.Point(284, 8);
            this.btnWriteCal.Name = "btnWriteCal";
            this.btnWriteCal.Size = new System.Drawing.Size(40, 40);
            this.btnWriteCal.TabIndex = 5;
            this.btnWriteCal.UseVisualStyleBackColor = false;
            this.btnWriteCal.Visible = false;
            this.btnWriteCal.Click += new System.EventHandler(this.btnWriteCal_Click);
            // 
            // lblAlertData
            // 
            this.lblAlertData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAlertData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAlertData.ForeColor = System.Drawing.Color.Crimson;
            this.lblAlertData.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblAlertData.Location = new System.Drawing.Point(330, 8);
            this.lblAlertData.Name = "lblAlertData";
            this.lblAlertData.Size = new System.Drawing.Size(495, 40);
            this.lblAlertData.TabIndex = 216;
            this.lblAlertData.Text = "_doppio click su data prossimo intervento per impostare la data";
            this.lblAlertData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAlertData.Visible = false;
            // 
            // lblAlertPoint
            // 
            this.lblAlertPoint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAlertPoint.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAlertPoint.ForeColor = System.Drawing.Color.Crimson;
            this.lblAlertPoint.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblAlertPoint.Location = new System.Drawing.Point(8, 51);
            this.lblAlertPoint.Name = "lblAlertPoint";
            this.lblAlertPoint.Size = new System.Drawing.Size(330, 40);
            this.lblAlertPoint.TabIndex = 213;
            this.lblAlertPoint.Text = "_Click button write for set the data on module";
            this.lblAlertPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAlertPoint.Visible = false;
            // 
            // ucReportDiag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucReportDiag";
            this.Size = new System.Drawing.Size(870, 791);
            this.Load += new System.EventHandler(this.ucReportDiag_Load);
            this.pnlFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLegendColorRead)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPoint)).EndInit();
            this.pnlEdit.ResumeLayout(false);
            this.flpEdit.ResumeLayout(false);
            this.flpEdit.PerformLayout();
            this.flpTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
