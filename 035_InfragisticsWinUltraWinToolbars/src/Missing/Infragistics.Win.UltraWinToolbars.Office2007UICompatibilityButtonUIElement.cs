// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.Office2007UICompatibilityButtonUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class Office2007UICompatibilityButtonUIElement : global::Infragistics.Win.ImageAndTextButtonExUIElement
	{
		public Office2007UICompatibilityButtonUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement p0) {  }
	}
}
