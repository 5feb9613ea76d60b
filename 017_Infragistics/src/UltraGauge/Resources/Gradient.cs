namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Gradient values.
	/// </summary>
	public enum Gradient
	{
		/// <summary>
		/// Vertical gradient.
		/// </summary>
		Vertical = 0,

		/// <summary>
		/// Horizontal gradient.
		/// </summary>
        Horizontal = 1,

        /// <summary>
        /// Backward diagonal gradient.
        /// </summary>
        BackwardDiagonal = 2,

        /// <summary>
        /// Forward diagonal gradient.
        /// </summary>
        ForwardDiagonal = 3,

        /// <summary>
        /// Horizontal bump gradient.
        /// </summary>
        HorizontalBump = 4,

        /// <summary>
        /// Vertical bump gradient.
        /// </summary>
        VerticalBump = 5,

        /// <summary>
        /// Circular gradient.
        /// </summary>
        Circular = 6,

        /// <summary>
        /// Rectangular gradient.
        /// </summary>
        Rectangular = 7,

        /// <summary>
        /// Elliptical gradient.
        /// </summary>
        Elliptical = 8
	}
}
