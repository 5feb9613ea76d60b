// Missing piece written from its callers: the enum Infragistics.Win.GradientStyle with the values they
// name.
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
