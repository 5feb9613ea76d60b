namespace Infragistics.Win.UltraWinToolbars
{
	public enum RibbonToolSize
	{
		ImageOnly = 0,
		Normal = 1,
		Large = 2,
	}
}
