// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolbarUIElement that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolbarUIElement : global::Infragistics.Win.UIElement
	{
		public ToolbarUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement ultraToolbarsDockAreaUIElement, global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase mdiParentMenuBar, global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea) {  }
		public virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase toolbar) {  }
		protected ToolbarUIElement() { }
	}
}
