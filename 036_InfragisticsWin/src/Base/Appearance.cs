using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The visual settings (colors, font) of an object. Unset values fall back to the control's.
	/// </summary>
	[Serializable]
	public partial class Appearance
	{
		private Color backColor = Color.Empty;
		private Color foreColor = Color.Empty;
		private bool fontBold;

		/// <summary>
		/// The back color (Empty when not set).
		/// </summary>
		public Color BackColor { get { return this.backColor; } set { this.backColor = value; } }

		/// <summary>
		/// The fore color (Empty when not set).
		/// </summary>
		public Color ForeColor { get { return this.foreColor; } set { this.foreColor = value; } }

		/// <summary>
		/// True when the text is drawn bold.
		/// </summary>
		public bool FontBold { get { return this.fontBold; } set { this.fontBold = value; } }

		/// <summary>
		/// Returns a new font built from the base font and the appearance's font settings, or
		/// null when the appearance changes nothing about the font.
		/// </summary>
		public Font CreateFont( Font baseFont )
		{
			if ( baseFont == null || !this.fontBold )
				return null;
			return new Font( baseFont, baseFont.Style | FontStyle.Bold );
		}
	}
}
