// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.ButtonUIElementBase that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public partial class ButtonUIElementBase : global::Infragistics.Win.UIElement
	{
		public static void ResolveOffice2007RibbonButtonAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, bool enabledResolved, bool isMouseDown, bool isStateButton, bool isStateButtonDown, bool isMouseOver, global::Infragistics.Win.GradientStyle buttonGradientStyle) {  }
		public static void ResolveOffice2007RibbonButtonAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, bool enabledResolved, bool p3, bool p4, bool p5, bool menuItemDown) {  }
	}
}
