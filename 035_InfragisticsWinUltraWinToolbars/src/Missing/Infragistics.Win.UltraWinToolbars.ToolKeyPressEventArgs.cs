namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolKeyPressEventArgs : global::Infragistics.Win.UltraWinToolbars.ToolEventArgs
	{
	}
}
