/*
 * Edits one node's alarm settings record (OntruimingAlarmPrg), found at
 * LanCluster[_A[0]].Nodo[_A[1]] in the shared RAM structure. The record holds a mode, a selectable
 * flag, two timeouts and a 240-bit group mask. The constructor stores the structure and sets the
 * captions. Load builds the group grid and the mode list, and ShowPrg then copies the stored
 * values into the controls. Clicks in the grid's image column toggle a group, and that state lives
 * as text in the cell Tag. Closing the form raises FormClosing, which writes the controls back
 * through FormToStruct and can then mark the selected groups on other nodes.
 */
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace PanelAnchise {
    public partial class FormOntruimingAlarm : Form {
        public globaldatatype _DatiGlobali = new globaldatatype();
        public byte _FromPanel;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;

        /// <summary>
        /// _A[0] selects the cluster and _A[1] the node being edited. Every read and write of the
        /// settings goes through this pair.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Node whose group labels are shown when the edited node is not a panel.
        /// </summary>
        public byte _PanelRep = 0;

        public FormOntruimingAlarm(int[] A, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, byte PanelRep) {
            // InitializeComponent must run first so the controls exist before ImpostaLingua sets
            // their text.
            InitializeComponent();

            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;

            ImpostaLingua();

            Icon = _Ram_Globale.Icona;
            _A = A;
            _PanelRep = PanelRep;

            // A PanelRep of 0 falls back to node 1.
            if (_PanelRep == 0) _PanelRep = 1;
                                        
        }

        /// <summary>
        /// Looks up each caption in the global string table by group and index. Both unit labels
        /// use the same entry.
        /// </summary>
        private void ImpostaLingua() {
            lblTimeoutDisableEvac.Text = StringheFunct.CercaStringa(526, _DatiGlobali.StringheGlobali, 100, true);
            lblTimeoutReturnToEvac.Text = StringheFunct.CercaStringa(526, _DatiGlobali.StringheGlobali, 101, true);
            lblSelectable.Text = StringheFunct.CercaStringa(526, _DatiGlobali.StringheGlobali, 102, true);
            lblMode.Text = StringheFunct.CercaStringa(526, _DatiGlobali.StringheGlobali, 103, true);
            btnOk.Text = StringheFunct.CercaStringa(526, _DatiGlobali.StringheGlobali, 104, true);

            lblUm1.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 137, true);
            lblUm2.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 137, true);
            
         }

        private void FormOntruimingAlarm_Load(object sender, EventArgs e) {

            // The grid and the combo must be filled before ShowPrg, which writes into row cells
            // and sets SelectedValue against the combo's data source.
            RiempiGridMatrix(ref dgZone, 240);

            RiempiComboMode(ref cmbMode);

            ShowPrg();

        }

        private void ShowPrg() {
            cmbMode.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].OntruimingAlarmPrg.Mode;
            ckbSelectable.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].OntruimingAlarmPrg.Selectable);
            nudTimeoutDisableEvac.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].OntruimingAlarmPrg.TimeoutDisableEvac;
            nudTimeoutReturnToEvac.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].OntruimingAlarmPrg.TimeoutReturnToEvac;
   
            // Row i maps to bit i - 8*(i/8) of Mask[i/8]; row 13, for example, is bit 5 of
            // Mask[1]. The bit is kept as "True"/"False" text in the Tag, which the click handler
            // and FormToStruct read, and the image is set to match.
            for (int i = 0; i < dgZone.RowCount; i++) {
                byte n = 0;
                n = Convert.ToByte(i / 8);
                dgZone.Rows[i].Cells[1].Tag = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].OntruimingAlarmPrg.Mask[n], Convert.ToByte(i - (n * 8))).ToString();
                bool bo = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                if (bo) dgZone.Rows[i].Cells[1].Value = imgButton.Images[1];
                else dgZone.Rows[i].Cells[1].Value = imgButton.Images[0];
            }
        }

        /// <summary>
        /// Builds one read-only label column and numGr (here 1) image columns, then numZone rows.
        /// Each label cell's Tag holds its row index, and each image cell's Tag starts as "false".
        /// Convert.ToBoolean reads that text case-insensitively, so it mixes with "True"/"False".
        /// </summary>
        public void RiempiGridMatrix(ref DataGridView dg, int numZone) {

            ////----------- COLONNE ----------------*/



            dg.Columns.Clear();
            dg.Columns.Add("GROUPS", "GROUPS");
            dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            dg.Columns[dg.ColumnCount - 1].Width = 305;

            int numGr = 1;
            for (int i = 0; i < numGr; i++) {
                DataGridViewImageColumn buttonColumn = new DataGridViewImageColumn();
                buttonColumn.HeaderText = " _GROUPS " + i.ToString();
                buttonColumn.Width = 40;
                buttonColumn.Image = imgButton.Images[0];
                buttonColumn.Tag = "false";

                dg.Columns.Add(buttonColumn);

                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            }

            ////-----RIGHE-----------*/
            dg.ColumnHeadersVisible = false;

            for (int i = 0; i < numZone; i++) {
                dg.Rows.Add();
                // Labels come from node _PanelRep when the edited node's IsPanel is 0, otherwise
                // from the edited node itself.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Flag.IsPanel == 0)
                    dg.Rows[i].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_PanelRep].Gruppi[i].Label;
                else
                    dg.Rows[i].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label;

                dg.Rows[i].Cells[0].Tag = i;

                for (int j = 0; j < numGr; j++) {
                    dg.Rows[i].Cells[j + 1].Tag = "false";
                }
            }

            if (dg.ColumnCount > 0) {
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

                if (dg.ColumnCount > 1)
                    dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[0].ReadOnly = true;

                dg.AllowUserToDeleteRows = false;
            }

            return;

        }

        /// <summary>
        /// OK, the close button and Escape all call Close, which raises this event, so the controls
        /// are written back on each close.
        /// </summary>
        private void GroupPropag_FormClosing(object sender, FormClosingEventArgs e) {
            FormToStruct();
        }

        public void FormToStruct() {
            // SelectedValue is the text from the Indice column, and Convert.ToByte parses it. The
            // designer caps both spinners at 255, so their values fit a byte.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].OntruimingAlarmPrg.Mode = Convert.ToByte(cmbMode.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].OntruimingAlarmPrg.Selectable = Convert.ToByte(ckbSelectable.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].OntruimingAlarmPrg.TimeoutDisableEvac = Convert.ToByte(nudTimeoutDisableEvac.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].OntruimingAlarmPrg.TimeoutReturnToEvac = Convert.ToByte(nudTimeoutReturnToEvac.Value);
            List<int> bit = new List<int>();

            // Writes each row's Tag back to the same bit that ShowPrg read, and collects the
            // indexes of rows that are set.
            for (int i = 0; i < dgZone.RowCount; i++) {
                byte n = 0;
                n = Convert.ToByte(i / 8);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].OntruimingAlarmPrg.Mask[n] = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].OntruimingAlarmPrg.Mask[n], Convert.ToByte(i - (n * 8)), Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag));
                if (Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag)) bit.Add(i);
            }

            // The mask is already written at this point, so answering No only skips marking the
            // groups on other nodes.
            if (bit.Count > 0) {
                if (MessageBox.Show(StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 131, true) + " " + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 132, true) , "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {

                    foreach (var i in bit) rendiGruppodiRete(i);
                }
            }
         }

        private void rendiGruppodiRete(int oldRow) {
            // The label is taken from the same node whose labels the grid showed: node _PanelRep
            // when the edited node is not a panel, otherwise the edited node itself.
            string labelPanel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Flag.IsPanel == 0
                ? _Ram_Globale.LanCluster[_A[0]].Nodo[_PanelRep].Gruppi[oldRow].Label
                : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[oldRow].Label;
            // Checks nodes 0 to 48. Each present node gets the HornetGroup flag and the shown
            // label for the same group index, so the group is marked on every present node of the
            // cluster.
            for (int i = 0; i < 49; i++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].IsPresente) {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[i].Gruppi[oldRow].Flags.HornetGroup = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[i].Gruppi[oldRow].Label = labelPanel;
                }
            }
        }

        /// <summary>
        /// Builds a two-column table holding modes 0, 1 and 2 with their localized names. Indice is
        /// a string column, so the numbers are stored as text and SelectedValue returns text.
        /// </summary>
        public void RiempiComboMode(ref ComboBox cb) {

            DataSet ds_Tipo = new DataSet();
            ds_Tipo.Tables.Add();

            DataColumn Indice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds_Tipo.Tables[0].Columns.Add(Indice);
            ds_Tipo.Tables[0].Columns.Add(Descrizione);

            object[] tmpStr = new object[2];
            tmpStr[0] = 0;
            tmpStr[1] = StringheFunct.CercaStringa(526, _DatiGlobali.StringheGlobali, 105, true);
            ds_Tipo.Tables[0].Rows.Add(tmpStr);

            tmpStr = new object[2];
            tmpStr[0] = 1;
            tmpStr[1] = StringheFunct.CercaStringa(526, _DatiGlobali.StringheGlobali, 106, true);
            ds_Tipo.Tables[0].Rows.Add(tmpStr);

            tmpStr = new object[2];
            tmpStr[0] = 2 ;
            tmpStr[1] = StringheFunct.CercaStringa(526, _DatiGlobali.StringheGlobali, 107, true);
            ds_Tipo.Tables[0].Rows.Add(tmpStr);

            cb.DataSource = ds_Tipo.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        private void btnEsci_Click(object sender, EventArgs e) {
            Close();
        }

        private void FormOntruimingAlarm_FormClosed(object sender, FormClosedEventArgs e) {
            
        }

              

        private void ckbAutoAlarmDelay_CheckedChanged(object sender, EventArgs e) {
        }

        private void ckbAutoAlarmDelayOut_CheckedChanged(object sender, EventArgs e) {
            // Enables the group grid when the checkbox changes to checked and disables it when it
            // changes to cleared.
            dgZone.Enabled = ckbSelectable.Checked;
        }

        private void btnAutoAlarmDelay_Click(object sender, EventArgs e) {
        }

        private void FormOntruimingAlarm_KeyPress(object sender, KeyPressEventArgs e) {
            // KeyPreview is set in the designer, so Escape reaches the form from any focused
            // control and closes it, which also saves.
            if (e.KeyChar == (char)Keys.Escape)
                btnEsci_Click(sender, e);
        }

        

        private void dgZone_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // Only columns after the label column toggle, and only cells whose Tag
            // RiempiGridMatrix set. The flipped state is stored back as "True" or "False", and the
            // image follows it.
            DataGridView shortGrid = (DataGridView)sender;

            if (e.ColumnIndex > 0) {
                if (shortGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null) {
                    bool bo = Convert.ToBoolean(shortGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString());
                    bo = !bo;

                    if (bo)
                        shortGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[1];
                    else
                        shortGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[0];

                    shortGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = bo.ToString();
                }
            }
        }
    }
}
