/*
 * Runs a modal editor for one audio slot of a node. The constructor fixes the slot and preloads
 * its stored priority. Browse picks a WAV file and may fill in a default label. OK validates the
 * input, converts the file with ConvertiWav and writes body, type, label and priority into
 * _Ram_Globale before closing with DialogResult.OK. Cancel or Escape closes with
 * DialogResult.Cancel and writes nothing.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace PanelAnchise
{
    /// <summary>
    /// Adds an audio message to the evacuation board, in slot ind of the flash messages
    /// (st 0, AudioFile and FlashMexPriority) or of the SD card messages (st 1, SdAudioFile and
    /// SDMexPriority) of the node _A[0]/_A[1]. The WAV file chosen is stored in the body as the
    /// board plays it back: mono 16-bit PCM at 31250 Hz with no header. The label (20 ASCII
    /// characters, the SD file name) and type come from the dialog; the caller recomputes the
    /// flash addresses afterwards. Cancel changes nothing.
    /// </summary>
    public partial class FormDialogAudioFile : Form
    {
        /// <summary>
        /// Target rate for ConvertiWav; files already at this rate skip the resampler.
        /// </summary>
        private const int SAMPLE_RATE = 31250;
        /// <summary>
        /// btnOk_Click writes its results through this field, never through the constructor
        /// argument.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// _A[0] picks the LanCluster and _A[1] the Nodo within it.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// 0 selects the flash tables; every other value takes the SD branch.
        /// </summary>
        private int _st;
        /// <summary>
        /// A negative index means no slot: no priority is loaded and OK refuses to save.
        /// </summary>
        private int _ind;

        public FormDialogAudioFile(ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, int st, int ind, globaldatatype DatiGlobali)
        {
            InitializeComponent();
            _Ram_Globale = Ram_Globale;
            _A = A;
            _st = st;
            _ind = ind;
            _DatiGlobali = DatiGlobali;
            if (_Ram_Globale.Icona != null) this.Icon = _Ram_Globale.Icona;
            ImpostaLingua();
            ImpostaGrafica();
            RiempiComboTipo(cmbType);
            // nudPriority is limited to 0–255 in the designer, so the stored priority must lie in
            // that range or setting Value throws.
            if (_ind >= 0)
            {
                if (_st == 0) nudPriority.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.FlashMexPriority[_ind];
                else nudPriority.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.SDMexPriority[_ind];
            }
        }

        private void ImpostaLingua()
        {
            // The title shows the slot one-based with two digits: _ind 0 gives "01", _ind 11 gives
            // "12".
            lblTitle.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 126, true) + " " + (_ind + 1).ToString("00");
            lblLabel.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 145, true);
            lblType.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 147, true);
            lblPriority.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 127, true);
            lblFile.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 128, true);
            btnOk.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 113);
            btnCancel.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 114);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_l_b;
            AnchiseGraphics.SetDefaultTextStyle(lblLabel);
            AnchiseGraphics.SetDefaultTextStyle(lblType);
            AnchiseGraphics.SetDefaultTextStyle(lblPriority);
            AnchiseGraphics.SetDefaultTextStyle(lblFile);
            AnchiseGraphics.SetDefaultTextBoxStyle(txtLabel);
            AnchiseGraphics.SetDefaultTextBoxStyle(txtFile);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnBrowse);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel);
        }

        /// <summary>
        /// The message types, numbered as the SD card folders: 0 EMERGENCY, 1 WARNINGS (the
        /// chimes), 2 MUSIC, 3 VOICE.
        /// </summary>
        private void RiempiComboTipo(ComboBox cb)
        {
            DataTable t = new DataTable();
            t.Columns.Add("Indice", typeof(byte));
            t.Columns.Add("Descrizione", typeof(string));
            // Row i pairs folder number i with string 121+i, so the four rows use strings 121 to
            // 124.
            for (int i = 0; i < 4; i++)
                t.Rows.Add((byte)i, StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 121 + i, true));
            // With ValueMember on the byte column, cmbType.SelectedValue returns the folder number
            // rather than the text.
            cb.DataSource = t;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Wave Files (*.wav)|*.wav";
            // A cancelled dialog or an empty name leaves both text boxes as they were.
            if (dialog.ShowDialog() != DialogResult.OK || dialog.FileName == "") return;
            txtFile.Text = dialog.FileName;
            // A label the user already typed is never overwritten.
            if (txtLabel.Text == "")
            {
                // SD labels keep the extension, while flash labels drop it.
                string nome = _st == 1 ? Path.GetFileName(dialog.FileName) : Path.GetFileNameWithoutExtension(dialog.FileName);
                // The name is cut to txtLabel.MaxLength (20): a 25-character name keeps its first
                // 20.
                txtLabel.Text = nome.Length > txtLabel.MaxLength ? nome.Substring(0, txtLabel.MaxLength) : nome;
            }
        }

        /// <summary>
        /// Reads a PCM or float WAV file of any rate and returns it as mono 16-bit samples at
        /// 31250 Hz (two channels are mixed down).
        /// </summary>
        public static byte[] ConvertiWav(string file)
        {
            using (WaveFileReader reader = new WaveFileReader(file))
            {
                ISampleProvider sp = reader.ToSampleProvider();
                // Only stereo input is mixed; mono passes through unchanged.
                if (sp.WaveFormat.Channels == 2) sp = new StereoToMonoSampleProvider(sp);
                // For example, a 44100 Hz file is resampled to 31250 Hz, while a 31250 Hz file is
                // read as is.
                if (sp.WaveFormat.SampleRate != SAMPLE_RATE) sp = new WdlResamplingSampleProvider(sp, SAMPLE_RATE);
                // Floats become 16-bit samples of two bytes each, so one second of audio gives
                // 62500 bytes.
                IWaveProvider pcm = new SampleToWaveProvider16(sp);
                MemoryStream ms = new MemoryStream();
                byte[] buffer = new byte[8192];
                int letti;
                while ((letti = pcm.Read(buffer, 0, buffer.Length)) > 0) ms.Write(buffer, 0, letti);
                return ms.ToArray();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Any missing input only shows a message, and the dialog stays open.
            if (_ind < 0 || txtFile.Text == "" || txtLabel.Text.Trim() == "")
            {
                FormDialogMessage f = new FormDialogMessage(StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 125, true), 0);
                f.ShowDialog();
                return;
            }
            byte[] body;
            try
            {
                // Converting before any write means a failed conversion leaves the slot untouched.
                body = ConvertiWav(txtFile.Text);
            }
            catch (Exception ex)
            {
                // The exception message is appended to the localized error text.
                FormDialogMessage f = new FormDialogMessage(StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 185, true) + ex.Message, 0);
                f.ShowDialog();
                return;
            }
            // Converts the byte from the Indice column of the selected row.
            byte tipo = Convert.ToByte(cmbType.SelectedValue);
            // Safe as a byte cast because the control range is 0–255.
            byte priorita = (byte)nudPriority.Value;
            // The trimmed label is at most 20 characters because the text box caps it.
            string label = txtLabel.Text.Trim();
            if (_st == 0)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[_ind].body = body;
                // Only the flash slot records the byte count, stored as uint.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[_ind].Length = (uint)body.Length;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[_ind].Type = tipo;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[_ind].Label = label;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.FlashMexPriority[_ind] = priorita;
            }
            else
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[_ind].body = body;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[_ind].Type = tipo;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[_ind].Label = label;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.SDMexPriority[_ind] = priorita;
            }
            // Setting DialogResult before Close is what lets the caller see OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FormDialogAudioFile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on in the designer, so Escape reaches the form even when a child
            // control has focus.
            if (e.KeyChar == (char)Keys.Escape) btnCancel_Click(sender, e);
        }
    }
}
