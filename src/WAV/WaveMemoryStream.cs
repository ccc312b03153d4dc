using System;
using System.IO;
using System.Text;

namespace WAV
{
		/// <summary>
		/// Wraps raw PCM sample bytes in a complete in-memory WAV file (RIFF header, "fmt " and
		/// "data" chunks), positioned at its start, so it can be handed to a SoundPlayer.
		/// </summary>
		public class WaveMemoryStream
		{
				public MemoryStream _waveStream;

				public WaveMemoryStream(byte[] pData, int pSampleRate, int pBitsPerSample, int pNumChannels)
				{
						int blockAlign = pNumChannels * (pBitsPerSample / 8);
						_waveStream = new MemoryStream(44 + pData.Length);
						BinaryWriter writer = new BinaryWriter(_waveStream, Encoding.ASCII);
						writer.Write(Encoding.ASCII.GetBytes("RIFF"));
						writer.Write(36 + pData.Length);
						writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
						writer.Write(16);
						writer.Write((short)1);
						writer.Write((short)pNumChannels);
						writer.Write(pSampleRate);
						writer.Write(pSampleRate * blockAlign);
						writer.Write((short)blockAlign);
						writer.Write((short)pBitsPerSample);
						writer.Write(Encoding.ASCII.GetBytes("data"));
						writer.Write(pData.Length);
						writer.Write(pData);
						writer.Flush();
						_waveStream.Position = 0;
				} // End of WaveMemoryStream()
		} // End of WaveMemoryStream
// End of namespace WAV
}
