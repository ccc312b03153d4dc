using System;

namespace PanelAnchise
{
	/// <summary>
	/// Circular buffer of samples. Write appends at the tail; when the buffer is full the oldest
	/// samples are overwritten. Peek copies a window from the head and then moves the head on by
	/// a hop, so consecutive windows overlap and only the hop is dropped.
	/// </summary>
	public class T_CircBuffer
	{
		protected double[]	_Data	;
		protected int		_Head	;	// index of the oldest sample
		protected int		_Count	;

		public T_CircBuffer(int capacity)
		{
			_Data = new double[capacity];
			Reset();
		}

		public int Count
		{
			get
			{
				return (_Count);
			}
		}

		public void Write(double[] src, int offs, int count)
		{
			for (int i = 0; i < count; ++i)
			{
				_Data[(_Head + _Count) % _Data.Length] = src[offs + i];
				if (_Count < _Data.Length)
					++_Count;
				else
					_Head = (_Head + 1) % _Data.Length;
			}
		}

		//
		//------- bool : Peek : copy the count oldest samples to dst, then drop the hop oldest
		//
		public bool Peek(double[] dst, int offs, int count, int hop)
		{
			if (count > _Count) return (false);
			for (int i = 0; i < count; ++i)
				dst[offs + i] = _Data[(_Head + i) % _Data.Length];
			hop = Math.Min(hop, _Count);
			_Head = (_Head + hop) % _Data.Length;
			_Count -= hop;
			return (true);
		}

		public void Reset()
		{
			Array.Clear(_Data, 0, _Data.Length);
			_Head = 0;
			_Count = 0;
		}
	}
}
