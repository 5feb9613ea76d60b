// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.MergedToolsCollection that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MergedToolsCollection : global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase
	{
		public global::Infragistics.Win.UltraWinToolbars.ToolBase this[string key, global::Infragistics.Win.UltraWinToolbars.ToolTypeID typeId] { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); } }
		public MergedToolsCollection(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager) : base( ultraToolbarsManager ) {  }
	}
}
