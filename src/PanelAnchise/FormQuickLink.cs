/*
 * Shows a borderless popup whose single grid lists items to jump to, and on a double-click asks
 * the main form to open the matching view. The constructor uses the control name to pick a fill:
 * the present nodes of all clusters, the nodes of the cluster at _A[0], the enrolled modules of
 * one kind on node _A[1] of cluster _A[0], or, for "Class", a caller-supplied table. Each row
 * carries hidden index columns. The double-click handler reads those back into the shared _A
 * array, passes it to _Main.A and AggiungiControl, then closes the form. The OK button, the close
 * button and Escape only close the form.
 */
using NLog;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormQuickLink : Form
    {

        /// <summary>
        /// Main form driven on double-click through its A, panelMainDock and AggiungiControl
        /// members; the constructor also copies its _DatiGlobali.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Configuration data scanned for presence and enrolment flags when the grid is filled, and
        /// re-read on double-click to pick the view by node model.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index array shared with the caller: slot 0 is the cluster, slot 1 the node, and slot 3
        /// (slot 2 for LED modules) the module. Only the reference is kept, so writes in the
        /// double-click handler also change the caller's array.
        /// </summary>
        public int[] _A;
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Replaced in the constructor by the main form's instance and used for localized string
        /// lookups in the module grid.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Compared against literal control names, both to choose the grid fill and to choose the
        /// double-click action.
        /// </summary>
        public string ControlName = "";



        /// <summary>
        /// ds is read only when _ControlName is "Class", so it must be non-null in that case; Main
        /// must be non-null for every name, because its _DatiGlobali is read right away.
        /// </summary>
        public FormQuickLink(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, ref int[] A, string _ControlName, DataSet ds = null)
        {
            // Has to run first: dgParam and btnOk are created here and are used by ImpostaGrafica
            // and the fill methods.
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            ControlName = _ControlName;
            Icon = _Ram_Globale.Icona;
            ImpostaGrafica();
            // Any name not listed leaves the grid unbound and empty.
            switch (ControlName)
            {
                case "ucImpianto":
                    RiempiGridCluster(ref dgParam);
                    break;
                case "ucPanel":
                    RiempiGridPanel(ref dgParam);
                    break;
                case "ucModuleLoop":
                case "ucPsu":
                case "ucLed":
                case "ucRele":
                case "ucNac":
                case "ucIO16":
                case "ucEstinzione":
                    RiempiGridModuleLoop(ref dgParam);
                    break;
                case "Class":
                    // Binds the first table of the supplied DataSet unchanged; the double-click
                    // handler has no case for "Class", so double-clicking these rows does nothing.
                    dgParam.DataSource = ds.Tables[0];
                    this.Hide();
                    break;
                default:
                    break;
            }
        }




        // IMPOSTA ASPETTO E FUNZIONI PULSANTI FORMS
        public void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultTable(dgParam, false, false);
            // Forces an immediate repaint, then marks the form for another, so the new colours and
            // styles show.
            this.Refresh();
            this.Invalidate();
        }



        // RIEMPIE LA GRIGLIA PER I CLUSTER
        public void RiempiGridCluster(ref DataGridView dg)
        {
            try
            {
                // Dropping existing columns before rebinding makes column indexes 2 and 3 refer to
                // the new table, which the hiding below and the double-click handler both rely on.
                dg.Columns.Clear();
                DataSet dsCluster = new DataSet();
                dsCluster.Tables.Add();
                DataColumn DescrizioneCluster = new DataColumn("DescrizioneCluster", Type.GetType("System.String"));
                DataColumn DescrizionePanel = new DataColumn("DescrizionePanel", Type.GetType("System.String"));
                // The index columns are typed string even though ints are stored; the double-click
                // handler turns them back with ToString and Convert.ToInt32.
                DataColumn IndiceCluster = new DataColumn("IndiceCluster", Type.GetType("System.String"));
                DataColumn IndicePanel = new DataColumn("IndicePanel", Type.GetType("System.String"));
                dsCluster.Tables[0].Columns.Add(DescrizioneCluster);
                dsCluster.Tables[0].Columns.Add(DescrizionePanel);
                dsCluster.Tables[0].Columns.Add(IndiceCluster);
                dsCluster.Tables[0].Columns.Add(IndicePanel);
                // Scans 20 cluster slots and 49 node slots in each present cluster. For example,
                // if cluster 2 has nodes 0 and 5 present, two rows are added: (cluster 2 label,
                // "label of node 0 (0)", "2", "0") and (cluster 2 label, "label of node 5 (5)",
                // "2", "5").
                for (int i = 0; i < 20; i++)
                {
                    if (_Ram_Globale.LanCluster[i].IsPresente)
                        for (int j = 0; j < 49; j++)
                            if (_Ram_Globale.LanCluster[i].Nodo[j].IsPresente)
                                dsCluster.Tables[0].Rows.Add(_Ram_Globale.LanCluster[i].Label, _Ram_Globale.LanCluster[i].Nodo[j].Panel.Label + " (" + j + ")", i, j);
                }
                dg.DataSource = dsCluster.Tables[0];
                // Hides the index columns; their values stay readable through Cells[2] and
                // Cells[3].
                dg.Columns[2].Visible = false;
                dg.Columns[3].Visible = false;
            }
            catch (Exception)
            {
            }
        }


        // RIEMPIE LA GRIGLIA PER I PANNELLI
        public void RiempiGridPanel(ref DataGridView dg)
        {
            // Any exception, such as an index past the end of LanCluster or Nodo, ends the fill
            // silently, leaving whatever the grid was showing before.
            try
            {
                dg.Columns.Clear();
                DataSet dsCluster = new DataSet();
                dsCluster.Tables.Add();
                DataColumn DescrizioneCluster = new DataColumn("DescrizioneCluster", Type.GetType("System.String"));
                DataColumn DescrizionePanel = new DataColumn("DescrizionePanel", Type.GetType("System.String"));
                DataColumn IndiceCluster = new DataColumn("IndiceCluster", Type.GetType("System.String"));
                DataColumn IndicePanel = new DataColumn("IndicePanel", Type.GetType("System.String"));
                dsCluster.Tables[0].Columns.Add(DescrizioneCluster);
                dsCluster.Tables[0].Columns.Add(DescrizionePanel);
                dsCluster.Tables[0].Columns.Add(IndiceCluster);
                dsCluster.Tables[0].Columns.Add(IndicePanel);
                // Lists only the nodes of the cluster at _A[0], with the same four-column layout
                // as the cluster grid, so the double-click handler reads both grids the same way.
                // An out-of-range _A[0] throws, and the catch below leaves the grid unbound.
                int i = _A[0];
                for (int j = 0; j < 49; j++)
                    if (_Ram_Globale.LanCluster[i].Nodo[j].IsPresente)
                        dsCluster.Tables[0].Rows.Add(_Ram_Globale.LanCluster[i].Label, _Ram_Globale.LanCluster[i].Nodo[j].Panel.Label + " (" + j + ")", i, j);
                dg.DataSource = dsCluster.Tables[0];
                dg.Columns[2].Visible = false;
                dg.Columns[3].Visible = false;
            }
            catch (Exception)
            {
            }
        }


        // RIEMPIE LA GRIGLIA PER I MODULI LOOP
        public void RiempiGridModuleLoop(ref DataGridView dg)
        {
            try
            {
                dg.Columns.Clear();
                DataSet dsLoop = new DataSet();
                dsLoop.Tables.Add();
                DataColumn DescrizioneModule = new DataColumn("DescrizioneModule", Type.GetType("System.String"));
                DataColumn IndiceModule = new DataColumn("IndiceModule", Type.GetType("System.String"));
                dsLoop.Tables[0].Columns.Add(DescrizioneModule);
                dsLoop.Tables[0].Columns.Add(IndiceModule);

                // Each module kind scans a fixed number of slots (8 loop, 4 PSU, 7 LED, 16 relay,
                // 16 NAC, 4 IO16, 24 extinguishing) on node _A[1] of cluster _A[0], and lists only
                // slots whose Enrolled flag equals 1. The text shows a 1-based number while the
                // hidden column keeps the 0-based slot; for example, enrolled relay slot 3 becomes
                // a localized relay label followed by " 4", with index 3.
                switch (ControlName)
                {

                    case "ucModuleLoop":
                        for (int i = 0; i < 8; i++)
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                dsLoop.Tables[0].Rows.Add(StringheFunct.CercaStringa(_DatiGlobali.StringheGlobali, StringheGuiLang.pnlLoopItem, true) + " " + (i + 1), i);
                        break;
                    case "ucPsu":
                        for (int i = 0; i < 4; i++)
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                dsLoop.Tables[0].Rows.Add(StringheFunct.CercaStringa(_DatiGlobali.StringheGlobali, StringheGuiLang.pnlLoopItemTreePSU, true) + " " + (i + 1), i);
                        break;
                    case "ucLed":
                        for (int i = 0; i < 7; i++)
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                dsLoop.Tables[0].Rows.Add(StringheFunct.CercaStringa(_DatiGlobali.StringheGlobali, StringheGuiLang.pnlLoopItemTreeLED, true) + " " + (i + 1), i);
                        break;
                    case "ucRele":
                        for (int i = 0; i < 16; i++)
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                dsLoop.Tables[0].Rows.Add(StringheFunct.CercaStringa(_DatiGlobali.StringheGlobali, StringheGuiLang.pnlLoopItemTreeRELE, true) + " " + (i + 1), i);
                        break;
                    case "ucNac":
                        for (int i = 0; i < 16; i++)
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                dsLoop.Tables[0].Rows.Add(StringheFunct.CercaStringa(_DatiGlobali.StringheGlobali, StringheGuiLang.pnlLoopItemTreeNAC, true) + " " + (i + 1), i);
                        break;
                    case "ucIO16":
                        for (int i = 0; i < 4; i++)
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                dsLoop.Tables[0].Rows.Add(StringheFunct.CercaStringa(_DatiGlobali.StringheGlobali, StringheGuiLang.pnlLoopItemTreeMOD16IO, true) + " " + (i + 1), i);
                        break;
                    case "ucEstinzione":
                        for (int i = 0; i < 24; i++)
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                dsLoop.Tables[0].Rows.Add(StringheFunct.CercaStringa(_DatiGlobali.StringheGlobali, StringheGuiLang.pnlLoopItemTreeEstinguishers, true) + " " + (i + 1), i);
                        break;
                    default:
                        break;
                }
                // Column 0 is the visible description at 200 pixels; column 1 is the hidden slot
                // index that the double-click handler reads as Cells[1].
                dg.DataSource = dsLoop.Tables[0];
                dg.Columns[0].Visible = true;
                dg.Columns[1].Visible = false;
                dg.Columns[0].Width = (200);
            }
            catch (Exception)
            {
            }
        }

        // Close Form Quick Link
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Shared by the OK button, the title-bar close button and the Escape key.
            Close();
        }

        private void FormQuickLink_Load(object sender, EventArgs e)
        {
            // Puts keyboard focus on the grid as soon as the form loads.
            dgParam.Focus();
        }

        private void FormQuickLink_MouseLeave(object sender, EventArgs e)
        {

        }

        // APERTURA PANNELLO O REPEATER ATTRAVERSO QUICKLINK CLUSTER O PANNELLI
        private void dgParam_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Every handled case ends by closing the form after the main form has been told which
            // view to open.
            switch (ControlName)
            {
                case "ucImpianto":
                    // The hidden cluster and node indexes overwrite _A[0] and _A[1] in the shared
                    // array; _Main.A then receives the same array rather than a copy.
                    _A[0] = Convert.ToInt32(dgParam.Rows[e.RowIndex].Cells[2].Value.ToString());
                    _A[1] = Convert.ToInt32(dgParam.Rows[e.RowIndex].Cells[3].Value.ToString());
                    _Main.A = _A;
                    // The view depends on the node's MODELLO. "PRAESIDIA" opens ucPanel when
                    // Panel.Flag.IsPanel is 1, and ucRepeaterDisplay otherwise. "PRAESIDIA-ULTRA"
                    // and "PRAESIDIA-MICRO" open their own views. Any other model opens
                    // ucPanelCompact, or ucRepeaterDisplay when IsPanel is not 1.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Flag.IsPanel == 1)
                            _Main.AggiungiControl("ucPanel", "", _A);
                        else
                            _Main.AggiungiControl("ucRepeaterDisplay", "", _A);
                    }
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        _Main.AggiungiControl("ucPanelUltra", "", _A);
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-MICRO")
                        _Main.AggiungiControl("ucPanelMicro", "", _A);
                    else
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Flag.IsPanel == 1)
                            _Main.AggiungiControl("ucPanelCompact", "", _A);
                        else
                            _Main.AggiungiControl("ucRepeaterDisplay", "", _A);
                    }
                    Close();
                    break;
                case "ucPanel":
                    // Same decoding and the same model choice as the cluster case, since the panel
                    // grid has the same hidden columns.
                    _A[0] = Convert.ToInt32(dgParam.Rows[e.RowIndex].Cells[2].Value.ToString());
                    _A[1] = Convert.ToInt32(dgParam.Rows[e.RowIndex].Cells[3].Value.ToString());
                    _Main.A = _A;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Flag.IsPanel == 1)
                            _Main.AggiungiControl("ucPanel", "", _A);
                        else
                            _Main.AggiungiControl("ucRepeaterDisplay", "", _A);
                    }
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        _Main.AggiungiControl("ucPanelUltra", "", _A);
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-MICRO")
                        _Main.AggiungiControl("ucPanelMicro", "", _A);
                    else
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Flag.IsPanel == 1)
                            _Main.AggiungiControl("ucPanelCompact", "", _A);
                        else
                            _Main.AggiungiControl("ucRepeaterDisplay", "", _A);
                    }
                    Close();
                    break;
                case "ucModuleLoop":
                    // Before a module view is opened, the first control anywhere under
                    // panelMainDock whose name matches panelMainDock.Tag is disposed. Tag must be
                    // non-null here, or ToString throws.
                    if (_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true).Length != 0)
                        _Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0].Dispose();
                    // Only the module slot changes; _A[0] and _A[1] keep the cluster and node used
                    // when the grid was filled, so the new view opens on that same node.
                    _A[3] = Convert.ToInt32(dgParam.Rows[e.RowIndex].Cells[1].Value.ToString());
                    _Main.A = _A;
                    _Main.AggiungiControl("ucModuleLoop", "", _A);
                    Close();
                    break;
                case "ucPsu":
                    if (_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true).Length != 0)
                        _Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0].Dispose();
                    _A[3] = Convert.ToInt32(dgParam.Rows[e.RowIndex].Cells[1].Value.ToString());
                    _Main.A = _A;
                    _Main.AggiungiControl("ucPsu", "", _A);
                    Close();
                    break;
                case "ucLed":
                    if (_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true).Length != 0)
                        _Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0].Dispose();
                    // LED modules store their slot in _A[2], unlike the other module kinds, which
                    // use _A[3].
                    _A[2] = Convert.ToInt32(dgParam.Rows[e.RowIndex].Cells[1].Value.ToString());
                    _Main.A = _A;
                    _Main.AggiungiControl("ucLed", "", _A);
                    Close();
                    break;
                case "ucRele":
                    if (_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true).Length != 0)
                        _Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0].Dispose();
                    _A[3] = Convert.ToInt32(dgParam.Rows[e.RowIndex].Cells[1].Value.ToString());
                    _Main.A = _A;
                    _Main.AggiungiControl("ucRele", "", _A);
                    Close();
                    break;
                case "ucNac":
                    if (_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true).Length != 0)
                        _Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0].Dispose();
                    _A[3] = Convert.ToInt32(dgParam.Rows[e.RowIndex].Cells[1].Value.ToString());
                    _Main.A = _A;
                    _Main.AggiungiControl("ucNac", "", _A);
                    Close();
                    break;
                case "ucIO16":
                    if (_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true).Length != 0)
                        _Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0].Dispose();
                    _A[3] = Convert.ToInt32(dgParam.Rows[e.RowIndex].Cells[1].Value.ToString());
                    _Main.A = _A;
                    _Main.AggiungiControl("ucIO16", "", _A);
                    Close();
                    break;
                case "ucEstinzione":
                    if (_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true).Length != 0)
                        _Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0].Dispose();
                    _A[3] = Convert.ToInt32(dgParam.Rows[e.RowIndex].Cells[1].Value.ToString());
                    _Main.A = _A;
                    _Main.AggiungiControl("ucEstinzione", "", _A);
                    Close();
                    break;
                default:
                    break;
            }
        }

        private void FormQuickLink_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even while the grid
            // has focus.
            if (e.KeyChar == (char)Keys.Escape) btnCancel_Click(sender, e);
        }
    }
}
