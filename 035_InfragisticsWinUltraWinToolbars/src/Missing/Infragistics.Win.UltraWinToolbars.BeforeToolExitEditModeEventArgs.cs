namespace Infragistics.Win.UltraWinToolbars
{
	public partial class BeforeToolExitEditModeEventArgs : System.ComponentModel.CancelEventArgs
	{
	}
}
