/*
 * Keeps the phone-number (contact) entries of the selected node's dialer in sync with an editing
 * control and the contacts grid, and handles serial-port and license buttons on the same panel.
 * When the grid selection moves, dgRubrica_SelectionChanged first writes the edits for the
 * previous row back into DialerCompact through NumTelToStruct, then StruToNumTel rebuilds a fresh
 * ucContact and fills it from the new row. NumTelToStruct also refreshes that row's grid cells and
 * the 32 action-column headers. oldRowContacts holds the row being edited between calls, so saving
 * must always happen before it is overwritten. The RS485 and RS232 handlers reject clashing port
 * assignments and enable the panels that each port function needs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucLanCcom : UserControl
    {


        /// <summary>
        /// Handles a row change in the contacts grid by saving the row that was being edited and
        /// then loading the row just selected. Any exception is swallowed, so a failed save or load
        /// leaves the grid usable.
        /// </summary>
        private void dgRubrica_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // While updateOnChange is false, selection changes caused by filling the grid must
                // not trigger a save or load.
                if (updateOnChange == false)
                    return;
                DataGridView dgvCaricamento = (DataGridView)sender;
                // Stays -1 when nothing is selected, or when Convert.ToByte throws because the
                // index does not fit a byte (above 255); either way the handler returns without
                // touching the data.
                int iSelectRow = -1;
                try
                {
                    iSelectRow = Convert.ToByte(dgvCaricamento.SelectedRows[0].Index);
                }
                catch (Exception)
                {
                }
                if (iSelectRow < 0) return;
                // A negative oldRowContacts means no row has been loaded yet, so there are no
                // edits to write back.
                if (oldRowContacts >= 0)
                {
                    NumTelToStruct(oldRowContacts, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact);
                }
                // Remembered here so the next selection change knows which entry the control was
                // showing.
                oldRowContacts = iSelectRow;
                StruToNumTel(oldRowContacts, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the contact editor and fills it from entry index of DialPrg. The type combo is
        /// first forced to 255 and committed, fields are filled, and then the real type is selected
        /// and committed so the control shows the fields for that type. Exceptions are swallowed,
        /// so a partly filled control may remain.
        /// </summary>
        private void StruToNumTel(int index, T_RemoteDialCompactPrg DialPrg)
        {
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            // A new ucContact is created for each row instead of clearing the old one, so no field
            // or visibility state carries over from the previous entry.
            uc_contact.Dispose();
            tableLayoutPanel1.Controls.Clear();
            uc_contact = new ucContact(_DatiGlobali, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels, _Ram_Globale, _A, 1);
            tableLayoutPanel1.Controls.Add(uc_contact);
            try
            {
                uc_contact.txtLabel.Text = DialPrg.NumTel[index].Label;
                uc_contact.RiempiComboTipo(ref uc_contact.cmbType);
                // Resetting to 255 and committing puts the control into a neutral state before the
                // stored values are written into it.
                uc_contact.cmbType.SelectedValue = "255";
                uc_contact.cmbType_SelectionChangeCommitted(uc_contact.cmbType, EventArgs.Empty);
                uc_contact.Refresh();
                // Type 0: SIAFlags holds one option per bit, 1 event label, 2 panel label, 4 zone
                // label, 8 point label, 16 point set, 32 block set, 64 zone set, 128 IP2RX
                // compatible. For example SIAFlags 0x0A checks only the panel and point label
                // boxes.
                if (DialPrg.NumTel[index].Tipo == 0)
                { //caller id
                    uc_contact.ckbSiaEventLabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 1) == 0) ? false : true;
                    uc_contact.ckbSiaPanelLabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 2) == 0) ? false : true;
                    uc_contact.ckbSiaZoneLabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 4) == 0) ? false : true;
                    uc_contact.ckbSiaPointlabel.Checked = ((DialPrg.NumTel[index].SIAFlags & 8) == 0) ? false : true;
                    uc_contact.ckbSiaPointSet.Checked = ((DialPrg.NumTel[index].SIAFlags & 16) != 0);
                    uc_contact.ckbSiaBlockSet.Checked = ((DialPrg.NumTel[index].SIAFlags & 32) != 0);
                    uc_contact.ckbSIA_ZoneSet.Checked = ((DialPrg.NumTel[index].SIAFlags & 64) != 0);
                    uc_contact.ckbSIA_IP2RX_compatible.Checked = ((DialPrg.NumTel[index].SIAFlags & 128) != 0);
                    // IP is packed with the first octet in the lowest byte, which is the form the
                    // IPAddress(long) constructor reads; NumTelToStruct packs it the same way.
                    uc_contact.txtAddress.Text = new System.Net.IPAddress(DialPrg.NumTel[index].IP).ToString();
                }
                else if (DialPrg.NumTel[index].Tipo == 1 || (DialPrg.NumTel[index].Tipo == 2) || DialPrg.NumTel[index].Tipo == 3)
                {//sia || sia ip || sia con consenso
                    // Numero is a 20-byte field whose unused tail is 0xFF; bytes are collected up
                    // to the first 255 and decoded as UTF-8. For example 30 32 31 FF ... gives
                    // "021".
                    List<byte> valori = new List<byte>();
                    for (int j = 0; j < 20; j++)
                    {
                        if (DialPrg.NumTel[index].Numero[j] == 255)
                            break;
                        valori.Add(DialPrg.NumTel[index].Numero[j]);
                    }
                    byte[] str = new byte[valori.Count];
                    for (int j = 0; j < valori.Count; j++) str[j] = valori[j];
                    uc_contact.txtAddress.Text = new string(encoding.GetChars(str));
                }
                else if (DialPrg.NumTel[index].Tipo == 6)
                {
                    List<byte> valori = new List<byte>();
                    for (int j = 0; j < 100; j++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[index].Address[j] == 255)
                            break;
                        valori.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[index].Address[j]);
                    }
                    byte[] str = new byte[valori.Count];
                    for (int j = 0; j < valori.Count; j++) str[j] = valori[j];
                    uc_contact.txtAddress.Text = new string(encoding.GetChars(str));
                }
                else if (DialPrg.NumTel[index].Tipo == 4)
                {
                    List<byte> valori = new List<byte>();
                    for (int j = 0; j < 20; j++)
                    {
                        if (DialPrg.NumTel[index].Numero[j] == 255)
                            break;
                        valori.Add(DialPrg.NumTel[index].Numero[j]);
                    }
                    byte[] str = new byte[valori.Count];
                    for (int j = 0; j < valori.Count; j++) str[j] = valori[j];
                    uc_contact.txtAddress.Text = new string(encoding.GetChars(str));
                }
                // Type 2 also restores the SMS backup flag from bit 0 of backupSMS and the
                // channel; the three label boxes are restored only when backup is on.
                if (DialPrg.NumTel[index].Tipo == 2) //SIA IP
                {
                    uc_contact.ckbBackupSMS.Checked = ((DialPrg.NumTel[index].Opzioni.backupSMS & 1) == 0) ? false : true;
                    uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.channel);
                    if ((DialPrg.NumTel[index].Opzioni.backupSMS & 1) != 0)
                    {
                        uc_contact.ckbSiaPanelLabel.Checked = (DialPrg.NumTel[index].SIAFlags & 2) == 0 ? false : true;
                        uc_contact.ckbSiaZoneLabel.Checked = (DialPrg.NumTel[index].SIAFlags & 4) == 0 ? false : true;
                        uc_contact.ckbSiaPointlabel.Checked = (DialPrg.NumTel[index].SIAFlags & 8) == 0 ? false : true;
                    }
                }
                if (DialPrg.NumTel[index].Tipo == 1 || DialPrg.NumTel[index].Tipo == 0) //sia||caller id
                {
                    if (DialPrg.NumTel[index].Opzioni.channel == 6)
                    {
                        uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.channel);
                    }
                    else
                    {
                        uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.channel);
                    }
                }
                // For type 3 only the panel, zone and point label bits are shown, and the SIA type
                // and send-MAC fields are hidden.
                if (DialPrg.NumTel[index].Tipo == 3)
                {//COnsenso
                    uc_contact.ckbSiaPanelLabel.Checked = (DialPrg.NumTel[index].SIAFlags & 2) == 0 ? false : true;
                    uc_contact.ckbSiaZoneLabel.Checked = (DialPrg.NumTel[index].SIAFlags & 4) == 0 ? false : true;
                    uc_contact.ckbSiaPointlabel.Checked = (DialPrg.NumTel[index].SIAFlags & 8) == 0 ? false : true;
                    uc_contact.cmbSiaType.Visible = false;
                    uc_contact.ckbSIA_SendMac.Visible = false;
                    uc_contact.lblSiaType.Visible = false;
                }

                // SelectedValue is set to 255 around the second type commit and back to 0 after
                // it; the real type is committed so the control arranges its fields for it, and
                // oldValueType records that type.
                uc_contact.SelectedValue = 255;
                //APrtura della schermata contatti per caricamento:
                uc_contact.cmbType.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Tipo);
                uc_contact.cmbType_SelectionChangeCommitted(uc_contact.cmbType, EventArgs.Empty);
                uc_contact.oldValueType = DialPrg.NumTel[index].Tipo;
                uc_contact.SelectedValue = 0;
                // The key counts as printable text only if all 32 bytes are in 32..126; otherwise
                // the type 0 view shows the hex box instead of the text box.
                bool verificaChiave = true;
                for (int i = 0; i < 32; i++)
                {
                    if (DialPrg.NumTel[index].Key[i] < 32 || DialPrg.NumTel[index].Key[i] > 126)
                        verificaChiave = false;
                }
                if (DialPrg.NumTel[index].Tipo == 0)
                {
                    if (!verificaChiave)
                        uc_contact.txtKey.Visible = verificaChiave;
                    uc_contact.txtKeyHex.Visible = !verificaChiave;
                }

                // A supervision time of 65535 stands for supervision off, so the box is unchecked
                // and its handler is run by hand to update the control.
                if (DialPrg.NumTel[index].SupervisionTime == 65535)
                {
                    uc_contact.ckbSupervision.Checked = false;
                    uc_contact.ckbSupervision_CheckedChanged(uc_contact.ckbSupervision, EventArgs.Empty);
                }

                //Controlli alla fine aggiunti per il caricamento su cella DIRT
                if (DialPrg.NumTel[index].Tipo == 2)
                {
                    if (DialPrg.NumTel[index].Opzioni.channel == 6)
                    {
                        uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.channel);
                    }
                    else
                    {
                        uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.channel);
                    }
                }
                if (DialPrg.NumTel[index].Tipo == 1 || DialPrg.NumTel[index].Tipo == 0)
                {
                    if (DialPrg.NumTel[index].Opzioni.channel == 6)
                    {
                        uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.channel);
                    }
                    else
                    {
                        uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.channel);
                    }
                }
                // Bits 0 to 3 of SIA_Mode are copied into val to pick the SIA type entry, and bit
                // 7 sets the send-MAC box; a failure here is ignored so the rest of the entry
                // still loads.
                try
                {
                    Byte val = 0;
                    val = AnchiseFunction.SetBit(val, 0, AnchiseFunction.IsBitSet(DialPrg.NumTel[index].SIA_Mode, 0));
                    val = AnchiseFunction.SetBit(val, 1, AnchiseFunction.IsBitSet(DialPrg.NumTel[index].SIA_Mode, 1));
                    val = AnchiseFunction.SetBit(val, 2, AnchiseFunction.IsBitSet(DialPrg.NumTel[index].SIA_Mode, 2));
                    val = AnchiseFunction.SetBit(val, 3, AnchiseFunction.IsBitSet(DialPrg.NumTel[index].SIA_Mode, 3));
                    uc_contact.cmbSiaType.SelectedValue = Convert.ToString(val);
                    uc_contact.ckbSIA_SendMac.Checked = (AnchiseFunction.IsBitSet(DialPrg.NumTel[index].SIA_Mode, 7));
                }
                catch
                {
                }
                uc_contact.cmbEncryption.SelectedIndex = DialPrg.NumTel[index].Encryption;
                uc_contact.txtPort.Value = Convert.ToDecimal(DialPrg.NumTel[index].Port);
                // CodCliente is decoded as UTF-8 over all its bytes, so zero padding written by
                // NumTelToStruct is part of the decoded text.
                uc_contact.txtCodCli.Text = new string(encoding.GetChars(DialPrg.NumTel[index].CodCliente));
                string keyAsci, keyHex;
                bool verificaKey = true;
                keyAsci = "";
                keyHex = "";
                keyAsci = ascii.GetString(DialPrg.NumTel[index].Key);
                uc_contact.txtKey.Text = keyAsci;
                string[] tt = keyAsci.Split(null);
                uc_contact.txtKey.Text = "";
                // The text box gets one character per key byte, all 32 of them, while verificaKey
                // records whether every byte is printable ASCII.
                for (int i = 0; i < 32; i++)
                {
                    uc_contact.txtKey.Text += Convert.ToChar(DialPrg.NumTel[index].Key[i]).ToString();
                    if (DialPrg.NumTel[index].Key[i] < 32 || DialPrg.NumTel[index].Key[i] > 126) verificaKey = false;
                }

                // A non-printable key checks the hex option so the key is edited as hex bytes.
                if (!verificaKey)
                    uc_contact.ckbEsadecimale.Checked = true;
                uc_contact.txtKeyHex.Text = "";
                // The number of hex bytes shown follows Encryption: 1 shows 16, 2 shows 24, 3 or
                // any other value shows 32. For example Encryption 1 lists only Key[0]..Key[15].
                int lungKey = 32;
                if (DialPrg.NumTel[index].Encryption == 1)
                {
                    lungKey = 16;
                }
                else if (DialPrg.NumTel[index].Encryption == 2)
                {
                    lungKey = 24;
                }
                else if (DialPrg.NumTel[index].Encryption == 3)
                {
                    lungKey = 32;
                }
                for (int i = 0; i < lungKey; i++)
                {
                    // Each byte is turned from decimal text to base 16 by
                    // AnchiseFunction.ConvertAny2Any and followed by a space; NumTelToStruct
                    // splits on that same space when reading back.
                    uc_contact.txtKeyHex.Text = uc_contact.txtKeyHex.Text + AnchiseFunction.ConvertAny2Any(DialPrg.NumTel[index].Key[i].ToString(), 10, 16) + " ";
                }
                if (DialPrg.NumTel[index].Tipo == 0)
                {
                    uc_contact.txtKey.Visible = verificaKey;
                    uc_contact.txtKeyHex.Visible = !verificaKey;
                }
                uc_contact.txtSupervisionTime.Value = Convert.ToUInt16(DialPrg.NumTel[index].SupervisionTime);

                if (DialPrg.NumTel[index].SupervisionTime == 65535)
                {
                    uc_contact.ckbSupervision.Checked = false;
                    uc_contact.ckbSupervision_CheckedChanged(uc_contact.ckbSupervision, EventArgs.Empty);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the contact editor's fields back into entry index of Dial, into the matching
        /// address-book recipient for type 6, and into the contacts grid row. Most fields are only
        /// written when their control holds a value, so empty controls keep what was stored before.
        /// </summary>
        private void NumTelToStruct(int index, ref T_RemoteDialCompactPrg Dial)
        {
            byte[] str = new byte[10];
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;
            // An empty label keeps the stored label.
            if (uc_contact.txtLabel.Text != "")
                Dial.NumTel[index].Label = uc_contact.txtLabel.Text;
            //Nel caso la schermata non fosse mai stata aperta o funziona il changecommitted oppure bisoga prendere
            //Il tipo come nel caricamento
            if (uc_contact.cmbType.SelectedValue != null)
            {
                //Tipo
                if (Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) > 0 && Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) < 255)
                {

                    if (uc_contact.txtAddress.Text != "")
                    {
                        // For type 6 the UTF-8 bytes go into the 100-byte recipient address,
                        // padded with 0.
                        if (Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) == 6)
                        {
                            str = encoding.GetBytes(uc_contact.txtAddress.Text);
                            for (int i = 0; i < 100; i++)
                            {
                                if (i < str.Length)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[index].Address[i] = str[i];
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[index].Address[i] = 0;
                            }
                        }
                        else
                        {
                            str = encoding.GetBytes(uc_contact.txtAddress.Text);
                            // Other types store at most 20 UTF-8 bytes in Numero, padded with
                            // 0xFF, which is where StruToNumTel stops reading. For example
                            // "0212345678" fills 10 bytes and sets the other 10 to 0xFF.
                            for (int i = 0; i < 20; i++)
                            {
                                if (i < str.Length)
                                    Dial.NumTel[index].Numero[i] = str[i];
                                else
                                    Dial.NumTel[index].Numero[i] = 0xFF;
                            }
                        }
                    }
                    // Types 2 and 3 rebuild SIAFlags from scratch with only the panel (2), zone
                    // (4) and point (8) label bits; their other bits are cleared.
                    if (Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) == 3) // SIA CONSENSO
                    {
                        Dial.NumTel[index].SIAFlags = 0;
                        if (uc_contact.ckbSiaPanelLabel.Checked)
                            Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 2);
                        if (uc_contact.ckbSiaZoneLabel.Checked)
                            Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 4);
                        if (uc_contact.ckbSiaPointlabel.Checked)
                            Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 8);
                    }
                    if (Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) == 2) //SIA IP
                    {
                        Dial.NumTel[index].SIAFlags = 0;
                        if (uc_contact.ckbSiaPanelLabel.Checked)
                            Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 2);
                        if (uc_contact.ckbSiaZoneLabel.Checked)
                            Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 4);
                        if (uc_contact.ckbSiaPointlabel.Checked)
                            Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 8);
                    }
                }
                else
                { //SIA 
                    // Reached for selected types 0 and 255. All eight flag bits are rebuilt from
                    // the check boxes, using the same bit layout StruToNumTel reads.
                    Dial.NumTel[index].SIAFlags = 0;
                    if (uc_contact.ckbSiaEventLabel.Checked)
                        Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 1);
                    if (uc_contact.ckbSiaPanelLabel.Checked)
                        Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 2);
                    if (uc_contact.ckbSiaZoneLabel.Checked)
                        Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 4);
                    if (uc_contact.ckbSiaPointlabel.Checked)
                        Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 8);
                    if (uc_contact.ckbSiaPointSet.Checked)
                        Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x10);
                    if (uc_contact.ckbSiaBlockSet.Checked)
                        Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x20);
                    if (uc_contact.ckbSIA_ZoneSet.Checked)
                        Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x40);
                    if (uc_contact.ckbSIA_IP2RX_compatible.Checked)
                        Dial.NumTel[index].SIAFlags = Convert.ToByte(Dial.NumTel[index].SIAFlags | 0x80);
                    if (uc_contact.txtAddress.Text != "")
                    {
                        if (uc_contact.cmbType.SelectedValue.ToString() == "0")
                        {
                            try
                            {
                                byte[] add = System.Net.IPAddress.Parse(uc_contact.txtAddress.Text).GetAddressBytes();
                                Dial.NumTel[index].IP = Convert.ToUInt32((Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(add[3] * 256) + add[2]) * 256) + add[1]) * 256 + add[0]);
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }


                if (uc_contact.cmbType.SelectedValue != null)
                {
                    // The stored type is taken from the combo; types 0, 1 and 2 also copy the
                    // selected channel, and type 2 rebuilds backupSMS as 0 or 1 from its box.
                    Dial.NumTel[index].Tipo = Convert.ToByte(uc_contact.cmbType.SelectedValue);
                    if (Dial.NumTel[index].Tipo == 1 || Dial.NumTel[index].Tipo == 0)
                    { //SIA
                        if (uc_contact.cmbChannel.SelectedValue != null)
                        {
                            if (Convert.ToByte(uc_contact.cmbChannel.SelectedValue.ToString()) != 6)
                            {
                                Dial.NumTel[index].Opzioni.channel = Convert.ToByte(uc_contact.cmbChannel.SelectedValue.ToString());
                            }
                            else
                            {
                                Dial.NumTel[index].Opzioni.channel = Convert.ToByte(uc_contact.cmbChannel.SelectedValue.ToString());
                            }
                        }

                    }
                    if (Dial.NumTel[index].Tipo == 2)
                    {
                        Dial.NumTel[index].Opzioni.backupSMS = 0;
                        if (uc_contact.ckbBackupSMS.Checked)
                            Dial.NumTel[index].Opzioni.backupSMS = 1;
                        if (uc_contact.cmbChannel.SelectedValue != null)
                        {
                            if (Convert.ToByte(uc_contact.cmbChannel.SelectedValue.ToString()) != 6)
                            {
                                Dial.NumTel[index].Opzioni.channel = Convert.ToByte(uc_contact.cmbChannel.SelectedValue.ToString());
                            }
                            else
                            {
                                Dial.NumTel[index].Opzioni.channel = Convert.ToByte(uc_contact.cmbChannel.SelectedValue.ToString());
                            }
                        }

                    }
                }
                else
                    Dial.NumTel[index].Tipo = 255;

                //lunghezza chiave 
                if (uc_contact.cmbEncryption.SelectedIndex >= 0)
                    Dial.NumTel[index].Encryption = Convert.ToByte(uc_contact.cmbEncryption.SelectedIndex);

                //Port
                if (uc_contact.txtPort.Value != 0)
                    Dial.NumTel[index].Port = Convert.ToUInt16(uc_contact.txtPort.Value);

                //Codice cliente
                if (uc_contact.txtCodCli.Text != "")
                {
                    // The customer code keeps at most 6 UTF-8 bytes, padded with 0; for example
                    // "1234" becomes 31 32 33 34 00 00.
                    str = encoding.GetBytes(uc_contact.txtCodCli.Text);
                    for (int i = 0; i < 6; i++)
                    {
                        if (i < str.Length)
                            Dial.NumTel[index].CodCliente[i] = str[i];
                        else
                            Dial.NumTel[index].CodCliente[i] = 0;
                    }
                }

                // The hex option box is looked up by name across all nested controls of the
                // editor.
                System.Windows.Forms.CheckBox ckbEsaTemp = (CheckBox)uc_contact.Controls.Find("ckbEsadecimale", true)[0];

                if (!ckbEsaTemp.Checked)
                {
                    //Chiave
                    if (uc_contact.txtKey.Text != "")
                    {
                        // In text mode each of the 32 key bytes is a character of the text, or a
                        // space (0x20) past its end. A character that cannot convert to a byte
                        // leaves the stored byte as it was.
                        for (int i = 0; i < 32; i++)
                        {
                            if (i < uc_contact.txtKey.Text.Length)
                            {
                                try
                                {
                                    Dial.NumTel[index].Key[i] = Convert.ToByte(Convert.ToChar(uc_contact.txtKey.Text.Substring(i, 1)));
                                }
                                catch (Exception)
                                {

                                }                              
                            }
                            else
                                Dial.NumTel[index].Key[i] = 0x20;
                        }
                    }
                }
                else
                {
                    string KeyHexTemp = string.Empty;
                    // In hex mode the text is split on spaces and each token is parsed as base 16.
                    // A token that fails to parse, and each position past the last token, becomes
                    // 0x20. For example "1A 2B" gives 0x1A, 0x2B and then spaces.
                    string[] TempOk = uc_contact.txtKeyHex.Text.Split(' ');
                    for (int i = 0; i < 32; i++)
                    {
                        if (i < TempOk.Length)
                        {
                            try
                            {
                                Dial.NumTel[index].Key[i] = Convert.ToByte(TempOk[i], 16);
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


            //Supervisione
            Dial.NumTel[index].SupervisionTime = Convert.ToUInt16(uc_contact.txtSupervisionTime.Value);

            if (uc_contact.cmbSiaType.SelectedValue != null)
            {
                // Only bits 0 to 3 and bit 7 of SIA_Mode are set from the SIA type combo and the
                // send-MAC box; its other bits keep their stored value. With no SIA type selected,
                // SIA_Mode is left as is.
                Byte val = Convert.ToByte(uc_contact.cmbSiaType.SelectedValue);
                Dial.NumTel[index].SIA_Mode = AnchiseFunction.SetBit(Dial.NumTel[index].SIA_Mode, 0, AnchiseFunction.IsBitSet(val, 0));
                Dial.NumTel[index].SIA_Mode = AnchiseFunction.SetBit(Dial.NumTel[index].SIA_Mode, 1, AnchiseFunction.IsBitSet(val, 1));
                Dial.NumTel[index].SIA_Mode = AnchiseFunction.SetBit(Dial.NumTel[index].SIA_Mode, 2, AnchiseFunction.IsBitSet(val, 2));
                Dial.NumTel[index].SIA_Mode = AnchiseFunction.SetBit(Dial.NumTel[index].SIA_Mode, 3, AnchiseFunction.IsBitSet(val, 3));
                Dial.NumTel[index].SIA_Mode = AnchiseFunction.SetBit(Dial.NumTel[index].SIA_Mode, 7, uc_contact.ckbSIA_SendMac.Checked);
            }

            //Aggiornamento rubrica
            dgRubrica.Rows[index].Cells[0].Value = Dial.NumTel[index].Label;
            // The type column shows a localized name looked up by StringheFunct.CercaStringa; a
            // type with no case here leaves the cell unchanged.
            switch (Dial.NumTel[index].Tipo)
            {
                case 255:
                    dgRubrica.Rows[index].Cells[1].Value = (StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111));
                    break;
                case 0:
                    dgRubrica.Rows[index].Cells[1].Value = (StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 122));
                    break;
                case 1:
                    dgRubrica.Rows[index].Cells[1].Value = (StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 118));
                    break;
                case 2:
                    dgRubrica.Rows[index].Cells[1].Value = (StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 112));
                    break;
                case 3:
                    dgRubrica.Rows[index].Cells[1].Value = (StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104));
                    break;
                case 4:
                    dgRubrica.Rows[index].Cells[1].Value = (StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 127));
                    break;
                case 5:
                    dgRubrica.Rows[index].Cells[1].Value = (StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 128));
                    break;
                case 6:
                    dgRubrica.Rows[index].Cells[1].Value = (StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 134));
                    break;
            }
            //Aggiorno intestazione azioni (dialer loader)
            for (int i = 0; i < 32; i++)
            {
                // Column 0 of the action grid is not a contact, so contact i heads column i + 1.
                // The labels come from the node's DialerCompact, so the headers follow any label
                // just saved there.
                dgAzioni.Columns[i + 1].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Label;
            }
        }

        /// <summary>
        /// When AggiornaStruttura is set, the form's values are written back by FormToStruct before
        /// the handle goes away.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                FormToStruct();
            }
            else
            {

            }
            base.OnHandleDestroyed(e);
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Calling the same path on form closing lets the save run while the form's controls
            // still hold their values.
            OnHandleDestroyed(new EventArgs());
        }

        private void btnCaricaFileLic_Click(object sender, EventArgs e)
        {
            pnl_bacnet.OpenLicense();
            // The activate button is enabled only when the license file exists under the
            // application's appLicenza folder after OpenLicense.
            string dir = Application.StartupPath + @"\appLicenza\blf_new";
            btnActive.Enabled = File.Exists(dir);
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            pnl_bacnet.ActivateLicense();
        }

        /// <summary>
        /// Shared by both RS485 combos; a Tag of "1" marks the first combo, so the other one is the
        /// one to compare against.
        /// </summary>
        private void cmbRS485_1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cmbSender = (ComboBox)sender;
            ComboBox cmbTemp = new ComboBox();
            if (cmbSender.Tag.ToString() == "1")
                cmbTemp = cmbRS485_2;
            else
                cmbTemp = cmbRS485_1;

            // The two ports may not share a function, except values 0 and 2. A clash shows an
            // error and resets the changed combo to 0.
            if (cmbSender.SelectedValue.ToString() == cmbTemp.SelectedValue.ToString() && cmbSender.SelectedValue.ToString() != "0" && cmbSender.SelectedValue.ToString() != "2")
            {
                MessageBox.Show(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 133), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbSender.SelectedValue = 0;
            }

            // Value 2 on either port enables the evacuation table button; this handler does not
            // disable it again.
            if (cmbRS485_1.SelectedValue.ToString() == "2" || cmbRS485_2.SelectedValue.ToString() == "2")
            {
                btnEvacTab.Enabled = true;
            }

            // Value 1 on either port enables the grouped RS485 settings and starts the count at 1;
            // otherwise the panel is disabled and the count set to 0.
            if (cmbRS485_1.SelectedValue.ToString() == "1" || cmbRS485_2.SelectedValue.ToString() == "1")
            {
                pnl485InGroups.Enabled = true;
                nudNum485.Value = 1;
                lbl485.Text = "1";
            }
            else
            {
                pnl485InGroups.Enabled = false;
                nudNum485.Value = 0;
            }
        }

        /// <summary>
        /// Shared by both RS232 combos, with the same Tag rule as the RS485 handler.
        /// </summary>
        private void cmbRS232_1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cmbSender = (ComboBox)sender;
            ComboBox cmbTemp = new ComboBox();
            if (cmbSender.Tag.ToString() == "1")
                cmbTemp = cmbRS232_2;
            else
                cmbTemp = cmbRS232_1;

            // For RS232 only value 0 may be shared by both ports; any other clash is reported and
            // the changed combo is reset to 0.
            if (cmbSender.SelectedValue.ToString() == cmbTemp.SelectedValue.ToString() && cmbSender.SelectedValue.ToString() != "0")
            {
                MessageBox.Show(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 133), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbSender.SelectedValue = 0;
            }


            // Value 1 on either port enables the pnlEspa panel, and value 3 or 4 on either port
            // enables the log printer panel; each is disabled otherwise.
            if (cmbRS232_1.SelectedValue.ToString() == "1" || cmbRS232_2.SelectedValue.ToString() == "1")
            {
                pnlEspa.Enabled = true;
            }
            else
                pnlEspa.Enabled = false;


            if (cmbRS232_1.SelectedValue.ToString() == "3" || cmbRS232_2.SelectedValue.ToString() == "3" || cmbRS232_1.SelectedValue.ToString() == "4" || cmbRS232_2.SelectedValue.ToString() == "4")
            {
                pnlLogPrinter.Enabled = true;
            }
            else
                pnlLogPrinter.Enabled = false;
        }
    }
}
