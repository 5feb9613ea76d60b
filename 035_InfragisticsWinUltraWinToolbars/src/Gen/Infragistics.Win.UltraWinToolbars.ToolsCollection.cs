namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolsCollection : global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase
	{
		public ToolsCollection(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbar p0) {  }
		internal ToolsCollection() {  }
		public global::Infragistics.Win.UltraWinToolbars.ToolBase this[int index] { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); } }
		
		
		
	}
}
