namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void CancelableToolEventHandler(object sender, CancelableToolEventArgs e);
}
