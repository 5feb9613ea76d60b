// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinTabs.TabScrolledEventArgs that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinTabs
{
	public partial class TabScrolledEventArgs : System.EventArgs
	{
	}
}
