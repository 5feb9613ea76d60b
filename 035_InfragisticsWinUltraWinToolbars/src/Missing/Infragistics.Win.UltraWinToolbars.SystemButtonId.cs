// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.SystemButtonId with
// the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum SystemButtonId
	{
		Close = 0,
		Maximize = 1,
		Minimize = 2,
		Restore = 3,
	}
}
