// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.ValidateAppointmentRecurrenceEventArgs that they use and the part's
// own files do not hold.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class ValidateAppointmentRecurrenceEventArgs : System.EventArgs
	{
		public ValidateAppointmentRecurrenceEventArgs(object p0, global::Infragistics.Win.UltraWinSchedule.AppointmentRecurrence original) {  }
		public virtual bool CloseDialog { get; set; }
		public virtual bool SaveChanges { get; set; }
		public virtual string Message { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.AppointmentRecurrence Recurrence { get; set; }
	}
}
