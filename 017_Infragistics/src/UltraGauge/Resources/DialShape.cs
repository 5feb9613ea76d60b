namespace Infragistics.UltraGauge.Resources
{
    /// <summary>
    /// An enum that defines the shape of a radial dial because the shape can be rectangular or elliptical.
    /// </summary>
    public enum DialShape
	{
        /// <summary>
        /// An elliptical shape.
        /// </summary>
		Elliptical = 0, 

        /// <summary>
        /// A rectangular shape.
        /// </summary>
        Rectangular = 1 
	}
}
