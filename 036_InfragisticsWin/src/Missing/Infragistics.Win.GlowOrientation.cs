// Missing piece written from its callers: the enum Infragistics.Win.GlowOrientation with the values they
// name.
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
