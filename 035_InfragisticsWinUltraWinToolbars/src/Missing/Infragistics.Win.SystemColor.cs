// Stand-in for the theme system colour ids that XPThemes.Window.GetThemeSystemColor takes, written
// from the ribbon caption's callers.
namespace Infragistics.Win
{
	/// <summary>
	/// The themed system colours asked of the window theme.
	/// </summary>
	internal enum SystemColor
	{
		/// <summary>The text of an active window's caption.</summary>
		WindowTitleText,

		/// <summary>The text of an inactive window's caption.</summary>
		WindowTitleTextInactive,
	}
}
