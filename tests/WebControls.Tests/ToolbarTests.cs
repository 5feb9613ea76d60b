using System;
using System.Web.UI;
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

		private static TBButtonGroup Group(params TBarButton[] buttons)
		{
			UltraWebToolbar tb = Render.OnPage(new UltraWebToolbar());
			TBButtonGroup group = new TBButtonGroup();
			tb.Items.Add(group);
			foreach (TBarButton b in buttons)
				group.Buttons.Add(b);
			return group;
		}

		[Fact]
		public void Toolbar_GroupKeepsItsSelectedButtonWhenAnUnselectedOneLoads()
		{
			// the page selects Week in its markup and sets Day unselected in code
			TBarButton week = new TBarButton("Week"), day = new TBarButton("Day");
			week.Selected = true;
			Group(week, day);
			day.Selected = false;

			TBarButton week2 = new TBarButton("Week"), day2 = new TBarButton("Day");
			week2.Selected = true;
			TBButtonGroup group = Group(week2, day2);
			((IStateManager)week2).LoadViewState(((IStateManager)week).SaveViewState());
			((IStateManager)day2).LoadViewState(((IStateManager)day).SaveViewState());
			Assert.Same(week2, group.SelectedButton);
		}
	}
}
