// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonGroupAreaUIElement that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class RibbonGroupAreaUIElement
	{
		internal virtual global::System.Collections.ArrayList childElementsCollection { get; set; }
	}
}
