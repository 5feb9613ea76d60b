// Stand-in for the Visual Studio 2005 colour table the toolbars use when their Style is
// VisualStudio2005 (a vendor table absent here), written from its callers.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The Visual Studio 2005 colours: the Office 2003 system-colour table with flatter, lighter
	/// toolbar and dock area gradients.
	/// </summary>
	internal sealed class VisualStudio2005ColorTable : Office2003ColorTable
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
	}
}
