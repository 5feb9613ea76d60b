// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.TaskPaneToolbarUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class TaskPaneToolbarUIElement : global::Infragistics.Win.UltraWinToolbars.ToolbarUIElement
	{
		public TaskPaneToolbarUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement p0, global::Infragistics.Win.UltraWinToolbars.UltraTaskPaneToolbar p1, global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea) {  }
		public virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.UltraTaskPaneToolbar p0) {  }
	}
}
