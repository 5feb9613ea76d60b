using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A layout pane that shows either its template content or, when ContentUrl is set, that page
	/// in a frame.
	/// </summary>
	public class ContentPane : LayoutPane
	{
		private bool _async;

		public ContentPane()
		{
		}

		#region ContentUrl

		/// <summary>
		/// The url of a page shown in the pane in place of its template content.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty]
		[LocalizedDescription("LD_ContentPane_P_ContentUrl")]
		public string ContentUrl
		{
			// Slot 4 follows the four slots of LayoutPane.
			get { return this.GetValue((int)ContentPaneProps.ContentUrl, string.Empty); }
			set { this.SetValue((int)ContentPaneProps.ContentUrl, value); }
		}

		#endregion // ContentUrl

		protected override int PropCount { get { return (int)ContentPaneProps.Count; } }

		/// <summary>
		/// Marks the pane as rendered for an asynchronous callback: the page in its frame is not
		/// loaded again, the frame keeps the page it shows.
		/// </summary>
		internal void SetAsync()
		{
			this._async = true;
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			string url = this.ContentUrl;
			if (url.Length == 0)
			{
				base.RenderContents(writer);
				return;
			}

			if (!this._async)
				writer.AddAttribute(HtmlTextWriterAttribute.Src, this.ResolveClientUrl(url));
			writer.AddAttribute("frameborder", "0");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Iframe);
			writer.RenderEndTag();
		}
	}
}
