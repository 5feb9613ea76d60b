namespace Infragistics.Win.UltraWinToolbars
{
	public partial class TaskPaneToolbarMenuTool : global::Infragistics.Win.UltraWinToolbars.PopupMenuTool
	{
		public TaskPaneToolbarMenuTool(string key) : base( key ) {  }
	}
}
