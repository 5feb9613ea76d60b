namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// The values that specify how a image is drawn in a particular area.
	/// </summary>
	public enum ImageFit
	{
		/// <summary>
		/// The image will be tiled
		/// </summary>
		Tile = 0,

		/// <summary>
		/// The image will be Stretched to fit the area
		/// </summary>
		Stretch = 1,

		/// <summary>
		/// The image will be Centered
		/// </summary>
		Center = 2
	}
}
