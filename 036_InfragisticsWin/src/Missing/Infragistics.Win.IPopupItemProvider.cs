namespace Infragistics.Win
{
	public partial interface IPopupItemProvider
	{
	}
}
