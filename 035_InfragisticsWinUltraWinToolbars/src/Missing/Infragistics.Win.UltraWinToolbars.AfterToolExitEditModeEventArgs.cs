namespace Infragistics.Win.UltraWinToolbars
{
	public partial class AfterToolExitEditModeEventArgs : System.EventArgs
	{
	}
}
