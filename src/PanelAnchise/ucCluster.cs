using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using static PanelAnchise.AnchiseGeneral;
using MetroFramework.Controls;
using System.Net;
using MetroFramework;
using System.Data.OleDb;

using System.DirectoryServices;

using System.Net.NetworkInformation;
using System.Net.Sockets;
using NLog;

namespace PanelAnchise
{
    public partial class ucCluster : UserControl
    {
        /// <summary>
        /// Host form; supplies the selection array A, the channel, the IAS mode flag and the
        /// progress controls used by LeggiScriviCluster.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Shared in-memory model of all clusters and nodes; every handler here reads and writes it
        /// directly.
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// When true, OnHandleDestroyed calls FormToStruct; when false it instead clears the same
        /// flag on the hosted ucPanelNetworkPrg.
        /// </summary>
        public bool AggiornaStruttura = true;

        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Selection array: index 0 is the cluster index (0-19), index 1 the node index (0-48). It
        /// is a private copy until dgCluster_SelectionChanged assigns it to _Main.A, after which
        /// both names refer to the same array.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Node index of the panel currently hosted in pnlNetwork, or -1 when no panel needs saving
        /// before a new one is built.
        /// </summary>
        public int oldRow = -1;
        /// <summary>
        /// Position in lswObject of the last single selected item, set in
        /// lswObject_SelectedIndexChanged.
        /// </summary>
        public int selectedIndex = 0;
        public ucCustomPanelNetworkPrg ucCustum = new ucCustomPanelNetworkPrg();
        /// <summary>
        /// Name of the list item selected last, read together with selectedIndex.
        /// </summary>
        private String currentName = "";

        /// <summary>
        /// Created anew for each read or write in LeggiScriviCluster, which also closes it.
        /// </summary>
        public AnchiseComm _Comm;
        /// <summary>
        /// Base channel settings handed to AnchiseComm; LeggiScriviCluster overwrites its address,
        /// port and type from the selected node's channel.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale= new AnchiseSerialTcpSetting();

        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The selection is copied from Main.A rather than from the A parameter, element by
        /// element, so that _A starts as a separate array from the form's.
        /// </summary>
        public ucCluster(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;

            // Copying, not assigning, keeps later writes to _A from changing _Main.A until
            // dgCluster_SelectionChanged links the two on purpose.
            _A = new int[_Main.A.Length];
            for (int c = 0; c < _A.Length; c++)
                _A[c] = _Main.A[c];

            // Must run before ImpostaLingua and ImpostaGrafica, which set properties on the
            // controls it creates.
            InitializeComponent();

            // Assigned before ImpostaLingua because the localized texts are looked up in
            // _DatiGlobali.StringheGlobali.
            _DatiGlobali = _Main._DatiGlobali;

            ImpostaLingua();
            ImpostaGrafica();
        }

        /// <summary>
        /// Chooses the first present cluster, fills the node list and the cluster grid, and records
        /// the cluster in _A[0]; any exception is logged and the control stays partly filled.
        /// </summary>
        private void ucCluster_Load(object sender, EventArgs e)
        {
            try
            {
                // 0xff marks "no present cluster found"; it cannot collide with a real index
                // because only indices 0-19 are scanned.
                byte cluster = 0xff;

                // Only users that pass the level check with level 0 see the button that rebuilds
                // the network.
                if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0,_Ram_Globale.CurrentUser.IDUser))
                {
                    btnOrderNetwork.Visible = true;
                }

                // Scans the 20 cluster slots and stops at the first present one; for example with
                // slots 0 and 1 absent and slot 2 present, cluster becomes 2.
                for (byte k = 0; k < 20; k++)
                {
                    if (_Ram_Globale.LanCluster[k].IsPresente)
                    {
                        cluster = k;
                        break;
                    }
                }
                // With no cluster present, index 0 is used so the later indexing into LanCluster
                // stays in range.
                if (cluster == 0xff) cluster = 0;

                // StructToForm is called again after the grid is rebuilt so the node list matches
                // the cluster whose row ends up selected.
                StructToForm(cluster);
                SetGridCluster(ref dgCluster);
                // Only when the grid has a row is the first one selected; the first row belongs to
                // the first present cluster, matching the value of cluster.
                if (dgCluster.Rows.Count > 0)
                {
                    dgCluster.Rows[0].Selected = true;
                    StructToForm(cluster);
                }
                // Stored last so the selection array holds the chosen cluster after the grid
                // setup.
                _A[0] = cluster;
            }
            catch (Exception ex)
            {
                // Errors are only logged; the control is still shown with whatever was filled
                // before the failure.
                logger.Error(ex.Message);
            }
        }

        #region IMPOSTA LINGUA E GRAFICA

        /// <summary>
        /// Fills the visible texts from the localized string table by group and index; the two grid
        /// headers set here belong to the designer columns, which SetGridCluster later replaces
        /// while setting the same two headers on the new columns.
        /// </summary>
        private void ImpostaLingua()
        {
            btnOrderNetwork.Text = StringheFunct.CercaStringa(131, _DatiGlobali.StringheGlobali, 102, true);
            dgCluster.Columns[0].HeaderText = StringheFunct.CercaStringa(131, _DatiGlobali.StringheGlobali, 100, true);
            dgCluster.Columns[1].HeaderText = StringheFunct.CercaStringa(131, _DatiGlobali.StringheGlobali, 101, true);
            lblAdvancedAlert.Text= StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 111, true);
            tsmRead.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 103, true);
            tsmWrite.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 104, true);
        }

        /// <summary>
        /// Applies the shared colour and style helpers to the control, the grid, both buttons, the
        /// node list and the network panel.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);

            AnchiseGraphics.SetDefaultTable(dgCluster, false, false);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOrderNetwork);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewAdvanced);

            AnchiseGraphics.SetDefaultPanelColor(lswObject);
            AnchiseGraphics.SetDefaultPanelColor(pnlNetwork);

            // Refresh repaints at once and Invalidate queues a further repaint after the style
            // changes.
            Refresh();
            Invalidate();


        }

        #endregion


        #region GESTIONE STRUTTURA E FORM

        public void FormToStruct()
        {

        }

        /// <summary>
        /// Rebuilds lswObject with one item per present node of the given cluster (0-19); an absent
        /// cluster leaves the list empty.
        /// </summary>
        public void StructToForm(int Cluster)
        {
            lswObject.Items.Clear();
            // Items are cleared first so a cluster with no present nodes, or an absent cluster,
            // leaves the list empty rather than showing the previous cluster.
            if (_Ram_Globale.LanCluster[Cluster].IsPresente)
            {
                // Node slots run from 0 to 48; absent slots are skipped, so item positions in the
                // list do not equal node indices, and the node index is kept in the Tag instead.
                for (int i = 0; i < 49; i++)
                {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].IsPresente)
                    {
                        // Icon index into imgNodi32. The later checks override earlier ones: an IP
                        // gives 4, a gateway flag gives 3, a repeater cluster gives 2. For example
                        // a node with MyIP set and HornetGateway 1 in a non-repeater cluster ends
                        // at 3.
                        int indIcon = 1;
                        if (_Ram_Globale.LanCluster[Cluster].NetworkPrg[i].MyIP != 0x00000000)
                            indIcon = 4;
                        if (_Ram_Globale.LanCluster[Cluster].NetworkPrg[i].HornetGateway != 0)
                            indIcon = 3;
                        if (_Ram_Globale.LanCluster[Cluster].IsRepeater)
                            indIcon = 2;

                        // The network-based icon is kept only for model PRAESIDIA; any other model
                        // replaces it: PRAESIDIA-ULTRA gives 7, otherwise IsPanel 1 gives 5 and
                        // any other value 6.
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[i].MODELLO != "PRAESIDIA")
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].MODELLO != "PRAESIDIA-ULTRA")
                            {
                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].Panel.Flag.IsPanel == 1)
                                    indIcon = 5;
                                else
                                    indIcon = 6;
                            }
                            else
                                indIcon = 7;

                        }


                        // Item text is the panel label followed by the zero-based node index, for
                        // example "Hall(3)" for node 3.
                        lswObject.Items.Add(_Ram_Globale.LanCluster[Cluster].Nodo[i].Panel.Label +
                                            "(" + Convert.ToString(i) + ")", indIcon);
                        // The Tag carries the node index that lswObject_SelectedIndexChanged reads
                        // back with Convert.ToInt32.
                        lswObject.Items[lswObject.Items.Count - 1].Tag = i;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh ucPanelNetworkPrg for node index in the cluster of the current grid row
        /// and places it in pnlNetwork; the parameter p is not read.
        /// </summary>
        private void StructToUnNetwork(int p, int index)
        {
            //CARICO I CONTROLLI IN pnlNetwork
            if (dgCluster.CurrentRow.Index >= 0)
            {
                // Column 2 of the grid is the hidden cluster-index column added by SetGridCluster;
                // its value is stored as a string and converted to a byte.
                _A[0] = Convert.ToByte(dgCluster.Rows[dgCluster.CurrentRow.Index].Cells[2].Value.ToString());
            }
            else
            {
                // When no current row index is available, the first row's cluster is used,
                // provided the grid has rows.
                if (dgCluster.RowCount > 0)
                    _A[0] = Convert.ToByte(dgCluster.Rows[0].Cells[2].Value.ToString());
            }


            // The previous hosted panel is removed from pnlNetwork before the new one is added, so
            // pnlNetwork never holds more than one control.
            pnlNetwork.Controls.Clear();
            // A refers to the same array as _A, so writing A[1] here also sets _A[1] to the node
            // index.
            int[] A = _A;
            A[1] = index;
            // The new panel receives the form, the shared model and the selection array holding
            // cluster and node.
            var c = new ucPanelNetworkPrg(ref _Main, ref _Ram_Globale, A);
            c.Dock = DockStyle.Fill;
            pnlNetwork.Controls.Add(c);

        }

        /// <summary>
        /// Saves the hosted node panel back into the shared model and disposes it; with no hosted
        /// panel nothing happens. Both parameters are not read.
        /// </summary>
        private void UnNetworkToStruct(int p, int oldRow)
        {
            // The cast below assumes the single control is a ucPanelNetworkPrg, which holds when
            // it was placed by StructToUnNetwork.
            if (pnlNetwork.Controls.Count == 1)
            {
                var c = (ucPanelNetworkPrg)pnlNetwork.Controls[0];
                // FormToStruct runs before Dispose so the panel's edited values reach the shared
                // model before its controls go away.
                c.FormToStruct();
                c.Dispose();

            }
        }

        /// <summary>
        /// Fills a combo with one row per present cluster: Indice holds the cluster index and
        /// Descrizione the text "_Cluster" plus the one-based number.
        /// </summary>
        public void RiempiComboCurrentCluster(ref ComboBox cb)
        {
            cb.Items.Clear();
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn colIndiceC = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn colDescC = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(colIndiceC);
            ds.Tables[0].Columns.Add(colDescC);

            object[] rowArrayC = new object[2];


            // Only present clusters among the 20 slots get a row, so row position and cluster
            // index can differ.
            for (int k = 0; k < 20; k++)
            {
                if (_Ram_Globale.LanCluster[k].IsPresente)
                {
                    rowArrayC = new object[2];
                    rowArrayC[0] = k;
                    // The display number is one-based: cluster index 0 shows as "_Cluster1", index
                    // 4 as "_Cluster5".
                    rowArrayC[1] = "_Cluster" + Convert.ToString(k + 1);
                    ds.Tables[0].Rows.Add(rowArrayC);

                }
            }

            // The DataTable becomes the combo's data source, showing Descrizione and returning
            // Indice as the selected value.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedValue = 0;
        }

        /// <summary>
        /// Same table as RiempiComboCurrentCluster, but the existing items are not cleared and the
        /// first row is selected by position rather than by value.
        /// </summary>
        public void RiempiComboCluster(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn colIndiceC = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn colDescC = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(colIndiceC);
            ds.Tables[0].Columns.Add(colDescC);

            object[] rowArrayC = new object[2];


            for (int k = 0; k < 20; k++)
            {
                if (_Ram_Globale.LanCluster[k].IsPresente)
                {
                    rowArrayC = new object[2];
                    rowArrayC[0] = k;
                    rowArrayC[1] = "_Cluster" + Convert.ToString(k + 1);
                    ds.Tables[0].Rows.Add(rowArrayC);

                }
            }

            // SelectedIndex is set before DisplayMember and ValueMember, so the first row is
            // selected while the combo still uses its default display.
            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Fills a combo with the nodes of one cluster that can act as gateway and selects the node
        /// whose HornetGateway flag is 1.
        /// </summary>
        public void RiempiComboHornet(ref ComboBox cb, int cluster)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn colIndice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn colDesc = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDesc);

            object[] rowArray = new object[2];

            // The leading row has value 255, the same value indHornet keeps when no node is
            // flagged, so that case selects this localized entry.
            rowArray = new object[2];
            rowArray[0] = 255;
            rowArray[1] = StringheFunct.CercaStringa(131, _DatiGlobali.StringheGlobali, 103, true);
            ds.Tables[0].Rows.Add(rowArray);
            // Ends as the index of the last present node with HornetGateway 1, or stays 0xff when
            // none is flagged.
            byte indHornet = 0xff;

            for (int i = 0; i < 49; i++)
            {
                string ip = "";
                // IntToIp fills ip with the node's MyIP as text before the row is built.
                if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente && !_Ram_Globale.LanCluster[cluster].IsRepeater)
                {
                    AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[cluster].NetworkPrg[i].MyIP, ref ip);
                    rowArray = new object[2];
                    rowArray[0] = i;
                    rowArray[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + "(" +
                                  Convert.ToString(i + 1) + ") " + ip;
                    ds.Tables[0].Rows.Add(rowArray);
                    if (_Ram_Globale.LanCluster[cluster].NetworkPrg[i].HornetGateway == 1)
                        indHornet = Convert.ToByte(i);
                }
                else if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente && _Ram_Globale.LanCluster[cluster].IsRepeater)
                {
                    AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[cluster].NetworkPrg[i].MyIP, ref ip);
                    rowArray = new object[2];
                    rowArray[0] = i;
                    // For a repeater cluster the row text comes from the node's first Repeater
                    // entry.
                    rowArray[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].Repeater[0].Label + "(" +
                                  Convert.ToString(i + 1) + ") " + ip;
                    ds.Tables[0].Rows.Add(rowArray);
                    if (_Ram_Globale.LanCluster[cluster].NetworkPrg[i].HornetGateway == 1)
                        indHornet = Convert.ToByte(i);
                }
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            // Indice is a string column, so the byte is matched as text; for example node 7
            // flagged as gateway selects the row with Indice "7".
            cb.SelectedValue = indHornet.ToString();
        }
        #endregion

        #region GESTIONE GRIGLIA CLUSTER

        //FORMATTAZIONE DELLE INFORMAZIONI INSERITE NELLE CELLE
        private void dgCluster_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // The name "Gateway" is the one SetGridCluster gives column 1, not the designer name,
            // so this check applies after the grid is rebuilt.
            if (dgCluster.Columns[e.ColumnIndex].Name == "Gateway")
            {
                // Confirm that the cell is not empty. 
                if (e != null && e.Value != null)
                {
                    // Check the format of the entry. 
                    try
                    {
                        // Reading EditedFormattedValue is what may raise the FormatException
                        // handled below; the value itself is not used.
                        object value = dgCluster.CurrentCell.EditedFormattedValue;

                    }
                    catch (FormatException fmt)
                    {
                        // Set to false in case there are other handlers interested trying to 
                        // parse this DataGridViewCellParsingEventArgs instance.
                        e.ParsingApplied = false;
                        logger.Warn(fmt.Message);

                    }
                }
            }
        }

        //GESTIONE DELLO STATO DELLA CURRENT CELL
        private void dgCluster_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing at once makes a combo choice raise CellValueChanged immediately instead
            // of only when the user leaves the cell.
            if (dgCluster.IsCurrentCellDirty)
            {
                dgCluster.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        //GESTIONE DEL VALORE DELLA CELLA
        private void dgCluster_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Negative row indices belong to the header and carry no cluster.
            if (e.RowIndex < 0)
                return;

            // Cell 1 is the gateway combo; its value is the chosen node index as text, or "255"
            // for the leading entry.
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgCluster.Rows[e.RowIndex].Cells[1];

            // A null value means no gateway choice has been set yet, so the model is left
            // unchanged.
            if (cell.Value == null)
                return;

            dgCluster.Invalidate();

            // The cluster comes from hidden column 2; choosing "255" matches no node, so
            // ImpostaHornetGateway clears the flag on every present node of that cluster.
            ImpostaHornetGateway(Convert.ToByte(dgCluster.Rows[e.RowIndex].Cells[2].Value.ToString()), Convert.ToByte(cell.Value));

            // The edited row's cluster becomes the current one so the node list and later reads
            // use it.
            _A[0] = Convert.ToByte(dgCluster.Rows[e.RowIndex].Cells[2].Value.ToString());

            // Rebuilt so the gateway icon (index 3) moves to the newly chosen node.
            StructToForm(_A[0]);
            // The hosted node panel is dropped with AggiornaStruttura false, not saved through
            // FormToStruct as dgCluster_SelectionChanged does.
            if (pnlNetwork.Controls.Count == 1)
            {
                if (pnlNetwork.Controls[0] is ucPanelNetworkPrg)
                {
                    ucPanelNetworkPrg upn = (ucPanelNetworkPrg)pnlNetwork.Controls[0];
                    upn.AggiornaStruttura = false;
                    upn.Dispose();
                }
            }
        }

        //GESTISCE L'ENTRATA NELLA CELLA DELLA TABELLA
        private void dgCluster_SelectionChanged(object sender, EventArgs e)
        {
            if (dgCluster.CurrentRow == null || dgCluster.CurrentRow.Index < 0)     // Mono rebinds with no current row
                return;

            if (pnlNetwork.Controls.Count == 1)
            {
                if (pnlNetwork.Controls[0] is ucPanelNetworkPrg)
                {
                    ucPanelNetworkPrg upn = (ucPanelNetworkPrg)pnlNetwork.Controls[0];
                    upn.FormToStruct();
                    upn.Dispose();
                }
            }

            // Hidden column 2 holds the cluster index; it becomes _A[0] after the previous node
            // panel has been saved.
            _A[0] = Convert.ToByte(dgCluster.Rows[dgCluster.CurrentRow.Index].Cells[2].Value.ToString());

            // Rebuilds the node list for the newly selected cluster.
            StructToForm(_A[0]);
            // From here on the form and this control share the same selection array, so the form's
            // later reads see the cluster and node chosen here.
            _Main.A = _A;
            // Reset so the next node selection does not call UnNetworkToStruct for a panel that
            // was already saved and disposed above.
            oldRow = -1;
        }
        #endregion


        #region GESTIONE EVENTI

        //DOPPIO CLICK SU UN NODO DEL CLUSTER CORRENTE
        private void lswObject_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Uses the current cluster _A[0] and node _A[1]. A repeater cluster, or a node whose
            // IsPanel flag is 0, opens "ucRepeaterDisplay"; otherwise the model decides between
            // "ucPanel" for PRAESIDIA and "ucPanelCompact" for any other model.
            if (_Ram_Globale.LanCluster[_A[0]].IsRepeater ||
                (!_Ram_Globale.LanCluster[_A[0]].IsRepeater && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Flag.IsPanel == 0))
                _Main.AggiungiControl("ucRepeaterDisplay", "ucImpianto", _Main.A, false);
            else
            {
                // _Main.A is passed on; after dgCluster_SelectionChanged it is the same array as
                // _A, so it carries the cluster and node chosen here.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO== "PRAESIDIA")
                    _Main.AggiungiControl("ucPanel", "", _Main.A, false);
                else
                    _Main.AggiungiControl("ucPanelCompact", "", _Main.A, false);
            }
        }

        /// <summary>
        /// Reveals the node network panel behind the picture and alert and hides the reveal button;
        /// the same handler is attached to the picture's click.
        /// </summary>
        private void btnViewAdvanced_Click(object sender, EventArgs e)
        {
            pbAdvanced.Visible = false;
            lblAdvancedAlert.Visible = false;
            pnlNetwork.Visible = true;
            btnViewAdvanced.Visible = false;
        }

        private void lswObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The advanced area is shown first; the else branch below hides it again when no item
            // is selected.
            pnlAdvancedData.Visible = true;
            if (lswObject.SelectedItems.Count == 1)
            {
                ListView.SelectedIndexCollection c = lswObject.SelectedIndices;
                selectedIndex = c[0];
                // Records the name of the single selected item along with its position.
                currentName = lswObject.Items[selectedIndex].Name;

            }

            // Scans the items for the first selected one and reads its Tag, which StructToForm set
            // to the node index.
            ListView l = (ListView)sender;
            int index = -1;
            foreach (ListViewItem li in l.Items)
            {
                if (li.Selected)
                {
                    // The Tag holds the node index as an int, so its text converts back to the
                    // same number.
                    index = Convert.ToInt32(li.Tag.ToString());
                    break;
                }
            }

            // index stays -1 when no item is selected, which takes the branch that clears and
            // hides the panel.
            if (index >= 0)
            {
                // A previous node panel is saved into the model before StructToUnNetwork replaces
                // it; oldRow then records the new node.
                if (oldRow >= 0)
                {
                    UnNetworkToStruct(0, oldRow);
                    oldRow = index;
                }
                else
                    oldRow = index;

                // Builds the hosted panel for the chosen node; through the shared array it also
                // sets _A[1].
                StructToUnNetwork(0, index);
                // Stores the node index for the double-click, read and write handlers, which use
                // _A[1].
                _A[1] = index;
            }
            else
            {
                // With nothing selected the hosted panel is removed and the advanced area hidden.
                pnlNetwork.Controls.Clear();
                pnlNetwork.Refresh();
                pnlAdvancedData.Visible = false;
            }
         

        }

        //EVENTO BOTTONE RIORGANIZZA DEL CLUSTER CORRENTE
        private void btnOrderNetwork_Click(object sender, EventArgs e)
        {
            // Rebuilds the network: in IAS mode it first reassigns the gateway flags, then calls
            // RiorganizzaNetwork, discards the hosted panel and reloads the grid and node list for
            // the first present cluster.
            byte cluster;

            // Outside IAS mode the form channel's IP address is passed as the address a gateway is
            // matched against in RiorganizzaNetwork.
            if (!_Main.ModalitaIAS)
                RiorganizzaNetwork(_Main._Canale.IPAddress);
            else
            {
                string ipgateway = "0.0.0.0";
                // First pass over every present node of every present cluster: nodes with
                // FPMCPU_present lose the gateway flag and supply the address passed on, and
                // FPAM_present PRAESIDIA-ULTRA nodes lose the flag too.
                for (int k = 0; k < 20; k++)
                {
                    if (_Ram_Globale.LanCluster[k].IsPresente)
                    {
                        for (int i = 0; i < 49; i++)
                        {
                            if (_Ram_Globale.LanCluster[k].Nodo[i].IsPresente)
                            {
                                if(_Ram_Globale.LanCluster[k].Nodo[i].FPMCPU_present)
                                {
                                    // A null channel address is set to 0.0.0.0, the address a new
                                    // channel starts with, so it can be passed on as the fallback IP.
                                    if (_Ram_Globale.LanCluster[k].CanaleNodo[i].IPAddress == null)
                                        _Ram_Globale.LanCluster[k].CanaleNodo[i].IPAddress = "0.0.0.0";
                                    ipgateway= _Ram_Globale.LanCluster[k].CanaleNodo[i].IPAddress;
                                    // The flag is cleared here and set again in the second pass
                                    // for one node per cluster.
                                    _Ram_Globale.LanCluster[k].NetworkPrg[i].HornetGateway = 0;
                                }
                               
                                // FPAM_present nodes of model PRAESIDIA-ULTRA always end without
                                // the gateway flag from this pass.
                                if (_Ram_Globale.LanCluster[k].Nodo[i].FPAM_present && _Ram_Globale.LanCluster[k].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[k].NetworkPrg[i].HornetGateway = 0;
                                }
                            }
                        }
                    }
                }

                // Second pass: in each present cluster the first qualifying node gets
                // HornetGateway 1 and the break leaves that cluster, so at most one node per
                // cluster is flagged.
                for (int k = 0; k < 20; k++)
                {
                    if (_Ram_Globale.LanCluster[k].IsPresente)
                    {
                        for (int i = 0; i < 49; i++)
                        {
                            if (_Ram_Globale.LanCluster[k].Nodo[i].IsPresente)
                            {
                         
                               // A PRAESIDIA or PRAESIDIA-ULTRA node qualifies only with
                               // FPMCPU_present and a channel address; any other model qualifies
                               // with a channel address alone.
                               if (_Ram_Globale.LanCluster[k].Nodo[i].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[k].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    if (_Ram_Globale.LanCluster[k].Nodo[i].FPMCPU_present)
                                    {
                                        // After the first pass every FPMCPU node has a non-null
                                        // address, so this test passes for all of them.
                                        if(_Ram_Globale.LanCluster[k].CanaleNodo[i].IPAddress!=null)
                                        {
                                            _Ram_Globale.LanCluster[k].NetworkPrg[i].HornetGateway = 1;
                                            // break exits only the node loop, so the scan
                                            // continues with the next cluster.
                                            break;
                                        }
                                    }
                                }                      
                                else
                                {
                                    // Nodes of other models were not touched in the first pass, so
                                    // here a null address still excludes them.
                                    if (_Ram_Globale.LanCluster[k].CanaleNodo[i].IPAddress != null)
                                    {
                                        _Ram_Globale.LanCluster[k].NetworkPrg[i].HornetGateway = 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }                   
                }
                // In IAS mode the collected address, not the form channel's, is matched in
                // RiorganizzaNetwork.
                RiorganizzaNetwork(ipgateway);
            }
            // The hosted node panel is discarded without saving, since the model has just been
            // rebuilt.
            if (pnlNetwork.Controls.Count == 1)
            {
                if (pnlNetwork.Controls[0] is ucPanelNetworkPrg)
                {
                    ucPanelNetworkPrg upn = (ucPanelNetworkPrg)pnlNetwork.Controls[0];
                    upn.AggiornaStruttura = false;
                    upn.Dispose();
                }
            }
            // Same first-present-cluster search as ucCluster_Load, falling back to 0 when no
            // cluster is present.
            cluster = 0xff;
            for (byte k = 0; k < 20; k++)
            {
                if (_Ram_Globale.LanCluster[k].IsPresente)
                {
                    cluster = k;
                    break;
                }
            }
            // Falls back to cluster 0 when none of the 20 slots is present.
            if (cluster == 0xff) cluster = 0;
            _A[0] = cluster;
            oldRow = -1;
            // Rebuilding the grid reloads each cluster's gateway combo from the flags just set.
            SetGridCluster(ref dgCluster);
            // Set again after the grid rebuild so _A[0] holds the first present cluster whatever
            // the rebuild did.
            _A[0] = cluster;
            // The first row belongs to the first present cluster, so selecting it matches cluster.
            if (dgCluster.Rows.Count > 0)
            {
                dgCluster.Rows[0].Selected = true;
                StructToForm(cluster);
            }
        }

        /// <summary>
        /// Rebuilds the 20-entry global cluster table kept in LanCluster[0].GlobalCluster, one
        /// entry per cluster taken from its gateway node, then hands a copy of every entry to each
        /// present node. Any exception is logged and swallowed, and changes made before it stay in
        /// the model.
        /// </summary>
        private void RiorganizzaNetwork(string IpAddress)
        {
            try
            {                
                //Ricavo la tabella Globale
                //1) Svuoto il descrittore del CLUSTER GLOBALE
                _Ram_Globale.LanCluster[0].GlobalCluster = new T_ClusterPrg[20];
                // Step 1: every one of the 20 entries is reset to empty values, so absent clusters
                // end with zero IP and port and an empty label.
                for (int k1 = 0; k1 < 20; k1++)
                {
                    // Each entry gets a new five-byte Panels array.
                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].Panels = new byte[5];
                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].Label = "";
                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].IP = 0;
                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].Port = 0;
                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].RepeaterOf.Cluster = 0;
                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].RepeaterOf.Panels = 0;

                }
                //2) Cerco i Gateway di ogni Cluster
                for (int k1 = 0; k1 < 20; k1++)
                {
                    // Step 2: each present cluster gets its gateway from three tries in order: a
                    // node already flagged, then a node whose IP text equals IpAddress, then the
                    // first present node.
                    if (_Ram_Globale.LanCluster[k1].IsPresente)
                    {
                        _Ram_Globale.LanCluster[k1].WarningCluster = "";
                        // ind stays 0xff until a gateway node is found and is checked by the later
                        // tries.
                        byte ind = 0xff;
                        for (int ii = 0; ii < 49; ii++)
                        {
                            if (_Ram_Globale.LanCluster[k1].Nodo[ii].IsPresente)
                            {
                                _Ram_Globale.LanCluster[k1].Nodo[ii].WarningNodo = "";
                                // The first node flagged as gateway supplies the entry's IP, port,
                                // label and RepeaterOf; the break stops at that node.
                                if (_Ram_Globale.LanCluster[k1].NetworkPrg[ii].HornetGateway == 1)
                                {
                                    ind = Convert.ToByte(ii);
                                    string ipS = "";
                                    AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP, ref ipS);
                                    // The IP passes through IntToIp and IpToInt, which converts
                                    // the node's integer address to text and back into the entry.
                                    AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[0].GlobalCluster[k1].IP, ipS); ;
                                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].Port =
                                        _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort;
                                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].Label =
                                        _Ram_Globale.LanCluster[k1].Label;

                                    // A node without an IP takes its channel address; if that is
                                    // also null a default is built from the cluster index.
                                    if (_Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP == 0)
                                    {
                                        if (_Ram_Globale.LanCluster[k1].CanaleNodo[ii].IPAddress == null)
                                        {
                                            int inp = 121 + k1;
                                            _Ram_Globale.LanCluster[k1].CanaleNodo[ii].IPAddress =
                                                "192.168.1." + inp;
                                        }
                                        ipS = _Ram_Globale.LanCluster[k1].CanaleNodo[ii].IPAddress;
                                        AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP,
                                            ipS);
                                        _Ram_Globale.LanCluster[0].GlobalCluster[k1].IP =
                                            _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP;
                                    }

                                    // A zero port is taken from the channel's NumPorta when it
                                    // parses as an unsigned 16-bit number, otherwise 6001 is used;
                                    // either way the entry gets the same port.
                                    if (_Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort == 0)
                                    {
                                        ushort prtPrg = 0;
                                        // TryParse guards against a NumPorta that is not a number
                                        // in 0-65535; the other two tries below convert it without
                                        // this guard.
                                        if (ushort.TryParse(_Ram_Globale.LanCluster[k1].CanaleNodo[ii].SerialeLocale.NumPorta, out prtPrg))
                                        {
                                            _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort =
                                                Convert.ToUInt16(_Ram_Globale.LanCluster[k1].CanaleNodo[ii]
                                                    .SerialeLocale
                                                    .NumPorta);
                                        }
                                        else
                                        _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort = 6001;


                                        _Ram_Globale.LanCluster[0].GlobalCluster[k1].Port =
                                            _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort;
                                    }


                                    // RepeaterOf is taken from the gateway node's own entry for
                                    // this cluster in its ClusterPrg table.
                                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].RepeaterOf =
                                        _Ram_Globale.LanCluster[k1].NetworkPrg[ii].ClusterPrg[k1].RepeaterOf;
                                    // Only the first flagged node is used even if more than one
                                    // carries the flag.
                                    break;
                                }

                            }
                        }

                        // Second try: the node whose IntToIp text equals IpAddress exactly becomes
                        // the gateway and gets its flag set.
                        if (ind == 0xff) //NON CI SONO NODI GATEWAY PRESENTI NEL CLUSTER CORRENTE PROVO CON ip
                        {
                            for (int ii = 0; ii < 49; ii++)
                            {
                                if (_Ram_Globale.LanCluster[k1].Nodo[ii].IsPresente)
                                {
                                    string ipS = "";
                                    AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP, ref ipS);
                                    // Exact text comparison, so an address differing in any
                                    // character does not match.
                                    if (ipS == IpAddress)
                                    {
                                        ind = Convert.ToByte(ii);
                                        // The matched node is flagged so the next rebuild finds it
                                        // in the first try.
                                        _Ram_Globale.LanCluster[k1].NetworkPrg[ii].HornetGateway = 1;
                                        ipS = "";
                                        AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP, ref ipS);
                                        AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[0].GlobalCluster[k1].IP, ipS);
                                        _Ram_Globale.LanCluster[0].GlobalCluster[k1].Port =
                                            _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort;
                                        _Ram_Globale.LanCluster[0].GlobalCluster[k1].Label =
                                            _Ram_Globale.LanCluster[k1].Label;
                                        _Ram_Globale.LanCluster[0].GlobalCluster[k1].Label =
                                            _Ram_Globale.LanCluster[k1].Label;
                                        _Ram_Globale.LanCluster[0].GlobalCluster[k1].RepeaterOf =
                                            _Ram_Globale.LanCluster[k1].NetworkPrg[ii].ClusterPrg[k1].RepeaterOf;

                                        // A zero MyIP is replaced by the channel address; unlike
                                        // the first try there is no default when that address is
                                        // null.
                                        if (_Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP == 0)
                                        {
                                            ipS = _Ram_Globale.LanCluster[k1].CanaleNodo[ii].IPAddress;
                                            AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP,
                                                ipS);
                                            _Ram_Globale.LanCluster[0].GlobalCluster[k1].IP =
                                                _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP;
                                        }

                                        // Here NumPorta is converted directly; a non-numeric value
                                        // throws, which the outer catch logs, leaving the
                                        // remaining clusters and the propagation step undone.
                                        if (_Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort == 0)
                                        {
                                            // The converted port is stored on the node and then
                                            // copied into the global entry.
                                            _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort =
                                                Convert.ToUInt16(_Ram_Globale.LanCluster[k1].CanaleNodo[ii].SerialeLocale
                                                    .NumPorta);
                                            _Ram_Globale.LanCluster[0].GlobalCluster[k1].Port =
                                                _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort;
                                        }
                                        _Ram_Globale.LanCluster[0].GlobalCluster[k1].Label =
                                            _Ram_Globale.LanCluster[k1].Label;
                                        _Ram_Globale.LanCluster[0].GlobalCluster[k1].RepeaterOf =
                                            _Ram_Globale.LanCluster[k1].NetworkPrg[ii].ClusterPrg[k1].RepeaterOf;
                                        break;
                                    }
                                }
                            }
                        }

                        // Third try: the first present node in slot order becomes the gateway, so
                        // every present cluster with at least one node ends with a gateway.
                        if (ind == 0xff) //NON CI SONO Nodi ip configurati, imposto il primo nodo presente come gateway
                        {
                            for (int ii = 0; ii < 49; ii++)
                            {
                                if (_Ram_Globale.LanCluster[k1].Nodo[ii].IsPresente)
                                {
                                    // ind is set so the cluster counts as having a gateway.
                                    ind = Convert.ToByte(ii);
                                    _Ram_Globale.LanCluster[k1].NetworkPrg[ii].HornetGateway = 1;
                                    string Ipnew = "";
                                    AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP, ref Ipnew);
                                    AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[0].GlobalCluster[k1].IP, Ipnew);
                                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].Port =
                                        _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort;
                                    // The same zero-IP and zero-port fallbacks as in the second
                                    // try, with the same direct port conversion.
                                    if (_Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP == 0)
                                    {
                                        Ipnew = _Ram_Globale.LanCluster[k1].CanaleNodo[ii].IPAddress;
                                        AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP,
                                            Ipnew);
                                        _Ram_Globale.LanCluster[0].GlobalCluster[k1].IP =
                                            _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyIP;
                                    }

                                    if (_Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort == 0)
                                    {
                                        _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort =
                                            Convert.ToUInt16(_Ram_Globale.LanCluster[k1].CanaleNodo[ii].SerialeLocale
                                                .NumPorta);
                                        _Ram_Globale.LanCluster[0].GlobalCluster[k1].Port =
                                            _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyPort;
                                    }
                                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].Label =
                                        _Ram_Globale.LanCluster[k1].Label;
                                    _Ram_Globale.LanCluster[0].GlobalCluster[k1].RepeaterOf =
                                        _Ram_Globale.LanCluster[k1].NetworkPrg[ii].ClusterPrg[k1].RepeaterOf;
                                    break;
                                }
                            }
                        }
                    }
                }

                //PROPAGO LE RETI AI PANNELLI
                for (int k1 = 0; k1 < 20; k1++)
                {
                    // Step 3: every present node of every present cluster receives the global
                    // table.
                    if (_Ram_Globale.LanCluster[k1].IsPresente)
                    {
                        for (int ii = 0; ii < 49; ii++)
                        {
                            if (_Ram_Globale.LanCluster[k1].Nodo[ii].IsPresente)
                            {
                                // MyCluster is the one-based cluster number: cluster index 0
                                // becomes 1, index 19 becomes 20.
                                _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyCluster = Convert.ToByte(k1+1);
                                for (int k2 = 0; k2 < 20; k2++)
                                {
                                    // Each of the 20 entries of the node's ClusterPrg is assigned
                                    // from the matching GlobalCluster entry.
                                    _Ram_Globale.LanCluster[k1].NetworkPrg[ii].ClusterPrg[ k2] =
                                        _Ram_Globale.LanCluster[0].GlobalCluster[k2];
                                }
                            }
                        }
                    }
                }

                // Runs after step 3 so the MyCluster values it reads are already set.
                RiorganizzaNetworkULTRAVOX(IpAddress);
            }
            catch (Exception ex)
            {
                // Only the message is logged; the caller still rebuilds the grid afterwards.
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Writes a cluster number into NetWorkIASPrg for each present FPAM_present node of model
        /// PRAESIDIA-ULTRA; the IpAddress parameter is not read.
        /// </summary>
        private void RiorganizzaNetworkULTRAVOX(string IpAddress)
        {
            //PROPAGO LE RETI AI PANNELLI
            for (int k1 = 0; k1 < 20; k1++)
            {
                if (_Ram_Globale.LanCluster[k1].IsPresente)
                {
                    for (int ii = 0; ii < 49; ii++)
                    {
                        if (_Ram_Globale.LanCluster[k1].Nodo[ii].IsPresente)
                        {
                            byte cluster = 0;
                            // A node with FPMCPU_present or any model other than PRAESIDIA-ULTRA
                            // uses its own MyCluster.
                            if (_Ram_Globale.LanCluster[k1].Nodo[ii].FPMCPU_present || _Ram_Globale.LanCluster[k1].Nodo[ii].MODELLO != "PRAESIDIA-ULTRA")
                            {
                                cluster = _Ram_Globale.LanCluster[k1].NetworkPrg[ii].MyCluster;
                            }
                            else
                            {
                                // Other PRAESIDIA-ULTRA nodes take MyCluster from the first
                                // present node in the same cluster that has FPMCPU_present or
                                // another model; with none, cluster stays 0.
                                for (int k2 = 0; k2 < 49; k2++)
                                {
                                    if (_Ram_Globale.LanCluster[k1].Nodo[k2].IsPresente)
                                    {
                                        if (_Ram_Globale.LanCluster[k1].Nodo[k2].FPMCPU_present || _Ram_Globale.LanCluster[k1].Nodo[k2].MODELLO != "PRAESIDIA-ULTRA")
                                        {
                                            cluster = _Ram_Globale.LanCluster[k1].NetworkPrg[k2].MyCluster;
                                            break;
                                        }
                                    }

                                }

                            }

                            // Only FPAM_present PRAESIDIA-ULTRA nodes receive the value. After
                            // RiorganizzaNetwork every present node has MyCluster equal to its
                            // index plus one, so with a qualifying node in cluster index 3 the
                            // value written is 4.
                            if (_Ram_Globale.LanCluster[k1].Nodo[ii].FPAM_present && _Ram_Globale.LanCluster[k1].Nodo[ii].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                _Ram_Globale.LanCluster[k1].Nodo[ii].NetWorkIASPrg.MyCluster = cluster;
                            }

                        }
                    }

                   
                }
                   

            }
        }

        /// <summary>
        /// Makes GatewayH the only flagged node among the present nodes of the cluster; absent node
        /// slots keep whatever flag they had.
        /// </summary>
        private void ImpostaHornetGateway(byte cluster, byte GatewayH)
        {

            for (int i = 0; i < 49; i++)
            {
                // Absent slots are skipped, so their HornetGateway values are left as they are.
                if (!_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
                    continue;

                // A GatewayH of 255, or one naming an absent node, matches no present node and
                // clears the flag on all of them.
                if (i == GatewayH)
                {
                    _Ram_Globale.LanCluster[cluster].NetworkPrg[i].HornetGateway = 1;
                }
                else
                    _Ram_Globale.LanCluster[cluster].NetworkPrg[i].HornetGateway = 0;
            }

           
        }

        /// <summary>
        /// Rebuilds the grid with one row per present cluster: its label, a gateway combo listing
        /// that cluster's nodes, and a hidden column with the cluster index that the event handlers
        /// read. Exceptions are logged and leave the grid as far as it was built.
        /// </summary>
        public void SetGridCluster(ref DataGridView dg)
        {
            try
            {
                // Clearing the columns also removes the designer columns, so the grid always ends
                // with exactly these three.
                dg.Columns.Clear();
                DataGridViewTextBoxColumn DescCell = new DataGridViewTextBoxColumn();
                DataGridViewComboBoxColumn GatewayCell = new DataGridViewComboBoxColumn();
                DataGridViewTextBoxColumn IndCluster = new DataGridViewTextBoxColumn();

                dg.Columns.Add(DescCell);
                dg.Columns.Add(GatewayCell);
                dg.Columns.Add(IndCluster);

                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(131, _DatiGlobali.StringheGlobali, 100, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(131, _DatiGlobali.StringheGlobali, 101, true);
                dg.Columns[2].HeaderText = "_IndiceCluster";
                dg.Columns[0].Width = 150;
                dg.Columns[1].Width = 180;
                // Column 2 stays hidden but holds the cluster index that the handlers read through
                // Cells[2].
                dg.Columns[2].Visible = false;
                // Renamed so dgCluster_CellParsing, which compares against "Gateway", applies to
                // this column.
                dg.Columns[1].Name = "Gateway";



                // One row per present cluster in index order, so row 0 is the first present
                // cluster.
                for (int k = 0; k < 20; k++)
                {
                    if (_Ram_Globale.LanCluster[k].IsPresente)
                    {
                        // Each row gets its own DataTable because the node list differs from
                        // cluster to cluster.
                        DataSet ds = new DataSet();
                        ds.Tables.Add();
                        DataColumn colIndice = new DataColumn("Indice", Type.GetType("System.String"));
                        DataColumn colDesc = new DataColumn("Descrizione", Type.GetType("System.String"));
                        ds.Tables[0].Columns.Add(colIndice);
                        ds.Tables[0].Columns.Add(colDesc);

                        object[] rowArray = new object[2];

                        rowArray = new object[2];
                        // The leading entry 255 equals the indHornet default, so a cluster without
                        // a flagged node shows this localized entry.
                        rowArray[0] = 255;
                        rowArray[1] = StringheFunct.CercaStringa(131, _DatiGlobali.StringheGlobali, 103, true);
                        ds.Tables[0].Rows.Add(rowArray);
                        // Tracks the last present node with HornetGateway 1, or stays 0xff.
                        byte indHornet = 0xff;

                        for (int i = 0; i < 49; i++)
                        {
                            string ip = "";
                            if (_Ram_Globale.LanCluster[k].Nodo[i].IsPresente && !_Ram_Globale.LanCluster[k].IsRepeater)
                            {
                                AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[k].NetworkPrg[i].MyIP, ref ip);
                                rowArray = new object[2];
                                rowArray[0] = i;
                                rowArray[1] = _Ram_Globale.LanCluster[k].Nodo[i].Panel.Label + "(" +
                                              Convert.ToString(i) + ") " + ip;
                                ds.Tables[0].Rows.Add(rowArray);
                                if (_Ram_Globale.LanCluster[k].NetworkPrg[i].HornetGateway == 1)
                                    indHornet = Convert.ToByte(i);
                            }
                            else if (_Ram_Globale.LanCluster[k].Nodo[i].IsPresente &&
                                     _Ram_Globale.LanCluster[k].IsRepeater)
                            {
                                AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[k].NetworkPrg[i].MyIP, ref ip);
                                rowArray = new object[2];
                                rowArray[0] = i;
                                // Repeater clusters label the entry from the node's first Repeater
                                // entry.
                                rowArray[1] = _Ram_Globale.LanCluster[k].Nodo[i].Repeater[0].Label + "(" +
                                              Convert.ToString(i) + ") " + ip;
                                ds.Tables[0].Rows.Add(rowArray);
                                if (_Ram_Globale.LanCluster[k].NetworkPrg[i].HornetGateway == 1)
                                    indHornet = Convert.ToByte(i);
                            }
                        }

                        // The row is built from explicit cells so each gateway combo can carry its
                        // own data source.
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewCell CellDesc = new DataGridViewTextBoxCell();
                        DataGridViewCell CellIndCluster = new DataGridViewTextBoxCell();
                        CellDesc.Value = _Ram_Globale.LanCluster[k].Label;
                        CellIndCluster.Value = k;
                        DataGridViewComboBoxCell CellGateway = new DataGridViewComboBoxCell();
                        CellGateway.FlatStyle = FlatStyle.Flat;

                        row.Cells.Add(CellDesc);
                        CellGateway.DataSource = ds.Tables[0];
                        CellGateway.DisplayMember = "Descrizione";
                        CellGateway.ValueMember = "Indice";
                        row.Cells.Add(CellGateway);
                        row.Cells.Add(CellIndCluster);
                        dg.Rows.Add(row);

                        // Set after the row is added and its combo has a data source; Indice is a
                        // string column, so indHornet is written as text, for example "4" or
                        // "255".
                        dg.Rows[dg.Rows.Count - 1].Cells[1].Value = indHornet.ToString();
                    }
                }

                // The shared table style is applied again to the rebuilt columns.
                AnchiseGraphics.SetDefaultTable(dgCluster, false, false);


                Refresh();
                Invalidate();
            }
            catch (Exception ex)
            {
                // Only the message is logged; rows added before the failure remain.
                logger.Error(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Runs when the control's window handle is destroyed, before the base handling.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // With AggiornaStruttura true FormToStruct is called; otherwise the flag false is
            // passed on to the hosted node panel.
            if (AggiornaStruttura)
                FormToStruct();
            else
            {
                // The cast assumes the single hosted control is the ucPanelNetworkPrg placed by
                // StructToUnNetwork.
                if (pnlNetwork.Controls.Count == 1)
                {
                    ucPanelNetworkPrg upn = (ucPanelNetworkPrg)pnlNetwork.Controls[0];
                    upn.AggiornaStruttura = false;
                }
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Reads the current node's data into the model and, when LeggiScriviCluster returns true,
        /// rebuilds the hosted panel for node _A[1] from it.
        /// </summary>
        private void tsmRead_Click(object sender, EventArgs e)
        {
            // The panel is rebuilt only on a true result; false, including after an exception,
            // leaves the hosted panel as it was.
            if (LeggiScriviCluster("_Read"))
                StructToUnNetwork(0, Convert.ToByte(_A[1]));
        }

        /// <summary>
        /// Saves the hosted panel into the model first, so the write sends the values on screen;
        /// UnNetworkToStruct also disposes that panel.
        /// </summary>
        private void tsmWrite_Click(object sender, EventArgs e)
        {
            // Must run before LeggiScriviCluster so the values written are the ones edited in the
            // panel.
            UnNetworkToStruct(0, Convert.ToByte(_A[1]));
            LeggiScriviCluster("_Write");
        }

        /// <summary>
        /// Opens a channel to the node at cluster _A[0], node _A[1], runs a read when _current is
        /// "_Read" or a write when it is "_Write", and returns the result of that call. It returns
        /// false when open() gives a negative value, when _current matches neither, or after an
        /// exception.
        /// </summary>
        public bool LeggiScriviCluster(String _current)
        {
            // Stays false unless Read or Write runs and returns true.
            bool errLettura = false;
            try
            {
                byte p = 0;
                // A new AnchiseComm per call, built on _Canale, whose channel settings are
                // overwritten below.
                _Comm = new AnchiseComm(_Canale);
                // When the node's channel has hornetGateway set, the address, port, type, serial
                // settings and firmware come from the cluster's channel at indexCanaleNodo, and
                // the panel address from the node's Hornet entry; otherwise they come from the
                // node's own channel.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
                    // indexCanaleNodo selects which node channel of the cluster supplies the
                    // connection.
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway=_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm=_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer= _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
                    // The node's Hornet address is also passed as the channel's Panel value.
                    _Comm._myCanale.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                    p = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else
                {
                    // Direct branch: every channel setting comes from the selected node's own
                    // channel.
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer= _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
                    p = 0;
                }

                // MaxTent is set to 3 for every read and write started here.
                _Comm._myCanale.MaxTent = 3;
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;

                // The timeouts and global data are set only after open() returns a non-negative
                // value; otherwise no read or write runs and the result stays false.
                if (_Comm.open() >= 0)
                {
                    _Comm.channel.TimeOutIP = _Ram_Globale.TimeOutIP;
                    _Comm.channel.TimeOUTSeriale = _Ram_Globale.TimeOUTSeriale;
                    _Comm._DatiGlobali = _DatiGlobali;

                    // The string is compared exactly; any other value opens and closes the channel
                    // without a transfer.
                    if (_current == "_Read")
                    {
                        // Read and Write get the shared model, the form's progress bar and label,
                        // and the cluster and node indices as bytes; the two calls differ only in
                        // the fifth argument, 1 for Read and 0 for Write.
                        errLettura = _Comm.Read(9898, ref _Ram_Globale, ref _Main.pbbReW, 0, 1, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 1, ref _Main.lblReW);
                    }
                    else if (_current == "_Write")
                    {
                        errLettura = _Comm.Write(9898, ref _Ram_Globale, ref _Main.pbbReW, 0, 0, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 1, ref _Main.lblReW);
                    }
                    // The channel is closed only on the path where open succeeded.
                    _Comm.close();
                }
                // The form's progress label is hidden whether or not the transfer ran.
                _Main.lblReW.Visible = false;
                return errLettura;

            }
            catch (Exception)
            {
                // On any exception the channel is closed and false is returned, the same result as
                // a read that failed.
                _Comm.close();
                return false;
            }


        }

    }

}
