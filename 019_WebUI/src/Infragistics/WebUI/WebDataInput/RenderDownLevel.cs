/*
 * Writes the editor as one HTML input element whose attributes come from the owning WebTextEdit,
 * with no script or styling.
 */
#region Using directives

using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using Infragistics.Shared;
using System.Web.SessionState;
using Infragistics.WebUI.Shared;

using Infragistics.WebUI.WebDataInput;


#endregion

namespace Infragistics.WebUI.WebDataInput
{
	/// <summary>
	/// Renders the editor as a plain HTML input element.
	/// </summary>
	internal class RenderDownLevel : Infragistics.WebUI.Shared.RendererBase
	{
		internal WebTextEdit   owner;

		internal RenderDownLevel( WebTextEdit owner )
		{
			this.owner	= owner;
		}

		public override void VisitObjects(HtmlTextWriter o)
		{
			this.wl();
			this.iw( owner.PasswordMode ? "<input type=\"password\"" : "<input type=\"text\"");

			// The value attribute is written only when the converted client text is non-empty.
			string text		= WebTextEdit.ToElementValue(owner.GetClientText());

			if (text.Length > 0)
			{
				this.w(" value=\"");
				this.w(text);
				this.w("\"");
			}

			text		= owner.ToolTip;

			// When Section508Compliant is set, a title is always written, falling back to the
			// editor's Text if ToolTip is empty.
			if ( text.Length > 0 || owner.Section508Compliant )
			{
				if (text.Length == 0)
					text	= owner.Text;

				this.w(" title=\"");
				this.w(WebTextEdit.ToElementValue(text));
				this.w("\"");
			}

			// The id and name share htmlID, so the posted field key matches the element id.
			w(" id=\"");
			w( owner.htmlID );
			w("\" name=\"");
			w( owner.htmlID );
			w("\"");

			if (owner.ReadOnly)
				w(" readonly");

			if (owner.Enabled0 == false)
				w(" disabled");

			// output the tabIndex property specification, if specified.
			if ( owner.TabIndex != 0)
			{
				this.w(" tabindex=\"");
				this.w( owner.TabIndex.ToString() );
				this.w("\"");
			}

			this.wl(">");
		}

	}
}
