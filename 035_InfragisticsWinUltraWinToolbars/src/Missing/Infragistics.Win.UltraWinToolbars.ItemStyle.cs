// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.ItemStyle with the
// values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum ItemStyle
	{
		Button = 0,
		StateButton = 1,
	}
}
