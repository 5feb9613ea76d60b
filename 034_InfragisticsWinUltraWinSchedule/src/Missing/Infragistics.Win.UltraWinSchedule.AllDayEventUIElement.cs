// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.AllDayEventUIElement that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The element of an all-day event (an all-day appointment or a holiday) in the day view's
	/// all-day event area.
	/// </summary>
	internal class AllDayEventUIElement : UIElement
	{
		/// <summary>The default font name of all-day event text.</summary>
		internal const string FONT_NAME = "Tahoma";

		/// <summary>The default font size (points) of all-day event text.</summary>
		internal const float FONT_SIZE = 8f;
	}
}
