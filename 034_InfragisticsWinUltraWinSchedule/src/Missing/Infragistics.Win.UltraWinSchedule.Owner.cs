// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.Owner that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class Owner
	{
		public virtual bool HasHeaderAppearance { get { return this.HeaderAppearance != null; } }
		public virtual global::Infragistics.Win.Appearance HeaderAppearance { get; set; }
		public virtual bool Locked { get; set; }
	}
}
