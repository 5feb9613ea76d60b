// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.SynchronizeFormDisplayStyleDelegate with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void SynchronizeFormDisplayStyleDelegate(bool p0);
}
