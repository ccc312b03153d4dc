namespace PanelAnchise
{
	/// <summary>
	/// Response of a T_Biquad_Section.
	/// </summary>
	public enum T_Biquad_Type
	{
		LowPass,
		HighPass,
		PeakEQ,
		ParametricEQ
	}
}
