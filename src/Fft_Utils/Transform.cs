using System;

namespace Fft_Utils
{
	/// <summary>
	/// Radix-2 FFT helpers for real signals: the one-sided power spectrum of a frame and the
	/// frequency of each of its bins.
	/// </summary>
	public static class Transform
	{
		public static bool IsPowerOfTwo(int x)
		{
			return (x > 0) && ((x & (x - 1)) == 0);
		}

		//
		//------- void : FFTpower : one-sided power spectrum in dB of input (length a power of two)
		//------- dest receives N/2+1 values, bin k at k*fs/N; a full-scale sine gives 0 dB at its bin
		//
		public static void FFTpower(Span<double> destination, double[] input)
		{
			int n = input.Length;
			if (!IsPowerOfTwo(n))
				throw new ArgumentException("input length must be a power of 2");

			double[] re = (double[])input.Clone();
			double[] im = new double[n];
			FFT(re, im);

			for (int k = 0; k <= n / 2; ++k)
			{
				double mag = Math.Sqrt(re[k] * re[k] + im[k] * im[k]) / n;
				if (k != 0 && k != n / 2) mag *= 2;
				destination[k] = 20 * Math.Log10(mag);
			}
		}

		//
		//------- double[] : FFTfreq : frequency of each of pointCount spectrum bins
		//------- oneSided: the bins span 0 to sampleRate/2 (pointCount = N/2+1), else 0 to sampleRate
		//
		public static double[] FFTfreq(double sampleRate, int pointCount, bool oneSided = true)
		{
			double[] freqs = new double[pointCount];
			double step = oneSided ? (sampleRate / 2) / (pointCount - 1) : sampleRate / pointCount;
			for (int i = 0; i < pointCount; ++i)
				freqs[i] = i * step;
			return (freqs);
		}

		// In-place iterative radix-2 Cooley-Tukey FFT.
		private static void FFT(double[] re, double[] im)
		{
			int n = re.Length;
			for (int i = 1, j = 0; i < n; ++i)
			{
				int bit = n >> 1;
				for (; (j & bit) != 0; bit >>= 1)
					j ^= bit;
				j ^= bit;
				if (i < j)
				{
					double t = re[i]; re[i] = re[j]; re[j] = t;
					t = im[i]; im[i] = im[j]; im[j] = t;
				}
			}
			for (int len = 2; len <= n; len <<= 1)
			{
				double ang = -2 * Math.PI / len;
				for (int i = 0; i < n; i += len)
				{
					for (int k = 0; k < len / 2; ++k)
					{
						double wr = Math.Cos(ang * k), wi = Math.Sin(ang * k);
						int a = i + k, b = i + k + len / 2;
						double xr = re[b] * wr - im[b] * wi;
						double xi = re[b] * wi + im[b] * wr;
						re[b] = re[a] - xr; im[b] = im[a] - xi;
						re[a] += xr; im[a] += xi;
					}
				}
			}
		}
	}
}
