/*
 * Hosts the report screens: tabs with grids, calendars, walk-test controls and report-type radio
 * buttons. The constructor stores the main form, the shared RAM structure and the index array
 * `_A`, and takes the global data (including the string table) from the main form. It then builds
 * the controls, styles them and fills the combos, and sets the localized texts last. Every combo
 * filler builds a one-table DataSet with string columns "Indice" and "Descrizione", whose first
 * row is index 0 with string 101, and binds it to the combo. `_A[0]` picks the LAN cluster and
 * `_A[1]` the node and network entry inside it, so the walk-test combos only show logger events of
 * that one node. The two `Load...DB` methods open modal forms that get the same shared RAM, global
 * data and `_A`.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using NLog;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace PanelAnchise
{
    public partial class ucReport : UserControl
    {
        private const string READ_TYPE_CONTAMINAZIONE = "_CONTA";
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        public FormMain _Main;
        /// <summary>
        /// Shared RAM image holding LAN clusters, their network programming, nodes and loggers; the
        /// cluster lookup and the walk-test combo fillers read it directly.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index pair into `_Ram_Globale`: `_A[0]` selects the `LanCluster` entry and `_A[1]`
        /// selects both the `NetworkPrg` and the `Nodo` entry within it. It must have at least two
        /// elements before the constructor runs, because the combo fillers read both.
        /// </summary>
        public int[] _A;
        public AnchiseComm _Comm;
        private const string READ_TYPE_POWER = "_POWER";
        private const string READ_TYPE_ALLARM = "_ALLARM";
        private const string READ_TYPE_ERROR = "_ERROR";
        private const int MAX_NUM_READ = 10;
        private System.Windows.Forms.SplitContainer spcEmeegencyLight;
        private System.Windows.Forms.Label lblModulo;
        public System.Windows.Forms.ComboBox cmbModulo;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.DataGridView dgLampade;
        private System.Windows.Forms.MonthCalendar mocLampade;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Timer timerWalkTest;
        private System.Windows.Forms.ComboBox cmbDal;
        private System.Windows.Forms.ComboBox cmbAl;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblAl;
        private System.Windows.Forms.Label lblDal;
        private System.Windows.Forms.Label lblWalkTest;
        public MetroFramework.Controls.MetroTabControl mtbReport;
        public MetroFramework.Controls.MetroTabPage mtbEmergencyLight;
        public System.Windows.Forms.TabPage mtbTestReport;
        public System.Windows.Forms.TabPage mtbDiagnostica;
        private System.Windows.Forms.GroupBox grbTipoRptE;
        private System.Windows.Forms.Label lblRptE6;
        private System.Windows.Forms.Label lblRptE5;
        private System.Windows.Forms.Label lblRptE4;
        private System.Windows.Forms.Label lblRptE3;
        private System.Windows.Forms.Label lblRptE2;
        private MetroFramework.Controls.MetroRadioButton rdbRptE6;
        private MetroFramework.Controls.MetroRadioButton rdbRptE5;
        private MetroFramework.Controls.MetroRadioButton rdbRptE4;
        private MetroFramework.Controls.MetroRadioButton rdbRptE3;
        private MetroFramework.Controls.MetroRadioButton rdbRptE2;
        private System.Windows.Forms.Label lblRptE1;
        private MetroFramework.Controls.MetroRadioButton rdbRptE1;
        private System.Windows.Forms.SplitContainer spcTestReport;
        public System.Windows.Forms.DataGridView dgWalkTest;
        private System.Windows.Forms.GroupBox grbTipoRptT;
        private System.Windows.Forms.Label lblRptT3;
        private System.Windows.Forms.Label lblRptT2;
        private MetroFramework.Controls.MetroRadioButton rdbRptT3;
        private MetroFramework.Controls.MetroRadioButton rdbRptT2;
        private System.Windows.Forms.Label lblRptT1;
        private MetroFramework.Controls.MetroRadioButton rdbRptT1;
        private System.Windows.Forms.GroupBox grbData;
        private System.Windows.Forms.GroupBox grbDeviceE;
        private System.Windows.Forms.Label lblAlert;
        private System.Windows.Forms.Button btnLeggiLogger;
        private System.Windows.Forms.Button btnModulo;
        public System.Windows.Forms.DataGridView dgPoint;
        private System.Windows.Forms.MonthCalendar mocPoint;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Label lblAlertPoint;
        private System.Windows.Forms.GroupBox grbTipoRptD;
        private MetroFramework.Controls.MetroRadioButton rdbRptD4;
        private MetroFramework.Controls.MetroRadioButton rdbRptD3;
        private MetroFramework.Controls.MetroRadioButton rdbRptD2;
        private MetroFramework.Controls.MetroRadioButton rdbRptD1;
        private System.Windows.Forms.Button btnContaminazione;
        private System.Windows.Forms.GroupBox grbDeviceD;
        public System.Windows.Forms.ComboBox cmbModuloD;
        private System.Windows.Forms.Label lblModuloD;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMargin;
        private System.DirectoryServices.DirectorySearcher directorySearcher1;
        private System.Windows.Forms.Panel pnlMarginLeft;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        public bool AggiornaStruttura = true;
        /// <summary>
        /// The field initializer's instance is replaced in the constructor by the main form's
        /// global data, so string lookups here use the main form's table.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        public int OnWalkTest = 0;
        private List<int> listZone = new List<int>();
        private List<AnchiseGeneral.T_LogElement> LoggerElem = new List<AnchiseGeneral.T_LogElement>();
        public ushort lastEvent = 0;
        public int FormWalkTest = 0;
        public string TipoReport = "1";
        private bool[] sel = new bool[1];
        private bool inPausa = false;
        public ushort[] MyCounter = new ushort[256];
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The order matters. `_Main` and `_DatiGlobali` are set before any call that reads
        /// `StringheGlobali`, and `InitializeComponent` runs before any step touches a control. The
        /// combos are filled before `ImpostaLingua` sets the texts.
        /// </summary>
        public ucReport(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            this._Main = Main;
            this._Ram_Globale = Ram_Globale;
            this._A = A;
            // Must come before the combo fillers and `ImpostaLingua`, since both look up strings
            // in `StringheGlobali`; otherwise they would read the empty initializer instance.
            this._DatiGlobali = _Main._DatiGlobali;
            InitializeComponent();
            ImpostaGrafica();
            RiempiComboDeviceFilter(cmbModuloD);
            RiempiComboDeviceFilter(cmbModulo);
            // `cmbDal` lists the node's logger entries with event 152 (Start = 1), and `cmbAl`
            // those with event 153 (Start = 0); both keep the extra first row with index 0.
            RiempiComboDalAlTest(ref cmbDal, 1);
            RiempiComboDalAlTest(ref cmbAl, 0);
            ImpostaLingua();
        }
        /// <summary>
        /// Sets every caption through `CercaStringa` with the fixed first argument 240 and a
        /// per-control string id. Some ids are shared on purpose: 105 for the three report-type
        /// group boxes, 118 for both device labels, 166 for both device group boxes and 171 for
        /// both alert labels.
        /// </summary>
        private void ImpostaLingua()
        {
            grbTipoRptE.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 105, true);
            grbTipoRptT.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 105, true);
            grbTipoRptD.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 105, true);
            btnPlay.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 122, true);
            btnPause.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 123, true);
            btnStop.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 124, true);
            btnExit.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 125, true);
            lblModulo.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 118, true);
            lblModuloD.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 118, true);
            lblAl.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 117, true);
            lblDal.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 116, true);
            lblWalkTest.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 126, true);
            btnLeggiLogger.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 156, true);
            lblRptE1.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 106, true);
            lblRptE2.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 107, true);
            lblRptE3.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 108, true);
            lblRptE4.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 109, true);
            lblRptE5.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 110, true);
            lblRptE6.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 111, true);
            lblRptT1.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 113, true);
            lblRptT2.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 114, true);
            lblRptT3.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 115, true);
            mtbDiagnostica.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 164, true);
            mtbEmergencyLight.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 102, true);
            mtbTestReport.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 165, true);
            grbDeviceD.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 166, true);
            grbDeviceE.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 166, true);
            btnContaminazione.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 168, true);
            rdbRptD1.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 112, true);
            rdbRptD2.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 154, true);
            rdbRptD3.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 167, true);
            rdbRptD4.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 176, true);
            grbData.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 170, true);
            btnModulo.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 169, true);
            lblAlert.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 171, true);
            lblAlertPoint.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 171, true);
            lblTitle.Text = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 177, true);
        }
        /// <summary>
        /// Applies the shared default colours to the control, the main panel, the primary button
        /// and the point grid, then overrides the grid's selection colours and the title and alert
        /// fonts. Invalidate followed by Refresh forces an immediate repaint with the new styling.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPanelColor(this.mainPanel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnContaminazione);
            AnchiseGraphics.SetDefaultTable(this.dgPoint, false, false);
            // Set on the RowTemplate, so only rows the grid creates after this point get these
            // selection colours.
            this.dgPoint.RowTemplate.DefaultCellStyle.SelectionBackColor = AnchiseGraphics.praesidia_bk_color_light_secondary;
            this.dgPoint.RowTemplate.DefaultCellStyle.SelectionForeColor = AnchiseGraphics.praesidia_font_color_dark;
            this.lblTitle.Font = AnchiseGraphics.praesidia_font_style_l_b;
            this.lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            this.lblAlertPoint.Font = AnchiseGraphics.praesidia_font_style_m_b;
            this.lblAlertPoint.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            this.Invalidate();
            this.Refresh();
        }
        /// <summary>
        /// Builds four rows with indices 0 to 3 and string ids 101 to 104. Although integers are
        /// stored, the "Indice" column is typed String, so the DataTable converts them and
        /// `SelectedValue` returns "0" to "3" as strings.
        /// </summary>
        public void RiempiComboGruppoRpt(ref System.Windows.Forms.ComboBox cb)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);
            object[] newrow = new object[2];
            newrow[0] = 0;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 101, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 1;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 102, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 2;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 103, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 3;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 104, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            // `DataSource` is bound first and `SelectedIndex` 0 selects the first row;
            // `DisplayMember` and `ValueMember` are set afterwards, and the combo picks them up.
            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Maps a cluster number to the position of the first present `LanCluster` entry among
        /// entries 0 to 19 whose `NetworkPrg` entry at that same position has a matching
        /// `MyCluster`. For example, if cluster is 7 and entry 3 is the first present entry with
        /// `NetworkPrg[3].MyCluster == 7`, the result is 3. The value 255 is passed through
        /// unchanged without scanning. If no entry matches, the result stays 0, the same value a
        /// match at entry 0 returns.
        /// </summary>
        public byte indiceClusterFromCombo(byte cluster)
        {
            byte index = 0;

            if (cluster != 255)
            {
                for (byte i = 0; i < 20; i++)
                {
                    if (_Ram_Globale.LanCluster[i].IsPresente == true)
                    {
                        // The loop variable indexes both the `LanCluster` array and its
                        // `NetworkPrg` array, so only the diagonal pair (i, i) is compared.
                        if (cluster == _Ram_Globale.LanCluster[i].NetworkPrg[i].MyCluster)
                        {
                            index = i;
                            break;
                        }
                    }
                }
            }
            else
            {
                index = 255;
            }

            return (index);
        }
        /// <summary>
        /// Lists the current node's walk-test events for the selected start or end combo. After the
        /// fixed first row (index 0, string 101), it reads the node's own cluster from
        /// `NetworkPrg[_A[1]].MyCluster`. It then scans logger positions 0 to 19999 of
        /// `Nodo[_A[1]]`, keeping elements in that cluster whose `EventId` is 152 when Start is 1
        /// or 153 when Start is 0. Any other Start value leaves only the first row.
        /// </summary>
        public void RiempiComboDalAlTest(ref System.Windows.Forms.ComboBox cb, int Start)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);
            object[] newrow = new object[2];
            newrow[0] = 0;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 101, true);
            ds.Tables[0].Rows.Add(newrow);
            byte indiceCluster;
            // The cluster is taken from the network programming entry, while the logger entries
            // come from the node entry; both use the same `_A[1]` position.
            indiceCluster = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyCluster;
            for (int i = 0; i < 20000; i++)
            {
                if (indiceCluster == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].Cluster)
                {
                    if (Start == 1)
                    {
                        if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].EventId == 152)
                        {
                            // The row key is the logger position itself. For example, a matching
                            // element at position 57 becomes row ("57", its date and time), so the
                            // selected value points straight back into `Logger.Elements`.
                            newrow[0] = i;
                            DateTime dtLog;
                            // `TimeDate` is a seconds count converted by `SecondsToDateTime` with
                            // mode 1. The label joins the short date and the short time ("t"
                            // format) with a space.
                            dtLog = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].TimeDate);
                            newrow[1] = dtLog.ToShortDateString() + " " + dtLog.ToString("t");
                            // Reusing the same `newrow` array for every match works because
                            // `Rows.Add` copies the array values into a new DataRow; later writes
                            // to the array do not change rows already added.
                            ds.Tables[0].Rows.Add(newrow);
                        }
                    }
                    if (Start == 0)
                    {
                        if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].EventId == 153)
                        {
                            newrow[0] = i;
                            DateTime dtLog;
                            dtLog = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].TimeDate);
                            newrow[1] = dtLog.ToShortDateString() + " " + dtLog.ToString("t");
                            ds.Tables[0].Rows.Add(newrow);
                        }
                    }
                }
            }

            // Binding happens once after the full scan, and the combo starts on the first row.
            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Builds five rows with indices 0 to 4 and string ids 101, 113, 114, 115 and 154. Ids 113
        /// to 115 are the same ones used for the `lblRptT1`–`lblRptT3` labels, and 154 is the one
        /// used for `rdbRptD2`. As in the other fillers, the indices are stored as strings in
        /// "Indice".
        /// </summary>
        public void RiempiComboTestRpt(ref System.Windows.Forms.ComboBox cb)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);
            object[] newrow = new object[2];
            newrow[0] = 0;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 101, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 1;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 113, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 2;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 114, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 3;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 115, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 4;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 154, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Builds eight rows with indices 0 to 7: string 101 first, then ids 106 to 112. Ids
        /// 106–111 are the same ones `ImpostaLingua` gives to `lblRptE1`–`lblRptE6`, and 112 is the
        /// one given to `rdbRptD1`, so combo entries and labels show the same texts.
        /// </summary>
        public void RiempiComboLampade(ref System.Windows.Forms.ComboBox cb)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);
            object[] newrow = new object[2];
            newrow[0] = 0;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 101, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 1;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 106, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 2;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 107, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 3;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 108, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 4;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 109, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 5;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 110, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 6;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 111, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = 7;
            newrow[1] = StringheFunct.CercaStringa(240, this._DatiGlobali.StringheGlobali, 112, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Opens `FormA1` as a modal dialog sharing this control's RAM reference, global data and
        /// `_A`. `index` and `LoadDB` are set before `ShowDialog` so the form has them when it is
        /// shown; the call blocks until the dialog closes.
        /// </summary>
        public void LoadListaControlloDB(int index)
        {
            FormA1 tmplPanel = new FormA1(ref _Ram_Globale, _DatiGlobali, _A);
            tmplPanel.index = index;
            tmplPanel.LoadDB = true;
            tmplPanel.ShowDialog();
        }
        /// <summary>
        /// Same pattern as `LoadListaControlloDB`, but with `FormB1`: it sets `index` and `LoadDB`
        /// before showing the dialog and blocks until it closes.
        /// </summary>
        public void LoadListaControllo_B_DB(int index)
        {
            FormB1 tmplPanel = new FormB1(ref _Ram_Globale, _DatiGlobali, _A);
            tmplPanel.index = index;
            tmplPanel.LoadDB = true;
            tmplPanel.ShowDialog();
        }
    }
}
