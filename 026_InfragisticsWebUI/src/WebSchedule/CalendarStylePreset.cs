/*
 * Declares two calendar preset enumerations with explicitly set values: one for style presets and
 * one for the next/previous format.
 */
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Specifies the preset styles you can use with the <see cref="Calendar" />.
	/// </summary>
	public enum CalendarStylePreset
	{
		NoChange			= 0 ,
		Default				= 1 ,
		Simple				= 2 ,
		Professional1		= 3 ,
		Professional2		= 4 ,
		Classic				= 5 ,
		Colorful1			= 6 ,
		Colorful2			= 7 ,
		Blue1				= 8 ,
		Blue2				= 9 ,
		Blue3				= 10 ,
		Rose				= 11 ,
		Silver				= 12 ,
		Metal				= 13 ,
		LightGray1			= 14 ,
		LightGray2			= 15 ,
		LightGray3			= 16 ,
		LightGrayWithBorders= 17 , 
		BlueWithBorders		= 18 ,
		Black				= 19
	}

	public enum CalendarPresetNextPrevFormat
	{
		/// <summary>
		/// NoChange is -1 here, unlike zero in CalendarStylePreset, because zero belongs to
		/// CustomText.
		/// </summary>
		NoChange = -1,
		CustomText = 0,
		ShortMonth = 1,
		FullMonth = 2,
		SmallTriangle = 3,
		Triangle = 4
	}
}
