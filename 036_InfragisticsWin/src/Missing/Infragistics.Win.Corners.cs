// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.Corners that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	[System.Flags]
	public enum Corners
	{
		None = 0,
		TopRight = 2,
		BottomRight = 4,
		All = 8,
		TopLeft = 16,
		BottomLeft = 32,
		NorthWest = 64,
		SouthWest = 128,
		NorthEast = 256,
		SouthEast = 512,
	}
}
