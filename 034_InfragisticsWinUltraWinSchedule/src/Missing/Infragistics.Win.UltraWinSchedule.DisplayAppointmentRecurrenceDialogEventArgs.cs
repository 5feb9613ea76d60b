// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.DisplayAppointmentRecurrenceDialogEventArgs that they use and the
// part's own files do not hold.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class DisplayAppointmentRecurrenceDialogEventArgs : System.EventArgs
	{
		public DisplayAppointmentRecurrenceDialogEventArgs(global::Infragistics.Win.UltraWinSchedule.Appointment newAppointment) {  }
		public virtual bool Cancel { get; set; }
		public virtual bool AllowNoEndDate { get; set; }
	}
}
