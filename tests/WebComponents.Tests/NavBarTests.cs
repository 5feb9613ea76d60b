using System;
using System.Collections;
using Infragistics.WebUI.WebNavBar;
using Xunit;

namespace WebComponents.Tests
{
	// 028's NavButton hands the toolbar its step settings as extra button properties (name, value, ...).
	public class NavBarTests
	{
		[Fact]
		public void NavButtonGivesItsStepAsExtraProperties()
		{
			NavButton button = new NavButton();
			button.Step = 2;
			button.StepUnit = NavUnit.Pages;

			ArrayList props = new ArrayList();
			foreach (object o in (IEnumerable)button)
				props.Add(o);

			Assert.Equal(new object[] { "NavStep", "2", "NavUnit", "pages", "DepthFirst", "0" }, props.ToArray());
		}
	}
}
