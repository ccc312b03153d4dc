/*
 * Shows the presets as an editable token and name grid and rebuilds the "token###name" list from
 * the grid only when OK is pressed. Cancel closes with DialogResult.Cancel and leaves _ListaPreset
 * as it was passed in, or empty when it was null.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Edits the preset list of an ONVIF camera (UcConfOnvif): one row per preset, token and
    /// name, kept as "token###name" strings as the camera query stores them. OK returns the list
    /// in _ListaPreset with DialogResult.OK.
    /// </summary>
    public class frmPresetOnvif : Form
    {
        public string[] _ListaPreset;
        private Tag_RAM_Globale _RamGlobale;
        private globaldatatype _DatiGlobali;
        private int[] _A;
        private DataGridView dgPreset = new DataGridView();
        private Button btnOk = new Button();
        private Button btnCancel = new Button();

        public frmPresetOnvif(ref Tag_RAM_Globale RamGlobale, ref globaldatatype DatiGlobali, string[] ListaPreset, int[] A)
        {
            _RamGlobale = RamGlobale;
            _DatiGlobali = DatiGlobali;
            _A = A;
            _ListaPreset = ListaPreset ?? new string[0];
            Size = new Size(460, 400);
            StartPosition = FormStartPosition.CenterParent;
            dgPreset.Dock = DockStyle.Fill;
            dgPreset.RowHeadersVisible = true;
            dgPreset.Columns.Add("Token", "Token");
            dgPreset.Columns.Add("Name", "Name");
            foreach (string p in _ListaPreset)
            {
                // An entry without exactly one separator, such as "abc" or "a###b###c", is not
                // shown, so it is also absent from the list returned by OK.
                string[] t = p.Split(new string[] { "###" }, StringSplitOptions.None);
                if (t.Length == 2) dgPreset.Rows.Add(t[0], t[1]);
            }
            // Right-to-left flow puts the first added button, Cancel, at the right edge, with OK
            // to its left.
            FlowLayoutPanel pnl = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft };
            btnOk.Size = btnCancel.Size = new Size(100, 32);
            btnOk.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 105, true);
            btnCancel.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 107, true);
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            pnl.Controls.Add(btnCancel);
            pnl.Controls.Add(btnOk);
            Controls.Add(dgPreset);
            Controls.Add(pnl);
            AnchiseGraphics.SetDefaultTable(dgPreset, false, true);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so its typed value is read below.
            dgPreset.EndEdit();
            System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
            foreach (DataGridViewRow r in dgPreset.Rows)
            {
                if (r.IsNewRow) continue;
                string token = Convert.ToString(r.Cells[0].Value) ?? "";
                string name = Convert.ToString(r.Cells[1].Value) ?? "";
                // Rows with both cells empty are dropped, while a row with only one filled is
                // kept, for example "###Home".
                if (token != "" || name != "") l.Add(token + "###" + name);
            }
            // The new array replaces the old one, so the order of the grid rows becomes the order
            // of the list.
            _ListaPreset = l.ToArray();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
