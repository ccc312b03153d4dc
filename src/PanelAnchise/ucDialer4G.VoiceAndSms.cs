/*
 * Encodes wave audio into packed 4-bit IMA ADPCM bodies for the dialer's 100 voice slots, plays
 * such bodies back as 8 kHz 16-bit audio, and drives this control's voice, SMS and action editors.
 * All slots live in _Ram_Globale at LanCluster[_A[0]].Nodo[_A[1]], and the list views hold one
 * item per slot, so a list index is also a slot index. Selection handlers save the form into the
 * previously selected slot (oldRowList, oldRowListSms) before moving that field and loading the
 * new slot. The action grid hosts one ucBodyAction editor at a time, rebuilt on each row change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using System.Windows.Forms;
using WAV;
using WAV;

namespace PanelAnchise
{
    public partial class ucDialer4G : UserControl
    {
        /// <summary>
        /// Encodes the wave in fileTextBoxWave into voice slot index, storing the packed bytes in
        /// Message_Body[index] and their address range in Message_Head[index], and writes the same
        /// bytes to &lt;name&gt;_&lt;channel&gt;.bin beside the source. When mActualWaveFile is
        /// set, its AudioSamples are first written to a temporary 8 kHz, 8-bit mono wave, which is
        /// read instead of the chosen file and deleted at the end.
        /// </summary>
        private void CreaFileAdpcm(int index)
        {
            try
            {
                // A missing file only shows a message and leaves the slot untouched.
                if (File.Exists(fileTextBoxWave.Text) == false)
                {
                    MessageBox.Show($"ERROR: File \"{fileTextBoxWave.Text}\" not found.");
                    return;
                }

                var fileRead = new WAVFile();
                var path = "";

                if (mActualWaveFile != null)
                {
                    var fmt = new NAudio.Wave.WaveFormat(8000, 8, 1);
                    // The hour, minute and second are appended unpadded, so 9:05:07 gives "957"
                    // after the slot index.
                    path = Path.GetDirectoryName(fileTextBoxWave.Text) + "\\" + Path.GetFileNameWithoutExtension(fileTextBoxWave.Text) + "_PREVIDIA_MAX_MSG_" + index + "_" + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + ".wav";
                    using (var writer = new NAudio.Wave.WaveFileWriter(path, fmt))
                    {
                        writer.Write(mActualWaveFile.AudioSamples, 0, mActualWaveFile.AudioSamples.Length);
                    }

                    fileRead.Open(path, WAVFile.WAVFileMode.READ);
                }
                else
                {
                    fileRead.Open(fileTextBoxWave.Text, WAVFile.WAVFileMode.READ);
                }

                // One encoder state serves the whole call, carried across channels, and starts
                // from the same fresh state that playback decodes with.
                var Adpcm_State = new IMAADPCM.ADPCMState();
                var f2read2 = new WAVFile();
                var chlReq = fileRead.NumChannels;
                for (var chl = 0; chl < fileRead.NumChannels; chl++)
                {
                    var cachefile = new MemoryStream();
                    f2read2 = new WAVFile();
                    // With several channels, per-channel files <name>_1.wav, <name>_2.wav and so
                    // on are read from the source folder; a mono file is read directly through
                    // fileRead.
                    if (fileRead.NumChannels > 1)
                        f2read2.Open(Path.GetDirectoryName(fileTextBoxWave.Text) + "\\" + Path.GetFileNameWithoutExtension(fileTextBoxWave.Text) + "_" + (chl + 1) + ".wav",
                            WAVFile.WAVFileMode.READ_WRITE);
                    else
                        f2read2 = fileRead;
                    // Create a buffer to hold a single sample
                    var sampleOut = new byte[2];
                    // The sample count comes from the data size less 8 bytes; for example 8008
                    // data bytes at 1 byte per sample give 8000 samples, 4000 loop passes and 4000
                    // output bytes.
                    var wLenght = (f2read2.DataSizeBytes - 8) / f2read2.BytesPerSample;
                    // Read from infile and write to outfile
                    for (var i = 0; i < (wLenght / 2); i++)
                    {
                        // Each pass reads two samples and encodes them in order, so the decoder
                        // must see them in the same order to keep its state in step.
                        sampleOut[0] = IMAADPCM.encodeADPCM(f2read2.GetNextSampleAs8Bit(), ref Adpcm_State);
                        sampleOut[1] = IMAADPCM.encodeADPCM(f2read2.GetNextSampleAs8Bit(), ref Adpcm_State);
                        // The second sample's bit string goes first, so after parsing in base 2 it
                        // fills the high nibble and the first sample fills the low nibble; with
                        // four-digit strings, 0x3 then 0xA give "10100011" = 0xA3, and only the
                        // lowest byte of the little-endian Int32 is written.
                        cachefile.Write(BitConverter.GetBytes(Convert.ToInt32(Utils.binaryString(sampleOut[1], 4) + Utils.binaryString(sampleOut[0], 4), 2)), 0, 1);
                    }
                    var bu = new byte[cachefile.Length];
                    cachefile.Seek(0, SeekOrigin.Begin);
                    cachefile.Read(bu, 0, (int)cachefile.Length);
                    cachefile.Close();
                    
                    // Slots are laid out back to back: slot 0 starts at address 0 and every later
                    // slot starts one past the previous slot's end, so slot index-1 must already
                    // be filled in. A 4000-byte slot 0 spans 0 to 4000, and slot 1 then starts at
                    // 4001.
                    if (index == 0)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_inizio = 0;
                    else
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_inizio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index - 1].addr_fine + 1;

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_fine = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_inizio + Convert.ToUInt32(bu.Length);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].codifica = 1;
                    // The body is replaced by a new array, so with several channels each pass
                    // overwrites the same slot and the last channel processed is what remains.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[index].body = new byte[bu.Length];
                    bu.CopyTo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[index].body, 0);
                    // FileMode.Create overwrites any earlier .bin of the same name.
                    var f2write = new FileStream(Path.GetDirectoryName(fileTextBoxWave.Text) + "\\" + Path.GetFileNameWithoutExtension(fileTextBoxWave.Text) + "_" + (chl + 1) + ".bin",
                        FileMode.Create, FileAccess.ReadWrite);
                    f2write.Seek(0, SeekOrigin.Begin);
                    f2write.Write(bu, 0, bu.Length);
                    f2write.Close();
                    // Close files
                    f2read2.Close();
                    cachefile.Close();
                    // For mono input the loop stops here, after fileRead has just been closed
                    // through f2read2, instead of reading NumChannels again.
                    if (chlReq == 1)
                        break;
                }

                fileRead.Close();
          
                // Only the temporary copy is deleted; path is set only when mActualWaveFile was
                // used.
                if (File.Exists(path))
                    File.Delete(path);
            }
            catch (Exception e)
            {
                // Every exception in the try block ends here with the same message and is not
                // rethrown, and the slot may already be partly updated.
                MessageBox.Show(@"ERROR: File not PCM encoding and/or 8 bit for sample!");
            }
        }

        /// <summary>
        /// Same encoding as the slot overload, but the packed bytes go into buffer and the .bin
        /// file, not into the global structure. A missing file shows a message and leaves buffer
        /// unchanged, and no exceptions are caught here.
        /// </summary>
        private void CreaFileAdpcm(string fileWave, ref byte[] buffer)
        {
            if (File.Exists(fileWave) == false)
            {
                MessageBox.Show($"ERROR: File \"{fileWave}\" not found.");
            }
            else
            {
                var f1read = new WAVFile();
                f1read.Open(fileWave, WAVFile.WAVFileMode.READ);

                var Adpcm_State = new IMAADPCM.ADPCMState();
                var f2read2 = new WAVFile();
                var chlReq = f1read.NumChannels;
                for (var chl = 0; chl < f1read.NumChannels; chl++)
                {
                    var cachefile = new MemoryStream();
                    f2read2 = new WAVFile();
                    if (f1read.NumChannels > 1)
                        f2read2.Open(Path.GetDirectoryName(fileWave) + "\\" + Path.GetFileNameWithoutExtension(fileWave) + "_" + (chl + 1) + ".wav", WAVFile.WAVFileMode.READ_WRITE);
                    else
                        f2read2 = f1read;
                    // Create a buffer to hold a single sample
                    var sampleOut = new byte[2];
                    // Read from infile and write to outfile
                    var wLenght = (f2read2.DataSizeBytes - 8) / f2read2.BytesPerSample;
                    for (var i = 0; i < (wLenght / 2); i++)
                    {
                        sampleOut[0] = IMAADPCM.encodeADPCM(f2read2.GetNextSampleAs8Bit(), ref Adpcm_State);
                        sampleOut[1] = IMAADPCM.encodeADPCM(f2read2.GetNextSampleAs8Bit(), ref Adpcm_State);
                        cachefile.Write(BitConverter.GetBytes(Convert.ToInt32(Utils.binaryString(sampleOut[1], 4) + Utils.binaryString(sampleOut[0], 4), 2)), 0, 1);
                    }
                    var bu = new byte[cachefile.Length];
                    cachefile.Seek(0, SeekOrigin.Begin);
                    cachefile.Read(bu, 0, (int)cachefile.Length);
                    cachefile.Close();
                    // buffer is replaced on each channel pass, so after a multichannel file it
                    // holds the last channel encoded.
                    buffer = new byte[bu.Length];
                    bu.CopyTo(buffer, 0);
                    var f2write = new FileStream(Path.GetDirectoryName(fileWave) + "\\" + Path.GetFileNameWithoutExtension(fileWave) + "_" + (chl + 1) + ".bin", FileMode.Create, FileAccess.ReadWrite);
                    f2write.Seek(0, SeekOrigin.Begin);
                    f2write.Write(bu, 0, bu.Length);
                    f2write.Close();
                    // Close files
                    f2read2.Close();
                    cachefile.Close();
                    if (chlReq == 1)
                        break;
                }

                f1read.Close();
            }
        }

        /// <summary>
        /// Decodes packed ADPCM bytes into 16-bit samples and plays them as an 8 kHz mono wave,
        /// starting from a fresh decoder state that matches the encoder's starting state.
        /// </summary>
        public void playFileBuffer(byte[] buffer)
        {
            // Each byte holds two samples, so 4000 bytes give 8000 samples, which is one second at
            // 8 kHz.
            var destBuffer = new short[buffer.Length * 2];

            var Adpcm_State = new IMAADPCM.ADPCMState();

            for (var i = 0; i < buffer.Length; i++)
            {
                // Here the low nibble is decoded first. This matches the packing order used by
                // the encoder above, which puts the first sample in the low nibble.
                var sampOut = Convert.ToByte(buffer[i] & 0X0F);
                destBuffer[i * 2] = IMAADPCM.decodeADPCM(sampOut, ref Adpcm_State);
                sampOut = Convert.ToByte(buffer[i] & 0XF0);
                sampOut = Convert.ToByte(sampOut >> 4);
                destBuffer[i * 2 + 1] = IMAADPCM.decodeADPCM(sampOut, ref Adpcm_State);
            }

            // Each short becomes two bytes in BitConverter's order, so 8000 samples become 16000
            // bytes of wave data.
            var wav = destBuffer.SelectMany(v => BitConverter.GetBytes(v)).ToArray();
            var mem = new WaveMemoryStream(wav, 8000, 16, 1);
            var player1 = new SoundPlayer(mem._waveStream);
            // SoundPlayer.Play returns at once and plays in the background.
            player1.Play();
        }

        /// <summary>
        /// Rebuilds the list with one item per slot, 100 in all, so item indices match slot
        /// indices; icon 1 marks a slot with a non-empty address range and icon 0 an empty one.
        /// Only the slot's Label becomes the item text.
        /// </summary>
        public void RiempiList(ref ListView lw, byte nCent, byte LoopNum)
        {
            lw.Items.Clear();
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_inizio < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_fine)
                {
                    var f = new object[2];
                    f[0] = (i + 1).ToString("000");
                    f[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].Label;
                    lw.Items.Add(f[1].ToString(), 1);
                }
                else
                {
                    var f = new object[2];
                    f[0] = (i + 1).ToString("000");
                    f[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].Label;
                    lw.Items.Add(f[1].ToString(), 0);
                }
            }
        }

        #region Form

        /// <summary>
        /// Plays the selected voice slot by decoding its body with the same low-nibble-first order
        /// that playFileBuffer uses.
        /// </summary>
        private void btnPlaly_Click(object sender, EventArgs e)
        {
            if (oldRowList >= 0)
            {
                // A slot counts as holding audio when its end address is non-zero; DeleteVoiceMsg
                // and btnFormatta_Click set it to 0.
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[oldRowList].addr_inizio >= 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[oldRowList].addr_fine != 0))
                {
                    var destBuffer = new short[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[oldRowList].body.Length * 2];
                    var Adpcm_State = new IMAADPCM.ADPCMState();

                    for (var i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[oldRowList].body.Length; i++)
                    {
                        var sampOut = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[oldRowList].body[i] & 0X0F);
                        // Here the low nibble is decoded first into the even slot and the high
                        // nibble then into the odd slot, which restores the encoder's sample
                        // order and advances the decoder state in the same order.
                        destBuffer[i * 2] = IMAADPCM.decodeADPCM(sampOut, ref Adpcm_State);
                        sampOut = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[oldRowList].body[i] & 0XF0);
                        sampOut = Convert.ToByte(sampOut >> 4);
                        destBuffer[i * 2 + 1] = IMAADPCM.decodeADPCM(sampOut, ref Adpcm_State);
                    }

                    var wav = destBuffer.SelectMany(v => BitConverter.GetBytes(v)).ToArray();
                    var mem = new WaveMemoryStream(wav, 8000, 16, 1);
                    var player1 = new SoundPlayer(mem._waveStream);
                    player1.Play();
                }
            }
        }

        /// <summary>
        /// Loads slot index into the editor: its label, a caption built from a string-table entry
        /// plus the 1-based slot number, and the list icon from the address range.
        /// </summary>
        private void structToFormVoice(int index)
        {
            txtVoiceMsg.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].Label;
            lblVoiceMsg.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 113, true) + " " + (index + 1);
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_inizio < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_fine)
            {
                lswVoiceMsg.Items[index].ImageIndex = 1;
            }
            else
            {
                lswVoiceMsg.Items[index].ImageIndex = 0;
            }
        }

        /// <summary>
        /// Writes the edited label back into slot index and refreshes that list item's icon and
        /// text. changeLabel is only set here when the label differs, never cleared.
        /// </summary>
        private void FormTostructVoice(int index)
        {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].Label != txtVoiceMsg.Text)
                changeLabel = true;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].Label = txtVoiceMsg.Text;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_inizio < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_fine)
            {
                lswVoiceMsg.Items[index].ImageIndex = 1;
            }
            else
            {
                lswVoiceMsg.Items[index].ImageIndex = 0;
            }

            lswVoiceMsg.Items[index].Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].Label;
        }

        /// <summary>
        /// Maps icons 4 and 0 to 0 and every other icon to 1, so the deleted marker set by
        /// DeleteVoiceMsg becomes the empty icon on the next selection change.
        /// </summary>
        private void ResetIcons()
        {
            foreach (ListViewItem l in lswVoiceMsg.Items)
            {
                l.ImageIndex = !(l.ImageIndex != 4 && l.ImageIndex != 0) ? 0 : 1;
            }
        }

        /// <summary>
        /// Maps icons 7 and 3 to 3 and every other icon to 2.
        /// </summary>
        private void ResetSMSIcons()
        {
            foreach (ListViewItem l in lswSms.Items)
            {
                l.ImageIndex = !(l.ImageIndex != 7 && l.ImageIndex != 3) ? 3 : 2;
            }
        }

        /// <summary>
        /// The load, speech and record buttons need a selection; with more than one item selected
        /// the panel shown is left as it was.
        /// </summary>
        private void DisplaySettings(int count)
        {
            btnLoadFrom.Enabled = (count > 0);
            btnTextToSpech.Enabled = (count > 0);
            btnRecFrom.Enabled = (count > 0);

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
        /// Saves the form into the previously selected voice slot, then loads the newly selected
        /// one; any exception is swallowed.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetIcons();
            try
            {
                var lw = (ListView)sender;
                DisplaySettings(lw.SelectedItems.Count);
                if ((lw.SelectedItems.Count == 0)) return;
                // With updateOnChange false, icons and panels still update but no slot is saved or
                // loaded and oldRowList stays.
                if (!updateOnChange) return;
                var index = lw.SelectedIndices[0];
                if (index >= 0)
                {
                    // The old slot must be saved before oldRowList moves, or the edits would be
                    // written into the new slot.
                    if (oldRowList >= 0) FormTostructVoice(oldRowList);
                    oldRowList = index;
                    structToFormVoice(oldRowList);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Uses the first selected grid row; while onLoad is set a selection is ignored, and with
        /// no selection the no-selection panel is shown.
        /// </summary>
        private void dgAzioni_SelectionChanged(object sender, EventArgs e)
        {
            var dg = (DataGridView)sender;
            var index2 = -1;
            foreach (DataGridViewRow R in dg.Rows)
            {
                if (R.Selected)
                {
                    index2 = Convert.ToByte(R.Index);
                    break;
                }
            }
            if (index2 >= 0)
            {
                if (!onLoad)
                {
                    pnlActionList.BringToFront();
                    if (oldRow >= 0)
                    {
                        // The current editor is disposed before oldRow moves and a new editor for
                        // the selected row is built.
                        UnBodyActionToStruct(0, oldRow);
                        oldRow = index2;
                    }
                    else
                        oldRow = index2;
                    StructToUnBodyAction(0, index2);
                }
            }
            else
                pnlActionNoSelect.BringToFront();
        }

        /// <summary>
        /// Builds the ucBodyAction editor for action index over the Dialer4G
        /// Action[index].BodyAction, passed by ref, and sets its protocol code before LoadF runs.
        /// </summary>
        private void StructToUnBodyAction(int p, int index)
        {
            int cnff = -1;
            // Controls.Clear removes controls without disposing them; on the row-change path
            // UnBodyActionToStruct has already disposed the previous editor.
            pnlActionList.Controls.Clear();
            TrovaCodiceEventoInviato(ref cnff, index);
            // _A[5] records the current action index in the shared address array given to the
            // editor.
            _A[5] = index; //action

            var u = new ucBodyAction(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.Action[index].BodyAction, cnff);

            u.Dock = DockStyle.Fill;
            u.Height = Height;
            u.typeBodyAction = 1;
            // cnff already holds the first result here, so a second call leaves it unchanged or
            // sets the same value.
            TrovaCodiceEventoInviato(ref cnff, index);
            u.protocollo = cnff;
            u.LoadF();
            pnlActionList.Controls.Add(u);
        }

        /// <summary>
        /// Sets CodiceEventoInviato to the Tipo shared by every phone number ticked in grid columns
        /// 1 to 15 of row index, and otherwise leaves it unchanged. For example, ticked numbers
        /// with Tipo 3 and 3 give 3, while Tipo 3 and 4, all Tipo 0 or 1, or nothing ticked leave
        /// the caller's value, usually -1.
        /// </summary>
        private void TrovaCodiceEventoInviato(ref int CodiceEventoInviato, int index)
        {
            var arr = new int[15];

            for (int i = 0; i < 15; i++)
            {
                arr[i] = -1;
            }

            for (var i = 0; i < 15; i++)
            {
                // Grid column i + 1 holds the tick for phone number i, since column 0 is the
                // action name.
                if (Convert.ToBoolean(dgAzioni.Rows[index].Cells[i + 1].Value))
                {
                    arr[i] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.NumTel[i].Tipo;
                }
            }

            var cod = -1;

            for (var i = 0; i < 15; i++)
            {
                if (arr[i] >= 0)
                {
                    cod = arr[i];
                    break;
                }
            }

            // Tipo values 0 and 1 never produce a code, even when all ticked numbers agree.
            if (cod > 1)
            {
                var flag = true;

                for (var i = 0; i < 15; i++)
                {
                    if (arr[i] >= 0)
                    {
                        if (cod != arr[i])
                        {
                            flag = false;
                            break;
                        }
                    }
                }

                if (flag)
                    CodiceEventoInviato = cod;
            }
        }

        /// <summary>
        /// Disposes the hosted editor when exactly one control is present; neither parameter is
        /// used.
        /// </summary>
        private void UnBodyActionToStruct(int p, int oldRow)
        {
            if (pnlActionList.Controls.Count == 1)
            {
                var u = (ucBodyAction)pnlActionList.Controls[0];
                u.Dispose();
            }
        }

        /// <summary>
        /// Empties the selected voice slot's range and body and marks its list item with icon 4;
        /// the addresses of later slots are not changed.
        /// </summary>
        public void DeleteVoiceMsg()
        {
            try
            {
                if (oldRowList >= 0)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[oldRowList].addr_inizio = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[oldRowList].addr_fine = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[oldRowList].codifica = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[oldRowList].body = new byte[0];
                    // If no item is selected this throws after the slot has been cleared, and the
                    // catch below ignores it.
                    var temp = lswVoiceMsg.SelectedItems[0];
                    temp.ImageIndex = 4;
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void btnElimina_Click(object sender, EventArgs e)
        {
            DeleteVoiceMsg();
        }

        /// <summary>
        /// After confirmation, empties all 100 voice slots, drops the selection and rebuilds the
        /// list in its empty state.
        /// </summary>
        private void btnFormatta_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 156, true), @"", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                for (int i = 0; i < 100; i++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_inizio = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_fine = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].codifica = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[i].body = new byte[0];
                }
                oldRowList = -1;
                RiempiList(ref lswVoiceMsg, 0, 0);
                DisplaySettings(0);
            }
        }

        private void btnFormatSms_Click(object sender, EventArgs e)
        {
            // After confirmation, clears the body of all 100 SMS slots while keeping their labels,
            // then rebuilds the list.
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 155, true), @"", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                for (int i = 0; i < 100; i++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].body = "";
                }
                txtBodySms.Text = "";
                oldRowListSms = -1;
                RiempiListSms(ref lswSms, 0, 0);
            }
        }

        /// <summary>
        /// Rebuilds the SMS list with one item per slot: icon 2 for a non-empty body, icon 3 for an
        /// empty one, and text from the Label or "Sms Message" plus the 3-digit slot number when
        /// the label is empty. Neither int parameter is used.
        /// </summary>
        private void RiempiListSms(ref ListView lw, int p1, int p2)
        {
            lw.Items.Clear();
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].body != "")
                {
                    var f = new object[2];
                    f[0] = (i + 1).ToString("000");
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label != "")
                        f[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label;
                    else
                        f[1] = "Sms Message " + (i + 1).ToString("000");
                    lw.Items.Add(f[1].ToString(), 2);
                }
                else
                {
                    var f = new object[2];
                    f[0] = (i + 1).ToString("000");
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label != "")
                        f[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label;
                    else
                        f[1] = "Sms Message " + (i + 1).ToString("000");
                    lw.Items.Add(f[1].ToString(), 3);
                }
            }
        }

        /// <summary>
        /// Clears only the body of the selected SMS slot; its label is kept and the list is
        /// rebuilt.
        /// </summary>
        public void EliminaSms()
        {
            if (oldRowListSms >= 0)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[oldRowListSms].body = "";
                txtBodySms.Text = "";
                RiempiListSms(ref lswSms, 0, 0);
            }
        }

        private void btnEliminSms_Click(object sender, EventArgs e)
        {
            EliminaSms();
        }

        /// <summary>
        /// Saves the form into the previously selected SMS slot, then loads the first selected one.
        /// Unlike the voice list there is no updateOnChange check and no exception handling.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetSMSIcons();

            var lw = (ListView)sender;
            var index = -1;

            DisplaySMSSettings(lw.SelectedItems.Count);

            foreach (ListViewItem l in lw.Items)
            {
                if (l.Selected)
                {
                    index = l.Index;
                    break;
                }
            }
            if (index >= 0)
            {
                if (oldRowListSms >= 0)
                {
                    FormTostructSms(oldRowListSms);
                    oldRowListSms = index;
                }
                else
                {
                    oldRowListSms = index;
                }
                structToFormSms(oldRowListSms);
            }
        }

        /// <summary>
        /// Resetting oldRowListSms first stops the next selection change from saving the form into
        /// the previous slot.
        /// </summary>
        private void btnNewSms_Click(object sender, EventArgs e)
        {
            oldRowListSms = -1;
            NewSms();
        }

        private void structToFormSms(int index)
        {
            txtBodySms.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[index].body;
            lblSms.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 114, true) + " " + (index + 1);
            txtLabelSms.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[index].Label;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[index].body != "")
            {
                lswSms.Items[index].ImageIndex = 2;
            }
            else
            {
                lswSms.Items[index].ImageIndex = 3;
            }
        }

        /// <summary>
        /// Writes label and body from the form into SMS slot index; the list text becomes the Label
        /// as typed, even when empty, unlike RiempiListSms, which shows a default name.
        /// </summary>
        private void FormTostructSms(int index)
        {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[index].Label != txtLabelSms.Text)
                changeLabel = true;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[index].Label = txtLabelSms.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[index].body = txtBodySms.Text;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[index].body != "")
            {
                lswSms.Items[index].ImageIndex = 2;
            }
            else
            {
                lswSms.Items[index].ImageIndex = 3;
            }
            lswSms.Items[index].Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[index].Label;
        }

        private void NewSms()
        {
            newSms = -1;
            txtBodySms.Clear();
        }

        /// <summary>
        /// Saves only when an SMS slot is selected.
        /// </summary>
        private void btnSaveSms_Click(object sender, EventArgs e)
        {
            if (oldRowListSms >= 0)
                FormTostructSms(oldRowListSms);
        }

        /// <summary>
        /// Editing a phone-number tick recomputes the protocol code for the current row and passes
        /// it to the hosted editor; editing column 0 replaces the typed text with the string-table
        /// action name plus the 1-based IndiceAction. Exceptions are ignored.
        /// </summary>
        private void dgAzioni_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.ColumnIndex >= 1) && (e.ColumnIndex <= 15))
                {
                    var cod = -1;
                    if (oldRow >= 0)
                    {
                        TrovaCodiceEventoInviato(ref cod, oldRow);
                        if (pnlActionList.Controls.Count == 1)
                        {
                            var u = (ucBodyAction)pnlActionList.Controls[0];
                            u.protocollo = cod;
                            u.AggiornaCodiceEventoInviato();
                        }
                    }
                }
                else if (e.ColumnIndex == 0)
                {
                    int index = Convert.ToInt32(dgAzioni.Rows[e.RowIndex].Cells["IndiceAction"].Value);
                    dgAzioni.Rows[e.RowIndex].Cells[0].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true) + " " + (index + 1);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The save command comes before the close command, since both name the same recsound
            // alias.
            record("save recsound " + fileRec, "", 0, 0);
            record("close recsound", "", 0, 0);
        }

        private void splitContainerSms_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnLoadFrom_Click(object sender, EventArgs e)
        {
            var open = new OpenFileDialog();
            open.Filter = "Wave Files (*.wav)|*.wav";
            open.ShowDialog();
            // FileName stays empty when the dialog is cancelled, so nothing is loaded then.
            if (open.FileName != "")
            {
                fileTextBoxWave.Text = open.FileName;
                var n = 8000;

                // The wave is converted with 8000 passed as the target rate before encoding.
                mActualWaveFile = new WaveFileConvert(fileTextBoxWave.Text, n);
                CreaFileAdpcm();
            }
        }

        /// <summary>
        /// Opens the voice dialog in mode 0 on the current slot; ShowDialog blocks until it closes,
        /// then the list is rebuilt and the slot index reported back in _index is loaded and
        /// selected.
        /// </summary>
        private void btnTextToSpech_Click(object sender, EventArgs e)
        {
            var dialog = new FormVoiceMsg(ref _Main, ref _Ram_Globale, _A);
            dialog._index = oldRowList;
            dialog._type = 0;
            dialog.ShowDialog();
            oldRowList = 0;
            RiempiList(ref lswVoiceMsg, 0, 0);
            oldRowList = dialog._index;
            structToFormVoice(oldRowList);
            SelectItem(oldRowList);
        }

        private void btnRecFrom_Click(object sender, EventArgs e)
        {
            var dialog = new FormVoiceMsg(ref _Main, ref _Ram_Globale, _A);
            dialog._index = oldRowList;
            // Same flow as btnTextToSpech_Click, with the dialog in mode 1.
            dialog._type = 1;
            dialog.ShowDialog();
            oldRowList = 0;
            RiempiList(ref lswVoiceMsg, 0, 0);
            oldRowList = dialog._index;
            structToFormVoice(oldRowList);
            SelectItem(oldRowList);
        }

        /// <summary>
        /// Draws the header text of the 15 phone-number columns rotated to run vertically and fixes
        /// those columns at 25 pixels wide.
        /// </summary>
        private void dgAzioni_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && (e.ColumnIndex >= 1 && e.ColumnIndex <= 15))
            {
                e.PaintBackground(e.ClipBounds, true);
                Rectangle rect = dgAzioni.GetColumnDisplayRectangle(e.ColumnIndex, true);
                Size titleSize = TextRenderer.MeasureText(e.Value.ToString(), e.CellStyle.Font);
                // The header grows to the text width, so a 60-pixel title makes the header at
                // least 60 pixels tall.
                if (dgAzioni.ColumnHeadersHeight < titleSize.Width)
                {
                    dgAzioni.ColumnHeadersHeight = titleSize.Width;
                }

                // Translating down by the text width and rotating by -90 degrees turns the text;
                // the two opposite calls below undo both in reverse order so other cells draw
                // normally.
                e.Graphics.TranslateTransform(0f, titleSize.Width);
                e.Graphics.RotateTransform(-90.0f);
                e.Graphics.DrawString(e.Value.ToString(), Font, Brushes.White, new PointF(rect.Y - (dgAzioni.ColumnHeadersHeight - titleSize.Width), rect.X));
                e.Graphics.RotateTransform(90.0f);
                e.Graphics.TranslateTransform(0f, -titleSize.Width);
                // Handled stops the grid drawing the default horizontal header over the rotated
                // text.
                e.Handled = true;

                dgAzioni.Columns[e.ColumnIndex].Width = 25;
            }
        }

        #endregion                
    }
}
