// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.FormDisplayStyle that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum FormDisplayStyle
	{
		StandardBorder = 0,
		Default = 1,
		Disabled = 2,
		Standard = 3,
		RoundedFixed = 4,
	}
}
