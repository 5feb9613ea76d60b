/*
 * Exception holding the supplied date and the allowed minimum and maximum. Its message shows all
 * three as short dates in the current culture's format.
 */
using System;

namespace Infragistics.WebUI.WebSchedule
{
	public class DateOutOfRangeException : System.Exception
	{
		public DateOutOfRangeException(DateTime supplied, DateTime min, DateTime max)
		{
			this.supplied = supplied;
			this.min = min;
			this.max = max;
		}

		private DateTime supplied;
		private DateTime min;
		private DateTime max;

		public override string Message
		{
			get
			{
				return string.Format("The Date entered ({0}) was out of range.  Please enter a date between {1} and {2}.",
					supplied.ToShortDateString(),
					min.ToShortDateString(),
					max.ToShortDateString());
			}
		}
	}
}
