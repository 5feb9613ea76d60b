// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.HAlign that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public enum HAlign
	{
		Center = 0,
		Left = 1,
		Default = 2,
		Right = 3,
	}
}
