namespace Infragistics.Win.UltraWinToolbars
{
	partial class RibbonGroupAreaUIElement
	{
		internal virtual global::System.Collections.ArrayList childElementsCollection { get; set; }
	}
}
