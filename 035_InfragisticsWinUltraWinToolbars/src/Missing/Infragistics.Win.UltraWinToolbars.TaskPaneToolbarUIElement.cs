// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.TaskPaneToolbarUIElement that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class TaskPaneToolbarUIElement : global::Infragistics.Win.UltraWinToolbars.ToolbarUIElement
	{
		public TaskPaneToolbarUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement ultraToolbarsDockAreaUIElement, global::Infragistics.Win.UltraWinToolbars.UltraTaskPaneToolbar ultraTaskPaneToolbar, global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea) {  }
		public virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.UltraTaskPaneToolbar ultraTaskPaneToolbar) {  }
	}
}
