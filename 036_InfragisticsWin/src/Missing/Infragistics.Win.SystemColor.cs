// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.SystemColor that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	/// <summary>
	/// The theme system colours ThemedWindow.GetThemeSystemColor returns.
	/// </summary>
	public enum SystemColor
	{
		/// <summary>The text of an active window's caption.</summary>
		WindowTitleText,

		/// <summary>The text of an inactive window's caption.</summary>
		WindowTitleTextInactive,
	}
}
