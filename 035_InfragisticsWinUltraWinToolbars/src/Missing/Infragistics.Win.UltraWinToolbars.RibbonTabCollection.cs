// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonTabCollection that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabCollection : global::Infragistics.Shared.KeyedSubObjectsCollectionBase
	{
		public override bool IsReadOnly { get { return default(bool); } }
		public virtual global::System.Collections.IList VisibleTabs { get; set; }
		public global::Infragistics.Win.UltraWinToolbars.RibbonTab this[int index] { get { return default(global::Infragistics.Win.UltraWinToolbars.RibbonTab); } }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public virtual void DirtyVisibleTabs() {  }
		public RibbonTabCollection(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public virtual void RemoveAt(int i) {  }
		public virtual void Clear() {  }
		public virtual int VisibleTabsCount { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonTab Add(object p0) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonTab); }
	}
}
