// Missing piece written from its callers: the enum Infragistics.Win.ScrollButtonTypes with the values
// they name.
namespace Infragistics.Win
{
	[System.Flags]
	public enum ScrollButtonTypes
	{
		Default = 1,
	}
}
