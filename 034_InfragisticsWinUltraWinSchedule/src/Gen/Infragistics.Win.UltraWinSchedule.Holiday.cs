namespace Infragistics.Win.UltraWinSchedule
{
	public partial class Holiday
	{
		public virtual bool Selected { get; set; }
		public virtual bool HasAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance Appearance { get; set; }
	}
}
