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
	}
}
