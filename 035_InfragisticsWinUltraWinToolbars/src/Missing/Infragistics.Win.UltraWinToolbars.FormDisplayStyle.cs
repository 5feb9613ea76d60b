// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.FormDisplayStyle
// with the values they name.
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
