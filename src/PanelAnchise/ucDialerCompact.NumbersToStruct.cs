/*
 * Copies one dialer contact from the contact editor into a T_RemoteDialCompactPrg record,
 * refreshes that contact's row in the contacts grid, and drives the tab panels, list icons and
 * per-contact action columns of the compact dialer control. NumTelToStruct turns each editor field
 * into the record's fixed-size byte fields, using padding and bit masks. SwitchToPanel commits
 * pending grid edits and calls ExtractPrg on the selected node's DialerCompact before it shows
 * another panel, so each tab change saves the data first. Node selection comes from the shared _A
 * index pair into _Ram_Globale, which the tab, grid and contact code all read.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PanelAnchise
{
    public partial class ucDialerCompact : UserControl
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose; on
            // finalization (disposing false) only the base class cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes the editor's values into Dial.NumTel[index], leaving fields whose input is empty
        /// or unselected as they were. Nearly everything except Label and SupervisionTime is
        /// written only when a contact type is selected.
        /// </summary>
        void NumTelToStruct(int index, ref AnchiseGeneral.T_RemoteDialCompactPrg Dial)
        {
            byte[] buffer = new byte[10];
            Encoding encoding = System.Text.Encoding.UTF8;

            if (uc_contact.txtLabel.Text != "")
            {
                Dial.NumTel[index].Label = uc_contact.txtLabel.Text;
            }
            if (uc_contact.cmbType.SelectedValue != null)
            {
                // Types 1 to 254 take this branch. Types 0 and 255 take the else branch, which
                // sets the extended SIA flags and, for type 0, the IP address. A selected value
                // that is not a number from 0 to 255 makes Convert.ToByte throw.
                if (Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) > 0 && Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) < 255)
                {
                    if (uc_contact.txtAddress.Text != "")
                    {
                        // Type 6 writes the address into the address-book recipient with the same
                        // index on the currently selected node, not into Dial. The bytes are
                        // zero-padded to 100.
                        if (Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) == 6)
                        {
                            buffer = encoding.GetBytes(uc_contact.txtAddress.Text);
                            for (int i = 0; i < 100; i++)
                            {
                                if (i < buffer.Length) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[index].Address[i] = buffer[i];
                                else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[index].Address[i] = 0;
                            }
                        }
                        else
                        {
                            // Other types store the UTF-8 bytes of the address in the 20-byte
                            // Numero field. Longer input is truncated, and a non-ASCII character
                            // uses several bytes. Unused bytes are filled with 0xFF, not zero.
                            buffer = encoding.GetBytes(uc_contact.txtAddress.Text);
                            for (int i = 0; i < 20; i++)
                            {
                                if (i < buffer.Length) Dial.NumTel[index].Numero[i] = buffer[i];
                                else Dial.NumTel[index].Numero[i] = 0xFF;
                            }
                        }

                    }

                    // Types 3 and 2 reset SIAFlags and set only the panel (0x02), zone (0x04) and
                    // point (0x08) label bits. Bit 0x01 and the upper bits stay clear for these
                    // types.
                    if (Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) == 3)
                    {
                        Dial.NumTel[index].SIAFlags = 0;
                        if (uc_contact.ckbSiaPanelLabel.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x02);
                        if (uc_contact.ckbSiaZoneLabel.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x04);
                        if (uc_contact.ckbSiaPointlabel.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x08);
                    }
                    if (Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) == 2)
                    {
                        Dial.NumTel[index].SIAFlags = 0;
                        if (uc_contact.ckbSiaPanelLabel.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x02);
                        if (uc_contact.ckbSiaZoneLabel.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x04);
                        if (uc_contact.ckbSiaPointlabel.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x08);
                    }
                }
                else
                {
                    // For types 0 and 255 each of the eight checkboxes owns one bit, from 0x01
                    // (event label) to 0x80 (IP2RX compatible). For example, event plus zone label
                    // gives 0x05.
                    Dial.NumTel[index].SIAFlags = 0;
                    if (uc_contact.ckbSiaEventLabel.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x01);
                    if (uc_contact.ckbSiaPanelLabel.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x02);
                    if (uc_contact.ckbSiaZoneLabel.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x04);
                    if (uc_contact.ckbSiaPointlabel.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x08);
                    if (uc_contact.ckbSiaPointSet.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x10);
                    if (uc_contact.ckbSiaBlockSet.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x20);
                    if (uc_contact.ckbSIA_ZoneSet.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x40);
                    if (uc_contact.ckbSIA_IP2RX_compatible.Checked) Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x80);

                    if (uc_contact.txtAddress.Text != "")
                    {
                        if (uc_contact.cmbType.SelectedValue.ToString() == "0")
                        {
                            try
                            {

                                byte[] ipByte = System.Net.IPAddress.Parse(uc_contact.txtAddress.Text).GetAddressBytes();
                                Dial.NumTel[index].IP = Convert.ToUInt32((Convert.ToUInt32(ipByte[3] * 0x100 + ipByte[2]) * 0x100u + ipByte[1]) * 0x100u + ipByte[0]);
                            }
                            catch (Exception) { }
                        }
                    }
                }
                if (uc_contact.cmbType.SelectedValue != null)
                {
                    // Channel is stored only for types 0, 1 and 2. backupSMS is stored only for
                    // type 2.
                    Dial.NumTel[index].Tipo = Convert.ToByte(uc_contact.cmbType.SelectedValue);
                    if (Dial.NumTel[index].Tipo == 1 || Dial.NumTel[index].Tipo == 0)
                    {
                        if (uc_contact.cmbChannel.SelectedValue != null)
                        {
                            Dial.NumTel[index].Opzioni.channel = Convert.ToByte(uc_contact.cmbChannel.SelectedValue.ToString());
                        }
                    }
                    if (Dial.NumTel[index].Tipo == 2)
                    {
                        Dial.NumTel[index].Opzioni.backupSMS = 0;
                        // The value stored here is just the enable bit 0x01; the SIA flag bits
                        // are not carried into backupSMS.
                        if (uc_contact.ckbBackupSMS.Checked) Dial.NumTel[index].Opzioni.backupSMS = 0x01;
                        if (uc_contact.cmbChannel.SelectedValue != null)
                        {
                            Dial.NumTel[index].Opzioni.channel = Convert.ToByte(uc_contact.cmbChannel.SelectedValue.ToString());
                        }
                    }
                }
                else
                    Dial.NumTel[index].Tipo = 255;
                // Encryption stores the combo's position, not its SelectedValue, so the order of
                // the combo items sets the byte values. A port of 0 leaves Port unchanged.
                if (uc_contact.cmbEncryption.SelectedIndex >= 0) Dial.NumTel[index].Encryption = Convert.ToByte(uc_contact.cmbEncryption.SelectedIndex);
                if (uc_contact.txtPort.Value != 0) Dial.NumTel[index].Port = Convert.ToUInt16(uc_contact.txtPort.Value);
                if (uc_contact.txtCodCli.Text != "")
                {
                    // The customer code becomes at most 6 UTF-8 bytes, zero-padded. An empty text
                    // box leaves the old code in place.
                    buffer = encoding.GetBytes(uc_contact.txtCodCli.Text);
                    for (int i = 0; i < 6; i++)
                    {
                        if (i < buffer.Length) Dial.NumTel[index].CodCliente[i] = buffer[i];
                        else Dial.NumTel[index].CodCliente[i] = 0;
                    }
                }
                if (uc_contact.cmbSiaType.SelectedValue != null)
                {
                    // Bits 0 to 3 of the selected SIA type value and the send-MAC checkbox (bit 7)
                    // go to SetBit one at a time. Bits 4 to 6 of SIA_Mode are not written here.
                    // For example, a type value of 5 passes true for bits 0 and 2 and false for
                    // bits 1 and 3.
                    byte temp = Convert.ToByte(uc_contact.cmbSiaType.SelectedValue);
                    Dial.NumTel[index].SIA_Mode = AnchiseFunction.SetBit(Dial.NumTel[index].SIA_Mode, 0, AnchiseFunction.IsBitSet(temp, 0));
                    Dial.NumTel[index].SIA_Mode = AnchiseFunction.SetBit(Dial.NumTel[index].SIA_Mode, 1, AnchiseFunction.IsBitSet(temp, 1));
                    Dial.NumTel[index].SIA_Mode = AnchiseFunction.SetBit(Dial.NumTel[index].SIA_Mode, 2, AnchiseFunction.IsBitSet(temp, 2));
                    Dial.NumTel[index].SIA_Mode = AnchiseFunction.SetBit(Dial.NumTel[index].SIA_Mode, 3, AnchiseFunction.IsBitSet(temp, 3));
                    Dial.NumTel[index].SIA_Mode = AnchiseFunction.SetBit(Dial.NumTel[index].SIA_Mode, 7, uc_contact.ckbSIA_SendMac.Checked);
                }
                // The hexadecimal checkbox is looked up by name inside the contact editor, and the
                // first match decides how the 32-byte key is read.
                CheckBox ckbKey = (CheckBox)uc_contact.Controls.Find("ckbEsadecimale", true)[0];
                if (!ckbKey.Checked)
                {
                    if (uc_contact.txtKey.Text != "")
                    {
                        // In text mode each character becomes one byte, and the key is padded with
                        // spaces (0x20) to 32. A character above 255 throws inside the try, and
                        // that byte keeps its old value. An empty text box leaves the whole key
                        // untouched.
                        for (int i = 0; i < 32; i++)
                        {
                            if (i < uc_contact.txtKey.Text.Length)
                            {
                                try
                                {
                                    Dial.NumTel[index].Key[i] = Convert.ToByte(Convert.ToChar(uc_contact.txtKey.Text.Substring(i, 1)));
                                }
                                catch (Exception) { }
                            }
                            else Dial.NumTel[index].Key[i] = 0x20;
                        }
                    }
                }
                else
                {
                    // In hex mode the text is split on single spaces, so "0A 1B" gives 0x0A, 0x1B
                    // and then thirty 0x20 bytes. Empty or invalid tokens also become 0x20. Unlike
                    // text mode, this branch always rewrites all 32 bytes, and an empty box gives
                    // an all-space key.
                    string[] str = uc_contact.txtKeyHex.Text.Split(' ');

                    for (int i = 0; i < 32; i++)
                    {
                        if (i < str.Length)
                        {
                            try
                            {

                                Dial.NumTel[index].Key[i] = Convert.ToByte(str[i], 16);
                            }
                            catch (Exception)
                            {
                                Dial.NumTel[index].Key[i] = 0x20;
                            }
                        }
                        else
                        {
                            Dial.NumTel[index].Key[i] = 0x20;
                        }
                    }
                }
            }
            // The supervision time and the label cell are updated even when no contact type is
            // selected.
            Dial.NumTel[index].SupervisionTime = Convert.ToUInt16(uc_contact.txtSupervisionTime.Value);
            dgRubrica.Rows[index].Cells[0].Value = Dial.NumTel[index].Label;
            // The type column shows a localized string looked up per type. A Tipo value outside
            // the listed cases leaves the cell's previous text.
            switch (Dial.NumTel[index].Tipo)
            {
                case 0xFF:
                    dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true);
                    break;
                case 0:
                    dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 122, true);
                    break;
                case 1:
                    dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 118, true);
                    break;
                case 2:
                    dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 112, true);
                    break;
                case 3:
                    dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
                    break;
                case 4:
                    dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 127, true);
                    break;
                case 5:
                    dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 128, true);
                    break;
                case 6:
                    dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 134, true);
                    break;
            }

            // Action column headers are read from the selected node's stored DialerCompact, not
            // from Dial. An edited label shows here at once only when Dial was passed by reference
            // to that same record.
            for (int i = 0; i < 32; i++)
            {
                dgAzioni.Columns[i + 1].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Label;
            }
        }

        /// <summary>
        /// Opens the panel named by the clicked button's Tag. Any failure, such as a missing Tag,
        /// is ignored and the current panel stays shown.
        /// </summary>
        private void btnAddressTab_Click(object sender, EventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                string tag = btn.Tag.ToString();
                SwitchToPanel(tag);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resets every tab button to the default style and hides all context buttons, then
        /// re-enables only those that belong to the requested panel. An unknown tag leaves every
        /// button reset and brings no panel forward.
        /// </summary>
        private void SwitchToPanel(string type)
        {
            //Reset button style
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnAddressTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnVocalTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnActionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnOptionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnMsgTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnSmsTab);
            btnLoadFrom.Visible = false;
            btnTextToSpech.Visible = false;
            btnRecFrom.Visible = false;
            btnActionAdd.Visible = false;
            btnActionDel.Visible = false;
            btnFormatta.Visible = false;
            btnClear.Visible = false;
            btnFormatSms.Visible = false;
            // Pending cell edits are committed before ExtractPrg so that a value still being
            // edited is included in the node data. This is skipped while onLoad is set.
            if (!onLoad)
            {
                dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
                dgAzioni.EndEdit();
                dgRubrica.CommitEdit(DataGridViewDataErrorContexts.Commit);
                dgRubrica.EndEdit();

                ExtractPrg(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact);
                dgAzioni.EndEdit();
                dgAzioni.Refresh();
                dgAzioni.Update();
            }
            switch (type)
            {
                // The cloud panel is shown without changing any tab button style, so no tab
                // appears selected.
                case "_cloud":
                    pnlCloudTab.Visible = true;
                    pnlCloudTab.BringToFront();
                    pnl_cloud.lblSim.Visible = true;
                    pnl_cloud.ckbSim.Visible = true;
                    break;

                case "_address":
                    //Change button style
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnAddressTab);
                    this.pnlAddressTab.BringToFront();
                    break;

                case "_vocal":
                    //Change button style
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnVocalTab);
                    btnLoadFrom.Visible = true;
                    btnTextToSpech.Visible = true;
                    btnRecFrom.Visible = true;
                    btnFormatta.Visible = true;
                    pnlVocalTab.BringToFront();
                    break;

                case "_action":
                    //Change button style
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnActionTab);
                    btnActionAdd.Visible = true;
                    btnActionDel.Visible = true;
                    btnClear.Visible = true;
                    pnlActionTab.BringToFront();

                    // Column i+1 belongs to contact i. Columns for contacts of type 4, 5 or 6 are
                    // made read-only. Contacts with an empty label keep their previous header and
                    // read-only state.
                    for (int i = 0; i < 32; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Label != "")
                        {
                            dgAzioni.Columns[i + 1].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Label;
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Tipo == 4 ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Tipo == 5 ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Tipo == 6
                                )
                            {
                                dgAzioni.Columns[i + 1].ReadOnly = true;
                            }
                            else
                                dgAzioni.Columns[i + 1].ReadOnly = false;
                        }
                    }
                    break;

                case "_option":
                    //Change button style
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnOptionTab);
                    this.pnlOptionTab.BringToFront();
                    break;

                case "_msg":
                    //Change button style
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnMsgTab);
                    btnFormatSms.Visible = true;
                    this.pnlMsgTab.BringToFront();
                    break;
                case "_sms":
                    //Change button style
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnSmsTab);
                    this.pnlSmsTab.BringToFront();
                    break;
            }
        }

        /// <summary>
        /// Selected items showing image 0 or 4 are set to 4, and every other selected item to 5.
        /// Focus then moves to the voice settings panel.
        /// </summary>
        private void lswVoiceMsg_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ListView lswTemp = (ListView)sender;

                foreach (ListViewItem item in lswTemp.SelectedItems)
                {
                    item.ImageIndex = (item.ImageIndex == 4 || item.ImageIndex == 0) ? 4 : 5;
                }
                pnlVoiceSettings.Focus();
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Selected SMS items showing image 3 or 7 are set to 7, and all others to 6. Focus moves
        /// to the voice settings panel, as in the voice list handler.
        /// </summary>
        private void lswSMS_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ListView lswTemp = (ListView)sender;


                foreach (ListViewItem item in lswTemp.SelectedItems)
                {
                    item.ImageIndex = (item.ImageIndex == 7 || item.ImageIndex == 3) ? 7 : 6;
                }
                pnlVoiceSettings.Focus();
            }
            catch (Exception) { }
        }

        private void btnEditSMS_Click(object sender, EventArgs e)
        {
            this.txtLabelSms.Focus();
        }

        private void txtBodySms_TextChanged(object sender, EventArgs e)
        {
            TextBox OggettoMsg = (TextBox)sender;

            try
            {
                // Marks the SMS item at oldRowListSms with image 7 when the body is empty and 6
                // otherwise, matching the images set in lswSMS_MouseUp. An out-of-range row is
                // ignored.
                lswSms.Items[oldRowListSms].ImageIndex = OggettoMsg.Text == "" ? 7 : 6;
            }
            catch (Exception) { }
        }
        private void btnActionAdd_Click(object sender, EventArgs e)
        {
            AddAction();
        }

        private void btnActionDel_Click(object sender, EventArgs e)
        {
            EliminaAction();
        }


        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards to the clear handler of the first control in the action list. If the
                // list is empty or that control is not a ucBodyAction, nothing happens.
                ucBodyAction actionTemp = (ucBodyAction)pnlActionList.Controls[0];
                actionTemp.btnClear_Click(null, EventArgs.Empty);
            }
            catch (Exception) { }
        }

        private void dgAzioni_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only columns 1 to 32 map to contacts, column c to NumTel[c-1]. Column 0 and any
            // higher columns are left editable as they are.
            if (e.ColumnIndex > 0 && e.ColumnIndex <= 32)
            {
                int i = e.ColumnIndex;

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i - 1].Tipo == 4 ||
                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i - 1].Tipo == 5 ||
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i - 1].Tipo == 6
                    )
                {
                    // For contacts of type 4, 5 or 6 the column is locked, the cell is forced to
                    // unchecked, and the edit is committed at once. This keeps such contacts out
                    // of the action's recipients even if a check was started.
                    dgAzioni.Columns[i].ReadOnly = true;
                    dgAzioni.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    DataGridViewCheckBoxCell ckbTemp = (DataGridViewCheckBoxCell)dgAzioni.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    ckbTemp.Value = false;

                    dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    dgAzioni.EndEdit();
                }
                else
                    dgAzioni.Columns[i].ReadOnly = false;
            }
        }
    }
}
