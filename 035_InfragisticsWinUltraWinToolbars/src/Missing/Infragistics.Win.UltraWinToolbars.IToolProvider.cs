// Missing piece written from its callers: the members of the interface
// Infragistics.Win.UltraWinToolbars.IToolProvider that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial interface IToolProvider
	{
	}
}
