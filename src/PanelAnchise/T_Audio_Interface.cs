/*
 * Captures mono 16-bit audio from a chosen input device at SAMPLE_RATE and delivers it to
 * OnAudioBuffer subscribers as fixed-size frames of doubles. The WaveIn callback pushes raw bytes
 * into a BufferedWaveProvider, which acts as a queue. A dedicated thread started by Start_Capture
 * polls that queue and, whenever a whole frame is waiting, converts it and raises the event. One
 * shared instance comes from Get_Instance, frames flow only between Start_Capture and
 * Stop_Capture, and static helpers list device names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave;

namespace PanelAnchise
{
	public class T_Audio_Interface
	{
		//
		//--------Static
		//

		public static int SAMPLE_RATE = 44100;
		#region structures

		/// <summary>
		/// Holds the bytes of one frame, two per sample, so its fixed 50000-byte size caps the
		/// frame at 25000 samples.
		/// </summary>
		private byte[] _RawBuffer;
		/// <summary>
		/// The frame array is reused for every call; len is the number of valid samples, and a
		/// handler must copy any data it keeps.
		/// </summary>
		public delegate void OnAudioBufferHandler(double[] frame,int len);

		#endregion structures

		#region data_members
		protected double[] _WorkBuffer;
		protected int	   _FrameSize;
		protected static T_Audio_Interface _Instance;
		/// <summary>
		/// Queue shared between the recording callback thread and AudioLoop.
		/// </summary>
		protected BufferedWaveProvider	 _Microphone;
		protected WaveOut				 _AudioSink;
		protected WaveIn				 _AudioSource;

		protected Thread				 _AudioLoop;
		/// <summary>
		/// Loop condition for AudioLoop; clearing it ends the loop after its current pass.
		/// </summary>
		protected bool _AudioRunning;

		/// <summary>
		/// Debug timing: elapsed time since the first callback and total samples received.
		/// </summary>
		private Stopwatch sw = new Stopwatch();
		private uint samples = 0;
		#endregion // data_members

		/// <summary>
		/// Raised on the AudioLoop thread, not on the thread that started capture.
		/// </summary>
		public event OnAudioBufferHandler OnAudioBuffer;

		//----Methods

		protected T_Audio_Interface(int framesize)
		{
			// Create waveformat
			WaveFormat _fmt = new WaveFormat(SAMPLE_RATE,16,1);

			_FrameSize 			= framesize								;
			_Microphone 		= new BufferedWaveProvider(_fmt)		;
			_Microphone.DiscardOnBufferOverflow = true					;
			// Two seconds of audio can wait in the queue; with discard enabled, data that does not
			// fit is dropped instead of throwing.
			_Microphone.BufferDuration = new TimeSpan(0, 0,0,0,2000)	;
			_AudioSource    	= new WaveIn()							;
			_AudioSource.WaveFormat = _fmt								;
			// Set data available callback
			_AudioSource.DataAvailable += new
					EventHandler<WaveInEventArgs>(AudioSource_DataAvailable);

			// Recording buffer length equals one frame's duration, using integer division; for
			// example 4410 samples gives 1000*4410/44100 = 100 ms.
			_AudioSource.BufferMilliseconds = 1000 * framesize / SAMPLE_RATE;
			_WorkBuffer = new double[50000]	;
			_RawBuffer  = new byte[50000]	;
			_AudioRunning = false			;
		}
		protected void AudioLoop()
		{
			// Polls without sleeping, and the body runs at least once before the flag is checked.
			do 
			{
				// Waits until a whole frame (two bytes per sample) is queued, so frames are never
				// partial.
				if (_Microphone.BufferedBytes >= _FrameSize * 2)
				{
					_Microphone.Read(_RawBuffer, 0, _FrameSize * 2);
					for (int i=0 ; i<_FrameSize ; ++i)
					{
						short _sample = BitConverter.ToInt16(_RawBuffer, 2 * i);
						// Dividing by 32768 maps samples into [-1, 1): for example -32768 becomes
						// -1.0 and 16384 becomes 0.5.
						_WorkBuffer[i] = _sample/32768.0;
					}
					// The call is synchronous, so the next frame is not read until every handler
					// returns.
					OnAudioBuffer?.Invoke(_WorkBuffer, _FrameSize);
				}
			}while (_AudioRunning) ;
		}

		//-----
		//private void AudioSource_DataAvailable : Callback : Triggered when new frame is  ready in the pipeline
		//---------


		#region files
		#endregion // files
		#region events
		#endregion events
		#region callback


		private void AudioSource_DataAvailable(object sender, WaveInEventArgs e)
		{
			if (!sw.IsRunning) sw.Start();
			// Two bytes per sample, so the byte count halves into a sample count.
			samples += (uint)e.BytesRecorded / 2;
			Debug.WriteLine("FRAME: " + sw.ElapsedMilliseconds.ToString() + ", " + samples.ToString());
			_Microphone.AddSamples(e.Buffer,0, e.BytesRecorded);
			
		}


		#endregion // callback
		#region methods


		//
		//------- static List<string> : Get_AudioOutput_List  Get list of output audio channels
		//----
		//
		public static List<string>  Get_AudioOutput_List()
		{
			List<string> _List =new List<string>();
			// The list index is the device number, so an index from Get_AudioInput_List can be
			// passed to Start_Capture as in_id.
			for(int i=0; i < WaveOut.DeviceCount; ++i)
			{
				WaveOutCapabilities _Caps = WaveOut.GetCapabilities(i);
				_List.Add(_Caps.ProductName);
			}
			return (_List);
		}
		//
		//-------List<String> : Get_AudioInput_List : Get list of input audio channels
		//
		public static List<string>  Get_AudioInput_List()
		{
			List<string> _List =new List<string>();
			for(int i=0; i < WaveIn.DeviceCount; ++i)
			{
				WaveInCapabilities _Caps = WaveIn.GetCapabilities(i);
				_List.Add(_Caps.ProductName);
			}
			return (_List);
		}






		

		//
		//----- Get_Instance : Singleton accessor
		//
		public static T_Audio_Interface Get_Instance(int fsize)
		{
			// The frame size counts only on the first call; later calls return the existing
			// instance and ignore fsize.
			if ( _Instance == null) _Instance = new T_Audio_Interface(fsize)	;
			return(_Instance)															;
		}

		//
		public void Start_Capture(int in_id,int out_id)
		{
			// A second start while capture is running does nothing.
			if (_AudioRunning) return;
			_AudioSource.DeviceNumber = in_id;

			_AudioLoop = new Thread(new ThreadStart(AudioLoop));
			_AudioLoop.Name = "AudioLoop";
			// The flag must be true before the thread starts, or the do-while loop exits after one
			// pass.
			_AudioRunning = true	 ;
			_AudioLoop.Start()		 ;
			Thread.Sleep(1000)		 ;
			_AudioSource.StartRecording();
		}
		//
		public void Stop_Capture()
		{
			// The flag is cleared first so the Join below can return once the loop finishes its
			// pass.
			_AudioRunning = false	;
			_AudioSource.StopRecording();
			if ((_AudioLoop != null) && (_AudioLoop.IsAlive)) _AudioLoop.Join();
			// Drops queued bytes so the next capture does not begin with old audio.
			_Microphone.ClearBuffer(); 
		}


		#endregion methods
	}

}
