using System;
using Infragistics.WebUI.UltraWebToolbar;
using Xunit;

namespace WebControls.Tests
{
	public class ToolbarTests
	{
		[Fact]
		public void Toolbar_RendersItsButtonsWithTheirTargets()
		{
			UltraWebToolbar tb = Render.OnPage(new UltraWebToolbar());
			tb.ID = "webToolbar";
			tb.HoverStyle.TextAlign = TextAlign.Center;
			TBSeparator sep = new TBSeparator();
			sep.Image = "Divider.gif";
			tb.Items.Add(sep);
			TBarButton b = new TBarButton();
			b.Text = "Logout";
			b.ToolTip = "Log out";
			b.TargetFrame = "_top";
			b.TargetURL = "../Login/Logout.aspx";
			b.DefaultStyle.CssClass = "InfragisticsMenu_DefaultStyle";
			tb.Items.Add(b);

			string html = Render.Html(tb);
			Assert.Contains("Logout</td>", html);
			Assert.Contains("title=\"Log out\"", html);
			Assert.Contains("window.open(&#39;../Login/Logout.aspx&#39;,&#39;_top&#39;)", html);
			Assert.Contains("InfragisticsMenu_DefaultStyle", html);
			Assert.Contains("src=\"Divider.gif\"", html);
		}
	}
}
