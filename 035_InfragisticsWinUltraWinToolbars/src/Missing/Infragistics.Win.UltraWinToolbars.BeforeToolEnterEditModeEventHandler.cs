namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void BeforeToolEnterEditModeEventHandler(object sender, BeforeToolEnterEditModeEventArgs e);
}
