/*
 * Wraps a power-spectrum FFT as a DSP block. Setting FrameSize_In chooses the transform length and
 * allocates a zero-padded buffer. Process copies one frame, zero-pads it and writes FrameSize_Out
 * power values. Frequencies gives the matching bin frequencies.
 */
using Fft_Utils;
using System;


namespace PanelAnchise
{
	public class T_FFT : I_DSP_Block
	{
		#region data_members
		protected double[]	_FFT_Buffer			;
		protected int		_FrameSize			;
		protected int		_FFT_FrameSize		;
		protected int		_FFT_Size			;

		#endregion data_members



		#region properties
		//
		//-------- int : Get_InputFrameSize : get/set input frame size
		//
		public int FrameSize_In
		{
			get
			{
				return (_FrameSize);
			}
			set
			{
				_FrameSize		= value;

				_FFT_FrameSize	= _FrameSize;

				// A length that is not a power of two is raised to the next power of four,
				// 2^(2·ceil(log2(N)/2)); 1000 gives 1024, and 300 also gives 1024.
				if (!Transform.IsPowerOfTwo(_FrameSize))
				{
					Double exp = 0.5 * Math.Log(_FrameSize ,2);
					exp = Math .Ceiling(exp);
					_FFT_FrameSize = (int)(Math.Pow(2,2 * exp))		;
				}
				// A real input of length N yields N/2+1 bins; 1024 gives 513.
				_FFT_Size	   = (_FFT_FrameSize / 2) + 1;
				
				_FFT_Buffer = new double[_FFT_FrameSize];
			}
		}
		//
		//-------- int : Get_OutputFrameSize : get/set output frame size
		//
		public int FrameSize_Out
		{
			get
			{
				return (_FFT_Size);
			}
			set
			{
				;		// work done by input frame size
			}
		}

		public bool Process(double[] data_in,int in_offs, double[] data_out, int out_offs)
		{
			// Clearing keeps every sample past the frame at zero for padding.
			Array.Clear(_FFT_Buffer,0 , _FFT_FrameSize);
			Array.Copy(data_in , in_offs , _FFT_Buffer,0 , _FrameSize);
			// The span limits writes to FrameSize_Out slots from out_offs; data_out must have that
			// room.
			Span<Double> _d= new Span<double>(data_out, out_offs,_FFT_Size);
			Transform.FFTpower(_d, _FFT_Buffer);
			
			return(true);
		}
		#endregion // properties

		//------------------------- methods
		//------- double[] Frequencies : Get serie of frequncies
		//-------
		public double[] Frequencies
		{
			get
			{ 
				// Bins use the global SAMPLE_RATE, which must match the rate of the data passed to
				// Process.
				return(Transform.FFTfreq(T_Audio_Interface.SAMPLE_RATE, _FFT_Size,true));
			}
		}
		//----- void : Reset

		public void Reset()
		{

		}
	}
}
