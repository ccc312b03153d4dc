/*
 * Handles the equation editor: operand-type and operator buttons, the operand combos, and adding,
 * deleting, checking and switching the logic equations of the node at _A[0], _A[1]. Each equation
 * is held twice, as EquationItem structs in _Ram_Globale and as bytes in EquationPrg. Each
 * equation takes SingleEquation_SIZE bytes there, with label bytes first and 100 four-byte items
 * from offset 20; an item with type 255 and value 65535 ends the list. oldRow is the equation the
 * edit handlers target. btnZone_Click marks the chosen operand type crimson, and cmbCommonLine's
 * handler reads that colour to decide how to refill cmbNum.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucEquation : UserControl
    {
        /// <summary>
        /// Rebuilds cmbNum for the operand type whose button btnZone_Click coloured crimson, using
        /// the value just chosen in cmbCommonLine. The type is read from that button's Tag. For
        /// module types the chosen value becomes a block index by subtracting the type's module
        /// base, so a value below the base makes Convert.ToByte throw OverflowException.
        /// btnZone_Click calls this directly as well as the combo, so it returns early when
        /// cmbCommonLine has no selection.
        /// </summary>
        private void cmbCommonLine_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int val = -1;
            byte block=0;
           
            // Re-enabled on each call so that only the EXT branch leaves cmbNum disabled.
            cmbNum.Enabled = true;
            // _A[1] and _A[0] are the pair used elsewhere to index Nodo and LanCluster; they are
            // passed below as the Panel and Cluster arguments of the fill methods.
            int tipo_am = _A[1];
            int loop = _A[0];
            Button btnSelect = null;

            // The crimson background is the only record of which operand-type button is selected;
            // the loop stops at the first one found.
            foreach (Control ctrl in pnlOperandi.Controls)
            {
                if (ctrl is Button)
                {
                    if (ctrl.BackColor == Color.Crimson)
                    {
                        btnSelect = (Button)ctrl;
                        break;
                    }
                }
            }
            if (btnSelect.Tag == null)
                return;

            if (cmbCommonLine.SelectedValue == null)
                return;

            if (btnSelect.Tag.ToString() == "POINT")
            {
                val = Convert.ToByte(cmbCommonLine.SelectedValue);
                byte device = 0;
                byte linea = 0;

                device = Convert.ToByte(Convert.ToByte(val) / 2);
                linea = Convert.ToByte(Convert.ToByte(val) % 2);
                RiempiComboPoint(ref cmbNum, device, linea);
            }

            else if (btnSelect.Tag.ToString() == "NAC")
            {
                val = Convert.ToByte(cmbCommonLine.SelectedValue);
                block = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                // The last argument is the start index 0, so every output of the block is listed.
                RiempiComboNac(ref cmbNum, Convert.ToByte(block), Convert.ToByte(loop), Convert.ToByte(tipo_am), 0);
            }

            else if (btnSelect.Tag.ToString() == "PSU")
            {
                val = Convert.ToByte(cmbCommonLine.SelectedValue);
                block = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                RiempiComboPsu(ref cmbNum, Convert.ToByte(block), Convert.ToByte(loop), Convert.ToByte(tipo_am), 0);
            }

            else if (btnSelect.Tag.ToString() == "RELE")
            {
                val = Convert.ToByte(cmbCommonLine.SelectedValue);
                block = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                RiempiComboRele(ref cmbNum, Convert.ToByte(block), Convert.ToByte(loop), Convert.ToByte(tipo_am), 0);
            }

            else if (btnSelect.Tag.ToString() == "LED")
            {
                // LED, LINE and TERMINALI set block but leave cmbNum's current contents in place.
                val = Convert.ToByte(cmbCommonLine.SelectedValue);
                block = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
            }
            else if (btnSelect.Tag.ToString() == "16IO")
            {
                val = Convert.ToByte(cmbCommonLine.SelectedValue);
                block = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                RiempiCombo16IO(ref cmbNum, Convert.ToByte(block), Convert.ToByte(loop), Convert.ToByte(tipo_am), 0);
            }

            else if (btnSelect.Tag.ToString() == "LINE")
            {
                val = Convert.ToByte(cmbCommonLine.SelectedValue);
                block = AnchiseFunction.BLOCK_L_TERM;
            }
            else if (btnSelect.Tag.ToString() == "TERMINALI")
            {
                val = Convert.ToByte(cmbCommonLine.SelectedValue);
                block = AnchiseFunction.BLOCK_T_TERM;
            }
            else if (btnSelect.Tag.ToString() == "EXT")
            {
                val = Convert.ToByte(cmbCommonLine.SelectedValue);
                // EXT has no numbered sub-item, so cmbNum stays disabled until the next call
                // re-enables it at the top of this method.
                cmbNum.Enabled = false;
            }
            else if (cmbCommonLine.SelectedValue != null) txtNum.Text = Convert.ToString(cmbCommonLine.SelectedValue);
        }

        /// <summary>
        /// Binds cb to a new two-column table of NAC outputs from index DaNac up to 3, with Indice
        /// as value and Descrizione as text. Both columns are strings, so the combo's SelectedValue
        /// comes back as text such as "2". When Cluster and Panel are real indices the text is each
        /// output's configured label from NacsModule[Block]. Otherwise it is a localized word plus
        /// the 1-based number, so DaNac 2 gives two rows numbered 3 and 4. Assigning DataSource
        /// replaces what the combo showed before.
        /// </summary>
        public void RiempiComboNac(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc_ind = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc_desc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc_ind);
            ds.Tables[0].Columns.Add(dc_desc);
            object[] riga = new object[2];

            // 255 in either index means no concrete node, so labels cannot be looked up and
            // generic names are used.
            if (Cluster != 255 && Panel != 255)
            {
                for (int i = DaNac; i < 4; i++)
                {
                    riga = new object[2];
                    riga[0] = i;
                    riga[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label;
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            else
            {
                for (int i = DaNac; i < 4; i++)
                {

                    riga = new object[2];
                    riga[0] = i;
                    riga[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 131, true) + " " + (i + 1);
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Same binding pattern as RiempiComboNac, over PSU outputs 0 to 2 from
        /// PSUModule[Block].NacPrg, with the fixed text "Psu n" when no node is given.
        /// </summary>
        public void RiempiComboPsu(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc_ind = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc_desc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc_ind);
            ds.Tables[0].Columns.Add(dc_desc);
            object[] riga = new object[2];

            if (Cluster != 255 && Panel != 255)
            {
                for (int i = DaNac; i < 3; i++)
                {
                    riga = new object[2];
                    riga[0] = i;
                    riga[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[i].CommonLinePrg.Label;
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            else
            {
                for (int i = DaNac; i < 3; i++)
                {
                    riga = new object[2];
                    riga[0] = i;
                    riga[1] = "Psu " + (i + 1);
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Same binding pattern for relay outputs from RelayModule[Block].RelePrg, with "Rele n" as
        /// the generic text; the row count depends on the panel model.
        /// </summary>
        public void RiempiComboRele(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc_ind = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc_desc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc_ind);
            ds.Tables[0].Columns.Add(dc_desc);
            object[] riga = new object[2];

            // Stays 4 when the node at [Cluster][Panel] is PRAESIDIA or the node at [_A[0]][_A[1]]
            // is PRAESIDIA-ULTRA; in every other case one relay is listed.
            int max_relay = 4;
            if ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA") && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA"))
                max_relay = 1;

            if (Cluster != 255 && Panel != 255)
            {
                for (int i = DaNac; i < max_relay; i++)
                {
                    riga = new object[2];
                    riga[0] = i;
                    riga[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[i].Label;
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            else
            {
                for (int i = DaNac; i < max_relay; i++)
                {
                    riga = new object[2];
                    riga[0] = i;
                    riga[1] = "Rele " + (i + 1);
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists devices of loop `loop` on loop module Block of the current node (_A[0], _A[1]).
        /// The display text is the device label followed by its address in brackets, so address 17
        /// labelled "Hall" shows "Hall (17)" with value "17".
        /// </summary>
        public void RiempiComboPoint(ref ComboBox cb, byte Block, byte loop)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc_ind = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc_desc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc_ind);
            ds.Tables[0].Columns.Add(dc_desc);
            object[] riga = new object[2];
            // Device addresses 0 to 240 are scanned, and a device is listed only when IsBitSet
            // reports bit 4 of its Enrolled flags set.
            for (int i = 0; i < 241; i++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    riga = new object[2];
                    riga[0] = i;
                    riga[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label + " (" + Convert.ToString(i) + ")";
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Same binding pattern for the 16 lines of IOModule16[Block]; without a node the text is a
        /// localized word plus the numbers from DaNac + 1 to 16.
        /// </summary>
        public void RiempiCombo16IO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc_ind = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc_desc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc_ind);
            ds.Tables[0].Columns.Add(dc_desc);
            object[] riga = new object[2];

            if (Cluster != 255 && Panel != 255)
            {
                for (int i = DaNac; i < 16; i++)
                {
                    riga = new object[2];
                    riga[0] = i;
                    riga[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[i].Label;
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            else
            {
                for (int i = DaNac; i < 16; i++)
                {
                    riga = new object[2];
                    riga[0] = i;
                    riga[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 134, true) + " " + (i + 1);
                    ds.Tables[0].Rows.Add(riga);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Shared click handler for the operand-type buttons in pnlOperandi. Order matters: colours
        /// are reset and this button is marked crimson before the combo handlers run, because
        /// cmbCommonLine_SelectionChangeCommitted finds the selected type by that colour. After
        /// updateComboBoxes refills the lists, both commit handlers are called by hand, so cmbNum
        /// matches the new type without user input.
        /// </summary>
        private void btnZone_Click(object sender, EventArgs e)
        {

            Button btn;
            foreach (Control ctrl in pnlOperandi.Controls)
            {
                if (ctrl is Button)
                    ctrl.BackColor = Color.White;
            }
            // sender must be a Button; its Tag holds the operand-type keyword matched below.
            btn = (Button)sender;
            btn.BackColor = Color.Crimson;
            lblObject.Visible = true;
            txtNum.Visible = false;

            cmbCommonLine.Visible = true;
            cmbValore.Visible = true;
            cmbNum.Visible = true;
            lblAlert.Visible = false;

            updateComboBoxes();

            cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
            cmbNum_SelectionChangeCommitted(cmbNum, EventArgs.Empty);

            // Runs after the commit handlers, which may have re-enabled cmbNum, so PANEL and EXT
            // end with it hidden and disabled.
            if (btn.Tag.ToString() == "PANEL")
            {
                cmbNum.Enabled = false;
                cmbNum.Visible = false;
            }
            else if (btn.Tag.ToString() == "EXT")
            {
                cmbNum.Enabled = false;
                cmbNum.Visible = false;
            }
            // Sets the caption for the type. NAC, EXT and LOOP pick their caption by node model,
            // and NUMBER swaps the combos for the free-text txtNum.
            switch (btn.Tag.ToString())
            {
                case "DIALER":
                    lblObject.Text = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 133, true);
                    break;
                case "GROUP":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 124, true);
                    break;
                case "ZONE":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 125, true);
                    break;
                case "PANEL":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 127, true);
                    break;
                case "TIMER":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 128, true);
                    break;
                case "NUMBER":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 129, true);
                    txtNum.Visible = true;
                    cmbNum.Visible = false;
                    cmbValore.Visible = false;
                    break;
                case "EQUATION":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 130, true);
                    break;
                case "FESTIVE":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 124, true);
                    break;
                case "POINT":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 126, true);
                    break;
                case "NAC":
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                        lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 131, true);
                    else
                        lblObject.Text = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true);
                    break;
                case "PSU":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 124, true);
                    break;
                case "RELE":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 124, true);
                    break;
                case "LED":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 124, true);
                    break;
                case "16IO":
                    lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 134, true);
                    break;
                case "EXT":
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA")
                        lblObject.Text = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                    else
                        lblObject.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 161, true);
                    break;
                // COUNTER hides lblValore and shows lblAlert with a model-dependent suffix; for
                // PRAESIDIA-MICRO the alert keeps whatever text it had before.
                case "COUNTER":
                    lblObject.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 101, true);
                    lblValore.Visible = false;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        lblAlert.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 103, true) + " 2.03";
                    }
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO")
                    {
                        lblAlert.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 103, true) + " 4.03";
                    }
                    lblAlert.Visible = true;
                    break;
                case "LOOP":
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO")
                        lblObject.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 102, true);
                    else lblObject.Text = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 102, true);
                    break;

                case "LINE":
                    lblObject.Text = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100, true);
                    break;
                case "TERMINALI":
                    lblObject.Text = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101, true);
                    break;
            }

        }

        /// <summary>
        /// After a Yes answer, empties every item of the equation at oldRow in both the struct copy
        /// and EquationPrg. The label bytes are left untouched, and the text box is cleared.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(254, _DatiGlobali.StringheGlobali, 108, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // oldRow is used as is here, unlike the add and remove-item buttons, which fall
                // back to 0 when it is negative.
                int num = oldRow;

                for (int i = 0; i < 100; i++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].EquationItem[i].itype = 255;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].EquationItem[i].ivalue = 65535;
                    EquationPrg[(num) * SingleEquation_SIZE + 20 + i * 4] = 255;
                    EquationPrg[(num) * SingleEquation_SIZE + 20 + i * 4 + 1] = 255;
                    EquationPrg[(num) * SingleEquation_SIZE + 20 + i * 4 + 2] = 255;
                    EquationPrg[(num) * SingleEquation_SIZE + 20 + i * 4 + 3] = 255;
                }
                txtEquation.Text = "";
            }

        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the equation list modally for the current row; any exception during
                // construction or display is reduced to a generic message.
                FormEquationList equ_list = new FormEquationList(ref _Main, ref _Ram_Globale, _A, oldRow);
                equ_list.ShowDialog();
            }
            catch (Exception)
            {
                MessageBox.Show("Error!");
            }
        }

        /// <summary>
        /// Appends the current operand through AggiungiToEquation and flags the equation as
        /// modified. A failure shows the same localized message that btnCheck_Click uses for
        /// invalid equations.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                int num = 0;
                if (oldRow >= 0)
                    num = oldRow;
                AggiungiToEquation(num);

                EquationModify[num] = true;
                txtNum.Text = "";
            }
            catch (Exception)
            {
                MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 159, true));
            }
        }

        /// <summary>
        /// Removes the last item of the current equation. The text in txtEquation is parsed back
        /// into items, and the item just before the first end marker is replaced by the marker. The
        /// result is written to both the struct and EquationPrg before the form is redrawn. Any
        /// exception is swallowed, leaving the equation as far as it had been written.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                byte num = 0;
                if (oldRow >= 0)
                    num = Convert.ToByte(oldRow);

                ushort eq_num = num;
                byte j;

                // A free index of 0 means the equation has no items, so there is nothing to
                // remove.
                j = findnextfreeelement(eq_num);

                if (j <= 0)
                    return;

                eq_num = (ushort)(eq_num * SingleEquation_SIZE);
                j -= 1;

                ASCIIEncoding asc = new ASCIIEncoding();

                AnchiseGeneral.t_equation_item[] eq = new AnchiseGeneral.t_equation_item[100];
                string_to_equation(txtEquation.Text, ref eq);
                byte index = 0;
                // index ends at the first end marker; it stays 0 when the text yields no items,
                // and then nothing is cleared.
                for (int i = 0; i < 100; i++)
                {
                    if (eq[i].itype == 255 && eq[i].ivalue == 65535)
                    {
                        index = Convert.ToByte(i);
                        break;
                    }
                }
                if (index > 0)
                {
                    eq[index - 1].itype = 255;
                    eq[index - 1].ivalue = 65535;
                }

                // Each pass also rewrites the label bytes at the start of the equation's block.
                // The value is split little-endian, so 300 becomes low 44 and high 1, and the end
                // marker 65535 becomes 255, 255.
                for (int i = 0; i < 100; i++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].EquationItem[i].itype = eq[i].itype;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].EquationItem[i].ivalue = eq[i].ivalue;

                    asc.GetBytes(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].Label, 0,
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].Label.Length, EquationPrg, (num) * SingleEquation_SIZE);

                    EquationPrg[(num) * SingleEquation_SIZE + 20 + i * 4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].EquationItem[i].itype;
                    EquationPrg[(num) * SingleEquation_SIZE + 20 + i * 4 + 1] = 255;
                    EquationPrg[(num) * SingleEquation_SIZE + 20 + i * 4 + 2] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].EquationItem[i].ivalue % 256);
                    EquationPrg[(num) * SingleEquation_SIZE + 20 + i * 4 + 3] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].EquationItem[i].ivalue / 256);
                }
                StructToFormEquation(num);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Validates the equation at oldRow as stored in EquationPrg, not as shown in the text box.
        /// Items are rebuilt from the buffer and converted from infix to postfix by
        /// to_postfixSmart. The equation is rejected if operand and operator counts do not balance
        /// or if parse_equation fails; otherwise a success message is shown.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            AnchiseGeneral.t_equation_item[] eq = new AnchiseGeneral.t_equation_item[100];
            AnchiseGeneral.t_equation_item[] eq_infix = new AnchiseGeneral.t_equation_item[100];

            // Pre-filling with end markers means that when oldRow is negative the check runs on an
            // empty equation.
            for (int i = 0; i < 100; i++)
            {
                eq[i].itype = 255;
                eq[i].ivalue = 65535;
                eq_infix[i].itype = 255;
                eq_infix[i].ivalue = 65535;
            }
            if (oldRow >= 0)
            {
                for (int i = 0; i < 100; i++)
                {
                    eq_infix[i].itype = EquationPrg[(oldRow * SingleEquation_SIZE) + 20 + i * 4];
                    // The value is rebuilt from bytes 2 and 3 as low + high * 256.
                    eq_infix[i].ivalue = (ushort)(EquationPrg[(oldRow * SingleEquation_SIZE) + 20 + i * 4 + 2] + EquationPrg[(oldRow * SingleEquation_SIZE) + 20 + i * 4 + 3] * 256);
                }
            }
            to_postfixSmart(ref eq_infix, ref eq);

            if (!eq_check_error(eq))
            {
                FormDialogMessage _equ_check_error = new FormDialogMessage(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 159, true), 0);
                _equ_check_error.ShowDialog();
                return;
            }

            if (parse_equation(ref eq) < 0)
            {
                FormDialogMessage _equ_error = new FormDialogMessage(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 159, true), 0);
                _equ_error.ShowDialog();
                return;
            }
            FormDialogMessage _equ_Ok = new FormDialogMessage(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 158, true), 2);
            _equ_Ok.ShowDialog();

        }
        /// <summary>
        /// Simulates evaluation of a postfix item list without reading real inputs: each operand
        /// pushes 1, and each operator pops two values and pushes its result. Returns -1 when an
        /// operator finds fewer than two values, when the operator code is unknown, or when the
        /// walk does not end with exactly one value. Otherwise it returns that value, which can be
        /// 0. For example, A B AND returns 1, A B NEQ returns 0, and A B C OR returns -1 because
        /// two values remain.
        /// </summary>
        public int parse_equation(ref AnchiseGeneral.t_equation_item[] postfix_buffer)
        {
            int s = 0;
            int i = 0;
            // Pushes pre-increment s from 0, so index 0 is never used and s always equals the
            // number of values on the stack.
            byte[] lo_stack = new byte[EquationPrg_SIZE];
            for (int j = 0; j < 100; j++)
                lo_stack[j] = 0;
            // The list must contain an end marker (type 255, value 65535); the walk stops at the
            // first one.
            while (postfix_buffer[i].itype != 255 || postfix_buffer[i].ivalue != 65535)
            {
                if ((postfix_buffer[i].itype != EQU_TYPE_OPERATOR))
                {
                    lo_stack[++s] = 1;
                }
                else
                {
                    if (s < 2)
                    {
                        return -1;
                    }
                    int f;
                    // The top of the stack is the right-hand operand, so arg1 op arg2 keeps the
                    // infix order that the comparisons depend on.
                    int arg2 = lo_stack[s--];
                    
                    int arg1 = lo_stack[s--];
                    switch (postfix_buffer[i].ivalue)
                    {
                        // XOR, AND and OR treat any non-zero value as true; PLUS can push 2, which
                        // still fits the byte stack.
                        case OP_XOR: bool arg11 = arg1 > 0 ? true : false; bool arg12 = arg2 > 0 ? true : false; f = (arg11 ^ arg12) ? 1 : 0; break;
                        case OP_PLUS: f = arg1 + arg2; break;
                        case OP_GT: f = arg1 > arg2 ? 1 : 0; break;
                        case OP_LT: f = arg1 < arg2 ? 1 : 0; break;
                        case OP_GTE: f = arg1 < arg2 ? 0 : 1; break;
                        case OP_LTE: f = arg1 > arg2 ? 0 : 1; break;
                        case OP_NEQ: f = arg1 == arg2 ? 0 : 1; break;
                        case OP_EQU: f = arg1 == arg2 ? 1 : 0; break;
                        case OP_AND: bool tmp11 = (arg1 == 0) ? false : true; bool tmp12 = (arg2 == 0) ? false : true; f = (tmp11) && (tmp12) ? 1 : 0; break;
                        case OP_OR: bool tmp21 = (arg1 == 0) ? false : true; bool tmp22 = (arg2 == 0) ? false : true; f = (tmp21) || (tmp22) ? 1 : 0; break;
                        default:
                            return -1;
                    }
                    lo_stack[++s] = Convert.ToByte(f);
                }
                i++;
            }

            if (s != 1)
                return -1;

            return lo_stack[s];
        }

        /// <summary>
        /// Returns true when the list, read up to the first end marker or the array end, has
        /// exactly one more operand than operators, as any expression of binary operators must.
        /// Three operands with two operators pass, and two with two fail. Only counts are checked,
        /// not their order, which parse_equation covers.
        /// </summary>
        public bool eq_check_error(AnchiseGeneral.t_equation_item[] eq)
        {
            int num_op = 0, num_num = 0, i = 0;


            while (i < eq.Length && (eq[i].ivalue != 65535 || eq[i].itype != 255))
            {
                if (eq[i].itype == EQU_TYPE_OPERATOR)         //operatori
                    num_op++;
                else                             //operando
                    num_num++;

                i++;
            }

            if (num_num != num_op + 1)
                return false;

            return true;
        }

        /// <summary>
        /// Operator buttons carry their operator code in Tag. NOT has no item of its own: it is
        /// entered as XOR followed by the constant 1, since x XOR 1 inverts x under the truth rules
        /// of parse_equation. A Tag that is not a number from 0 to 255 throws and shows the
        /// invalid-equation message.
        /// </summary>
        private void btn10_Click(object sender, EventArgs e)
        {
            try
            {
                Button btn;
                btn = (Button)sender;
                if (Convert.ToByte(btn.Tag.ToString()) != OP_NOT)
                    add_operator(Convert.ToByte(btn.Tag.ToString()));
                else
                {
                    add_operator(OP_XOR);
                    AddNumber1();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 159, true));
            }
        }

        /// <summary>
        /// Builds EquationPrg from the struct copies of all max_eq equations, clears their modified
        /// flags, and fills the list and action combos. It then picks the equation to show, and
        /// that index becomes oldRow, which the edit handlers write to.
        /// </summary>
        private void ucEquation1_Load(object sender, EventArgs e)
        {

            // A clone is used because the shared encoding instance is read-only. The empty
            // replacement drops characters the encoder cannot encode instead of inserting a
            // substitute.
            Encoding enc = (Encoding)Encoding.GetEncoding("utf-8").Clone();
            enc.EncoderFallback = new EncoderReplacementFallback("");

            to_infixTotale();
            byte[] tmp1;

            for (int index = 0; index < max_eq; index++)
            {
                EquationModify[index] = false;

                byte[] nullterm_arr = new byte[(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[index].Label.Length) + 40];
                // The label is encoded with a trailing '\0', and the copy loop below stops one
                // byte short, so only the label bytes reach the buffer.
                tmp1 = enc.GetBytes(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[index].Label + '\0');
                    enc.GetBytes(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[index].Label + '\0',0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[index].Label.Length, nullterm_arr, 0);                    

                for (byte i = 0; i < tmp1.Length - 1; i++)
                    EquationPrg[(index) * SingleEquation_SIZE + i] = tmp1[i];

                // Each item is stored as its type, a fixed 255, the value's low byte and the
                // value's high byte.
                for (int i = 0; i < 100; i++)
                {
                    EquationPrg[(index) * SingleEquation_SIZE + 20 + i * 4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[index].EquationItem[i].itype;
                    EquationPrg[(index) * SingleEquation_SIZE + 20 + i * 4 + 1] = 255;
                    EquationPrg[(index) * SingleEquation_SIZE + 20 + i * 4 + 2] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[index].EquationItem[i].ivalue % 256);
                    EquationPrg[(index) * SingleEquation_SIZE + 20 + i * 4 + 3] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[index].EquationItem[i].ivalue / 256);
                }

            }


            RiempiListZone(ref lswEquation, 0, 0);
            RiempiAzione(ref cmbActionID_ON);
            RiempiAzione(ref cmbActionID_OFF);
            // A pending index from _Main.pubCommnLine (neither -1 nor 255) takes precedence over
            // _A[8]; if it is out of range, equation 0 is shown.
            if (_Main.pubCommnLine.indice != -1 && _Main.pubCommnLine.indice != 255)
            {
                if (_Main.pubCommnLine.indice >= 0 && _Main.pubCommnLine.indice < max_eq)
                {
                    StructToFormEquation(Convert.ToByte(_Main.pubCommnLine.indice));
                    oldRow = _Main.pubCommnLine.indice;
                }
                else
                {
                    StructToFormEquation(Convert.ToByte(0));
                    oldRow = 0;
                }
            }
            else
            {
                StructToFormEquation(Convert.ToByte(_A[8]));
                oldRow = _A[8];
            }
        }

        /// <summary>
        /// When the user picks another equation, the form is first saved into the struct of the
        /// equation at oldRow, and only then is oldRow moved and the new equation loaded. Reversing
        /// these steps would write the form into the wrong equation. A change that leaves nothing
        /// selected does nothing, so oldRow keeps pointing at the last equation.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lsw = (ListView)sender;

            int row = -1;
            foreach (ListViewItem lsw_item in lsw.Items)
            {
                if (lsw_item.Selected)
                {
                    row = lsw_item.Index;
                    break;
                }
            }

            if (row >= 0)
            {
                if (oldRow >= 0)
                {
                    FormToStructEquation(Convert.ToByte(oldRow));
                    oldRow = row;
                }
                else
                    oldRow = row;
                StructToFormEquation(Convert.ToByte(row));
            }
        }

        /// <summary>
        /// Appends operator op to the current equation (oldRow, or 0 when negative) in both
        /// EquationPrg and the struct, flags the equation modified, and appends its infix text to
        /// txtEquation in red. When the equation already has 100 items, nothing happens.
        /// </summary>
        private void add_operator(byte op)
        {
            byte num = 0;
            if (oldRow >= 0)
                num = Convert.ToByte(oldRow);
            uint num_eq = num;
            byte j;
            j = findnextfreeelement((ushort)num_eq);
            if (j >= 100)
                return;
            num_eq *= SingleEquation_SIZE;
            EquationModify[num] = true;
            // Byte 1 of the slot is left as it was. Operator codes fit in the low byte, so the
            // high byte is written as 0.
            EquationPrg[(num_eq + 20) + j * 4] = EQU_TYPE_OPERATOR;
            EquationPrg[(num_eq + 20) + j * 4 + 2] = op;
            EquationPrg[(num_eq + 20) + j * 4 + 3] = 0;

            // questa operazione deve metterla sulla struttura di
            // _Ram_Globale.EquationGlobali.EquationItem

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].EquationItem[j].itype = EQU_TYPE_OPERATOR;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].EquationItem[j].ivalue = op;

            string num_str = to_infixAddItem(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[num].EquationItem[j]);

            AppendText(ref txtEquation, num_str, Color.Red);
        }

        /// <summary>
        /// Appends the fixed value 1 to the current equation; btn10_Click uses it as the right
        /// operand of XOR to build NOT. Unlike add_operator, it writes only EquationPrg and then
        /// redraws through StructToFormEquation.
        /// </summary>
        public void AddNumber1()
        {
            byte num = 0;
            if (oldRow >= 0)
                num = Convert.ToByte(oldRow);
            byte itype = 0;
            ushort val = 0;

            // 128 + 114 gives the type byte 242.
            itype |= 128 + 114;//id_valore_fisso + TYPE_ANALOG;
            val = 1;

            EquationModify[num] = true;
            ushort ii = num;
            byte j = findnextfreeelement(ii);

            if (j >= 100)
                return;

            ii *= SingleEquation_SIZE;

            EquationPrg[(ii + 20) + j * 4] = itype;
            EquationPrg[(ii + 20) + j * 4 + 2] = Convert.ToByte(val % 256);
            EquationPrg[(ii + 20) + j * 4 + 3] = Convert.ToByte(val / 256);
            StructToFormEquation(num);

        }

        /// <summary>
        /// Returns the index of the first free item slot in equation eq, or 100 when all slots are
        /// used. A slot is free when its type byte and value high byte are both 255, as the end
        /// marker writes them. For example, an equation holding A AND B has items 0 to 2 filled, so
        /// this returns 3.
        /// </summary>
        private byte findnextfreeelement(ushort eq)
        {
            for (int i = 0; i < 100; i++)
            {
                if (EquationPrg[(eq) * SingleEquation_SIZE + 20 + i * 4] == 255 && EquationPrg[(eq) * SingleEquation_SIZE + 20 + i * 4 + 3] == 255)
                    return Convert.ToByte(i);
            }
            return 100;

        }


    }
}
