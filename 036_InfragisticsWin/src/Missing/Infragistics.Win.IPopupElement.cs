// Missing piece written from its callers: the members of the interface Infragistics.Win.IPopupElement
// that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial interface IPopupElement
	{
		void ShowDropdown(bool delay);
	}
}
