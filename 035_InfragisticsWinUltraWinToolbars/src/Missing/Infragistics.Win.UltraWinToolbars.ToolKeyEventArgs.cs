namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolKeyEventArgs : global::Infragistics.Win.UltraWinToolbars.ToolEventArgs
	{
	}
}
