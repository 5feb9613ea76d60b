/*
 * Holds a progress percentage and message; the count-based constructor truncates, so 2 of 3 events
 * gives 66.
 */
using System;

namespace Calrinix.DataTransfer
{
	public class ProgressChangedEventArgs : EventArgs
	{
		public int PercentComplete;
		public string Message;
		public ProgressChangedEventArgs(int percentComplete, string message)
		{
			PercentComplete = percentComplete;
			Message = message;
		}
		public ProgressChangedEventArgs(int eventsCompleted, int eventsTotal, string message)
		{
			PercentComplete = (int)((double)(100 * eventsCompleted) / eventsTotal);
			Message = message;
		}
	}
}
