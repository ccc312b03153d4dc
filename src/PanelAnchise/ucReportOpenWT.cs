/*
 * Shows walk-test events from a panel's event logger in a grid, and can print them, save them to
 * an Access database or load them back from one. The two combos list logger positions taken from
 * the RAM image in _Ram_Globale. When either combo's selection is committed, the logger entries
 * between the two positions fill a table that RiempiGridFromDataSet copies into dgWalkTest. The
 * read button reloads the logger from the device through AnchiseComm and then refills both combos.
 * Open loads a saved test through RiempiGridWalkTestDB, and Save stores the logger range between
 * the two combo values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace PanelAnchise
{
    /// <summary>
    /// Every method indexes the shared RAM image through _A, with _A[0] selecting the LanCluster
    /// and _A[1] selecting the Nodo, CanaleNodo and NetworkPrg entry, so the constructor must set
    /// both fields before any handler runs.
    /// </summary>
    public class ucReportOpenWT : System.Windows.Forms.UserControl
    {
        //Inizializzo datatype globale
        public globaldatatype _DatiGlobali = new globaldatatype();

        //Inizializzo Canale
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Only elements 0 and 1 are read; both are used as array indexes and, in some calls,
        /// converted to byte, so each must fit 0..255.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Replaced on every LeggiLogger call and closed after a successful read; between calls it
        /// holds the last channel used.
        /// </summary>
        public AnchiseComm _Comm;
        private ComboBox cmbDal;
        private ComboBox cmbAl;
        private Label lblAl;
        private Label lblDal;
        private MetroFramework.Controls.MetroRadioButton rdbRptE6;
        public DataGridView dgWalkTest;
        private Button btnLeggiLogger;
        private Panel mainPanel;
        private FlowLayoutPanel flpTitle;
        Button btnPrint;
        private ToolTip ttMenuButton;
        private Button btnSave;
        private Button btnOpen;
        private Panel panel1;
        /// <summary>
        /// Owns the tooltip created in InitializeComponent, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region ClassConstructors ----------------------------------------------------------------

        /// <summary>
        /// The order matters: InitializeComponent creates the controls that the styling, combo
        /// filling and localization calls then use.
        /// </summary>
        public ucReportOpenWT(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // Replaces the default instance with the main form's data, which must happen before
            // RiempiComboDalAlTest reads StringheGlobali for its placeholder text.
            _DatiGlobali = _Main._DatiGlobali;
            InitializeComponent();

            ImpostaGrafica();

            RiempiComboDalAlTest(cmbDal, 1);
            RiempiComboDalAlTest(cmbAl, 0);
            // A count of 1 means only the placeholder row was added, so the RAM logger holds no
            // matching entry and the logger is read from the device once; if that read fails the
            // combos keep only the placeholder.
            if(cmbDal.Items.Count <= 1)
            {
                LeggiLoggerAndUpdate();
            }    

            ImpostaLingua();

        }

        #endregion

        /// <summary>
        /// Each text is looked up in StringheGlobali by section and index through CercaStringa;
        /// this covers both labels and the four button tooltips.
        /// </summary>
        private void ImpostaLingua()
        {
            lblAl.Text = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 117, true);
            lblDal.Text = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 116, true);

            ttMenuButton.SetToolTip(btnLeggiLogger, StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 156, true));
            ttMenuButton.SetToolTip(btnPrint, StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 179, true));
            ttMenuButton.SetToolTip(btnOpen, StringheFunct.CercaStringa(308, _DatiGlobali.StringheGlobali, 110, true));
            ttMenuButton.SetToolTip(btnSave, StringheFunct.CercaStringa(308, _DatiGlobali.StringheGlobali, 111, true));

        }

        /// <summary>
        /// Invalidate followed by Refresh forces an immediate repaint, so the new colours show
        /// before the constructor continues.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPanelColor(mainPanel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPrint);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSave);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOpen);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnLeggiLogger);
            AnchiseGraphics.SetDefaultTable(dgWalkTest, backgroundGrid: false, oddRowColorEnabled: false);
            this.Invalidate();
            this.Refresh();
        }

        /// <summary>
        /// Builds a two-column table (Indice = logger position, Descrizione = date text) and binds
        /// it to cb. Start 1 keeps logger entries with EventId 152, Start 0 keeps those with
        /// EventId 153, and any other value leaves only the placeholder. For example, if entries 5
        /// and 40 of the node's cluster carry EventId 152, cmbDal lists the placeholder, then 5 and
        /// 40.
        /// </summary>
        public void RiempiComboDalAlTest(ComboBox cb, int Start)
        {
            DataSet dsDal = new System.Data.DataSet();
            dsDal.Tables.Add();

            //adding columns
            DataColumn coldsabil1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldsabil2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsDal.Tables[0].Columns.Add(coldsabil1);
            dsDal.Tables[0].Columns.Add(coldsabil2);

            //adding data
            object[] objValuesDal = new object[2];
            // Row 0 is a placeholder whose value is 0; btnSave_Click checks for the string "0" in
            // both combos to detect that nothing was chosen.
            objValuesDal[0] = 0;
            objValuesDal[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 101, true);
            // Rows.Add copies the array values into a new row, so the same array can be refilled
            // and added again inside the loop.
            dsDal.Tables[0].Rows.Add(objValuesDal);
            //carico i dati dal Logger salvato sul db
            byte MyCluster = this._Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyCluster;

            // The loop reads logger indices 0 through 19999, so Logger.Elements must hold at least
            // 20000 entries or an index exception ends the fill.
            for (int i = 0; i < 20000; i++)
            {
                // Only entries whose Cluster equals the MyCluster of this node's NetworkPrg are
                // listed.
                if (MyCluster == this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].Cluster)
                {
                    if (Start == 1)
                    {
                        if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].EventId == 152)
                        {
                            objValuesDal[0] = i;
                            DateTime date = AnchiseFunction.SecondsToDateTime(1, this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].TimeDate);
                            // The text is the short date, a space and the short-time pattern "t",
                            // both in the current culture.
                            objValuesDal[1] = date.ToShortDateString() + ' ' + date.ToString("t");
                            dsDal.Tables[0].Rows.Add(objValuesDal);
                        }
                    }
                    if (Start == 0)
                    {
                        if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].EventId == 153)
                        {
                            objValuesDal[0] = i;
                            DateTime date = AnchiseFunction.SecondsToDateTime(1, this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].TimeDate);
                            objValuesDal[1] = date.ToShortDateString() + ' ' + date.ToString("t");
                            dsDal.Tables[0].Rows.Add(objValuesDal);
                        }
                    }
                }
            }

            // SelectedIndex 0 selects the placeholder, so after a refill no range is chosen until
            // the user commits a selection.
            cb.DataSource = dsDal.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }

        /// <summary>
        /// Returns true only when the channel opens and _Comm.Read reports success. A failed open
        /// returns false without touching the progress bar, and any exception restores the cursor,
        /// logs a warning and returns false.
        /// </summary>
        public bool LeggiLogger()
        {
            bool ret = false;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                this._Comm = new AnchiseComm(_Canale);

                // With hornetGateway set, the address, port, comm type, serial settings and
                // firmware come from the cluster's channel at indexCanaleNodo, while the
                // hornetGateway flag itself still comes from this node's channel.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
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

                // Sets the retry count on the communication channel to three.
                _Comm._myCanale.MaxTent = 3;

                // Any non-negative result from open() counts as success; a negative one skips the
                // read and leaves ret false.
                if (_Comm.open() >= 0)
                {
                    //Carico da 0 la progressbar
                    _Main.pbbReW.Value = 0;
                    _Main.pbbReW.Visible = true;
                    _Main.pbbReW.Refresh();

                    //carico la label per il messaggio di attesa
                    _Main.lblReW.Visible = true;
                    _Main.lblReW.Refresh();

                    // Read fills _Ram_Globale by reference and drives the main form's progress bar
                    // and label during the transfer; the cluster and node indexes are passed as
                    // bytes.
                    ret = _Comm.Read(13, ref _Ram_Globale, ref _Main.pbbReW, 0, 0, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                    _Comm.close();
                    _Main.pbbReW.Visible = false;
                    _Main.pbbReW.Refresh();

                    _Main.lblReW.Visible = false;
                    _Main.lblReW.Refresh();
                }

                // Runs only when no exception was thrown; the catch block restores the cursor on
                // its own.
                this.Cursor = Cursors.Default;

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                logger.Warn(e.Message);
                return false;
            }

            return ret;
        }
        /// <summary>
        /// Does nothing when the grid is empty. Otherwise it copies every grid column, including
        /// the hidden ones, into a table whose string columns are named after the header texts, and
        /// shows FormStampe modally with tipo 9; any error is logged and swallowed.
        /// </summary>
        public void Stampa()
        {
            try
            {
                if (dgWalkTest.RowCount > 0)
                {
                    FormStampe frmReportA = new FormStampe(_Ram_Globale, _DatiGlobali);
                    var dsMain = new System.Data.DataSet();
                    //create new datatable with name
                    var dt = new System.Data.DataTable("DataFromDGV");
                    dsMain.Tables.Add(dt);

                    //adding column header text to datatable
                    foreach (DataGridViewColumn column in dgWalkTest.Columns)
                        dt.Columns.Add(column.HeaderText, typeof(string));

                    //adding rows to datatable
                    foreach (DataGridViewRow row in dgWalkTest.Rows)
                    {
                        object[] objValues = new object[row.Cells.Count];
                        foreach (DataGridViewCell dc in row.Cells)
                        {
                            // Values are placed by column index, so each row array follows the
                            // grid's column order.
                            objValues[dc.ColumnIndex] = dc.Value;
                        }
                        dt.Rows.Add(objValues);
                    }

                    //Passo le variabili al mio form
                    frmReportA.dsMain = dsMain.Copy();
                    frmReportA.tipo = 9;
                    frmReportA.ShowDialog();
                }
            }
            catch (Exception e)
            {

                logger.Error(e.Message);
            }
        }

        /// <summary>
        /// Refills the combos only after a successful read; the grid is not refreshed and keeps
        /// whatever range it showed before.
        /// </summary>
        public void LeggiLoggerAndUpdate()
        {
            if (LeggiLogger())
            {
                RiempiComboDalAlTest(cmbDal, 1);
                RiempiComboDalAlTest(cmbAl, 0);

            }

        }

        #region Events ---------------------------------------------------------------------------

        private void btnStampa_Click(object sender, EventArgs e)
        {
            Stampa();
        }

        ////metodo che al cambiare l'indice della combobox popola la griglia
        private void cmbDal_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DataSet dt = new DataSet();
            dt.Tables.Add();
            DataColumn col0 = new DataColumn("Address", System.Type.GetType("System.String"));
            DataColumn col1 = new DataColumn("Loop", System.Type.GetType("System.String"));
            DataColumn col2 = new DataColumn("Loop/Address", System.Type.GetType("System.String"));
            DataColumn col3 = new DataColumn("SerialNumber", System.Type.GetType("System.String"));
            DataColumn col4 = new DataColumn("Label", System.Type.GetType("System.String"));
            DataColumn col5 = new DataColumn("Zone", System.Type.GetType("System.String"));
            DataColumn col6 = new DataColumn("DateStamp", System.Type.GetType("System.String"));
            DataColumn col7 = new DataColumn("TimeStamp", System.Type.GetType("System.String"));
            DataColumn col8 = new DataColumn("Type", System.Type.GetType("System.String"));
            DataColumn col9 = new DataColumn("NLoop", System.Type.GetType("System.String"));
            DataColumn col10 = new DataColumn("NModule", System.Type.GetType("System.String"));
            dt.Tables[0].Columns.Add(col0);
            dt.Tables[0].Columns.Add(col1);
            dt.Tables[0].Columns.Add(col2);
            dt.Tables[0].Columns.Add(col3);
            dt.Tables[0].Columns.Add(col4);
            dt.Tables[0].Columns.Add(col5);
            dt.Tables[0].Columns.Add(col6);
            dt.Tables[0].Columns.Add(col7);
            dt.Tables[0].Columns.Add(col8);
            dt.Tables[0].Columns.Add(col9);
            dt.Tables[0].Columns.Add(col10);

            //carico i dati dal Logger sul datagridview
            for (int l = Convert.ToInt32(cmbDal.SelectedValue.ToString()); l <= Convert.ToInt32(cmbAl.SelectedValue.ToString()); l++)
            {
                if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[l].EventId == 232)
                {
                    // Block is split into two parts: Block / 2 is the LoopModulePrg index and
                    // Block % 2 is the LoopPrg index. For example, Block 5 gives iLOOP 2 and
                    // iMODULE 1.
                    byte iLOOP = Convert.ToByte((Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[l].Block)) / 2);
                    byte iMODULE = Convert.ToByte((Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[l].Block)) % 2);
                    byte iPoint = Convert.ToByte((this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[l].Point));

                    object[] objValues = new object[11];
                    // The point is zero-padded to three digits, so point 7 shows as "007", and
                    // column 2 for Block 5 reads "2/007".
                    objValues[0] = (iPoint).ToString("000");
                    objValues[1] = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Label;
                    objValues[2] = (iMODULE + 1).ToString() + "/" + (iPoint).ToString("000");
                    // The serial number is converted with ConvertAny2Any(…, 10, 16).
                    objValues[3] = AnchiseFunction.ConvertAny2Any(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Device[iPoint].SerialNumber.ToString(), 10, 16);
                    objValues[4] = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Device[iPoint].CommonLinePrg.Label;
                    // The zone label is filled only when Zona is at most 1000; otherwise the cell
                    // stays null and shows as an empty string in the grid.
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Device[iPoint].CommonLinePrg.Zona <= 1000)
                        objValues[5] = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Device[iPoint].CommonLinePrg.Zona].Label;
                    DateTime date = AnchiseFunction.SecondsToDateTime(1, this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[l].TimeDate);
                    objValues[6] = date.ToShortDateString();
                    objValues[7] = date.ToString("t");
                    objValues[8] = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Device[iPoint].CommonLinePrg.Type;
                    // Column 9 receives iMODULE and column 10 receives iLOOP;
                    // RiempiGridFromDataSet copies by position and hides both columns.
                    objValues[9] = iMODULE;
                    objValues[10] = iLOOP;

                    dt.Tables[0].Rows.Add(objValues);
                }
            }
            //carico i dati filtrati nel datagridview
            RiempiGridFromDataSet(dt);
        }

        /// <summary>
        /// Builds the same 11-column layout as the combo handler from a loaded table with BLOCK,
        /// POINT and TIMEDATE columns. The fifth column name differs ("Zona"), but that has no
        /// effect because the grid copies by position. A BLOCK value that is not a number in 0..255
        /// throws outside the per-row try and ends the method.
        /// </summary>
        public void RiempiGridWalkTestDB(DataSet dsDB)
        {
            DataSet dt = new DataSet();
            dt.Tables.Add();

            //adding columns
            DataColumn col0 = new DataColumn("Address", System.Type.GetType("System.String"));
            DataColumn col1 = new DataColumn("Loop", System.Type.GetType("System.String"));
            DataColumn col2 = new DataColumn("Loop/Address", System.Type.GetType("System.String"));
            DataColumn col3 = new DataColumn("SerialNumber", System.Type.GetType("System.String"));
            DataColumn col4 = new DataColumn("Label", System.Type.GetType("System.String"));
            DataColumn col5 = new DataColumn("Zona", System.Type.GetType("System.String"));
            DataColumn col6 = new DataColumn("DateStamp", System.Type.GetType("System.String"));
            DataColumn col7 = new DataColumn("TimeStamp", System.Type.GetType("System.String"));
            DataColumn col8 = new DataColumn("Type", System.Type.GetType("System.String"));
            DataColumn col9 = new DataColumn("NLoop", System.Type.GetType("System.String"));
            DataColumn col10 = new DataColumn("NModule", System.Type.GetType("System.String"));
            dt.Tables[0].Columns.Add(col0);
            dt.Tables[0].Columns.Add(col1);
            dt.Tables[0].Columns.Add(col2);
            dt.Tables[0].Columns.Add(col3);
            dt.Tables[0].Columns.Add(col4);
            dt.Tables[0].Columns.Add(col5);
            dt.Tables[0].Columns.Add(col6);
            dt.Tables[0].Columns.Add(col7);
            dt.Tables[0].Columns.Add(col8);
            dt.Tables[0].Columns.Add(col9);
            dt.Tables[0].Columns.Add(col10);

            //carico i dati dal db sul datagridview
            for (int l = 0; l < dsDB.Tables[0].Rows.Count; l++)
            {

                byte iLOOP = Convert.ToByte((Convert.ToByte(dsDB.Tables[0].Rows[l]["BLOCK"].ToString())) / 2);
                byte iMODULE = Convert.ToByte((Convert.ToByte(dsDB.Tables[0].Rows[l]["BLOCK"].ToString())) % 2);
                byte Point = 0;
                // A POINT above 241 leaves Point at 0, and the test below then skips that row, the
                // same as a stored point of 0.
                if (Convert.ToInt32(dsDB.Tables[0].Rows[l]["POINT"].ToString()) <= 241)
                    Point = Convert.ToByte(dsDB.Tables[0].Rows[l]["POINT"].ToString());
                if (Point > 0)
                {
                    // Any lookup or conversion failure for a single row is logged and only that
                    // row is dropped; the remaining rows are still added.
                    try
                    {
                        object[] objValues = new object[11];
                        objValues[0] = Point.ToString("000");
                        objValues[1] = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Label;
                        objValues[2] = (iMODULE + 1).ToString() + "/" + Point.ToString("000");
                        objValues[3] = AnchiseFunction.ConvertAny2Any(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Device[Point].SerialNumber.ToString(), 10, 16);
                        objValues[4] = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Device[Point].CommonLinePrg.Label;
                        if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Device[Point].CommonLinePrg.Zona <= 1000)
                            objValues[5] = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Device[Point].CommonLinePrg.Zona].Label;
                        objValues[6] = "";
                        objValues[7] = "";
                        objValues[8] = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLOOP].LoopPrg[iMODULE].Device[Point].CommonLinePrg.Type;
                        objValues[9] = iMODULE;
                        objValues[10] = iLOOP;
                        // The stored TIMEDATE is parsed as an unsigned number of seconds and
                        // replaces the empty date and time placed in columns 6 and 7 just above;
                        // because the row is added only after this succeeds, a bad date drops the
                        // row.
                        DateTime date = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[l]["TIMEDATE"].ToString()));
                        objValues[6] = date.ToShortDateString();
                        objValues[7] = date.ToString("t");

                        dt.Tables[0].Rows.Add(objValues);
                    }
                    catch (Exception ex)
                    {

                        logger.Error(ex.Message);
                    }
                }
            }
            //carico i dati filtrati nel datagridview
            RiempiGridFromDataSet(dt);
        }
        /// <summary>
        /// Rebuilds the grid's columns on every call and copies the first 11 fields of each row by
        /// position, so the input table must have at least 11 columns. DBNull and null values
        /// become empty strings through ToString.
        /// </summary>
        public void RiempiGridFromDataSet(DataSet dt)
        {
            dgWalkTest.Columns.Clear();
            dgWalkTest.Columns.Add("Address", "Address");
            dgWalkTest.Columns.Add("Loop", "Loop");
            dgWalkTest.Columns.Add("Loop/Address", "Loop/Address");
            dgWalkTest.Columns.Add("SerialNumber", "SerialNumber");
            dgWalkTest.Columns.Add("Label", "Label");
            dgWalkTest.Columns.Add("Zone", "Zone");
            dgWalkTest.Columns.Add("DateStamp", "DateStamp");
            dgWalkTest.Columns.Add("TimeStamp", "TimeStamp");
            dgWalkTest.Columns.Add("Type", "Type");
            dgWalkTest.Columns.Add("NLoop", "NLoop");
            dgWalkTest.Columns.Add("NModule", "NModule");

            // The grid is filled row by row rather than by binding, so any earlier DataSource is
            // dropped.
            dgWalkTest.DataSource = null;

            //carico i dati dal db sul datagridview
            for (int i = 0; i < dt.Tables[0].Rows.Count; i++)
            {
                dgWalkTest.Rows.Add();
                dgWalkTest.Rows[i].Cells[0].Value = dt.Tables[0].Rows[i][0].ToString();
                dgWalkTest.Rows[i].Cells[1].Value = dt.Tables[0].Rows[i][1].ToString();
                dgWalkTest.Rows[i].Cells[2].Value = dt.Tables[0].Rows[i][2].ToString();
                dgWalkTest.Rows[i].Cells[3].Value = dt.Tables[0].Rows[i][3].ToString();
                dgWalkTest.Rows[i].Cells[4].Value = dt.Tables[0].Rows[i][4].ToString();
                dgWalkTest.Rows[i].Cells[5].Value = dt.Tables[0].Rows[i][5].ToString();
                dgWalkTest.Rows[i].Cells[6].Value = dt.Tables[0].Rows[i][6].ToString();
                dgWalkTest.Rows[i].Cells[7].Value = dt.Tables[0].Rows[i][7].ToString();
                dgWalkTest.Rows[i].Cells[8].Value = dt.Tables[0].Rows[i][8].ToString();
                dgWalkTest.Rows[i].Cells[9].Value = dt.Tables[0].Rows[i][9].ToString();
                dgWalkTest.Rows[i].Cells[10].Value = dt.Tables[0].Rows[i][10].ToString();
                dgWalkTest.Rows[i].MinimumHeight = 32;
            }

            dgWalkTest.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgWalkTest.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

            // The Type, NLoop and NModule columns stay in the grid and reach Stampa, but they are
            // not shown.
            dgWalkTest.Columns["Type"].Visible = false;
            dgWalkTest.Columns[9].Visible = false;
            dgWalkTest.Columns[10].Visible = false;

            // Adding rows leaves the first row selected; clearing the selection means the grid
            // opens with no row highlighted.
            dgWalkTest.ClearSelection();
        }


        private void btnLeggiLogger_Click(object sender, EventArgs e)
        {
            LeggiLoggerAndUpdate();
        }

        /// <summary>
        /// Forces a full garbage collection and waits for finalizers whenever the control's window
        /// handle is destroyed, before base handling runs.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Saving stops with a message when ID_SOLUZIONE is -1, or when the grid is empty or both
        /// combos are on the placeholder. After btnOpen_Click both combos are reset to the
        /// placeholder, so a loaded test cannot be saved again until a new range is chosen. The
        /// saved range is taken from the combo values, not from the grid rows.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_Ram_Globale.Soluzione.ID_SOLUZIONE == -1)
            {
                var bx = new FormDialogMessage(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 175, true),
                    FormDialogMessage.ICONTYPE.INFORMATION);
                bx.ShowDialog();
            }
            else
            {
                if (dgWalkTest.Rows.Count < 1 || (cmbDal.SelectedValue.ToString() == "0" && cmbAl.SelectedValue.ToString() == "0"))
                {
                    FormDialogMessage bx =
                       new FormDialogMessage(StringheFunct.CercaStringa(308, _DatiGlobali.StringheGlobali, 108, true),
                           FormDialogMessage.ICONTYPE.INFORMATION);
                    bx.ShowDialog();
                }
                else
                {
                    //carico una form con uno stile grafico simile a una messageBox
                    FormDialogStringa myFormMB = new FormDialogStringa(_DatiGlobali, StringheFunct.CercaStringa(308, _DatiGlobali.StringheGlobali, 107, true), 0);
                    // A dialog result other than OK cancels the save before any database work.
                    myFormMB.ShowDialog();

                    //verifico se inserito un nome se nò esco
                    if (myFormMB.DialogResult != DialogResult.OK)
                        return;

                    //salvo il nome per riutilizzarlo
                    string strPROVA_ALARM = myFormMB.return_string;

                    //normal connection
                    OleDbConnection conn = new OleDbConnection();
                    //L'Ora è espressa in secondi, viene riconvertita quando c'è necessità
                    uint ora1 = AnchiseFunction.DateTimeToSeconds(1, System.DateTime.Now);
                    // The current time is converted to seconds and passed to SaveWALKTEST as the
                    // save timestamp.
                    System.DateTime d = AnchiseFunction.SecondsToDateTime(1, ora1);

                    //apro il db deciso a tavolino
                    string Path = AnchiseGeneral.PathDataDB();
                    //siamo in open walk test
                    if (_Ram_Globale.Soluzione.NOME_FILE != "")
                        Path = Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";

                    // When a solution file name is set, the database is Data\<NOME_FILE>.mdb under
                    // the startup folder; otherwise it is the path from PathDataDB.
                    bool res = Database.ApriChiudiConnessione(ref conn, "", "", Path, true);

                    if (res)
                    {
                        // For example, with cmbDal on value 5 and cmbAl on value 40, logger
                        // positions 5 and 40 are passed as the range together with the chosen
                        // name.
                        if (Database.SaveWALKTEST(ref _Ram_Globale, this._A[0], this._A[1], conn, Convert.ToUInt32(cmbDal.SelectedValue.ToString()), Convert.ToUInt32(cmbAl.SelectedValue.ToString()), strPROVA_ALARM, ora1))
                        {
                            //messaggio ok
                            FormDialogMessage bx1 = new FormDialogMessage(StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 173, true),
                            FormDialogMessage.ICONTYPE.OK);
                            bx1.ShowDialog();
                        }
                    }
                    // Close runs whether or not the connection opened or the save succeeded.
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Loading proceeds only when FormSolution returns positive Seconds and TIPOTEST;
        /// cancelling leaves the grid unchanged.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            FormSolution frmApri = new FormSolution(ref _Main, ref _Ram_Globale, this._A, this._DatiGlobali, "_openWT");
            frmApri.ShowDialog();

            if (frmApri.Seconds > 0 && frmApri.TIPOTEST > 0)
            {
                string OrarioSoluzione = "";

                //apro il db deciso a tavolino
                //i campi dipendono dal tipo di report quindo passo il tipo ed esco se si verifica un blocco

                DataSet dsDB = new DataSet();

                OleDbConnection conn = new OleDbConnection();
                // Loading reads from the open solution's database, or the default data database
                // path when no solution file is named.
                string Path = AnchiseGeneral.PathDataDB();
                if (_Ram_Globale.Soluzione.NOME_FILE != "")
                    Path = Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";

                bool res = Database.ApriChiudiConnessione(ref conn, "", "", Path, true);

                if (res)
                {
                    byte Box = Convert.ToByte(_A[0]);

                    // A null result leaves the grid and the combos as they were.
                    dsDB = Database.LoadWALKTEST(ref _Ram_Globale, Box, _A[1], conn, Convert.ToUInt32(frmApri.TIPOTEST), "", frmApri.Seconds);
                    if (dsDB != null)
                    {
                        // Setting SelectedIndex in code does not raise SelectionChangeCommitted,
                        // so resetting the combos here does not rebuild the grid from the RAM
                        // logger and overwrite the loaded rows.
                        cmbDal.SelectedIndex = 0;
                        cmbAl.SelectedIndex = 0;
                        RiempiGridWalkTestDB(dsDB);
                    }
                }
                // Close runs whether or not the connection opened or any data was loaded.
                conn.Close();
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the components container, and with it the tooltip, only on an explicit dispose,
        /// then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportOpenWT));
            lblAl = new Label();
            lblDal = new Label();
            cmbAl = new ComboBox();
            cmbAl.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDal = new ComboBox();
            cmbDal.DropDownStyle = ComboBoxStyle.DropDownList;
            dgWalkTest = new DataGridView();
            mainPanel = new Panel();
            panel1 = new Panel();
            flpTitle = new FlowLayoutPanel();
            btnOpen = new Button();
            btnSave = new Button();
            btnPrint = new Button();
            btnLeggiLogger = new Button();
            ttMenuButton = new ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)dgWalkTest).BeginInit();
            mainPanel.SuspendLayout();
            panel1.SuspendLayout();
            flpTitle.SuspendLayout();
            SuspendLayout();
            // 
            // lblAl
            // 
            lblAl.AutoSize = true;
            lblAl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblAl.ForeColor = System.Drawing.Color.DimGray;
            lblAl.Location = new System.Drawing.Point(223, 11);
            lblAl.Name = "lblAl";
            lblAl.Size = new System.Drawing.Size(24, 15);
            lblAl.TabIndex = 206;
            lblAl.Text = "_Al";
            // 
            // lblDal
            // 
            lblDal.AutoSize = true;
            lblDal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDal.ForeColor = System.Drawing.Color.DimGray;
            lblDal.Location = new System.Drawing.Point(8, 11);
            lblDal.Name = "lblDal";
            lblDal.Size = new System.Drawing.Size(33, 15);
            lblDal.TabIndex = 205;
            lblDal.Text = "_Dal";
            // 
            // cmbAl
            // 
            cmbAl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbAl.ForeColor = System.Drawing.Color.DimGray;
            cmbAl.FormattingEnabled = true;
            cmbAl.Location = new System.Drawing.Point(253, 7);
            cmbAl.Margin = new Padding(3, 2, 3, 2);
            cmbAl.Name = "cmbAl";
            cmbAl.Size = new System.Drawing.Size(167, 23);
            cmbAl.TabIndex = 201;
            cmbAl.SelectionChangeCommitted += cmbDal_SelectionChangeCommitted;
            // 
            // cmbDal
            // 
            cmbDal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbDal.ForeColor = System.Drawing.Color.DimGray;
            cmbDal.FormattingEnabled = true;
            cmbDal.Location = new System.Drawing.Point(47, 7);
            cmbDal.Margin = new Padding(3, 2, 3, 2);
            cmbDal.Name = "cmbDal";
            cmbDal.Size = new System.Drawing.Size(170, 23);
            cmbDal.TabIndex = 200;
            cmbDal.SelectionChangeCommitted += cmbDal_SelectionChangeCommitted;
            // 
            // dgWalkTest
            // 
            dgWalkTest.AllowUserToAddRows = false;
            dgWalkTest.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgWalkTest.BackgroundColor = System.Drawing.Color.White;
            dgWalkTest.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgWalkTest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgWalkTest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgWalkTest.DefaultCellStyle = dataGridViewCellStyle2;
            dgWalkTest.Dock = DockStyle.Fill;
            dgWalkTest.EnableHeadersVisualStyles = false;
            dgWalkTest.GridColor = System.Drawing.Color.DimGray;
            dgWalkTest.Location = new System.Drawing.Point(0, 94);
            dgWalkTest.Margin = new Padding(3, 2, 3, 2);
            dgWalkTest.MultiSelect = false;
            dgWalkTest.Name = "dgWalkTest";
            dgWalkTest.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dgWalkTest.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgWalkTest.RowHeadersVisible = false;
            dgWalkTest.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dgWalkTest.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dgWalkTest.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgWalkTest.Size = new System.Drawing.Size(870, 697);
            dgWalkTest.TabIndex = 21;
            // 
            // mainPanel
            // 
            mainPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            mainPanel.Controls.Add(dgWalkTest);
            mainPanel.Controls.Add(panel1);
            mainPanel.Controls.Add(flpTitle);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new System.Drawing.Size(870, 791);
            mainPanel.TabIndex = 135;
            // 
            // panel1
            // 
            panel1.Controls.Add(lblDal);
            panel1.Controls.Add(cmbAl);
            panel1.Controls.Add(lblAl);
            panel1.Controls.Add(cmbDal);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 54);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(870, 40);
            panel1.TabIndex = 212;
            // 
            // flpTitle
            // 
            flpTitle.Controls.Add(btnOpen);
            flpTitle.Controls.Add(btnSave);
            flpTitle.Controls.Add(btnPrint);
            flpTitle.Controls.Add(btnLeggiLogger);
            flpTitle.Dock = DockStyle.Top;
            flpTitle.Location = new System.Drawing.Point(0, 0);
            flpTitle.Name = "flpTitle";
            flpTitle.Padding = new Padding(5);
            flpTitle.Size = new System.Drawing.Size(870, 54);
            flpTitle.TabIndex = 211;
            // 
            // btnOpen
            // 
            btnOpen.Anchor = AnchorStyles.None;
            btnOpen.BackColor = System.Drawing.Color.Crimson;
            btnOpen.BackgroundImage = Properties.Resources.ApriWH;
            btnOpen.BackgroundImageLayout = ImageLayout.Zoom;
            btnOpen.FlatAppearance.BorderSize = 0;
            btnOpen.FlatStyle = FlatStyle.Flat;
            btnOpen.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnOpen.ForeColor = System.Drawing.Color.White;
            btnOpen.Location = new System.Drawing.Point(8, 8);
            btnOpen.Margin = new Padding(3, 2, 3, 2);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new System.Drawing.Size(40, 40);
            btnOpen.TabIndex = 212;
            btnOpen.UseVisualStyleBackColor = false;
            btnOpen.Click += btnOpen_Click;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.None;
            btnSave.BackColor = System.Drawing.Color.Crimson;
            btnSave.BackgroundImage = Properties.Resources.SalvaWH;
            btnSave.BackgroundImageLayout = ImageLayout.Zoom;
            btnSave.FlatAppearance.BorderSize = 0;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnSave.ForeColor = System.Drawing.Color.White;
            btnSave.Location = new System.Drawing.Point(54, 8);
            btnSave.Margin = new Padding(3, 2, 3, 2);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(40, 40);
            btnSave.TabIndex = 211;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            // 
            // btnPrint
            // 
            btnPrint.Anchor = AnchorStyles.None;
            btnPrint.BackColor = System.Drawing.Color.Crimson;
            btnPrint.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnPrint.BackgroundImage");
            btnPrint.BackgroundImageLayout = ImageLayout.Zoom;
            btnPrint.Cursor = Cursors.Default;
            btnPrint.FlatAppearance.BorderSize = 0;
            btnPrint.FlatStyle = FlatStyle.Flat;
            btnPrint.ForeColor = System.Drawing.Color.DimGray;
            btnPrint.Location = new System.Drawing.Point(100, 8);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(40, 40);
            btnPrint.TabIndex = 210;
            btnPrint.UseVisualStyleBackColor = false;
            btnPrint.Click += btnStampa_Click;
            // 
            // btnLeggiLogger
            // 
            btnLeggiLogger.Anchor = AnchorStyles.None;
            btnLeggiLogger.BackColor = System.Drawing.Color.Green;
            btnLeggiLogger.BackgroundImage = Properties.Resources.UpdateWH;
            btnLeggiLogger.BackgroundImageLayout = ImageLayout.Zoom;
            btnLeggiLogger.FlatAppearance.BorderSize = 0;
            btnLeggiLogger.FlatStyle = FlatStyle.Flat;
            btnLeggiLogger.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnLeggiLogger.ForeColor = System.Drawing.Color.White;
            btnLeggiLogger.Location = new System.Drawing.Point(146, 8);
            btnLeggiLogger.Margin = new Padding(3, 2, 3, 2);
            btnLeggiLogger.Name = "btnLeggiLogger";
            btnLeggiLogger.Size = new System.Drawing.Size(40, 40);
            btnLeggiLogger.TabIndex = 207;
            btnLeggiLogger.UseVisualStyleBackColor = false;
            btnLeggiLogger.Click += btnLeggiLogger_Click;
            // 
            // ucReportOpenWT
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoScroll = true;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(mainPanel);
            Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ForeColor = System.Drawing.Color.DeepSkyBlue;
            Margin = new Padding(3, 4, 3, 4);
            Name = "ucReportOpenWT";
            Size = new System.Drawing.Size(870, 791);
            ((System.ComponentModel.ISupportInitialize)dgWalkTest).EndInit();
            mainPanel.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            flpTitle.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// A single static logger shared by all instances; the catch blocks in LeggiLogger, Stampa
        /// and RiempiGridWalkTestDB write to it.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
