// Stand-in for the appearance properties an embeddable element draws with, written from its caller
// (the QAT customize header's text measuring).
namespace Infragistics.Win
{
	/// <summary>
	/// Appearance property sets asked for when resolving an element's appearance.
	/// </summary>
	public static class AppearanceProvider
	{
		/// <summary>
		/// The properties an embeddable element draws its background, border, image and text with.
		/// </summary>
		public const AppearancePropFlags EmbeddableProps = AppearancePropFlags.BackColor | AppearancePropFlags.BackColor2 |
			AppearancePropFlags.BackGradientStyle | AppearancePropFlags.BorderColor | AppearancePropFlags.ForeColor |
			AppearancePropFlags.FontData | AppearancePropFlags.Image | AppearancePropFlags.ImageHAlign |
			AppearancePropFlags.ImageVAlign | AppearancePropFlags.TextTrimming;
	}
}
