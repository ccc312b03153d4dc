/*
 * Measures speech intelligibility from a recorded WAV file. The button asks for a file, and Misura
 * checks that it is mono at the audio interface rate. It then feeds the file in fixed frames to a
 * one-shot T_STIPA until the analyser reports it has finished or the file runs out. On success the
 * label shows the STI value and the grid gets one row per octave band with its quality index; if
 * the file ends first, the label shows a dash.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Drawing;
using System.Windows.Forms;
using NAudio.Wave;

namespace PanelAnchise
{
    /// <summary>
    /// STIPA measurement of an amplifier strip of the mixer (ucMixer, amplifier _Amp): a
    /// recording of the STIPA test signal taken in the zone (mono WAV at
    /// T_Audio_Interface.SAMPLE_RATE) is run through T_STIPA in one-shot mode, which gives the
    /// STI value and the quality index of each of the seven octave bands.
    /// </summary>
    public class FormStipa : Form
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        private int _Amp;
        private Button btnOpen = new Button();
        private Label lblStipa = new Label();
        private DataGridView dgBands = new DataGridView();

        public FormStipa(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A, int Amp)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _Amp = Amp;
            _DatiGlobali = _Main._DatiGlobali;
            Icon = _Main.Icon;
            Text = "STIPA - AMP " + (Amp + 1).ToString();
            Size = new Size(520, 420);
            StartPosition = FormStartPosition.CenterParent;
            btnOpen.Dock = DockStyle.Top;
            btnOpen.Height = 36;
            btnOpen.Text = "WAV...";
            btnOpen.Click += btnOpen_Click;
            lblStipa.Dock = DockStyle.Top;
            lblStipa.Height = 40;
            lblStipa.TextAlign = ContentAlignment.MiddleCenter;
            lblStipa.Font = AnchiseGraphics.praesidia_font_style_xl_b;
            dgBands.Dock = DockStyle.Fill;
            dgBands.ReadOnly = true;
            dgBands.AllowUserToAddRows = false;
            dgBands.RowHeadersVisible = false;
            dgBands.Columns.Add("Band", "Hz");
            dgBands.Columns.Add("QI", "QI");
            // Docking is laid out from the last added control backwards, so the button takes the
            // top edge, the label goes under it, and the grid, added first, fills what is left.
            Controls.Add(dgBands);
            Controls.Add(lblStipa);
            Controls.Add(btnOpen);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOpen);
            AnchiseGraphics.SetDefaultTable(dgBands, false, true);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Wave Files (*.wav)|*.wav";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            try
            {
                // Any exception thrown before Misura clears the grid leaves the previous STI value
                // and band rows on screen.
                Misura(dialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Misura(string path)
        {
            T_STIPA stipa = new T_STIPA();
            stipa.OneShot = true;
            // Each Process call gets exactly this many samples, and FrameSize_In is set before the
            // first call so the analyser expects the same size.
            int frame = 1500;
            stipa.FrameSize_In = frame;
            double[] dataIn = new double[frame];
            double[] dataOut = new double[frame];
            float[] buf = new float[frame];
            using (WaveFileReader reader = new WaveFileReader(path))
            {
                if (reader.WaveFormat.SampleRate != T_Audio_Interface.SAMPLE_RATE || reader.WaveFormat.Channels != 1)
                    throw new Exception("WAV: " + T_Audio_Interface.SAMPLE_RATE.ToString() + " Hz mono");
                ISampleProvider samples = reader.ToSampleProvider();
                // The loop ends on the analyser's finish flag or on a short read, so a trailing
                // partial frame is never analysed: 10000 samples give six frames of 1500, and the
                // last 1000 are dropped.
                while (!stipa._Terminated && samples.Read(buf, 0, frame) == frame)
                {
                    for (int i = 0; i < frame; i++) dataIn[i] = buf[i];
                    stipa.Process(dataIn, 0, dataOut, 0);
                }
            }
            dgBands.Rows.Clear();
            // A file too short for the analyser to finish gives a dash and an empty grid.
            if (!stipa._Terminated)
            {
                lblStipa.Text = "-";
                return;
            }
            lblStipa.Text = "STI " + stipa.Stipa.ToString("0.00");
            int[] bande = { 125, 250, 500, 1000, 2000, 4000, 8000 };
            // Band j pairs with QI[j], and the bounds on both arrays plus the null check mean a
            // shorter or missing QI simply gives fewer rows.
            for (int j = 0; j < bande.Length && stipa.QI != null && j < stipa.QI.Length; j++)
                dgBands.Rows.Add(bande[j], stipa.QI[j].ToString("0.00"));
        }
    }
}
