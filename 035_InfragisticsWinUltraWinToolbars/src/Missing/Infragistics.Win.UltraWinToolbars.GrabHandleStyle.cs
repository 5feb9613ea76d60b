// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.GrabHandleStyle
// with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum GrabHandleStyle
	{
		Default = 0,
	}
}
