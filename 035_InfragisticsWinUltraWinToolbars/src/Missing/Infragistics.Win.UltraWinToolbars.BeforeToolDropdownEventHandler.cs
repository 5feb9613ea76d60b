namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);
}
