namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void ToolDropdownEventHandler(object sender, global::Infragistics.Win.UltraWinToolbars.ToolDropdownEventArgs e);
}
