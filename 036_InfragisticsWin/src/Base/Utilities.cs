using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Helper routines shared by the controls.
	/// </summary>
	public static partial class Utilities
	{
		/// <summary>
		/// Returns the height of one line of text drawn with the font on the control.
		/// </summary>
		public static int GetTextHeight( Control control, ContentAlignment alignment, Font font )
		{
			return TextRenderer.MeasureText( "Wj", font ).Height;
		}
	}
}
