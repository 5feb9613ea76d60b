// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.IPopupElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public partial interface IPopupElement
	{
		void ShowDropdown(bool delay);
	}
}
