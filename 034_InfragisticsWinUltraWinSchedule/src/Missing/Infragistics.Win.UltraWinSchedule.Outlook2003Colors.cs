// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.Outlook2003Colors that they use and the part's own files do not
// hold.
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Colours of the Office2003 (Outlook 2003) view style that the day view uses.
	/// </summary>
	internal static class Outlook2003Colors
	{
		/// <summary>
		/// The second gradient colour of today's day header, for a header whose first colour is
		/// the given one: that colour halfway towards Highlight, so today stands out.
		/// </summary>
		internal static Color GetTodayHeaderBackColor2( Color backColor )
		{
			return VisualStudio2005ColorTable.Blend( backColor, SystemColors.Highlight, 0.5f );
		}
	}
}
