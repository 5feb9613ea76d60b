namespace Infragistics.Win.UltraWinToolbars
{
	public partial class CancelableToolEventArgs : System.ComponentModel.CancelEventArgs
	{
	}
}
