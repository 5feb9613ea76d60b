// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.FormCaptionButtons
// with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	[System.Flags]
	public enum FormCaptionButtons
	{
		Close = 1,
		Restore = 2,
		Maximize = 4,
		Minimize = 8,
		None = 0,
	}
}
