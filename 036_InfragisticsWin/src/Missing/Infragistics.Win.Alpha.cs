// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.Alpha that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public enum Alpha
	{
		Transparent = 0,
		UseAlphaLevel = 1,
		Default = 2,
		Opaque = 3,
	}
}
