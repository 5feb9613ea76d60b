namespace Infragistics.Win.UltraWinToolbars
{
	partial class Ribbon
	{
		internal virtual dynamic Utils { get; set; }
		internal virtual dynamic SystemColor { get; set; }
		internal virtual dynamic ToolbarsManagerUtilities { get; set; }
		internal virtual dynamic TransitionAreas { get; set; }
		internal virtual dynamic Office2003ColorTable { get; set; }
		internal virtual dynamic VisualStudio2005ColorTable { get; set; }
		internal virtual dynamic KeyedCollectionEditor { get; set; }
		internal virtual dynamic UIElementTransitionType { get; set; }
		partial class RibbonPagerButtonAccessibleObject
		{
			public virtual global::System.Windows.Forms.AccessibleObject Navigate(global::System.Windows.Forms.AccessibleNavigation navdir) {  return default(global::System.Windows.Forms.AccessibleObject); }
			public virtual global::System.Windows.Forms.AccessibleObject Parent { get { return default(global::System.Windows.Forms.AccessibleObject); } }
		}
		partial class RibbonTabManager
		{
			public virtual dynamic TabProvider { get; set; }
			internal virtual dynamic UIElementTransitionType { get; set; }
			public virtual global::Infragistics.Win.UltraWinTabs.TabOrientation TabOrientationResolved { get; set; }
			public virtual global::Infragistics.Win.UIElementBorderWidths TabBorderWidths { get; set; }
		}
		partial class RibbonTabProvider
		{
			internal virtual dynamic ToolbarItemType { get; set; }
		}
		partial class RibbonAccessibleObject
		{
			public virtual global::System.Windows.Forms.AccessibleObject AccessibleObject { get; set; }
		}
	}
}
