// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonGroupAreaUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class RibbonGroupAreaUIElement
	{
		internal virtual global::System.Collections.ArrayList childElementsCollection { get; set; }
	}
}
