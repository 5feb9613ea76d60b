namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickAccessToolbarToolsCollection : global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase
	{
		public virtual void Add(global::Infragistics.Win.UltraWinToolbars.ToolBase tool) {  }
	}
}
