// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolEditorAreaUIElement that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolEditorAreaUIElement : global::Infragistics.Win.UIElement
	{
		public virtual bool Contains(global::System.Drawing.Point point) {  return default(bool); }
		public ToolEditorAreaUIElement(global::Infragistics.Win.UltraWinToolbars.EditorToolBaseUIElement editorToolBaseUIElement) {  }
	}
}
