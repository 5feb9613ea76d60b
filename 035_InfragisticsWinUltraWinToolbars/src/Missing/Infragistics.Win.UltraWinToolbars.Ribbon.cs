// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.Ribbon that they use and the part's own files do not hold, and the
// types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class Ribbon
	{
		partial class RibbonPagerButtonAccessibleObject
		{
			public virtual global::System.Windows.Forms.AccessibleObject Navigate(global::System.Windows.Forms.AccessibleNavigation navdir) {  return default(global::System.Windows.Forms.AccessibleObject); }
			public virtual global::System.Windows.Forms.AccessibleObject Parent { get { return default(global::System.Windows.Forms.AccessibleObject); } }
		}
		partial class RibbonTabManager
		{
			public virtual global::Infragistics.Win.UltraWinToolbars.Ribbon.RibbonTabProvider TabProvider { get { return (global::Infragistics.Win.UltraWinToolbars.Ribbon.RibbonTabProvider)this.ribbon.TabProvider; } }
			public virtual global::Infragistics.Win.UltraWinTabs.TabOrientation TabOrientationResolved { get; set; }
			public virtual global::Infragistics.Win.UIElementBorderWidths TabBorderWidths { get; set; }
		}
		partial class RibbonTabProvider
		{
		}
		partial class RibbonAccessibleObject
		{
			public virtual global::System.Windows.Forms.AccessibleObject AccessibleObject { get; set; }
		}
	}
}
