// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.TaskPaneToolbarMenuTool that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class TaskPaneToolbarMenuTool : global::Infragistics.Win.UltraWinToolbars.PopupMenuTool
	{
		public TaskPaneToolbarMenuTool(string key) : base( key ) {  }
	}
}
