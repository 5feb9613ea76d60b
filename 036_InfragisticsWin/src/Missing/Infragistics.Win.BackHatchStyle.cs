namespace Infragistics.Win
{
	/// <summary>
	/// The hatch drawn over an element's background.
	/// </summary>
	public enum BackHatchStyle
	{
		/// <summary>No hatch.</summary>
		None,

		/// <summary>Every second pixel hatched.</summary>
		Percent50,
	}
}
