// Missing piece written from its callers: the enum Infragistics.Win.Corners with the values they name.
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
