// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.DisplayAppointmentRecurrenceDialogEventArgs that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class DisplayAppointmentRecurrenceDialogEventArgs : System.EventArgs
	{
		public DisplayAppointmentRecurrenceDialogEventArgs(global::Infragistics.Win.UltraWinSchedule.Appointment newAppointment) {  }
		public virtual bool Cancel { get; set; }
		public virtual bool AllowNoEndDate { get; set; }
	}
}
