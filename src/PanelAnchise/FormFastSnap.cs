/*
 * Lets the user pick a networked node, one of its ONVIF cameras and a camera preset, and stores
 * that choice in the first free snapshot slot of the node addressed by _A[0] (cluster) and _A[1]
 * (node). On load the form looks for a free slot, a SnapshotInfo entry whose IP is uint.MaxValue,
 * and fills the node list only if it finds one. Committing a node choice refills the camera list,
 * and committing a camera refills the preset list, so the three combos cascade through the
 * "cluster#node" value of the node combo. Confirm writes the selection into the shared
 * _Ram_Globale tables when a free slot was found and AggiornaStruttura is true. Cancel, the close
 * button and Escape close without writing.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormFastSnap : Form
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index pair of the node being edited: _A[0] selects the LanCluster entry and _A[1] the
        /// Nodo within it, and every snapshot write goes to that node.
        /// </summary>
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// When false, confirming still closes with OK but leaves the snapshot table untouched.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Loop, Modulo and index default to 0 and are read only when the slot is written: Block
        /// becomes Modulo * 2 + Loop and Point becomes index.
        /// </summary>
        public int Loop = 0;
        public int Modulo = 0;
        public int index = 0;
        /// <summary>
        /// Free snapshot slot found on load. It stays -1 when none of the first 1000 slots is free,
        /// and then the node list stays empty and confirming writes nothing.
        /// </summary>
        public int indexCamera = -1;
        public FormFastSnap(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // Must be assigned before ImpostaLingua, which reads the string table from it.
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            Icon = _Ram_Globale.Icona;
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with entries looked up by number in the
        /// global string table.
        /// </summary>
        private void ImpostaLingua()
        {
            lblLan.Text = StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 100, true);
            lblCamera.Text = StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 106, true);
            lblPreset.Text = StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 107, true);
            btnCancel.Text = StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 104, true);
            btnOK.Text = StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 103, true);
        }

        /// <summary>
        /// Builds a two-column table and binds it to the combo, with Indice as the value and
        /// Descrizione as the text. The first row is a placeholder whose value "0xFFFFFFFF" the
        /// selection handlers and UnaSnapsToStruct treat as no node.
        /// </summary>
        public void RiempiComboLan(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            //creo la tabella
            ds.Tables.Add();

            //imposto le colonne
            DataColumn colIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDesc);

            //definisco le variabili per le righe
            object[] objs = new object[2];
            objs = new object[] { "0xFFFFFFFF", (StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 108, true)) };
            ds.Tables[0].Rows.Add(objs);


            //riempio le righe
            for (int dhuo = 0; dhuo < 20; dhuo++)
            {
                // Only nodes that are present and enrolled are listed. The label shows the cluster
                // number counted from 1 followed by the node number.
                for (int dhuu = 0; dhuu < 49; dhuu++)
                {
                    if (_Ram_Globale.LanCluster[dhuo].Nodo[dhuu].IsPresente == true)
                    {
                        if (_Ram_Globale.LanCluster[dhuo].Nodo[dhuu].Lan.BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            objs = new object[2];
                            // The value keeps both indices zero-based, so cluster 0 node 5 gives
                            // "0#5", which the handlers split on '#' and convert to bytes. With 20
                            // clusters and 49 nodes, both numbers fit in a byte.
                            objs = new object[] { (dhuo).ToString() + "#" + dhuu.ToString(), (StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 110, true) + " " + (dhuo + 1).ToString() + "." + dhuu.ToString() + "- " + StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 111, true) + " " + StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 100, true)) };
                            ds.Tables[0].Rows.Add(objs);
                        }
                    }
                }
            }

            //setto la combo
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            // Leaves nothing selected after binding, so SelectedValue is null until the user
            // chooses. If the user confirms without choosing, UnaSnapsToStruct sets the slot's IP
            // back to uint.MaxValue.
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Lists the ONVIF cameras of the chosen node after a placeholder whose value 255 stands
        /// for no camera. Indice is a string column, so the integers added here are stored as text,
        /// such as "255", and are read back with Convert.ToByte.
        /// </summary>
        public void RiempiComboCamera(ref ComboBox cb, byte Cluster, byte Panel, byte Lan)
        {
            DataSet ds = new DataSet();
            //creo la tabella
            ds.Tables.Add();

            //imposto le colonne
            DataColumn colIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDesc);

            //definisco le variabili per le righe
            object[] objs = new object[2];
            objs = new object[] { (255), StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 109, true) };
            ds.Tables[0].Rows.Add(objs);

            // Scans at most 200 cameras and stops at the end of the array, and a null array adds
            // no rows. A camera with an empty ip is skipped but keeps its index as the row value,
            // so the values can have gaps, such as 0, 2, 3.
            for (int y = 0; y < 200; y++)
            {
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif != null)
                {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif.Length > y)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[y].ip != "")
                        {
                            objs = new object[2];
                            objs = new object[] { (y), (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[y].descrizione) + " " + (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[y].ip) };
                            ds.Tables[0].Rows.Add(objs);
                        }
                    }
                    else break;
                }
            }

            //setto la combo
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Camera 255 is the placeholder from the camera list, so for it only the placeholder row
        /// is produced. For any other camera, each non-empty preset name is listed with its array
        /// index as the value.
        /// </summary>
        public void RiempiComboPreset(ref ComboBox cb, byte Cluster, byte Panel, byte Camera)
        {
            DataSet ds = new DataSet();
            //creo la tabella
            ds.Tables.Add();

            //imposto le colonne
            DataColumn colIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDesc);

            //definisco le variabili per le righe
            object[] objs = new object[2];
            objs = new object[] { (255), StringheFunct.CercaStringa(232, _DatiGlobali.StringheGlobali, 109, true) };
            ds.Tables[0].Rows.Add(objs);

            if (Camera != 255)
            {
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset != null)
                {
                    for (int y = 0; y < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset.Length; y++)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset[y] != "")
                        {
                            objs = new object[2];
                            objs = new object[] { y, (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset[y]) };
                            ds.Tables[0].Rows.Add(objs);
                        }
                    }
                }
            }
            //setto la combo
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        private void mtbLan_CheckedChanged(object sender, EventArgs e)
        {
            cmbLan.Enabled = true;
        }

        private void cmbLan_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Choosing the placeholder row leaves the camera list as it was, while choosing a real
            // node refills it with that node's cameras.
            if (cmbLan.SelectedValue.ToString() != "0xFFFFFFFF")
            {
                string[] cmbLanConverter = cmbLan.SelectedValue.ToString().Split('#');
                if (cmbLanConverter.Length >= 2)
                {
                    byte Clu = Convert.ToByte(cmbLanConverter[0]);
                    byte Pan = Convert.ToByte(cmbLanConverter[1]);
                    RiempiComboCamera(ref cmbCamera, Clu, Pan, 0);
                }
            }
        }
        /// <summary>
        /// Reads the node from the node combo again and the camera index from this combo. Choosing
        /// the camera placeholder passes 255, which leaves only the preset placeholder.
        /// </summary>
        private void cmbCamera_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbLan.SelectedValue.ToString() != "0xFFFFFFFF")
            {
                string[] cmbLanConverter = cmbLan.SelectedValue.ToString().Split('#');
                if (cmbLanConverter.Length >= 2)
                {
                    byte Clu = Convert.ToByte(cmbLanConverter[0]);
                    byte Pan = Convert.ToByte(cmbLanConverter[1]);
                    byte Cam = Convert.ToByte(cmbCamera.SelectedValue.ToString());
                    RiempiComboPreset(ref cmbPreset, Clu, Pan, Cam);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The slot is written before Close, while the combos still hold the user's choices.
            DialogResult = DialogResult.OK; FormToStruct(); Close();
        }
        /// <summary>
        /// Writes only when Load found a free slot and AggiornaStruttura allows it.
        /// </summary>
        public void FormToStruct()
        {
            if (!(indexCamera < 0))
            {
                if (AggiornaStruttura) UnaSnapsToStruct(0, indexCamera);
            }
        }

        /// <summary>
        /// Also handles the title-bar close button and Escape. Nothing is written to the snapshot
        /// table on this path.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void FormFastSnap_Load(object sender, EventArgs e)
        {
            // Takes the first SnapshotInfo entry of the edited node whose IP is uint.MaxValue, the
            // marker of an unused slot. For example, with slots 0 and 1 in use and slot 2 free,
            // indexCamera becomes 2.
            for (int y = 0; y < 1000; y++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[y].IP == uint.MaxValue)
                {
                    indexCamera = y;
                    break;
                }
            }

            if (!(indexCamera < 0)) RiempiComboLan(ref cmbLan);
        }

        /// <summary>
        /// Fills snapshot slot oldRow of the edited node from the three combos. A chosen node sets
        /// IP and Port from that node's LAN settings, and with no node selected IP returns to
        /// uint.MaxValue. Camera, preset and location fields are written only while IP is not that
        /// marker.
        /// </summary>
        private void UnaSnapsToStruct(int p, int oldRow)
        {
            if (cmbLan.SelectedValue != null)
            {
                if (cmbLan.SelectedValue.ToString() != "0xFFFFFFFF")
                {
                    string[] cmbLanconverter = cmbLan.SelectedValue.ToString().Split('#');
                    if (cmbLanconverter.Length >= 2)
                    {
                        byte Clu = Convert.ToByte(cmbLanconverter[0]);
                        byte Pan = Convert.ToByte(cmbLanconverter[1]);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].IP = _Ram_Globale.LanCluster[Clu].Nodo[Pan].Lan.LanConfig.ip;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Port = _Ram_Globale.LanCluster[Clu].Nodo[Pan].Lan.LanConfig.web_port;
                    }
                }
            }
            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].IP = uint.MaxValue;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].IP != uint.MaxValue)
            {
                if (cmbCamera.SelectedValue != null)
                {
                    // The camera placeholder carries "255", so it passes this test and stores
                    // Camera 255 itself. When the preset combo has no selection, Preset keeps its
                    // previous value.
                    if (cmbCamera.SelectedValue.ToString() != "-1")
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Camera = Convert.ToByte(cmbCamera.SelectedValue.ToString());
                        if (cmbPreset.SelectedValue != null)
                        {
                            if (cmbPreset.SelectedValue.ToString() != "-1")
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Preset = Convert.ToByte(cmbPreset.SelectedValue.ToString());
                            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Preset = 255;
                        }
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Camera = 255;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Preset = 255;
                    }
                }
                else
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Camera = 255;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Preset = 255;
                }

                byte _ClusterSel = Convert.ToByte(_A[0]);
                // Cluster stores the MyCluster value from the edited cluster's network program,
                // not the index _A[0].
                _ClusterSel = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[0]].MyCluster;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Cluster = _ClusterSel;
                // Panel stores the edited node's Hornet address, and Zone is fixed at 65535.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[Convert.ToByte(_A[1])].Hornet.Address;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Zone = 65535;
                // With Modulo 1 and Loop 1, Block is 1 * 2 + 1 = 3. Convert.ToByte throws
                // OverflowException when Modulo * 2 or the sum exceeds 255, and the same happens
                // for Point when index does.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Block = Convert.ToByte(Convert.ToByte((Modulo * 2)) + Loop);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Point = Convert.ToByte(index);
            }
        }

        /// <summary>
        /// The form's KeyPreview lets Escape reach this handler even while a combo has focus, and
        /// Escape closes the form the same way Cancel does.
        /// </summary>
        private void FormFastSnap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) btnCancel_Click(sender, e);
        }
    }
}
