// Missing piece written from its callers: the members of the interface
// Infragistics.Win.UltraWinToolbars.IToolsCollectionOwner that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial interface IToolsCollectionOwner
	{
		bool AllowDuplicateKeysInCollection(global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase toolsCollection);
		bool CloneToolsWhenAddedToCollection(global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase toolsCollection);
		bool CanAddTool(global::Infragistics.Win.UltraWinToolbars.ToolBase tool, global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase toolsCollection);
		void OnToolRemovedFromCollection(global::Infragistics.Win.UltraWinToolbars.ToolBase tool, global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase toolsCollection);
	}
}
