/*
 * Handles part of the compact extinguishing page: it styles the page's buttons and grids, switches
 * between the front, zone, point and group panels, and manages a grid of up to 20 points. A point
 * is built from the operand, line, number and action combos. tipoBlock, numBlock and
 * DescCommonline turn a stored block code into an operand type, a module index and display texts,
 * reading the node's programmed labels from _Ram_Globale at _A[0] and _A[1]. FormToUnaIO writes
 * the front tab's module-only settings back into the same node's ExtinguishCompact memory.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucEstinzioneCompact : UserControl
    {
        /// <summary>
        /// Look of the page, as in ucEstinzione and ucEstinzioneMicro.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG3);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG4);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG5);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG6);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG7);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG8);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByAutoExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByExternalStop);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByFault);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByManualExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByManualStop);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByPreExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupToExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnManualExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnPreExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnAutoExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPointTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnZoneTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFrontTab);

            AnchiseGraphics.SetDefaultTable(dgZoneToExt, false, false);
            AnchiseGraphics.SetDefaultTable(dgPointToExt, false, false);
            dgZoneToExt.BackgroundColor = Color.White;
            dgPointToExt.BackgroundColor = Color.White;

            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Shows the panel named by type ("_front", "_zone", "_point", "_group") and marks its
        /// tab button; only the shown tab keeps its add and delete buttons.
        /// </summary>
        private void SwitchToPanel(string type)
        {
            // Every add and delete button is hidden first, and the switch below shows only the
            // pair that belongs to the chosen tab.
            btnAdd.Visible = false;
            btnDel.Visible = false;
            btnAddPoint.Visible = false;
            btnDelPoint.Visible = false;

            // All four tab buttons go back to the primary style, so that after the switch at most
            // one of them has the selected style.
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFrontTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnZoneTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPointTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupTab);

            // Exactly one panel stays visible for a known type; an unknown type hides all four
            // panels and selects no tab.
            pnlFront.Visible = type == "_front";
            pnlZone.Visible = type == "_zone";
            pnlPoint.Visible = type == "_point";
            pnlGroupAction.Visible = type == "_group";
            switch (type)
            {
                case "_front":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnFrontTab);
                    break;
                case "_zone":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnZoneTab);
                    btnAdd.Visible = true;
                    btnDel.Visible = true;
                    break;
                case "_point":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnPointTab);
                    btnAddPoint.Visible = true;
                    btnDelPoint.Visible = true;
                    // Runs cmbOperandi's committed-selection handler again, as if the current
                    // operand had just been chosen, each time the point tab opens.
                    cmbOperandi_SelectionChangeCommitted(cmbOperandi, EventArgs.Empty);
                    break;
                case "_group":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnGroupTab);
                    break;
            }
        }

        private void btnSwitchTab_Click(object sender, EventArgs e)
        {
            try
            {
                // The tab name comes from the button's Tag; a sender with a null Tag throws here,
                // and the empty catch then leaves the page as it was.
                SwitchToPanel(((Button)sender).Tag.ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds the chosen point (operand type, line, number, action) to the grid, at most 20.
        /// </summary>
        private void btnAddPoint_Click(object sender, EventArgs e)
        {
            // Index 0 of each combo counts as no choice, so all three must be past it; otherwise
            // only the error label is shown.
            if (cmbOperandi.SelectedIndex <= 0 || cmbAzione.SelectedIndex <= 0 || cmbCommonLine.SelectedIndex <= 0)
            {
                lblErrorPoint.Visible = true;
                lblMaxPoint.Visible = false;
                return;
            }
            // Caps the grid at 20 rows; at 20 only the limit label is shown and nothing is added.
            if (dgPointToExt.RowCount == 20)
            {
                lblMaxPoint.Visible = true;
                lblErrorPoint.Visible = false;
                return;
            }
            lblErrorPoint.Visible = false;
            lblMaxPoint.Visible = false;
            byte b;
            int num, actionValue;
            // The three selected values are parsed from their string form, the line code as a byte
            // (0 to 255). If any parse fails, no row is added, but the combos are still reset
            // below.
            if (byte.TryParse(Convert.ToString(cmbCommonLine.SelectedValue), out b) && int.TryParse(Convert.ToString(cmbNum.SelectedValue), out num) && int.TryParse(Convert.ToString(cmbAzione.SelectedValue), out actionValue))
            {
                dgPointToExt.Rows.Add(1);
                DataGridViewRow row = dgPointToExt.Rows[dgPointToExt.RowCount - 1];
                string tipo = cmbOperandi.SelectedValue.ToString();
                row.Cells["Point"].Value = cmbOperandi.SelectedValue;
                // CommonLine stores the module index while Block keeps the raw line code; for type
                // NAC and a code of BLOCK_NAC_MODULE_BASE + 2, CommonLine gets 2.
                row.Cells["CommonLine"].Value = numBlock(tipo, b);
                row.Cells["Block"].Value = Convert.ToInt32(cmbCommonLine.SelectedValue);
                row.Cells["Indice"].Value = num;
                row.Cells["Azione"].Value = actionValue;
                row.Cells["DescAzione"].Value = Convert.ToString(cmbAzione.Text);
                string desc = "";
                string descIndice = "";
                // num is narrowed to a byte for the point index. DescCommonline fills both
                // description cells from the node's labels.
                DescCommonline(tipo, b, Convert.ToByte(num), ref desc, ref descIndice);
                row.Cells["DescCommon"].Value = desc;
                row.Cells["DescIndice"].Value = descIndice;
            }
            // Operand and action go back to their first entry, ready for the next point, while
            // line and number keep their choice.
            cmbOperandi.SelectedIndex = 0;
            cmbAzione.SelectedIndex = 0;
            cmbOperandi_SelectionChangeCommitted(cmbOperandi, EventArgs.Empty);
        }

        private void btnDelPoint_Click(object sender, EventArgs e)
        {
            int index = -1;
            // Only the first selected row is taken, even when several are selected; with no
            // selection index stays -1 and nothing is removed.
            foreach (DataGridViewRow row in dgPointToExt.SelectedRows)
            {
                index = row.Index;
                break;
            }
            if (index >= 0)
                dgPointToExt.Rows.Remove(dgPointToExt.Rows[index]);
            dgPointToExt.ClearSelection();
        }

        /// <summary>
        /// Unticked means no valve time (65535, as StructToForm reads it); ticked offers 30 s.
        /// </summary>
        private void ckbValveTime_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbValveTime.Checked == false)
            {
                // Maximum is raised before Value is set, because NumericUpDown throws on a Value
                // above its Maximum.
                nudValveTime.Maximum = 65535;
                nudValveTime.Value = 65535;
            }
            else
            {
                // Lowering Maximum first clamps an earlier 65535 down to 300, and then 30 is set.
                nudValveTime.Maximum = 300;
                nudValveTime.Value = 30;
            }
            nudValveTime.Visible = ckbValveTime.Checked;
        }

        /// <summary>
        /// Operand type of a stored block code: below the NAC base it is a loop (module * 2 +
        /// loop), then NAC, PSU, relay, LED and 16 I/O ranges.
        /// </summary>
        public string tipoBlock(int block, byte commonlineIvalue)
        {
            // Each test bounds only from above because smaller codes have already returned, so the
            // bases must rise in this order. For example, a code at or above the NAC base but
            // below the PSU base gives "NAC".
            if (commonlineIvalue < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                return "POINT";
            if (commonlineIvalue < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
                return "NAC";
            if (commonlineIvalue < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
                return "PSU";
            if (commonlineIvalue < AnchiseFunction.BLOCK_LED_MODULE_BASE)
                return "RELE";
            if (commonlineIvalue < AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
                return "LED";
            return "16IO";
        }

        /// <summary>
        /// Module index of a block code: the code less the base of its operand type.
        /// </summary>
        public int numBlock(string tipo, byte commonlineIvalue)
        {
            // Subtracts the base that tipoBlock used to pick the type: type RELE with code
            // BLOCK_RELE_MODULE_BASE + 1 gives 1. POINT falls to default and keeps the code, which
            // for loops is module * 2 + loop.
            switch (tipo)
            {
                case "NAC": return commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                case "PSU": return commonlineIvalue - AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                case "RELE": return commonlineIvalue - AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                case "LED": return commonlineIvalue - AnchiseFunction.BLOCK_LED_MODULE_BASE;
                case "16IO": return commonlineIvalue - AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                default: return commonlineIvalue;
            }
        }

        /// <summary>
        /// Texts of a stored point: the line (or board) name and "(point) label"; returns the
        /// module index as numBlock.
        /// </summary>
        public int DescCommonline(string tipo, byte commonlineIvalue, byte Point, ref string DescCommonline, ref string DescPoint)
        {
            int num = numBlock(tipo, commonlineIvalue);
            var nodo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]];
            switch (tipo)
            {
                case "POINT":
                    // For POINT, num packs the module and the loop: num 5 reads
                    // LoopModulePrg[2].LoopPrg[1] and is shown as L2.
                    DescCommonline = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 160, true) + " L" + Convert.ToString(num % 2 + 1) + " " + nodo.LoopModulePrg[num / 2].LoopPrg[num % 2].Label;
                    // Point indexes the device array directly, so it must lie inside that loop's
                    // devices, or an index exception follows.
                    DescPoint = nodo.LoopModulePrg[num / 2].LoopPrg[num % 2].Device[Point].CommonLinePrg.Label;
                    break;
                case "NAC":
                    DescCommonline = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 161, true);
                    DescPoint = nodo.NacsModule[num].NacPrg[Point].CommonLinePrg.Label;
                    break;
                case "PSU":
                    DescCommonline = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 162, true);
                    DescPoint = nodo.PSUModule[num].NacPrg[Point].CommonLinePrg.Label;
                    break;
                case "RELE":
                    DescCommonline = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 163, true);
                    DescPoint = nodo.RelayModule[num].RelePrg[Point].Label;
                    break;
                case "16IO":
                    DescCommonline = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 164, true);
                    DescPoint = nodo.IOModule16[num].LinePrg[Point].Label;
                    break;
            }
            // The point number is shown as stored, not one-based as in the event grid: point 7
            // gives "(7) " followed by its label.
            DescPoint = "(" + Point.ToString() + ") " + DescPoint;
            return num;
        }

        /// <summary>
        /// Writes the module-only settings of the front tab to memory.
        /// </summary>
        public void FormToUnaIO()
        {
            // Convert.ToByte turns the tick into 1 or 0. Convert.ToUInt16 rounds the decimal
            // values and throws OverflowException outside 0 to 65535. The valve time stays 65535
            // while its box is unticked, as set by ckbValveTime_CheckedChanged.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.Flag.UseConfirm = Convert.ToByte(ckbUseConfirm.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime = Convert.ToUInt16(nudAfterCheckWaitTime.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AfterExtWaitTime = Convert.ToUInt16(nudAfterExtWaitTime.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime = Convert.ToUInt16(nudValveTime.Value);
        }
    }
}
