// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ContextualTabGroupCollection that they use and the part's own files
// do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ContextualTabGroupCollection : global::Infragistics.Shared.KeyedSubObjectsCollectionBase
	{
		public override bool IsReadOnly { get { return default(bool); } }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public global::Infragistics.Win.UltraWinToolbars.ContextualTabGroup this[int index] { get { return default(global::Infragistics.Win.UltraWinToolbars.ContextualTabGroup); } }
		public virtual void DirtyVisibleTabGroups() {  }
		public ContextualTabGroupCollection(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public virtual void RemoveAt(int i) {  }
		public virtual void Clear() {  }
		public virtual int VisibleTabGroupsCount { get; set; }
	}
}
