using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Infragistics.WebUI.Shared;
using Infragistics.Shared;

namespace Infragistics.WebUI.UltraWebTab
{
	/// <summary>
	/// TabSeparator control.
	/// </summary>
	public class TabSeparator : TabItem
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public TabSeparator() : base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="text">The text which will be displayed by the tab.</param>
		public TabSeparator(string text) : base(text, true)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="text">The text which will be displayed by the tab.</param>
		internal TabSeparator(string text, bool isTrack) : base (text, isTrack)
		{
		}
	}
}
