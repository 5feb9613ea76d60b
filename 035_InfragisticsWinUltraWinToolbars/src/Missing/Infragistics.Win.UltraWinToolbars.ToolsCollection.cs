namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolsCollection : global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase
	{
		public ToolsCollection(object owner) : base( owner ) {  }
		internal ToolsCollection() {  }
		
		
		
	}
}
