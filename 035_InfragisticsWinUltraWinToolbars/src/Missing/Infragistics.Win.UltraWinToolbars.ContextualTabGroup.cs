// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ContextualTabGroup that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ContextualTabGroup : global::Infragistics.Shared.KeyedSubObjectBase
	{
		public virtual bool HasGroupSettings { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroupSettings GroupSettings { get; set; }
		private global::Infragistics.Win.UltraWinToolbars.ContextualTabGroupTabsCollection tabs;
		internal virtual global::Infragistics.Win.UltraWinToolbars.ContextualTabGroupTabsCollection Tabs
		{
			get
			{
				if ( this.tabs == null )
					this.tabs = new global::Infragistics.Win.UltraWinToolbars.ContextualTabGroupTabsCollection();
				return this.tabs;
			}
		}
		public virtual bool HasTabSettings { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonTabSettings TabSettings { get; set; }
		public virtual bool Inherited { get; set; }
		public virtual global::System.Windows.Forms.AccessibleObject ContextualTabGroupAccessibilityObject { get; set; }
		public virtual int Index { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.Ribbon Ribbon { get; set; }
	}
}
