// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.IToolsCollectionOwner that the part's own
// files call and the component family's absent base would supply.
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
