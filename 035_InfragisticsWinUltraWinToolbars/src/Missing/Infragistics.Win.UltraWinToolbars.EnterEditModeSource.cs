// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.EnterEditModeSource
// with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum EnterEditModeSource
	{
		ClickOnLabel = 0,
		Unspecified = 1,
		ClickOnEditor = 2,
	}
}
