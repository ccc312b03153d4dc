/*
 * Copies the compact dialer screen into a T_RemoteDialCompactPrg structure and runs the
 * voice-message tools of the same control. FormToStructContact walks the contact cells of
 * tableLayoutPanel1 and fills Dial.NumTel by matching each child control's Name. ExtractPrg fills
 * channels, GPRS strings, option flags, action rows, SMS commands and GSM settings, and calls
 * NumTelToStruct for the selected contact row on the way. The voice handlers share the speaker
 * field: RiempiComboVoice lists installed voices, the buttons speak text or export it to an 8 kHz
 * 8-bit mono wave, and CreaFileAdpcm encodes a wave to packed 4-bit ADPCM, stores it in the node's
 * message table after the previous slot and writes a .bin copy beside the source. Text is copied
 * into fixed-size byte arrays, cut at the limit and padded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucDialerCompact : UserControl
    {
        /// <summary>
        /// Reads the first 32 cells of tableLayoutPanel1, so struct index i is the cell's position.
        /// A cell with no child controls is skipped; any other is cast to ucContact, and the
        /// controls of its first child container are handled by Name. A field whose control is
        /// empty (blank text, port 0, no encryption selected) leaves the value already in Dial.
        /// Some cases also read other controls (cmbType, cmbChannel, checkboxes) directly, so they
        /// don't depend on the order of the children.
        /// </summary>
        public void FormToStructContact(ref AnchiseGeneral.T_RemoteDialCompactPrg Dial)
        {
            byte[] tmp = new byte[10];
            System.Text.Encoding enc = System.Text.Encoding.UTF8;
            ucContact uc;

            // The panel must hold at least 32 controls; a shorter collection makes the Controls
            // indexer throw.
            for ( int i = 0 ; i < 32 ; i++ ) { 
                if ( tableLayoutPanel1.Controls[i].Controls.Count > 0)
                {
                    uc = (ucContact)tableLayoutPanel1.Controls[i];
                    for ( int j = 0 ; j < uc.Controls[0].Controls.Count ; j ++ ) { 
                        string[] tokens;
                        switch (uc.Controls[0].Controls[j].Name)
                        {
                            case "txtLabel":
                                // A blank label keeps the label already stored for this slot.
                                if ( ((TextBox)(uc.Controls[0].Controls[j])).Text != "" ) Dial.NumTel[i].Label = ((TextBox)(uc.Controls[0].Controls[j])).Text;
                                break;
                            case "txtAddress":
                                // Type 255 writes nothing from this box. Types 1 to 254 copy the
                                // text as bytes into Numero, and type 0 parses it as an IPv4
                                // address into IP.
                                if (Convert.ToByte(uc.cmbType.SelectedValue.ToString()) > 0 && Convert.ToByte(uc.cmbType.SelectedValue.ToString()) < 255 )
                                {
                                    if (((TextBox)(uc.Controls[0].Controls[j])).Text != "") {
                                        tmp = enc.GetBytes(((TextBox)(uc.Controls[0].Controls[j])).Text);
                                        for (int k = 0; k < 20; k++) {
                                            // Numero holds 20 bytes: longer UTF-8 text is cut and
                                            // shorter text is padded with 255, so "0123" gives
                                            // 0x30 0x31 0x32 0x33 followed by sixteen 0xFF.
                                            if (k < tmp.Length)Dial.NumTel[i].Numero[k] = tmp[k]; else Dial.NumTel[i].Numero[k] = 255;
                                        }
                                    }
                                    if (Convert.ToByte(uc.cmbType.SelectedValue.ToString()) == 3) {//SIA 
                                        // The flag byte is cleared first so unchecked boxes drop
                                        // their bits. Type 3 can only set values 2, 4 and 8, so
                                        // the event label and the other options never reach it.
                                        Dial.NumTel[i].SIAFlags = 0;
                                        if (uc.ckbSiaPanelLabel.Checked) Dial.NumTel[i].SIAFlags = Convert.ToByte(Dial.NumTel[i].SIAFlags | 2);
                                        if (uc.ckbSiaZoneLabel.Checked) Dial.NumTel[i].SIAFlags = Convert.ToByte(Dial.NumTel[i].SIAFlags | 4);
                                        if (uc.ckbSiaPointlabel.Checked) Dial.NumTel[i].SIAFlags = Convert.ToByte(Dial.NumTel[i].SIAFlags | 8);
                                    }
                                } else if (Convert.ToByte(uc.cmbType.SelectedValue.ToString()) == 0) {//SIA
                                    // Type 0 uses all eight bits: 1 event label, 2 panel, 4 zone,
                                    // 8 point label, 16 point set, 32 block set, 64 zone set, 128
                                    // IP2RX compatible. Event label plus zone label gives 1|4 = 5.
                                    Dial.NumTel[i].SIAFlags = 0;
                                    if (uc.ckbSiaEventLabel.Checked) Dial.NumTel[i].SIAFlags = Convert.ToByte(Dial.NumTel[i].SIAFlags | 1);
                                    if (uc.ckbSiaPanelLabel.Checked) Dial.NumTel[i].SIAFlags = Convert.ToByte(Dial.NumTel[i].SIAFlags | 2);
                                    if (uc.ckbSiaZoneLabel.Checked) Dial.NumTel[i].SIAFlags = Convert.ToByte(Dial.NumTel[i].SIAFlags | 4);
                                    if (uc.ckbSiaPointlabel.Checked) Dial.NumTel[i].SIAFlags = Convert.ToByte(Dial.NumTel[i].SIAFlags | 8);
                                    if (uc.ckbSiaPointSet.Checked) Dial.NumTel[i].SIAFlags = Convert.ToByte(Dial.NumTel[i].SIAFlags | 16);
                                    if (uc.ckbSiaBlockSet.Checked) Dial.NumTel[i].SIAFlags = Convert.ToByte(Dial.NumTel[i].SIAFlags | 32);
                                    if (uc.ckbSIA_ZoneSet.Checked) Dial.NumTel[i].SIAFlags = Convert.ToByte(Dial.NumTel[i].SIAFlags | 64);
                                    if (uc.ckbSIA_IP2RX_compatible.Checked) Dial.NumTel[i].SIAFlags = Convert.ToByte(Dial.NumTel[i].SIAFlags | 128);
                                    if (((TextBox)(uc.Controls[0].Controls[j])).Text != "") {
                                        // Text that is not an address makes IPAddress.Parse throw,
                                        // and nothing in this method catches it.
                                        byte[] addr= System.Net.IPAddress.Parse(((TextBox)(uc.Controls[0].Controls[j])).Text).GetAddressBytes();
                                        Dial.NumTel[i].IP = Convert.ToUInt32(((Convert.ToUInt32(addr[3]*256) + addr[2])*256 + addr[1]) * 256 + addr[0]);
                                    }
                                }
                                break;
                            case "cmbType":
                                // Convert.ToByte turns a null SelectedValue into 0. The channel is
                                // copied only for types 1 and 2, and only when a channel is
                                // selected.
                                Dial.NumTel[i].Tipo = Convert.ToByte(((ComboBox)(uc.Controls[0].Controls[j])).SelectedValue);
                                if( Dial.NumTel[i].Tipo == 1 )
                                {
                                    if(uc.cmbChannel.SelectedValue != null)
                                    {
                                        Dial.NumTel[i].Opzioni.channel = Convert.ToByte(uc.cmbChannel.SelectedValue.ToString());
                                    }
                                }
                                if(Dial.NumTel[i].Tipo == 2)
                                {
                                    // Reset first, so clearing the checkbox clears the stored
                                    // value.
                                    Dial.NumTel[i].Opzioni.backupSMS = 0;
                                    // The SMS backup value is just the enable bit 0x01.
                                    if (uc.ckbBackupSMS.Checked) Dial.NumTel[i].Opzioni.backupSMS = 0x01;
                                    if (uc.cmbChannel.SelectedValue != null)
                                    {
                                        Dial.NumTel[i].Opzioni.channel = Convert.ToByte(uc.cmbChannel.SelectedValue.ToString());
                                    }
                                }
                                break;
                            case "cmbEncryption":
                                // The stored code is the item's position in the combo, so the item
                                // order defines the values. No selection (-1) keeps the previous
                                // code.
                                if ( ((ComboBox)(uc.Controls[0].Controls[j])).SelectedIndex >= 0 )Dial.NumTel[i].Encryption = Convert.ToByte(((ComboBox)(uc.Controls[0].Controls[j])).SelectedIndex);
                                break;
                            case "txtPort":
                                // A port of 0 keeps the stored port. A value outside 0 to 65535
                                // would make Convert.ToUInt16 throw.
                                if (((NumericUpDown)(uc.Controls[0].Controls[j])).Value != 0 ) Dial.NumTel[i].Port = Convert.ToUInt16(((NumericUpDown)(uc.Controls[0].Controls[j])).Value);
                                break;
                            case "txtCodCli":
                                if (((TextBox)(uc.Controls[0].Controls[j])).Text != "") {
                                    tmp = enc.GetBytes(((TextBox)(uc.Controls[0].Controls[j])).Text);
                                    for (int k = 0; k < 6; k++) {
                                        // CodCliente holds 6 bytes, padded with zeros: "1234"
                                        // becomes 31 32 33 34 00 00.
                                        if (k < tmp.Length)Dial.NumTel[i].CodCliente[k] = tmp[k]; else Dial.NumTel[i].CodCliente[k] = 0;
                                    }
                                }
                                break;
                            case "txtKey":
                                // When hex mode is off, the key box is regenerated from the
                                // character box as space-separated hex before being parsed below.
                                // Only the first 32 ASCII characters are used. Single-digit values
                                // such as 0x0A are written without
                                // a leading zero.
                                if ( uc.Controls.Find("ckbEsadecimale", true).Length > 0) {
                                    CheckBox ck;
                                    ck = (CheckBox)(uc.Controls.Find("ckbEsadecimale", true)[0]);
                                    if (ck.Checked == false) {
                                        TextBox txtChr, txtHex;
                                        string Hex;
                                        txtChr = (TextBox)(uc.Controls.Find("txtKey", true)[0]);
                                        txtHex = (TextBox)(uc.Controls.Find("txtKeyHex", true)[0]);
                                        txtChr.Text = "";
                                        byte[] Key;
                                        Key = System.Text.Encoding.ASCII.GetBytes(txtHex.Text);
                                        Hex = "";
                                        // Each byte becomes uppercase hex plus a space, so "AB"
                                        // becomes "41 42 ". The result goes into the control named
                                        // txtKey, the same one parsed just below, so it must be
                                        // written before that read.
                                        for (int k = 0; k < 32 && k < Key.Length; k++) { Hex = Hex + Convert.ToString(Key[k], 16).ToUpper(); Hex = Hex + " "; }
                                        txtChr.Text = Hex;
                                    }
                                }
                                if(((TextBox)(uc.Controls[0].Controls[j])).Text != "" ) {
                                    // A null separator array splits on whitespace and drops empty
                                    // tokens. Each token is parsed as base-16 into Key, up to 32
                                    // bytes, and missing positions are set to 0: "41 42" gives
                                    // Key[0]=0x41, Key[1]=0x42, the rest 0. A token that isn't hex
                                    // or is above FF throws.
                                    tokens = ((TextBox)(uc.Controls[0].Controls[j])).Text.Split((string[])null, StringSplitOptions.RemoveEmptyEntries);//trovo la stringa
                                    for (int k = 0; k < 32; k++)
                                    {
                                        if (k < tokens.Length) Dial.NumTel[i].Key[k] = Convert.ToByte(tokens[k], 16); else Dial.NumTel[i].Key[k] = 0;
                                    }
                                }
                                break;
                            case "txtSupervisionTime":
                                // Unlike the other fields, this one is written every time,
                                // including 0.
                                Dial.NumTel[i].SupervisionTime = Convert.ToUInt16(((NumericUpDown)(uc.Controls[0].Controls[j])).Value);
                                break;
                        }//switch
                    }//for di inserimento all'interno di ogni contatto
                } // if di verifica Count
            }//for di scansione contatti (0-32) 
        }
        /// <summary>
        /// The whole body sits in a try with an empty catch. The first exception stops filling at
        /// that point, and DialPrg keeps every field written before it plus its old values for the
        /// rest. The order is: channels, GPRS, options, the selected contact row, actions, SMS
        /// commands, GSM.
        /// </summary>
        public void ExtractPrg (ref AnchiseGeneral.T_RemoteDialCompactPrg DialPrg)
        {
            System.Text.Encoding enc = System.Text.Encoding.UTF8;
            byte[] tmp;
            DataGridViewComboBoxCell cmb;
            try
            {
                // For each channel field, bit index 0 and the checkbox state are passed to
                // AnchiseFunction.SetBit, and the result is stored back.
                DialPrg.CommChannels.IP = AnchiseFunction.SetBit(DialPrg.CommChannels.IP, 0, ckbIP.Checked);
                DialPrg.CommChannels.GPRS = AnchiseFunction.SetBit(DialPrg.CommChannels.GPRS, 0, ckbGprs.Checked);
                DialPrg.CommChannels.GSM = AnchiseFunction.SetBit(DialPrg.CommChannels.GSM, 0, ckbGSM.Checked);
                DialPrg.CommChannels.PSTN = AnchiseFunction.SetBit(DialPrg.CommChannels.PSTN, 0, ckbPSTN.Checked);
                // Each text is UTF-8 encoded and copied into a zero-padded array: APN name, user,
                // password and greeting 30 bytes, Port 6, DomainName 100, UserName 16, URLs_Cloud
                // 220, SIA_Key 32. Port stays text, so "8080" is stored as 38 30 38 30 00 00. A
                // cut at the limit can split a multi-byte character.
                tmp = enc.GetBytes(txtAPN_Name.Text);
                for (int i = 0; i < 30; i++) { if (i < tmp.Length)DialPrg.GPRS.APN_Name[i] = tmp[i]; else DialPrg.GPRS.APN_Name[i] = 0x00; }
                tmp = enc.GetBytes(txtUser_APN.Text);
                for (int i = 0; i < 30; i++) { if (i < tmp.Length)DialPrg.GPRS.User_APN[i] = tmp[i]; else DialPrg.GPRS.User_APN[i] = 0x00; }
                tmp = enc.GetBytes(txtPass_APN.Text);
                for (int i = 0; i < 30; i++){if (i < tmp.Length)DialPrg.GPRS.Pass_APN[i] = tmp[i]; else DialPrg.GPRS.Pass_APN[i] = 0x00;}
                tmp = enc.GetBytes(txtGreeting.Text);
                for (int i = 0; i < 30; i++) { if (i < tmp.Length)DialPrg.GPRS.Greeting[i] = tmp[i]; else DialPrg.GPRS.Greeting[i] = 0x00; }
                tmp = enc.GetBytes(txtPort.Text);
                for (int i = 0; i < 6; i++) { if (i < tmp.Length) DialPrg.GPRS.Port[i] = tmp[i]; else DialPrg.GPRS.Port[i] = 0x00; }
                tmp = enc.GetBytes(txtDomainName.Text);
                for (int i = 0; i < 100; i++) { if (i < tmp.Length) DialPrg.GPRS.DomainName[i] = tmp[i]; else DialPrg.GPRS.DomainName[i] = 0x00; }
                tmp = enc.GetBytes(txtUserName.Text);
                for (int i = 0; i < 16; i++) { if (i < tmp.Length) DialPrg.GPRS.UserName[i] = tmp[i]; else DialPrg.GPRS.UserName[i] = 0x00; }
                tmp = enc.GetBytes(txtURLs_Cloud.Text);
                for (int i = 0; i < 220; i++) { if (i < tmp.Length) DialPrg.GPRS.URLs_Cloud[i] = tmp[i]; else DialPrg.GPRS.URLs_Cloud[i] = 0x00; }
                tmp = enc.GetBytes(txtSIA_Key.Text);
                for (int i = 0; i < 32; i++) { if (i < tmp.Length) DialPrg.GPRS.SIA_Key[i] = tmp[i]; else DialPrg.GPRS.SIA_Key[i] = 0x00; }
                // The AES mode is the combo's item position. With no selection the previous mode
                // is kept.
                if (cmbSIA_ModeAES.SelectedIndex >= 0) DialPrg.GPRS.SIA_ModeAES = Convert.ToByte(cmbSIA_ModeAES.SelectedIndex);
                // Convert.ToByte/ToUInt16 throw if a box holds a value the target type can't hold,
                // and the outer catch then ends the method early.
                DialPrg.Options.DelayMissingPSTN = Convert.ToUInt16(nudDelayMissingPSTN.Value);
                DialPrg.Options.CallAttempts = Convert.ToByte(nudCallAttempts.Value);
                DialPrg.Options.RepeatMessage = Convert.ToByte(nudRepeatMessage.Value);
                DialPrg.Options.VolumeVoce = Convert.ToByte(nudVolumeVoce.Value);
                DialPrg.Options.VolumeDTMF = Convert.ToByte(nudVolumeDTMF.Value);
                DialPrg.Options.VolumeToniIngPSTN = Convert.ToByte(nudVolumeToniIngPSTN.Value);
                DialPrg.Options.Flags = 0; //la variabile viene ricalcolata tutte le volte
                // Eleven bits are possible, 0x0001 to 0x0400. For example, PSTN check plus SIA
                // gives 0x0101.
                if (ckbCheckPSTN.Checked) DialPrg.Options.Flags |= 0x0001;
                if (ckbCheckGSM.Checked) DialPrg.Options.Flags |= 0x0002;
                if (ckbAllDigit.Checked) DialPrg.Options.Flags |= 0x0004;
                if (ckbAllVoice.Checked) DialPrg.Options.Flags |= 0x0008;
                if (ckbVoceDopo.Checked) DialPrg.Options.Flags |= 0x0010;
                if (ckbConfermaAst.Checked) DialPrg.Options.Flags |= 0x0020;
                if (ckbTonoSelect.Checked) DialPrg.Options.Flags |= 0x0040;
                if (ckbImpulsi.Checked) DialPrg.Options.Flags |= 0x0080;
                if (ckbSIA.Checked) DialPrg.Options.Flags |= 0x0100;
                if (ckbInvertiRipristino.Checked) DialPrg.Options.Flags |= 0x0200;
                if (ckbJamming.Checked) DialPrg.Options.Flags |= 0x0400;

                // Saves the contact row shown now into DialPrg; -1 means no row is selected.
                if (oldRowContacts >= 0) NumTelToStruct(oldRowContacts, ref DialPrg); //salvo la riga attuale
                for (int i = 0; i < dgAzioni.RowCount; i++)
                {
                    // Each grid row names its own target slot in the IndiceAction cell, so grid
                    // order doesn't have to match the Action array order.
                    int cur = Convert.ToInt32(dgAzioni.Rows[i].Cells["IndiceAction"].Value);
                    if (dgAzioni.Rows[i].Cells[0].Value != null)
                    {
                        // Labels longer than 19 characters are cut in the cell itself too, so the
                        // grid shows what was saved.
                        if (dgAzioni.Rows[i].Cells[0].Value.ToString().Length > 19) dgAzioni.Rows[i].Cells[0].Value = dgAzioni.Rows[i].Cells[0].Value.ToString().Substring(0, 19);
                        DialPrg.ActionLabel[cur] = dgAzioni.Rows[i].Cells[0].Value.ToString();
                    }
                    
                    // Columns 1 to 32 set bit j of MaskNumeri for contact j; a null cell converts
                    // to false. If a cell can't be converted, only this row's mask loop stops: the
                    // bits already set stay, and the later bits keep their old values.
                    try
                    {
                        for (byte j = 0; j < 32; j++){
                            DialPrg.Action[cur].MaskNumeri =AnchiseFunction.SetBit32(DialPrg.Action[cur].MaskNumeri, j, Convert.ToBoolean(dgAzioni.Rows[i].Cells[j + 1].Value));
                        }
                    }
                    catch (Exception) { }
                    
                    // Columns 33 to 36 hold the four voice-message indices and column 37 the SMS
                    // index; Convert.ToByte turns a null cell into 0.
                    DialPrg.Action[cur].MessaggiVocali[0] = Convert.ToByte(dgAzioni.Rows[i].Cells[33].Value);
                    DialPrg.Action[cur].MessaggiVocali[1] = Convert.ToByte(dgAzioni.Rows[i].Cells[34].Value);
                    DialPrg.Action[cur].MessaggiVocali[2] = Convert.ToByte(dgAzioni.Rows[i].Cells[35].Value);
                    DialPrg.Action[cur].MessaggiVocali[3] = Convert.ToByte(dgAzioni.Rows[i].Cells[36].Value);

                    DialPrg.Action[cur].IdxSms = Convert.ToByte(dgAzioni.Rows[i].Cells[37].Value);
                }
                // Exactly ten SMS command rows are read. Each text is cut to 19 bytes, and byte 19
                // is always set to zero.
                for (int i = 0; i < 10; i++)
                {
                    tmp = enc.GetBytes(dgSmsCommand.Rows[i].Cells[0].Value.ToString());
                    for (int j = 0; j < 19; j++)
                    {
                        if (j < tmp.Length) DialPrg.SmsCmdx[i].Text[j] = tmp[j]; else DialPrg.SmsCmdx[i].Text[j] = 0;
                    }
                    DialPrg.SmsCmdx[i].Text[19] = 0x00;
                    cmb = (DataGridViewComboBoxCell)dgSmsCommand.Rows[i].Cells[1];
                    // The combo's first item means no action and is stored as 0xFF. Any other item
                    // is stored one lower, so item 3 becomes action 2.
                    DialPrg.SmsCmdx[i].Action = (byte)cmb.Items.IndexOf(cmb.Value.ToString());
                    if (DialPrg.SmsCmdx[i].Action == 0) DialPrg.SmsCmdx[i].Action = 0xFF; else DialPrg.SmsCmdx[i].Action--;
                }
                DialPrg.Gsm.VolumeIn = Convert.ToByte(nudVolumeIn.Value);
                DialPrg.Gsm.VolumeOut = Convert.ToByte(nudVolumeOut.Value);
                DialPrg.Gsm.VolumeBalance = Convert.ToByte(nudVolumeBalance.Value);
                DialPrg.Gsm.NumSmsRedirect = Convert.ToByte(cmbNumSms.SelectedValue.ToString());
                byte bCredit;
                // If the text isn't a whole number from 0 to 255, the previous threshold is kept.
                if (byte.TryParse(txtCreditThreshold.Text, out bCredit))
                    DialPrg.Gsm.CreditThreshold = bCredit;
                DialPrg.Gsm.CreditCheckPeriod = Convert.ToByte(nudCreditCheckPeriod.Value);

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Handles clicks on the contact checkbox columns 1 to 32 only. It recalculates the event
        /// code for the selected action row and pushes it into the single ucBodyAction shown in
        /// pnlActionList. Any exception is ignored.
        /// </summary>
        private void dgAzioni_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= 1 && e.ColumnIndex <= 32)
                {
                    // CellContentClick fires before the checkbox value reaches the cell.
                    // Committing and ending the edit first lets TrovaCodiceEventoInviato see the
                    // new state.
                    dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    dgAzioni.EndEdit();
                    int ret = -1;
                    // oldRow is -1 when no action row is selected, and then nothing is
                    // recalculated.
                    if (oldRow >= 0) //protocollo
                    {
                        TrovaCodiceEventoInviato(ref ret, oldRow);
                        if(pnlActionList.Controls.Count == 1)
                        {
                            ucBodyAction uc = ((ucBodyAction)(pnlActionList.Controls[0]));
                            uc.protocollo = ret;
                            uc.AggiornaCodiceEventoInviato();
                        }
                    }
                }
            }
            catch (Exception) { }            
        }

        private void btnIntermittenze_Click(object sender, EventArgs e)
        {
            // A new synthesizer is created on every call, and the voice chosen in the combo is
            // applied to it.
            speaker = new System.Speech.Synthesis.SpeechSynthesizer();
            // "<select>" is the placeholder row, so choosing it leaves the synthesizer on its
            // default voice.
            if (cmbVoice.SelectedValue != null && cmbVoice.SelectedValue.ToString() != "<select>") speaker.SelectVoice(cmbVoice.SelectedValue.ToString());
            // System.Speech accepts Rate from -10 to 10 and Volume from 0 to 100; values outside
            // these ranges throw.
            speaker.Rate = Convert.ToInt32(speedUpDown.Value);
            speaker.Volume = Convert.ToInt32(volumeUpDown.Value);
            // SpeakAsync returns at once, so the button doesn't wait for playback to end.
            speaker.SpeakAsync(speakTextBox.Text);
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = fileTextBoxWave.Text;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileTextBoxWave.Text = saveFileDialog1.FileName;
            }
            else return;

            // Cancelling the dialog keeps the previous path and skips the export.
            if (fileTextBoxWave.Text == string.Empty)
            {
                // Reached only if the dialog returns OK with an empty name.
                MessageBox.Show("Please select a location to save the file.", "File not defined", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                try
                {
                    speaker = new System.Speech.Synthesis.SpeechSynthesizer();
                    if (cmbVoice.SelectedValue != null && cmbVoice.SelectedValue.ToString() != "<select>") speaker.SelectVoice(cmbVoice.SelectedValue.ToString());
                    speaker.Rate = Convert.ToInt32(speedUpDown.Value);
                    speaker.Volume = Convert.ToInt32(volumeUpDown.Value);

                    // 8000 Hz, 8-bit, mono is the format CreaFileAdpcm later reads sample by
                    // sample as 8-bit.
                    System.Speech.AudioFormat.SpeechAudioFormatInfo formatInfo = new System.Speech.AudioFormat.SpeechAudioFormatInfo(8000, System.Speech.AudioFormat.AudioBitsPerSample.Eight, System.Speech.AudioFormat.AudioChannel.Mono);
                    speaker.SetOutputToWaveFile(fileTextBoxWave.Text, formatInfo);

                    // Speak is synchronous, so the wave file is complete before Dispose releases
                    // it.
                    speaker.Speak(speakTextBox.Text);
                    speaker.Dispose();
                    MessageBox.Show("File written successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("There was an error writing the" +
                        " file.\n" + ex.Message, "File error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Fills the combo with one placeholder row and one row per installed voice. Indice holds
        /// the voice name used by SelectVoice, and Descrizione holds the text shown. speaker must
        /// already be assigned, because its voice list is read here. A voice whose culture display
        /// name matches the current culture becomes the selection, and the last such voice wins.
        /// With no match, the placeholder stays selected.
        /// </summary>
        public void RiempiComboVoice(ref MetroFramework.Controls.MetroComboBox cb) 
        {
            try
            {
                System.Data.DataSet ds = new DataSet();
                ds.Tables.Add();
                System.Data.DataColumn Column1 = new DataColumn("Indice", Type.GetType("System.String"));
                System.Data.DataColumn Column2 = new DataColumn("Descrizione", Type.GetType("System.String"));

                ds.Tables[0].Columns.Add(Column1);
                ds.Tables[0].Columns.Add(Column2);
                object[] temp = new object[2];

                temp = new object[2];
                temp[0] = "<select>";
                // The placeholder's value is the literal "<select>", which the other voice
                // handlers compare against.
                temp[1] = StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 110, true);
                ds.Tables[0].Rows.Add(temp);
                string DisplayName="";
                foreach (System.Speech.Synthesis.InstalledVoice voice in speaker.GetInstalledVoices())
                {
                    try
                    {
                       System.Speech.Synthesis.VoiceInfo info = voice.VoiceInfo;
                        temp = new object[2];
                        temp[0] = info.Name;
                        temp[1] = info.Name + " " + StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 111, true) + " " +  info.Culture?.ToString();
                        ds.Tables[0].Rows.Add(temp);
                        // If Culture is null, this line throws after the row was already added.
                        // The voice stays listed but can't become the default, and a message box
                        // reports it.
                        if (info.Culture.DisplayName == System.Globalization.CultureInfo.CurrentCulture.DisplayName) DisplayName = info.Name;
                    }
                    catch (Exception ex) {MessageBox.Show("FOREACH" + ex.Message); }

                }
                cb.DataSource = ds.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
                try
                {
                    if (DisplayName == "") cb.SelectedIndex = 0; else
                    {
                        cb.SelectedValue = DisplayName;
                        // The selected voice is also applied to the current speaker, so speaking
                        // works without another pick.
                        speaker.SelectVoice(cb.SelectedValue.ToString());
                    }
                }
                catch (Exception ex) { MessageBox.Show("SELECT" + ex.Message); }
                
            }
            catch (Exception ex) { MessageBox.Show ("RiempiComboVoice" + ex.Message); }
        }

        private void cmbVoice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if(cmbVoice.SelectedValue.ToString() != "<select>")
            {
                // Each committed choice other than the placeholder replaces speaker with a new
                // synthesizer using that voice.
                speaker = new System.Speech.Synthesis.SpeechSynthesizer();
                speaker.SelectVoice(cmbVoice.SelectedValue.ToString());
            }
        }
        private void btnCarica_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Wave Files (*.wav)|*.wav";
            op.ShowDialog();

            // A cancelled dialog leaves FileName empty, so nothing changes.
            if (op.FileName != "")
            {
                fileTextBoxWave.Text = op.FileName;
                // Clearing the in-memory samples makes CreaFileAdpcm read the chosen file rather
                // than the buffered audio.
                mActualWaveFile = null;
                CreaFileAdpcm();
            }
        }
        private void btnCrea_Click(object sender, EventArgs e)
        {
            CreaFileAdpcm();
        }
        private void CreaFileAdpcm()
        {
            int MessageItem = -1;
            // The selected row of the message list picks the slot; -1 means none, and nothing is
            // encoded.
            MessageItem = oldRowList;
            if (MessageItem >= 0)
            {

                CreaFileAdpcm(MessageItem);
                // Refreshes the message list so it shows the new slot addresses.
                RiempiList(ref lswVoiceMsg, 0, 0);

            }
        }
        /// <summary>
        /// Encodes the wave named in fileTextBoxWave, or the buffered mActualWaveFile samples, into
        /// the node's message slot index. Any exception shows the format message, including file
        /// I/O errors.
        /// </summary>
        private void CreaFileAdpcm(int index)
        {
            try
            {
                if (!System.IO.File.Exists(fileTextBoxWave.Text))
                {
                    System.Windows.Forms.MessageBox.Show("ERROR: File \"" + fileTextBoxWave.Text + "\" not found.");
                    return;
                }
                WAV.WAVFile WavOrg = new WAV.WAVFile();
                string pathWave = "";
                // Buffered samples are first written to a temporary 8 kHz 8-bit mono wave, named
                // with the index and the time, so WAVFile can open them. It is deleted at the end.
                if(mActualWaveFile != null)
                {
                    NAudio.Wave.WaveFormat format = new NAudio.Wave.WaveFormat(8000, 8, 1);
                    pathWave = System.IO.Path.GetDirectoryName(fileTextBoxWave.Text) + "\\" +  System.IO.Path.GetFileNameWithoutExtension(fileTextBoxWave.Text) +"_PREVIDIA_MSG_" + index.ToString() +"_" + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + ".wav"  ;
                    using (NAudio.Wave.WaveFileWriter writeWavFile = new NAudio.Wave.WaveFileWriter(pathWave, format))
                    {
                         writeWavFile.Write(mActualWaveFile.AudioSamples,0, mActualWaveFile.AudioSamples.Length);
                    }
                    WavOrg.Open(pathWave, WAV.WAVFile.WAVFileMode.READ);
                } else WavOrg.Open(fileTextBoxWave.Text, WAV.WAVFile.WAVFileMode.READ);
                WAV.IMAADPCM.ADPCMState state = new WAV.IMAADPCM.ADPCMState();
                WAV.WAVFile WAVFile1 = new WAV.WAVFile();
                int NumChannel = WavOrg.NumChannels;
                for (int i = 0; i < WavOrg.NumChannels; i++)
                {
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                    WAVFile1 = new WAV.WAVFile();
                    // For more than one channel, a separate file per channel is opened next to the
                    // source, with suffix _1, _2 and so on. A mono source is read directly.
                    if (WavOrg.NumChannels > 1)
                        WAVFile1.Open(System.IO.Path.GetDirectoryName(fileTextBoxWave.Text) + "\\" + System.IO.Path.GetFileNameWithoutExtension(fileTextBoxWave.Text)  + "_" + (i+1).ToString() + ".wav", WAV.WAVFile.WAVFileMode.READ_WRITE); 
                    else WAVFile1 = WavOrg;
                    byte[] data = new byte[2]; //2 sample 
                    // Samples are encoded in pairs, so an odd last sample is dropped. For example,
                    // DataSizeBytes 8008 at 1 byte per sample gives 8000 samples, 4000 pairs and
                    // 4000 output bytes.
                    int dimfile = (WAVFile1.DataSizeBytes - 8) / WAVFile1.BytesPerSample;
                    for (long j = 0; j < dimfile/2 ; j++)
                    {
                        data[0] = WAV.IMAADPCM.encodeADPCM(WAVFile1.GetNextSampleAs8Bit(), ref state);
                        data[1] = WAV.IMAADPCM.encodeADPCM(WAVFile1.GetNextSampleAs8Bit(), ref state);
                        // The two 4-bit codes are joined as binary strings, with data[1] in front
                        // as the high digits, and parsed base-2. Only the first byte BitConverter
                        // returns is written, which is the lowest byte on little-endian hosts.
                        memoryStream.Write(BitConverter.GetBytes(Convert.ToInt32(Utils.binaryString(data[1], 4) + Utils.binaryString(data[0], 4), 2)), 0, 1);
                    }
                    byte[] all = new byte[memoryStream.Length];
                    memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                    memoryStream.Read(all, 0, (int)memoryStream.Length);
                    memoryStream.Close();
                    // Slots are chained: slot 0 starts at 0, and slot n starts one past the end of
                    // slot n-1. With 4000 bytes in slot 0, it spans 0 to 4000 and slot 1 starts at
                    // 4001. The slot before must already be encoded, and later slots are not moved
                    // here.
                    if(index == 0)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].addr_inizio = 0;
                    else
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].addr_inizio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index - 1].addr_fine+1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].addr_fine = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].addr_inizio + Convert.ToUInt32(all.Length);
                    // codifica = 1 marks the slot as holding the ADPCM body stored just below.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].codifica = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Body[index].body = new byte[all.Length];
                    all.CopyTo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Body[index].body, 0);
                    // The encoded bytes are also saved next to the source as name_1.bin,
                    // name_2.bin and so on, overwriting any file already there.
                    System.IO.FileStream FileInfoStreamWrite1 = new System.IO.FileStream(System.IO.Path.GetDirectoryName(fileTextBoxWave.Text) + "\\" + System.IO.Path.GetFileNameWithoutExtension(fileTextBoxWave.Text)+"_" + (i+1).ToString() + ".bin", System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                    FileInfoStreamWrite1.Seek(0, System.IO.SeekOrigin.Begin);
                    FileInfoStreamWrite1.Write(all, 0, all.Length);
                    FileInfoStreamWrite1.Close();
                    WAVFile1.Close();
                    memoryStream.Close();
                    // A mono source ends after its single pass.
                    if (NumChannel == 1) break;
                }
                WavOrg.Close();
                // Removes the temporary wave made from the buffered samples. If there is none,
                // pathWave is empty and nothing is deleted.
                if (System.IO.File.Exists(pathWave)) System.IO.File.Delete(pathWave);
            }
            catch (Exception) {
                System.Windows.Forms.MessageBox.Show("ERROR: File not PCM encoding and/or 8 bit for sample!");
            }
        }

    }
}
