namespace Infragistics.Win.UltraWinToolbars
{
	public enum MultiRowSelectionStyle
	{
		Default = 0,
	}
}
