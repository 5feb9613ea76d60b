namespace Infragistics.Win
{
	public partial interface IUltraControlElement
	{
		global::Infragistics.Win.UIElement MainUIElement { get; set; }
	}
}
