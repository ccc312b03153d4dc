/*
 * Builds one dialer voice message from either synthesised speech or a microphone recording, both
 * passed through a single temporary WAV file. The caller sets _index and _type before showing the
 * form, because Load reads them to pick the slot, show or hide REC and prefill the text. OK
 * produces or closes the WAV, encodes it with Codifica, then writes the slot's address range,
 * encoding flag, label and bytes into the arrays returned by MessageHead and MessageBody.
 * Recording state lives in waveIn and recWriter, which are non-null only while recording.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Drawing;
using System.IO;
using System.Speech.AudioFormat;
using System.Speech.Synthesis;
using System.Windows.Forms;
using NAudio.Wave;
using WAV;

namespace PanelAnchise
{
    /// <summary>
    /// Makes the voice message of dialer slot _index: _type 0 speaks the typed text with the
    /// speech synthesizer, _type 1 records from the microphone. The sound (8 kHz mono) is
    /// encoded to IMA ADPCM, two samples per byte as the dialer pages do, and stored in
    /// Message_Head/Message_Body[_index] of the dialer the open page edits (DialerCompact for
    /// ucDialerCompact, Dialer otherwise), after the end of the previous slot.
    /// </summary>
    public class FormVoiceMsg : Form
    {
        public int _index = 0;
        public int _type = 0;
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        private TextBox txtMessage = new TextBox();
        private Button btnRec = new Button();
        private Button btnOk = new Button();
        private Button btnCancel = new Button();
        private WaveInEvent waveIn;
        private WaveFileWriter recWriter;
        /// <summary>
        /// One fixed path is reused by recording and synthesis, so each new take overwrites the
        /// last; OK deletes the file after a successful store.
        /// </summary>
        private string fileWave = Path.Combine(Path.GetTempPath(), "voice_msg.wav");

        public FormVoiceMsg(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            Icon = _Main.Icon;
            Size = new Size(460, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            txtMessage.Multiline = true;
            txtMessage.Location = new Point(12, 12);
            txtMessage.Size = new Size(420, 120);
            btnRec.Location = new Point(12, 150);
            btnOk.Location = new Point(222, 150);
            btnCancel.Location = new Point(332, 150);
            btnRec.Size = btnOk.Size = btnCancel.Size = new Size(100, 34);
            btnRec.Text = "REC";
            btnOk.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 105, true);
            btnCancel.Text = StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 107, true);
            btnRec.Click += btnRec_Click;
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (s, e) => { FermaRegistrazione(); Close(); };
            Controls.AddRange(new Control[] { txtMessage, btnRec, btnOk, btnCancel });
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRec);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel);
            Load += (s, e) =>
            {
                btnRec.Visible = _type == 1;
                txtMessage.Text = MessageHead()[_index].Label ?? "";
                Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 113) + " " + (_index + 1).ToString();
            };
        }

        private bool IsCompact
        {
            // The tag of the main panel is read on every call, so head and body refer to the same
            // dialer only as long as that tag does not change between the two calls.
            get { return _Main.panelMainDock.Tag != null && _Main.panelMainDock.Tag.ToString() == "ucDialerCompact"; }
        }

        private T_Message_Head[] MessageHead()
        {
            return IsCompact ? _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head;
        }

        private T_Message_Body[] MessageBody()
        {
            return IsCompact ? _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Body : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body;
        }

        private void btnRec_Click(object sender, EventArgs e)
        {
            try
            {
                // waveIn doubles as the recording flag: null means idle, so the button alternates
                // between start and stop.
                if (waveIn == null)
                {
                    waveIn = new WaveInEvent();
                    waveIn.WaveFormat = new WaveFormat(8000, 16, 1);
                    // The writer is created and the handler attached before StartRecording, so no
                    // captured buffer arrives without a file to go to.
                    recWriter = new WaveFileWriter(fileWave, waveIn.WaveFormat);
                    waveIn.DataAvailable += (s, a) => recWriter.Write(a.Buffer, 0, a.BytesRecorded);
                    waveIn.StartRecording();
                    btnRec.Text = "STOP";
                }
                else
                {
                    FermaRegistrazione();
                    btnRec.Text = "REC";
                }
            }
            catch (Exception ex)
            {
                FermaRegistrazione();
                MessageBox.Show(ex.Message);
            }
        }

        private void FermaRegistrazione()
        {
            // Both objects are set to null after disposal, so Cancel, OK, the error path and the
            // stop click can each call this in any order without disposing twice; disposing the
            // writer completes the WAV file on disk.
            if (waveIn != null)
            {
                waveIn.StopRecording();
                waveIn.Dispose();
                waveIn = null;
            }
            if (recWriter != null)
            {
                recWriter.Dispose();
                recWriter = null;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (_type == 0)
                {
                    using (SpeechSynthesizer speaker = new SpeechSynthesizer())
                    {
                        // Speech is written at 8 kHz, 8-bit mono, replacing any earlier take in
                        // the same file.
                        speaker.SetOutputToWaveFile(fileWave, new SpeechAudioFormatInfo(8000, AudioBitsPerSample.Eight, AudioChannel.Mono));
                        speaker.Speak(txtMessage.Text);
                    }
                }
                else
                    FermaRegistrazione();
                // If no file exists, for example in recording mode with nothing recorded, the
                // method returns without storing anything or closing the form.
                if (!File.Exists(fileWave)) return;
                byte[] adpcm = Codifica(fileWave);
                T_Message_Head[] head = MessageHead();
                T_Message_Body[] body = MessageBody();
                // Slot 0 starts at address 0 and every other slot starts one past the previous
                // end: a previous addr_fine of 4000 and 2000 encoded bytes give addr_inizio 4001
                // and addr_fine 6001. Later slots are not moved.
                head[_index].addr_inizio = _index == 0 ? 0 : head[_index - 1].addr_fine + 1;
                head[_index].addr_fine = head[_index].addr_inizio + (uint)adpcm.Length;
                head[_index].codifica = 1;
                // Only synthesised messages set the label, cut to the first 20 characters; a
                // recording keeps the label the slot already had.
                if (_type == 0) head[_index].Label = txtMessage.Text.Length > 20 ? txtMessage.Text.Substring(0, 20) : txtMessage.Text;
                body[_index].body = adpcm;
                File.Delete(fileWave);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// IMA ADPCM of the first channel, the second sample of each pair in the high nibble.
        /// </summary>
        private static byte[] Codifica(string path)
        {
            WAVFile wav = new WAVFile();
            wav.Open(path, WAVFile.WAVFileMode.READ);
            // A fresh state is used for each message, and every call carries it forward, so each
            // nibble depends on the samples before it.
            IMAADPCM.ADPCMState state = new IMAADPCM.ADPCMState();
            // The pair loop drops a last odd sample: 1001 samples give 500 bytes covering 1000 of
            // them. Samples are taken through GetNextSampleAs8Bit.
            int nCampioni = (wav.DataSizeBytes - 8) / wav.BytesPerSample;
            MemoryStream ms = new MemoryStream();
            for (int j = 0; j < nCampioni / 2; j++)
            {
                byte b0 = IMAADPCM.encodeADPCM(wav.GetNextSampleAs8Bit(), ref state);
                byte b1 = IMAADPCM.encodeADPCM(wav.GetNextSampleAs8Bit(), ref state);
                // b0 = 0x3 and b1 = 0xA pack into the byte 0xA3.
                ms.WriteByte((byte)(((b1 & 0x0F) << 4) | (b0 & 0x0F)));
            }
            wav.Close();
            return ms.ToArray();
        }
    }
}
