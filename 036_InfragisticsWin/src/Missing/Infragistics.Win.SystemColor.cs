// Missing piece written from its callers: the enum Infragistics.Win.SystemColor with the values they
// name.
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
