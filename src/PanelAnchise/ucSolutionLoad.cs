/*
 * Shows one list of saved records in the dgSolutions grid and hands the chosen row back to the
 * hosting FormSolution by writing its public fields and closing it. The mode given to the
 * constructor decides what the Load handler lists: 0 solutions, 1 verification tests, 2 walk
 * tests, and 3 and 4 two kinds of control list. Each list is read from an Access database through
 * Database calls and reshaped into a string table, with extra hidden columns that keep the raw
 * values. In mode 0 the DaCloud flag, flipped by the two switch buttons, decides whether listing,
 * OK, delete and search use the local database or the cloud service. Picking a cloud solution
 * downloads a zip, extracts it next to the executable, imports it into FormMain's state and
 * rebuilds FormMain's view before closing the parent.
 */
using Ionic.Zip;
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Threading;
using System.Threading.Tasks;
using static PanelAnchise.AnchiseFunction;

namespace PanelAnchise
{
    public partial class ucSolutionLoad : UserControl
    {
        /// <summary>
        /// Shared program state: it supplies the open solution's file name and id, the cloud
        /// credentials and the panel id, and it is passed into the Database calls here, mostly by
        /// ref.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Key values for the test, walk-test and control-list queries and deletes; those paths
        /// read _A[0] and _A[1], so the array needs at least two elements in modes 1 to 4.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Main form: mode 0 reads its ModalitaIAS flag, and a cloud import drives its progress
        /// bar, label and navigation.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Dialog that hosts this control; btnOk and the cloud import write the selection into its
        /// fields and then Close it.
        /// </summary>
        public FormSolution _Parent;

        /// <summary>
        /// Holds a solution id only while a local delete runs, then goes back to -1; the id chosen
        /// for the caller goes to _Parent.ID_SOLUZIONE instead.
        /// </summary>
        public int ID_SOLUZIONE = -1;
        public string NOME_SOLUZIONE = "";
        public string ImportFile = "";
        /// <summary>
        /// Source of StringheGlobali, the string table that every CercaStringa lookup here reads;
        /// the constructor replaces this default instance.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Selects the list: 0 solutions, 1 verification tests, 2 walk tests, 3 and 4 control
        /// lists. Any other value leaves the grid empty and makes OK and delete do nothing.
        /// </summary>
        public int load_mode = 0;
        /// <summary>
        /// Seconds and TIPOTEST hold the key of the row being deleted in modes 1 and 2, and are
        /// reset to 0 after a delete whose connection opened.
        /// </summary>
        public uint Seconds = 0;
        public int TIPOTEST = 0;

        /// <summary>
        /// Starts false, so the first mode-0 listing reads the local database; only
        /// btnSwitchTo_Click changes it.
        /// </summary>
        private bool DaCloud = false;
        // 0 - Carica da pc , 1 - carica da cloud

        public ucSolutionLoad(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A,
            globaldatatype DatiGlobali, FormSolution parent, int mode = 0)
        {
            // InitializeComponent wires the Load handler, so the mode and references stored next
            // are in place by the time Load runs.
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _Parent = parent;
            _DatiGlobali = DatiGlobali;
            load_mode = mode;
        }

        private void ImpostaLingua()
        {
            // Replaces the designer's underscore-prefixed placeholder texts with string-table
            // entries; OK and the hidden save-on-cloud button get the same entry, since the latter
            // takes the former's place and position in the cloud view.
            btnOk.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 105, true);
            lblTitle.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 122, true);
            btnCancel.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 107, true);
            btnSaveOnCloud.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 105, true);
            // Tooltip
            ttMenuButton.SetToolTip(btnSwitchToCloud, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 121, true));
            ttMenuButton.SetToolTip(btnSwitchToPC, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 122, true));
            // The same entry, with a question mark added, becomes the confirmation prompt in
            // tsmPanelSetting_Click.
            tsmPanelSetting.Text = StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 126, true);
        }

        private void ImpostaGrafica()
        {
            // Applies the shared theme to the control, main panel, footer buttons and grid, then
            // overrides the search-box and title styling.
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPanelColor(mainPanel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnCancel);
            AnchiseGraphics.SetDefaultTable(dgSolutions, false, false);
            txtCerca.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_l_b;
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;
            // Refresh repaints at once; Invalidate queues one more paint.
            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Runs when the control loads: it localizes and styles first, then fills the grid for
        /// load_mode and adjusts the header. Mode-specific titles are set after ImpostaLingua, so
        /// they replace its generic title.
        /// </summary>
        private void ucSolutionLoad_Load(object sender, EventArgs e)
        {
            ImpostaLingua();
            ImpostaGrafica();

            
            // The cloud switch starts hidden, and only mode 0 shows it again, after the local list
            // has loaded.
            btnSwitchToCloud.Visible = false;
            
            
            switch (load_mode)
            {
                // Mode 0 is the only one with search, the cloud switch and the context-menu
                // conversion item; DaCloud is still false here, so the list comes from the local
                // database.
                case 0:
                    txtCerca.Visible = true;
                    loadGridSoluzioni("", DaCloud);
                    btnSwitchToCloud.Visible = true;
                    tsmPanelSetting.Visible = true;
                    break;
                // Modes 1 to 4 hide the search icon. The delete button is already visible from the
                // designer, but btnElimina_Click acts only in modes 0, 1 and 2.
                case 1:
                    loadGridTest();
                    lblTitle.Text = StringheFunct.CercaStringa(305, _DatiGlobali.StringheGlobali, 105, true);
                    btnElimina.Visible = true;
                    searchLogo.Visible = false;
                    break;
                case 2:
                    loadGridWalkTest();
                    lblTitle.Text = StringheFunct.CercaStringa(305, _DatiGlobali.StringheGlobali, 103, true);
                    searchLogo.Visible = false;
                    break;
                case 3:
                    loadLISTADICONTROLLO();
                    lblTitle.Text = StringheFunct.CercaStringa(305, _DatiGlobali.StringheGlobali, 104, true);
                    searchLogo.Visible = false;
                    btnElimina.Visible = true;
                    break;
                // Modes 3 and 4 differ only in the Database query used; both share a title and the
                // DATADA/ID_LISTA selection in btnOk.
                case 4:
                    loadLISTADICONTROLLO_B();
                    lblTitle.Text = StringheFunct.CercaStringa(305, _DatiGlobali.StringheGlobali, 104, true);
                    searchLogo.Visible = false;
                    btnElimina.Visible = true;
                    break;
            }
        }

        // ---------------------------------------------------------------
        //  CARICA GRIGLIA
        // ---------------------------------------------------------------
        public void loadGridSoluzioni(string Ricerca, bool DaCloud)
        {
            // Fills dgSolutions with the solution list, from the local database or, when DaCloud
            // is true, from the cloud. An empty Ricerca binds the whole list; any other text
            // narrows it by DESCRIZIONE. Any exception is swallowed, leaving the grid as far as
            // the code got.
            try
            {
                DataSet ds = new DataSet();
                if (!DaCloud)
                    ds = Database.LoadSOLUZIONI(_Ram_Globale);
                else
                {
                    ds = CaricaSoluzioniCloud();
                }
                // Only an exactly empty string shows the full list; null goes to the search
                // branch, where EscapeLike turns it into empty search text.
                if (Ricerca == "")
                {
                    // Carica tutte le soluzioni                
                    dgSolutions.DataSource = ds.Tables[0];
                    // These columns are looked up by name, so the loaded table must contain each
                    // of them; otherwise the resulting exception ends the method early in the
                    // catch below.
                    dgSolutions.Columns["BRAND"].Visible = false;
                    dgSolutions.Columns["EMAIL"].Visible = false;
                    dgSolutions.Columns["TELEFONO1"].Visible = false;
                    dgSolutions.Columns["INDIRIZZO"].Visible = false;
                    dgSolutions.Columns["NOTE"].Visible = false;
                    dgSolutions.Columns["MANUALNETWORK"].Visible = false;
                    dgSolutions.Columns["NOME_FILE"].Visible = false;
                    // Width and header settings go by position, so they depend on the column order
                    // of the loaded table. In the cloud table, index 6 is TELEFONO2, which
                    // ScriviClienti_Cloud fills with the creation date.
                    dgSolutions.Columns[0].Width = 50;
                    dgSolutions.Columns[1].Width = 50;
                    dgSolutions.Columns[1].HeaderText = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 111, true);
                    dgSolutions.Columns[2].HeaderText = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 108, true);
                    dgSolutions.Columns[6].HeaderText = StringheFunct.CercaStringa(305, _DatiGlobali.StringheGlobali, 102, true);
                    dgSolutions.Columns[0].HeaderText = StringheFunct.CercaStringa(305, _DatiGlobali.StringheGlobali, 101, true);
                    // Visualizzo se sono nella modalita IAS
                    if (_Main.ModalitaIAS)
                    {
                        dgSolutions.Columns["IAS"].HeaderText = StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 118, true);
                        dgSolutions.Columns["IAS"].Width = 100;
                    }
                }
                else
                {
                    // Ricerca per i criteri impostati
                    string RicercaFiltro = EscapeLike(Ricerca);
                    // The filter is first applied to the table already bound to the grid. If the
                    // fresh load has no match, this filtered view stays bound, so the grid ends up
                    // empty when both tables hold the same data.
                    string filtro = $"[DESCRIZIONE] Like '%{RicercaFiltro}%'";
                    (dgSolutions.DataSource as DataTable).DefaultView.RowFilter = filtro;

                    // RICERCA PER IL CATALOGO SCELTO            
                    DataRow[] foundRaccolta = ds.Tables[0].Select("DESCRIZIONE Like '%" + RicercaFiltro + "%'");
                    if (foundRaccolta.Length > 0)
                    {
                        DataSet dsClone = new DataSet();
                        DataTable tableC = new DataTable("Table");
                        dsClone.Tables.Add(tableC);
                        foreach (DataColumn col in ds.Tables[0].Columns)
                        {
                            // Caption defaults to the column name, so the copied columns keep the
                            // names that btnOk looks up, but every column now holds text.
                            tableC.Columns.Add(col.Caption, Type.GetType("System.String"));
                        }

                        foreach (DataRow row in foundRaccolta)
                        {
                            // Each copied row is sized from the first match's table, and every
                            // value is stored as text, with DBNull becoming an empty string.
                            object[] arCampi = new object[foundRaccolta[0].Table.Columns.Count];
                            for (int j = 0; j < foundRaccolta[0].Table.Columns.Count; j++)
                            {
                                arCampi[j] = row[j].ToString();
                            }

                            tableC.Rows.Add(arCampi);
                        }
                        dgSolutions.DataSource = dsClone.Tables[0];
                    }
                }
                // Clearing the selection leaves no row highlighted after each load or search.
                dgSolutions.ClearSelection();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Escapes text for a DataTable LIKE literal: [, ], * and % are wrapped in brackets so they
        /// match literally, and a single quote is doubled. Example: 50%'s becomes 50[%]''s. Null is
        /// treated as empty.
        /// </summary>
        private static string EscapeLike(string valore)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in valore ?? "")
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Appends one row for each cloud entry whose Info is empty or FIRE_PV_SOL; entries with
        /// any other Info, including null, are skipped. Values follow the ten columns made by
        /// CaricaSoluzioniCloud: the id fills both ID_SOLUZIONE and NUM_SOLUZIONE, Name fills
        /// DESCRIZIONE, CreatedAt fills TELEFONO2 and the rest are empty.
        /// </summary>
        private void ScriviClienti_Cloud(MyCloud_CFG.Lista_Soluzioni_PATH[] ListaSol, ref DataSet ds)
        {
            for (int i = 0; i < ListaSol.Length; i++)
            {
                if (ListaSol[i].Info == "" || ListaSol[i].Info == "FIRE_PV_SOL") // Sol Fire PV
                {
                    ds.Tables[0].Rows.Add(new object[]
                    {
                        ListaSol[i].Id, //Id
                        ListaSol[i].Id, //Id Soluzione
                        ListaSol[i].Name, //Descrizione
                        "",
                        "",
                        "",
                        ListaSol[i].CreatedAt,
                        "",
                        "",
                        ""
                    });
                }
            }
        }

        /// <summary>
        /// Builds an in-memory table shaped like the local solution list, then asks the cloud
        /// service for this panel's configurations using the stored credentials. A result code of 0
        /// adds the entries; any other code returns the table empty, so the grid shows no solutions
        /// and no error.
        /// </summary>
        private DataSet CaricaSoluzioniCloud()
        {
            // The wait cursor covers the blocking service call on the UI thread.
            this.Cursor = Cursors.WaitCursor;
            DataSet ds = new DataSet();
            ds.Tables.Add("Data");

            // loadGridSoluzioni and btnOk address ID_SOLUZIONE and DESCRIZIONE of this table by
            // name.
            ds.Tables[0].Columns.Add("ID_SOLUZIONE", Type.GetType("System.Int32"));
            ds.Tables[0].Columns.Add("NUM_SOLUZIONE", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("DESCRIZIONE", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("BRAND", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("EMAIL", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("TELEFONO1", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("TELEFONO2", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("INDIRIZZO", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("NOTE", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("MANUALNETWORK", Type.GetType("System.String"));

            // Filled by ListConfigurations through ref, and read only when the call reports 0.
            MyCloud_CFG.Lista_Soluzioni_PATH[] ListaSol = null;
            byte bres;
            MyCloud_CFG myCloud = new MyCloud_CFG();
            bres = myCloud.ListConfigurations(AnchiseGeneral.Url_Direct_Cloud(), _Ram_Globale.ID_Panel, _Ram_Globale.ClientID,
                _Ram_Globale.Token, "", ref ListaSol, null);
            if (bres == 0)
            {
                ScriviClienti_Cloud(ListaSol, ref ds);
            }
            this.Cursor = Cursors.Default;
            return ds;
        }
        // ---------------------------------------------------------------
        //  CARICA GRIGLIA TEST NOMALE
        // ---------------------------------------------------------------
        public void loadGridTest()
        {
            // Lists the open solution's verification tests for the key in _A[0] and _A[1]. It
            // reads the solution's own .mdb under Data when NOME_FILE is set, and the default data
            // file otherwise. Rows are reshaped into text with a readable time and a type name,
            // plus two hidden columns that keep the raw values that btnOk and btnElimina read
            // back.
            DataSet ds = new DataSet();
            OleDbConnection myConn = new OleDbConnection();

            string PathDB = AnchiseGeneral.PathDataDB();
            if (_Ram_Globale.Soluzione.NOME_FILE != "")
                PathDB = Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";

            // The query and the close run only when the connection opens; otherwise the grid keeps
            // what it had.
            if (Database.ApriChiudiConnessione(ref myConn, "", "", PathDB, true))
            {
                ds = Database.LoadDevice_TEST_Testata(ref _Ram_Globale, _Ram_Globale.Soluzione.ID_SOLUZIONE, _A[0], _A[1],
                    0, 0, myConn);
                if (ds != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataSet dsClone = new DataSet();
                        DataTable tableC = new DataTable("DataFromDGV");
                        dsClone.Tables.Add(tableC);

                        foreach (DataColumn col in ds.Tables[0].Columns)
                            tableC.Columns.Add(col.ColumnName, Type.GetType("System.String"));

                        tableC.Columns.Add("SAVEDATETIME_Val", Type.GetType("System.String"));
                        tableC.Columns.Add("TIPOTEST_Val", Type.GetType("System.String"));

                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            // Only source columns 0 (a seconds count) and 1 (a type code) are
                            // copied. Slots 2 and 3 receive their raw values, and these are the
                            // added SAVEDATETIME_Val and TIPOTEST_Val columns when the query
                            // returns exactly two columns.
                            object[] arCampi = new object[row.ItemArray.Length + 2];
                            for (int j = 0; j < row.ItemArray.Length; j++)
                            {
                                if (j == 0)
                                {
                                    arCampi[j] = SecondsToDateTime(1, Convert.ToUInt32(row[j]));
                                    arCampi[2] = row[j];
                                }

                                if (j == 1)
                                {
                                    arCampi[j] = row[j].ToString();
                                    arCampi[3] = row[j].ToString();
                                }
                            }
                            // Type codes 1 to 8 become localized names, and any other code stays
                            // as its number text. Example: a source row (S, 3) becomes [time of S,
                            // name for code 3, S, 3].
                            switch (arCampi[1].ToString())
                            {
                                case "1":
                                    arCampi[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 106, true);
                                    break;
                                case "2":
                                    arCampi[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 107, true);
                                    break;
                                case "3":
                                    arCampi[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 108, true);
                                    break;
                                case "4":
                                    arCampi[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 109, true);
                                    break;
                                case "5":
                                    arCampi[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 110, true);
                                    break;
                                case "6":
                                    arCampi[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 111, true);
                                    break;
                                case "7":
                                    arCampi[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 154, true);
                                    break;
                                case "8":
                                    arCampi[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 167, true);
                                    break;
                            }

                            tableC.Rows.Add(arCampi);
                        }
                        dgSolutions.DataSource = dsClone.Tables[0];
                        // The raw-value columns stay bound but hidden.
                        dgSolutions.Columns["SAVEDATETIME_Val"].Visible = false;
                        dgSolutions.Columns["TIPOTEST_Val"].Visible = false;
                        dgSolutions.ClearSelection();
                    }
                    else
                        dgSolutions.DataSource = ds.Tables[0];
                }

                myConn.Close();
            }
        }

        // ---------------------------------------------------------------
        //  CERCA INDICE DEL CLUSTER IN LAGLOB.XML DAL COMBOBOX
        // ---------------------------------------------------------------
        public byte indiceClusterFromCombo(byte cluster)
        {
            // Returns the first of the 20 LanCluster slots that is present and whose NetworkPrg
            // entry at the same index has MyCluster equal to cluster. 255 passes straight through,
            // and no match returns 0, the same as a match in slot 0. Example: cluster 5, with slot
            // 3 present and LanCluster[3].NetworkPrg[3].MyCluster equal to 5, returns 3.
            byte containdice = 0;

            if (cluster != 255)
            {
                for (byte i = 0; i < 20; i++)
                {
                    if (_Ram_Globale.LanCluster[i].IsPresente)
                    {
                        if (cluster == _Ram_Globale.LanCluster[i].NetworkPrg[i].MyCluster)
                        {
                            containdice = i;
                            break;
                        }
                    }
                }
            }
            else
                containdice = 255;

            return containdice;
        }

        // ---------------------------------------------------------------
        //  CARICA GRIGLIA WALKTEST
        // ---------------------------------------------------------------
        public void loadGridWalkTest()
        {
            // Lists the open solution's walk tests, using the same database file rule as
            // loadGridTest.
            DataSet ds = new DataSet();
            OleDbConnection myConn = new OleDbConnection();

            string PathDB = AnchiseGeneral.PathDataDB();
            if (_Ram_Globale.Soluzione.NOME_FILE != "")
                PathDB = Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";

            if (Database.ApriChiudiConnessione(ref myConn, "", "", PathDB, true))
            {
                // Convert.ToByte throws OverflowException when _A[0] lies outside 0 to 255.
                byte nCluster = Convert.ToByte(_A[0]);

                ds = Database.LoadWalk_TEST_Testata(ref _Ram_Globale, _Ram_Globale.Soluzione.ID_SOLUZIONE, nCluster,
                    _A[1], 0, 0, myConn);
                if (ds != null)
                {
                    // Unbinding first makes an empty result leave the grid empty.
                    dgSolutions.DataSource = null;
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataSet dsClone = new DataSet();
                        DataTable tableC = new DataTable("DataFromDGV");
                        dsClone.Tables.Add(tableC);
                        foreach (DataColumn col in ds.Tables[0].Columns)
                            tableC.Columns.Add(col.ColumnName, Type.GetType("System.String"));

                        tableC.Columns.Add("DATASAVE_Val", Type.GetType("System.String"));

                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            // Source column 1 keeps its raw value in slot 1 and puts its short
                            // date in slot 3, which is the added DATASAVE_Val column when the
                            // query returns three columns; other columns are copied as text.
                            object[] arCampi = new object[row.ItemArray.Length + 1];
                            for (int j = 0; j < row.ItemArray.Length; j++)
                            {
                                if (j == 1)
                                {
                                    arCampi[3] = SecondsToDateTime(1, Convert.ToUInt32(row[j])).ToShortDateString();
                                    arCampi[1] = row[j];
                                }
                                else
                                    arCampi[j] = row[j].ToString();
                            }

                            tableC.Rows.Add(arCampi);
                        }

                        dgSolutions.DataSource = dsClone.Tables[0];
                        // DATASAVE holds the raw seconds that btnOk and btnElimina read, so it is
                        // hidden rather than dropped.
                        dgSolutions.Columns["DATASAVE"].Visible = false;
                        dgSolutions.Columns[0].HeaderText = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 111, true);
                        dgSolutions.Columns[2].HeaderText = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 108, true);
                        dgSolutions.Columns[3].HeaderText = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 112, true);
                        dgSolutions.ClearSelection();
                    }
                }

                myConn.Close();
            }
        }

        // ---------------------------------------------------------------
        //  CARICA GRIGLIA LISTA DI CONTROLLO
        // ---------------------------------------------------------------
        public void loadLISTADICONTROLLO()
        {
            // Lists control-list headers for _A[0] and _A[1] under the same database file rule.
            // Source columns 1 and 2 are both seconds counts: each keeps its raw value in place
            // and puts its short date in slot 3 or 4, which are the added DATASAVE_Val and
            // DATAVERIFICA_Val columns when the query returns three columns.
            DataSet ds = new DataSet();
            OleDbConnection myConn = new OleDbConnection();

            string PathDB = AnchiseGeneral.PathDataDB();
            if (_Ram_Globale.Soluzione.NOME_FILE != "")
                PathDB = Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";

            if (Database.ApriChiudiConnessione(ref myConn, "", "", PathDB, true))
            {
                ds = Database.LoadLISTACONTROLLOINIZIALE_TESTATA(ref _Ram_Globale, _A[0], _A[1], myConn);
                if (ds != null)
                {
                    // An empty result binds nothing, so the grid keeps what it showed before.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataSet dsClone = new DataSet();
                        DataTable tableC = new DataTable("DataFromDGV");
                        dsClone.Tables.Add(tableC);
                        foreach (DataColumn col in ds.Tables[0].Columns)
                            tableC.Columns.Add(col.ColumnName, Type.GetType("System.String"));

                        tableC.Columns.Add("DATASAVE_Val", Type.GetType("System.String"));
                        tableC.Columns.Add("DATAVERIFICA_Val", Type.GetType("System.String"));

                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            object[] arCampi = new object[row.ItemArray.Length + 2];
                            for (int j = 0; j < row.ItemArray.Length; j++)
                            {
                                if (j == 1)
                                {
                                    arCampi[3] = SecondsToDateTime(1, Convert.ToUInt32(row[j])).ToShortDateString();
                                    arCampi[1] = row[j];
                                }
                                else if (j == 2)
                                {
                                    arCampi[4] = SecondsToDateTime(1, Convert.ToUInt32(row[j])).ToShortDateString();
                                    arCampi[2] = row[j];
                                }
                                else
                                    arCampi[j] = row[j].ToString();
                            }

                            tableC.Rows.Add(arCampi);

                        }

                        dgSolutions.DataSource = dsClone.Tables[0];
                        // DATADA and DATAINTERVENTO are hidden by name, so the query must return
                        // both; btnOk reads DATADA from the hidden column.
                        dgSolutions.Columns["DATADA"].Visible = false;
                        dgSolutions.Columns["DATAINTERVENTO"].Visible = false;

                        dgSolutions.Columns[0].HeaderText = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 111, true);
                        dgSolutions.Columns[3].HeaderText = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 112, true);
                        dgSolutions.Columns[4].HeaderText = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 113, true);
                        dgSolutions.ClearSelection();
                    }
                }

                myConn.Close();
            }
        }

        // ---------------------------------------------------------------
        //  CARICA GRIGLIA LISTA DI CONTROLLO
        // ---------------------------------------------------------------
        public void loadLISTADICONTROLLO_B()
        {
            // Same shaping as loadLISTADICONTROLLO, applied to the rows of
            // LoadLISTACONTROLLOINIZIALE_B_TESTATA, which must return the same column names, since
            // DATADA, DATAINTERVENTO and ID_LISTA are used by name.
            DataSet ds = new DataSet();
            OleDbConnection myConn = new OleDbConnection();

            string PathDB = AnchiseGeneral.PathDataDB();
            if (_Ram_Globale.Soluzione.NOME_FILE != "")
                PathDB = Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";

            if (Database.ApriChiudiConnessione(ref myConn, "", "", PathDB, true))
            {
                ds = Database.LoadLISTACONTROLLOINIZIALE_B_TESTATA(ref _Ram_Globale, _A[0], _A[1], myConn);
                if (ds != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataSet dsClone = new DataSet();
                        DataTable tableC = new DataTable("DataFromDGV");
                        dsClone.Tables.Add(tableC);
                        foreach (DataColumn col in ds.Tables[0].Columns)
                            tableC.Columns.Add(col.ColumnName, Type.GetType("System.String"));

                        tableC.Columns.Add("DATASAVE_Val", Type.GetType("System.String"));
                        tableC.Columns.Add("DATAVERIFICA_Val", Type.GetType("System.String"));

                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            object[] arCampi = new object[row.ItemArray.Length + 2];
                            for (int j = 0; j < row.ItemArray.Length; j++)
                            {
                                if (j == 1)
                                {
                                    arCampi[3] = SecondsToDateTime(1, Convert.ToUInt32(row[j])).ToShortDateString();
                                    arCampi[1] = row[j];
                                }
                                else if (j == 2)
                                {
                                    arCampi[4] = SecondsToDateTime(1, Convert.ToUInt32(row[j])).ToShortDateString();
                                    arCampi[2] = row[j];
                                }
                                else
                                    arCampi[j] = row[j].ToString();
                            }

                            tableC.Rows.Add(arCampi);

                        }

                        dgSolutions.DataSource = dsClone.Tables[0];
                        dgSolutions.Columns["DATADA"].Visible = false;
                        dgSolutions.Columns["DATAINTERVENTO"].Visible = false;

                        dgSolutions.Columns[0].HeaderText = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 111, true);
                        dgSolutions.Columns[3].HeaderText = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 112, true);
                        dgSolutions.Columns[4].HeaderText = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 113, true);
                        dgSolutions.ClearSelection();
                    }
                }

                myConn.Close();
            }
        }

        // ---------------------------------------------------------------
        //  BOTTONE ESCI
        // ---------------------------------------------------------------
        public void btnEsci_Click(object sender, EventArgs e)
        {
            // Cancel and the header close button both end here: the parent is closed without any
            // of its selection fields being written, so it keeps whatever values they already
            // held.
            ID_SOLUZIONE = -1;
            _Parent.Close();
        }

        // ---------------------------------------------------------------
        //  BOTTONE OK
        // ---------------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Each mode writes the current row's key into the parent and closes it. Cells are read
            // by column name, so the names must match the tables built by the load methods.
            // Nothing happens when the grid is empty or has no current row.
            if (load_mode == 0)
            {
                if (dgSolutions.RowCount > 0)
                {
                    if (dgSolutions.CurrentRow != null)
                    {
                        if (dgSolutions.CurrentRow.Index >= 0)
                        {
                            // Local solutions return their id, description and data-file name; a
                            // conversion or missing-column error is swallowed and the parent stays
                            // open.
                            if (!DaCloud)
                            {
                                try
                                {
                                    _Parent.ID_SOLUZIONE =
                                        Convert.ToInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["ID_SOLUZIONE"].Value
                                            .ToString());
                                    _Parent.NOME_SOLUZIONE =
                                        dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["Descrizione"].Value.ToString();
                                    _Parent.NOME_FILE =
                                        dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["NOME_FILE"].Value.ToString();
                                    _Parent.Close();
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else
                            {
                                // Cloud solutions are downloaded and imported instead;
                                // ImportaSoluzioniSuCloud closes the parent itself on success.
                                ImportaSoluzioniSuCloud(dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["ID_SOLUZIONE"].Value.ToString(), dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["Descrizione"].Value.ToString());
                            }
                        }
                    }
                }
            }
            // CASO CARICAMENTO TEST DI VERIFICA
            else if (load_mode == 1)
            {
                if (dgSolutions.RowCount > 0)
                {
                    if (dgSolutions.CurrentRow != null)
                    {
                        if (dgSolutions.CurrentRow.Index >= 0)
                        {
                            // The hidden raw columns are read, not the displayed time and type
                            // name, which could not be converted back; a non-numeric value throws
                            // here.
                            _Parent.Seconds = Convert.ToUInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                .Cells["SAVEDATETIME_Val"].Value.ToString());
                            _Parent.TIPOTEST = Convert.ToInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                .Cells["TIPOTEST_Val"].Value.ToString());
                            _Parent.Close();
                        }
                    }
                }
            }
            // CASO CARICAMENTO WALK TEST
            else if (load_mode == 2)
            {
                if (dgSolutions.RowCount > 0)
                {
                    if (dgSolutions.CurrentRow != null)
                    {
                        if (dgSolutions.CurrentRow.Index >= 0)
                        {
                            // Walk tests reuse Seconds for the hidden DATASAVE value and TIPOTEST
                            // for the walk-test id.
                            _Parent.Seconds = Convert.ToUInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                .Cells["DATASAVE"].Value.ToString());
                            _Parent.TIPOTEST = Convert.ToInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                .Cells["ID_WALKTEST"].Value.ToString());
                            _Parent.Close();
                        }
                    }
                }
            }
            // CASO CARICAMENTO LISTA DI CONTROLLO
            else if (load_mode == 3)
            {
                if (dgSolutions.RowCount > 0)
                {
                    if (dgSolutions.CurrentRow != null)
                    {
                        if (dgSolutions.CurrentRow.Index >= 0)
                        {
                            // Control lists put DATADA in Seconds and the list id in TIPOTEST;
                            // mode 4 below does the same.
                            _Parent.Seconds = Convert.ToUInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                .Cells["DATADA"].Value.ToString());
                            _Parent.TIPOTEST = Convert.ToInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                .Cells["ID_LISTA"].Value.ToString());
                            _Parent.Close();
                        }
                    }
                }
            }
            // CASO CARICAMENTO LISTA DI CONTROLLO
            else if (load_mode == 4)
            {
                if (dgSolutions.RowCount > 0)
                {
                    if (dgSolutions.CurrentRow != null)
                    {
                        if (dgSolutions.CurrentRow.Index >= 0)
                        {
                            _Parent.Seconds = Convert.ToUInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                .Cells["DATADA"].Value.ToString());
                            _Parent.TIPOTEST = Convert.ToInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                .Cells["ID_LISTA"].Value.ToString());
                            _Parent.Close();
                        }
                    }
                }
            }
        }

        // ---------------------------------------------------------------
        //  BOTTONE ELIMINA
        // ---------------------------------------------------------------
        private void btnElimina_Click(object sender, EventArgs e)
        {
            // CANCELLA SOLUZIONE
            switch (load_mode)
            {
                // Solutions need a confirmation before anything else, while the test and walk-test
                // deletes below run without one. Modes 3 and 4 match no case, so the button does
                // nothing there.
                case 0:
                    if (DialogResult.Yes == MessageBox.Show(
                            StringheFunct.CercaStringa(254, _DatiGlobali.StringheGlobali, 108, true), "",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {

                        if (dgSolutions.RowCount > 0)
                        {
                            if (dgSolutions.CurrentRow != null)
                            {
                                if (dgSolutions.CurrentRow.Index >= 0)
                                {
                                    if (!DaCloud)
                                    {
                                        ID_SOLUZIONE = Convert.ToInt32(
                                            dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["ID_SOLUZIONE"].Value
                                                .ToString());
                                        // The control is disabled while the delete and reload run,
                                        // so it takes no input during them.
                                        this.Enabled = false;
                                        Database.EliminaProgrammazione(ref _Ram_Globale, ID_SOLUZIONE);
                                        loadGridSoluzioni("", DaCloud);
                                        this.Enabled = true;

                                        ID_SOLUZIONE = -1;

                                        AccessUtility utility = new AccessUtility();
                                        // After the delete, the default data file returned by
                                        // PathDataDB is compacted.
                                        utility.Compact(AnchiseGeneral.PathDataDB());
                                    }
                                    else
                                    {
                                        // A return of 0 means the cloud delete succeeded; only
                                        // then is the list reloaded from the cloud.
                                        if (ElimanSoluzioniSuCloud(dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["ID_SOLUZIONE"].Value.ToString()) == 0)
                                        {
                                            loadGridSoluzioni("", DaCloud);
                                            this.Enabled = true;

                                            ID_SOLUZIONE = -1;
                                        }

                                    }
                                }
                            }
                        }
                    }

                    break;
                // CANCELLA TEST "00" DI VERIFICA
                case 1:
                    if (dgSolutions.RowCount > 0)
                    {
                        if (dgSolutions.CurrentRow != null)
                        {
                            if (dgSolutions.CurrentRow.Index >= 0)
                            {
                                // The keys come from the hidden raw-value columns, as in btnOk.
                                Seconds = Convert.ToUInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                    .Cells["SAVEDATETIME_Val"].Value.ToString());
                                TIPOTEST = Convert.ToInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                    .Cells["TIPOTEST_Val"].Value.ToString());
                                this.Enabled = false;
                                OleDbConnection myConn = new OleDbConnection();
                                // Uses the same file choice as loadGridTest: the solution's own
                                // .mdb when NOME_FILE is set, else the default data file.
                                if (Database.ApriChiudiConnessione(ref myConn, "", "", _Ram_Globale.Soluzione.NOME_FILE != "" ? Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb" : AnchiseGeneral.PathDataDB(), true))
                                {
                                    Database.DeleteDevice_TEST(ref _Ram_Globale, _Ram_Globale.Soluzione.ID_SOLUZIONE, _A[0],
                                        _A[1], 0, 0, Seconds, TIPOTEST, myConn);
                                    myConn.Close();

                                    // Reloading afterwards removes the deleted row from the grid.
                                    loadGridTest();
                                    Seconds = 0;
                                    TIPOTEST = 0;
                                }

                                // The control is re-enabled whether or not the connection opened.
                                this.Enabled = true;
                            }
                        }
                    }

                    break;
                // CANCELLA WALK TEST
                case 2:
                    if (dgSolutions.RowCount > 0)
                    {
                        if (dgSolutions.CurrentRow != null)
                        {
                            if (dgSolutions.CurrentRow.Index >= 0)
                            {
                                // Walk tests take their keys from the DATASAVE and ID_WALKTEST
                                // columns, as btnOk does.
                                Seconds = Convert.ToUInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                    .Cells["DATASAVE"].Value.ToString());
                                TIPOTEST = Convert.ToInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index]
                                    .Cells["ID_WALKTEST"].Value.ToString());
                                this.Enabled = false;
                                OleDbConnection myConn = new OleDbConnection();
                                if (Database.ApriChiudiConnessione(ref myConn, "", "", _Ram_Globale.Soluzione.NOME_FILE != "" ? Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb" : AnchiseGeneral.PathDataDB(), true))
                                {
                                    // DeleteWALKTEST takes the connection before the id and the
                                    // seconds, an order unlike that of DeleteDevice_TEST.
                                    Database.DeleteWALKTEST(ref _Ram_Globale, _A[0], _A[1], myConn, TIPOTEST, Seconds);
                                    myConn.Close();

                                    loadGridWalkTest();
                                    Seconds = 0;
                                    TIPOTEST = 0;
                                }

                                this.Enabled = true;
                            }
                        }
                    }

                    break;
            }
        }

        public byte ElimanSoluzioniSuCloud(string ID)
        {
            // Starts at 1, so missing credentials report failure without calling the service; the
            // string id must parse as an int.
            byte bres = 1;
            if (_Ram_Globale.ClientID != "" && _Ram_Globale.Token != "")
            {
                MyCloud_CFG myCloud = new MyCloud_CFG();
                int Id = Convert.ToInt32(ID);
                bres = myCloud.DeleteConfiguration(AnchiseGeneral.Url_Direct_Cloud(), _Ram_Globale.ID_Panel, _Ram_Globale.ClientID, _Ram_Globale.Token, Id);
            }
            return bres;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Handler of the compact button, which the designer leaves hidden; it compacts the
            // default data file.
            AccessUtility utility = new AccessUtility();
            utility.Compact(AnchiseGeneral.PathDataDB());
        }

        private void txtCerca_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke reloads from the current source, which is a service call when DaCloud
            // is true, and then filters.
            loadGridSoluzioni(txtCerca.Text, DaCloud);
        }

        private void btnSwitchTo_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            // The button's Tag picks the target view, _cloud or _offline; a button without a Tag
            // throws here.
            string action = btn.Tag.ToString();
            switch (action)
            {
                case "_cloud":
                    // DaCloud is set before CheckLoginCloud because the reload inside it reads
                    // this flag.
                    DaCloud = true;
                    // On a failed login this can run the "_offline" branch. The cloud view is
                    // then not applied.
                    CheckLoginCloud();
                    if (!DaCloud) break;
                    // In the cloud view the save-on-cloud button takes OK's place at the same
                    // position, and the title turns blue.
                    pnlSaveCloud.Visible = true;
                    btnSwitchToPC.Visible = true;
                    btnSaveOnCloud.Visible = true;
                    btnSwitchToCloud.Visible = false;
                    dgSolutions.Visible = true;
                    btnOk.Visible = false;
                    lblTitle.ForeColor = Color.DodgerBlue;
                    lblTitle.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 122, true);
                    break;
                case "_offline":
                    DaCloud = false;
                    // Reloads the local list before restoring the local-view buttons and title.
                    loadGridSoluzioni("", DaCloud);
                    pnlSaveCloud.Visible = false;
                    btnSwitchToPC.Visible = false;
                    btnSaveOnCloud.Visible = false;
                    btnSwitchToCloud.Visible = true;
                    dgSolutions.Visible = true;
                    btnOk.Visible = true;
                    lblTitle.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 101, true);
                    lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;
                    break;
            }
        }

        public void CheckLoginCloud()
        {
            // With no stored client id or token, a modal login runs first. When the login form's
            // log flag is false, the control returns to the local view by calling
            // btnSwitchTo_Click with btnSwitchToPC, whose Tag is _offline.
            if (_Ram_Globale.ClientID == "" || _Ram_Globale.Token == "")
            {
                FormLoginCloud f = new FormLoginCloud(ref _Ram_Globale, _DatiGlobali);
                f.ShowDialog();
                if (f.log)
                {
                    // DaCloud is true here, so this loads the cloud list.
                    loadGridSoluzioni("", DaCloud);
                }
                else
                {
                    btnSwitchTo_Click(btnSwitchToPC, EventArgs.Empty);
                }
            }
            else
                loadGridSoluzioni("", DaCloud);
        }

        private void ImportaSoluzioniSuCloud(string ID, string Descrizione)
        {
            // Downloads one cloud solution into MyArchive.zip in the program folder, extracts it
            // there, imports it through Database.ImportProgrammazione into FormMain's state,
            // rebuilds FormMain's view and closes the parent. A non-zero download code shows an
            // error and keeps the dialog open.
            int bres = 0;
            int SolId = 0;
            string SolNome = Descrizione;
            string sPathSol = Application.StartupPath + "\\MyArchive.zip";
            string sPathDir = Application.StartupPath;
            MyCloud_CFG myCloud = new MyCloud_CFG();

            this.Cursor = Cursors.WaitCursor;
            // Any earlier archive is removed, so the download starts with no file in place.
            if (System.IO.File.Exists(sPathSol))
                System.IO.File.Delete(sPathSol);

            SolId = Convert.ToInt32(ID);
            // The download runs on a worker task; bres is written there and read after the wait
            // loop.
            Task t = Task.Factory.StartNew(() =>
            {
                bres = myCloud.GetConfiguration(AnchiseGeneral.Url_Direct_Cloud(), _Ram_Globale.ID_Panel, _Ram_Globale.ClientID, _Ram_Globale.Token, SolId, sPathSol);
            });

            // DoEvents keeps the window painting while waiting, which also lets other handlers of
            // this control run before the download ends.
            while (!t.IsCompleted)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(1);
            }

            if (bres == 0)
            {
                // SolNome is replaced with the name of the extracted entry, so the import opens
                // that file in the program folder.
                DecompattaSoluzioneDaFileZIP(sPathDir, sPathSol, ref SolNome);
                _Main.lblReW.Visible = true;
                _Main.pbbReW.Visible = true;

                // Passes -1 as the second argument and reports progress through FormMain's bar and
                // label, which were just made visible.
                Database.ImportProgrammazione(ref _Main._Ram_Globale, -1, ref _Main.pbbReW,
                    ref _Main.lblReW, _DatiGlobali, Application.StartupPath + "\\" + SolNome);
                
                this.Cursor = Cursors.Default;
                // FormMain's path is cleared, then the ucImpianto view is added with FormMain's A
                // and the location label is reset.
                _Main.ClearPercorso();
                _Main.AggiungiControl("ucImpianto", "", _Main.A, true);
                _Main.lblLocation.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 182, true);
                _Main._Ram_Globale.Icona = _Main.Icon;
                _Main.lblReW.Visible = false;
                _Main.pbbReW.Visible = false;

                // Setting DaCloud to 1 on the parent marks that a cloud import took place before
                // the parent closes.
                _Parent.DaCloud = 1;
                _Parent.Close();
            }
            else
            {
                MessageBox.Show("Error download solutions!");
            }
            myCloud = null;
            this.Cursor = Cursors.Default;
        }

        private void DecompattaSoluzioneDaFileZIP(string sPathDir, string sPathSol, ref string SolNome)
        {
            // The base folder is made absolute and given a trailing separator, so the prefix test
            // below cannot accept a sibling folder such as C:\App2 for C:\App.
            string sBaseDir = System.IO.Path.GetFullPath(sPathDir);
            if (!sBaseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                sBaseDir += System.IO.Path.DirectorySeparatorChar;

            using (ZipFile z = ZipFile.Read(sPathSol))
            {
                foreach (ZipEntry entry in z)
                {
                    string sfile = entry.FileName;
                    // Each entry is resolved to its final absolute path, and entries that would
                    // land outside the base folder are skipped. Example: with base C:\App\,
                    // sol.mdb becomes C:\App\sol.mdb and is kept, while ..\sol.mdb becomes
                    // C:\sol.mdb and is skipped.
                    string sDest = System.IO.Path.GetFullPath(System.IO.Path.Combine(sBaseDir, sfile));
                    if (!sDest.StartsWith(sBaseDir, StringComparison.OrdinalIgnoreCase))
                        continue;

                    // An existing file at the target is deleted first, so the extracted file
                    // replaces it.
                    if (System.IO.File.Exists(sDest))
                    {
                        System.IO.File.Delete(sDest);
                    }
                    // SolNome ends as the name of the last extracted entry; if no entry is
                    // extracted, it keeps the caller's value.
                    SolNome = sfile;
                    entry.Extract(sPathDir);
                }
            }
        }

        private void btnSaveOnCloud_Click(object sender, EventArgs e)
        {
            // Save-on-cloud button: it is visible only in the cloud view, where it imports the
            // selected cloud solution. Its local branch returns the id and description like btnOk,
            // but without NOME_FILE and without catching conversion errors.
            if (dgSolutions.RowCount > 0)
            {
                if (dgSolutions.CurrentRow != null)
                {
                    if (dgSolutions.CurrentRow.Index >= 0)
                    {
                        if (!DaCloud)
                        {
                            _Parent.ID_SOLUZIONE =
                                Convert.ToInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["ID_SOLUZIONE"].Value.ToString());
                            _Parent.NOME_SOLUZIONE =
                                dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["Descrizione"].Value.ToString();
                            _Parent.Close();
                        }
                        else
                        {
                            ImportaSoluzioniSuCloud(dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["ID_SOLUZIONE"].Value.ToString(), dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["Descrizione"].Value.ToString());
                        }
                    }
                }
            }
        }

        private void tsmPanelSetting_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, then converts the selected solution through
            // Database.AggiornaSoluzioneEvac and reloads the list so the change shows.
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 126, true) + "?", "",
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {

                if (dgSolutions.RowCount > 0)
                {
                    if (dgSolutions.CurrentRow != null)
                    {
                        if (dgSolutions.CurrentRow.Index >= 0)
                        {
                            // Converto solo la testata della soluzione scelta in soluzione evac
                            int ID_SOL = Convert.ToInt32(dgSolutions.Rows[dgSolutions.CurrentRow.Index].Cells["ID_SOLUZIONE"].Value.ToString());
                            Database.AggiornaSoluzioneEvac(ref _Ram_Globale, ID_SOL, _DatiGlobali);
                            loadGridSoluzioni("", DaCloud);
                        }
                    }
                }
            }
        }
    }
}
