// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.MergedToolsCollection that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MergedToolsCollection : global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase
	{
		public global::Infragistics.Win.UltraWinToolbars.ToolBase this[string key, global::Infragistics.Win.UltraWinToolbars.ToolTypeID typeId] { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); } }
		public MergedToolsCollection(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager p0) : base( p0 ) {  }
	}
}
