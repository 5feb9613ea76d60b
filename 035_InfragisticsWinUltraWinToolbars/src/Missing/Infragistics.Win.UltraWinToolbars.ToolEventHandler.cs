namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void ToolEventHandler(object sender, ToolEventArgs e);
}
