namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// A enum that defines the segment mode of a DigitalGauge.
	/// </summary>
	public enum SegmentMode
	{
		/// <summary>
		/// Uses seven-segment characters (in which character "A" for instance might be represented in the shape of "8")
		/// </summary>
		SevenSegment = 0,

		/// <summary>
		/// Uses fourteen-segment characters (in which character "A" for instance might be represented in the shape of "A")
		/// </summary>
		FourteenSegment = 1
	}
}
