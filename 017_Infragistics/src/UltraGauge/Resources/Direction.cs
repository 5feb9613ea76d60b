namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Direction values
	/// </summary>
	public enum Direction
	{
		/// <summary>
		/// Left direction.
		/// </summary>
		Left = 0,

		/// <summary>
		/// Right direction.
		/// </summary>
		Right = 1,

		/// <summary>
		/// Upward direction.
		/// </summary>
		Upward = 2,

		/// <summary>
		/// Downward direction.
		/// </summary>
		Downward = 3
	}
}
