/*
 * Carries one read-only flag, fixed when the object is built, that tells event handlers whether a
 * drag of activities was canceled.
 */
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Summary description for ActivitiesDragCompleteEventArgs.
	/// </summary>
	public class ActivitiesDragCompleteEventArgs : System.EventArgs
	{
		private bool canceled;
		public ActivitiesDragCompleteEventArgs(bool canceled)
		{
			this.canceled = canceled;
		}
		public bool Canceled
		{
			get 
			{
				return this.canceled;
			}
		}
	}
}
