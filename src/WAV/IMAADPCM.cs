using System;

namespace WAV
{
		/// <summary>
		/// IMA ADPCM codec, one 4-bit code per sample. The encoder takes 8-bit unsigned PCM samples
		/// (as read by WAVFile.GetNextSampleAs8Bit) and the decoder returns 16-bit signed samples,
		/// so a message encoded from an 8-bit file plays back as 16-bit PCM at full scale.
		/// </summary>
		public static class IMAADPCM
		{
				/// <summary>
				/// Predictor and step index carried from one sample to the next. A new state starts
				/// at zero, as at the start of every message.
				/// </summary>
				public struct ADPCMState
				{
						public int PrevValue;
						public int Index;
				} // End of ADPCMState

				private static readonly int[] IndexTable =
				{
						-1, -1, -1, -1, 2, 4, 6, 8,
						-1, -1, -1, -1, 2, 4, 6, 8
				};

				private static readonly int[] StepSizeTable =
				{
						7, 8, 9, 10, 11, 12, 13, 14, 16, 17,
						19, 21, 23, 25, 28, 31, 34, 37, 41, 45,
						50, 55, 60, 66, 73, 80, 88, 97, 107, 118,
						130, 143, 157, 173, 190, 209, 230, 253, 279, 307,
						337, 371, 408, 449, 494, 544, 598, 658, 724, 796,
						876, 963, 1060, 1166, 1282, 1411, 1552, 1707, 1878, 2066,
						2272, 2499, 2749, 3024, 3327, 3660, 4026, 4428, 4871, 5358,
						5894, 6484, 7132, 7845, 8630, 9493, 10442, 11487, 12635, 13899,
						15289, 16818, 18500, 20350, 22385, 24623, 27086, 29794, 32767
				};

				/// <summary>
				/// Encodes one 8-bit unsigned sample (128 = silence) into a 4-bit code (0..15).
				/// </summary>
				public static byte encodeADPCM(byte sample8, ref ADPCMState state)
				{
						int sample = (sample8 - 128) << 8;
						int step = StepSizeTable[state.Index];
						int diff = sample - state.PrevValue;
						int code = 0;
						if (diff < 0)
						{
								code = 8;
								diff = -diff;
						}
						int vpdiff = step >> 3;
						if (diff >= step)
						{
								code |= 4;
								diff -= step;
								vpdiff += step;
						}
						step >>= 1;
						if (diff >= step)
						{
								code |= 2;
								diff -= step;
								vpdiff += step;
						}
						step >>= 1;
						if (diff >= step)
						{
								code |= 1;
								vpdiff += step;
						}
						Update(ref state, code, vpdiff);
						return (byte)code;
				} // End of encodeADPCM()

				/// <summary>
				/// Decodes one 4-bit code (low nibble of code) into a 16-bit signed sample.
				/// </summary>
				public static short decodeADPCM(byte code, ref ADPCMState state)
				{
						code &= 0x0F;
						int step = StepSizeTable[state.Index];
						int vpdiff = step >> 3;
						if ((code & 4) != 0) vpdiff += step;
						if ((code & 2) != 0) vpdiff += step >> 1;
						if ((code & 1) != 0) vpdiff += step >> 2;
						Update(ref state, code, vpdiff);
						return (short)state.PrevValue;
				} // End of decodeADPCM()

				private static void Update(ref ADPCMState state, int code, int vpdiff)
				{
						int value = state.PrevValue + ((code & 8) != 0 ? -vpdiff : vpdiff);
						state.PrevValue = Math.Max(short.MinValue, Math.Min(short.MaxValue, value));
						state.Index = Math.Max(0, Math.Min(StepSizeTable.Length - 1, state.Index + IndexTable[code]));
				} // End of Update()
		} // End of IMAADPCM
// End of namespace WAV
}
