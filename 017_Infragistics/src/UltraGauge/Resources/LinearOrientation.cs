namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// An enum that defines horizontal and vertical linear orientation values
	/// </summary>
	/// <seealso cref="Infragistics.UltraGauge.Resources.LinearGauge"/>
	public enum LinearOrientation
	{
		/// <summary>
		/// The linear will be horizontal
		/// </summary>
		Horizontal,
		
		/// <summary>
		/// The linear will be vertical
		/// </summary>
		Vertical
	}
}
