// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QuickAccessToolbarToolsCollection that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickAccessToolbarToolsCollection : global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase
	{
		public virtual void Add(global::Infragistics.Win.UltraWinToolbars.ToolBase tool) {  }
	}
}
