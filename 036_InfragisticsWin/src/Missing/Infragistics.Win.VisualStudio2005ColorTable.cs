// Stand-in for the Visual Studio 2005 colour table the toolbars and the day view use when their style is
// VisualStudio2005 (a vendor table absent here), written from their callers.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The Visual Studio 2005 colours: the Office 2003 system-colour table with flatter, lighter
	/// toolbar and dock area gradients.
	/// </summary>
	public sealed class VisualStudio2005ColorTable : Office2003ColorTable
	{
		private static VisualStudio2005ColorTable colors;

		private VisualStudio2005ColorTable() { }

		/// <summary>
		/// Gets the single instance of the table.
		/// </summary>
		public static new VisualStudio2005ColorTable Colors
		{
			get
			{
				if ( VisualStudio2005ColorTable.colors == null )
					VisualStudio2005ColorTable.colors = new VisualStudio2005ColorTable();

				return VisualStudio2005ColorTable.colors;
			}
		}

		public override Color DockAreaGradientLight { get { return SystemColors.Control; } }
		public override Color DockAreaGradientDark { get { return SystemColors.Control; } }
		public override Color ToolbarGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.7f ); } }
		public override Color ToolbarGradientDark { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.3f ); } }

		/// <summary>The back colour of a toolbox group header: halfway between Control and ControlDark.</summary>
		public Color ToolboxGroupHeaderBackColor { get { return Blend( SystemColors.Control, SystemColors.ControlDark, 0.5f ); } }

		/// <summary>The light end of the dock tab area gradient: Control, three quarters towards Window.</summary>
		public Color DockManagerTabAreaGradientLight { get { return Blend( SystemColors.Window, SystemColors.Control, 0.75f ); } }
	}
}
