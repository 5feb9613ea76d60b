// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.IUltraControlElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public partial interface IUltraControlElement
	{
		global::Infragistics.Win.ControlUIElementBase MainUIElement { get; }
	}
}
