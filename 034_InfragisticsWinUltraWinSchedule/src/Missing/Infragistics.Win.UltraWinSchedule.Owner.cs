namespace Infragistics.Win.UltraWinSchedule
{
	public partial class Owner
	{
		public virtual bool HasHeaderAppearance { get; set; }
		public virtual dynamic HeaderAppearance { get; set; }
		public virtual bool Locked { get; set; }
	}
}
