namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void SynchronizeFormDisplayStyleDelegate(bool p0);
}
