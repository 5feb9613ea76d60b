namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Specifies whether week days, all days, or none are visible in the WebMonthChooser control.
	/// </summary>
	public enum VisibleDays
	{

		/// <summary>
		/// Specifies that all days are visible.
		/// </summary>
		AllDays, 
		/// <summary>
		/// Specifies that weekdays are visible in the calendar.
		/// </summary>
		WeekDays, 
		/// <summary>
		/// Specifies that no days are visible.
		/// </summary>
		None
	}
}
