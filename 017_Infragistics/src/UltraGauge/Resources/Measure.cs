namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// An enumeration that defines the way to measure how far a gauge tickmark can extend beyond its gauge edge.
	/// </summary>
	public enum Measure
	{
		/// <summary>
		/// Measures concern pixels.
		/// </summary>
		Pixels = 0,

		/// <summary>
		/// Measures concern percentage of the gauge coordinate, where 100% is diagonal length of the gauge.
		/// </summary>
		Percent = 1
	}
}
