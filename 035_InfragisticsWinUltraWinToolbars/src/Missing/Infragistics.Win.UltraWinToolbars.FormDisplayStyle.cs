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
