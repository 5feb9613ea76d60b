/*
 * Passes one UltraMonthViewSingleAction to event handlers. It is set once by the constructor and
 * can only be read. It derives from plain EventArgs, so handlers get no Cancel flag here.
 */
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Summary description for AfterMonthViewSinglePerformActionEventArgs.
	/// </summary>
	public class AfterMonthViewSinglePerformActionEventArgs : System.EventArgs
	{
		private Infragistics.Win.UltraWinSchedule.MonthViewSingle.UltraMonthViewSingleAction action;
		public AfterMonthViewSinglePerformActionEventArgs(Infragistics.Win.UltraWinSchedule.MonthViewSingle.UltraMonthViewSingleAction action)
		{
			this.action = action;
		}
		public Infragistics.Win.UltraWinSchedule.MonthViewSingle.UltraMonthViewSingleAction Action
		{
			get
			{
				return this.action;
			}
		}
	}
}
