/*
 * Runs a three-step picker over the systems held in a Root. The user first chooses a system, then
 * one of its panels, then one of the loops attached to that panel. Forward and Back move
 * _CurrentStep and call ImpostaStep. That method reads the row selected in the single shared grid,
 * stores it in the _current fields, and refills dgCluster with the next level's rows. Each grid
 * keeps a hidden first column with the key the next step reads back (system position, panel id or
 * loop position) and a visible label column. Choosing a loop ends the wizard by hiding the form,
 * leaving the choices in its public fields.
 */
using System;
using System.Data;
using System.Windows.Forms;

using static PanelAnchise.AnchiseFunction;

namespace PanelAnchise
{
    public partial class FormListaAppCentrali : Form
    {
        #region Variabil
            /// <summary>
            /// Starts at -1, the system list. The constructor and both buttons hand it to
            /// ImpostaStep, so it should only change together with a call to that method.
            /// </summary>
            public int _CurrentStep = -1;
            public Root _root = new Root();
            /// <summary>
            /// Filled as the user advances: _currentSys in step 0, _currentPanel in step 1 and
            /// _currentLoop in step 2. _currentZone is not written by this form's code.
            /// </summary>
            public Systems _currentSys = new Systems();
            public loops _currentLoop = new loops();
            public panels _currentPanel = new panels();
            public zones _currentZone = new zones();

            /// <summary>
            /// Supplies the string table that the hint text, the header label parts and the grid
            /// column headers are looked up from.
            /// </summary>
            public globaldatatype _DatiGlobali = new globaldatatype();
            #endregion

        /// <summary>
        /// Grid styling is applied before the first fill. _root and _DatiGlobali must be set before
        /// ImpostaStep(-1), because the system list and its header texts are read from them.
        /// </summary>
        public FormListaAppCentrali(Root root,  globaldatatype DatiGlobali)
        {
            InitializeComponent();
            Impostagrafica();

            _root = root;
            _DatiGlobali = DatiGlobali;

            ImpostaStep(_CurrentStep);
        }

        #region Funzioni private

        #region Funzioni di gestione
        /// <summary>
        /// Applies the shared table and button styles from AnchiseGraphics, then repaints the form.
        /// </summary>
        private void Impostagrafica()
            {
                AnchiseGraphics.SetDefaultTable(dgCluster, false, false);

                AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnBack);
                AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnForward);

                this.Refresh();
                this.Invalidate();
            }
        /// <summary>
        /// Steps above 3 fall into the empty default case and change nothing on screen.
        /// </summary>
        private void btnForward_Click(object sender, EventArgs e)
            {
                _CurrentStep++;
                ImpostaStep(_CurrentStep);
            }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The grid still shows the later level's rows when this runs. Without clearing the
            // selection, going back from the loop list would make ImpostaStep_0 read a loop
            // position from the hidden column as the system's cloud_id. With no selection, the
            // re-entered step only rebuilds its grid from the values already stored.
            dgCluster.ClearSelection();
            _CurrentStep--;
            ImpostaStep(_CurrentStep);
        }

        /// <summary>
        /// Each case sets the Back button and the step hint text. The data work is in the
        /// ImpostaStep_n helpers, which read the current grid selection before replacing the grid
        /// contents.
        /// </summary>
        public void ImpostaStep(int CurrentStep)
            {
                switch (CurrentStep)
                {
                    // Initial state: no system is chosen yet, so the header label is emptied and
                    // the grid lists every system.
                    case -1:

                        lblCluster.Text = "";
                        btnBack.Enabled = false;

                        RiempiGridCluster(ref dgCluster);

                        lblStep.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 117, true);

                        break;
                    // Stores the selected system and shows its panels.
                    case 0:

                        btnBack.Enabled = true;

                        ImpostaStep_0();

                        lblStep.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 118, true);

                        break;

                    // Stores the selected panel and shows the loops that belong to it.
                    case 1:

                        btnBack.Enabled = true;

                        ImpostaStep_1();

                        lblStep.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 119, true);

                        break;

                    case 2:

                        btnBack.Enabled = true;

                        ImpostaStep_2();

                        lblStep.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 120, true);

                        // The form is hidden right after the loop is stored, so step 2 already
                        // ends the wizard; case 3 only repeats the hide.
                        ImpostaStep_3();

                        break;

                    case 3:

                        btnBack.Enabled = true;

                        ImpostaStep_3();

                        break;
                    default:
                        break;
                }
            }

        /// <summary>
        /// Hides rather than closes, so the form object and its public selection fields stay
        /// available; the close button calls Close instead.
        /// </summary>
        private void ImpostaStep_3()
            {
                this.Hide();
            }

        /// <summary>
        /// The loop grid shows only part of _currentSys.loops, so the loop is found by matching its
        /// position as well as its label. Example: loops [L0 on panel 1, L1 on panel 2, L2 on panel
        /// 1] give the rows (0, L0) and (2, L2). Picking the second row matches at i == 2 with
        /// label L2, so _currentLoop becomes the third loop. If nothing matches, _currentLoop keeps
        /// its previous value.
        /// </summary>
        private void ImpostaStep_2()
            {
                if (dgCluster.SelectedRows.Count > 0)
                {
                    int i = 0;
                    //Trovo il LOOP selezionato
                    foreach (loops loop in _currentSys.loops)
                    {
                        if (loop.label == dgCluster.SelectedRows[0].Cells[1].Value.ToString() &&
                            i == Convert.ToInt32(dgCluster.SelectedRows[0].Cells[0].Value.ToString()))
                        {
                            _currentLoop = loop;
                            break;
                        }

                        i++;
                    }
                    // Appends the loop label to the header text built in steps 0 and 1, so the
                    // header shows the system, panel and loop path.
                    lblCluster.Text = lblCluster.Text + " " + StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 121, true) +
                                                                     " " + _currentLoop.label;
                }
            }

        private void ImpostaStep_1()
            {
                if (dgCluster.SelectedRows.Count > 0)
                {
                    // The panel id is kept as the string from the hidden column. RiempiGridLoop
                    // converts it to an integer, so it must hold a number for the loop list to
                    // fill.
                    _currentPanel.id = dgCluster.SelectedRows[0].Cells[0].Value.ToString();
                    _currentPanel.label = dgCluster.SelectedRows[0].Cells[1].Value.ToString();
                    lblCluster.Text = lblCluster.Text + " " + StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 122, true) +
                                                                      " " + _currentPanel.label;

                    // This finds the system whose position in _root.systems equals the one stored
                    // in step 0 and takes its loop list before the loops are filtered by panel.
                    int s = 0;
                    foreach (Systems sys in _root.systems)
                    {
                        if (_currentSys.cloud_id == s++)
                        {
                            _currentSys.loops = sys.loops;
                            break;
                        }
                    }
                }
                // Called even when no row is selected, so the grid is rebuilt from whatever
                // _currentSys and _currentPanel already hold.
                RiempiGridLoop(ref dgCluster);
            }

        private void ImpostaStep_0()
        {
            if (dgCluster.SelectedRows.Count > 0)
            {
                // The hidden column holds the system's position in _root.systems (see
                // RiempiGridCluster), so it is stored as cloud_id and used directly as an index.
                // Example: selecting the second listed system gives cloud_id 1 and takes the
                // loops, panels and zones of _root.systems[1].
                _currentSys.cloud_id = Convert.ToInt32(dgCluster.SelectedRows[0].Cells[0].Value.ToString());
                _currentSys.label = dgCluster.SelectedRows[0].Cells[1].Value.ToString();

                lblCluster.Text = _currentSys.label;

                _currentSys.loops = _root.systems[Convert.ToInt32(_currentSys.cloud_id)].loops;
                _currentSys.panels = _root.systems[Convert.ToInt32(_currentSys.cloud_id)].panels;
                _currentSys.zones = _root.systems[Convert.ToInt32(_currentSys.cloud_id)].zones;
            }
            // As in step 1, the panel grid is rebuilt even without a selection, from the panels
            // stored earlier.
            RiempiGridPanel(ref dgCluster);
        }

        #endregion
        #region Carica le tabelle
        /// <summary>
        /// Lists _currentSys.panels, with the panel id in the hidden column and the label in the
        /// visible one. Rows are staged in a DataSet table, then copied cell by cell into the
        /// unbound grid as strings. Any exception is swallowed; if it occurs before the columns are
        /// cleared, the grid keeps its previous rows.
        /// </summary>
        private void RiempiGridPanel(ref DataGridView dg)
        {
            try
                {

                    //Creo il Dataset per la tabella
                    DataSet DATASET = new DataSet();
                    DATASET.Tables.Add();

                    DataColumn ColumnNA = new DataColumn("N", System.Type.GetType("System.String"));
                    DataColumn Column_Packet = new DataColumn("Descrizione", System.Type.GetType("System.String"));

                    //Aggiungo le colonne al dataset
                    DATASET.Tables[0].Columns.Add(ColumnNA);
                    DATASET.Tables[0].Columns.Add(Column_Packet);

                    foreach (panels Panel in _currentSys.panels)
                    {
                        object[] temp = new object[2];
                        temp[0] = Panel.id;
                        temp[1] = Panel.label;

                        DATASET.Tables[0].Rows.Add(temp);
                    }


                    //SE NON PULISCO DEVO CAMBIARE LE COLONNE!!!
                    dg.Columns.Clear();
                    // Clearing the columns also drops the old rows, so the copy loop below can
                    // address rows by index starting at 0.
                    dg.Columns.Add("ID", StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 123, true));
                    dg.Columns.Add("Descrizione", StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 124, true));

                    for (int i = 0; i < DATASET.Tables[0].Rows.Count; i++)
                    {
                        // AllowUserToAddRows is false in the designer, so there is no trailing
                        // new-row placeholder and Rows[i] is the row just added.
                        dg.Rows.Add();
                        dg.Rows[i].Cells[0].Value = DATASET.Tables[0].Rows[i][0].ToString();
                        dg.Rows[i].Cells[1].Value = DATASET.Tables[0].Rows[i][1].ToString();
                    }

                    dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                    dg.Columns[0].ReadOnly = true;
                    dg.Columns[1].ReadOnly = true;

                    // The key column is hidden but is still read by the step methods through
                    // Cells[0].
                    dg.Columns[0].Visible = false;
                    dg.AllowUserToDeleteRows = false;
                    dg.AllowUserToResizeRows = false;
                }
                catch (Exception) { }
        }

        /// <summary>
        /// Lists only the loops whose panel field equals the chosen panel id converted to an
        /// integer. The hidden column holds each loop's position in the full _currentSys.loops
        /// list, not its row number, and ImpostaStep_2 uses that position to find the loop again.
        /// </summary>
        private void RiempiGridLoop(ref DataGridView dg)
        {
            try
            {
                //Creo il Dataset per la tabella
                DataSet DATASET = new DataSet();
                DATASET.Tables.Add();

                DataColumn ColumnNA = new DataColumn("N", System.Type.GetType("System.String"));
                DataColumn Column_Packet = new DataColumn("Descrizione", System.Type.GetType("System.String"));

                //Aggiungo le colonne al dataset
                DATASET.Tables[0].Columns.Add(ColumnNA);
                DATASET.Tables[0].Columns.Add(Column_Packet);

                int i = 0;
                foreach (loops loop in _currentSys.loops)
                {
                    if (loop.panel == Convert.ToInt32(_currentPanel.id))
                    {
                        object[] temp = new object[2];
                        // i counts every loop, matching or not, so the stored positions skip
                        // numbers where loops of other panels lie between.
                        temp[0] = i;
                        temp[1] = loop.label;

                        DATASET.Tables[0].Rows.Add(temp);
                    }

                    i++;
                }

                //SE NON PULISCO DEVO CAMBIARE LE COLONNE!!!
                dg.Columns.Clear();
                dg.Columns.Add("indice", StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 123, true));
                dg.Columns.Add("Descrizione", StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 124, true));

                for (int j = 0; j < DATASET.Tables[0].Rows.Count; j++)
                {
                    dg.Rows.Add();
                    dg.Rows[j].Cells[0].Value = DATASET.Tables[0].Rows[j][0].ToString();
                    dg.Rows[j].Cells[1].Value = DATASET.Tables[0].Rows[j][1].ToString();
                }

                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;

                dg.Columns[0].Visible = false;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Lists every system in _root.systems. The hidden column holds the system's position in
        /// that list, which ImpostaStep_0 reads back as cloud_id and uses as an index into
        /// _root.systems.
        /// </summary>
        private void RiempiGridCluster(ref DataGridView dg)
        {
            try
            {
                //Creo il Dataset per la tabella
                DataSet DATASET = new DataSet();
                DATASET.Tables.Add();

                DataColumn ColumnNA = new DataColumn("cloud_id", System.Type.GetType("System.String"));
                DataColumn Column_Packet = new DataColumn("Descrizione", System.Type.GetType("System.String"));

                //Aggiungo le colonne al dataset
                DATASET.Tables[0].Columns.Add(ColumnNA);
                DATASET.Tables[0].Columns.Add(Column_Packet);

                int i = 0;
                foreach (Systems sys in _root.systems)
                {
                    object[] temp = new object[2];

                    temp[0] = i;
                    temp[1] = sys.label;

                    DATASET.Tables[0].Rows.Add(temp);
                    i++;
                }

                //SE NON PULISCO DEVO CAMBIARE LE COLONNE!!!
                dg.Columns.Clear();
                dg.Columns.Add("indice", StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 123, true));
                dg.Columns.Add("Descrizione", StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 124, true));

                for (int j = 0; j < DATASET.Tables[0].Rows.Count; j++)
                {
                    dg.Rows.Add();
                    dg.Rows[j].Cells[0].Value = DATASET.Tables[0].Rows[j][0].ToString();
                    dg.Rows[j].Cells[1].Value = DATASET.Tables[0].Rows[j][1].ToString();
                }

                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;

                dg.Columns[0].Visible = false;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;
            }
            catch (Exception) { }
        }

        #endregion
        #endregion

        /// <summary>
        /// Closes the form outright; the designer also gives this button DialogResult.Abort.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
