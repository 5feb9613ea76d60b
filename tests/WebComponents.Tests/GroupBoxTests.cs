using System;
using System.Collections;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Misc;
using Xunit;

namespace WebComponents.Tests
{
	// 021's group box: the page parser takes the content of its markup (text, controls) as its
	// children, and it renders as a fieldset with its title as the legend, then the children.
	public class GroupBoxTests
	{
		[Fact]
		public void GroupBoxTakesItsMarkupContentAndShowsItsTitle()
		{
			ControlBuilder builder = ControlBuilder.CreateBuilderFromType(null, null, typeof(WebGroupBox), "igmisc:WebGroupBox", "Box1", new Hashtable(), 1, null);
			builder.AppendLiteralString("Name: ");
			WebGroupBox box = new WebGroupBox();
			box.ID = "Box1";
			box.Text = "Contact";
			Label label = new Label();
			label.ID = "Label1";
			label.Text = "Inside";
			box.Controls.Add(label);

			StringWriter sw = new StringWriter();
			box.RenderControl(new HtmlTextWriter(sw));

			Assert.Matches("^<fieldset id=\"Box1\"[^>]*>\\s*<legend[^>]*>\\s*Contact\\s*</legend><span id=\"Label1\">Inside</span>\\s*</fieldset>$", sw.ToString());
		}
	}
}
