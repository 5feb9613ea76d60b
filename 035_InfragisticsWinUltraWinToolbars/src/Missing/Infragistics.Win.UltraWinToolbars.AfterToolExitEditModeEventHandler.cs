namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void AfterToolExitEditModeEventHandler(object sender, AfterToolExitEditModeEventArgs e);
}
