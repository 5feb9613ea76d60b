namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Globalization;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebDropDown;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// Down-level rendering of a WebDateChooser: a text box named UniqueID + "_input" holding the date
	/// text, read back by LoadPostData.
	/// </summary>
	internal class RenderDownLevelDateChooser : ComboRendererBase
	{
		protected WebDateChooser chooser;

		/// <summary>The chooser's date: its Value as a date, or the date its text value reads as; null for none.</summary>
		protected DateTime? Date()
		{
			object val = this.chooser.Value;
			if (val is DateTime)
				return (DateTime)val == DateTime.MinValue ? (DateTime?)null : (DateTime)val;
			string s = val as string;
			DateTime d;
			if (s != null && DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
				return d;
			return null;
		}

		internal RenderDownLevelDateChooser(WebDateChooser chooser) : base(chooser.DropDown.rp)
		{
			this.chooser = chooser;
		}

		public override void VisitObjects(HtmlTextWriter o)
		{
			DateTime? date = this.Date();
			string text = date.HasValue ? date.Value.ToString("d", CultureInfo.CurrentCulture) : string.Empty;
			this.iw("<input type=\"text\" name=\"");
			this.w(this.chooser.UniqueID + "_input");
			this.w("\" id=\"");
			this.w(this.chooser.ClientID + "_input");
			this.w("\" value=\"");
			this.w(HttpUtility.HtmlAttributeEncode(text));
			this.w("\"");
			if (!this.chooser.Enabled0)
				this.w(" disabled=\"disabled\"");
			this.wl(" />");
		}
	}

	/// <summary>
	/// Up-level rendering of a WebDateChooser: the browser's date box (yyyy-MM-dd) and the hidden field
	/// UniqueID + "_hidden" that its change fills with &lt;DateChooser Value="yyyyxMxd"/&gt; (url-encoded,
	/// as LoadPostData decodes it), the form LoadPostData reads; with the drop button's image beside it.
	/// With AutoPostBack.ValueChanged a change posts the page back.
	/// </summary>
	internal class RenderUpLevelDateChooser : RenderDownLevelDateChooser
	{
		internal Style controlStyle;
		internal bool hoverStyle;

		internal RenderUpLevelDateChooser(WebDateChooser chooser) : base(chooser)
		{
		}

		/// <summary>Builds the control style from the chooser's own style and its edit style.</summary>
		internal void InitStyles()
		{
			this.controlStyle = new Style(false);
			this.controlStyle.CopyFrom(this.chooser.ControlStyle);
			this.controlStyle.Merge(this.chooser.EditStyle, false);
			this.hoverStyle = Style.HasData(this.chooser.DropButton.HoverStyle);
		}

		/// <summary>Adds the chooser's css rules to the page's shared style block.</summary>
		internal void AppendStyles(StringBuilder str)
		{
			if (this.controlStyle == null)
				this.InitStyles();
			string css = this.controlStyle.ToCssString();
			if (css.Length > 0)
				str.Append('#').Append(this.chooser.ClientID).Append("_input{").Append(css).Append('}');
		}

		public override void VisitObjects(HtmlTextWriter o)
		{
			if (this.controlStyle == null)
				this.InitStyles();
			DateTime? date = this.Date();
			string text = date.HasValue ? date.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : string.Empty;
			string hidden = this.chooser.ClientID + "_hidden";
			this.iw("<span id=\"");
			this.w(this.chooser.ClientID);
			this.w("\">");
			this.w("<input type=\"date\" id=\"");
			this.w(this.chooser.ClientID + "_input");
			this.w("\" value=\"");
			this.w(text);
			this.w("\"");
			string css = this.controlStyle.ToCssString();
			if (css.Length > 0)
			{
				this.w(" style=\"");
				this.w(HttpUtility.HtmlAttributeEncode(css));
				this.w("\"");
			}
			if (!this.chooser.Enabled0)
				this.w(" disabled=\"disabled\"");
			// with AutoPostBack.ValueChanged a date picked posts back at once, one typed when the box is left
			string postBack = this.chooser.AutoPostBack.ValueChanged && this.chooser.Page != null
				? HttpUtility.HtmlAttributeEncode(this.chooser.Page.ClientScript.GetPostBackEventReference(this.chooser, string.Empty)) + ";" : null;
			if (postBack != null)
				this.w(" onkeydown=\"this.typed=1;\" onblur=\"if(this.typed&amp;&amp;this.value!=this.defaultValue)" + postBack + "\"");
			this.w(" onchange=\"document.getElementById('");
			this.w(hidden);
			this.w("').value=encodeURIComponent('&lt;DateChooser Value=&quot;'+(this.value.length?this.value.replace(/-/g,'x'):'')+'&quot;/&gt;');");
			if (postBack != null)
				this.w("if(!this.typed)" + postBack);
			this.w("\" />");
			string img = this.chooser.DropButton.ImageUrl1;
			if (img.Length > 0)
			{
				this.w("<img alt=\"\" style=\"vertical-align:middle\" src=\"");
				this.w(HttpUtility.HtmlAttributeEncode(Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(img, this.chooser)));
				this.w("\" onclick=\"var e=document.getElementById('");
				this.w(this.chooser.ClientID + "_input");
				this.w("');if(e.showPicker)e.showPicker();else e.focus();\" />");
			}
			this.w("<input type=\"hidden\" name=\"");
			this.w(this.chooser.UniqueID + "_hidden");
			this.w("\" id=\"");
			this.w(hidden);
			this.w("\" value=\"\" />");
			this.wl("</span>");
		}
	}
}
