/*
 * Exception whose message puts the rejected date string into a fixed English sentence.
 */
using System;

namespace Infragistics.WebUI.WebSchedule
{
	public class DateFormatException : System.Exception
	{
		public DateFormatException(string date)
		{
			this.date = date;
		}

		private string date;
		
		public override string Message
		{
			get
			{
				return string.Format("Please enter a valid Date string.  The value entered ({0}), is not a valid format.", date);
			}
		}
	}
}
