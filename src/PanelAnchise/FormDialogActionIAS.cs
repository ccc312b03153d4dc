/*
 * Builds the data behind a dialog that works on one ActionIAS slot of the node picked by _A. The
 * constructor stores the shared state, resolves IndexAction to a slot number from 0 to 99, sets
 * the captions and fills the zone grid. Each Riempi/riempi method builds a one-table DataSet with
 * a value column and a "Descrizione" text column, fills it from _Ram_Globale and the strings in
 * _DatiGlobali, and binds it to the ComboBox it is given. RiempiComboCluster can return before
 * that binding. All fills read _Ram_Globale, _DatiGlobali and often _A, so these must be set
 * before any fill runs, as the constructor does. Most fills take cluster and panel indexes, which
 * select the LanCluster and Nodo entries they read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using MetroFramework;

namespace PanelAnchise
{
    public partial class FormDialogActionIAS : Form
    {
        /// <summary>
        /// Every list in this form is read from here, always through
        /// LanCluster[cluster].Nodo[panel], so both indexes must be in range for its arrays.
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Element 0 is used as the LanCluster index and element 1 as the Nodo index of the node
        /// this dialog works on. Both must be valid before the constructor reaches
        /// FindFreeActionIndex or the grid fill.
        /// </summary>
        public int[] _A;
        private Panel LoginPanel;
        private Button btnClose;
        private Button btnAvanti;
        private Panel pnlTitle;
        private Button btnEditName;
        private TextBox txtLabel;
        private Label lblLabel;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComboBox cmbPanel;
        private ComboBox cmbCluster;
        private ComboBox cmbWhat;
        private ComboBox cmbActionSilence;
        private ComboBox cmbBlock;
        private ComboBox cmbCommonLine;
        private ComboBox cmbPuntoStart;
        private ComboBox cmbHow;
        private ComboBox cmbFor;
        private ComboBox cmbEventCode;
        private Label lblPanel;
        private Label lblEventCode;
        private Label lblFor;
        private NumericUpDown nudFor;
        private Label lblHow;
        private Label lblLoop;
        private Label lblCluster;
        private Label lblActionSilence;
        private Label lblWhat;
        private Label lblPuntoStart;
        private Label lblBlock;
        private ImageList imageList2;
        private Panel pnlZoneAudio;
        public DataGridView dgZone;
        private Label lblSelectAllZone;
        private Button btnSelectAllZone;
        private Button btnCancel;
        private Button btnOk;
        private FlowLayoutPanel pnlZoneMask;
        private Label lblZonesMask;
        private Button btnEvacZonesMask;
        string msg = "";
        /// <summary>
        /// The constructor replaces this initial object with its argument; its StringheGlobali is
        /// passed to every StringheFunct.CercaStringa call.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        public int StatoCurrent = 0;
        /// <summary>
        /// Stored exactly as the constructor receives it, with no range check.
        /// </summary>
        public int IndexRepeater = 0;
        /// <summary>
        /// Always holds 0 to 99 once the constructor has run, because any argument outside that
        /// range is replaced by FindFreeActionIndex.
        /// </summary>
        public int IndexAction = 0;
        bool isZoneSelected = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order of steps matters: controls first, then the fields that the helpers read, then
        /// the helpers that read them.
        /// </summary>
        public FormDialogActionIAS(ref Tag_RAM_Globale Ram_Globale, int[] A, globaldatatype DatiGlobali,int _IndexRepeater, int _IndexAction = -1)
        {
            // Must run first, because ImpostaLingua and ImpostaGrafica write to the controls it
            // creates; before this call those fields are still null.
            InitializeComponent();

            // _A and _Ram_Globale are assigned before the IndexAction line because
            // FindFreeActionIndex reads both.
            _A = A;
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            IndexRepeater = _IndexRepeater;
            // Example: an argument of -1 or 100 triggers a scan. If slots 0 to 2 are in use and
            // slot 3 is NOTUSED, the result is 3. An argument of 42 is kept as 42.
            IndexAction = (_IndexAction >= 0 && _IndexAction < 100) ? _IndexAction : FindFreeActionIndex();

            // Depends on _DatiGlobali being assigned above, since every caption comes from its
            // StringheGlobali.
            ImpostaLingua();
            ImpostaGrafica();

            // The grid size comes from SystemZonesNum of the same node that _A addresses.
            RiempiGridMatrix(ref dgZone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum);
        }

        /// <summary>
        /// Only sets Text properties from StringheFunct.CercaStringa. The first argument groups the
        /// ids and the third argument picks one, so a caption changes only when its own pair
        /// changes.
        /// </summary>
        void ImpostaLingua()
        {
            //generale
            lblLabel.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 101, true);
            lblCluster.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 102, true);
            lblPanel.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 103, true);
            lblWhat.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 104, true);
            lblActionSilence.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true);
            lblBlock.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 150, true);
            lblLoop.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 151, true);
            lblPuntoStart.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 152, true);
            lblHow.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 153, true);
            lblFor.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 154, true);
            lblEventCode.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 155, true);
            
            // Uses id 154 under 100, while lblFor uses 154 under 204. These are separate pairs, so
            // editing one entry does not change the other caption.
            btnAvanti.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 154, true);
            lblSelectAllZone.Text = StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 103, true);//Seleziona Tutti
            lblZonesMask.Text = StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 102, true);//Esclusioni, zone da escludere  
        }

        /// <summary>
        /// Scans ActionIAS[0] to ActionIAS[99] of the node addressed by _A and returns the first
        /// slot whose What is NOTUSED. The fixed bound of 100 matches the range the constructor
        /// accepts, so ActionIAS must hold at least 100 entries.
        /// </summary>
        int FindFreeActionIndex()
        {
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].ActionElement.What == StructAction.Azione.NOTUSED)
                {
                    return i;
                }
            }

            // A return of 0 comes both from a free slot 0 and from a full table, so callers cannot
            // tell the two cases apart from the value.
            return 0; // Se tutte le azioni sono piene, verrà sovrascritta la prima
        }

        /// <summary>
        /// Builds one row per present cluster after a fixed first row. It first finds a gateway
        /// node per cluster, then uses that node's NetworkPrg.MyCluster as the row value.
        /// </summary>
        public void RiempiComboCluster(ref ComboBox cb)
        {
            DataSet bancaDati = new DataSet();
            DataColumn column;
            bancaDati.Tables.Add();
            // The column is typed string, so the integers added later are stored as their text.
            // After binding, SelectedValue yields "0" rather than 0; the same holds for every fill
            // below.
            column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            column = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            object[] v = new object[2];

            v = new object[]
            {
                0,
                StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 141, true)
            };
            // This fixed first row with value 0 is added before any check, so the table has one
            // row even when no cluster is present.
            bancaDati.Tables[0].Rows.Add(v);

            //il gateway di ogni cluster pesente
            int[] IndexGatewayByCluster = new int[20];
            // -1 marks a cluster with no gateway found yet; the second pass tests for it.
            for (int ic = 0; ic < 20; ic++)
                IndexGatewayByCluster[ic] = -1;//non presente


            //create lista cluster presenti-------------------
            for (byte cl = 0; cl < AnchiseGeneral.MAX_NUM_CLUSTER; cl++)
            {
                // Counts the present nodes of the cluster so the single-panel fallback below can
                // apply.
                int _nPanels = 0;
                // A cluster that is not present keeps -1 but is also skipped in the second pass,
                // so it never triggers the warning.
                if (_Ram_Globale.LanCluster[cl].IsPresente)
                {
                    //scorro tutti nodi
                    for (byte n = 0; n < AnchiseGeneral.MAX_NUM_PANELS; n++)
                    {
                        if (_Ram_Globale.LanCluster[cl].Nodo[n].IsPresente)
                        {
                            _nPanels++;
                            // The loop does not stop at the first match, so the last present node
                            // with HornetGateway 1 wins. For example, if nodes 2 and 5 are
                            // flagged, index 5 is kept.
                            if (_Ram_Globale.LanCluster[cl].NetworkPrg[n].HornetGateway == 1)
                            {
                                //HO TROVATO IL GATEWAY
                                IndexGatewayByCluster[cl] = n;
                            }
                        }
                    }

                    // A cluster with no flagged gateway but exactly one present panel takes node
                    // index 1 as its gateway. With two or more panels and none flagged, it stays
                    // at -1.
                    if (IndexGatewayByCluster[cl] == -1 && _nPanels == 1)
                    {
                        IndexGatewayByCluster[cl] = 1;
                    }

                }
            }
            //-----------------------------------------------------
            //create lista cluster presenti
            for (byte icl = 0; icl < AnchiseGeneral.MAX_NUM_CLUSTER; icl++)
            {
                {
                    // Clusters are visited in index order, so rows appear in that order after the
                    // fixed first row.
                    if (_Ram_Globale.LanCluster[icl].IsPresente)
                    {
                        // One present cluster without a gateway stops the whole fill: the warning
                        // is shown and the method returns before binding. cb keeps its previous
                        // DataSource and selection, and the rows built so far are dropped.
                        if (IndexGatewayByCluster[icl] < 0)
                        {
                            //NON ESISTE GATEWAY
                            System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 142, true),
                            "",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                            return;
                        }
                        else
                        {
                            //ASSEGNO I NUMERI DI Cluster PRESENTI
                            v = new object[]
                            {
                                _Ram_Globale.LanCluster[icl].NetworkPrg[IndexGatewayByCluster[icl]].MyCluster,
                                _Ram_Globale.LanCluster[icl].Label+" ("+Convert.ToString(icl + 1) + ")"
                            };
                            // The value is MyCluster from the gateway node's NetworkPrg, not the
                            // loop index, while the text shows the 1-based index. For example,
                            // cluster index 2 labelled "A" displays "A (3)".
                            bancaDati.Tables[0].Rows.Add(v);
                        }
                    }
                }
            }
            // Binding is done in this order: source, display column, value column.
            cb.DataSource = bancaDati.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

            // Clearing the selection after binding leaves the combo empty, with SelectedValue
            // null, until the user picks a row.
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Lists the present nodes of one cluster. When that cluster is the one in _A[0], a fixed
        /// row with value 0 comes first.
        /// </summary>
        public void RiempiComboPanel(ref ComboBox cb, byte cluster)
        {
            DataSet bancaDati = new DataSet();
            DataColumn column;
            bancaDati.Tables.Add();
            column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            column = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            object[] v = new object[2];

            // Convert.ToByte throws OverflowException when _A[0] is outside 0 to 255.
            if (cluster == Convert.ToByte(_A[0]))
            {
                v = new object[]
                {
                    0,
                    StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 157, true)
                };
                bancaDati.Tables[0].Rows.Add(v);
            }

            // Nodes are visited in index order, and nodes that are not present add no row.
            for (int inodo = 0; inodo < AnchiseGeneral.MAX_NUM_PANELS; inodo++)
            {
                if (_Ram_Globale.LanCluster[cluster].Nodo[inodo].IsPresente)
                {
                    // A non-zero Hornet.Address becomes the value. For example, address 3 on a
                    // panel labelled "P" gives value "3" and text "P ( 3)". Nodes with address 0
                    // also get value 0, the same value as the fixed row, so the value alone cannot
                    // tell them apart.
                    if (_Ram_Globale.LanCluster[cluster].Nodo[inodo].Hornet.Address != 0)
                    {
                        v = new object[]
                        {
                            _Ram_Globale.LanCluster[cluster].Nodo[inodo].Hornet.Address,
                            _Ram_Globale.LanCluster[cluster].Nodo[inodo].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[inodo].Hornet.Address) +")"
                        };
                        bancaDati.Tables[0].Rows.Add(v);
                    }
                    else
                    {
                        v = new object[]
                        {
                            0,
                            _Ram_Globale.LanCluster[cluster].Nodo[inodo].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[inodo].Hornet.Address) +")"
                        };
                        bancaDati.Tables[0].Rows.Add(v);
                    }
                }
            }
            cb.DataSource = bancaDati.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

            // As in the cluster fill, nothing is selected until the user chooses.
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Same layout as RiempiComboPanel, but only nodes with FPAM_present add a row, and the
        /// text uses PanelFPAMIAS.Label.
        /// </summary>
        public void RiempiComboPanelFPAM(ref ComboBox cb, byte cluster)
        {
            DataSet bancaDati = new DataSet();
            DataColumn column;
            bancaDati.Tables.Add();
            column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            column = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            object[] v = new object[2];

            if (cluster == Convert.ToByte(_A[0]))
            {
                v = new object[]
                {
                    0,
                    StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 157, true)
                };
                bancaDati.Tables[0].Rows.Add(v);
            }

            for (int inodo = 0; inodo < AnchiseGeneral.MAX_NUM_PANELS; inodo++)
            {
                if (_Ram_Globale.LanCluster[cluster].Nodo[inodo].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[inodo].FPAM_present)
                    {
                        if (_Ram_Globale.LanCluster[cluster].Nodo[inodo].Hornet.Address != 0)
                        {
                            v = new object[]
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[inodo].Hornet.Address,
                                _Ram_Globale.LanCluster[cluster].Nodo[inodo].PanelFPAMIAS.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[inodo].Hornet.Address) +")"
                            };
                            bancaDati.Tables[0].Rows.Add(v);
                        }
                        else
                        {
                            // Unlike RiempiComboPanel, a node with address 0 gets its node index
                            // as the value. For example, node 4 with address 0 gives value "4"
                            // with text ending "( 0)".
                            v = new object[]
                            {
                            inodo,
                            _Ram_Globale.LanCluster[cluster].Nodo[inodo].PanelFPAMIAS.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[inodo].Hornet.Address) +")"
                            };
                            bancaDati.Tables[0].Rows.Add(v);
                        }
                    }
                }
            }
            cb.DataSource = bancaDati.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

            // Clears the selection after binding, like the other cluster and panel fills.
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Picks its rows by comparing What as text against "1", "10", "11", "14" and "15". Any
        /// other What, including null, binds an empty table, so the combo shows no items. Unlike
        /// the cluster and panel fills, it does not clear the selection after binding.
        /// </summary>
        public void riempiActionSilence(ref ComboBox cmb, string What, byte Cluster, byte Panel)  // 0, 1 ,2 attiva, silenzio , ACTION 1 attivazone zona
        {
            DataSet bancaDati = new DataSet();
            DataColumn column;
            bancaDati.Tables.Add();
            column = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            column = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            object[] v = new object[2];


            if (What == "1")  // 0, 1 ,2 attiva, silenzio , ACTION 1
            {
                v = new object[]
                {
                    "0",
                    StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 143, true)//label per silenzio
                };
                bancaDati.Tables[0].Rows.Add(v);

                v = new object[]
                {
                   "1",
                    StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 144, true)//label per atttiva
                };
                bancaDati.Tables[0].Rows.Add(v);

                v = new object[]
                {
                    "2",
                    StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 145, true)//label per lascia invariato
                };
                bancaDati.Tables[0].Rows.Add(v);
            }

            //pannelli
            else if (What == "10")
            {
                v = new object[]
                {
                    "0",
                    StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 146, true)//label per attiva svuota ev. puntati
                };
                bancaDati.Tables[0].Rows.Add(v);

                v = new object[]
                {
                   "1",
                    StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 147, true)//label per attiva re-indirizza ev. puntati
                };
                bancaDati.Tables[0].Rows.Add(v);

                v = new object[]
                {
                    "2",
                    StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 145, true)//label per lascia invariato
                };
                bancaDati.Tables[0].Rows.Add(v);
            }
            else if (What == "11")  // fine tempo tra ripetizioni
            {
                v = new object[]
                {
                    "0",
                    StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 148, true)//label per esegui subito (continua)
                };
                bancaDati.Tables[0].Rows.Add(v);

                v = new object[]
                {
                   "1",
                    StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 149, true)//label per attendi intervallo (1min)
                };
                bancaDati.Tables[0].Rows.Add(v);
            }
            else if (What == "14")
            {
                // A value of 255 in either argument skips the panel lookup and falls back to the
                // generic list below. Otherwise Cluster and Panel must index valid entries,
                // because MODELLO is read from them.
                if (Cluster != 255 && Panel != 255)
                {
                    // Both tests read the chosen panel's model. Either match gives the 100-entry
                    // list.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        // Values run from 0 to 99 and the text appends a 1-based number. For
                        // example, prefix 0 gives value "0" and text ending in "1".
                        for (int prefix = 0; prefix < 100; prefix++)
                        {
                            v = new object[]
                            {
                                    prefix,
                                    StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (prefix+1).ToString()
                            };
                            bancaDati.Tables[0].Rows.Add(v);
                        }
                    }
                    else
                    {
                        // Other models give 32 rows whose values are the NumTel indexes and whose
                        // texts are the stored NumTel labels. DialerCompact.NumTel must therefore
                        // hold at least 32 entries.
                        for (byte action = 0; action < 32; action++)
                        {
                            v = new object[]
                            {
                                    action,
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[action].Label
                            };
                            bancaDati.Tables[0].Rows.Add(v);
                        }
                    }
                }
                else 
                { 
                    // Builds the same 100 rows as the model branch above, without reading any
                    // panel data.
                    for (int t = 0; t < 100; t++)
                    {
                        v = new object[]
                        {
                                t,
                                StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true)+(t+1).ToString()
                        };
                        bancaDati.Tables[0].Rows.Add(v);
                    }

                }

            }
            else if (What == "15")
            {
                // Always 100 rows, built the same way as the "14" list, with no cluster or panel
                // data read.
                for (int timer = 0; timer < 100; timer++)
                {
                    v = new object[]
                    {
                            timer,
                            StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true)+(timer+1).ToString()
                    };
                    bancaDati.Tables[0].Rows.Add(v);
                }
            }

            // Binds whatever the branches produced, possibly an empty table.
            cmb.DataSource = bancaDati.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }

        /// <summary>
        /// Adds one row per zone index from 0 to MAX_NUM_ZONE - 1. The value is the index and the
        /// text is the stored label as is, so empty labels show as blank rows.
        /// </summary>
        public void RiempiComboZona(ref ComboBox cb, byte Cluster, byte Panel)
        {
            DataSet bancaDati = new DataSet();
            DataColumn column;
            bancaDati.Tables.Add();
            column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            column = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            object[] v = new object[2];
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_ZONE; i++)
            {
                v = new object[]
                {
                    i,
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[i].Label
                };
                bancaDati.Tables[0].Rows.Add(v);
            }
            cb.DataSource = bancaDati.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Same as the zone list, except that an empty group label is replaced by the 1-based
        /// number. For example, unlabelled group 4 shows "5" with value "4".
        /// </summary>
        public void RiempiComboGruppo(ref ComboBox cb, byte Cluster, byte Panel)
        {
            DataSet bancaDati = new DataSet();
            DataColumn column;
            bancaDati.Tables.Add();
            column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            column = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            object[] v = new object[2];
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_GROUP_IAS; i++)
            {
                v = new object[]
                {
                    i,
                    (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].GruppiIAS[i].Label == "") ? (i+1).ToString() : _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GruppiIAS[i].Label
                };
                bancaDati.Tables[0].Rows.Add(v);
            }
            cb.DataSource = bancaDati.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Adds one row per timer index up to MAX_NUM_TIMER, with stored labels shown unchanged,
        /// including empty ones.
        /// </summary>
        public  void RiempiComboTimer(ref ComboBox cb, byte Cluster, byte Panel)
        {
            DataSet bancaDati = new DataSet();
            DataColumn column;
            bancaDati.Tables.Add();
            column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            column = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            object[] v = new object[2];
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_TIMER; i++)
            {
                v = new object[]
                {
                    i,
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TimersIAS[i].Label
                };
                bancaDati.Tables[0].Rows.Add(v);
            }
            cb.DataSource = bancaDati.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// The count comes from MAX_NUM_EQUATION_AUDIO, so EquationIAS must hold at least that many
        /// entries.
        /// </summary>
        public  void RiempiComboEquation(ref ComboBox cb, byte Cluster, byte Panel)
        {
            DataSet bancaDati = new DataSet();
            DataColumn column;
            bancaDati.Tables.Add();
            column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            column = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            object[] v = new object[2];
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_EQUATION_AUDIO; i++)
            {
                v = new object[]
                {
                    i,
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].Label
                };
                bancaDati.Tables[0].Rows.Add(v);
            }
            cb.DataSource = bancaDati.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Binds 13 fixed rows whose values are not contiguous: 255, 0, 1, 2, 3, 5, 8, 11, then 16
        /// to 20. The row position differs from the value: row 0 carries "255", row 5 carries "5"
        /// and row 6 carries "8". Code must therefore read SelectedValue rather than SelectedIndex.
        /// </summary>
        public  void riempiComboWhat(ref ComboBox cmb, byte Cluster, byte Panel)
        {
            DataSet bancaDati = new DataSet();
            DataColumn column;
            bancaDati.Tables.Add();
            column = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            column = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            object[] v = new object[2];

            v = new object[]
            {
                "255",
                StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true)//label per "non operativo"
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
               "0",
                StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 101, true)//label per "zone"
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
               "1",
                StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 102, true)//label per "gruppi"
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "2",
                StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 103, true)//label per "timer"
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "3",
                StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 104, true)//label per "eq"
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "5",
                StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 106, true)
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "8",
                StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 109, true)//label per msg
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "11",
                StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 112, true)//label per file
            };
            bancaDati.Tables[0].Rows.Add(v);

            // Values 16 to 20 take their texts from ids 100 to 104 under 509, one id per value,
            // unlike the earlier rows, which use 205.
            v = new object[]
            {
               "16",
                StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 100, true)//label per "zonePrg"
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "17",
                StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 101, true)//label per "linestato"
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "18",
                StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 102, true)//label per "codevento"
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "19",
                StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 103, true)//label per "FASE"
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                 "20",
                StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 104, true)//label per "validazione"
            };
            bancaDati.Tables[0].Rows.Add(v);

            cmb.DataSource = bancaDati.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }

        /// <summary>
        /// Value ranges: 0 to 7 are fixed rows, SD audio files start at 10, composed messages at
        /// 70, and flash audio at 80. Values stay distinct only while SD_MEX_NUM is at most 60 and
        /// COMPOSED_MEX_NUM is at most 10.
        /// </summary>
        public void riempiComboBlock_17(ref ComboBox cmb, byte Cluster, byte Panel)
        {
            DataSet bancaDati = new DataSet();
            DataColumn column;
            bancaDati.Tables.Add();
            column = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            column = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            object[] v = new object[2];

            v = new object[]
            {
               "0",
               StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 131, true)//label per linea-io 1
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
               "1",
               StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 132, true)//label per relay 2
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
               "2",
               StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 133, true)//label per outmatrix 3
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "3",
                StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 134, true)//label per outool 4
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "4",
                StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 135, true)//label per linea dialer 5
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "5",
                StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 136, true)//label per linea spvi 6
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "6",
                StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 137, true)//label per linea zone 7
            };
            bancaDati.Tables[0].Rows.Add(v);

            v = new object[]
            {
                "7",
                StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 138, true)//label per linea messagge video  8
            };
            bancaDati.Tables[0].Rows.Add(v);

            // Example: SD file index 2 gives value "12" and text made of the id 188 text, " 3 "
            // and that file's label.
            for (int audio = 0; audio < AnchiseGeneral.SD_MEX_NUM; audio++)
            {
                v = new object[]
                {
                    audio+10,
                    StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 188, true)+" "+(audio+1).ToString()+" "+_Ram_Globale.LanCluster[Cluster].Nodo[Panel].SdAudioFile[audio].Label//label per audio SD
                };
                bancaDati.Tables[0].Rows.Add(v);
            }

            // Inside this loop msg is the int counter, which hides the string field msg. Message 0
            // gives value "70".
            for (int msg = 0; msg < AnchiseGeneral.COMPOSED_MEX_NUM; msg++)
            {
                v = new object[]
                {                
                            msg+70,
                            StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 105, true)+" "+(msg+1).ToString()+" "+_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.ComposedMexPanelPrg[msg].Label//label per messaggio
                };
                bancaDati.Tables[0].Rows.Add(v);
            }

            // Flash file 0 gives value "80", and the text shows 1-based numbering with the
            // AudioFile label.
            for (int audio = 0; audio < AnchiseGeneral.FLASH_MEX_NUM; audio++)
            {
                v = new object[]
                {
                    audio+80,
                    StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 187, true)+" "+(audio+1).ToString()+" "+_Ram_Globale.LanCluster[Cluster].Nodo[Panel].AudioFile[audio].Label//label per audio IFAM
                };
                bancaDati.Tables[0].Rows.Add(v);
            }

            cmb.DataSource = bancaDati.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }

        /// <summary>
        /// Binds two fixed rows, "0" and "1". Their texts come from different first arguments, 509
        /// and 508.
        /// </summary>
        public void riempiComboBlock_18(ref ComboBox cmb, byte Cluster, byte Panel)
        {
            DataSet bancaDati = new DataSet();
            DataColumn column;
            bancaDati.Tables.Add();
            column = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            column = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            bancaDati.Tables[0].Columns.Add(column);
            object[] v = new object[2];

            //lunghezza
            v = new object[]
            {
               "0",
               StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 121, true)//label per lunghezza
            };
            bancaDati.Tables[0].Rows.Add(v);

            //codice
            v = new object[]
            {
               "1",
               StringheFunct.CercaStringa(508, _DatiGlobali.StringheGlobali, 111, true)//label per codice
            };
            bancaDati.Tables[0].Rows.Add(v);

            cmb.DataSource = bancaDati.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }
    }
}
