namespace Infragistics.Win.UltraWinToolbars
{
	public partial class BeforeToolDropdownEventArgs : global::Infragistics.Win.UltraWinToolbars.CancelableToolEventArgs
	{
	}
}
