/*
 * Reads the whole file as floats, averages each frame's channels into a list, and wraps that list
 * back into a float stream at the source rate. It resamples the stream when the rates differ and
 * quantises every sample to one unsigned byte. All the work happens in the constructor;
 * AudioSamples only returns the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace PanelAnchise
{
    /// <summary>
    /// Loads a WAV file of any PCM or float format and converts it to the dialer's message format:
    /// mono (channels averaged), resampled to the requested rate, 8-bit unsigned PCM. The result is
    /// in AudioSamples, ready to be written with a WaveFormat(rate, 8, 1).
    /// </summary>
    public class WaveFileConvert
    {
        private byte[] mAudioSamples;

        public WaveFileConvert(string fileName, int sampleRate)
        {
            List<float> mono = new List<float>();
            int sourceRate;
            using (WaveFileReader reader = new WaveFileReader(fileName))
            {
                ISampleProvider source = reader.ToSampleProvider();
                int channels = source.WaveFormat.Channels;
                sourceRate = source.WaveFormat.SampleRate;
                // The buffer holds whole frames, and the inner loop stops at the last complete
                // frame; a stereo frame of 0.5 and -0.1 averages to 0.2.
                float[] buffer = new float[channels * 4096];
                int read;
                while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i + channels <= read; i += channels)
                    {
                        float sum = 0;
                        for (int c = 0; c < channels; c++)
                            sum += buffer[i + c];
                        mono.Add(sum / channels);
                    }
                }
            }

            // Each float takes four bytes, so the list can be read back through a raw IEEE float
            // stream.
            byte[] monoBytes = new byte[mono.Count * 4];
            Buffer.BlockCopy(mono.ToArray(), 0, monoBytes, 0, monoBytes.Length);
            ISampleProvider output = new RawSourceWaveStream(new MemoryStream(monoBytes),
                WaveFormat.CreateIeeeFloatWaveFormat(sourceRate, 1)).ToSampleProvider();
            if (sourceRate != sampleRate)
                output = new WdlResamplingSampleProvider(output, sampleRate);

            MemoryStream samples = new MemoryStream();
            float[] block = new float[4096];
            int count;
            while ((count = output.Read(block, 0, block.Length)) > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    // Samples are scaled by 127 and offset by 128: 0 gives 128, 0.5 gives 192, -1
                    // gives 1, and anything beyond full scale is clamped to 0 or 255.
                    int value = (int)Math.Round(block[i] * 127.0) + 128;
                    samples.WriteByte((byte)Math.Max(0, Math.Min(255, value)));
                }
            }
            mAudioSamples = samples.ToArray();
        }

        public byte[] AudioSamples
        {
            get { return mAudioSamples; }
        }
    }
}
