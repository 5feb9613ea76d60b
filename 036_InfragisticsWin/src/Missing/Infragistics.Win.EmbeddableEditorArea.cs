// Missing piece written from its callers: the enum Infragistics.Win.EmbeddableEditorArea with the values
// they name.
namespace Infragistics.Win
{
	public enum EmbeddableEditorArea
	{
		Display = 0,
		DropDown = 1,
	}
}
