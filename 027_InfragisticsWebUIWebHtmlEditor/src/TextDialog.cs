/*
 * Child control of the editor that writes its Text field straight into the page output when
 * rendered, with no HTML encoding and no surrounding markup.
 */
using System.ComponentModel.Design;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Misc;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Child control that renders its text as is.
	/// </summary>
	internal class TextDialog : BaseChildControl
	{
		#region Constructors

		internal TextDialog(WebHtmlEditor owner) : base(owner)
		{
		}


		#endregion
		#region "BaseChildControl"

		protected override void Render(HtmlTextWriter writer)
		{
			// Writes Text as raw markup.
			writer.Write(this.Text);
		}

		#endregion

		#region Internal Properties
		/// <summary>
		/// Read at render time, so it must be set before rendering.
		/// </summary>
		internal string Text;
		#endregion
	}
}
