namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void AfterToolEnterEditModeEventHandler(object sender, AfterToolEnterEditModeEventArgs e);
}
