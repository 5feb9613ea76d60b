namespace Infragistics.Win.UltraWinToolbars
{
	public enum GrabHandleStyle
	{
		Default = 0,
	}
}
