/*
 * Measures energy at one frequency with the Goertzel recurrence, over blocks of Size samples
 * counted across calls, so a block can span or split input frames. After each full block Magnitude
 * is updated and the state is cleared, and Frequency_Presence compares it with Threshold. Setting
 * Frequency, Size or FrameSize_In reruns Init_Goertzel, which restarts the current block.
 */
using System;

namespace PanelAnchise
{
	public class T_Goertzel : I_DSP_Block
	{
		#region data_members
		protected Double _Z2		;
		protected Double _Z1		;
		protected Double _CCoeff	;
		protected Double _SCoeff	;
		protected int	 _Size		;
		protected Double _F0		;
		protected int	 _Processed ;
		protected int	 _FrameSize	;
		
		protected Double _Magnitude	;
		protected Double _Threshold	;

		#endregion data_members
		#region properties
		public Double Magnitude 
		{
			get
			{
				return(_Magnitude);
			}
			set
			{  
				;
			}
		}
		public Double Threshold
		{
			get
			{
				return(_Threshold);
			}
			set
			{
				_Threshold = value;
			}
		}
		public Double Frequency
		{
			get
			{
				return(_F0);
			}
			set
			{
				_F0 = value;
				Init_Goertzel();
			}
		}
		public int Size
		{
			get
			{
				return(_Size);
			}
			set
			{
				_Size = value;
				Init_Goertzel();
			}
		}
		//-------- Get Set : get_inputframe_size
		//-------------
		public int FrameSize_In
		{
			get
			{
				return(_FrameSize);
			}
			set
			{
				_FrameSize = value;
				Init_Goertzel();
			}
		}
		public int FrameSize_Out
		{
			get
			{
				return(_FrameSize);
			}
			set
			{
				; // work done by FrameSize_In
			}
		}
		#endregion ///// properties

		// methods
		//-------- void : Init_Goertzel
		//----------
		protected void Init_Goertzel()
		{
			// Size 0 means one block per input frame.
			if (_Size == 0) _Size = _FrameSize;
			_Z1 		= 0		;
			_Z2 		= 0		;
			_Processed = 0		;
			// Rounds to the nearest bin k. For example Size 441 and F0 1000 Hz give 441·1000/44100
			// = 10, so the frequency is rounded to a multiple of 44100/Size (here 100 Hz).
			int k 		= (int)(Math.Floor(0.5+(double)(_Size * _F0)/ T_Audio_Interface.SAMPLE_RATE));
			Double omega = (2.0*Math.PI * k) / _Size;
			_CCoeff = 2*Math.Cos(omega);
		}
		//
		//------- bool : Process : Drive the processing flow
		//
		public bool Process ( double[] data_in, int in_offs, double[] data_out, int out_offs)
		{
			double _z0;
			bool _Return=false;
			for(int i=0 ; i<_FrameSize; ++i)
			{
				// Second-order recurrence s[n] = x[n] + 2cos ω·s[n−1] − s[n−2].
				_z0 = -_Z2 + _CCoeff *_Z1 + data_in[i+in_offs];
				_Z2 = _Z1;
				_Z1 = _z0;
				++_Processed;
				if (_Processed == _Size)
				{
					// Squared magnitude of bin k from the last two states: z1² + z2² − z1·z2·2cos
					// ω.
					_Magnitude = Math.Pow(_Z1,2) + Math.Pow(_Z2,2) - _Z1*_Z2*_CCoeff;
					_Z1 = 0;
					_Z2 = 0;
					_Processed = 0;
					_Return = true;
				}
			}
			// True if at least one block finished during this call; Magnitude then holds the last
			// finished block.
			return(_Return);
		}
		public bool Frequency_Presence
		{
			get
			{
				return (_Magnitude >= _Threshold);
			}
		}
		//----------- void : Reset : Clear filter state
		//-----------

		public void Reset()
		{
			_Z1 = 0	;
			_Z2 = 0	;
		}
	}
}
