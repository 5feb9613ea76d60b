// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.NonInheritedContextualTabGroups that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class NonInheritedContextualTabGroups
	{
		public NonInheritedContextualTabGroups(global::Infragistics.Win.UltraWinToolbars.ContextualTabGroupCollection contextualTabGroups) {  }
		public virtual int Count { get; set; }
		public virtual void Clear() {  }
	}
}
