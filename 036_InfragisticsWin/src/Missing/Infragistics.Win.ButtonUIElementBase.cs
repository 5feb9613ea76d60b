// Missing piece written from its callers: the members of the class Infragistics.Win.ButtonUIElementBase
// that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class ButtonUIElementBase : global::Infragistics.Win.UIElement
	{
		public static void ResolveOffice2007RibbonButtonAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, bool enabledResolved, bool isMouseDown, bool isStateButton, bool isStateButtonDown, bool isMouseOver, global::Infragistics.Win.GradientStyle buttonGradientStyle) {  }
		public static void ResolveOffice2007RibbonButtonAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, bool enabledResolved, bool p3, bool p4, bool p5, bool menuItemDown) {  }
	}
}
