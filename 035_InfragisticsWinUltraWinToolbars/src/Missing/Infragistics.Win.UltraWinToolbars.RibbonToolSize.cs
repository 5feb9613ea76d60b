// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.RibbonToolSize with
// the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum RibbonToolSize
	{
		ImageOnly = 0,
		Normal = 1,
		Large = 2,
	}
}
