/*
 * Event data that handlers can cancel through the Cancel flag inherited from CancelEventArgs. A
 * separate read-write flag controls whether a prompt is shown.
 */
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Summary description for BeforeActivitiesDeletedEventArgs.
	/// </summary>
	public class BeforeActivitiesDeletedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Infragistics.Win.UltraWinSchedule.UltraMonthViewSingleBase control;
		/// <summary>
		/// Starts true, so the prompt stays on unless a handler sets DisplayPromptMsg to false.
		/// </summary>
		private bool displayPromptMsg = true;
		public BeforeActivitiesDeletedEventArgs(Infragistics.Win.UltraWinSchedule.UltraMonthViewSingleBase control)
		{
			this.control = control;
		}
		public bool DisplayPromptMsg
		{
			get
			{
				return this.displayPromptMsg;
			}
			set
			{
				this.displayPromptMsg = value;
			}
		}
	}
}
