// Missing piece written from its callers: the members of the interface
// Infragistics.Win.UltraWinSchedule.IEditableActivity that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial interface IEditableActivity
	{
	}
}
