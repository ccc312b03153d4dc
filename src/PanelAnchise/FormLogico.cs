/*
 * Shows the candidate logical numbers in ascending order in a drop-down list, with the device's
 * current number preselected. OK copies the selected byte into LogicAdd, while Cancel or the
 * window's close box leave it at the value passed in.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Picks a new logical number for a loop device in FormConfrontoLoop. The list offers the
    /// logical numbers of the loop (numlogici, the ones in use); the choice is returned in
    /// LogicAdd, which stays the current number when the dialog is cancelled.
    /// </summary>
    public class FormLogico : Form
    {
        public byte LogicAdd;
        private Tag_RAM_Globale _Ram_Globale;
        private globaldatatype _DatiGlobali;
        private byte _nCent, _nLoop;
        private ComboBox cmbLogic = new ComboBox();
        private Button btnOk = new Button();
        private Button btnCancel = new Button();

        public FormLogico(ref Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, byte nCent, byte nLoop, byte logic, List<byte> numlogici)
        {
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _nCent = nCent;
            _nLoop = nLoop;
            LogicAdd = logic;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(320, 160);
            MaximizeBox = false;
            MinimizeBox = false;
            // The loop is shown 1-based, so nLoop 0 with logic 17 gives "Loop 1 - 17".
            Text = "Loop " + (nLoop + 1).ToString() + " - " + logic.ToString();
            cmbLogic.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLogic.Location = new Point(20, 20);
            cmbLogic.Size = new Size(260, 24);
            // Sorting a copy keeps the caller's list in its own order.
            List<byte> numeri = new List<byte>(numlogici);
            numeri.Sort();
            foreach (byte n in numeri) cmbLogic.Items.Add(n);
            // Items are boxed bytes, so the selection matches only an entry equal to logic. If
            // logic is not among them, nothing is selected and OK then keeps the current number.
            cmbLogic.SelectedItem = logic;
            btnOk.Location = new Point(70, 66);
            btnCancel.Location = new Point(180, 66);
            btnOk.Size = btnCancel.Size = new Size(100, 32);
            btnOk.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 105, true);
            btnCancel.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 107, true);
            // The cast unboxes the item back to byte, which holds because only bytes are added to
            // the list.
            btnOk.Click += (s, e) => { if (cmbLogic.SelectedItem != null) LogicAdd = (byte)cmbLogic.SelectedItem; Close(); };
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { cmbLogic, btnOk, btnCancel });
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel);
        }
    }
}
