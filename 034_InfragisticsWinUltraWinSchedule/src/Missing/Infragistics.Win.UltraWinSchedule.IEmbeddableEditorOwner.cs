// Missing piece written from its callers: the members of the interface
// Infragistics.Win.UltraWinSchedule.IEmbeddableEditorOwner that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial interface IEmbeddableEditorOwner
	{
		bool IsActivityInEditMode(global::Infragistics.Win.UltraWinSchedule.IEditableActivity act);
	}
}
