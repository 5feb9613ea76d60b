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
