namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void BeforeToolExitEditModeEventHandler(object sender, BeforeToolExitEditModeEventArgs e);
}
