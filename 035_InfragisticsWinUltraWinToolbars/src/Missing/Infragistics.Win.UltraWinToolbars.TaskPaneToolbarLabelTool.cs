namespace Infragistics.Win.UltraWinToolbars
{
	public partial class TaskPaneToolbarLabelTool : global::Infragistics.Win.UltraWinToolbars.LabelTool
	{
		public TaskPaneToolbarLabelTool(string key) : base( key ) {  }
	}
}
