// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.TaskPaneToolbarLabelTool that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class TaskPaneToolbarLabelTool : global::Infragistics.Win.UltraWinToolbars.LabelTool
	{
		public TaskPaneToolbarLabelTool(string key) : base( key ) {  }
	}
}
