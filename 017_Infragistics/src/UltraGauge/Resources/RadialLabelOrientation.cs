namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// An enum that defines the orientation of the labels inside a radial gauge
	/// </summary>
	/// <seealso cref="Infragistics.UltraGauge.Resources.RadialGaugeScaleLabel"/>
	public enum RadialLabelOrientation
	{
		/// <summary>
		/// Lables will be drawn horizontal
		/// </summary>
		Horizontal = 0,

		/// <summary>
		/// Labels will be drawn angular
		/// </summary>
		Angular = 1,

		/// <summary>
		/// Labels will be drawn outward
		/// </summary>
		Outward = 2
	};
}
