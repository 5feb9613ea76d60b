// Missing piece written from its callers: the enum Infragistics.Win.TextTrimming with the values they
// name.
namespace Infragistics.Win
{
	public enum TextTrimming
	{
		Word = 0,
		EllipsisCharacter = 1,
		Character = 2,
	}
}
