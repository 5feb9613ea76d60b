// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.InPlaceApptEditManager that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Looks after the in-place editing of an appointment's subject in the day view.
	/// </summary>
	internal class InPlaceApptEditManager
	{
		/// <summary>
		/// Ends the in-place edit going on, keeping the typed text unless cancel is true. No
		/// in-place edit is started in this build of the day view, so there is never one to end.
		/// </summary>
		internal void EndCurrentEdit( bool cancel )
		{
		}
	}
}
