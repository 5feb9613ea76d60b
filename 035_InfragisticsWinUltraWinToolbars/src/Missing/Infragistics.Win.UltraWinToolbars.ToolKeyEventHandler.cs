namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void ToolKeyEventHandler(object sender, ToolKeyEventArgs e);
}
