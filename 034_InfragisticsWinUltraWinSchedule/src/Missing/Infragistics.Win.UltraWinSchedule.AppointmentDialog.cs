namespace Infragistics.Win.UltraWinSchedule
{
	partial class AppointmentDialog
	{
		internal virtual dynamic DisposableObject { get; set; }
	}
}
