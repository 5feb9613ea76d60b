// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.DefaultableBoolean that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public enum DefaultableBoolean
	{
		True = 0,
		False = 1,
		Default = 2,
	}
}
