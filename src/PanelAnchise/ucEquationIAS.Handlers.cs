/*
 * Event handlers and helpers for the equation editor control: they fill combo boxes and the
 * equation list from the global model, edit the items of the selected equation, check an
 * equation's structure and show it with labels in place of references. Each equation is kept
 * twice, as EquationIAS[row].EquationItem in _Ram_Globale and as a record of SingleEquation_SIZE
 * bytes in EquationPrg. That record holds the label bytes at its start and 100 four-byte items
 * from offset 20: type, a byte set to 255, value low, value high. An item with type 255 and value
 * 65535 marks the end, type 255 with any other value is an operator, and any other type is an
 * operand. oldRow holds the selected row; the load handler fills EquationPrg from the model, and
 * the other handlers then read it.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucEquationIAS : UserControl
    {
        /// <summary>
        /// Binds cb to a two-column table whose Indice column holds the relay number and
        /// Descrizione its text, listing numbers from DaNac up to the node's relay count. With
        /// Cluster and Panel both real, the labels come from RelayModule[Block] of that node; when
        /// either is 255 the rows get generic names. Example: a PRAESIDIA node with DaNac 1 lists
        /// 1, 2 and 3 as "Rele 2" to "Rele 4" in the generic case. A DaNac at or above the count
        /// gives an empty list.
        /// </summary>
        public void RiempiComboRele(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add();
            // Both columns are typed string, so the integer indexes put into the rows are stored
            // as text and the selected value comes back as a string.
            DataColumn dataColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dataColumn2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            dataSet.Tables[0].Columns.Add(dataColumn);
            dataSet.Tables[0].Columns.Add(dataColumn2);
            object[] values = new object[2];
            // Relay count: 4 for a node whose MODELLO is "PRAESIDIA", 1 for any other model.
            int num = 4;
            if (this._Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
            {
                num = 1;
            }
            // A value of 255 in Cluster or Panel selects the generic list, which needs no node
            // labels.
            if (Cluster != byte.MaxValue && Panel != byte.MaxValue)
            {
                for (int i = DaNac; i < num; i++)
                {
                    values = new object[2] { i, this._Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[i].Label };
                    dataSet.Tables[0].Rows.Add(values);
                }
            }
            else
            {
                for (int j = DaNac; j < num; j++)
                {
                    // Generic names are 1-based while the stored value stays 0-based.
                    values = new object[2] { j, "Rele " + (j + 1) };
                    dataSet.Tables[0].Rows.Add(values);
                }
            }
            // The combo shows Descrizione and returns Indice as its selected value.
            cb.DataSource = dataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists the devices of loop `loop` on LoopModulePrg[Block] of the node reached through
        /// _A[0] and _A[1]. Each device slot from 0 to 240 gets a row only when its Enrolled flags
        /// pass IsBitSet for bit 4. Indice is the device slot itself, so the values have gaps where
        /// slots are left out, and the table is empty when no slot passes.
        /// </summary>
        public void RiempiComboPoint(ref ComboBox cb, byte Block, byte loop)
        {
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add();
            DataColumn dataColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dataColumn2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            dataSet.Tables[0].Columns.Add(dataColumn);
            dataSet.Tables[0].Columns.Add(dataColumn2);
            object[] values = new object[2];
            for (int i = 0; i < 241; i++)
            {
                if (AnchiseFunction.IsBitSet(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    values = new object[2] { i, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label };
                    dataSet.Tables[0].Rows.Add(values);
                }
            }
            cb.DataSource = dataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Same two-column binding for the 16 lines of IOModule16[Block], from DaNac to 15. When
        /// Cluster or Panel is 255, each row gets the text CercaStringa returns for 206/134,
        /// followed by the line's 1-based number.
        /// </summary>
        public void RiempiCombo16IO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add();
            DataColumn dataColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dataColumn2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            dataSet.Tables[0].Columns.Add(dataColumn);
            dataSet.Tables[0].Columns.Add(dataColumn2);
            object[] values = new object[2];
            if (Cluster != byte.MaxValue && Panel != byte.MaxValue)
            {
                for (int i = DaNac; i < 16; i++)
                {
                    values = new object[2] { i, this._Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[i].Label };
                    dataSet.Tables[0].Rows.Add(values);
                }
            }
            else
            {
                for (int j = DaNac; j < 16; j++)
                {
                    values = new object[2]
                    {
                        j,
                        StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 134, bUsaMaiuscole: true) + " " + (j + 1)
                    };
                    dataSet.Tables[0].Rows.Add(values);
                }
            }
            cb.DataSource = dataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Shared handler for the operand-type buttons in pnlOperandi; the clicked button's Tag
        /// decides which inputs are shown and what lblObject says.
        /// </summary>
        private void btnZone_Click(object sender, EventArgs e)
        {
            // Only one button stays highlighted: every button in the panel goes back to white
            // before the clicked one turns crimson.
            foreach (Control control in this.pnlOperandi.Controls)
            {
                if (control is Button)
                {
                    control.BackColor = Color.White;
                }
            }
            Button button = (Button)sender;
            button.BackColor = Color.Crimson;
            this.lblObject.Visible = true;
            this.txtNum.Visible = false;
            // These visibility settings are the defaults. The PANEL, EXT, NUMBER and FFT branches
            // below override parts of them, so they must run first.
            this.cmbCommonLine.Visible = true;
            this.cmbValore.Visible = true;
            this.cmbNum.Visible = true;
            // The combos are rebuilt for the new type. The two commit handlers are then called by
            // hand, so their work runs on the new contents as if the user had committed a
            // selection.
            this.updateComboBoxes();
            this.cmbCommonLine_SelectionChangeCommitted(this.cmbCommonLine, EventArgs.Empty);
            this.cmbNum_SelectionChangeCommitted(this.cmbNum, EventArgs.Empty);
            // For PANEL and EXT, cmbNum is disabled and hidden only after the refresh above, so it
            // still takes part in that refresh.
            if (button.Tag.ToString() == "PANEL")
            {
                this.cmbNum.Enabled = false;
                this.cmbNum.Visible = false;
            }
            else if (button.Tag.ToString() == "EXT")
            {
                this.cmbNum.Enabled = false;
                this.cmbNum.Visible = false;
            }
            // Sets the caption from the string table. A Tag that matches no case leaves
            // lblObject.Text as it was. GROUP, FESTIVE, PSU, RELE and LED all share the entry
            // 206/124.
            string text;
            switch (text = button.Tag.ToString())
            {
                case "DIALER":
                    this.lblObject.Text = StringheFunct.CercaStringa(210, this._DatiGlobali.StringheGlobali, 133, bUsaMaiuscole: true);
                    break;
                case "GROUP":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 124, bUsaMaiuscole: true);
                    break;
                case "ZONE":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 125, bUsaMaiuscole: true);
                    break;
                case "PANEL":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 127, bUsaMaiuscole: true);
                    break;
                case "TIMER":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 128, bUsaMaiuscole: true);
                    break;
                // NUMBER shows txtNum in place of cmbNum and cmbValore; FFT below keeps only
                // cmbValore visible.
                case "NUMBER":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 129, bUsaMaiuscole: true);
                    this.txtNum.Visible = true;
                    this.cmbNum.Visible = false;
                    this.cmbValore.Visible = false;
                    break;
                case "FFT":
                    this.lblObject.Text = StringheFunct.CercaStringa(513, this._DatiGlobali.StringheGlobali, 111, bUsaMaiuscole: true);
                    this.txtNum.Visible = false;
                    this.cmbNum.Visible = false;
                    this.cmbValore.Visible = true;
                    break;
                case "EQUATION":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 130, bUsaMaiuscole: true);
                    break;
                case "FESTIVE":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 124, bUsaMaiuscole: true);
                    break;
                case "POINT":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 126, bUsaMaiuscole: true);
                    break;
                // The NAC and EXT captions depend on the MODELLO of the node reached through _A[0]
                // and _A[1].
                case "NAC":
                    if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA")
                    {
                        this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 131, bUsaMaiuscole: true);
                    }
                    else
                    {
                        this.lblObject.Text = StringheFunct.CercaStringa(253, this._DatiGlobali.StringheGlobali, 100, bUsaMaiuscole: true);
                    }
                    break;
                case "PSU":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 124, bUsaMaiuscole: true);
                    break;
                case "RELE":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 124, bUsaMaiuscole: true);
                    break;
                case "LED":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 124, bUsaMaiuscole: true);
                    break;
                case "16IO":
                    this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 134, bUsaMaiuscole: true);
                    break;
                case "EXT":
                    if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO != "PRAESIDIA")
                    {
                        this.lblObject.Text = StringheFunct.CercaStringa(253, this._DatiGlobali.StringheGlobali, 103, bUsaMaiuscole: true);
                    }
                    else
                    {
                        this.lblObject.Text = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 161, bUsaMaiuscole: true);
                    }
                    break;
                // PERIODT uses a fixed English caption instead of a string-table entry.
                case "PERIODT":
                    this.lblObject.Text = "PERIODIC TIMER";
                    break;
            }
        }

        /// <summary>
        /// After a Yes answer, empties the selected equation by turning all 100 items into end
        /// markers, both in the model and in EquationPrg, then clears the text box. The label is
        /// left as it was, and oldRow must point at an existing row.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(254, this._DatiGlobali.StringheGlobali, 108, bUsaMaiuscole: true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                int num = this.oldRow;
                for (int i = 0; i < 100; i++)
                {
                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[num].EquationItem[i].itype = byte.MaxValue;
                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[num].EquationItem[i].ivalue = ushort.MaxValue;
                    // Offsets follow the record layout: row * SingleEquation_SIZE + 20 + item * 4.
                    // Setting all four bytes to 255 gives type 255 and value 65535, which
                    // findnextfreeelement treats as free.
                    this.EquationPrg[num * this.SingleEquation_SIZE + 20 + i * 4] = byte.MaxValue;
                    this.EquationPrg[num * this.SingleEquation_SIZE + 20 + i * 4 + 1] = byte.MaxValue;
                    this.EquationPrg[num * this.SingleEquation_SIZE + 20 + i * 4 + 2] = byte.MaxValue;
                    this.EquationPrg[num * this.SingleEquation_SIZE + 20 + i * 4 + 3] = byte.MaxValue;
                }
                this.txtEquation.Text = "";
            }
        }

        /// <summary>
        /// Shows the equation text with references replaced by labels of the node. Tokens come from
        /// splitting the text on single spaces. Each keyword takes a fixed number of following
        /// tokens, and the extra i++ steps skip those so their numbers are not scanned as keywords
        /// again. Any failure, such as a missing token, a non-numeric number or an index out of
        /// range, ends in a plain "Error!" box.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                string text = this.txtEquation.Text;
                // PANEL is replaced by plain substitution before the split, so every occurrence
                // becomes the panel label.
                text = text.Replace("PANEL", this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Panel.Label);
                string[] array = text.Split(new char[1] { ' ' });
                for (int i = 0; i < array.Length; i++)
                {
                    // GROUP, ZONE, TIMER and EQUATION take one 1-based number, so "ZONE 3" becomes
                    // Zone[2].Label. ReplaceReference stops "ZONE 1" from also matching inside
                    // "ZONE 12".
                    if (array[i] == "GROUP")
                    {
                        string oldValue = array[i] + " " + array[i + 1];
                        text = ReplaceReference(text, oldValue, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToInt32(array[i + 1]) - 1].Label);
                        i++;
                        continue;
                    }
                    if (array[i] == "ZONE")
                    {
                        string oldValue2 = array[i] + " " + array[i + 1];
                        text = ReplaceReference(text, oldValue2, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Zone[Convert.ToInt32(array[i + 1]) - 1].Label);
                        i++;
                        continue;
                    }
                    if (array[i] == "TIMER")
                    {
                        string oldValue3 = array[i] + " " + array[i + 1];
                        text = ReplaceReference(text, oldValue3, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Timers[Convert.ToInt32(array[i + 1]) - 1].Label);
                        i++;
                        continue;
                    }
                    if (array[i] == "EQUATION")
                    {
                        string oldValue4 = array[i] + " " + array[i + 1];
                        text = ReplaceReference(text, oldValue4, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[Convert.ToInt32(array[i + 1]) - 1].Label);
                        i++;
                        continue;
                    }
                    // EXT takes three tokens and reads only the third, as the 1-based Extinguish
                    // index. The second token is part of the matched text but is not read.
                    if (array[i] == "EXT")
                    {
                        string oldValue5 = array[i] + " " + array[i + 1] + " " + array[i + 2];
                        text = text.Replace(oldValue5, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Extinguish[Convert.ToInt32(array[i + 2]) - 1].Label);
                        i++;
                        i++;
                        continue;
                    }
                    // POINT takes four tokens. The second is the device slot, used as it stands,
                    // and the fourth is a 1-based loop number spread over two loops per module.
                    // Example: loop 3 gives module (3-1)/2 = 1 and index (3-1)%2 = 0, while loop 4
                    // gives module 1, index 1. The match is replaced by the loop label, a space
                    // and the device label.
                    if (array[i] == "POINT")
                    {
                        string oldValue6 = array[i] + " " + array[i + 1];
                        oldValue6 = oldValue6 + " " + array[i + 2] + " " + array[i + 3];
                        byte b = Convert.ToByte(array[i + 1]);
                        byte loopNumber = Convert.ToByte(array[i + 3]);
                        byte loopModule = (byte)(Convert.ToByte(loopNumber - 1) / 2);
                        byte loopIndex = (byte)(Convert.ToByte(loopNumber - 1) % 2);
                        text = text.Replace(oldValue6, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[loopModule].LoopPrg[loopIndex].Label + " " + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[loopModule].LoopPrg[loopIndex].Device[b].CommonLinePrg.Label);
                        i++;
                        i++;
                        i++;
                        continue;
                    }
                    // NAC takes five tokens: the third is the 1-based module and the fifth the
                    // 1-based line. For example, "NAC a 2 b 5" becomes "NAC MOD. 2 " followed by
                    // the label of NacsModule[1].NacPrg[4].
                    if (array[i] == "NAC")
                    {
                        string oldValue7 = array[i] + " " + array[i + 1] + " " + array[i + 2];
                        oldValue7 = oldValue7 + " " + array[i + 3] + " " + array[i + 4];
                        byte nacLine = Convert.ToByte(array[i + 4]);
                        byte nacModule = Convert.ToByte(array[i + 2]);
                        text = text.Replace(oldValue7, "NAC MOD. " + nacModule + " " + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[nacModule - 1].NacPrg[nacLine - 1].CommonLinePrg.Label);
                        i++;
                        i++;
                        i++;
                        i++;
                        continue;
                    }
                    // Tokens that are not keywords are skipped. The remaining case, 16IO, has the
                    // same five-token form as NAC and reads IOModule16[module-1].LinePrg[line-1].
                    if (array[i] != "16IO")
                    {
                        continue;
                    }
                    string oldValue8 = array[i] + " " + array[i + 1] + " " + array[i + 2];
                    oldValue8 = oldValue8 + " " + array[i + 3] + " " + array[i + 4];
                    byte ioLine = Convert.ToByte(array[i + 4]);
                    byte ioModule = Convert.ToByte(array[i + 2]);
                    text = text.Replace(oldValue8, "16IO MOD. " + ioModule + " " + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IOModule16[ioModule - 1].LinePrg[ioLine - 1].Label);
                    i++;
                    i++;
                    i++;
                    i++;
                }
                FormDialogMessage formDialogMessage = new FormDialogMessage(text, 2);
                formDialogMessage.ShowDialog();
            }
            catch (Exception)
            {
                MessageBox.Show("Error!");
            }
        }

        /// <summary>
        /// Replaces each oldValue that is not directly followed by a digit, so "GROUP 1" leaves
        /// "GROUP 10" untouched. oldValue is escaped so its text matches literally. The replacement
        /// comes from a delegate, so a "$" in a label is not read as a group reference, and a null
        /// label becomes an empty string.
        /// </summary>
        private static string ReplaceReference(string text, string oldValue, string newValue)
        {
            return Regex.Replace(text, Regex.Escape(oldValue) + @"(?!\d)", m => newValue ?? "");
        }

        /// <summary>
        /// Adds the current selection to the selected equation through AggiungiToEquation and flags
        /// that row as changed; row 0 is used when no row is selected. txtNum is cleared only on
        /// success, and any exception shows the 206/159 message instead.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                int num = 0;
                if (this.oldRow >= 0)
                {
                    num = this.oldRow;
                }
                this.AggiungiToEquation(num);
                this.EquationModify[num] = true;
                this.txtNum.Text = "";
            }
            catch (Exception)
            {
                MessageBox.Show(StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 159, bUsaMaiuscole: true));
            }
        }

        /// <summary>
        /// Removes the last item of the selected equation. When findnextfreeelement returns 0, the
        /// first slot is already free, so there is nothing to remove; a full equation returns 100
        /// and still goes on. The text is parsed back into items, the item just before the first
        /// end marker becomes an end marker, and all 100 items are written back before the form is
        /// redrawn. Example: Z1, OR, Z2, end gives endIndex 3, so item 2 (Z2) is cleared.
        /// Exceptions are swallowed with no message.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                byte b = 0;
                if (this.oldRow >= 0)
                {
                    b = Convert.ToByte(this.oldRow);
                }
                byte freeSlot = this.findnextfreeelement(b);
                if (freeSlot <= 0)
                {
                    return;
                }
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                t_equation_item[] array = new t_equation_item[100];
                // The items come from the displayed text, not from EquationPrg, so what is removed
                // is the last item as string_to_equation reads the text.
                this.string_to_equation(this.txtEquation.Text, ref array);
                byte endIndex = 0;
                for (int i = 0; i < 100; i++)
                {
                    if (array[i].itype == 255 && array[i].ivalue == 65535)
                    {
                        endIndex = (byte)i;
                        break;
                    }
                }
                // If endIndex is 0, the first item is already the end marker and nothing is cleared.
                if (endIndex > 0)
                {
                    array[endIndex - 1].itype = byte.MaxValue;
                    array[endIndex - 1].ivalue = ushort.MaxValue;
                }
                for (int j = 0; j < 100; j++)
                {
                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].EquationItem[j].itype = array[j].itype;
                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].EquationItem[j].ivalue = array[j].ivalue;
                    // Writes the label's ASCII bytes at the start of the record; this runs once
                    // per item and writes the same bytes each time.
                    asciiEncoding.GetBytes(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].Label, 0, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].Label.Length, this.EquationPrg, b * this.SingleEquation_SIZE);
                    this.EquationPrg[b * this.SingleEquation_SIZE + 20 + j * 4] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].EquationItem[j].itype;
                    // Item byte 1 is always written as 255. Values are split little-endian: 300
                    // becomes 44 and 1.
                    this.EquationPrg[b * this.SingleEquation_SIZE + 20 + j * 4 + 1] = byte.MaxValue;
                    this.EquationPrg[b * this.SingleEquation_SIZE + 20 + j * 4 + 2] = (byte)(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].EquationItem[j].ivalue % 256);
                    this.EquationPrg[b * this.SingleEquation_SIZE + 20 + j * 4 + 3] = (byte)(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].EquationItem[j].ivalue / 256);
                }
                this.StructToFormEquation(b);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks the selected equation as stored in EquationPrg. Its items are read back from the
        /// record, turned into postfix by to_postfixSmart, and must pass both the operand count in
        /// eq_check_error and a trial evaluation in parse_equation. Both buffers start as all end
        /// markers, so with no row selected an empty equation is checked. Either failure shows the
        /// same 206/159 message, and a pass shows 206/158.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            t_equation_item[] array = new t_equation_item[100];
            t_equation_item[] storedItems = new t_equation_item[100];
            for (int i = 0; i < 100; i++)
            {
                array[i].itype = byte.MaxValue;
                array[i].ivalue = ushort.MaxValue;
                storedItems[i].itype = byte.MaxValue;
                storedItems[i].ivalue = ushort.MaxValue;
            }
            if (this.oldRow >= 0)
            {
                for (int j = 0; j < 100; j++)
                {
                    storedItems[j].itype = this.EquationPrg[this.oldRow * this.SingleEquation_SIZE + 20 + j * 4];
                    // Rebuilds the value from the low and high bytes: bytes 44 and 1 give 44 +
                    // 1*256 = 300.
                    storedItems[j].ivalue = (ushort)(this.EquationPrg[this.oldRow * this.SingleEquation_SIZE + 20 + j * 4 + 2] + this.EquationPrg[this.oldRow * this.SingleEquation_SIZE + 20 + j * 4 + 3] * 256);
                }
            }
            this.to_postfixSmart(ref storedItems, ref array);
            if (!this.eq_check_error(array))
            {
                FormDialogMessage formDialogMessage = new FormDialogMessage(StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 159, bUsaMaiuscole: true), 0);
                formDialogMessage.ShowDialog();
            }
            else if (this.parse_equation(ref array) < 0)
            {
                FormDialogMessage formDialogMessage2 = new FormDialogMessage(StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 159, bUsaMaiuscole: true), 0);
                formDialogMessage2.ShowDialog();
            }
            else
            {
                FormDialogMessage formDialogMessage3 = new FormDialogMessage(StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 158, bUsaMaiuscole: true), 2);
                formDialogMessage3.ShowDialog();
            }
        }

        /// <summary>
        /// Evaluates a postfix list on a small stack to test its shape. Every operand pushes 1,
        /// whatever it refers to, and every operator pops two values and pushes its result; the
        /// scan ends at the first end marker. It returns -1 when an operator finds fewer than two
        /// values, when an operator code is unknown, or when the stack does not hold exactly one
        /// value at the end. Otherwise it returns that value, so 0 counts as a pass. Example: "A B
        /// AND" pushes 1 and 1, AND pushes 1, and the result is 1.
        /// </summary>
        public int parse_equation(ref t_equation_item[] postfix_buffer)
        {
            int num = 0;
            int itemIndex = 0;
            // Stack slot 0 is never used: num starts at 0 and each push increments it first, so
            // num is also the current depth.
            byte[] array = new byte[this.EquationPrg_SIZE];
            for (int i = 0; i < 100; i++)
            {
                array[i] = 0;
            }
            // The list must contain an end marker, since this loop has no other bound.
            while (postfix_buffer[itemIndex].itype != byte.MaxValue || postfix_buffer[itemIndex].ivalue != ushort.MaxValue)
            {
                if (postfix_buffer[itemIndex].itype != byte.MaxValue)
                {
                    array[++num] = 1;
                }
                else
                {
                    // Every operator is treated as binary, so two values must be on the stack.
                    if (num < 2)
                    {
                        return -1;
                    }
                    // The right operand is popped first. For example, "A B >" pops B into rightOperand,
                    // then A into leftOperand, and tests A > B.
                    int rightOperand = array[num--];
                    int leftOperand = array[num--];
                    int opResult;
                    switch (postfix_buffer[itemIndex].ivalue)
                    {
                        // PLUS adds the two values; since every operand pushes 1, "A B +" leaves
                        // 2.
                        case OP_PLUS:
                            opResult = leftOperand + rightOperand;
                            break;
                        case OP_XOR:
                            {
                                // XOR treats any positive value as true. So 1 XOR 1 gives 0, and X
                                // XOR 1 inverts a 0/1 value, which is how btn10_Click builds NOT.
                                bool flag = leftOperand > 0;
                                bool flag2 = rightOperand > 0;
                                opResult = ((flag ^ flag2) ? 1 : 0);
                                break;
                            }
                        case OP_GT:
                            opResult = ((leftOperand > rightOperand) ? 1 : 0);
                            break;
                        case OP_LT:
                            opResult = ((leftOperand < rightOperand) ? 1 : 0);
                            break;
                        case OP_GTE:
                            opResult = ((leftOperand >= rightOperand) ? 1 : 0);
                            break;
                        case OP_LTE:
                            opResult = ((leftOperand <= rightOperand) ? 1 : 0);
                            break;
                        case OP_NEQ:
                            opResult = ((leftOperand != rightOperand) ? 1 : 0);
                            break;
                        case OP_EQU:
                            opResult = ((leftOperand == rightOperand) ? 1 : 0);
                            break;
                        case OP_AND:
                            {
                                bool flag = leftOperand != 0;
                                opResult = ((flag & (rightOperand != 0)) ? 1 : 0);
                                break;
                            }
                        case OP_OR:
                            {
                                bool flag = leftOperand != 0;
                                opResult = ((flag | (rightOperand != 0)) ? 1 : 0);
                                break;
                            }
                        default:
                            return -1;
                    }
                    // Results are stored as bytes; comparison and logic results are always 0 or 1.
                    array[++num] = Convert.ToByte(opResult);
                }
                itemIndex++;
            }
            // A well-formed expression leaves exactly one value. For example, "A B" with no
            // operator leaves two and fails.
            if (num != 1)
            {
                return -1;
            }
            return array[num];
        }

        /// <summary>
        /// Counts operators (type 255) and operands (any other type) up to the end marker. It
        /// returns true when there is exactly one more operand than operators, as binary operators
        /// need, and false otherwise. Example: "A AND B" has 2 operands and 1 operator and passes,
        /// while "A AND" has 1 of each and fails. Only the counts are compared, so errors of order
        /// are left to parse_equation.
        /// </summary>
        public bool eq_check_error(t_equation_item[] eq)
        {
            int num = 0;
            int operandCount = 0;
            int itemIndex = 0;
            // The scan stops at the first end marker (type 255, value 65535) or at the end of a
            // list that has none.
            while (itemIndex < eq.Length && (eq[itemIndex].ivalue != ushort.MaxValue || eq[itemIndex].itype != byte.MaxValue))
            {
                if (eq[itemIndex].itype == byte.MaxValue)
                {
                    num++;
                }
                else
                {
                    operandCount++;
                }
                itemIndex++;
            }
            if (operandCount != num + 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handler for the operator buttons, whose Tag holds the operator code as a number. NOT is
        /// never stored: it is added as XOR followed by the constant 1, which parse_equation treats
        /// as inverting a 0/1 operand. A non-numeric Tag or any other exception shows the 206/159
        /// message.
        /// </summary>
        private void btn10_Click(object sender, EventArgs e)
        {
            try
            {
                Button button = (Button)sender;
                if (Convert.ToByte(button.Tag.ToString()) != OP_NOT)
                {
                    this.add_operator(Convert.ToByte(button.Tag.ToString()));
                }
                else
                {
                    this.add_operator(OP_XOR);
                    this.AddNumber1();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 159, bUsaMaiuscole: true));
            }
        }

        private void ucEquation1_Load(object sender, EventArgs e)
        {
            // The UTF-8 encoding is cloned so its fallback can be changed; the empty replacement
            // fallback drops any character that cannot be encoded instead of inserting a
            // substitute.
            Encoding encoding = (Encoding)Encoding.GetEncoding("utf-8").Clone();
            encoding.EncoderFallback = new EncoderReplacementFallback("");
            // Builds the equation text through to_infixTotale, then copies every equation of the
            // model into EquationPrg and clears its modified flag. After that it fills the list
            // and both action combos, and finally picks the row to show.
            this.to_infixTotale();
            for (int i = 0; i < this.max_eq; i++)
            {
                this.EquationModify[i] = false;
                byte[] bytes = new byte[this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].Label.Length + 40];
                // The label is encoded with a trailing NUL, and the copy loop stops one byte short
                // of it, so only the label bytes reach the record.
                byte[] labelBytes = encoding.GetBytes(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].Label + "\0");
                encoding.GetBytes(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].Label + "\0", 0, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].Label.Length, bytes, 0);
                for (byte b = 0; b < labelBytes.Length - 1; b++)
                {
                    this.EquationPrg[i * this.SingleEquation_SIZE + b] = labelBytes[b];
                }
                for (int j = 0; j < 100; j++)
                {
                    // Items use the same layout as elsewhere: type, 255, value low, value high,
                    // starting at offset 20 of the row's record.
                    this.EquationPrg[i * this.SingleEquation_SIZE + 20 + j * 4] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].EquationItem[j].itype;
                    this.EquationPrg[i * this.SingleEquation_SIZE + 20 + j * 4 + 1] = byte.MaxValue;
                    this.EquationPrg[i * this.SingleEquation_SIZE + 20 + j * 4 + 2] = (byte)(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].EquationItem[j].ivalue % 256);
                    this.EquationPrg[i * this.SingleEquation_SIZE + 20 + j * 4 + 3] = (byte)(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].EquationItem[j].ivalue / 256);
                }
            }
            this.RiempiListZone(ref this.lswEquation, 0, 0);
            this.RiempiAzione(ref this.cmbActionID_ON);
            this.RiempiAzione(ref this.cmbActionID_OFF);
            // The starting row comes from _Main.pubCommnLine.indice when that is neither -1 nor
            // 255: it is used as it stands when it lies between 0 and max_eq - 1, and row 0 is
            // used otherwise. When it is -1 or 255, the row comes from _A[8]. Example: with max_eq
            // 10, an index of 12 opens row 0.
            if (this._Main.pubCommnLine.indice != -1 && this._Main.pubCommnLine.indice != 255)
            {
                if (this._Main.pubCommnLine.indice >= 0 && this._Main.pubCommnLine.indice < this.max_eq)
                {
                    this.StructToFormEquation(Convert.ToByte(this._Main.pubCommnLine.indice));
                    this.oldRow = this._Main.pubCommnLine.indice;
                }
                else
                {
                    this.StructToFormEquation(0);
                    this.oldRow = 0;
                }
            }
            else
            {
                this.StructToFormEquation(Convert.ToByte(this._A[8]));
                this.oldRow = this._A[8];
            }
        }

        /// <summary>
        /// Finds the first selected item; when none is selected, as happens while a selection is
        /// cleared, nothing changes. The row being left is saved with FormToStructEquation before
        /// oldRow moves, so edits made in the form are kept, and then the new row is shown.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;
            int num = -1;
            foreach (ListViewItem item in listView.Items)
            {
                if (item.Selected)
                {
                    num = item.Index;
                    break;
                }
            }
            if (num >= 0)
            {
                if (this.oldRow >= 0)
                {
                    this.FormToStructEquation(Convert.ToByte(this.oldRow));
                    this.oldRow = num;
                }
                else
                {
                    this.oldRow = num;
                }
                this.StructToFormEquation(Convert.ToByte(num));
            }
        }

        /// <summary>
        /// Appends operator op to the first free slot of the selected equation, both in EquationPrg
        /// and in the model, and adds its text in red to txtEquation; row 0 is used when no row is
        /// selected. A full equation, where the slot is 100, is left unchanged.
        /// </summary>
        private void add_operator(byte op)
        {
            byte b = 0;
            if (this.oldRow >= 0)
            {
                b = Convert.ToByte(this.oldRow);
            }
            uint num = b;
            byte freeSlot = this.findnextfreeelement((ushort)num);
            if (freeSlot >= 100)
            {
                return;
            }
            num *= this.SingleEquation_SIZE;
            this.EquationModify[b] = true;
            // Type 255 marks an operator, and the high value byte is set to 0 so the slot no
            // longer looks free to findnextfreeelement, which also tests that byte for 255.
            // Example: for row 2, slot 5, the item starts at 2 * SingleEquation_SIZE + 20 + 20.
            this.EquationPrg[num + 20 + freeSlot * 4] = byte.MaxValue;
            this.EquationPrg[num + 20 + freeSlot * 4 + 2] = op;
            this.EquationPrg[num + 20 + freeSlot * 4 + 3] = 0;
            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].EquationItem[freeSlot].itype = byte.MaxValue;
            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].EquationItem[freeSlot].ivalue = op;
            // Only the new item is turned into text and appended, while AddNumber1 redraws the
            // whole equation instead.
            string text = this.to_infixAddItem(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].EquationItem[freeSlot]);
            AppendText(ref this.txtEquation, text, Color.Red);
        }

        /// <summary>
        /// Appends the constant 1 as an operand of type EQU_TYPE_NUMBER to the selected equation,
        /// then redraws it. The row is flagged as changed before the room check, so a full equation
        /// is flagged even though nothing is added.
        /// </summary>
        public void AddNumber1()
        {
            byte b = 0;
            if (this.oldRow >= 0)
            {
                b = Convert.ToByte(this.oldRow);
            }
            byte itemType = 0;
            ushort num = 0;
            itemType |= EQU_TYPE_NUMBER;
            num = 1;
            this.EquationModify[b] = true;
            ushort num2 = b;
            byte freeSlot = this.findnextfreeelement(num2);
            if (freeSlot < 100)
            {
                num2 *= this.SingleEquation_SIZE;
                // Value 1 is stored as low byte 1 and high byte 0.
                this.EquationPrg[num2 + 20 + freeSlot * 4] = itemType;
                this.EquationPrg[num2 + 20 + freeSlot * 4 + 2] = (byte)(num % 256);
                this.EquationPrg[num2 + 20 + freeSlot * 4 + 3] = (byte)(num / 256);
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].EquationItem[freeSlot].itype = itemType;
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[b].EquationItem[freeSlot].ivalue = num;
                this.StructToFormEquation(b);
            }
        }

        /// <summary>
        /// Returns the first slot of equation eq whose type byte and high value byte are both 255;
        /// it returns 100 when there is none. An end marker has both bytes at 255. An operator
        /// written by add_operator has a high byte of 0, and an operand has a type other than 255,
        /// so neither looks free. btnDel_Click takes a result of 0 to mean an empty equation.
        /// </summary>
        private byte findnextfreeelement(ushort eq)
        {
            for (int i = 0; i < 100; i++)
            {
                if (this.EquationPrg[eq * this.SingleEquation_SIZE + 20 + i * 4] == byte.MaxValue && this.EquationPrg[eq * this.SingleEquation_SIZE + 20 + i * 4 + 3] == byte.MaxValue)
                {
                    return (byte)i;
                }
            }
            return 100;
        }

        /// <summary>
        /// Rebuilds lw with one item per equation up to max_eq. The text is the label followed by
        /// its 1-based number in brackets. When the label is null or empty, the text is string
        /// 206/101 with a three-digit number, so row 6 ends in "007". Image 1 marks an equation
        /// whose first item is the end marker, and image 2 marks any other.
        /// </summary>
        public void RiempiListZone(ref ListView lw, byte nCent, byte LoopNum)
        {
            lw.Items.Clear();
            for (int i = 0; i < this.max_eq; i++)
            {
                object[] array = new object[2];
                string text = (i + 1).ToString("000");
                if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].Label != null)
                {
                    if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].Label != "")
                    {
                        array[1] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].Label + " (" + Convert.ToString(i + 1) + ")";
                    }
                    else
                    {
                        array[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 101, bUsaMaiuscole: true) + " " + text;
                    }
                }
                else
                {
                    array[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 101, bUsaMaiuscole: true) + " " + text;
                }
                if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].EquationItem[0].itype == byte.MaxValue && this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].EquationIAS[i].EquationItem[0].ivalue == ushort.MaxValue)
                {
                    lw.Items.Add(array[1].ToString(), 1);
                }
                else
                {
                    lw.Items.Add(array[1].ToString(), 2);
                }
            }
        }
    }
}
