/*
 * Edits one byte table for one node of one cluster in the shared RAM structure. The table is
 * BmsPrg, or BmsPrgIAS when _type is 1, and it is indexed by each present node's Hornet address.
 * The constructor builds a grid with one row per present node, and each row's combo offers 0 to
 * 254 plus a localized entry for 255, preselected from the table. When the control's handle is
 * destroyed, FormToStructGeneral writes the grid back, walking present nodes in the same order the
 * grid was built, so row N matches the Nth present node.
 */
using System;
using System.Windows.Forms;
using System.Data;
using MetroFramework.Controls;
using MetroFramework;

namespace PanelAnchise
{
    public partial class ucModBus : UserControl
    {
        /// <summary>
        /// Reference to form main
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Generic data structure
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Cluster and Node
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Built by InitializeComponent with two designer columns, which SetGridCluster and
        /// SetGridClusterIAS clear and replace with three code-built columns.
        /// </summary>
        public DataGridView dgCluster;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPanel;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnAddress;
        private System.Windows.Forms.Panel pnlMain;
        /// <summary>
        /// When true, OnHandleDestroyed copies the grid back into the shared table; set it to false
        /// before the control closes to drop the edits.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Replaced in the constructor by the main form's instance, so this initial object is only
        /// in use until then.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// 0 = Anchise
        /// 1 = Anchise IAS
        /// </summary>
        public int _type = 0;
        /// <summary>
        /// ucModBus
        /// </summary>
        public ucModBus(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, int type)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _type = type;
            // Must be set before the grid is built, because the column headers and the 255 entry
            // text are looked up in its string table.
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            ImpostaGrafica();
            // Any other _type leaves the designer columns with no rows, and FormToStructGeneral
            // then writes nothing.
            if (_type == 0) SetGridCluster(ref dgCluster);
            else if (_type == 1) SetGridClusterIAS(ref dgCluster);
        }
        private void ImpostaLingua()
        {

        }
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultPanelColor(pnlMain);
            Refresh();
            Invalidate();
        }
        /// <summary>
        /// Se l'utente cancella il tab event of form order to salve Ram_Globale data
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Saving runs before the base handler; when AggiornaStruttura is false the grid values
            // are not copied back.
            if (AggiornaStruttura)
            {
                FormToStructGeneral();
            }
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Control data on form and update Ram_Globale
        /// </summary>
        public void FormToStructGeneral()
        {
            // salvati copies the 48 table bytes and salvatiN counts how many were copied, so the
            // catch block restores only entries that were already saved and zeroed.
            byte[] salvati = new byte[48];
            int salvatiN = 0;
            try
            {
                if (_type == 0)
                {
                    int riga = 0;
                    // Every entry is cleared first, so any address with no matching present node
                    // ends up 0 after the save.
                    for (int i = 0; i < 48; i++)
                    {
                        salvati[i] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrg[i];
                        salvatiN = i + 1;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrg[i] = 0;
                    }
                    // Walks the same 49 nodes as the grid builder; riga advances only on present
                    // nodes, so it follows the grid row built for that node. If IsPresente changes
                    // after the grid is built, rows and nodes no longer line up.
                    for (int i = 0; i < 49; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].IsPresente == true)
                        {
                            DataGridViewComboBoxCell ct1;
                            ct1 = dgCluster.Rows[riga].Cells[1] as DataGridViewComboBoxCell;
                            // Only addresses 0 to 47 are written. For example, node 5 with
                            // Hornet.Address 12 and combo value "7" sets entry 12 to 7, while an
                            // address of 48 or more writes nothing. When two nodes share an
                            // address, the later node's value is the one kept.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].Hornet.Address > 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[i].Hornet.Address < 48)
                            {
                                // The combo value is a string from the Indice column, "0" to
                                // "255", so it fits a byte; a null value throws and leads to the
                                // restore in the catch block.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrg[_Ram_Globale.LanCluster[_A[0]].Nodo[i].Hornet.Address] = Convert.ToByte(ct1.Value.ToString());
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].Hornet.Address == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrg[_Ram_Globale.LanCluster[_A[0]].Nodo[i].Hornet.Address] = Convert.ToByte(ct1.Value.ToString());
                            riga++;
                        }
                    }
                }
                else if (_type == 1)
                {
                    // Same steps as the type 0 branch, applied to BmsPrgIAS instead of BmsPrg.
                    int riga = 0;
                    for (int i = 0; i < 48; i++)
                    {
                        salvati[i] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrgIAS[i];
                        salvatiN = i + 1;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrgIAS[i] = 0;
                    }
                    for (int i = 0; i < 49; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].IsPresente == true)
                        {
                            DataGridViewComboBoxCell ct1;
                            ct1 = dgCluster.Rows[riga].Cells[1] as DataGridViewComboBoxCell;
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].Hornet.Address > 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[i].Hornet.Address < 48)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrgIAS[_Ram_Globale.LanCluster[_A[0]].Nodo[i].Hornet.Address] = Convert.ToByte(ct1.Value.ToString());
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].Hornet.Address == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrgIAS[_Ram_Globale.LanCluster[_A[0]].Nodo[i].Hornet.Address] = Convert.ToByte(ct1.Value.ToString());
                            riga++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The previous table is put back so a failed save leaves the stored values intact.
                for (int i = 0; i < salvatiN; i++)
                {
                    // Entries past salvatiN were never zeroed, so only the first salvatiN bytes
                    // are copied back.
                    if (_type == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrg[i] = salvati[i];
                    else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrgIAS[i] = salvati[i];
                }
            }
        }
        /// <summary>
        /// Builds the type 0 grid. Column 0 shows the node's panel label with its index, column 1
        /// is the combo named "Address", and hidden column 2 holds the node index. Any exception is
        /// swallowed, so a failure leaves a partly filled grid.
        /// </summary>
        public void SetGridCluster(ref DataGridView dg)
        {
            try
            {
                // Removes the designer columns so the code-built ones are the only columns;
                // FormToStructGeneral reads Cells[1], which must be this method's combo.
                dg.Columns.Clear();
                DataGridViewTextBoxColumn colIndirizzo = new DataGridViewTextBoxColumn();
                DataGridViewComboBoxColumn ComboBoxColumnAddress = new DataGridViewComboBoxColumn();
                DataGridViewTextBoxColumn colAddress = new DataGridViewTextBoxColumn();
                dg.Columns.Add(colIndirizzo);
                dg.Columns.Add(ComboBoxColumnAddress);
                dg.Columns.Add(colAddress);
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(138, _DatiGlobali.StringheGlobali, 120, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(138, _DatiGlobali.StringheGlobali, 121, true);
                dg.Columns[0].Width = 150;
                dg.Columns[1].Width = 180;
                dg.Columns[2].Visible = false;
                dg.Columns[1].Name = "Address";
                for (int I = 0; I < 49; I++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[I].IsPresente == true)
                    {
                        DataSet MyTable = new DataSet();
                        MyTable.Tables.Add();
                        DataColumn Ind = new DataColumn("Indice", System.Type.GetType("System.String"));
                        DataColumn Des = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                        MyTable.Tables[0].Columns.Add(Ind);
                        MyTable.Tables[0].Columns.Add(Des);
                        // Values 0 to 254 display as their own number, and 255 is added separately
                        // with a localized label. Both columns are typed string, so the numbers
                        // are stored as text.
                        for (int i = 0; i < 255; i++)
                        {
                            object[] rows = { i, i };
                            MyTable.Tables[0].Rows.Add(rows);
                        }
                        object[] rows1 = { 255, StringheFunct.CercaStringa(138, _DatiGlobali.StringheGlobali, 122, true) };
                        MyTable.Tables[0].Rows.Add(rows1);
                        // 255 stays as the value when the node's address is outside 0 to 47, so
                        // such rows preselect the localized 255 entry.
                        Byte b = 255;
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewCell cell = new DataGridViewTextBoxCell();
                        DataGridViewCell cell1 = new DataGridViewTextBoxCell();
                        cell.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[I].Panel.Label + "(" + Convert.ToString(I) + ") ";
                        cell1.Value = I;
                        row.Cells.Add(cell);
                        var CBCell = new DataGridViewComboBoxCell();
                        CBCell.FlatStyle = FlatStyle.Flat;
                        CBCell.DataSource = MyTable.Tables[0];
                        CBCell.DisplayMember = "Descrizione";
                        CBCell.ValueMember = "Indice";
                        row.Cells.Add(CBCell);
                        // Reads the entry at this node's address from the edited node's table,
                        // using the same range check as FormToStructGeneral, so a saved value
                        // shows again on the next build.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[I].Hornet.Address > 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[I].Hornet.Address < 48)
                            b = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrg[_Ram_Globale.LanCluster[_A[0]].Nodo[I].Hornet.Address];
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[I].Hornet.Address == 0) b = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrg[_Ram_Globale.LanCluster[_A[0]].Nodo[I].Hornet.Address];
                        row.Cells.Add(cell1);
                        // Only the label column is locked; the combo stays editable.
                        dg.Columns[0].ReadOnly = true;
                        dg.Rows.Add(row);
                        // Set after the row is added, and as a string, so it matches the string
                        // values of the Indice column used as ValueMember.
                        dg.Rows[dg.Rows.Count - 1].Cells[1].Value = b.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the type 1 grid in the same way as SetGridCluster, except that labels come from
        /// PanelFPAMIAS and values from BmsPrgIAS.
        /// </summary>
        public void SetGridClusterIAS(ref DataGridView dg)
        {
            try
            {
                dg.Columns.Clear();
                DataGridViewTextBoxColumn colIndirizzo = new DataGridViewTextBoxColumn();
                DataGridViewComboBoxColumn ComboBoxColumnAddress = new DataGridViewComboBoxColumn();
                DataGridViewTextBoxColumn colAddress = new DataGridViewTextBoxColumn();
                dg.Columns.Add(colIndirizzo);
                dg.Columns.Add(ComboBoxColumnAddress);
                dg.Columns.Add(colAddress);
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(138, _DatiGlobali.StringheGlobali, 120, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(138, _DatiGlobali.StringheGlobali, 121, true);
                dg.Columns[0].Width = 150;
                dg.Columns[1].Width = 180;
                dg.Columns[2].Visible = false;
                dg.Columns[1].Name = "Address";
                for (int I = 0; I < 49; I++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[I].IsPresente == true)
                    {
                        DataSet MyTable = new DataSet();
                        MyTable.Tables.Add();
                        DataColumn Ind = new DataColumn("Indice", System.Type.GetType("System.String"));
                        DataColumn Des = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                        MyTable.Tables[0].Columns.Add(Ind);
                        MyTable.Tables[0].Columns.Add(Des);
                        for (int i = 0; i < 255; i++)
                        {
                            object[] rows = { i, i };
                            MyTable.Tables[0].Rows.Add(rows);
                        }
                        object[] rows1 = { 255, StringheFunct.CercaStringa(138, _DatiGlobali.StringheGlobali, 122, true) };
                        MyTable.Tables[0].Rows.Add(rows1);
                        Byte b = 255;
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewCell cell = new DataGridViewTextBoxCell();
                        DataGridViewCell cell1 = new DataGridViewTextBoxCell();
                        cell.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[I].PanelFPAMIAS.Label + "(" + Convert.ToString(I) + ") ";
                        cell1.Value = I;
                        row.Cells.Add(cell);
                        var CBCell = new DataGridViewComboBoxCell();
                        CBCell.FlatStyle = FlatStyle.Flat;
                        CBCell.DataSource = MyTable.Tables[0];
                        CBCell.DisplayMember = "Descrizione";
                        CBCell.ValueMember = "Indice";
                        row.Cells.Add(CBCell);
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[I].Hornet.Address > 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[I].Hornet.Address < 48)
                            b = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrgIAS[_Ram_Globale.LanCluster[_A[0]].Nodo[I].Hornet.Address];
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[I].Hornet.Address == 0) b = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BmsPrgIAS[_Ram_Globale.LanCluster[_A[0]].Nodo[I].Hornet.Address];
                        row.Cells.Add(cell1);
                        dg.Columns[0].ReadOnly = true;
                        dg.Rows.Add(row);
                        dg.Rows[dg.Rows.Count - 1].Cells[1].Value = b.ToString();
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Load handler wired by the designer; the grid is already filled in the constructor, so
        /// nothing is done here.
        /// </summary>
        private void ucModBus_Load(object sender, EventArgs e)
        {

        }
    }
}
