namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void ToolEditErrorEventHandler(object sender, ToolEditErrorEventArgs e);
}
