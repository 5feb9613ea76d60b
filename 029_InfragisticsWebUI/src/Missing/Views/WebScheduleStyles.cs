// The style roles of the schedule views: WebScheduleStyles with app styling (style roles), and
// WebScheduleStyleClasses without it (the default class names); both list the styles the day view
// renderer initializes (WebDayViewRenderer.InitializeStyles).
namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Style roles of the schedule views (app styling).
	/// </summary>
	public enum WebScheduleStyles
	{
		ControlStyle,
		CaptionHeaderStyle,
		DayHeaderStyle,
		WorkingTimeSlotStyle,
		NonWorkingTimeSlotStyle,
		TodayHeaderStyle,
		TimeSlotLabelStyle,
		TimeSlotLabelMinutesStyle,
		AllDayEventAreaStyle,
		AllDayEventAreaSelectedStyle,
		AllDayEventStyle,
		AllDayEventSelectedStyle,
		AppointmentStyle,
		ActivityEdgeStyle,
		ActivityEdgeLeftStyle,
		ActivityHoverStyle,
		SelectedAppointmentStyle,
		ActivityEdgeBusyStyle,
		ActivityEdgeTentativeStyle,
		ActivityEdgeOutofOfficeStyle,
		ActivityEdgeFreeStyle,
		NavigationButtonStyle
	}

	/// <summary>
	/// Default style classes of the schedule views (without app styling).
	/// </summary>
	public enum WebScheduleStyleClasses
	{
		ControlStyle,
		CaptionHeaderStyle,
		DayHeaderStyle,
		WorkingTimeSlotStyle,
		NonWorkingTimeSlotStyle,
		TodayHeaderStyle,
		TimeSlotLabelStyle,
		TimeSlotLabelMinutesStyle,
		AllDayEventAreaStyle,
		AllDayEventAreaSelectedStyle,
		AllDayEventStyle,
		AllDayEventSelectedStyle,
		AppointmentStyle,
		ActivityEdgeStyle,
		ActivityEdgeLeftStyle,
		ActivityHoverStyle,
		SelectedAppointmentStyle,
		ActivityEdgeBusyStyle,
		ActivityEdgeTentativeStyle,
		ActivityEdgeOutofOfficeStyle,
		ActivityEdgeFreeStyle,
		NavigationButtonStyle
	}
}
