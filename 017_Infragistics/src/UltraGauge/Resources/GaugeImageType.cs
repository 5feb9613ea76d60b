namespace Infragistics.UltraGauge.Resources
{
    /// <summary>
    /// An enumberation for different image file types that can be generated.
    /// </summary>
    public enum GaugeImageType
    {
        /// <summary>
        /// A png image file.
        /// </summary>
        Png = 0,

        /// <summary>
        /// A jpg image file.
        /// </summary>
        Jpg = 1,

        /// <summary>
        /// A bitmap image file.
        /// </summary>
        Bmp =2,

        /// <summary>
        /// A GIF image file.
        /// </summary>
        Gif = 3
    }
}
