namespace Infragistics.Win.UltraWinToolbars
{
	public partial class NonInheritedContextualTabGroups
	{
		public NonInheritedContextualTabGroups(global::Infragistics.Win.UltraWinToolbars.ContextualTabGroupCollection contextualTabGroups) {  }
		public virtual int Count { get; set; }
		public virtual void Clear() {  }
	}
}
