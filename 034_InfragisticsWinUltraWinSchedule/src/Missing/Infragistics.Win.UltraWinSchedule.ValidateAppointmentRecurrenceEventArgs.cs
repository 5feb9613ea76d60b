// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.ValidateAppointmentRecurrenceEventArgs that the part's own
// files call and the component family's absent base would supply.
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
