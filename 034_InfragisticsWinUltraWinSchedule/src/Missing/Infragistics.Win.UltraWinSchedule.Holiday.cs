namespace Infragistics.Win.UltraWinSchedule
{
	public partial class Holiday
	{
		public virtual bool Selected { get; set; }
	}
}
