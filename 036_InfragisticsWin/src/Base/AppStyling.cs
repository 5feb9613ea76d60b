using System;

namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// Holds the application styling data the controls resolve their appearances from.
	/// </summary>
	public static partial class StyleManager
	{
		/// <summary>
		/// Occurs when the theme (for example the Office 2007 color scheme) changes, so that
		/// cached style data is rebuilt.
		/// </summary>
		public static event EventHandler ThemeChanged;

		/// <summary>
		/// Tells the listeners that the theme has changed.
		/// </summary>
		public static void NotifyThemeChanged()
		{
			if ( ThemeChanged != null )
				ThemeChanged( null, EventArgs.Empty );
		}
	}
}
