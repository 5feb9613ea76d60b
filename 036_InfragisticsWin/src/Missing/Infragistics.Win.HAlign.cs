// Missing piece written from its callers: the enum Infragistics.Win.HAlign with the values they name.
namespace Infragistics.Win
{
	public enum HAlign
	{
		Center = 0,
		Left = 1,
		Default = 2,
		Right = 3,
	}
}
