using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using Infragistics.WebUI.UltraWebToolbar;
using Infragistics.WebUI.WebNavBar;
using Xunit;

namespace WebComponents.Tests
{
	// 028's NavButton hands the toolbar its step settings as extra button properties, which the
	// toolbar writes on the button's element.
	public class NavBarTests
	{
		[Fact]
		public void NavButtonRendersItsStepOnTheToolbar()
		{
			UltraWebToolbar toolbar = new UltraWebToolbar();
			toolbar.ID = "nav";
			new Page().Controls.Add(toolbar);
			NavButton button = new NavButton();
			button.Step = 2;
			button.StepUnit = NavUnit.Pages;
			toolbar.Items.Add(button);

			StringWriter sw = new StringWriter();
			toolbar.RenderControl(new HtmlTextWriter(sw));

			Assert.Contains(" NavStep=\"2\" NavUnit=\"pages\" DepthFirst=\"0\"", sw.ToString());
		}

		// The nav bar draws its nav buttons and extension buttons on its toolbar; the post back of a
		// click on the "next" button raises that button's Click with its step.
		[Fact]
		public void NavBarDrawsItsButtonsAndRaisesTheClickedOne()
		{
			WebNavBar bar = new WebNavBar();
			bar.ID = "nav";
			new Page().Controls.Add(bar);
			RelativeStep step = null;
			bar.MoveNext.Click += delegate(object sender, ButtonEvent e) { step = (RelativeStep)e.Argument; };
			// The page finds the toolbar that was clicked by its id (and makes the nav bar's children).
			IPostBackEventHandler toolbar = (IPostBackEventHandler)bar.FindControl("tb");

			StringWriter sw = new StringWriter();
			bar.RenderControl(new HtmlTextWriter(sw));

			string html = sw.ToString();
			Assert.Equal(9, Regex.Matches(html, "<td id=\"nav_tb_").Count);
			Match next = Regex.Match(html, "<td id=\"nav_tb_(\\w+)\" [^>]*NavStep=\"1\" NavUnit=\"rows\"[^>]*onclick=\"__doPostBack\\(&#39;nav\\$tb&#39;,&#39;\\1&#39;\\);");
			Assert.True(next.Success, html);
			toolbar.RaisePostBackEvent(next.Groups[1].Value);
			Assert.Equal(1, step.Step);
			Assert.Equal(NavUnit.Rows, step.Unit);
		}

		// A disabled insert button whose page set only its own up image still shows the theme's
		// disabled image.
		[Fact]
		public void DisabledInsertButtonWithItsOwnImageShowsTheThemesDisabledImage()
		{
			WebNavBar bar = new WebNavBar();
			bar.ID = "nav";
			new Page().Controls.Add(bar);
			bar.Extension.Insert.Image = "insert.gif";
			bar.Extension.Insert.Enabled = false;
			bar.FindControl("tb");

			StringWriter sw = new StringWriter();
			bar.RenderControl(new HtmlTextWriter(sw));

			Assert.Contains("src=\"/ig_common/images/NavBar/add_disabled.gif\"", sw.ToString());
		}
	}
}
