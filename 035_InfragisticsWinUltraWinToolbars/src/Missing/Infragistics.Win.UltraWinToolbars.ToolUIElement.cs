// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolUIElement that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolUIElement : global::Infragistics.Win.UIElement
	{
		protected virtual void DrawBackColor(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		public virtual int GetNonClientHitTestCode(global::System.Drawing.Point point) {  return default(int); }
		protected virtual void InitAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		protected virtual bool OnMouseUp(global::System.Windows.Forms.MouseEventArgs e) {  return default(bool); }
		public ToolUIElement(global::Infragistics.Win.UIElement parent, global::Infragistics.Win.UltraWinToolbars.ToolBase popupTool) {  }
		protected ToolUIElement() { }
	}
}
