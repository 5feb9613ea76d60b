using System;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Interface that controls that wish to pass/display a calendar should
	/// impliment
	/// </summary>
	public interface ICalendar
	{
		/// <summary>
		/// The date a calendar-capable control shows and returns as selected.
		/// </summary>
		DateTime SelectedDate { get; set; } 		
	}
}
