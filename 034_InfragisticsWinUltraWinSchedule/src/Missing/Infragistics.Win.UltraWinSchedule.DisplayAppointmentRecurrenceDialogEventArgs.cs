namespace Infragistics.Win.UltraWinSchedule
{
	public partial class DisplayAppointmentRecurrenceDialogEventArgs : System.EventArgs
	{
		public DisplayAppointmentRecurrenceDialogEventArgs(global::Infragistics.Win.UltraWinSchedule.Appointment newAppointment) {  }
		public virtual bool Cancel { get; set; }
		public virtual bool AllowNoEndDate { get; set; }
	}
}
