// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.Office2007UICompatibilityButtonUIElement that they use and the
// part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class Office2007UICompatibilityButtonUIElement : global::Infragistics.Win.ImageAndTextButtonExUIElement
	{
		public Office2007UICompatibilityButtonUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement ultraToolbarsDockAreaUIElement) {  }
	}
}
