// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.AfterRecurringAppointmentDeletedEventArgs that they use and the
// part's own files do not hold.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class AfterRecurringAppointmentDeletedEventArgs : System.EventArgs
	{
		public AfterRecurringAppointmentDeletedEventArgs(global::Infragistics.Win.UltraWinSchedule.Appointment appointment, bool p1, bool isRecurrenceRoot) {  }
	}
}
