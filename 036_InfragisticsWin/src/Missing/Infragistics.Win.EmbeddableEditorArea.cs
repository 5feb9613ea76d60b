namespace Infragistics.Win
{
	public enum EmbeddableEditorArea
	{
		Display = 0,
		DropDown = 1,
	}
}
