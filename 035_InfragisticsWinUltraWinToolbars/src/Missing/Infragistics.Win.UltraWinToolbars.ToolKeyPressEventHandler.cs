namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void ToolKeyPressEventHandler(object sender, ToolKeyPressEventArgs e);
}
