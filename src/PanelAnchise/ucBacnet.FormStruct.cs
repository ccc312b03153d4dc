/*
 * Lets the user edit the four BACnet lists (lsp, lsz, bi, bo) of one node in the shared RAM image,
 * where _A[0] picks the cluster and _A[1] the node. The constructor sets the texts and styles of
 * the controls. StructToForm then copies each node list into a local MyBacnet_ list, renumbering
 * the index fields when more than one entry has index 0, and fills the grids from those lists.
 * Next the constructor fills the panel pickers with the cluster's present nodes, selects the
 * current node and runs the picker handlers so the filtered views start filled. When the handle is
 * destroyed, or ParentForm_FormClosing runs, formTostruct writes each grid's index column back
 * into the local lists and rebuilds the node lists from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucBacnet : UserControl
    {
        /// <summary>
        /// Owner form passed to the constructor, which takes _DatiGlobali from it in place of the
        /// default instance.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Configuration image; its LanCluster[_A[0]].Nodo[_A[1]] entry holds the four lists this
        /// control reads and rewrites.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int _slot = 0;
        /// <summary>
        /// _A[0] is the cluster index and _A[1] the node index within it. Both index LanCluster and
        /// Nodo directly, so out-of-range values throw on first use.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// When true, handle destruction saves the grids back into the node lists through
        /// formTostruct. Set it to false to leave the node lists as they are on close.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Working copies of the node's lists, rebuilt by StructToForm. When saving, grid row i is
        /// paired with element i of the matching list, so rows and elements must keep the same
        /// order and count.
        /// </summary>
        public List<AnchiseGeneral.T_Bacnet_lsp> MyBacnet_lsp;
        public List<AnchiseGeneral.T_Bacnet_lsz> MyBacnet_lsz;
        public List<AnchiseGeneral.T_Bacnet_bi> MyBacnet_bi;
        public List<AnchiseGeneral.T_Bacnet_bo> MyBacnet_bo;
        /// <summary>
        /// Replaced by new empty lists each time StructToForm runs.
        /// </summary>
        public List<AnchiseGeneral.T_Bacnet_lsp> MyBacnet_lspApp;
        public List<AnchiseGeneral.T_Bacnet_lsz> MyBacnet_lszApp;
        public List<AnchiseGeneral.T_Bacnet_bi> MyBacnet_biApp;
        public List<AnchiseGeneral.T_Bacnet_bo> MyBacnet_boApp;
        /// <summary>
        /// Default instance only until the constructor replaces it with the one held by FormMain.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        public byte filtro = 0;
        public byte tipoFiltro = 0;
        public int IndexRepeater = 0;
        /// <summary>
        /// abilitBacnet copies this flag to pnlMain.Enabled, so a change takes effect only at the
        /// next abilitBacnet call.
        /// </summary>
        public bool BacnetEnbled = true;
        public int[] devInZona = new int[1000];
        public List<IngressoUscite> Ingresso = new List<IngressoUscite>();
        String filtroOggetto = "1";
        String filtroLoop = "";
        String filtroType = "";
        string indiceModulo = "";
        int bckIndex = -1;

        public DataGridView dgLSZ;
        public DataGridView dgObjectLSZ;
        public DataGridView dgLSP;
        public DataGridView dgObject;
        private ComboBox cmbPanel;
        private Label lblPanel;
        private ImageList imageList1;
        private Label lblLSZ;
        private Label lblModulo;
        private ComboBox cmbModuli;
        private Label lblTypeMod;
        private ComboBox cmbTipoObj;
        private Label lblPanelLSZ;
        private ComboBox cmbPanelLSZ;
        private Label lblModTypeBO;
        private ComboBox cmbTipoObjBO;
        private Label lblModuloBO;
        private ComboBox cmbModuliBo;
        private Label lblPanelBO;
        private ComboBox cmbPanelBO;
        public DataGridView dgObjectBO;
        private Label lblBO;
        public DataGridView dgBO;
        private Label lblModTypeBI;
        private ComboBox cmbTipoObjBI;
        private Label lblModuloBI;
        private ComboBox cmbModuliBi;
        private Label lblPanelBI;
        private ComboBox cmbPanelBI;
        public DataGridView dgObjectBI;
        private Label lblBI;
        public DataGridView dgBI;
        private Panel pnlMain;
        private Panel pnlFill;
        private FlowLayoutPanel flpTitle;
        private Button btnCaricaFileLic;
        private Button btnActive;
        private Panel pnlBI;
        private Panel pnlLSP;
        private Panel pnlBO;
        private Panel pnlLSZ;
        private Panel panel2;
        private Button btnSwitchToBO;
        private Button btnSwitchToLSZ;
        private Button btnSwitchToBI;
        private Button btnSwitchToLSP;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel3;
        private Button btnAddBI;
        private Button btnDelBI;
        private Panel pnlBI_Filter;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel5;
        private Button btnAdd;
        private Button button2;
        private Panel pnlLSP_Filter;
        private Label lblLSP;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel6;
        private Button button3;
        private Button button4;
        private Panel pnlBO_Filter;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel8;
        private Button btnAddLSZ;
        private Button button6;
        private Panel pnlLSZ_Filter;
        private Panel panel10;
        private Panel panel15;
        private Panel panel17;
        private Panel panel14;
        private Panel panel11;
        private Panel panel13;
        private Panel panel16;
        private Panel panel12;
        private Button btnUp;
        private Button btnDown;
        private Button btnUp_LSP;
        private Button btnDown_LSP;
        private Button btnUp_LSZ;
        private Button btnDown_LSZ;
        private Button btnUp_BI;
        private Button btnDown_Bi;
        private IContainer components = null;

        /// <summary>
        /// Order matters. InitializeComponent creates the controls every later step touches,
        /// _DatiGlobali must come from Main before ImpostaLingua reads its string table, and
        /// StructToForm needs _Ram_Globale and _A. All steps share one try with an empty catch, so
        /// a failure at any point leaves the control partly set up and shows no error.
        /// </summary>
        public ucBacnet(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, byte _tipoFiltro)
        {
            try
            {
                InitializeComponent();
                _Main = Main;
                _Ram_Globale = Ram_Globale;
                _DatiGlobali = _Main._DatiGlobali;
                _A = A;
                tipoFiltro = _tipoFiltro;
                ImpostaLingua();
                ImpostaGrafica();
                StructToForm();

                // Convert.ToByte throws if _A[0] is outside 0..255, and that exception is caught
                // by the catch below, so the pickers stay unfilled. A picker's values are the
                // nodes' Hornet addresses as text (0 for a panel on its own), so the node is chosen
                // by its address.
                RiempiComboPanel(ref cmbPanel, Convert.ToByte(_A[0]));
                cmbPanel.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address.ToString();
                RiempiComboPanel(ref cmbPanelLSZ, Convert.ToByte(_A[0]));
                cmbPanelLSZ.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address.ToString();
                RiempiComboPanel(ref cmbPanelBO, Convert.ToByte(_A[0]));
                cmbPanelBO.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address.ToString();

                RiempiComboPanel(ref cmbPanelBI, Convert.ToByte(_A[0]));
                cmbPanelBI.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address.ToString();

                // The handlers run directly, with each picker as sender, only after its node is
                // selected, so the filtered views match the current node. The LSZ picker uses its
                // own handler, and the LSP picker runs last.
                cmbFiltroEventi_SelectionChangeCommitted(cmbPanelBO, EventArgs.Empty);
                cmbFiltroEventi_SelectionChangeCommitted(cmbPanelBI, EventArgs.Empty);
                cmbPanelLSZ_SelectionChangeCommitted(cmbPanelLSZ, EventArgs.Empty);
                cmbFiltroEventi_SelectionChangeCommitted(cmbPanel, EventArgs.Empty);
                
                // Reached only when nothing above threw; otherwise pnlMain keeps its designer
                // state.
                abilitBacnet();
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Applies the default colour to pnlMain and the default table style to all eight grids,
        /// then repaints.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultTable(dgObjectLSZ, false, false);
            AnchiseGraphics.SetDefaultTable(dgObjectBO, false, false);
            AnchiseGraphics.SetDefaultTable(dgObject, false, false);
            AnchiseGraphics.SetDefaultTable(dgLSZ, false, false);
            AnchiseGraphics.SetDefaultTable(dgLSP, false, false);
            AnchiseGraphics.SetDefaultTable(dgBO, false, false);
            AnchiseGraphics.SetDefaultTable(dgBI, false, false);
            AnchiseGraphics.SetDefaultTable(dgObjectBI, false, false);
            this.Refresh();
            this.Invalidate();
        }
        /// <summary>
        /// Copies the node's four lists into the MyBacnet_ lists, resets the App lists and fills
        /// the four main grids. It also enables btnActive from a file check. Each call discards
        /// whatever the local lists held before.
        /// </summary>
        public void StructToForm()
        {
            String pathLicenza = Application.StartupPath + "\\appLicenza\\blf_new";

            // Checked again on every call, so the button follows the presence of
            // appLicenza\blf_new under the startup folder.
            btnActive.Enabled = System.IO.File.Exists(pathLicenza);


            int cont = 0;
            UInt16 ind = 0;

            // Counting pass: it stops at the second entry with index 0, so cont ends as 0, 1 or 2,
            // and only 2 means a duplicate zero. Indices 0,4,0 give cont 2; indices 3,0,7 give
            // cont 1.
            cont = 0;

            foreach (var tmpLSZOutput in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_lsz)
            {
                if (tmpLSZOutput.index == 0)
                {
                    cont++;
                }

                if (cont > 1)
                {
                    break;
                }
            }

            // With cont 2 every entry gets its position as index, so 0,4,0 becomes 0,1,2.
            // Otherwise the stored indices are kept. ind is UInt16 and wraps past 65535.
            ind = 0;

            MyBacnet_lsz = new List<AnchiseGeneral.T_Bacnet_lsz>();

            foreach (var tmpLSZOutput in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_lsz)
            {
                var tmpLSZOutputIn = tmpLSZOutput;

                // The new index is set only on the entry added to MyBacnet_lsz. The node list
                // changes only when formTostruct runs.
                if (cont > 1) tmpLSZOutputIn.index = ind;

                MyBacnet_lsz.Add(tmpLSZOutputIn);

                ind++;


            }

            // Same duplicate-zero check and renumbering as for lsz, applied to the lsp list.
            MyBacnet_lsp = new List<AnchiseGeneral.T_Bacnet_lsp>();

            cont = 0;

            foreach (var tmpLSPOutput in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_lsp)
            {
                if (tmpLSPOutput.index == 0)
                {
                    cont++;
                }

                if (cont > 1)
                {
                    break;
                }
            }

            ind = 0;

            foreach (var tmpLSPOutput in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_lsp)
            {
                var tmpLSPOutputIn = tmpLSPOutput;

                if (cont > 1) tmpLSPOutputIn.index = ind;

                MyBacnet_lsp.Add(tmpLSPOutputIn);

                ind++;
            }

            // Same check and renumbering for the bi list.
            MyBacnet_bi = new List<AnchiseGeneral.T_Bacnet_bi>();

            cont = 0;

            foreach (var tmpBIOutput in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_bi)
            {
                if (tmpBIOutput.index == 0)
                {
                    cont++;
                }

                if (cont > 1)
                {
                    break;
                }
            }

            ind = 0;

            foreach (var tmpBI in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_bi)
            {
                var tmpBIin = tmpBI;

                if (cont > 1) tmpBIin.index = ind;

                MyBacnet_bi.Add(tmpBIin);

                ind++;
            }

            // Same check and renumbering for the bo list.
            MyBacnet_bo = new List<AnchiseGeneral.T_Bacnet_bo>();

            cont = 0;

            foreach (var tmpBOOutput in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_bo)
            {
                if (tmpBOOutput.index == 0)
                {
                    cont++;
                }

                if (cont > 1)
                {
                    break;
                }
            }

            ind = 0;

            foreach (var tmpBO in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_bo)
            {
                var tmpBoIn = tmpBO;

                if (cont > 1) tmpBoIn.index = ind;

                MyBacnet_bo.Add(tmpBoIn);

                ind++;
            }

            MyBacnet_lspApp = new List<AnchiseGeneral.T_Bacnet_lsp>();
            MyBacnet_lszApp = new List<AnchiseGeneral.T_Bacnet_lsz>();
            MyBacnet_biApp = new List<AnchiseGeneral.T_Bacnet_bi>();
            MyBacnet_boApp = new List<AnchiseGeneral.T_Bacnet_bo>();

            // FormToStruct* later pair grid row i with element i of the same list, so these grids
            // must be filled from exactly these lists.
            RiempiGridObjToAddLSP(ref dgLSP, MyBacnet_lsp, 0);
            RiempiGridObjToAddLSZ(ref dgLSZ, MyBacnet_lsz, 0);
            RiempiGridObjToAddBO(ref dgBO, MyBacnet_bo, 0);
            RiempiGridObjToAddBI(ref dgBI, MyBacnet_bi, 0);


        }

        /// <summary>
        /// Enables or disables every control on pnlMain at once, according to BacnetEnbled.
        /// </summary>
        public void abilitBacnet()
        {
            pnlMain.Enabled = BacnetEnbled;
        }

        /// <summary>
        /// All texts come from string group 241. Controls for the same kind share an entry: 124
        /// serves both lblLSP and btnSwitchToLSP, and 123 serves all four add buttons.
        /// </summary>
        private void ImpostaLingua()
        {
            lblPanel.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 118, true);
            lblPanelLSZ.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 118, true);
            lblPanelBO.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 118, true);
            lblPanelBI.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 118, true);
            lblModulo.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 121, true);
            lblModuloBI.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 121, true);
            lblModuloBO.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 121, true);
            lblTypeMod.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 120, true);
            lblModTypeBO.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 120, true);
            lblModTypeBI.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 120, true);
            lblLSP.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 124, true);
            lblLSZ.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 125, true);
            lblBI.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 127, true);
            lblBO.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 126, true);

            btnAdd.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 123, true);
            btnAddLSZ.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 123, true);
            button3.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 123, true);
            btnAddBI.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 123, true);
            btnSwitchToLSP.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 124, true);
            btnSwitchToLSZ.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 125, true);
            btnSwitchToBI.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 127, true);
            btnSwitchToBO.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 126, true);
            btnCaricaFileLic.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 131, true);
            btnActive.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 132, true);
        }

        /// <summary>
        /// Saves before the base call. Exceptions from formTostruct are not caught here, so they
        /// leave this method and base.OnHandleDestroyed is not reached.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura) formTostruct();

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Calls the same override, so the save runs when the form closes. It runs again when the
        /// handle is later destroyed, as long as AggiornaStruttura is still true.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }



        /// <summary>
        /// For each kind, copies the grid's index column into the local list and the node list,
        /// then refills the grid from the updated local list. The kinds run in the order LSP, LSZ,
        /// BI, BO. An exception in one kind stops the later kinds from being saved, after that
        /// kind's node list has already been cleared.
        /// </summary>
        public void formTostruct()
        {
            FormToStructLSP();
            RiempiGridObjToAddLSP(ref dgLSP, MyBacnet_lsp, 0);

            FormToStructLSZ();
            RiempiGridObjToAddLSZ(ref dgLSZ, MyBacnet_lsz, 0);

            FormToStructBi();
            RiempiGridObjToAddBI(ref dgBI, MyBacnet_bi, 0);

            FormToStructBo();
            RiempiGridObjToAddBO(ref dgBO, MyBacnet_bo, 0);
        }

        private void FormToStructLSP()
        {
            // Cleared first, so the node list ends up holding only entries that come from grid
            // rows. Elements with no matching row are dropped.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_lsp.Clear();


            // Row i is paired with MyBacnet_lsp[i]. More grid rows than list elements throws
            // ArgumentOutOfRangeException. Fewer rows drops the trailing elements from the node
            // list.
            for (int i = 0; i < dgLSP.RowCount; i++)
            {
                AnchiseGeneral.T_Bacnet_lsp myT_Bacnet_lsp = MyBacnet_lsp[i];

                // Column 2 holds the index. A null value throws NullReferenceException,
                // non-numeric text throws FormatException, and values outside 0..65535 throw
                // OverflowException. The text "12" gives 12.
                myT_Bacnet_lsp.index = Convert.ToUInt16(dgLSP.Rows[i].Cells[2].Value.ToString());

                // Stored back so the grid refill that follows in formTostruct shows the saved
                // index.
                MyBacnet_lsp[i] = myT_Bacnet_lsp;

                var isContain = false;

                // Duplicate check using the type's Equals. An entry equal to one already added is
                // skipped, so two rows giving equal entries leave one node entry.
                foreach (var tmpLSPOutput in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_lsp)
                    if (tmpLSPOutput.Equals(myT_Bacnet_lsp))
                    {
                        isContain = true;

                        break;
                    }

                if (!isContain) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_lsp.Add(myT_Bacnet_lsp);


            }
        }

        /// <summary>
        /// Same steps as FormToStructLSP, for dgLSZ and MyBacnet_lsz: clear the node list, take the
        /// index from column 2 of each row, and add only entries not already present.
        /// </summary>
        private void FormToStructLSZ()
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_lsz.Clear();

            for (int i = 0; i < dgLSZ.RowCount; i++)
            {
                AnchiseGeneral.T_Bacnet_lsz myT_Bacnet_lszOutput = MyBacnet_lsz[i];

                myT_Bacnet_lszOutput.index = Convert.ToUInt16(dgLSZ.Rows[i].Cells[2].Value.ToString());

                MyBacnet_lsz[i] = myT_Bacnet_lszOutput;

                var isContain = false;

                foreach (var tmpLSZOutput in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_lsz)
                    if (tmpLSZOutput.Equals(myT_Bacnet_lszOutput))
                    {
                        isContain = true;

                        break;
                    }

                if (!isContain) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_lsz.Add(myT_Bacnet_lszOutput);
            }
        }

        /// <summary>
        /// Same steps as FormToStructLSP, for dgBO and MyBacnet_bo. Row count must not exceed the
        /// list's element count.
        /// </summary>
        private void FormToStructBo()
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_bo.Clear();


            for (int i = 0; i < dgBO.RowCount; i++)
            {
                AnchiseGeneral.T_Bacnet_bo myT_Bacnet_bo = MyBacnet_bo[i];

                myT_Bacnet_bo.index = Convert.ToUInt16(dgBO.Rows[i].Cells[2].Value.ToString());

                MyBacnet_bo[i] = myT_Bacnet_bo;

                var isContain = false;

                foreach (var tmpLSZOutput in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_bo)
                    if (tmpLSZOutput.Equals(myT_Bacnet_bo))
                    {
                        isContain = true;

                        break;
                    }

                if (!isContain) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_bo.Add(myT_Bacnet_bo);
            }
        }

        /// <summary>
        /// Same steps as FormToStructLSP, for dgBI and MyBacnet_bi. Column 2 must hold a number
        /// from 0 to 65535 in every row.
        /// </summary>
        private void FormToStructBi()
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_bi.Clear();

            for (int i = 0; i < dgBI.RowCount; i++)
            {
                AnchiseGeneral.T_Bacnet_bi myT_Bacnet_bi = MyBacnet_bi[i];

                myT_Bacnet_bi.index = Convert.ToUInt16(dgBI.Rows[i].Cells[2].Value.ToString());

                MyBacnet_bi[i] = myT_Bacnet_bi;

                var isContain = false;

                foreach (var tmpLSZOutput in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_bi)
                    if (tmpLSZOutput.Equals(myT_Bacnet_bi))
                    {
                        isContain = true;

                        break;
                    }

                if (!isContain) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Bacnet_bi.Add(myT_Bacnet_bi);
            }
        }

        /// <summary>
        /// Builds five rows with values 0..4 and texts "filtro 0" to "filtro 4", and replaces the
        /// combo's data source on each call. The Indice column is typed String, so the numbers are
        /// stored as text.
        /// </summary>
        public void RiempiComboFiltroEventi(ref ComboBox cb)
        {

            DataSet User_RecordsSet = new DataSet();
            User_RecordsSet.Tables.Add();

            DataColumn MyIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn MyDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            User_RecordsSet.Tables[0].Columns.Add(MyIndice);
            User_RecordsSet.Tables[0].Columns.Add(MyDescrizione);

            object[] author_row = new object[2];

            for (int i = 0; i < 5; i++)
            {
                author_row = new object[2];
                author_row[0] = i;
                author_row[1] = "filtro " + i.ToString();
                User_RecordsSet.Tables[0].Rows.Add(author_row);
            }

            cb.DataSource = User_RecordsSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedValue = 0;
        }

        /// <summary>
        /// Scans node slots 0..48 of the given cluster and adds one row per present node. The value
        /// is its Hornet address and the text is the label followed by the address in brackets. The
        /// Indice column is String, so values are held as text. This is why the constructor selects
        /// with Address.ToString(). No selection is made here.
        /// </summary>
        public void RiempiComboPanel(ref ComboBox cb, byte cluster)
        {
            DataSet User_RecordsSet = new DataSet();
            User_RecordsSet.Tables.Add();

            DataColumn MyIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn MyDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            User_RecordsSet.Tables[0].Columns.Add(MyIndice);
            User_RecordsSet.Tables[0].Columns.Add(MyDescrizione);

            object[] author_row = new object[2];

            for (int i = 0; i < 49; i++)
            {
                if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address != 0)
                    {
                        author_row = new object[2];
                        author_row[0] = _Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address;
                        author_row[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")";
                        User_RecordsSet.Tables[0].Rows.Add(author_row);
                    }
                    else
                    {
                        // A node at address 0 gets value 0, the same value the other branch would
                        // store. If two present nodes both have address 0, they share value "0",
                        // and selecting "0" lands on the first of them.
                        author_row = new object[2];
                        author_row[0] = 0;
                        author_row[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")";
                        User_RecordsSet.Tables[0].Rows.Add(author_row);
                    }
                }
            }

            cb.DataSource = User_RecordsSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists the enrolled modules of the kind chosen by tipo on node Panel. The cluster is
        /// always _A[0], not a parameter. The table is assigned to the combo only after every row
        /// is built, so any exception, caught below, leaves the combo with its previous data
        /// source.
        /// </summary>
        public void RiempiComboModuli(ref ComboBox cb, byte Panel, int tipo)
        {

            try
            {

                DataSet User_RecordsSet = new DataSet();
                User_RecordsSet.Tables.Add();

                DataColumn MyIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
                DataColumn MyDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));

                User_RecordsSet.Tables[0].Columns.Add(MyIndice);
                User_RecordsSet.Tables[0].Columns.Add(MyDescrizione);

                object[] author_row = new object[2];

                // Always the first row, value 255, text entry 100. A tipo that matches no branch
                // leaves this as the only row.
                author_row = new object[2];
                author_row[0] = 255;
                author_row[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 100, true);
                User_RecordsSet.Tables[0].Rows.Add(author_row);

                if (tipo == 0)
                {
                    // tipo 0: each enrolled loop module i of 8 gives two rows, with values 2i and
                    // 2i+1 shown as numbers 2i+1 and 2i+2. If module 2 is enrolled, the values are
                    // 4 and 5 and the texts end in 5 and 6.
                    for (int i = 0; i < 8; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int j = 0; j < 2; j++)
                            {
                                author_row = new object[2];
                                author_row[0] = Convert.ToByte(i * 2 + j);
                                author_row[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 101, true) + " " + Convert.ToString(i * 2 + (1 + j));
                                User_RecordsSet.Tables[0].Rows.Add(author_row);
                            }
                        }
                    }
                }
                else if (tipo == AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                {
                    // Models other than PRAESIDIA-MICRO get one row per enrolled NAC module of 16,
                    // with value base + i. Convert.ToByte throws OverflowException if that sum
                    // exceeds 255. PRAESIDIA-MICRO gets a single row with the base value and text
                    // from group 522, with no enrollment check.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                    {
                        for (int i = 0; i < 16; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                author_row = new object[2];
                                author_row[0] = Convert.ToByte(AnchiseFunction.BLOCK_NAC_MODULE_BASE + i);
                                author_row[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 102, true) + " " + Convert.ToString(1 + i);
                                User_RecordsSet.Tables[0].Rows.Add(author_row);
                            }
                        }
                    }
                    else
                    {
                        author_row = new object[2];
                        author_row[0] = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                        author_row[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 102, true);
                        User_RecordsSet.Tables[0].Rows.Add(author_row);
                    }
                }
                else if (tipo == AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
                {
                    // One row per enrolled 16 IO module, of 4, with value base + i and text
                    // numbered from 1.
                    for (int i = 0; i < 4; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            author_row = new object[2];
                            author_row[0] = Convert.ToByte(AnchiseFunction.BLOCK_16_IO_MODULE_BASE + i);
                            author_row[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 105, true) + " " + Convert.ToString(1 + i);
                            User_RecordsSet.Tables[0].Rows.Add(author_row);
                        }
                    }
                }
                else if (tipo == AnchiseFunction.BLOCK_RELE_MODULE_BASE)
                {
                    // Non-micro models list the enrolled relay modules of 16. PRAESIDIA-MICRO gets
                    // one row with the base value, labelled with the node's common relay line
                    // label.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                    {
                        for (int i = 0; i < 16; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                author_row = new object[2];
                                author_row[0] = Convert.ToByte(AnchiseFunction.BLOCK_RELE_MODULE_BASE + i);
                                author_row[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 104, true) + " " + Convert.ToString(1 + i);
                                User_RecordsSet.Tables[0].Rows.Add(author_row);
                            }
                        }
                    }
                    else
                    {
                        author_row = new object[2];
                        author_row[0] = Convert.ToByte(AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                        author_row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].RelePrg.CommonLinePrg.Label;
                        User_RecordsSet.Tables[0].Rows.Add(author_row);
                    }
                }
                else if (tipo == AnchiseFunction.BLOCK_PSU_MODULE_BASE)
                {
                    // One row per enrolled PSU module, of 4, with value base + i.
                    for (int i = 0; i < 4; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            author_row = new object[2];
                            author_row[0] = Convert.ToByte(AnchiseFunction.BLOCK_PSU_MODULE_BASE + i);
                            author_row[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 103, true) + " " + Convert.ToString(1 + i);
                            User_RecordsSet.Tables[0].Rows.Add(author_row);
                        }
                    }
                }
                else if (tipo == AnchiseFunction.BLOCK_Extinguish_MODULE_BASE)
                {
                    // One row per enrolled extinguishing module, of 24, with value base + i.
                    // Convert.ToByte throws OverflowException if base + 23 passes 255.
                    for (int i = 0; i < 24; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            author_row = new object[2];
                            author_row[0] = Convert.ToByte(AnchiseFunction.BLOCK_Extinguish_MODULE_BASE + i);
                            author_row[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 106, true) + " " + Convert.ToString(1 + i);
                            User_RecordsSet.Tables[0].Rows.Add(author_row);
                        }
                    }
                }
                else if (tipo == AnchiseFunction.BLOCK_ACTION)
                {
                    // Single row with no enrollment check. The value is stored without
                    // Convert.ToByte.
                    author_row = new object[2];
                    author_row[0] = AnchiseFunction.BLOCK_ACTION;
                    author_row[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 107, true);
                    User_RecordsSet.Tables[0].Rows.Add(author_row);
                }
                else if (tipo == 720)
                {
                    // tipo 720 and tipo 738 each give one fixed row whose value equals tipo, with
                    // text from group 522. Neither value passes through Convert.ToByte, so the
                    // 0..255 limit of the other branches does not apply.
                    author_row = new object[2];
                    author_row[0] = 720;
                    author_row[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100, true);
                    User_RecordsSet.Tables[0].Rows.Add(author_row);
                }
                else if (tipo == 738)
                {
                    author_row = new object[2];
                    author_row[0] = 738;
                    author_row[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101, true);
                    User_RecordsSet.Tables[0].Rows.Add(author_row);
                }

                cb.DataSource = User_RecordsSet.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            }
            catch (Exception)
            {
                
            }
        }

    }
}
