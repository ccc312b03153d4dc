/*
 * Estimates a speech transmission index from audio frames. Process high-pass filters each frame
 * into data_out. For each of seven octave bands it also band-passes the input, squares it,
 * low-pass filters it, decimates it by 15 then by 10, and appends the envelope to that band's
 * circular buffer. Once the buffers hold _Stipa_Size samples, each band's envelope is correlated
 * with two modulation frequencies. The resulting modulation depths are turned into transmission
 * indices and a weighted sum in Stipa. FrameSize_In must be set before Process, since it builds
 * the buffers and loads the filter files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;


namespace PanelAnchise
{
	public class T_STIPA : I_DSP_Block
	{
		#region data_members
		protected Double	_Stipa			;
		protected int		_Sample_Freq	;	// Sampling frequency

		protected int		_FrameSize		;	// Frame size in sample
		/// <summary>
		/// Fill level of band 0's buffer, read after each frame.
		/// </summary>
		protected int		_Stipa_Pos		;	// Index of stipa buffer

		/// <summary>
		/// 44100·15/150 = 4410 envelope samples, which is 15 seconds at the decimated rate of 294
		/// Hz.
		/// </summary>
		protected int		_Stipa_Size		;	// Size buffer analyze stipa
		/// <summary>
		/// Decimation factors for the two stages, 150 in total.
		/// </summary>
		protected int		_M1				;
		protected int		_M2				;
		/// <summary>
		/// Index-aligned per band: octave centre j uses modulation frequencies A[j] and B[j].
		/// </summary>
		protected List<Double> _Octave_Freqs	;
		protected List<Double> _Modulation_A_Freqs;
		protected List<Double> _Modulation_B_Freqs;
		
		protected T_IIR_SOS		  _HI_SOS			;                 
		protected List<T_IIR_SOS> _Octave_SOS		;	// Octave filterbank
		protected List<T_Square>  _Demodulators		;   // Demodulator
		protected List<T_IIR_SOS> _LP_SOS			;   // Low-pass filter bank
		protected List<T_Decimator>	_Decimators_10	;
		protected List<T_Decimator>	_Decimators_15	;

		// Work buffers
		protected double[]	_HiPass_Buffer		;

		protected List<Double[]> _Octave_Buffers	;
		protected List<Double[]> _Demodulator_Buffers;
		protected List<Double[]> _LowPass_Buffers	;
		protected List<Double[]> _Decimator10_Buffers;
		protected List<Double[]> _Decimator15_Buffers;
		protected List<T_CircBuffer> _Stipa_Buffers	;
		protected double[]		_Corr_Buffer		;
		
		/// <summary>
		/// Per-band sine and cosine tables at the modulation frequencies, sampled at the decimated
		/// rate.
		/// </summary>
		protected List<Double[]>	_Sin_A				;
		protected List<Double[]>	_Cos_A				;
		protected List<Double[]>	_Sin_B				;
		protected List<Double[]>	_Cos_B				;
		/// <summary>
		/// Seven per-band weights; _Beta holds six weights for adjacent band pairs.
		/// </summary>
		protected List<Double>		_Alpha				;
		protected List<Double>		_Beta				;
		
		/// <summary>
		/// Row 0 holds results for modulation frequency A and row 1 for B, with one column per
		/// band.
		/// </summary>
		protected double[,] _MTF		;
		protected double[,] _SNReff		;
		protected double[,] _TI			;
		protected double[]  _MTI		;
		/// <summary>
		/// 1 when both raw modulation depths of the band stayed below 1.3, otherwise 0.
		/// </summary>
		protected double[]  _QI		;

		/// <summary>
		/// Set after the first index is computed; in OneShot mode later calls return before
		/// recomputing.
		/// </summary>
		public bool _Terminated;
		public bool _StipaRunning	;


		#endregion data_members

		

		//---------------------methods-------------------------------------------
		public T_STIPA()	// Constructor
		{
			
			Init_Consts();
			_Terminated = false;
			// When false, the index is recomputed on every frame once the buffers are full.
			this.OneShot = false;
		}
		//
		//------- Get : Get_OutputFrameSize
		//
		public int FrameSize_Out
		{
			get
			{
				return (_FrameSize);
			}
			set
			{
				;		// Cannot be set, it depends on Input frame size
			}
		}
		protected void Init_Consts()
		{
			_Stipa	   = 0;
			_M1 	   = 15;
			_M2 	   = 10;
			_Sample_Freq = T_Audio_Interface.SAMPLE_RATE;
			_Stipa_Size  = (_Sample_Freq * 15) / (_M1 * _M2);

			_Octave_Freqs	 = new List<double>();
			// 125, 250, 500, 1000, 2000, 4000 and 8000 Hz.
			for (int i=0; i < 7; ++i) _Octave_Freqs.Add(125.0 * Math.Pow(2, i));

			_Modulation_A_Freqs	 = new List<double>();
			_Modulation_A_Freqs.Add(1.6)	;
			_Modulation_A_Freqs.Add(1)	   ;
			_Modulation_A_Freqs.Add(0.63)  ;
			_Modulation_A_Freqs.Add(2)	   ;
			_Modulation_A_Freqs.Add(1.25)  ;
			_Modulation_A_Freqs.Add(0.8)   ;
			_Modulation_A_Freqs.Add(2.5)   ;

			_Modulation_B_Freqs	 = new List<double>();
			_Modulation_B_Freqs.Add(8)      ;
			_Modulation_B_Freqs.Add(5)      ;
			_Modulation_B_Freqs.Add(3.15)   ;
			_Modulation_B_Freqs.Add(10)     ;
			_Modulation_B_Freqs.Add(6.25)   ;
			_Modulation_B_Freqs.Add(4)      ;
			_Modulation_B_Freqs.Add(12.5)   ;

			_Alpha	 = new List<double>();
			_Alpha.Add(0.085)	;
			_Alpha.Add(0.127)	;
			_Alpha.Add(0.230)	;
			_Alpha.Add(0.233)	;
			_Alpha.Add(0.309)	;
			_Alpha.Add(0.224)	;
			_Alpha.Add(0.173)	;

			_Beta	 = new List<double>();
			_Beta.Add(0.085)	;
			_Beta.Add(0.078)	;
			_Beta.Add(0.065)	;
			_Beta.Add(0.011)	;
			_Beta.Add(0.047)	;
			_Beta.Add(0.095)	;
			
			_MTF = new double[2,7]	;
			_SNReff = new double[2,7]	;
			_TI = new double[2,7]	;
			_MTI = new double[7]		;
			_QI = new double[7]		;
		}
		public double[,] MTF
		{
			get
			{
				return (_MTF);
			}
		}

		protected void Init_Buffers()
		{
			int i;
			_HiPass_Buffer = new double[_FrameSize];
			_Octave_Buffers = new List<double[]>();
			_Demodulator_Buffers = new List<double[]>();
			_Decimator15_Buffers = new List<double[]>();
			_Decimator10_Buffers = new List<double[]>();
			_Stipa_Buffers	  = new List<T_CircBuffer>();
			_LowPass_Buffers	  = new List<double[]>();
			_Sin_A				 = new List<double[]>();
			_Cos_A				 = new List<double[]>();
			_Sin_B				 = new List<double[]>();
			_Cos_B				 = new List<double[]>();
			_Corr_Buffer         = new double[_Stipa_Size];

			
			for(i=0; i < 7;++i)
			{
				_Octave_Buffers.Add(new double[_FrameSize]);
				_Demodulator_Buffers.Add(new double[_FrameSize]);
				_Decimator15_Buffers.Add(new double[_FrameSize]);
				// The first decimator turns a frame into FrameSize/15 samples (integer division);
				// 4410 gives 294.
				_Decimator10_Buffers.Add(new double[_FrameSize / _M1]);
				_LowPass_Buffers.Add(new double[_FrameSize]);
				// Circular capacity is twice the analysis window.
				T_CircBuffer _Buf = new T_CircBuffer(2*_Stipa_Size);
				_Stipa_Buffers.Add(_Buf);
				double[]  Sin_A = new double[_Stipa_Size];
				double[]  Cos_A = new double[_Stipa_Size];
				double[]  Sin_B = new double[_Stipa_Size];
				double[]  Cos_B = new double[_Stipa_Size];

				for(int j=0; j < _Stipa_Size; ++j)
				{
					// Phase advances 2π·f/294 per sample; at 1.6 Hz one period is about 184
					// samples.
					Sin_A[j] = Math.Sin(2 * Math.PI* j * _Modulation_A_Freqs[i] / (_Sample_Freq / (double)(_M1*_M2)));
					Cos_A[j] = Math.Cos(2 * Math.PI* j * _Modulation_A_Freqs[i] / (_Sample_Freq / (double)(_M1*_M2)));
					Sin_B[j] = Math.Sin(2 * Math.PI* j * _Modulation_B_Freqs[i] / (_Sample_Freq / (double)(_M1*_M2)));
					Cos_B[j] = Math.Cos(2 * Math.PI* j * _Modulation_B_Freqs[i] / (_Sample_Freq / (double)(_M1*_M2)));
				}
				_Sin_A.Add(Sin_A);
				_Cos_A.Add(Cos_A);
				_Sin_B.Add(Sin_B);
				_Cos_B.Add(Cos_B);
			}
		}
		protected void Init_Filters()
		{
			//
			// Read high-pass filter
			//
			_HI_SOS = new T_IIR_SOS();
			_HI_SOS.FrameSize_In = _FrameSize;
			// Coefficient files are read by name; the bands use octave_bp_1 to octave_bp_7 and
			// share the same low-pass and decimation files.
			_HI_SOS.Load_Sections("hp_0.bin");
			
			//
			// Filter bank
			//
			_Octave_SOS = new List<T_IIR_SOS>();
			_Demodulators = new List<T_Square>();
			_LP_SOS	= new List<T_IIR_SOS>();
			_Decimators_10 = new List<T_Decimator>();
			_Decimators_15 = new List<T_Decimator>();
			
			for(int i=0; i < 7; ++i)
			{
				//
				// Octave filterbank
				//
				T_IIR_SOS _Octave = new T_IIR_SOS();
				_Octave.FrameSize_In = _FrameSize;
				_Octave.Load_Sections(string.Format("octave_bp_{0}.bin",i+1));
				_Octave_SOS.Add(_Octave);

				//
				// Demodulator filterbank
				//
				T_Square _Demod = new T_Square();
				_Demod.FrameSize_In = _FrameSize;
				_Demodulators.Add(_Demod);

				//
				//Low-Pass Filterbank
				//
				T_IIR_SOS _LP = new T_IIR_SOS();
				_LP.FrameSize_In = _FrameSize;
				_LP.Load_Sections("lp_0.bin");
				_LP_SOS.Add(_LP);

				//
				// Decimator M1 filterbank
				//
				T_Decimator _Dec = new T_Decimator(_M1);
				_Dec.FrameSize_In = _FrameSize;
				_Dec.Load_Sections("decimate_15.bin");
				_Decimators_15.Add(_Dec);

				//
				// Decimator M2 filterbank
				//
				T_Decimator _Dec2 = new T_Decimator(_M2);
				// The second stage takes the first stage's output length as its frame.
				_Dec2.FrameSize_In = _FrameSize / _M1;
				_Dec2.Load_Sections("decimate_10.bin");
				_Decimators_10.Add(_Dec2);
			}
		}
		public int FrameSize_In
		{
			get
			{
				return (_FrameSize);
			}
			set
			{
				// Rebuilds all buffers and filters, which discards any envelope data already
				// gathered.
				_FrameSize = value;
				Init_Buffers();
				Init_Filters();
			}
		}
		public double Stipa
		{
			get
			{
				return(_Stipa);
			}
		}
		public double[] QI
		{
			get
			{
				return(_QI);
			}
		}

		public bool OneShot { get; set; }

		//
		//------- bool : Process : Drive processing flow
		//----------
		public bool Process ( double[] data_in, int in_offs, double[] data_out,int out_offs)
		{
			// _Decimated is declared outside the band loop, so it keeps its value from earlier
			// bands.
			bool _Ret,_Decimated=false;
			//
			// High-pass
			//
			_HI_SOS.Process(data_in , in_offs , _HiPass_Buffer , 0);
			// Only the high-pass output goes to data_out; the band filters read data_in directly.
			Array.Copy(_HiPass_Buffer,0 , data_out , out_offs, _FrameSize);
			for(int j=0; j < 7; ++j)
			{
				//
				// Octave filterbank
				//
				_Octave_SOS[j].Process(data_in ,in_offs,_Octave_Buffers[j],0);

				//
				// Demodulator
				//
				_Demodulators[j].Process(_Octave_Buffers[j],0, _Demodulator_Buffers[j],0);
				
				// 
				// Low-pass
				//
				_LP_SOS[j].Process(_Demodulator_Buffers[j],0,_LowPass_Buffers[j],0);

				//
				// Downsample
				//
				_Ret = _Decimators_15[j].Process(_LowPass_Buffers[j],0,_Decimator15_Buffers[j],0);
				// A band's circular buffer is written only when both decimation stages produced
				// output in this call.
				if (_Ret)
					_Decimated = _Decimators_10[j].Process(_Decimator15_Buffers[j],0,_Decimator10_Buffers[j],0);
				//
				// Buffering for calculation
				//
				if (_Decimated &_Ret)
					_Stipa_Buffers[j].Write(_Decimator10_Buffers[j], 0, _Decimators_10[0].FrameSize_Out);
				
			}

			// Band 0's count stands for all bands, since every band is written under the same
			// conditions.
			_Stipa_Pos = _Stipa_Buffers[0].Count;
			Debug.WriteLine(string.Format("Buff Size: {0}"  , _Stipa_Pos));

			//
			// One-shot
			//
			if (this.OneShot)
			{
				// After the first result, a OneShot instance keeps filling buffers but returns
				// without recomputing.
				if (_Terminated) return(true);
			}

			if (_Stipa_Pos >= _Stipa_Size)
			{
				_StipaRunning = true;
				// Next Operation -  Calculate STIPA
				Double sum = 0	  ;
				for(int j=0; j<7;++j)
				{
					// Copies the latest window of one band into _Corr_Buffer, which is reused for
					// each band.
					_Stipa_Buffers[j].Peek(_Corr_Buffer , 0 , _Stipa_Size,
						_Decimators_10[0].FrameSize_Out);

					// Correlate Signal
					Double t   = 0;
					Double tt  = 0;
					Double x   = 0;
					Double xx  = 0;
					Double sig = 0;
					Double corr= 0;
					int count_f_a,count_f_b;
					int l;

					// Samples per modulation period at 294 Hz, truncated; 294/1.6 gives 183.
					int freq_a = (int)(_Sample_Freq /( _M1 * _M2) / _Modulation_A_Freqs[j]);
					int freq_b = (int)(_Sample_Freq /( _M1 * _M2) / _Modulation_B_Freqs[j]);

					// Correlation covers only whole periods; 4410 samples give 24·183 = 4392 for
					// 1.6 Hz.
					count_f_a  = (_Stipa_Size / freq_a) * freq_a;
					count_f_b  = (_Stipa_Size / freq_b) * freq_b;

					for(l=0; l < count_f_a; ++l)
					{
						// Correlare Signal
						t  += _Corr_Buffer[l] * _Sin_A[j][l];
						tt += _Corr_Buffer[l] * _Cos_A[j][l];

						// Signal Strenght
						sig+= _Corr_Buffer[l];
					}
					for(l=0 ; l < count_f_b ; ++l)
					{
						x  += _Corr_Buffer[l] * _Sin_B[j][l];
						xx += _Corr_Buffer[l] * _Cos_B[j][l];
						corr += _Corr_Buffer[l];
					}

					// Modulation Transfer function eq(4)
					Double MTFa = 2 * Math.Sqrt(Math.Pow(t,2) + Math.Pow(tt,2)) / sig;
					MTFa /= 0.55;
					Double MTFb = 2 * Math.Sqrt(Math.Pow(x,2) + Math.Pow(xx,2)) / corr;
					MTFb       /= 0.55;
					bool f1 = true;
					bool f2 = true;
					// Depths are clipped to 1, and a raw depth of 1.3 or more clears the band's
					// quality flag.
					if (MTFa > 1) 
					{
						if (MTFa >= 1.3) f1 = false;
						MTFa = 1;
					}
					if (MTFb >= 1.3) f2 = false;
					if (MTFb > 1) MTFb = 1;
					_MTF[0,j] = MTFa;
					_MTF[1,j] = MTFb;

					if (f1 && f2) _QI[j] = 1;
					else  _QI[j] = 0;

					// S/N ratio eq(5)
					Double SNa, SNb;

					// A depth of exactly 1 maps straight to 15 dB, avoiding division by zero.
					// Otherwise 0.5 gives 0 dB and 0.9 gives about 9.5 dB.
					if (MTFa == 1) SNa = 15;
					else SNa = 10 * Math.Log10(MTFa/(1 - MTFa));
					if (MTFb == 1) SNb = 15;
					else SNb  = 10 * Math.Log10(MTFb/(1 - MTFb));

					// S/N eff : cut at 15 dB
					if (SNa < -15) SNa = -15;
					else if(SNa > 15) SNa = 15;
					if (SNb < -15) SNb = -15;
					else if(SNb > 15) SNb = 15;
					_SNReff[0,j] = SNa;
					_SNReff[1,j] = SNb;

					// Maps the clipped −15..15 dB range linearly onto 0..1; 0 dB gives 0.5.
					Double TIa = (SNa + 15)/ 30.0;
					Double TIb = (SNb + 15)/ 30.0;
					_TI[0,j] = TIa;
					_TI[1,j] = TIb;

					Double MTI = 0.5 * (_TI[0,j] + _TI[1,j]);
					_MTI[j] = MTI;
				}
				
				// Calulate Stipa

				for (int j=0; j < 7;++j)
					sum += _Alpha[j] * _MTI[j];

				// Subtracts a weighted geometric mean for each adjacent band pair. With every MTI
				// at 1 the alphas sum to 1.381 and the betas to 0.381, giving exactly 1.
				for (int j=0; j < 6; ++j)
					sum -= _Beta[j] * Math.Sqrt(_MTI[j] * _MTI[j+1]);
				_Stipa = sum;

				_Terminated = true;

			}
			return(true);
		}
		//
		//------- void : Reset : Clear internal buffer
		//
		public void Reset ()
		{
			// Clears per-band filter, decimator and buffer state and allows a OneShot instance to
			// compute again once the buffers refill.
			for(int j=0; j < 7; ++j)
			{
				_LP_SOS[j].Reset();
				_Demodulators[j].Reset();
				_Decimators_10[j].Reset();
				_Decimators_15[j].Reset();
				_Stipa_Buffers[j].Reset();
			}
			_HI_SOS.Reset();
			_Terminated = false;
			_StipaRunning = false;
		}
	}
}
