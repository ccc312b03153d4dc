/*
 * Moves dialer settings between the in-memory node structure chosen by _A[0] and _A[1] and the
 * editing controls of this user control. formToStructDescSmsVoice rebuilds the action grid from
 * the structure's actions, contacts, voice messages and SMS texts. ckbPSTN_CheckedChanged writes a
 * channel bit back into the structure and passes the updated channels to the hosted contact
 * controls. dgRubrica_SelectionChanged keeps one contact editor in step with the address-book
 * selection: it saves the contact shown before with NumTelToStruct, then StruToNumTel replaces the
 * hosted ucContact and loads the newly selected contact into it. The methods read and write the
 * shared _Ram_Globale structure directly, and oldRowContacts carries the index being edited from
 * one selection change to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Net;

namespace PanelAnchise
{
    public partial class ucDialerCompact : UserControl
    {
        /// <summary>
        /// Rebuilds dgAzioni from scratch, so any unsaved grid edits are lost. Cells are later
        /// addressed by position, so the column order built here matters: 0 label, 1 to 32
        /// contacts, 33 to 36 voice messages, 37 SMS, 38 hidden action index.
        /// </summary>
        public void formToStructDescSmsVoice()
        {
            dgAzioni.Rows.Clear();
            dgAzioni.Columns.Clear();

            dgAzioni.Columns.Add("Action", StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true));

            // One checkbox column per contact slot: column k+1 stands for contact k, its name is
            // the slot number and its header is that contact's label.
            DataGridViewCheckBoxColumn[] n = new DataGridViewCheckBoxColumn[32]; //32 contatti telefonici
            for (int k = 0; k < 32; k++)
            {
                n[k] = new DataGridViewCheckBoxColumn();
                n[k].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[k].Label;
                n[k].Width = 20;
                n[k].Name = k.ToString();
                dgAzioni.Columns.Add(n[k]);
            }

            DataGridViewComboBoxColumn colMsgVoc1;
            DataGridViewComboBoxColumn colMsgVoc2;
            DataGridViewComboBoxColumn colMsgVoc3;
            DataGridViewComboBoxColumn colMsgVoc4;
            DataGridViewComboBoxColumn colTbl;

            // The four voice-message columns are filled by position further down, cells 33 to 36
            // from MessaggiVocali[0] to [3], so the order they are added in must match that
            // mapping.
            colMsgVoc1 = new DataGridViewComboBoxColumn();
            colMsgVoc1.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "1";
            colMsgVoc1.Name = "cmbMsg1";
            colMsgVoc1.Width = 105;
            colMsgVoc1.FlatStyle = FlatStyle.Flat;
            colMsgVoc2 = new DataGridViewComboBoxColumn();
            colMsgVoc2.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "2";
            colMsgVoc2.Name = "cmbMsg1";
            colMsgVoc2.Width = 105;
            colMsgVoc2.FlatStyle = FlatStyle.Flat;
            colMsgVoc3 = new DataGridViewComboBoxColumn();
            colMsgVoc3.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "3";
            colMsgVoc3.Name = "cmbMsg1";
            colMsgVoc3.Width = 105;
            colMsgVoc3.FlatStyle = FlatStyle.Flat;
            colMsgVoc4 = new DataGridViewComboBoxColumn();
            colMsgVoc4.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "4";
            colMsgVoc4.Name = "cmbMsg1";
            colMsgVoc4.Width = 105;
            colMsgVoc4.FlatStyle = FlatStyle.Flat;

            colTbl = new DataGridViewComboBoxColumn();
            colTbl.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
            colTbl.Name = "cmbSms";
            colTbl.Width = 105;
            colTbl.FlatStyle = FlatStyle.Flat;

            // One lookup table is shared by all four voice columns: Indice holds the message index
            // as text and is the stored value, while Descrizione is the name shown.
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);

            // The first entry uses index 255 for the no-message choice, so a stored 255 selects
            // it.
            object[] Row;
            Row = new object[2];
            Row[0] = 255;
            Row[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 129, true); //Nessun Messaggio
            ds.Tables[0].Rows.Add(Row);


            // One entry per message slot, 0 to 99. An empty label falls back to localized string
            // 101 plus the 1-based number in three digits, so slot 4 with no label shows that
            // string followed by " 005".
            for (int j = 0; j < 100; j++)
            {
                Row = new object[2];
                int nn = j + 1;
                Row[0] = j;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[j].Label == "")
                    Row[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 101, true) + " " + nn.ToString("000");
                else Row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[j].Label;
                ds.Tables[0].Rows.Add(Row);
            }


            colMsgVoc1.DataSource = ds.Tables[0];
            colMsgVoc1.DisplayMember = "Descrizione";
            colMsgVoc1.ValueMember = "Indice";
            dgAzioni.Columns.Add(colMsgVoc1);

            colMsgVoc2.DataSource = ds.Tables[0];
            colMsgVoc2.DisplayMember = "Descrizione";
            colMsgVoc2.ValueMember = "Indice";
            dgAzioni.Columns.Add(colMsgVoc2);

            colMsgVoc3.DataSource = ds.Tables[0];
            colMsgVoc3.DisplayMember = "Descrizione";
            colMsgVoc3.ValueMember = "Indice";
            dgAzioni.Columns.Add(colMsgVoc3);

            colMsgVoc4.DataSource = ds.Tables[0];
            colMsgVoc4.DisplayMember = "Descrizione";
            colMsgVoc4.ValueMember = "Indice";
            dgAzioni.Columns.Add(colMsgVoc4);

            // A separate table of the same shape feeds the SMS column. It is built from the Sms
            // labels with the same 255 entry and the same fallback naming.
            ds = new DataSet();
            ds.Tables.Add();
            c1 = new DataColumn("Indice", Type.GetType("System.String"));
            c2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);

            Row = new object[2];
            Row[0] = 255;
            Row[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 129, true); //Nessun Messaggio
            ds.Tables[0].Rows.Add(Row);

            for (int j = 0; j < 100; j++)
            {
                Row = new object[2];
                int nn = j + 1;
                Row[0] = j;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[j].Label == "")
                    Row[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true) + " " + nn.ToString("000");
                else Row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[j].Label;
                ds.Tables[0].Rows.Add(Row);
            }
            colTbl.DataSource = ds.Tables[0];
            colTbl.DisplayMember = "Descrizione";
            colTbl.ValueMember = "Indice";
            dgAzioni.Columns.Add(colTbl);

            // Holds the structure index of the action each row shows. Rows are added only for some
            // actions, so grid row numbers and action numbers can differ.
            dgAzioni.Columns.Add("IndiceAction", "IndiceAction");

            // An action gets a row only if at least one of the 32 bits of its MaskNumeri is set.
            // For example, actions 0 and 5 with masks 0 and 0x4 give a single row whose
            // IndiceAction is 5.
            for (int j = 0; j < 32; j++)
            {
                Boolean ok = false;

                for (byte i = 0; i < 32; i++)
                {
                    if (AnchiseFunction.IsBitSet32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[j].MaskNumeri, i))
                    {
                        ok = true;
                        break;
                    }
                }
                if (ok)
                {
                    // The row is added with only its first cell given. The label and the action
                    // index are then written into the last row, which is the one just added.
                    dgAzioni.Rows.Add(new object[] { false });
                    dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.ActionLabel[j];
                    dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells["IndiceAction"].Value = j;
                }
            }
            dgAzioni.Columns["IndiceAction"].Visible = false;

            // The second pass fills each listed action: bit i of its mask ticks contact column
            // i+1, so a mask of 0x5 ticks columns 1 and 3 and clears the rest.
            for (int nrigaGriglia = 0; nrigaGriglia < dgAzioni.RowCount; nrigaGriglia++)
            {
                int NrigaAzioni = Convert.ToInt32(dgAzioni.Rows[nrigaGriglia].Cells["IndiceAction"].Value);

                for (byte i = 0; i < 32; i++)
                {
                    if (AnchiseFunction.IsBitSet32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[NrigaAzioni].MaskNumeri, i))
                    {

                        dgAzioni.Rows[nrigaGriglia].Cells[i + 1].Value = true;
                    }
                    else
                    {
                        dgAzioni.Rows[nrigaGriglia].Cells[i + 1].Value = false;
                    }
                }

                // Stored indices are turned into strings because the combo columns' value member
                // holds text; a stored 255 matches the no-message entry.
                dgAzioni.Rows[nrigaGriglia].Cells[33].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[NrigaAzioni].MessaggiVocali[0].ToString();
                dgAzioni.Rows[nrigaGriglia].Cells[34].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[NrigaAzioni].MessaggiVocali[1].ToString();
                dgAzioni.Rows[nrigaGriglia].Cells[35].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[NrigaAzioni].MessaggiVocali[2].ToString();
                dgAzioni.Rows[nrigaGriglia].Cells[36].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[NrigaAzioni].MessaggiVocali[3].ToString();
                dgAzioni.Rows[nrigaGriglia].Cells[37].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[NrigaAzioni].IdxSms.ToString();
            }
        }

        /// <summary>
        /// Shared handler for the four channel checkboxes. The sender's Tag picks the channel (0
        /// IP, 1 GPRS, 2 GSM, 3 PSTN), and bit 0 of that channel field is set from the matching
        /// named checkbox rather than from the sender.
        /// </summary>
        private void ckbPSTN_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;

            if (check.Tag.ToString() == "0") _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels.IP = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels.IP, 0, ckbIP.Checked);
            else if (check.Tag.ToString() == "1") _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels.GPRS = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels.GPRS, 0, ckbGprs.Checked);
            else if (check.Tag.ToString() == "2") _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels.GSM = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels.GSM, 0, ckbGSM.Checked);
            else if (check.Tag.ToString() == "3") _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels.PSTN = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels.PSTN, 0, ckbPSTN.Checked);

            // After handing each hosted contact control the updated channel set, its type combo is
            // refilled and the value selected before is selected again.
            ucContact uc;

            // Tries all 32 cells of the panel. An index past the panel's control count, a control
            // that is not a ucContact, or a type combo with no selected value throws; the
            // exception is ignored and the loop moves on.
            for (int i = 0; i < 32; i++)
            {
                try
                {
                    if (tableLayoutPanel1.Controls[i].Controls.Count > 0)
                    {
                        uc = (ucContact)tableLayoutPanel1.Controls[i];
                        uc._CommChannels = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels;

                        // Only a child named cmbType triggers work; the other children of the
                        // first inner control are skipped.
                        for (int j = 0; j < uc.Controls[0].Controls.Count; j++)
                        {
                            string Val;

                            string nome = uc.Controls[0].Controls[j].Name;
                            switch (nome)
                            {
                                case "cmbType":

                                    Val = uc.cmbType.SelectedValue.ToString();
                                    uc.RiempiComboTipo(ref uc.cmbType);
                                    uc.cmbType.SelectedValue = Val;

                                    break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Does nothing while updateOnChange is false. Any exception is swallowed, which leaves the
        /// editor as it was.
        /// </summary>
        private void dgRubrica_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (!updateOnChange) return;
                DataGridView dgRubrica = (DataGridView)sender;

                int Indice = -1;
                try
                {
                    // SelectedRows[0] throws when no row is selected, and Convert.ToByte throws
                    // for a row index above 255. Both cases leave Indice at -1, which ends the
                    // handler.
                    Indice = Convert.ToByte(dgRubrica.SelectedRows[0].Index);
                }
                catch (Exception)
                {
                }
                if (Indice < 0) return;

                // Before switching, the contact shown now is written back into the structure. A
                // negative oldRowContacts means nothing has been loaded yet, so nothing is saved.
                if (oldRowContacts >= 0)
                {
                    NumTelToStruct(oldRowContacts, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact);
                }

                // The save above must use the old index before it is overwritten here; otherwise
                // the edits would be stored under the newly selected contact.
                oldRowContacts = Indice;

                StruToNumTel(oldRowContacts, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads contact index into a newly created ucContact. The previous editor is disposed and
        /// removed first, so the panel holds this single contact control. Any exception during the
        /// fill is swallowed, which can leave the controls partly filled.
        /// </summary>
        private void StruToNumTel(int index, AnchiseGeneral.T_RemoteDialCompactPrg DialPrg)
        {
            Encoding enc = Encoding.UTF8;
            ASCIIEncoding ascii = new ASCIIEncoding();

            uc_contact.Dispose();
            tableLayoutPanel1.Controls.Clear();

            uc_contact = new ucContact(_DatiGlobali, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels, _Ram_Globale, _A, 0);
            tableLayoutPanel1.Controls.Add(uc_contact);

            try
            {
                uc_contact.txtLabel.Text = DialPrg.NumTel[index].Label;

                // The type combo is first set to 255 and committed, which resets the editor before
                // contact values are written. The real type is applied further down.
                uc_contact.RiempiComboTipo(ref uc_contact.cmbType);
                uc_contact.cmbType.SelectedValue = "255";
                uc_contact.cmbType_SelectionChangeCommitted(uc_contact.cmbType, EventArgs.Empty);
                uc_contact.Refresh();

                // Type 0: each of the eight SIAFlags bits, 0x01 to 0x80, drives one checkbox. The
                // IP field is passed to IPAddress and shown in dotted form.
                if (DialPrg.NumTel[index].Tipo == 0)
                {
                    uc_contact.ckbSiaEventLabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x01) != 0);
                    uc_contact.ckbSiaPanelLabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x02) != 0);
                    uc_contact.ckbSiaZoneLabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x04) != 0);
                    uc_contact.ckbSiaPointlabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x08) != 0);
                    uc_contact.ckbSiaPointSet.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x10) != 0);
                    uc_contact.ckbSiaBlockSet.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x20) != 0);
                    uc_contact.ckbSIA_ZoneSet.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x40) != 0);
                    uc_contact.ckbSIA_IP2RX_compatible.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x80) != 0);

                    uc_contact.txtAddress.Text = new IPAddress(DialPrg.NumTel[index].IP).ToString();
                }
                else if (DialPrg.NumTel[index].Tipo == 1 || DialPrg.NumTel[index].Tipo == 2 || DialPrg.NumTel[index].Tipo == 3)
                {
                    // Types 1 to 3 keep the number as up to 20 bytes ended by 0xFF. The bytes
                    // before the first 0xFF are decoded as UTF-8, so 0x33 0x34 0xFF gives "34".
                    List<byte> lista = new List<byte>();

                    for (int i = 0; i < 20; i++)
                    {
                        if (DialPrg.NumTel[index].Numero[i] == 0xFF)
                        {
                            break;
                        }
                        else
                        {
                            lista.Add(DialPrg.NumTel[index].Numero[i]);
                        }
                    }

                    byte[] byteArray = new byte[lista.Count];

                    for (int i = 0; i < lista.Count; i++) byteArray[i] = lista[i];

                    uc_contact.txtAddress.Text = new string(enc.GetChars(byteArray));
                }
                else if (DialPrg.NumTel[index].Tipo == 6)
                {
                    // Type 6 reads the address from the node's Lan address-book entry with the
                    // same index, not from NumTel. It takes up to 100 bytes and uses the same 0xFF
                    // end marker.
                    List<byte> lista = new List<byte>();

                    for (int i = 0; i < 100; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[index].Address[i] == 0xFF)
                        {
                            break;
                        }
                        else
                        {
                            lista.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[index].Address[i]);
                        }
                    }

                    byte[] byteArray = new byte[lista.Count];

                    for (int i = 0; i < lista.Count; i++) byteArray[i] = lista[i];

                    uc_contact.txtAddress.Text = new string(enc.GetChars(byteArray));
                }

                    else if (DialPrg.NumTel[index].Tipo == 4)
                {
                    // Type 4 uses the same 20-byte decoding, ended by 0xFF, as types 1 to 3.
                    List<byte> lista = new List<byte>();

                    for (int i = 0; i < 20; i++)
                    {
                        if (DialPrg.NumTel[index].Numero[i] == 0xFF)
                        {
                            break;
                        }
                        else
                        {
                            lista.Add(DialPrg.NumTel[index].Numero[i]);
                        }
                    }

                    byte[] byteArray = new byte[lista.Count];

                    for (int i = 0; i < lista.Count; i++) byteArray[i] = lista[i];

                    uc_contact.txtAddress.Text = new string(enc.GetChars(byteArray));
                }

                // Type 2: bit 0 of backupSMS ticks the backup option, and its handler runs so the
                // controls that depend on it follow. The three label flags, 0x02 to 0x08, are
                // restored only when backup is on.
                if (DialPrg.NumTel[index].Tipo == 2)
                {
                    uc_contact.ckbBackupSMS.Checked = ((DialPrg.NumTel[index].Opzioni.backupSMS & 0x01) != 0);
                    uc_contact.ckbBackupSMS_CheckedChanged(uc_contact.ckbBackupSMS, EventArgs.Empty);

                    uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.channel);

                    if ((DialPrg.NumTel[index].Opzioni.backupSMS & 0x01) != 0)
                    {
                        uc_contact.ckbSiaPanelLabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x02) != 0);
                        uc_contact.ckbSiaZoneLabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x04) != 0);
                        uc_contact.ckbSiaPointlabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x08) != 0);
                    }
                }

                if (DialPrg.NumTel[index].Tipo == 1 || DialPrg.NumTel[index].Tipo == 0)
                {
                    uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.channel);
                }

                // Type 3 restores the three label flags and hides the SIA type and send-MAC
                // controls.
                if (DialPrg.NumTel[index].Tipo == 3)
                {
                    uc_contact.ckbSiaPanelLabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x02) != 0);
                    uc_contact.ckbSiaZoneLabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x04) != 0);
                    uc_contact.ckbSiaPointlabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 0x08) != 0);

                    uc_contact.cmbSiaType.Visible = false;
                    uc_contact.ckbSIA_SendMac.Visible = false;
                    uc_contact.lblSiaType.Visible = false;
                }

                // SelectedValue is 255 while the stored type is committed and 0 afterwards. The
                // type and backup handlers run again here so the editor matches the stored type.
                uc_contact.SelectedValue = 255;
                uc_contact.cmbType.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Tipo);
                uc_contact.cmbType_SelectionChangeCommitted(uc_contact.cmbType, EventArgs.Empty);

                uc_contact.ckbBackupSMS_CheckedChanged(uc_contact.ckbBackupSMS, EventArgs.Empty);

                uc_contact.oldValueType = DialPrg.NumTel[index].Tipo;

                uc_contact.SelectedValue = 0;

                // ASCII becomes false if any of the 32 key bytes is outside the printable range 32
                // to 126.
                bool ASCII = true;
                for (int i = 0; i < 32; i++)
                {
                    if (DialPrg.NumTel[index].Key[i] < 32 || DialPrg.NumTel[index].Key[i] > 126) ASCII = false;
                }

                if (DialPrg.NumTel[index].Tipo == 0)
                {
                    if (!ASCII) uc_contact.txtKey.Visible = ASCII;
                    uc_contact.txtKeyHex.Visible = !ASCII;
                }

                // A SupervisionTime of 65535 is shown as supervision switched off.
                if (DialPrg.NumTel[index].SupervisionTime == 65535)
                {
                    uc_contact.ckbSupervision.Checked = false;
                    uc_contact.ckbSupervision_CheckedChanged(uc_contact.ckbSupervision, EventArgs.Empty);
                }

                // The channel is written again after the type commit, so the stored channel is the
                // last value put into the combo.
                if (DialPrg.NumTel[index].Tipo == 2)
                {
                    uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.channel);
                }

                if (DialPrg.NumTel[index].Tipo == 1 || DialPrg.NumTel[index].Tipo == 0)
                {
                    uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.channel);
                }

                // Encryption is used directly as the combo index. A value beyond the combo's items
                // throws, and the outer catch then ends the fill here.
                uc_contact.cmbEncryption.SelectedIndex = DialPrg.NumTel[index].Encryption;

                uc_contact.txtPort.Value = Convert.ToDecimal(DialPrg.NumTel[index].Port);

                // All bytes of CodCliente are decoded as UTF-8 into the customer code field.
                uc_contact.txtCodCli.Text = new string(enc.GetChars(DialPrg.NumTel[index].CodCliente));
                try
                {
                    // Bits 0 to 3 of SIA_Mode become the SIA type value, and bit 7 ticks send-MAC.
                    // For example, SIA_Mode 0x85 gives type 5 with send-MAC ticked. Errors here
                    // are ignored so the rest still loads.
                    byte Mode = 0;
                    Mode = AnchiseFunction.SetBit(Mode, 0, AnchiseFunction.IsBitSet(DialPrg.NumTel[index].SIA_Mode, 0));
                    Mode = AnchiseFunction.SetBit(Mode, 1, AnchiseFunction.IsBitSet(DialPrg.NumTel[index].SIA_Mode, 1));
                    Mode = AnchiseFunction.SetBit(Mode, 2, AnchiseFunction.IsBitSet(DialPrg.NumTel[index].SIA_Mode, 2));
                    Mode = AnchiseFunction.SetBit(Mode, 3, AnchiseFunction.IsBitSet(DialPrg.NumTel[index].SIA_Mode, 3));

                    uc_contact.cmbSiaType.SelectedValue = Convert.ToString(Mode);
                    uc_contact.ckbSIA_SendMac.Checked = AnchiseFunction.IsBitSet(DialPrg.NumTel[index].SIA_Mode, 7);
                }
                catch
                {

                }

                String leggi;
                bool ASCII_TXT = true;

                leggi = ascii.GetString(DialPrg.NumTel[index].Key);
                uc_contact.txtKey.Text = leggi;

                uc_contact.txtKey.Text = "";

                // txtKey gets one character per key byte, each byte mapped to the character with
                // the same code. Any byte outside 32 to 126 ticks the hexadecimal option.
                for (int i = 0; i < 32; i++)
                {
                    uc_contact.txtKey.Text += Convert.ToChar(DialPrg.NumTel[index].Key[i]).ToString();
                    if (DialPrg.NumTel[index].Key[i] < 32 || DialPrg.NumTel[index].Key[i] > 126) ASCII_TXT = false;
                }

                if (!ASCII_TXT) uc_contact.ckbEsadecimale.Checked = true;

                uc_contact.txtKeyHex.Text = "";

                // How many key bytes are shown in hex follows the encryption setting: 1 gives 16,
                // 2 gives 24, and 3 or any other value gives 32. With 1, the field lists the first
                // 16 bytes, each followed by a space.
                int maxbyte_ESA = 32;

                if (DialPrg.NumTel[index].Encryption == 1)
                {
                    maxbyte_ESA = 16;
                }
                else if (DialPrg.NumTel[index].Encryption == 2)
                {
                    maxbyte_ESA = 24;
                }
                else if (DialPrg.NumTel[index].Encryption == 3)
                {
                    maxbyte_ESA = 32;
                }

                for (int i = 0; i < maxbyte_ESA; i++)
                {
                    uc_contact.txtKeyHex.Text += AnchiseFunction.ConvertAny2Any(DialPrg.NumTel[index].Key[i].ToString(), 10, 16) + " ";
                }

                // For type 0, ASCII_TXT makes the final choice between the text and hex key
                // fields, overriding the visibility set earlier from ASCII.
                if (DialPrg.NumTel[index].Tipo == 0)
                {
                    uc_contact.txtKey.Visible = ASCII_TXT;
                    uc_contact.txtKeyHex.Visible = !ASCII_TXT;
                }

                uc_contact.txtSupervisionTime.Value = Convert.ToUInt16(DialPrg.NumTel[index].SupervisionTime);

                // Checked again after the value is written, so a stored 65535 still ends with
                // supervision off.
                if (DialPrg.NumTel[index].SupervisionTime == 65535)
                {
                    uc_contact.ckbSupervision.Checked = false;
                    uc_contact.ckbSupervision_CheckedChanged(uc_contact.ckbSupervision, EventArgs.Empty);
                }

                // The supervision checkbox, time field and label are visible only for type 0.
                if (DialPrg.NumTel[index].Tipo == 0)
                {
                    uc_contact.ckbSupervision.Visible = true;
                    uc_contact.txtSupervisionTime.Visible = true;
                    uc_contact.lblSupervisionTime.Visible = true;
                }
                else
                {
                    uc_contact.ckbSupervision.Visible = false;
                    uc_contact.txtSupervisionTime.Visible = false;
                    uc_contact.lblSupervisionTime.Visible = false;
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
