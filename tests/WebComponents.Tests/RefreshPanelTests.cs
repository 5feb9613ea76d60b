using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Misc;
using Infragistics.WebUI.Shared;
using Xunit;

namespace WebComponents.Tests
{
	// 021's WebAsyncRefreshPanel: the partial render of an asynchronous response writes the panel's
	// contents only (not its own element), once.
	public class RefreshPanelTests
	{
		[Fact]
		public void PartialRenderWritesOnlyThePanelContentsOnce()
		{
			WebAsyncRefreshPanel panel = new WebAsyncRefreshPanel();
			panel.ID = "Panel1";
			Label label = new Label();
			label.ID = "Label1";
			label.Text = "Refreshed";
			panel.Controls.Add(label);
			ICallBackResponseRenderer renderer = panel;

			StringWriter sw = new StringWriter();
			string id = renderer.RenderHtmlAtIndex(new HtmlTextWriter(sw), 0);

			Assert.Equal("Panel1", id);
			Assert.Equal("<span id=\"Label1\">Refreshed</span>", sw.ToString());
			Assert.Null(renderer.RenderHtmlAtIndex(new HtmlTextWriter(new StringWriter()), 0));
		}
	}
}
