#region Using Directives

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;

#endregion // Using Directives

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// Represents items in the row edit template collection.
	/// </summary>
	[ToolboxItem(false)]
	public class RowEditItem : Control, INamingContainer
	{
		/// <summary>
		/// Stored but not read anywhere in this class.
		/// </summary>
		private UltraGridBand band;

		/// <summary>
		/// Initializes a new instance of the RowEditItem class
		/// </summary>
		public RowEditItem( UltraGridBand band )
		{
			// The band may be null; nothing here checks it.
			this.band = band;
		}
	}
}
