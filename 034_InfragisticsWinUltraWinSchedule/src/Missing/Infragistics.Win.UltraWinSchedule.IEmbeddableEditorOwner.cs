namespace Infragistics.Win.UltraWinSchedule
{
	public partial interface IEmbeddableEditorOwner
	{
		bool IsActivityInEditMode(global::Infragistics.Win.UltraWinSchedule.IEditableActivity act);
	}
}
