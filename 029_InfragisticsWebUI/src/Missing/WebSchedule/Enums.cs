// Enumerations of the WebSchedule namespace that the views and activities use (values from their use:
// a time slot interval is sent to the client as its number of minutes).
namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>State of an activity.</summary>
	public enum ActivityStatus
	{
		Normal = 0,
		Expired = 1
	}

	/// <summary>Importance of an activity.</summary>
	public enum Importance
	{
		Low = 0,
		Normal = 1,
		High = 2
	}

	/// <summary>How the time of an activity shows in the calendar.</summary>
	public enum ShowTimeAs
	{
		Free = 0,
		Tentative = 1,
		Busy = 2,
		OutOfOffice = 3
	}

	/// <summary>The kind of an activity in a recurring series.</summary>
	public enum ActivityKind
	{
		StandAlone = 0,
		RecurrenceRoot = 1,
		Occurrence = 2,
		Variance = 3
	}

	/// <summary>12 or 24 hour times (Default: the culture's).</summary>
	public enum TimeDisplayFormat
	{
		Default = 0,
		Time12Hour = 1,
		Time24Hour = 2
	}

	/// <summary>Length of a time slot of the day view, in minutes.</summary>
	public enum TimeSlotInterval
	{
		FiveMinutes = 5,
		SixMinutes = 6,
		TenMinutes = 10,
		FifteenMinutes = 15,
		TwentyMinutes = 20,
		ThirtyMinutes = 30,
		SixtyMinutes = 60
	}

	/// <summary>What the time slot labels show: the hour with the minutes of every slot, or the hour only.</summary>
	public enum TimeSlotLabelType
	{
		Default = 0,
		HourOnly = 1
	}

	/// <summary>Which day names the calendar view shows.</summary>
	public enum DayNamesVisibility
	{
		AllDays = 0,
		WeekDays = 1,
		Hidden = 2
	}

	/// <summary>Speed of the navigation animation of a view.</summary>
	public enum AnimationRate
	{
		None = 0,
		Slow = 1,
		Medium = 2,
		Fast = 3
	}

	/// <summary>The images a view writes (index of its image url cache).</summary>
	internal enum ImageTypes
	{
		Reminder = 0,
		PrevButton = 1,
		NextButton = 2,
		Recurrence = 3,
		Variance = 4
	}

	/// <summary>The headers that get an embedded background image.</summary>
	internal enum ImageCssTypes
	{
		MonthHeader = 0,
		TodayHeader = 1
	}
}
