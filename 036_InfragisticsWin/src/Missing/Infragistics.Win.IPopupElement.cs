namespace Infragistics.Win
{
	public partial interface IPopupElement
	{
		void ShowDropdown(bool delay);
	}
}
