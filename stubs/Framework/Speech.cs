// Stand-in for System.Speech (absent in Mono): the SpeechSynthesizer members the dialer pages call, handing the
// text on to the espeak-ng program (Debian package espeak-ng). A wave file is written by espeak-ng and then
// converted in managed code to the sample rate, bits and channels asked for in SetOutputToWaveFile.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Speech.AudioFormat;
using System.Text;

namespace System.Speech.AudioFormat
{
    public enum AudioBitsPerSample { Eight = 8, Sixteen = 16 }

    public enum AudioChannel { Mono = 1, Stereo = 2 }

    public class SpeechAudioFormatInfo
    {
        internal readonly int SamplesPerSecond, BitsPerSample, ChannelCount;

        public SpeechAudioFormatInfo(int samplesPerSecond, AudioBitsPerSample bitsPerSample, AudioChannel channel)
        {
            SamplesPerSecond = samplesPerSecond;
            BitsPerSample = (int)bitsPerSample;
            ChannelCount = (int)channel;
        }
    }
}

namespace System.Speech.Synthesis
{
    public class VoiceInfo
    {
        internal string Id;

        public string Name { get; internal set; }

        public CultureInfo Culture { get; internal set; }
    }

    public class InstalledVoice
    {
        public VoiceInfo VoiceInfo { get; internal set; }
    }

    public sealed class SpeechSynthesizer : IDisposable
    {
        private const string Program = "espeak-ng";
        private string voiceId, waveFile;
        private SpeechAudioFormatInfo waveFormat;

        /// <summary>-10 (slowest) .. 10 (fastest), 0 is the normal speed.</summary>
        public int Rate { get; set; }

        /// <summary>0 .. 100.</summary>
        public int Volume { get; set; } = 100;

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            List<InstalledVoice> voices = new List<InstalledVoice>();
            string list;
            try
            {
                list = Run("--voices", null, true);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return voices.AsReadOnly(); // espeak-ng not installed: no voice
            }
            // Columns: Pty Language Age/Gender VoiceName File Other Languages
            foreach (string line in list.Split('\n'))
            {
                string[] f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 5 || f[0] == "Pty")
                    continue;
                CultureInfo culture = CultureOf(f[1]);
                if (culture != null) // a voice's language must be one .NET knows, as with every SAPI voice
                    voices.Add(new InstalledVoice { VoiceInfo = new VoiceInfo { Id = f[4], Name = f[3].Replace('_', ' '), Culture = culture } });
            }
            return voices.AsReadOnly();
        }

        public void SelectVoice(string name)
        {
            foreach (InstalledVoice v in GetInstalledVoices())
            {
                if (v.VoiceInfo.Name == name)
                {
                    voiceId = v.VoiceInfo.Id;
                    return;
                }
            }
            throw new ArgumentException("Cannot set voice. No matching voice is installed or the voice was disabled.", "name");
        }

        public void SetOutputToWaveFile(string path, SpeechAudioFormatInfo formatInfo)
        {
            waveFile = path;
            waveFormat = formatInfo;
        }

        public void Speak(string textToSpeak)
        {
            Run(Options() + (waveFile == null ? "" : " -w \"" + waveFile + "\""), textToSpeak, true);
            if (waveFile != null)
                ConvertWave(waveFile, waveFormat);
        }

        /// <summary>
        /// This returns nothing and ignores a wave file set by SetOutputToWaveFile, so the text
        /// always goes to the audio device. System.Speech's SpeakAsync returns a Prompt and speaks
        /// to the chosen output.
        /// </summary>
        public void SpeakAsync(string textToSpeak)
        {
            Run(Options(), textToSpeak, false); // the callers only speak to the audio device asynchronously
        }

        public void Dispose()
        {
            // Only the wave file output is dropped here, and the object stays usable.
            // System.Speech's Dispose releases the synthesizer, and later calls throw
            // ObjectDisposedException.
            waveFile = null;
        }

        private string Options()
        {
            // Rate and Volume are taken without a range check and only clamped here, to -10..10
            // and 0..100. System.Speech's setters throw ArgumentOutOfRangeException outside those
            // ranges.
            int wpm = (int)Math.Round(175 * Math.Pow(3, Math.Max(-10, Math.Min(10, Rate)) / 10.0));
            string opt = "-s " + Math.Max(80, Math.Min(450, wpm)) + " -a " + Math.Max(0, Math.Min(100, Volume));
            return voiceId == null ? opt : opt + " -v \"" + voiceId + "\"";
        }

        /// <summary>Starts espeak-ng; the text goes in on standard input as UTF-8. Returns its output when waiting.</summary>
        private static string Run(string arguments, string text, bool wait)
        {
            ProcessStartInfo psi = new ProcessStartInfo(Program, text == null ? arguments : arguments + " --stdin")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = text != null,
                RedirectStandardOutput = wait,
                RedirectStandardError = wait
            };
            Process p = Process.Start(psi);
            if (text != null)
            {
                byte[] b = Encoding.UTF8.GetBytes(text);
                p.StandardInput.BaseStream.Write(b, 0, b.Length);
                p.StandardInput.Close();
            }
            if (!wait)
                return null;
            string output = p.StandardOutput.ReadToEnd();
            string error = p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0)
                throw new InvalidOperationException(Program + ": " + error.Trim());
            return output;
        }

        private static CultureInfo CultureOf(string language)
        {
            // espeak-ng tags such as "en-gb-x-rp": the longest leading part that .NET knows, or null.
            for (string tag = language; tag.Length > 0; tag = tag.LastIndexOf('-') > 0 ? tag.Substring(0, tag.LastIndexOf('-')) : "")
            {
                try
                {
                    return CultureInfo.CreateSpecificCulture(tag); // SAPI voices have specific cultures: "it" -> it-IT
                }
                catch (Exception) // unknown tag; Mono also throws NotImplementedException for some languages
                {
                }
            }
            return null;
        }

        /// <summary>Rewrites a PCM wave file with the asked sample rate, bits per sample and channels.</summary>
        private static void ConvertWave(string path, SpeechAudioFormatInfo format)
        {
            byte[] wav = File.ReadAllBytes(path);
            int channels = 1, rate = 22050, bits = 16, dataPos = -1, dataLen = 0;
            for (int pos = 12; pos + 8 <= wav.Length; )
            {
                string id = Encoding.ASCII.GetString(wav, pos, 4);
                int len = BitConverter.ToInt32(wav, pos + 4);
                if (id == "fmt ")
                {
                    channels = BitConverter.ToInt16(wav, pos + 10);
                    rate = BitConverter.ToInt32(wav, pos + 12);
                    bits = BitConverter.ToInt16(wav, pos + 22);
                }
                else if (id == "data")
                {
                    dataPos = pos + 8;
                    dataLen = len < 0 || dataPos + len > wav.Length ? wav.Length - dataPos : len;
                    break;
                }
                pos += 8 + len + (len & 1);
            }
            if (dataPos < 0)
                throw new InvalidDataException("No wave data in " + path);

            // Input samples mixed down to mono, -1 .. 1.
            int bytesPerFrame = channels * bits / 8;
            double[] input = new double[dataLen / bytesPerFrame];
            for (int i = 0; i < input.Length; i++)
            {
                double sum = 0;
                for (int c = 0; c < channels; c++)
                {
                    int at = dataPos + i * bytesPerFrame + c * bits / 8;
                    sum += bits == 8 ? (wav[at] - 128) / 128.0 : BitConverter.ToInt16(wav, at) / 32768.0;
                }
                input[i] = sum / channels;
            }

            // Each output sample is the mean of the input samples it covers (a simple low-pass when the rate goes down).
            double step = (double)rate / format.SamplesPerSecond;
            int count = (int)(input.Length / step);
            int outBytes = format.BitsPerSample / 8;
            MemoryStream data = new MemoryStream();
            for (int j = 0; j < count; j++)
            {
                int from = (int)(j * step), to = Math.Max(from + 1, Math.Min(input.Length, (int)((j + 1) * step)));
                double v = 0;
                for (int i = from; i < to; i++)
                    v += input[i];
                v /= to - from;
                for (int c = 0; c < format.ChannelCount; c++)
                {
                    if (outBytes == 1)
                        data.WriteByte((byte)Math.Max(0, Math.Min(255, Math.Round(v * 128 + 128))));
                    else
                        data.Write(BitConverter.GetBytes((short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(v * 32768)))), 0, 2);
                }
            }

            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write((int)(36 + data.Length));
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);
                w.Write((short)format.ChannelCount);
                w.Write(format.SamplesPerSecond);
                w.Write(format.SamplesPerSecond * format.ChannelCount * outBytes);
                w.Write((short)(format.ChannelCount * outBytes));
                w.Write((short)format.BitsPerSample);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write((int)data.Length);
                data.WriteTo(w.BaseStream);
            }
        }
    }
}
