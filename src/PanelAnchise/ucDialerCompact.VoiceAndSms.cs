/*
 * Edits a dialer's voice-message and SMS slots and its action grid, and converts WAV audio to
 * packed 4-bit IMA ADPCM and plays it back. Each list handler writes the form fields of the
 * previously selected slot back into the DialerCompact record before it loads the newly selected
 * slot, using oldRowList for voice and oldRowListSms for SMS. The action grid does the same
 * through oldRow and a hosted ucBodyAction. Voice audio is packed as two ADPCM codes per byte and
 * decoded through one running state into 16-bit mono samples played at 8000 Hz. List icons come in
 * pairs: 0/1 mark empty and filled voice slots, 4/5 their selected forms, and 3/2 empty and filled
 * SMS slots.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace PanelAnchise
{
    public partial class ucDialerCompact : UserControl
    {
        /// <summary>
        /// Encodes the WAV file channel by channel into packed ADPCM bytes, writes each channel to
        /// "&lt;name&gt;_&lt;n&gt;.bin" beside the source, and leaves the last encoded channel in
        /// buffer. A missing file shows a message and returns with buffer unchanged.
        /// </summary>
        private void CreaFileAdpcm(string fileWave, ref byte[] buffer)
        {
            if (!File.Exists(fileWave))
            {
                MessageBox.Show("ERROR: File \"" + fileWave + "\" not found.");
                return;
            }

            // The input file stays open for the whole method and is closed only after the channel
            // loop ends.
            global::WAV.WAVFile inputWaveFile = new global::WAV.WAVFile();
            inputWaveFile.Open(fileWave, global::WAV.WAVFile.WAVFileMode.READ);

            // One encoder state is created before the loop and carried from channel to channel.
            global::WAV.IMAADPCM.ADPCMState adpcmState = new global::WAV.IMAADPCM.ADPCMState();
            global::WAV.WAVFile currentFile = new global::WAV.WAVFile();
            int numCh = inputWaveFile.NumChannels;
            for (int channelCount = 0; channelCount < inputWaveFile.NumChannels; channelCount++)
            {
                MemoryStream writer = new MemoryStream();

                currentFile = new global::WAV.WAVFile();
                // With more than one channel, each channel is read from a separate
                // "<name>_<n>.wav" file in the same directory, with n starting at 1. A mono file
                // is read directly.
                if (inputWaveFile.NumChannels > 1)
                {
                    
                    currentFile.Open(Path.GetDirectoryName(fileWave) + "\\" + Path.GetFileNameWithoutExtension(fileWave) + "_" + (channelCount+1) + ".wav", global::WAV.WAVFile.WAVFileMode.READ_WRITE);

                }
                else
                    currentFile = inputWaveFile;


                byte[] buffer2 = new byte[2];
                // Worked example: DataSizeBytes 16008 and BytesPerSample 2 give 8000 samples, so
                // the loop runs 4000 times and produces 4000 bytes.
                int numRun = (currentFile.DataSizeBytes - 8) / (currentFile.BytesPerSample);
                // Each pass consumes two 8-bit samples and emits one byte. With an odd sample
                // count, the last sample is not encoded.
                for (long count = 0; count < numRun / 2; count++)
                {
                    buffer2[0] = global::WAV.IMAADPCM.encodeADPCM(currentFile.GetNextSampleAs8Bit(), ref adpcmState);
                    buffer2[1] = global::WAV.IMAADPCM.encodeADPCM(currentFile.GetNextSampleAs8Bit(), ref adpcmState);
                    // The second code's 4-bit string is placed in front, so it becomes the high
                    // nibble and the first code the low nibble. Only the first of the four int
                    // bytes is written, which on little-endian hardware is the low byte holding
                    // that 8-bit value.
                    writer.Write(BitConverter.GetBytes(Convert.ToInt32(Utils.binaryString(buffer2[1], 4) + Utils.binaryString(buffer2[0], 4), 2)), 0, 1);
                }

                byte[] buffer3 = new byte[writer.Length];
                writer.Seek(0, SeekOrigin.Begin);
                writer.Read(buffer3, 0, (int)writer.Length);
                writer.Close();

                // buffer is reassigned on every channel, so with several channels the caller
                // receives the final channel's data.
                buffer = new byte[buffer3.Length];
                buffer3.CopyTo(buffer, 0);
                FileStream fs = new FileStream(Path.GetDirectoryName(fileWave) + "\\" + Path.GetFileNameWithoutExtension(fileWave) + "_" + (channelCount + 1) + ".bin", FileMode.Create, FileAccess.ReadWrite);
                fs.Seek(0, SeekOrigin.Begin);
                fs.Write(buffer3, 0, buffer3.Length);
                fs.Close();
                currentFile.Close();
                writer.Close();

                // Mono input stops here after the single pass, because currentFile is the same
                // object as inputWaveFile.
                if (numCh == 1) break;
            }
            inputWaveFile.Close();
        }
        /// <summary>
        /// Decodes packed ADPCM bytes into 16-bit PCM and starts playback. For example, 4000 bytes
        /// become 8000 samples and 16000 data bytes, one second at 8000 Hz.
        /// </summary>
        public void playFileBuffer(byte[] buffer)
        {
            // Each input byte holds two 4-bit codes, so the sample array is twice the byte count.
            Int16[] int16Samples = new Int16[buffer.Length * 2]; //log16 sono 2 campioni da 16 bit 

            global::WAV.IMAADPCM.ADPCMState adpcmState = new global::WAV.IMAADPCM.ADPCMState();

            // A single decoder state runs across all nibbles in order, so every sample depends on
            // all the ones decoded before it.
            for (int i = 0; i < buffer.Length; i++)
            {
                byte temp;
                // The low nibble is decoded first here, as the earlier sample. This matches the
                // packing in CreaFileAdpcm, where the low nibble holds the first sample.
                temp = Convert.ToByte(buffer[i] & 0x0F);
                int16Samples[(i * 2)] = global::WAV.IMAADPCM.decodeADPCM(temp, ref adpcmState);

                temp = Convert.ToByte(buffer[i] & 0xF0);
                temp = Convert.ToByte(temp >> 4);
                int16Samples[((i * 2)) + 1] = global::WAV.IMAADPCM.decodeADPCM(temp, ref adpcmState);
            }
            // Each Int16 is expanded to its two bytes in machine byte order to form the raw PCM
            // data block.
            byte[] dataBytes = int16Samples.SelectMany(v => BitConverter.GetBytes(v)).ToArray();
            // The 8000 Hz rate matches the rate btnLoadFrom_Click asks for when it converts a
            // loaded WAV file.
            var stream = new WAV.WaveMemoryStream(dataBytes, 8000, 16, 1);
            var player = new System.Media.SoundPlayer(stream._waveStream);
            player.Play();
        }

        /// <summary>
        /// Rebuilds the voice list with exactly 100 items in slot order, so item index equals the
        /// Message_Head index that structToFormVoice and FormTostructVoice use.
        /// </summary>
        public void RiempiList(ref ListView lw, byte nCent, byte LoopNum)
        {
            lw.Items.Clear();
            for (int i = 0; i < 100; i++)
            {
                // A slot counts as filled (icon 1) only when its start address is below its end
                // address. Cleared slots have both set to 0 and get icon 0.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[i].addr_inizio < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[i].addr_fine)
                {
                    object[] temp = new object[2];
                    temp[0] = (i + 1).ToString("000");
                    temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[i].Label;
                    lw.Items.Add(temp[1].ToString(), 1);
                }
                else
                {
                    object[] temp = new object[2];
                    temp[0] = (i + 1).ToString("000");
                    temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[i].Label;
                    lw.Items.Add(temp[1].ToString(), 0);
                }

            }
            return;
        }
        /// <summary>
        /// Plays the selected voice slot's stored body with the same nibble order and decoder as
        /// playFileBuffer.
        /// </summary>
        private void btnPlaly_Click(object sender, EventArgs e)
        {
            if (oldRowList >= 0)
            {
                // A start of 0 or more with an end of 0 is the state DeleteVoiceMsg and formatting
                // leave behind, so cleared slots produce no playback.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[oldRowList].addr_inizio >= 0 &&
                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[oldRowList].addr_fine == 0)
                    return;

                // Two samples per stored byte; an empty body gives an empty sample array.
                Int16[] int16Samples = new Int16[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Body[oldRowList].body.Length * 2]; //log16 sono 2 campioni da 16 bit 

                global::WAV.IMAADPCM.ADPCMState adpcmState = new global::WAV.IMAADPCM.ADPCMState();

                for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Body[oldRowList].body.Length; i++)
                {
                    byte temp;
                    temp = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Body[oldRowList].body[i] & 0x0F);
                    int16Samples[((i * 2))] = global::WAV.IMAADPCM.decodeADPCM(temp, ref adpcmState);

                    temp = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Body[oldRowList].body[i] & 0xF0);
                    temp = Convert.ToByte(temp >> 4);
                    // Here the high nibble goes to the odd slot and the low nibble to the even
                    // slot, which matches the packing order in CreaFileAdpcm, and the decode runs
                    // low-then-high through the single state in the same order.
                    int16Samples[(i * 2) + 1] = global::WAV.IMAADPCM.decodeADPCM(temp, ref adpcmState);
                }
                // Playback is asynchronous, so the handler returns while the sound is still
                // playing.
                byte[] dataBytes = int16Samples.SelectMany(v => BitConverter.GetBytes(v)).ToArray();
                var stream = new WAV.WaveMemoryStream(dataBytes, 8000, 16, 1);
                var player = new System.Media.SoundPlayer(stream._waveStream);
                player.Play();

            }
        }

        /// <summary>
        /// Loads the slot's label into the text box and sets the caption to a localized string plus
        /// the 1-based slot number. For example, index 4 shows "... 5".
        /// </summary>
        private void structToFormVoice(int index)
        {

            txtVoiceMsg.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].Label;
            // The caption text is looked up by the numeric keys 228 and 101 in the global string
            // table.
            lblVoiceMsg.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 101, true) + " " + (index + 1);
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].addr_inizio < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].addr_fine)
            {
                lswVoiceMsg.Items[index].ImageIndex = 1;
            }
            else
            {
                lswVoiceMsg.Items[index].ImageIndex = 0;
            }
        }
        /// <summary>
        /// Writes the edited label back to the slot and refreshes that list item's icon and text.
        /// </summary>
        private void FormTostructVoice(int index)
        {
            // The comparison has to come before the assignment; after it the two values would
            // always match and changeLabel would never be set.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].Label != txtVoiceMsg.Text) changeLabel = true;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].Label = txtVoiceMsg.Text;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].addr_inizio < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].addr_fine)
            {
                lswVoiceMsg.Items[index].ImageIndex = 1;
            }
            else
            {
                lswVoiceMsg.Items[index].ImageIndex = 0;
            }
            lswVoiceMsg.Items[index].Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[index].Label;
        }

        /// <summary>
        /// Undoes the selection icons set by SelectItem: 4 goes back to empty (0) and every other
        /// non-empty icon becomes filled (1).
        /// </summary>
        private void ResetIcons()
        {
            foreach (ListViewItem item in lswVoiceMsg.Items)
            {
                if (item.ImageIndex == 4 || item.ImageIndex == 0)
                {
                    item.ImageIndex = 0;
                }
                else
                {
                    item.ImageIndex = 1;
                }
            }
        }

        /// <summary>
        /// Normalizes SMS icons: 7 and 3 become the empty icon 3, and every other icon becomes the
        /// filled icon 2.
        /// </summary>
        private void ResetSMSIcons()
        {
            foreach (ListViewItem item in lswSms.Items)
            {
                if (item.ImageIndex == 7 || item.ImageIndex == 3)
                {
                    item.ImageIndex = 3;
                }
                else
                {
                    item.ImageIndex = 2;
                }
            }
        }

        /// <summary>
        /// The load, text-to-speech and record buttons work only while a voice slot is selected.
        /// </summary>
        private void DisplaySettings(int count)
        {
            btnLoadFrom.Enabled = count > 0;
            btnTextToSpech.Enabled = count > 0;
            btnRecFrom.Enabled = count > 0;

            // With two or more items selected, neither panel is moved, so whichever panel was in
            // front stays there.
            if (count == 0)
            {
                pnlNoSelect.BringToFront();
            }
            else if (count == 1)
            {
                pnlVoiceSettings.BringToFront();
            }
        }

        private void DisplaySMSSettings(int count)
        {
            if (count == 0)
            {
                pnlNoSMS.BringToFront();
            }
            else if (count == 1)
            {
                pnlSmsSettings.BringToFront();
            }
        }
        /// <summary>
        /// Icons are reset before the selection is examined, so a previous selection mark never
        /// remains after the change.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetIcons();

            try
            {
                ListView lv = ((ListView)sender);
                DisplaySettings(lv.SelectedItems.Count);

                // When nothing is selected or updateOnChange is false, the panels still update but
                // no slot data is saved or loaded.
                if (lv.SelectedItems.Count == 0) return;
                if (!updateOnChange) return;
                int NextSelectedItemIndex = lv.SelectedIndices[0];

                if (NextSelectedItemIndex >= 0)
                {
                    // The old slot is saved before oldRowList moves; reversing this would write
                    // the text box into the new slot. Any exception in this path is caught and
                    // ignored.
                    if (oldRowList >= 0)
                        FormTostructVoice(oldRowList);
                    oldRowList = NextSelectedItemIndex;
                    structToFormVoice(oldRowList);
                }
            }
            catch (Exception ex)
            {
            }
        }
        
        /// <summary>
        /// Reads the IndiceAction value of the first selected row, or -1 when no row is selected or
        /// that cell is null.
        /// </summary>
        private void dgAzioni_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dg = ((DataGridView)sender);
            int temp = -1;
            foreach (DataGridViewRow r in dg.Rows)
            {
                if (r.Selected)
                {
                    if (r.Cells["IndiceAction"].Value != null)
                        temp = Convert.ToByte(r.Cells["IndiceAction"].Value.ToString());
                    break;
                }
            }
            // Delete and clear are enabled only for IndiceAction values above 1, so actions 0 and
            // 1 cannot be removed from here.
            btnActionDel.Enabled = temp > 1 ? true : false;
            btnClear.Enabled = temp > 1 ? true : false;
            if (temp >= 0)
            {
                // While onLoad is set the action panel is left untouched, so selection changes
                // made during loading neither save nor load action data.
                if (!onLoad)
                {
                    pnlActionList.BringToFront();

                    // The current ucBodyAction is disposed and the grid edits are committed for
                    // the previous row before the panel is rebuilt for the new index.
                    if (oldRow >= 0)
                    {
                        UnBodyActionToStruct(0, oldRow);
                        oldRow = temp;
                    }
                    else
                        oldRow = temp;

                    StructToUnBodyAction(0, temp);
                }

            }
            else
                pnlActionNoSelect.BringToFront();
        }

        /// <summary>
        /// Replaces the action panel with a new ucBodyAction bound by reference to
        /// Action[index].BodyAction, so edits in that control go straight into the record.
        /// </summary>
        private void StructToUnBodyAction(int p, int index)
        {
            pnlActionList.Controls.Clear();

            // _A is passed into the control, so slot 5 is set to the action index first.
            _A[5] = index;
            int CodiceEventoInviato = -1;
            TrovaCodiceEventoInviato(ref CodiceEventoInviato, index);
            ucBodyAction ucB = new ucBodyAction(ref _Main,ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].BodyAction, CodiceEventoInviato);
            ucB.Dock = DockStyle.Fill;
            ucB.Height = this.Height;
            ucB.typeBodyAction = 3;// DialerCompact
            ucB.protocollo = CodiceEventoInviato;
            pnlActionList.Controls.Add(ucB);
            pnlActionList.Refresh();
        }

        /// <summary>
        /// Sets CodiceEventoInviato to 11 when every checked channel of the action's row has Tipo
        /// 0, and to 7 when every one has Tipo 1. In any other case it leaves the value unchanged;
        /// callers pass -1.
        /// </summary>
        private void TrovaCodiceEventoInviato(ref int CodiceEventoInviato, int index)
        {
            // -1 marks a channel that is not checked in this row.
            int[] TipoCanali = new int[32];
            for (int i = 0; i < 32; i++)
            {
                TipoCanali[i] = -1;
            }
            // Only the first row whose IndiceAction equals index is scanned. If no row matches,
            // every entry stays -1 and the result is unchanged.
            for (int riga = 0; riga < dgAzioni.RowCount; riga++)
            {
                if (index == Convert.ToInt32(dgAzioni.Rows[riga].Cells["IndiceAction"].Value))
                {
                    for (int colonna = 0; colonna < 32; colonna++)
                    {
                        // Grid columns 1 to 32 map to NumTel entries 0 to 31.
                        if (Convert.ToBoolean(dgAzioni.Rows[riga].Cells[colonna + 1].Value))
                        {
                            TipoCanali[colonna] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[colonna].Tipo;
                        }
                    }
                    break;
                }

            }
            // The first checked channel with Tipo 0 or 1 sets the reference type; channels of
            // other types are skipped here.
            int TipoCanaliSelected = -1;
            for (int i = 0; i < 32; i++)
            {
                if (TipoCanali[i] == 0) {TipoCanaliSelected = 0; break; }
                else if (TipoCanali[i] == 1) {TipoCanaliSelected = 1; break; }
            }

            // Any checked channel whose type differs from the reference cancels the result. For
            // example, Tipo 1 and 1 give 7; Tipo 0 and 1 give no change; Tipo 1 and 4 give no
            // change; Tipo 4 alone gives no change.
            if (TipoCanaliSelected >= 0 )
            {
                bool result = true;
                for (int i = 0; i < 32; i++)
                {
                    if (TipoCanali[i] >= 0)
                        if (TipoCanaliSelected != TipoCanali[i]) { result = false; break; }
                }
                if (result)
                {
                    if (TipoCanaliSelected == 0) CodiceEventoInviato = 11;
                    else if (TipoCanaliSelected == 1) CodiceEventoInviato = 7;
                }
            }
        }

        /// <summary>
        /// Closes out editing of the previous action: disposes the hosted ucBodyAction, commits
        /// pending grid edits, and caps column 0 text at 19 characters on every row.
        /// </summary>
        private void UnBodyActionToStruct(int p, int oldRow)
        {
            // The cast assumes the only control in the panel is the ucBodyAction added by
            // StructToUnBodyAction.
            if (pnlActionList.Controls.Count == 1)
            {
                ucBodyAction u = (ucBodyAction)pnlActionList.Controls[0];
                u.Dispose();
            }

            // The commit must run before the loop so a name still being typed is included in the
            // truncation.
            dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dgAzioni.EndEdit();

            for (int riga = 0; riga < dgAzioni.RowCount; riga++)
            {
                int index = Convert.ToInt32(dgAzioni.Rows[riga].Cells["IndiceAction"].Value);
                if (dgAzioni.Rows[riga].Cells[0].Value != null)
                {
                    if (dgAzioni.Rows[riga].Cells[0].Value.ToString().Length > 19)
                        dgAzioni.Rows[riga].Cells[0].Value = dgAzioni.Rows[riga].Cells[0].Value.ToString().Substring(0, 19);
                }

            }
        }

        /// <summary>
        /// Clears the selected voice slot to the empty state (addresses 0 and 0, codifica 1, empty
        /// body), then rebuilds the list and reloads the same slot.
        /// </summary>
        public void DeleteVoiceMsg()
        {
            if (oldRowList < 0)
                return;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[oldRowList].addr_inizio = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[oldRowList].addr_fine = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[oldRowList].codifica = 1;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Body[oldRowList].body = new byte[0];
            // While the list is rebuilt, oldRowList reads -1, so code that checks it for a current
            // slot finds none. The saved index is restored afterwards.
            int backup = oldRowList;
            oldRowList = -1;
            RiempiList(ref lswVoiceMsg, 0, 0);
            oldRowList = backup;
            structToFormVoice(oldRowList);
        }

        private void btnElimina_Click(object sender, EventArgs e)
        {
            DeleteVoiceMsg();
        }

        /// <summary>
        /// After confirmation, clears all 100 voice slots the same way DeleteVoiceMsg clears one,
        /// then selects slot 0.
        /// </summary>
        private void btnFormatta_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 156, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                for (int i = 0; i < 100; i++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[i].addr_inizio = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[i].addr_fine = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[i].codifica = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Body[i].body = new byte[0];
                }
                // Slot 0 becomes current after formatting, whichever slot was selected before.
                oldRowList = -1;
                RiempiList(ref lswVoiceMsg, 0, 0);
                oldRowList = 0;
                structToFormVoice(oldRowList);
            }
        }

        /// <summary>
        /// After confirmation, empties the body of 100 SMS entries but keeps their labels, and
        /// leaves no SMS slot current.
        /// </summary>
        private void btnFormatSms_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 155, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                for (int i = 0; i < 100; i++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[i].body = "";
                }
                txtBodySms.Text = "";
                oldRowListSms = -1;
                RiempiListSms(ref lswSms, 0, 0);
            }
        }

        /// <summary>
        /// Rebuilds the SMS list from the first 32 entries only, in slot order, so item index
        /// equals the Sms index.
        /// </summary>
        private void RiempiListSms(ref ListView lw, int p1, int p2)
        {
            lw.Items.Clear();
            // The p1 and p2 arguments play no part in the rebuild.
            for (int i = 0; i < 32; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[i].body != ""  )
                {
                    object[] temp = new object[2];
                    temp[0] = (i + 1).ToString("000");
                    // An empty label is replaced by a numbered name; for example, entry index 4
                    // shows "Sms Message 005".
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[i].Label != "")
                        temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[i].Label;
                    else
                        temp[1] = "Sms Message " + (i + 1).ToString("000");
                    lw.Items.Add(temp[1].ToString(), 2);
                }
                else
                {
                    object[] temp = new object[2];
                    temp[0] = (i + 1).ToString("000");
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[i].Label != "")
                        temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[i].Label;
                    else
                        temp[1] = "Sms Message " + (i + 1).ToString("000");
                    lw.Items.Add(temp[1].ToString(), 3);
                }
            }
            return;
        }

        /// <summary>
        /// Empties the selected SMS body; the label stays and oldRowListSms still points at the
        /// same slot.
        /// </summary>
        public void EliminaSms()
        {
            if (oldRowListSms < 0)
                return;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[oldRowListSms].body = "";
            txtBodySms.Text = "";
            RiempiListSms(ref lswSms, 0, 0);
        }

        private void btnEliminSms_Click(object sender, EventArgs e)
        {
            EliminaSms();
        }

        /// <summary>
        /// Saves the previous SMS slot's fields and loads the first selected item's slot. Unlike
        /// the voice handler, there is no updateOnChange check.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetSMSIcons();
            ListView lw = ((ListView)sender);

            int NextSelectedItemIndex = -1;

            DisplaySMSSettings(lw.SelectedItems.Count);

            // Only the first selected item counts; if none is selected, the index stays -1 and no
            // data moves.
            foreach (ListViewItem item in lw.Items)
            {
                if (item.Selected)
                {
                    NextSelectedItemIndex = item.Index;
                    break;
                }
            }

            // When oldRowListSms is -1, as after btnNewSms_Click or formatting, nothing is written
            // back, so the current text box content is discarded.
            if (NextSelectedItemIndex >= 0)
            {
                if (oldRowListSms >= 0)
                {
                    FormTostructSms(oldRowListSms);
                    oldRowListSms = NextSelectedItemIndex;

                }
                else
                {
                    oldRowListSms = NextSelectedItemIndex;

                }
                structToFormSms(oldRowListSms);
            }
        }

        /// <summary>
        /// Detaching the current slot first keeps the cleared text box from being saved over it on
        /// the next selection change.
        /// </summary>
        private void btnNewSms_Click(object sender, EventArgs e)
        {
            oldRowListSms = -1;
            NewSms();
        }

        /// <summary>
        /// Fills the SMS editor from the slot and sets the icon to 2 for a non-empty body or 3 for
        /// an empty one.
        /// </summary>
        private void structToFormSms(int index)
        {
            txtBodySms.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[index].body;
            lblSms.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true) + " " + (index + 1);
            txtLabelSms.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[index].Label;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[index].body != "")
            {
                lswSms.Items[index].ImageIndex = 2;
            }
            else
            {
                lswSms.Items[index].ImageIndex = 3;
            }
        }
        /// <summary>
        /// Copies the SMS editor fields into the slot and updates that list item's icon and text.
        /// </summary>
        private void FormTostructSms(int index)
        {
            // As with voice slots, the label difference is checked before the label is
            // overwritten.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[index].Label != txtLabelSms.Text) changeLabel = true;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[index].Label = txtLabelSms.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[index].body = txtBodySms.Text;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[index].body != "")
            {
                lswSms.Items[index].ImageIndex =  2;
            }
            else
            {
                lswSms.Items[index].ImageIndex = 3;
            }
            lswSms.Items[index].Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[index].Label;
        }

        /// <summary>
        /// Clears only the body text box; the label box and every slot are left as they are.
        /// </summary>
        private void NewSms()
        {
            newSms = -1;
            txtBodySms.Text = "";
        }

        /// <summary>
        /// Does nothing while no SMS slot is current.
        /// </summary>
        private void btnSaveSms_Click(object sender, EventArgs e)
        {
            if (oldRowListSms >= 0)
                FormTostructSms(oldRowListSms);
        }

        /// <summary>
        /// For channel columns 1 to 32, pushes a recomputed event code into the hosted ucBodyAction
        /// and locks channels whose Tipo is 4, 5 or 6. For column 0, caps the name at 19
        /// characters. Exceptions are caught and ignored.
        /// </summary>
        private void dgAzioni_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.ColumnIndex >= 1) && (e.ColumnIndex <= 32))
                {
                    int CodiceEventoInviato = -1;
                    // The event code is recomputed for oldRow, the action currently shown in the
                    // panel, and then passed to the live control.
                    if (oldRow >= 0)
                    {
                        TrovaCodiceEventoInviato(ref CodiceEventoInviato, oldRow);
                        if (pnlActionList.Controls.Count == 1)
                        {

                            ucBodyAction u = (ucBodyAction)pnlActionList.Controls[0];
                            u.protocollo = CodiceEventoInviato;
                            u.AggiornaCodiceEventoInviato();
                        }
                    }


                    int index = e.ColumnIndex;
                    // Column n corresponds to NumTel[n - 1]; for example, editing column 3 checks
                    // NumTel[2].
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[index - 1].Tipo == 4) ||
                        (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[index - 1].Tipo == 5) ||
                        (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[index - 1].Tipo == 6))
                    {
                        // Such a channel's whole column becomes read-only and this cell is forced
                        // to unchecked; any other channel type makes the column editable again.
                        dgAzioni.Columns[index].ReadOnly = true;
                        dgAzioni.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)dgAzioni.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        check.Value = false;
                        dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        dgAzioni.EndEdit();
                    }
                    else
                    {
                        dgAzioni.Columns[index].ReadOnly = false;
                    }
                }
                else if (e.ColumnIndex == 0)
                {
                    // Uses the same 19-character limit that UnBodyActionToStruct applies to every
                    // row.
                    if (dgAzioni.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        if (dgAzioni.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Length > 19)
                            dgAzioni.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dgAzioni.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Substring(0, 19);
                    }
                }
            }
            catch (Exception) { }
        }

        private void dgRubrica_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Sends the save command for fileRec first and the close command second, both for the
        /// recsound target.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            record("save recsound " + fileRec, "", 0, 0);
            record("close recsound", "", 0, 0);
        }

        private void splitContainerSms_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick a WAV file and converts it at 8000 Hz, the same rate playback uses.
        /// </summary>
        private void btnLoadFrom_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Wave Files (*.wav)|*.wav";
            op.ShowDialog();
           // The dialog result is not checked; a cancelled dialog leaves FileName empty, and that
           // alone skips the conversion.
           if (op.FileName != "")
            {
                fileTextBoxWave.Text = op.FileName;
                
                int _samplingRate = 8000;

                mActualWaveFile = new WaveFileConvert(fileTextBoxWave.Text, _samplingRate);

                this.CreaFileAdpcm();
            }
        }
       
        /// <summary>
        /// Opens the voice dialog in text-to-speech mode (_type 0) for the current slot, then
        /// rebuilds the list and selects the slot the dialog reports back in _index.
        /// </summary>
        private void btnTextToSpech_Click(object sender, EventArgs e)
        {
            FormVoiceMsg fv = new FormVoiceMsg(ref _Main, ref _Ram_Globale, _A);
            fv._index = oldRowList;
            fv._type = 0;
            fv.ShowDialog();
            // oldRowList is held at 0 during the rebuild and then taken from the dialog, which may
            // return a different slot than it was given.
            oldRowList = 0;
            RiempiList(ref lswVoiceMsg, 0, 0);
            oldRowList = fv._index;
            structToFormVoice(oldRowList);
            SelectItem(oldRowList);
        }

        /// <summary>
        /// Same flow as btnTextToSpech_Click, but with the dialog in record mode (_type 1).
        /// </summary>
        private void btnRecFrom_Click(object sender, EventArgs e)
        {
            FormVoiceMsg fv = new FormVoiceMsg(ref _Main, ref _Ram_Globale,_A);
            fv._index = oldRowList;
            fv._type = 1;// RECORD
            fv.ShowDialog();
            oldRowList = 0;
            RiempiList(ref lswVoiceMsg, 0, 0);
            oldRowList = fv._index;
            structToFormVoice(oldRowList);
            SelectItem(oldRowList);
        }

        /// <summary>
        /// Marks an item as selected: empty (0) becomes 4, and anything else becomes 5, the filled
        /// selected icon. An out-of-range index, such as -1, is caught and ignored.
        /// </summary>
        private void SelectItem(int index)
        {
            try
            {
                lswVoiceMsg.Items[index].ImageIndex = lswVoiceMsg.Items[index].ImageIndex == 0 ? 4 : 5;
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Paints the header cells of channel columns 1 to 32 with vertical text and fixes those
        /// columns at 25 pixels wide.
        /// </summary>
        private void dgAzioni_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.RowIndex == -1) && ((e.ColumnIndex >= 1) && (e.ColumnIndex <= 32)))
            {
                e.PaintBackground(e.ClipBounds, true);

                // Working through the transforms, a drawing point (px, py) lands on screen at (py,
                // w - px), where w is the text width. The text therefore starts at (cellRect.X,
                // ColumnHeadersHeight - cellRect.Y) and runs upward. The later rotate and
                // translate undo both steps in reverse order.
                Rectangle cellRect = dgAzioni.GetColumnDisplayRectangle(e.ColumnIndex, true);
                Size txtSize = TextRenderer.MeasureText(e.Value.ToString(), e.CellStyle.Font);
                // The header grows to at least the text width. For example, text 60 pixels wide
                // under a 40-pixel header sets the height to 60; under an 80-pixel header the
                // drawing x becomes cellRect.Y - 20.
                if (dgAzioni.ColumnHeadersHeight < txtSize.Width)
                {
                    //Force update to bounds here
                    dgAzioni.ColumnHeadersHeight = txtSize.Width;
                }
                //Translate the point on which to draw the text. 
                e.Graphics.TranslateTransform(0, txtSize.Width);
                //Rotate on 270 degree
                e.Graphics.RotateTransform(-90);
                //draw the string at the location specified( X and Y are switched)
                e.Graphics.DrawString(
                            e.Value.ToString(),
                            this.Font,
                            System.Drawing.Brushes.White,
                            new PointF(cellRect.Y - (dgAzioni.ColumnHeadersHeight - txtSize.Width), cellRect.X)
                            );
                //have to rotate back other wise DGV column header text will look odd 
                e.Graphics.RotateTransform(90);

                //point new point for notmal text
                e.Graphics.TranslateTransform(0, -txtSize.Width);


                // Marking the event handled stops the grid from painting its own horizontal header
                // text over the rotated text.
                e.Handled = true;
                dgAzioni.Columns[e.ColumnIndex].Width = 25;
            }

        }

    }
}
