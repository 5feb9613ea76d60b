// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.Ribbon that the part's own
// files call and the component family's absent base would supply.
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
