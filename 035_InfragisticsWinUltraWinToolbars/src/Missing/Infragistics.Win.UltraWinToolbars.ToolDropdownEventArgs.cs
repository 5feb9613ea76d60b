namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolDropdownEventArgs : global::Infragistics.Win.UltraWinToolbars.ToolEventArgs
	{
	}
}
