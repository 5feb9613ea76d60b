namespace Infragistics.Win
{
	public partial interface IUltraControlElement
	{
		global::Infragistics.Win.ControlUIElementBase MainUIElement { get; }
	}
}
