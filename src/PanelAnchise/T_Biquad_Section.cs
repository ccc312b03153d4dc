/*
 * Models one second-order IIR section from a type, corner or centre frequencies, Q and dB gains.
 * Biquad_Refresh turns these into numerator _B and denominator _A. Update_Magnitude refreshes them
 * and evaluates the response on a frequency grid, caching the result. Calculate_IIR_Coeffs turns
 * the last refreshed coefficients into 24-bit fixed-point words. Parameters are public fields, so
 * after changing one, a caller must call Invalidate_Section before the next Update_Magnitude will
 * recompute.
 */
using System;

namespace PanelAnchise
{
	public class T_Biquad_Section
	{
		#region data_members

		public T_Biquad_Type Filter_Type	;
		public int	 Section_ID		;
		public Double Q				;
		/// <summary>
		/// Gain in dB; Gain_B, Gain_0 and Bf are read only by the ParametricEQ branch.
		/// </summary>
		public Double Gain			;
		public Double Gain_B			;
		public Double Gain_0			;
		public Double FS			;
		public Double F_Low			;
		public Double F_High		;
		public Double F_Center		;
		public Double Bf			;

		protected Double[]	_A		;
		protected Double[]	_B		;
		/// <summary>
		/// Set by Invalidate_Section and cleared after each recomputation in Update_Magnitude.
		/// </summary>
		protected bool _Invalid		;
		protected Double[] _Magnitude	;
		#endregion properties

		#region files
		
		
		#endregion files


		#region methods
		//-----Constructor
		//----
		public T_Biquad_Section( Double fs = 31250,Double gain = 1,T_Biquad_Type tp = T_Biquad_Type.PeakEQ,
								 Double flow = 500,Double fhigh = 2000,Double fcen = 1000,Double q = 1)
		{
			FS			= fs	;
			Gain		= gain	;
			Q			= q		;
			Filter_Type = tp	;
			F_Low		= flow	;
			F_High		= fhigh	;
			F_Center 	= fcen	;
			_A 			= new Double[3];
			_B 			= new Double[3];
		}
		//----- double[] : Update_Magnitude
		//
		public Double[] Update_Magnitude(double[] freqs, bool isdb=true)
		{
			// The cache is reused when the grid length matches and the section is not invalidated;
			// the frequency values themselves are not compared.
			if (_Magnitude != null && _Magnitude.Length == freqs.Length && !_Invalid) return(_Magnitude);
			_Magnitude = new Double[freqs.Length];
			Biquad_Refresh();
			for(int i=0; i < freqs.Length; ++i)
			{
				// Digital angular frequency; for example 1000 Hz at FS 31250 gives about 0.201
				// rad.
				Double omega 	= 2*Math.PI* freqs[i]/FS;
				// The numerator and denominator moduli come from the real parts (cosines) and
				// imaginary parts (sines) of the polynomials in e^-jω. Squaring removes the sign
				// of the imaginary part.
				Double Num		= Math.Pow(_B[0] + _B[1]*Math.Cos(omega) + _B[2] * Math.Cos(2*omega),
										   2);
				Num 			+= Math.Pow(_B[1] * Math.Sin(omega) + _B[2]*Math.Sin(2*omega),2);
				Double Den 		= Math.Pow(_A[0] + _A[1]*Math.Cos(omega) + _A[2] * Math.Cos(2*omega),
										   2);
				Den 			+= Math.Pow(_A[1] * Math.Sin(omega) + _A[2]*Math.Sin(2*omega),2);
				_Magnitude[i] 	= Math.Sqrt(Num) / Math.Sqrt(Den);
				// A response of exactly zero gives negative infinity in dB.
				if (isdb) _Magnitude[i] = 20 * Math.Log10(_Magnitude[i]);
			}
			_Invalid = false;
			return (_Magnitude);
		}
		public void Invalidate_Section() 
		{
			_Invalid = true;
		}
		public Double Central_Frequency
		{
			get
			{
				// LowPass reports F_Low, HighPass reports F_High, both EQ types report F_Center,
				// and any other type reports 0.
				if (Filter_Type	== T_Biquad_Type.LowPass)
					return (F_Low);
				else if (Filter_Type == T_Biquad_Type.HighPass) 
					return(F_High);
				else if( Filter_Type	== T_Biquad_Type.PeakEQ) 
					return(F_Center);
				else if (Filter_Type == T_Biquad_Type.ParametricEQ)
					return(F_Center);
				else return (0);
			}
		}
		protected void Biquad_Refresh()
		{
			// Amplitude factor 10^(Gain/40), the square root of the linear gain; 6 dB gives about
			// 1.413, and the peak response is its square, about 2.
			Double gain_lin = Math.Pow(10,(Gain/40));
			Double omega = 0	;
			Double alpha = 0	;
			
			if (Filter_Type	== T_Biquad_Type.LowPass)
			{
				// _A[0] is left unnormalised here (1 + alpha), and Calculate_IIR_Coeffs divides by
				// it later.
				omega 	= 2 * Math.PI * F_Low/FS		;
				// alpha sets the bandwidth from Q; a larger Q gives a smaller alpha and a narrower
				// transition.
				alpha 	= Math.Sin(omega)/(2*Q)			;
				_B[0] 	= (1 - Math.Cos(omega))/2	;
				_B[1] 	= 1 - Math.Cos(omega)		;
				_B[2] 	= (1 - Math.Cos(omega))/2	;
				_A[0] 	= 1 + alpha					;
				_A[1] 	= -2 * Math.Cos(omega)		;
        _A[2] 	= 1 - alpha					;
			}
			else if (Filter_Type == T_Biquad_Type.PeakEQ)
			{
				omega 	= 2 * Math.PI * F_Center/FS;
				alpha 	= Math.Sin(omega)/(2*Q);
				// Gain is applied by scaling alpha up in the numerator and down in the
				// denominator, so the response at F_Center is A² and far from it is 1.
				_B[0] 	= 1 + (alpha * gain_lin);
				_B[1] 	= -2 * Math.Cos(omega);
				_B[2] 	= 1 - (alpha * gain_lin);
				_A[0] 	= 1 + (alpha / gain_lin);
				_A[1] 	= -2 * Math.Cos(omega);
        _A[2] 	= 1 - (alpha / gain_lin);
			}
			else if (Filter_Type == T_Biquad_Type.HighPass)
			{
				omega 	= 2 * Math.PI * F_High/FS;
				alpha 	= Math.Sin(omega)/(2*Q);
				_B[0] 	= (1 + Math.Cos(omega))/2;
				_B[1] 	= -(1 + Math.Cos(omega));
				_B[2] 	= (1 + Math.Cos(omega))/2;
				_A[0] 	= 1 + alpha;
				_A[1] 	= -2 * Math.Cos(omega);
        		_A[2] 	= 1 - alpha;

			}
			else if(Filter_Type == T_Biquad_Type.ParametricEQ)
			{
				Double _p  = 0;
				// Bf/2*π/(FS/2) equals π·Bf/FS. _p combines that tangent with the ratio of the dB
				// gaps Gain_B−Gain_0 and Gain−Gain_B, and Abs keeps both roots real.
				_p 		= Math.Tan(Bf/2*Math.PI/(FS/2))*Math.Sqrt(Math.Abs(Math.Pow(10,Gain_B/10)- Math.Pow(10,Gain_0/10)))/Math.Sqrt(Math.Abs(Math.Pow(10,Gain/10)-Math.Pow(10,Gain_B/10)));
				// Gain_0 sets the level away from the centre and Gain sets it at the centre;
				// dividing by 1+_p leaves _A[0] at 1.
				_B[0] 	= (Math.Pow(10,Gain_0/20) + Math.Pow(10,Gain/20) * _p)/(1+_p);
				// F_Center*π/(FS/2) is the centre angle 2π·F_Center/FS.
				_B[1] 	= -2*Math.Pow(10,Gain_0/20)*Math.Cos(F_Center*Math.PI/(FS/2))/(1+_p);
				_B[2] 	= (Math.Pow(10,Gain_0/20) - Math.Pow(10,Gain/20) *_p)/(1+_p);
				_A[0] 	= 1;
				_A[1] 	= -2*Math.Cos(F_Center*Math.PI/(FS/2))/(1+_p);
        _A[2] 	= (1 - _p)/(1 + _p);
			}
		}
		/// <summary>
		/// Fills B and A with 24-bit two's-complement words; a null array or one with fewer than
		/// three slots leaves both unchanged.
		/// </summary>
		public void Calculate_IIR_Coeffs(UInt32[] B, UInt32[] A)
		{
			if (B == null || B.Length < 3) return;
			if (A == null || A.Length < 3) return;
			Double _max = 0;
			Double[] _b = new Double[3];
			Double[] _a = new Double[3];
			// 8388607, the largest positive 24-bit two's-complement value.
			Double qw2 =Math.Pow(2,23) - 1;
			// Normalises by _A[0]. The middle terms are halved, so a value near ±2 such as −2cos
			// ω/A0 fits within ±1, and the denominator terms are stored negated.
			_b[0] = (_B[0]/ _A[0]);
			_b[1] = 0.5 * (_B[1]/ _A[0]);
			_b[2] = (_B[2]/ _A[0]);
			_a[0] = 1;
			_a[1] = -0.5 * (_A[1] / _A[0]);
			_a[2] = -(_A[2] / _A[0]);

			bool _isover = false;
			// Only positive overshoot is tested. If any numerator term exceeds 1, all are divided
			// by the largest; for example {1.5, 0.6, 0.3} becomes {1, 0.4, 0.2}.
			for(int i=0; i < 3; ++i)
			{
				if ( _b[i] > 1) _isover = true;
				if (_max < _b[i])_max = _b[i];
			}

			if (_isover)
			{
				_b[0] /= _max;
				_b[1] /= _max;
				_b[2] /= _max;
			}
			_b[0] *= qw2;
			_b[1] *= qw2;
			_b[2] *= qw2;
			_a[0] *= qw2;
			_a[1] *= qw2;
			_a[2] *= qw2;


			for(int i=0; i < 3; ++i)
			{
				// Math.Round rounds halves to even; for example 0.5·8388607 = 4194303.5 becomes
				// 4194304.
				_b[i] = Math.Round(_b[i],0);
				_a[i] = Math.Round(_a[i],0);
				// The cast to int and 24-bit mask keep two's complement; −1 becomes 0xFFFFFF and
				// 4194304 becomes 0x400000.
				B[i] = (UInt32)((int)_b[i] & 0x00FFFFFF);
				A[i] = (UInt32)((int)_a[i] & 0x00FFFFFF);
			}
		}
		#endregion // methods 
	}
}
