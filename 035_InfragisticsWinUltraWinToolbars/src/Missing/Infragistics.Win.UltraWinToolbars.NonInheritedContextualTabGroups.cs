// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.NonInheritedContextualTabGroups that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class NonInheritedContextualTabGroups
	{
		public NonInheritedContextualTabGroups(global::Infragistics.Win.UltraWinToolbars.ContextualTabGroupCollection contextualTabGroups) {  }
		public virtual int Count { get; set; }
		public virtual void Clear() {  }
	}
}
