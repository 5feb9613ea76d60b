namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolEditErrorEventArgs : System.EventArgs
	{
	}
}
