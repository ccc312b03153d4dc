/*
 * Loads one repeater of the node picked by _A into the page and writes it back. Load fills
 * cmbRepeater and calls StructToForm. Edits stay in the controls until SwitchFormToStruct copies
 * them into _Ram_Globale. Rep returns a reference into the shared structure, so its writes land in
 * the stored element and not in a copy. indexRepeater picks both the Repeater and the Display
 * element, which ties the two panels together.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Repeater page: pnlFront edits the repeater record (LanCluster[A0].Nodo[A1].Repeater[n]:
    /// label and Enrolled flag), pnlDisplay the labels of its custom display
    /// (Nodo.Display[n].Label: text, position, presence). n is indexRepeater, taken from
    /// FormMain.IndexRepeater and chosen in cmbRepeater. Read from the panel with section 26.
    /// </summary>
    public partial class ucRepeater : UserControl
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// _A[0] picks the LanCluster and _A[1] the Nodo in every access below.
        /// </summary>
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// When false, SwitchFormToStruct writes nothing back.
        /// </summary>
        public bool AggiornaStruttura = true;
        public int indexRepeater = 0;

        public ucRepeater(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            indexRepeater = _Main.IndexRepeater;
            lblEnrolled.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 102, true);
            lblLabel.Text = StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 101, true);
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTable(dgDisplay, false, true);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFront);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnDisplay);
        }

        protected virtual int NumRepeater
        {
            // A null Repeater array counts as zero repeaters, and StructToForm and
            // SwitchFormToStruct then return at once.
            get { T_RepeaterConfiguration[] r = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater; return r == null ? 0 : r.Length; }
        }

        protected virtual ref T_RepeaterConfiguration Rep()
        {
            return ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[indexRepeater];
        }

        protected virtual ref T_CustomDisplay Disp()
        {
            return ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[indexRepeater];
        }

        private void ucRepeater_Load(object sender, EventArgs e)
        {
            cmbRepeater.Items.Clear();
            for (int i = 0; i < NumRepeater; i++) cmbRepeater.Items.Add((i + 1).ToString());
            cmbRepeater.Visible = cmbRepeater.Items.Count > 1;
            // An index outside the list falls back to the first repeater. With 3 repeaters and a
            // stored index of 5, the items are "1" to "3" and index 0 is shown.
            if (indexRepeater < 0 || indexRepeater >= cmbRepeater.Items.Count) indexRepeater = 0;
            if (cmbRepeater.Items.Count > 0) cmbRepeater.SelectedIndex = indexRepeater;
            StructToForm();
        }

        public void StructToForm()
        {
            if (NumRepeater == 0) return;
            ref T_RepeaterConfiguration rep = ref Rep();
            txtLabel.Text = rep.Label ?? "";
            // Only the value 1 shows as enrolled; any other byte leaves the box unchecked, and a
            // later save writes 0.
            ckbEnrolled.Checked = rep.Flag.Enrolled == 1;
            dgDisplay.Rows.Clear();
            T_CustomLabelPrg[] lab = Disp().Label;
            // The grid gets one row per display label, numbered from 1; a null Label array leaves
            // the grid empty.
            for (int i = 0; lab != null && i < lab.Length; i++)
                dgDisplay.Rows.Add((i + 1).ToString(), lab[i].isPresente, lab[i].Label ?? "", lab[i].xPos, lab[i].yPos);
        }

        /// <summary>
        /// Writes both panels of the page back into the repeater and its display.
        /// </summary>
        public void SwitchFormToStruct()
        {
            if (!AggiornaStruttura || NumRepeater == 0) return;
            ref T_RepeaterConfiguration rep = ref Rep();
            // The repeater label is cut to 20 characters, the display labels below to 19.
            rep.Label = txtLabel.Text.Length > 20 ? txtLabel.Text.Substring(0, 20) : txtLabel.Text;
            rep.Flag.Enrolled = ckbEnrolled.Checked ? (byte)1 : (byte)0;
            T_CustomLabelPrg[] lab = Disp().Label;
            // Commits the cell being edited, so its current text is read below.
            dgDisplay.EndEdit();
            // Rows and labels are matched by position, and only as many as both hold are written.
            for (int i = 0; lab != null && i < lab.Length && i < dgDisplay.Rows.Count; i++)
            {
                DataGridViewCellCollection c = dgDisplay.Rows[i].Cells;
                string s = Convert.ToString(c[2].Value) ?? "";
                lab[i].isPresente = Convert.ToBoolean(c[1].Value);
                lab[i].Label = s.Length > 19 ? s.Substring(0, 19) : s;
                UInt16 w;
                // A text that is not a number in 0..65535, such as "-1" or "70000", keeps the
                // previous position.
                if (UInt16.TryParse(Convert.ToString(c[3].Value), out w)) lab[i].xPos = w;
                if (UInt16.TryParse(Convert.ToString(c[4].Value), out w)) lab[i].yPos = w;
            }
        }

        private void cmbRepeater_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Save first, while indexRepeater still points at the repeater on screen. In the
            // reverse order its edits would go into the newly chosen repeater.
            SwitchFormToStruct();
            indexRepeater = cmbRepeater.SelectedIndex;
            // Stored in FormMain, whose value the next ucRepeater takes in its constructor.
            _Main.IndexRepeater = indexRepeater;
            StructToForm();
        }

        private void btnFront_Click(object sender, EventArgs e)
        {
            pnlDisplay.Visible = false;
            pnlFront.Visible = true;
        }

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            pnlFront.Visible = false;
            pnlDisplay.Visible = true;
        }
    }
}
