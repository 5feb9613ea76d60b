using System;
using System.IO;
using System.Web.UI;
using Infragistics.WebUI.WebHtmlEditor;
using Xunit;

namespace WebComponents.Tests
{
	// 027's editor menu: an item added to a menu of the editor renders as a clickable cell that runs the
	// editor's action for it, with its text.
	public class HtmlEditorTests
	{
		[Fact]
		public void MenuItemRendersAsClickableCellWithItsText()
		{
			WebHtmlEditor editor = new WebHtmlEditor();
			editor.ID = "Editor1";
			HtmlBoxMenuItemCollection items = new HtmlBoxMenuItemCollection();
			editor.Controls.Add(items.ParentMenu);
			HtmlBoxMenuItem item = new HtmlBoxMenuItem(ActionType.Help);
			item.Text = "Help me";
			items.Add(item);

			StringWriter sw = new StringWriter();
			item.RenderControl(new HtmlTextWriter(sw));

			Assert.Same(items.ParentMenu, item.Parent);
			string html = sw.ToString();
			Assert.StartsWith("<td", html);
			Assert.Contains("onclick=\"", html);
			Assert.Contains("&nbsp;&nbsp;Help me&nbsp;", html);
		}
	}
}
