// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.Owner that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class Owner
	{
		public virtual bool HasHeaderAppearance { get { return this.HeaderAppearance != null; } }
		public virtual global::Infragistics.Win.Appearance HeaderAppearance { get; set; }
		public virtual bool Locked { get; set; }
	}
}
