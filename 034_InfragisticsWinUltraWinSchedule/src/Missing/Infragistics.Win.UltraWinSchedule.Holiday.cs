// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.Holiday that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class Holiday
	{
		public virtual bool Selected { get; set; }
	}
}
