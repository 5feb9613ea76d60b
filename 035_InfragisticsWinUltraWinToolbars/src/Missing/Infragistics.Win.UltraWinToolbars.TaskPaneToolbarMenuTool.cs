// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.TaskPaneToolbarMenuTool that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class TaskPaneToolbarMenuTool : global::Infragistics.Win.UltraWinToolbars.PopupMenuTool
	{
		public TaskPaneToolbarMenuTool(string key) : base( key ) {  }
	}
}
