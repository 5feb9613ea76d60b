// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.ToolEditorAreaUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolEditorAreaUIElement : global::Infragistics.Win.UIElement
	{
		public virtual bool Contains(global::System.Drawing.Point p0) {  return default(bool); }
		public ToolEditorAreaUIElement(global::Infragistics.Win.UltraWinToolbars.EditorToolBaseUIElement p0) {  }
	}
}
