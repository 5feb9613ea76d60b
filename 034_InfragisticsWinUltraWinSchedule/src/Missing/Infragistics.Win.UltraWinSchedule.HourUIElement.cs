// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.HourUIElement that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The hour label of the day view's time slot descriptor area.
	/// </summary>
	internal class HourUIElement : UIElement
	{
		/// <summary>The default font name of hour and minute labels.</summary>
		internal const string FONT_NAME = "Tahoma";

		/// <summary>The default font size (points) of minute labels and of small hour labels.</summary>
		internal const float FONT_SIZE = 8f;

		/// <summary>The default font size (points) of large hour labels.</summary>
		internal const float LARGE_FONT_SIZE = 16f;

		/// <summary>
		/// Fills the font name and size where still requested and not yet set; the size is the
		/// large one only when useLargeFont is true.
		/// </summary>
		internal static void SetFontAppearanceDefaults(bool useLargeFont, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ((requestedProps & AppearancePropFlags.FontName) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName))
			{
				appearance.FontData.Name = FONT_NAME;
				requestedProps &= ~AppearancePropFlags.FontName;
			}

			if ((requestedProps & AppearancePropFlags.FontSizeInPoints) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSizeInPoints))
			{
				appearance.FontData.SizeInPoints = useLargeFont ? LARGE_FONT_SIZE : FONT_SIZE;
				requestedProps &= ~AppearancePropFlags.FontSizeInPoints;
			}
		}
	}
}
