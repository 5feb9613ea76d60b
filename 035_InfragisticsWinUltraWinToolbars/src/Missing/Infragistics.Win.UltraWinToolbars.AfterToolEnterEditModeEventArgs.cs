namespace Infragistics.Win.UltraWinToolbars
{
	public partial class AfterToolEnterEditModeEventArgs : System.EventArgs
	{
	}
}
