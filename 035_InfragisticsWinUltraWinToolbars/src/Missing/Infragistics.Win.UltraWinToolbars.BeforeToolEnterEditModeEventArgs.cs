namespace Infragistics.Win.UltraWinToolbars
{
	public partial class BeforeToolEnterEditModeEventArgs : System.ComponentModel.CancelEventArgs
	{
	}
}
