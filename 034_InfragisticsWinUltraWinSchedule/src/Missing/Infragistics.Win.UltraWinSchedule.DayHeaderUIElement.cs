// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.DayHeaderUIElement that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The header of a day column (and, with the same fonts, of an owner) in the day view.
	/// </summary>
	internal class DayHeaderUIElement : UIElement
	{
		/// <summary>The default font name of header text.</summary>
		internal const string FONT_NAME = "Tahoma";

		/// <summary>The default font size (points) of header text.</summary>
		internal const float FONT_SIZE = 8f;
	}
}
