// Missing piece written from its callers: the members of the struct
// Infragistics.Win.UIElementBorderWidths that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial struct UIElementBorderWidths
	{
		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }
	}
}
