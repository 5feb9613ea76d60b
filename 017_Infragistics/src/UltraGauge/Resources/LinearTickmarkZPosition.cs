namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// An enum that defines the depth of tickmarks relative to the markers(needles) of the linear gauge.
	/// </summary>
	/// <seealso cref="Infragistics.UltraGauge.Resources.LinearTickmark"/>
	public enum LinearTickmarkZPosition
	{
        /// <summary>
        /// The tickmark will be drawn above markers.
        /// </summary>
		AboveMarkers = 0,

        /// <summary>
        /// The tickmark will be drawn below markers.
        /// </summary>
		BelowMarkers = 1,

		/// <summary>
		/// Drawn behind the tickmarks and markers of the scale.
		/// </summary>
		Behind = 2
	}
}
