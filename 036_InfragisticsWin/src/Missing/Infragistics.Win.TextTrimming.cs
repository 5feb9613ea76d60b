// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.TextTrimming that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public enum TextTrimming
	{
		Word = 0,
		EllipsisCharacter = 1,
		Character = 2,
	}
}
