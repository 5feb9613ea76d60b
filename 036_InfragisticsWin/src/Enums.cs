using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The color schemes of the Office 2007 look. The value is the index into every color array of
	/// the Office2007ColorTable.
	/// </summary>
	public enum Office2007ColorScheme
	{
		/// <summary>Blue scheme</summary>
		Blue = 0,
		/// <summary>Black scheme</summary>
		Black = 1,
		/// <summary>Silver scheme</summary>
		Silver = 2,
	}

	/// <summary>
	/// Color scheme index used by the color tables; None is the default (first) scheme.
	/// </summary>
	public enum UltraColorScheme
	{
		/// <summary>No scheme chosen: the first scheme is used</summary>
		None = 0,
	}
}
