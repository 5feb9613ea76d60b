/*
 * Renders the combo as a plain HTML select element with no script, for clients that get the simple
 * rendering. Each grid row becomes one option. The option whose row index equals SelectedIndex is
 * marked selected. The value comes from the DataValueField cell and the text from the
 * DataTextField cell, both HTML-encoded.
 */
namespace Infragistics.WebUI.WebCombo
{
	using System.Web.UI;
	using System.Text;
	using System.Web.UI.WebControls;

	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.UltraWebGrid;

	internal class RenderDownLevelCombo : ComboRendererBase	
	{
		public RenderDownLevelCombo(RenderProps rp) : base(rp)
		{
		}

		public override string RenderGeneralJavaScript()
		{
			StringBuilder js2 = new StringBuilder();
			return js2.ToString();
		}

		public override string RenderSpecificJavaScript()
		{
			return "";
		}

		public override void Render(HtmlTextWriter output)
		{
			base.Render(output);

			w("<select name='" + rp.Name + "' id='" + rp.Name + "'");
			if (!rp.combo.Enabled) w("disabled=\"disabled\" ");
			// Every attribute of the combo is copied onto the select unchanged.
			if(rp.combo.Attributes != null)						
					foreach(string key in rp.combo.Attributes.Keys)
						w(key + "=\"" + rp.combo.Attributes[key] + "\"");	
			w(">\r\n");
			{
				int i = 0;
				foreach(UltraGridRow row in rp.grid.Rows)
				{
					w("<option ");
		
					UltraGridCell cell = null;
					if (rp.combo.SelectedIndex == i)
						w(" selected=\"selected\" ");

					if (rp.combo.DataValueField != null)
						cell = row.Cells.FromKey(rp.combo.DataValueField);

					if (cell != null)
						w(" value=\"" + System.Web.HttpUtility.HtmlEncode(cell.Text) + "\"");

					w(">");
					// The cell variable is reused, so when DataTextField is null the option text
					// falls back to the value cell's text.
					if (rp.combo.DataTextField != null)
						cell = row.Cells.FromKey(rp.combo.DataTextField);

					if (cell != null)
						w(System.Web.HttpUtility.HtmlEncode(cell.Text));

					w("</option>\r\n");
					i++;
				}

				w("</select>\r\n");
			}
		}
	}

}
