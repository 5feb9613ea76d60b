// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UIElementBorderWidths that the part's own
// files call and the component family's absent base would supply.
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
