using System.ComponentModel;
using WCGrid = Infragistics.WebUI.UltraWebGrid.UltraWebGrid;
using System.Drawing.Design;

namespace Infragistics.WebUI.WebCombo
{
	/// <summary>
	/// This class is for the internal use only. I.e., for design-time only!!!!!
	/// </summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public static class DesignerProxy
	{
		/// <summary>
		/// This class is for the internal use only. I.e., for design-time only!!!!!
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static class WebCombo
		{
			/// <summary>
			/// This class is for the internal use only. I.e., for design-time only!!!!!
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
			public static Infragistics.WebUI.UltraWebGrid.UltraWebGrid GetGrid(
				Infragistics.WebUI.WebCombo.WebCombo webCombo
			)
			{
				// Reads the combo's internal render properties, so this is only usable once rp and
				// its grid exist.
				return webCombo.rp.grid;
			}
		}
	}
}
