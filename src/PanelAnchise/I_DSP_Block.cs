using System;

namespace PanelAnchise
{
	/// <summary>
	/// One stage of the audio processing chain: takes a frame of FrameSize_In samples from
	/// data_in at in_offs and writes FrameSize_Out samples to data_out at out_offs.
	/// Process returns false when no output frame was produced by this call.
	/// </summary>
	public interface I_DSP_Block
	{
		int FrameSize_In	{ get; set; }
		int FrameSize_Out	{ get; set; }
		bool Process(double[] data_in, int in_offs, double[] data_out, int out_offs);
		void Reset();
	}
}
