// Missing piece written from its callers: the delegate Infragistics.Win.MouseHookEventHandler with the
// signature they use.
namespace Infragistics.Win
{
	public delegate void MouseHookEventHandler(object sender, System.EventArgs e);
}
