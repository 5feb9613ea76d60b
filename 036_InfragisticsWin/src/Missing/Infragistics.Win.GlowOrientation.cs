// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.GlowOrientation that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public enum GlowOrientation
	{
		Bottom = 0,
		Vertical = 1,
		Top = 2,
		Right = 3,
		Left = 4,
	}
}
