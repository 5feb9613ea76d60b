namespace Infragistics.Win.UltraWinSchedule
{
	public partial class DayLook
	{
		public virtual bool HasHeaderAppearance { get; set; }
		public virtual dynamic HeaderAppearance { get; set; }
	}
}
