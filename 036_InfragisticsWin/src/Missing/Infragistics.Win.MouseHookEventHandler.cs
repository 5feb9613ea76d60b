namespace Infragistics.Win
{
	public delegate void MouseHookEventHandler(object sender, System.EventArgs e);
}
