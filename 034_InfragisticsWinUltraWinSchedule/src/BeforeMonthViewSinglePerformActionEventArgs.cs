/*
 * Event data that names an UltraMonthViewSingleAction. Handlers can stop that action by setting
 * the Cancel flag inherited from CancelEventArgs, which starts out false.
 */
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Summary description for BeforeMonthViewSinglePerformActionEventArgs.
	/// </summary>
	public class BeforeMonthViewSinglePerformActionEventArgs : System.ComponentModel.CancelEventArgs
	{
		/// <summary>
		/// Set only by the constructor, so handlers can read the action but cannot swap it.
		/// </summary>
		private Infragistics.Win.UltraWinSchedule.MonthViewSingle.UltraMonthViewSingleAction action;
		public BeforeMonthViewSinglePerformActionEventArgs(Infragistics.Win.UltraWinSchedule.MonthViewSingle.UltraMonthViewSingleAction action)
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
