// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolsCollection that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolsCollection : global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase
	{
		public ToolsCollection(object owner) : base( owner ) {  }
		internal ToolsCollection() {  }
		
		
		
	}
}
