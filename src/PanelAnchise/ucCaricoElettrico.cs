/*
 * Lists the chosen panel's devices and outputs in a read-only grid and lets the user edit two load
 * values for the selected row through text boxes. On load, CaricaIngressiUscite reads the shared
 * configuration (_Ram_Globale) for the cluster and panel in _A[0] and _A[1] and fills `list` with
 * one 13-slot object[] per entry. RiempiGrid then copies `list` into dgDevice. Selecting a row
 * writes the text boxes back into the previously selected entry (UnDeviceToStruct) before showing
 * the new one (StructToUnDevice). Each entry's slot 0 equals its position in `list`, which is how
 * a grid row is matched back to its entry, and the grand total in txtTotal is recomputed from
 * slots 11 and 12 after every write-back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucCaricoElettrico : UserControl
    {
        /// <summary>
        /// Main form; the parameterized constructor reads its _DatiGlobali.
        /// </summary>
        public FormMain _Main;

        /// <summary>
        /// Configuration tree that CaricaIngressiUscite walks, indexed by cluster, node, module and
        /// line.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Only _A[0] (cluster) and _A[1] (panel) are read, both in ucCaricoElettrico_Load.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// Leaves _Main, _Ram_Globale and _A null, so Load would throw a NullReferenceException at
        /// _A[0]; this form of the control can only be loaded if those fields are assigned first.
        /// </summary>
        public ucCaricoElettrico()
        {
            InitializeComponent();
        }
        public ucCaricoElettrico(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

            // Replaces the empty globaldatatype that the field initializer created with the main
            // form's instance.
            _DatiGlobali = _Main._DatiGlobali;
        }

        // #############################################################################################
        // ################################ CHIUSURA FORM ##############################################
        // #############################################################################################
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // While AggiornaStruttura is false, base handle-destroyed processing is skipped;
            // setting it to true lets the base run.
            if (AggiornaStruttura)
                base.OnHandleDestroyed(e);
        }
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sends a form closing through the same AggiornaStruttura gate as a real handle
            // destruction.
            OnHandleDestroyed(new EventArgs());
        }

        //                          ************************
        //////////////////////////////// EVENTI LOAD DELLA FORM ////////////////////////////
        //                          ************************

        private void ucCaricoElettrico_Load(object sender, EventArgs e)
        {
            // Rebuilt from scratch, so loading again does not stack duplicate entries; cont starts
            // at 0 so each slot 0 value equals its list position.
            list = new List<object[]>();
            int cont = 0;
            CaricaIngressiUscite(ref list, _A[0], _A[1], ref cont);
            // OnLoad is still true here, so any SelectionChanged raised while rows are added is
            // ignored.
            RiempiGrid(ref dgDevice);

            // Slots 11 and 12 are created as integer 0, so on a first load this total is 0;
            // Convert.ToInt32 would throw on a slot holding non-numeric text.
            int TotCarico = 0;
            foreach (object[] z in list)
            {
                if (z[11].ToString() != "")
                    TotCarico += Convert.ToInt32(z[11]);
                if (z[12].ToString() != "")
                    TotCarico += Convert.ToInt32(z[12]);
            }
            // Shows the first entry's values to match the grid's initial selection;
            // StructToUnDevice does nothing on an empty list.
            StructToUnDevice(0, 0);
            txtTotal.Text = TotCarico.ToString();
            // Marks entry 0 as the one whose values the text boxes now hold, so the next selection
            // change writes them back there.
            oldRow = 0;
            OnLoad = false;
        }

        private void dgDevice_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            int index = -1;
            foreach (DataGridViewRow row in dg.Rows)
            {
                if (row.Selected)
                {
                    // Uses the hidden-free progr cell instead of the row position, so the lookup
                    // still finds the right entry if the grid order differs from `list`.
                    index = Convert.ToInt32(row.Cells["progr"].Value);
                    break;
                }
            }

            // No selected row leaves index at -1, and nothing is saved or shown.
            if (index >= 0)
            {
                if (!OnLoad)
                {
                    if (oldRow >= 0)
                    {
                        // Must run before oldRow is updated and before StructToUnDevice overwrites
                        // the text boxes, or the edits for the previous row would be lost or
                        // stored under the new row.
                        UnDeviceToStruct(index, oldRow);
                        oldRow = index;
                    }
                    else
                        oldRow = index;
                    // Fills the text boxes from the newly selected entry.
                    StructToUnDevice(0, index);
                }
            }
        }

        // Assegno al Form i dati trasportati dalla ParentObject
        private void StructToUnDevice(int p, int index)
        {
            if (list.Count > 0)
            {
                // index is a progr value, used directly as a list position.
                object[] ob = list[index];
                txtEletricLoad.Text = ob[11].ToString();
                txtAlarm.Text = ob[12].ToString();
            }
        }
        /// <summary>
        /// Saves the text boxes into entry oldRow, mirrors them into its grid row and recomputes
        /// the total.
        /// </summary>
        private void UnDeviceToStruct(int p, int oldRow)
        {
            if (list.Count > 0)
            {
                object[] ob = list[oldRow];
                // Stores strings, replacing the integer 0 placed there by CaricaIngressiUscite.
                ob[11] = txtEletricLoad.Text;
                ob[12] = txtAlarm.Text;
                foreach (DataGridViewRow r in dgDevice.Rows)
                {
                    // Compared as text because grid cells hold strings copied by RiempiGrid.
                    if (Convert.ToString(r.Cells["progr"].Value) == oldRow.ToString())
                    {
                        // Cells 11 and 12 are the consumo and consumoOnAlarm columns, matching
                        // slots 11 and 12.
                        r.Cells[11].Value = txtEletricLoad.Text;
                        r.Cells[12].Value = txtAlarm.Text;
                    }
                }

                int TotCarico = 0;
                foreach (object[] z in list)
                {
                    int v;
                    // TryParse skips text that is not an integer, so a typo does not throw; for
                    // entries holding "120"/"30" and "abc"/"" the total is 150.
                    if (int.TryParse(z[11].ToString(), out v))
                        TotCarico += v;
                    if (int.TryParse(z[12].ToString(), out v))
                        TotCarico += v;
                }
                txtTotal.Text = TotCarico.ToString();
            }
        }

        // metodi generici
        public void CaricaIngressiUscite(ref List<object[]> list, int Cluster, int Panel, ref int cont)
        {
            // 71 - LOOP 2 X 8 MODULE PERIFERALS  
            for (int m = 0; m < 8; m++)
            {
                // Loop devices: each enrolled module has 2 loops of 241 addresses, and an address
                // is listed only when IsBitSet reports true for its Enrolled flags at position 4;
                // slot 4 is 1 and slot 5 holds the loop's Type.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int l = 0; l < 2; l++)
                    {
                        for (int z = 0; z < 241; z++)
                        {
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[l].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                // Row layout shared by every block: progr, module, loop, point,
                                // kind code, loop type, line type, cluster, panel, line label,
                                // module label, load, load on alarm.
                                object[] row = new object[]{cont, m, l, z, 1,
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[l].Type,
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[l].Device[z].CommonLinePrg.Type,
                                    Cluster, Panel,
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[l].Device[z].CommonLinePrg.Label,
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[l].Label,
                                    0 , 0};
                                list.Add(row);
                                cont++;
                            }
                        }
                    }
                }
            }
            // 72 IFM_4IO_NACS
            for (int m = 0; m < 16; m++)
            {
                // From here on every line of an enrolled board is listed without checking each
                // line's own flags; kind code 2 and 4 lines per board.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[m].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int z = 0; z < 4; z++)
                    {
                        object[] row = new object[]{cont, m, 0, z, 2, 0,
                            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[m].NacPrg[z].CommonLinePrg.Type,
                            Cluster, Panel,
                            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[m].NacPrg[z].CommonLinePrg.Label,
                            "IFM4IO " + Convert.ToString(m + 1) , 0 , 0};
                        list.Add(row);
                        cont++;
                    }
                }
            }

            // 73 IFM_16IO
            for (int m = 0; m < 4; m++)
            {
                // Kind code 4, 4 rows per enrolled board, read from LinePrg instead of
                // CommonLinePrg.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[m].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int z = 0; z < 4; z++)
                    {
                        object[] row = new object[]{cont, m, 0 , z , 4, 0,
                            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[m].LinePrg[z].Type,
                            Cluster, Panel ,
                            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[m].LinePrg[z].Label,
                            "IFM16IO " + Convert.ToString(m + 1) , 0 , 0 };
                        list.Add(row);
                        cont++;
                    }
                }
            }
            //74 IFM_REL_OCD
            for (int m = 0; m < 16; m++)
            {
                // Kind code 3, 4 rows per enrolled board, read from RelePrg.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[m].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int z = 0; z < 4; z++)
                    {
                        object[] row = new object[]{cont, m, 0 , z , 3, 0,
                            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[m].RelePrg[z].Type,
                            Cluster, Panel,
                            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[m].RelePrg[z].Label,
                            "IFMREL " + Convert.ToString(m + 1) , 0 , 0 };
                        list.Add(row);
                        cont++;
                    }
                }
            }
            //75 IFM_24V160 NACS
            for (int m = 0; m < 4; m++)
            {
                // Kind code 5, 3 rows per enrolled board.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[m].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int z = 0; z < 3; z++)
                    {
                        object[] row = new object[]{cont, m, 0 , z, 5, 0,
                            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[m].NacPrg[z].CommonLinePrg.Type,
                            Cluster, Panel ,
                            _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[m].NacPrg[z].CommonLinePrg.Label,
                            "IFM24160 " + Convert.ToString(m + 1) , 0 , 0 };
                        list.Add(row);
                        cont++;
                    }
                }
            }
            //80 ED DIGITAL EXTINGUISH ZONE
            for (int m = 0; m < 24; m++)
            {
                // Each enrolled zone adds 8 fixed rows whose kind code and line type are both 20
                // through 27, with a fixed label text; three enrolled zones add 24 rows.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[m].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    object[] row;

                    row = new object[]{cont ,m, 0 , 0 , 20 , 0 , 20,
                            Cluster, Panel  , " RELEASED" , "IFMEXT " + Convert.ToString(m + 1) , 0 , 0 };
                    list.Add(row);
                    cont++;

                    row = new object[]{cont ,m, 0 , 0 , 21 , 0 , 21
                            ,Cluster, Panel , " PRE-EXTINCTION" , "IFMEXT " + Convert.ToString(m + 1) , 0 , 0 };
                    list.Add(row);
                    cont++;

                    row = new object[]{cont ,m, 0 , 0 , 22 , 0 , 22
                            ,Cluster, Panel, " AUTOMATIC RELEASE" , "IFMEXT " + Convert.ToString(m + 1) , 0 , 0 };
                    list.Add(row);
                    cont++;

                    row = new object[]{cont ,m, 0 , 0 , 23 , 0 , 23 
                            ,Cluster, Panel , " MANUAL RELEASE" , "IFMEXT " + Convert.ToString(m + 1) , 0 , 0 };
                    list.Add(row);
                    cont++;

                    row = new object[]{cont ,m, 0 , 0 , 24 , 0 , 24
                            ,Cluster, Panel , " MANUAL STOP" , "IFMEXT " + Convert.ToString(m + 1) , 0 , 0 };
                    list.Add(row);
                    cont++;

                    row = new object[]{cont ,m, 0 , 0 , 25 , 0 , 25
                            ,Cluster, Panel , " EXTERNAL STOP" , "IFMEXT " + Convert.ToString(m + 1) , 0 , 0 };
                    list.Add(row);
                    cont++;

                    row = new object[]{cont ,m, 0 , 0 , 26 , 0 , 26
                            ,Cluster, Panel , " FAULT" , "IFMEXT " + Convert.ToString(m + 1) , 0 , 0 };
                    list.Add(row);
                    cont++;

                    row = new object[]{cont ,m, 0 , 0 , 27 , 0 , 27
                            ,Cluster, Panel , " RELEASE" , "IFMEXT " + Convert.ToString(m + 1) , 0 , 0 };
                    list.Add(row);
                    cont++;
                }
            }
        }
        public void RiempiGrid(ref DataGridView dg)
        {
            // The grid's columns are rebuilt on every call, so earlier rows and columns are
            // dropped.
            dg.Columns.Clear();

            DataSet ds = new DataSet();
            ds.Tables.Add();
            // Only progr is typed Int32, so a value in slot 0 that cannot be converted makes
            // DataTable.Rows.Add throw.
            DataColumn dc1 = new DataColumn("progr", System.Type.GetType("System.Int32"));
            DataColumn dc2 = new DataColumn("loopModulo", System.Type.GetType("System.String"));
            DataColumn dc3 = new DataColumn("loopOnModulo", System.Type.GetType("System.String"));
            DataColumn dc4 = new DataColumn("indice", System.Type.GetType("System.String"));
            DataColumn dc5 = new DataColumn("tipo", System.Type.GetType("System.String"));
            DataColumn dc6 = new DataColumn("protocollo", System.Type.GetType("System.String"));
            DataColumn dc7 = new DataColumn("tipoDevice", System.Type.GetType("System.String"));
            DataColumn dc8 = new DataColumn("cluster", System.Type.GetType("System.String"));
            DataColumn dc9 = new DataColumn("centrale", System.Type.GetType("System.String"));
            DataColumn dc10 = new DataColumn("Label", System.Type.GetType("System.String"));
            DataColumn dc11 = new DataColumn("LabelNet", System.Type.GetType("System.String"));
            DataColumn dc12 = new DataColumn("consumo", System.Type.GetType("System.String"));
            DataColumn dc13 = new DataColumn("consumoOnAlarm", System.Type.GetType("System.String"));

            dg.Columns.Clear();
            dg.Columns.Add("progr", "progr");
            dg.Columns.Add("loopModulo", "loopModulo");
            dg.Columns.Add("loopOnModulo", "loopOnModulo");
            dg.Columns.Add("indice", "indice");
            dg.Columns.Add("tipo", "tipo");
            dg.Columns.Add("protocollo", "protocollo");
            dg.Columns.Add("tipoDevice", "tipoDevice");
            dg.Columns.Add("cluster", "cluster");
            dg.Columns.Add("centrale", "centrale");
            dg.Columns.Add("Label", "Label");
            dg.Columns.Add("LabelNet", "LabelNet");
            dg.Columns.Add("consumo", "consumo");
            dg.Columns.Add("consumoOnAlarm", "consumoOnAlarm");

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);
            ds.Tables[0].Columns.Add(dc3);
            ds.Tables[0].Columns.Add(dc4);
            ds.Tables[0].Columns.Add(dc5);
            ds.Tables[0].Columns.Add(dc6);
            ds.Tables[0].Columns.Add(dc7);
            ds.Tables[0].Columns.Add(dc8);
            ds.Tables[0].Columns.Add(dc9);
            ds.Tables[0].Columns.Add(dc10);
            ds.Tables[0].Columns.Add(dc11);
            ds.Tables[0].Columns.Add(dc12);
            ds.Tables[0].Columns.Add(dc13);
            try
            {
                // Rows.Add(object[]) fills columns by position, so each entry must keep exactly
                // the 13-slot layout built by CaricaIngressiUscite.
                foreach (object[] row in list)
                {
                    object[] dr = row;
                    ds.Tables[0].Rows.Add(dr);
                }
            }
            catch (Exception)
            {

            }
            // Grid row x mirrors table row x, so each cell holds the string form of its value.
            for (int x = 0; x < ds.Tables[0].Rows.Count; x++)
            {
                dg.Rows.Add();
                dg.Rows[x].Cells[0].Value = ds.Tables[0].Rows[x][0].ToString();
                dg.Rows[x].Cells[1].Value = ds.Tables[0].Rows[x][1].ToString();
                dg.Rows[x].Cells[2].Value = ds.Tables[0].Rows[x][2].ToString();
                dg.Rows[x].Cells[3].Value = ds.Tables[0].Rows[x][3].ToString();
                dg.Rows[x].Cells[4].Value = ds.Tables[0].Rows[x][4].ToString();
                dg.Rows[x].Cells[5].Value = ds.Tables[0].Rows[x][5].ToString();
                dg.Rows[x].Cells[6].Value = ds.Tables[0].Rows[x][6].ToString();
                dg.Rows[x].Cells[7].Value = ds.Tables[0].Rows[x][7].ToString();
                dg.Rows[x].Cells[8].Value = ds.Tables[0].Rows[x][8].ToString();
                dg.Rows[x].Cells[9].Value = ds.Tables[0].Rows[x][9].ToString();
                dg.Rows[x].Cells[10].Value = ds.Tables[0].Rows[x][10].ToString();
                dg.Rows[x].Cells[11].Value = ds.Tables[0].Rows[x][11].ToString();
                dg.Rows[x].Cells[12].Value = ds.Tables[0].Rows[x][12].ToString();
            }

            dg.Columns[1].Visible = true;
            dg.Columns[2].Visible = true;
            dg.Columns[3].Visible = true;
            // Hides kind code, loop type, line type, cluster and panel; columns 0 and 9 to 12 keep
            // their default visibility.
            dg.Columns[4].Visible = false;
            dg.Columns[5].Visible = false;
            dg.Columns[6].Visible = false;
            dg.Columns[7].Visible = false;
            dg.Columns[8].Visible = false;

            dg.Refresh();
            // Read-only so the load values change only through the text boxes and
            // UnDeviceToStruct.
            dg.ReadOnly = true;
        }

        //                  *********************
        /////////////////////// VARIABILI LOCALI ///
        //                  *********************
        public bool AggiornaStruttura = true;

        public globaldatatype _DatiGlobali = new globaldatatype();

        /// <summary>
        /// Entry whose values are in the text boxes; -1 until Load sets it to 0.
        /// </summary>
        public int oldRow = -1;
        public List<object[]> list = new List<object[]>();
        /// <summary>
        /// True until Load finishes, making dgDevice_SelectionChanged ignore selections raised
        /// while the grid is filled.
        /// </summary>
        private bool OnLoad = true;

        /// <summary>
        /// Attaching a handler, even an empty one, stops the DataGridView from showing its default
        /// error dialog; data errors are dropped.
        /// </summary>
        private void dgDevice_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
