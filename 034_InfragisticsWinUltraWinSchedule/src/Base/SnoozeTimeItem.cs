using System;
using System.Globalization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A reminder interval shown in the reminder combo of the appointment dialog, such as
	/// "15 minutes" or "2 hours". Text of that form converts back to an item.
	/// </summary>
	public class SnoozeTimeItem
	{
		private DisplayIntervalUnits units;
		private int interval;

		/// <summary>
		/// Creates the item for the interval in the units.
		/// </summary>
		public SnoozeTimeItem( DisplayIntervalUnits units, int interval )
		{
			this.units = units;
			this.interval = interval;
		}

		/// <summary>
		/// Returns the units and the interval.
		/// </summary>
		public void GetDisplayIntervals( out DisplayIntervalUnits units, out int interval )
		{
			units = this.units;
			interval = this.interval;
		}

		/// <summary>
		/// The time the reminder fires for an appointment that starts at the date.
		/// </summary>
		public DateTime GetReminderTimeFromDate( DateTime date )
		{
			switch ( this.units )
			{
				case DisplayIntervalUnits.Hours: return date.AddHours( -this.interval );
				case DisplayIntervalUnits.Days: return date.AddDays( -this.interval );
				default: return date.AddMinutes( -this.interval );
			}
		}

		/// <summary>
		/// The text shown in the combo, for example "15 minutes".
		/// </summary>
		public override string ToString()
		{
			string unit;
			switch ( this.units )
			{
				case DisplayIntervalUnits.Hours: unit = this.interval == 1 ? "hour" : "hours"; break;
				case DisplayIntervalUnits.Days: unit = this.interval == 1 ? "day" : "days"; break;
				default: unit = this.interval == 1 ? "minute" : "minutes"; break;
			}
			return this.interval.ToString( CultureInfo.CurrentCulture ) + " " + unit;
		}

		/// <summary>
		/// Reads text such as "15 minutes", "1 hour" or "2 days" (a number alone counts as
		/// minutes). Other text throws InvalidCastException.
		/// </summary>
		public static explicit operator SnoozeTimeItem( string text )
		{
			string[] parts = ( text ?? string.Empty ).Trim().Split( new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries );
			int interval;
			if ( parts.Length < 1 || parts.Length > 2 || !int.TryParse( parts[ 0 ], NumberStyles.Integer, CultureInfo.CurrentCulture, out interval ) || interval < 0 )
				throw new InvalidCastException( "Not a reminder interval: " + text );
			if ( parts.Length == 1 )
				return new SnoozeTimeItem( DisplayIntervalUnits.Minutes, interval );
			string unit = parts[ 1 ].ToLower( CultureInfo.CurrentCulture );
			if ( unit.StartsWith( "min" ) )
				return new SnoozeTimeItem( DisplayIntervalUnits.Minutes, interval );
			if ( unit.StartsWith( "hour" ) )
				return new SnoozeTimeItem( DisplayIntervalUnits.Hours, interval );
			if ( unit.StartsWith( "day" ) )
				return new SnoozeTimeItem( DisplayIntervalUnits.Days, interval );
			throw new InvalidCastException( "Not a reminder interval: " + text );
		}
	}
}
