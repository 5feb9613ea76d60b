// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.DayHeaderUIElement that the part's own
// files call and the component family's absent base would supply.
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
