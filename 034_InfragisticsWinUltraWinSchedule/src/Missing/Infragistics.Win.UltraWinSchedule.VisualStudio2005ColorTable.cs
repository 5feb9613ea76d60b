using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The colours of the VisualStudio2005 view style that the day view uses. Each colour is
	/// worked out from the current system colours when it is read, so it follows the Windows
	/// colour scheme.
	/// </summary>
	internal sealed class VisualStudio2005ColorTable
	{
		private static readonly VisualStudio2005ColorTable colors = new VisualStudio2005ColorTable();

		private VisualStudio2005ColorTable() { }

		/// <summary>The table.</summary>
		internal static VisualStudio2005ColorTable Colors
		{
			get { return colors; }
		}

		/// <summary>The back colour of a toolbox group header: between Control and ControlDark.</summary>
		internal Color ToolboxGroupHeaderBackColor
		{
			get { return Blend( SystemColors.Control, SystemColors.ControlDark, 0.5f ); }
		}

		/// <summary>The light end of the dock tab area gradient: Control, three quarters towards Window.</summary>
		internal Color DockManagerTabAreaGradientLight
		{
			get { return Blend( SystemColors.Control, SystemColors.Window, 0.75f ); }
		}

		/// <summary>The light end of the pressed highlight gradient: Highlight, well towards Window.</summary>
		internal Color HighlightMouseDownGradientLight
		{
			get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.6f ); }
		}

		/// <summary>The light end of the toolbar gradient: halfway between Control and Window.</summary>
		internal Color ToolbarGradientLight
		{
			get { return Blend( SystemColors.Control, SystemColors.Window, 0.5f ); }
		}

		/// <summary>The dark end of the toolbar gradient: Control.</summary>
		internal Color ToolbarGradientDark
		{
			get { return SystemColors.Control; }
		}

		/// <summary>
		/// The colour the given fraction (0 to 1) of the way from the first colour to the second.
		/// </summary>
		internal static Color Blend( Color from, Color to, float amount )
		{
			return Color.FromArgb(
				from.R + (int)( ( to.R - from.R ) * amount ),
				from.G + (int)( ( to.G - from.G ) * amount ),
				from.B + (int)( ( to.B - from.B ) * amount ) );
		}
	}
}
