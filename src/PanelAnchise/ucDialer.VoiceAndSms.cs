/*
 * Voice and SMS message editing for one dialer node. Each message lives in a 100-slot array inside
 * the shared _Ram_Globale structure, selected through _A[0] and _A[1]. A chosen WAV file,
 * resampled to 8 kHz first when loaded through btnLoadFrom, is encoded to 4-bit IMA ADPCM with two
 * samples per byte. The result is stored in the selected slot, and its address range is chained
 * onto the previous slot's end. Playback reverses this into 16-bit 8000 Hz mono PCM. The list
 * views track the current slot in oldRowList and oldRowListSms, and the edit controls are written
 * back to the old slot before the new one is loaded. Selecting a row of the action grid builds a
 * ucBodyAction editor whose protocol code comes from the phone numbers ticked in that row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Net.Mail;
using System.Windows.Forms;
using NAudio;
using NAudio.Wave;
using System.IO;
using System.Media;
using System.Speech.Synthesis;
using System.Windows.Threading;
using WAV;
using WAV;

namespace PanelAnchise
{
    public partial class ucDialer : UserControl
    {
        /// <summary>
        /// Fills the combo with a placeholder row plus one row per voice installed on speaker. The
        /// Indice column holds the voice name and becomes the value; Descrizione is the display
        /// text. A voice whose culture display name equals the current culture's is preselected and
        /// applied to speaker. The loop does not stop at a match, so the last matching voice wins.
        /// A failure on one voice shows a message and the loop goes on.
        /// </summary>
        public void RiempiComboVoice(ref ComboBox cb)
        {
            try
            {
                DataSet dsVoice = new DataSet();

                dsVoice.Tables.Add();
                DataColumn dc = new DataColumn("Indice", Type.GetType("System.String"));
                DataColumn dc1 = new DataColumn("Descrizione", Type.GetType("System.String"));

                dsVoice.Tables[0].Columns.Add(dc);
                dsVoice.Tables[0].Columns.Add(dc1);

                object[] newrow = new object[2];
                newrow = new object[2];
                newrow[0] = "<select>";
                // The placeholder's value "<select>" is the sentinel that
                // cmbVoice_SelectionChangeCommitted skips.
                newrow[1] = StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 110);
                dsVoice.Tables[0].Rows.Add(newrow);
                string voiceSel = "";
                foreach (InstalledVoice voice in speaker.GetInstalledVoices())
                {
                    try
                    {
                        VoiceInfo info = voice.VoiceInfo;
                        newrow = new object[2];
                        newrow[0] = info.Name;
                        newrow[1] = info.Name + " " + StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 111) + " " + info.Culture;
                        dsVoice.Tables[0].Rows.Add(newrow);
                        if (info.Culture.DisplayName == System.Globalization.CultureInfo.CurrentCulture.DisplayName)
                            voiceSel = info.Name;
                    }
                    catch (Exception winex)
                    {
                        MessageBox.Show("FOREACH" + winex.Message);
                    }



                }





                // The data source and members are bound before any selection is made, so that
                // SelectedValue can be matched against the Indice column.
                cb.DataSource = dsVoice.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
                try
                {
                    // With no voice matching the current culture, the placeholder at index 0 is
                    // shown and speaker keeps its voice.
                    if (voiceSel == "")
                        cb.SelectedIndex = 0;
                    else
                    {
                        cb.SelectedValue = voiceSel;
                        speaker.SelectVoice(cb.SelectedValue.ToString());
                    }
                }
                catch (Exception winex)
                {
                    MessageBox.Show("SELECT" + winex.Message);

                }
            }
            catch (Exception winex)
            {
                MessageBox.Show("RiempiComboVoice" + winex.Message);


            }

        }

        /// <summary>
        /// On a user choice other than the placeholder, speaker is replaced by a new synthesizer
        /// with the chosen voice selected by name.
        /// </summary>
        private void cmbVoice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbVoice.SelectedValue.ToString() != "<select>")
            {
                speaker = new SpeechSynthesizer();
                speaker.SelectVoice(cmbVoice.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// Cancelling the dialog leaves FileName empty, so nothing happens. Clearing
        /// mActualWaveFile makes CreaFileAdpcm read the chosen file as it is, without resampling.
        /// </summary>
        private void btnCarica_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Wave Files (*.wav)|*.wav";
            dialog.ShowDialog();
            if (dialog.FileName != "")
            {
                fileTextBoxWave.Text = dialog.FileName;
                mActualWaveFile = null;
                CreaFileAdpcm();
            }
        }

        private void btnCrea_Click(object sender, EventArgs e)
        {
            CreaFileAdpcm();
        }

        /// <summary>
        /// Encodes the current wave file into the selected voice slot, then rebuilds the list and
        /// re-marks that slot as selected.
        /// </summary>
        private void CreaFileAdpcm()
        {
            int inzio = -1;
            for (int i = 0; i < 100; i++)
            {
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_inizio == 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_fine == 0))
                {
                    inzio = i;
                    break;
                }
            }
            // The slot written is the row selected in the voice list; with no selection (-1)
            // nothing is encoded.
            inzio = oldRowList;
            if (inzio >= 0)
            {
                CreaFileAdpcm(inzio);
                // RiempiList resets every icon to 0 or 1, so SelectItem must run after it to
                // restore the selected look.
                RiempiList(ref lswVoiceMsg, 0, 0);
                SelectItem(inzio);

            }
        }

        /// <summary>
        /// Turns a row's icon into its selected form: empty (0) becomes 4 and anything else becomes
        /// 5. ResetIcons maps these back. An out-of-range index, such as -1, is ignored.
        /// </summary>
        private void SelectItem(int index)
        {
            try
            {
                lswVoiceMsg.Items[index].ImageIndex = lswVoiceMsg.Items[index].ImageIndex == 0 ? 4 : 5;
            }
            catch (Exception winex)
            {
            }
        }

        /// <summary>
        /// Reads either a temporary 8000 Hz 8-bit mono copy of the resampled samples or the chosen
        /// file itself. Each channel is encoded to ADPCM and stored in the slot, and the bytes are
        /// also written to a .bin file beside the source. For a multi-channel source, each channel
        /// is read from an existing file named after the source with suffix _1, _2 and so on. Any
        /// exception ends with the same format error message.
        /// </summary>
        private void CreaFileAdpcm(int index)
        {
            try
            {
                if (!File.Exists(fileTextBoxWave.Text))
                {
                    MessageBox.Show("ERROR: File \"" + fileTextBoxWave.Text +
                        "\" not found.");
                    return;
                }
                WAVFile wavfileout = new WAVFile();
                string fileOutSpeech = "";
                if (mActualWaveFile != null)
                {
                    // 8000 Hz, 8 bits, mono, which matches the rate btnLoadFrom_Click passes to
                    // WaveFileConvert.
                    WaveFormat fmt = new WaveFormat(8000, 8, 1);
                    // The time part is not zero-padded: 9:05:07 yields "957".
                    fileOutSpeech = Path.GetDirectoryName(fileTextBoxWave.Text) + @"\" +
                        Path.GetFileNameWithoutExtension(fileTextBoxWave.Text) +
                        "_PREVIDIA_MAX_MSG_" + index.ToString() + "_" + DateTime.Now.Hour.ToString() +
                        DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + ".wav";
                    using (WaveFileWriter writer = new WaveFileWriter(fileOutSpeech, fmt))
                    {
                        writer.Write(mActualWaveFile.AudioSamples, 0, mActualWaveFile.AudioSamples.Length);

                    }
                    wavfileout.Open(fileOutSpeech, WAVFile.WAVFileMode.READ);
                }
                else
                {
                    wavfileout.Open(fileTextBoxWave.Text, WAVFile.WAVFileMode.READ);
                }

                // The encoder state is created once, outside the channel loop, so it carries over
                // from one channel to the next.
                IMAADPCM.ADPCMState adpcmState = new IMAADPCM.ADPCMState();


                WAVFile wavfilein = new WAVFile();

                int numCh = wavfileout.NumChannels;
                // Every pass writes the same slot index, so after a multi-channel source the slot
                // holds the last channel encoded.
                for (byte i = 0; i < wavfileout.NumChannels; i++)
                {
                    MemoryStream adpcmStream = new MemoryStream();
                    wavfilein = new WAVFile();
                    if (wavfileout.NumChannels > 1)
                    {
                        wavfilein.Open(Path.GetDirectoryName(fileTextBoxWave.Text) + @"\" +
                                                  Path.GetFileNameWithoutExtension(fileTextBoxWave.Text) + "_" + (i + 1).ToString() + ".wav", WAVFile.WAVFileMode.READ_WRITE);
                    }
                    else
                    {
                        wavfilein = wavfileout;
                    }
                    Byte[] Buff = new byte[2];
                    // Integer division throughout. With DataSizeBytes 16008 and 1 byte per sample,
                    // nCampioni is 16000, giving 8000 loop passes and 8000 output bytes. An odd
                    // count drops the last sample.
                    int nCampioni = (wavfilein.DataSizeBytes - 8) / wavfilein.BytesPerSample;
                    for (long j = 0; j < (nCampioni / 2); j++)
                    {


                        // Each pass encodes two consecutive 8-bit samples into two 4-bit codes,
                        // using the shared state in order.
                        Buff[0] = IMAADPCM.encodeADPCM(wavfilein.GetNextSampleAs8Bit(), ref adpcmState);
                        Buff[1] = IMAADPCM.encodeADPCM(wavfilein.GetNextSampleAs8Bit(), ref adpcmState);
                        // The second code's bits are written before the first and the string is
                        // parsed in base 2, so the first code lands in the low nibble, which is
                        // what the playback code decodes first. Only the lowest byte of the Int32
                        // is written.
                        adpcmStream.Write(BitConverter.GetBytes(Convert.ToInt32(Utils.binaryString(Buff[1], 4) +
                            Utils.binaryString(Buff[0], 4), 2)), 0, 1);
                    }
                    byte[] messagebyte = new byte[adpcmStream.Length];
                    adpcmStream.Seek(0, SeekOrigin.Begin);
                    adpcmStream.Read(messagebyte, 0, (int)adpcmStream.Length);
                    adpcmStream.Close();

                    // Slot 0 starts at address 0 and any other slot starts one past the previous
                    // slot's addr_fine. For example, if slot 1 ends at 5000, an 8000-byte message
                    // in slot 2 spans 5001 to 13001. If the previous slot is empty, the start is
                    // 1.
                    if (index == 0)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_inizio = 0;
                    else
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_inizio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index - 1].addr_fine + 1;

                    // addr_fine is start plus length, so for any non-empty message addr_inizio is
                    // less than addr_fine, the test used by RiempiList and structToFormVoice.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_fine = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].addr_inizio + (uint)messagebyte.Length;
                    // codifica is set to 1 here, in DeleteVoiceMsg and in btnFormatta_Click alike.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].codifica = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[index].body = new byte[messagebyte.Length];
                    messagebyte.CopyTo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[index].body, 0);

                    // FileMode.Create overwrites any earlier .bin with the same channel suffix.
                    FileStream fs = new FileStream(Path.GetDirectoryName(fileTextBoxWave.Text) + @"\" +
                        Path.GetFileNameWithoutExtension(fileTextBoxWave.Text) + "_" + (i + 1).ToString()
                        + ".bin", FileMode.Create, FileAccess.ReadWrite);
                    fs.Seek(0, SeekOrigin.Begin);
                    fs.Write(messagebyte, 0, messagebyte.Length);
                    fs.Close();

                    wavfilein.Close();
                    adpcmStream.Close();
                    if (numCh == 1)
                    {
                        break;
                    }

                }
                wavfileout.Close();
                // When nothing was resampled, the path stays empty and no file is deleted.
                if (File.Exists(fileOutSpeech))
                    File.Delete(fileOutSpeech);
            }
            catch (Exception winex)
            {
                MessageBox.Show("ERROR: File not PCM encoding and/or 8 bit for sample!");
            }
        }

        /// <summary>
        /// Performs the same encoding as the slot version but hands the bytes back through buffer
        /// and stores nothing in the slots. A missing file leaves buffer unchanged. Exceptions are
        /// not caught here and reach the caller.
        /// </summary>
        private void CreaFileAdpcm(string fileWave, ref byte[] buffer)
        {
            if (!File.Exists(fileWave))
            {
                MessageBox.Show("ERROR: File \"" + fileWave +
                    "\" not found.");
                return;
            }
            WAVFile wavfilein = new WAVFile();
            wavfilein.Open(fileWave, WAVFile.WAVFileMode.READ);
            IMAADPCM.ADPCMState adpcmState = new IMAADPCM.ADPCMState();


            WAVFile wavfileout = new WAVFile();

            int numCh = wavfilein.NumChannels;
            // Without the shared-slot write, each channel replaces buffer, so the caller receives
            // the last channel's bytes.
            for (byte i = 0; i < wavfilein.NumChannels; i++)
            {
                MemoryStream adpcmStream = new MemoryStream();
                wavfileout = new WAVFile();
                if (wavfilein.NumChannels > 1)
                {

                    wavfileout.Open(Path.GetDirectoryName(fileWave) + @"\" +
                                            Path.GetFileNameWithoutExtension(fileWave) + "_" + (i + 1).ToString() + ".wav"
                                            , WAVFile.WAVFileMode.READ_WRITE);
                }
                else
                {
                    wavfileout = wavfilein;
                }
                Byte[] Buff = new byte[2];
                // Uses the same sample-count rule as the slot overload: (DataSizeBytes - 8) /
                // BytesPerSample, halved into byte pairs.
                int nCampioni = (wavfileout.DataSizeBytes - 8) / wavfileout.BytesPerSample;
                for (long j = 0; j < (nCampioni / 2); j++)
                {


                    Buff[0] = IMAADPCM.encodeADPCM(wavfileout.GetNextSampleAs8Bit(), ref adpcmState);
                    Buff[1] = IMAADPCM.encodeADPCM(wavfileout.GetNextSampleAs8Bit(), ref adpcmState);
                    adpcmStream.Write(BitConverter.GetBytes(Convert.ToInt32(Utils.binaryString(Buff[1], 4) +
                        Utils.binaryString(Buff[0], 4), 2)), 0, 1);
                }

                byte[] messagebyte = new byte[adpcmStream.Length];
                adpcmStream.Seek(0, SeekOrigin.Begin);
                adpcmStream.Read(messagebyte, 0, (int)adpcmStream.Length);
                adpcmStream.Close();
                // buffer gets its own copy of the encoded bytes before the .bin file is written.
                buffer = new byte[messagebyte.Length];
                messagebyte.CopyTo(buffer, 0);
                // The .bin file is named after the source with the channel number as suffix, for
                // example _1.bin.
                FileStream fs = new FileStream(Path.GetDirectoryName(fileWave) + @"\" +
                    Path.GetFileNameWithoutExtension(fileWave) + "_" + (i + 1).ToString() + ".bin"
                    , FileMode.Create, FileAccess.ReadWrite);
                fs.Seek(0, SeekOrigin.Begin);
                fs.Write(messagebyte, 0, messagebyte.Length);
                fs.Close();
                wavfileout.Close();
                adpcmStream.Close();
                if (numCh == 1)
                {
                    break;
                }

            }
            wavfilein.Close();
        }

        /// <summary>
        /// Decodes ADPCM bytes and plays them without blocking. N bytes give 2N 16-bit samples, or
        /// 4N PCM bytes, wrapped as an 8000 Hz 16-bit mono wave.
        /// </summary>
        public void playFileBuffer(byte[] buffer)
        {
            short[] CampioniWav = new short[buffer.Length * 2];
            IMAADPCM.ADPCMState adpcmState = new IMAADPCM.ADPCMState();
            for (int i = 0; i < buffer.Length; i++)
            {
                // The low nibble is decoded first and placed in the even slot. The ADPCM state
                // carries over from one nibble to the next.
                Byte Buff = Convert.ToByte(buffer[i] & 0x0F);
                CampioniWav[i * 2] = IMAADPCM.decodeADPCM(Buff, ref adpcmState);
                Buff = Convert.ToByte((buffer[i] & 0xF0));
                Buff = Convert.ToByte(Buff >> 4);
                CampioniWav[i * 2 + 1] = IMAADPCM.decodeADPCM(Buff, ref adpcmState);

            }
            // Samples are flattened to bytes in BitConverter's byte order, little-endian on
            // Windows, which is what WAV PCM data uses.
            var wavBytes = CampioniWav
                .SelectMany(v => BitConverter.GetBytes(v))
                .ToArray();
            WAV.WaveMemoryStream wms = new WAV.WaveMemoryStream(wavBytes, 8000, 16, 1);
            System.Media.SoundPlayer sp = new System.Media.SoundPlayer(wms._waveStream);
            // Play returns at once; the sound continues while the UI stays responsive.
            sp.Play();
        }


        /// <summary>
        /// Rebuilds exactly 100 items, one per slot, so an item's index always equals its slot
        /// index; the other methods rely on this through lswVoiceMsg.Items[index]. Filled slots get
        /// icon 1 and empty ones icon 0. The item text is the slot label.
        /// </summary>
        public void RiempiList(ref ListView lw, byte nCent, byte LoopNum)
        {

            lw.Items.Clear();
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_inizio < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_fine)
                {
                    object[] lsvitem = new object[2];
                    lsvitem[0] = (i + 1).ToString("000");
                    lsvitem[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].Label;
                    lw.Items.Add(lsvitem[1].ToString(), 1);
                }
                else
                {
                    object[] lsvitem = new object[2];
                    lsvitem[0] = (i + 1).ToString("000");
                    lsvitem[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].Label;
                    lw.Items.Add(lsvitem[1].ToString(), 0);
                }
            }

        }

        /// <summary>
        /// Plays the selected slot's stored body with the same nibble order and output format as
        /// playFileBuffer.
        /// </summary>
        private void btnPlaly_Click(object sender, EventArgs e)
        {


            if (oldRowList >= 0)
            {
                // Only slots with a non-zero end address are played; a deleted or formatted slot
                // has addr_fine 0.
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[oldRowList].addr_inizio >= 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[oldRowList].addr_fine != 0))
                {
                    short[] CampioniWav = new short[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[oldRowList].body.Length * 2];
                    IMAADPCM.ADPCMState adpcmState = new IMAADPCM.ADPCMState();
                    for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[oldRowList].body.Length; i++)
                    {
                        Byte Buff = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[oldRowList].body[i] & 0x0F);
                        CampioniWav[i * 2] = IMAADPCM.decodeADPCM(Buff, ref adpcmState);
                        Buff = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[oldRowList].body[i] & 0xF0);
                        Buff = Convert.ToByte(Buff >> 4);
                        CampioniWav[i * 2 + 1] = IMAADPCM.decodeADPCM(Buff, ref adpcmState);

                    }
                    var wavBytes = CampioniWav
                        .SelectMany(v => BitConverter.GetBytes(v)).ToArray();

                    WAV.WaveMemoryStream wms = new WAV.WaveMemoryStream(wavBytes, 8000, 16, 1);
                    System.Media.SoundPlayer sp = new System.Media.SoundPlayer(wms._waveStream);
                    sp.Play();
                }
            }
        }

        /// <summary>
        /// Shows the slot's label and its numbered caption, and sets the row icon from whether the
        /// slot holds audio. This replaces any selected-style icon 4 or 5.
        /// </summary>
        private void structToFormVoice(int index)
        {
            txtVoiceMsg.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[index].Label;
            lblVoiceMsg.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 113) + " " + (index + 1).ToString();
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
        /// Writes the label text box back into the slot and raises changeLabel when the text
        /// differs. It then refreshes the row's icon and text.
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
        /// Maps every voice row back to its plain icon: 4 (selected empty) and 0 become 0, any
        /// other becomes 1.
        /// </summary>
        private void ResetIcons()
        {
            foreach (ListViewItem lvi in lswVoiceMsg.Items)
            {
                lvi.ImageIndex = lvi.ImageIndex == 4 || lvi.ImageIndex == 0 ? 0 : 1;
            }
        }

        /// <summary>
        /// Same reset for SMS rows: 7 and 3 (empty) become 3, any other becomes 2 (has a body).
        /// </summary>
        private void ResetSMSIcons()
        {
            foreach (ListViewItem lvi in lswSms.Items)
            {
                lvi.ImageIndex = lvi.ImageIndex == 7 || lvi.ImageIndex == 3 ? 3 : 2;
            }
        }


        /// <summary>
        /// The load, text-to-speech and record buttons work only with a selection. Zero selected
        /// rows shows the no-selection panel, one shows the settings panel, and more leave the
        /// front panel unchanged.
        /// </summary>
        private void DisplaySettings(int count)
        {

            btnLoadFrom.Enabled = count > 0;
            btnTextToSpech.Enabled = count > 0;
            btnRecFrom.Enabled = count > 0;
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
        /// Deselection also raises this event, with a count of 0, and returns after the panels are
        /// updated. When updateOnChange is false, the panels follow the selection but no slot is
        /// saved or loaded. Otherwise the previous slot is saved before oldRowList moves, so edits
        /// are not lost. Exceptions are ignored.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetIcons();
            try
            {
                ListView lw = (ListView)sender;
                DisplaySettings(lw.SelectedItems.Count);
                if (lw.SelectedItems.Count == 0)
                    return;

                if (!updateOnChange)
                    return;

                int ind = lw.SelectedIndices[0];

                if (ind >= 0)
                {
                    if (oldRowList >= 0)
                        FormTostructVoice(oldRowList);

                    oldRowList = ind;
                    structToFormVoice(oldRowList);

                }
            }
            catch (Exception winex)
            {
            }

        }

        /// <summary>
        /// Takes the first selected grid row. Nothing is rebuilt while onLoad is set. The previous
        /// row's editor is disposed before a new one is built for the selected row. No selection
        /// shows the no-action panel.
        /// </summary>
        private void dgAzioni_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            int ind = -1;
            foreach (DataGridViewRow dr in dg.Rows)
            {
                if (dr.Selected == true)
                {
                    ind = Convert.ToByte(dr.Index);
                    break;
                }

            }
            if (ind >= 0)
            {
                if (!onLoad)
                {
                    pnlActionList.BringToFront();
                    if (oldRow >= 0)
                    {
                        UnBodyActionToStruct(0, oldRow);
                        oldRow = ind;
                    }
                    else
                        oldRow = ind;
                    StructToUnBodyAction(0, ind);
                }
            }
            else
                pnlActionNoSelect.BringToFront();
        }

        /// <summary>
        /// Replaces the panel content with a ucBodyAction editor for the row. _A[5] is set to the
        /// row before the editor receives _A. The row's BodyAction is passed by reference, so the
        /// editor works on the stored data directly. The protocol code comes from
        /// TrovaCodiceEventoInviato.
        /// </summary>
        private void StructToUnBodyAction(int p, int index)
        {
            int CodiceEventoInviato = -1;
            pnlActionList.Controls.Clear();
            TrovaCodiceEventoInviato(ref CodiceEventoInviato, index);
            _A[5] = index;
            ucBodyAction ucbodyaction = new ucBodyAction(ref _Main, ref _Ram_Globale,
                _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[index].BodyAction, CodiceEventoInviato);
            ucbodyaction.Dock = DockStyle.Fill;
            ucbodyaction.Height = this.Height;
            ucbodyaction.typeBodyAction = 1;
            TrovaCodiceEventoInviato(ref CodiceEventoInviato, index);
            ucbodyaction.protocollo = CodiceEventoInviato;
            ucbodyaction.LoadF();
            pnlActionList.Controls.Add(ucbodyaction);
        }

        /// <summary>
        /// Columns 1 to 15 of the row are the 15 phone numbers; ticked ones contribute their NumTel
        /// Tipo. The output is set only when the first ticked type is above 1 and every ticked type
        /// equals it; otherwise the caller's value, -1 in this code, is kept. For example, types 2
        /// and 2 give 2, types 2 and 3 give -1, and type 1 alone gives -1.
        /// </summary>
        private void TrovaCodiceEventoInviato(ref int CodiceEventoInviato, int index)
        {
            int[] tipoTelefono = new int[15];
            int protocollo;
            for (int i = 0; i < 15; i++)
            {
                tipoTelefono[i] = -1;
            }

            for (int i = 0; i < 15; i++)
            {
                if (Convert.ToBoolean(dgAzioni.Rows[index].Cells[i + 1].Value))
                {
                    tipoTelefono[i] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.NumTel[i].Tipo;

                }
            }
            protocollo = -1;
            for (int i = 0; i < 15; i++)
            {
                if (tipoTelefono[i] >= 0)
                {
                    protocollo = tipoTelefono[i];
                    break;
                }
            }
            if (protocollo > 1)
            {
                bool protOk = true;
                for (int i = 0; i < 15; i++)
                {
                    if (tipoTelefono[i] >= 0)
                        if (protocollo != tipoTelefono[i])
                        {
                            protOk = false;
                            break;
                        }
                }
                if (protOk)
                    CodiceEventoInviato = protocollo;
            }
        }

        /// <summary>
        /// Disposes the single editor in the panel, which takes it off the panel. The row's data
        /// needs no copying because the editor was handed the BodyAction by reference.
        /// </summary>
        private void UnBodyActionToStruct(int p, int oldRow)
        {
            if (pnlActionList.Controls.Count == 1)
            {
                ucBodyAction ucbodyaction = (ucBodyAction)pnlActionList.Controls[0];
                ucbodyaction.Dispose();
            }
        }

        /// <summary>
        /// Empties the selected slot without shifting the addresses of other slots. The selected
        /// row then shows icon 4 (selected, empty). If no item is selected, the exception is
        /// swallowed after the slot is already cleared.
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


                    ListViewItem lvi = lswVoiceMsg.SelectedItems[0];


                    lvi.ImageIndex = 4;
                }
            }
            catch (Exception winex)
            {
            }
        }

        private void btnElimina_Click(object sender, EventArgs e)
        {
            DeleteVoiceMsg();
        }

        /// <summary>
        /// After confirmation, empties all 100 slots, clears the selection, rebuilds the list and
        /// shows the no-selection panel.
        /// </summary>
        private void btnFormatta_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 156), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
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

        /// <summary>
        /// After confirmation, clears every SMS body; labels are kept.
        /// </summary>
        private void btnFormatSms_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 155), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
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
        /// Rebuilds 100 SMS rows, one per slot. Rows with a body get icon 2 and empty rows icon 3.
        /// A blank label falls back to a numbered default, so slot index 6 reads "Sms Message 007".
        /// </summary>
        private void RiempiListSms(ref ListView lw, int p1, int p2)
        {
            lw.Items.Clear();
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].body != "")
                {
                    object[] lsvitem = new object[2];
                    lsvitem[0] = (i + 1).ToString("000");
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label != "")
                        lsvitem[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label;
                    else
                        lsvitem[1] = "Sms Message " + (i + 1).ToString("000");
                    lw.Items.Add(lsvitem[1].ToString(), 2);
                }
                else
                {
                    object[] lsvitem = new object[2];
                    lsvitem[0] = (i + 1).ToString("000");
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label != "")
                        lsvitem[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label;
                    else
                        lsvitem[1] = "Sms Message " + (i + 1).ToString("000");
                    lw.Items.Add(lsvitem[1].ToString(), 3);
                }
            }
        }

        /// <summary>
        /// Clears only the selected SMS body; its label stays. Rebuilding the list drops the
        /// selected-style icons.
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
        /// Takes the first selected SMS row, saves the form into the previous SMS slot, then loads
        /// the new one. Unlike the voice list, this runs regardless of updateOnChange.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetSMSIcons();
            ListView lw = (ListView)sender;
            int ind = -1;
            DisplaySMSSettings(lw.SelectedItems.Count);
            foreach (ListViewItem lvi in lw.Items)
            {
                if (lvi.Selected == true)
                {
                    ind = lvi.Index;
                    break;
                }

            }
            if (ind >= 0)
            {
                if (oldRowListSms >= 0)
                {
                    FormTostructSms(oldRowListSms);
                    oldRowListSms = ind;
                }
                else
                {
                    oldRowListSms = ind;
                }

                structToFormSms(oldRowListSms);
            }

        }

        /// <summary>
        /// Resetting oldRowListSms first means the next row selection does not copy the cleared
        /// text box into the previously selected slot.
        /// </summary>
        private void btnNewSms_Click(object sender, EventArgs e)
        {
            oldRowListSms = -1;
            NewSms();
        }

        /// <summary>
        /// Loads the body, caption and label of an SMS slot into the form and sets the row icon
        /// from whether a body exists.
        /// </summary>
        private void structToFormSms(int index)
        {
            txtBodySms.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[index].body;
            lblSms.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 114) + " " + (index + 1).ToString();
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
        /// Copies label and body from the form into the slot, raising changeLabel on a label
        /// change, then refreshes the row icon and text.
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
            txtBodySms.Text = "";
        }

        /// <summary>
        /// Saves the form only while an SMS slot is selected; otherwise the edit is not stored.
        /// </summary>
        private void btnSaveSms_Click(object sender, EventArgs e)
        {
            if (oldRowListSms >= 0)
                FormTostructSms(oldRowListSms);


        }

        /// <summary>
        /// After a phone-number column (1 to 15) is edited, the protocol code for oldRow is
        /// recomputed and pushed into the open editor. Editing column 0 resets its text to a fixed
        /// caption plus the IndiceAction value plus one, so index 4 shows "… 5". Errors are
        /// ignored.
        /// </summary>
        private void dgAzioni_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.ColumnIndex >= 1) && (e.ColumnIndex <= 15))
                {
                    int CodiceEventoInviato = -1;

                    if (oldRow >= 0)
                    {

                        TrovaCodiceEventoInviato(ref CodiceEventoInviato, oldRow);

                        if (pnlActionList.Controls.Count == 1)
                        {
                            ucBodyAction ucbodyaction = (ucBodyAction)pnlActionList.Controls[0];
                            ucbodyaction.protocollo = CodiceEventoInviato;
                            ucbodyaction.AggiornaCodiceEventoInviato();
                        }
                    }

                }
                else
                    if (e.ColumnIndex == 0)
                {
                    int index = Convert.ToInt32(dgAzioni.Rows[e.RowIndex].Cells["IndiceAction"].Value);
                    dgAzioni.Rows[e.RowIndex].Cells[0].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102) + " " + (index + 1).ToString();
                }
            }
            catch (Exception winex)
            {
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The save command naming fileRec must run before close, or the recording is lost.
            record("save recsound " + fileRec, "", 0, 0);
            record("close recsound", "", 0, 0);
        }

        private void splitContainerSms_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Resamples the chosen file to 8000 Hz into mActualWaveFile, so CreaFileAdpcm writes and
        /// encodes the 8 kHz 8-bit temporary copy.
        /// </summary>
        private void btnLoadFrom_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Wave Files (*.wav)|*.wav";
            dialog.ShowDialog();
            if (dialog.FileName != "")
            {
                fileTextBoxWave.Text = dialog.FileName;
                int sampleRateTo = 8000;
                mActualWaveFile = new WaveFileConvert(fileTextBoxWave.Text, sampleRateTo);
                CreaFileAdpcm();
            }
        }

        /// <summary>
        /// Opens the message form as a modal dialog for the current slot with _type 0. Afterwards
        /// the list is rebuilt, and the form's _index, which may differ, becomes the current slot
        /// and is reloaded and highlighted.
        /// </summary>
        private void btnTextToSpech_Click(object sender, EventArgs e)
        {

            FormVoiceMsg form = new FormVoiceMsg(ref _Main, ref _Ram_Globale, _A);
            form._index = oldRowList;
            form._type = 0;
            form.ShowDialog();
            oldRowList = 0;
            RiempiList(ref lswVoiceMsg, 0, 0);
            oldRowList = form._index;
            structToFormVoice(oldRowList);
            SelectItem(oldRowList);
        }


        /// <summary>
        /// Same flow as the text-to-speech button, with _type 1.
        /// </summary>
        private void btnRecFrom_Click(object sender, EventArgs e)
        {
            FormVoiceMsg form = new FormVoiceMsg(ref _Main, ref _Ram_Globale, _A);
            form._index = oldRowList;
            form._type = 1;
            form.ShowDialog();
            oldRowList = 0;
            RiempiList(ref lswVoiceMsg, 0, 0);
            oldRowList = form._index;
            structToFormVoice(oldRowList);
            SelectItem(oldRowList);
        }

    }
}
