// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.NonInheritedRibbonTabs that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class NonInheritedRibbonTabs
	{
		public NonInheritedRibbonTabs(global::Infragistics.Win.UltraWinToolbars.RibbonTabCollection tabs) {  }
		public virtual int Count { get; set; }
		public virtual void Clear() {  }
	}
}
