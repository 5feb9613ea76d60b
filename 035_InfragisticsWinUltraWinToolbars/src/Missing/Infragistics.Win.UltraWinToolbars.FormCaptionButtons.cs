// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.FormCaptionButtons that the part's own
// files call and the component family's absent base would supply.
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
