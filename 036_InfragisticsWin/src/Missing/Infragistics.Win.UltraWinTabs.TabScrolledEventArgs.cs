namespace Infragistics.Win.UltraWinTabs
{
	public partial class TabScrolledEventArgs : System.EventArgs
	{
	}
}
