/*
 * Edits one cell of the group matrix in a small dialog built entirely in code. The constructor
 * copies the stored link value and lays out the controls. Load then reads both groups from the
 * node selected by _A and fills the check box and the two delay fields, and OK writes them back
 * into the public fields. _A has to be assigned between construction and ShowDialog, since Load
 * indexes it and nothing here sets it.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Cell editor of the group matrix (ucMatrixEv): whether alarm group "row" drives
    /// evacuation group "col" (the matrix byte, 0 = no link; _FromPanel) and the two groups'
    /// AutoAlarmDelay (_AutoAlarmDelay for the row group, _AutoAlarmDelayOut for the column
    /// group). The caller reads the three values back after ShowDialog.
    /// </summary>
    public class FormGroupPropag : Form
    {
        public int[] _A;
        public byte _FromPanel;
        public UInt16 _AutoAlarmDelay;
        public UInt16 _AutoAlarmDelayOut;
        private Tag_RAM_Globale _Ram_Globale;
        private globaldatatype _DatiGlobali;
        private int _row, _col;
        private CheckBox ckbLink = new CheckBox();
        private NumericUpDown nudDelay = new NumericUpDown();
        private NumericUpDown nudDelayOut = new NumericUpDown();
        private Button btnOk = new Button();
        private Button btnCancel = new Button();

        /// <summary>
        /// FromPanel is only read here, and the edited link value comes back through _FromPanel.
        /// </summary>
        public FormGroupPropag(ref byte FromPanel, Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int row, int col)
        {
            _FromPanel = FromPanel;
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _row = row;
            _col = col;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(420, 220);
            MaximizeBox = false;
            MinimizeBox = false;
            ckbLink.Location = new Point(20, 16);
            ckbLink.Size = new Size(360, 24);
            nudDelay.Location = new Point(250, 52);
            nudDelayOut.Location = new Point(250, 86);
            // 65535 is the UInt16 ceiling and the default minimum is 0, so Convert.ToUInt16 in
            // btnOk_Click gets a value in range.
            nudDelay.Maximum = nudDelayOut.Maximum = 65535;
            Controls.Add(new Label() { Name = "lblDelay", Location = new Point(20, 52), Size = new Size(220, 24), Text = "_AutoAlarmDelay" });
            Controls.Add(new Label() { Name = "lblDelayOut", Location = new Point(20, 86), Size = new Size(220, 24), Text = "_AutoAlarmDelayOut" });
            btnOk.Location = new Point(180, 130);
            btnCancel.Location = new Point(290, 130);
            btnOk.Size = btnCancel.Size = new Size(100, 32);
            btnOk.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 105, true);
            btnCancel.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 107, true);
            btnOk.Click += btnOk_Click;
            // Cancel leaves the fields as Load set them: the original link value and both groups'
            // stored delays.
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { ckbLink, nudDelay, nudDelayOut, btnOk, btnCancel });
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel);
            Load += FormGroupPropag_Load;
        }

        private void FormGroupPropag_Load(object sender, EventArgs e)
        {
            // _A[0] picks the LAN cluster and _A[1] the node whose group table this cell belongs
            // to.
            T_GroupPrg[] g = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi;
            _AutoAlarmDelay = g[_row].AutoAlarmDelay;
            _AutoAlarmDelayOut = g[_col].AutoAlarmDelay;
            Text = (g[_row].Label ?? "") + " -> " + (g[_col].Label ?? "");
            // Groups are shown 1-based, so row 0 and column 4 appear as "1 -> 5".
            ckbLink.Text = (_row + 1).ToString() + " -> " + (_col + 1).ToString();
            // Any nonzero stored value counts as linked.
            ckbLink.Checked = _FromPanel != 0;
            nudDelay.Value = _AutoAlarmDelay;
            nudDelayOut.Value = _AutoAlarmDelayOut;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A link that was already set keeps its stored value; a new link is stored as 1.
            if (!ckbLink.Checked) _FromPanel = 0;
            else if (_FromPanel == 0) _FromPanel = 1;
            _AutoAlarmDelay = Convert.ToUInt16(nudDelay.Value);
            _AutoAlarmDelayOut = Convert.ToUInt16(nudDelayOut.Value);
            Close();
        }
    }
}
