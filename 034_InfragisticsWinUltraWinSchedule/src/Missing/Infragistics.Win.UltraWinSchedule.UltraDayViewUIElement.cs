// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.UltraDayViewUIElement that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The main element of a day view control.
	/// </summary>
	public class UltraDayViewUIElement : ControlUIElementBase
	{
		/// <summary>Creates the main element of the control.</summary>
		public UltraDayViewUIElement( System.Windows.Forms.Control control ) : base( control ) { }

		/// <summary>
		/// Repaints the element's area. The child elements lie inside that area, so they are
		/// repainted with it whatever invalidateChildren says.
		/// </summary>
		public void Invalidate( bool invalidateChildren )
		{
			this.Invalidate();
		}
	}
}
