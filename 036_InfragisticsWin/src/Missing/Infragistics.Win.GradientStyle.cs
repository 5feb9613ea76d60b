// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.GradientStyle that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public enum GradientStyle
	{
		GlassTop37 = 0,
		Vertical = 1,
		VerticalBump = 2,
		Horizontal = 3,
		None = 4,
		VerticalWithGlassTop50 = 5,
		HorizontalWithGlassLeft50 = 6,
		Default = 7,
		ForwardDiagonal = 8,
		BackwardDiagonal = 9,
		Circular = 10,
		Elliptical = 11,
		Rectangular = 12,
	}
}
