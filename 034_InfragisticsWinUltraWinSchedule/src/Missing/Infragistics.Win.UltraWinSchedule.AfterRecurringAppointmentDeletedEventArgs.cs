namespace Infragistics.Win.UltraWinSchedule
{
	public partial class AfterRecurringAppointmentDeletedEventArgs : System.EventArgs
	{
		public AfterRecurringAppointmentDeletedEventArgs(global::Infragistics.Win.UltraWinSchedule.Appointment appointment, bool p1, bool isRecurrenceRoot) {  }
	}
}
