using System;
using System.IO;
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
	}
}
