using System;
using System.Collections.Specialized;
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
			HtmlBoxMenuItemCollection items = new HtmlBoxMenu().Items;
			editor.Controls.Add(items.ParentMenu);
			HtmlBoxMenuItem item = new HtmlBoxMenuItem(ActionType.Help);
			item.Text = "Help me";
			items.Add(item);

			StringWriter sw = new StringWriter();
			item.RenderControl(new HtmlTextWriter(sw));

			Assert.Same(items.ParentMenu, item.Parent);
			// A collection without a menu keeps its items itself.
			HtmlBoxMenuItemCollection loose = new HtmlBoxMenuItemCollection();
			loose.Add(new HtmlBoxMenuItem(ActionType.Help));
			Assert.Single(loose);
			Assert.Null(loose.ParentMenu);
			string html = sw.ToString();
			Assert.StartsWith("<td", html);
			Assert.Contains("onclick=\"", html);
			Assert.Contains("&nbsp;&nbsp;Help me&nbsp;", html);
		}

		// The editor made of the part's pieces: the tab strip, the text window (a frame whose body the
		// client script gets with the text), the menu with its items, the field the text is posted in;
		// the posted text becomes the editor's Text.
		[Fact]
		public void EditorShowsItsTextInItsPiecesAndTakesThePostedTextBack()
		{
			WebHtmlEditor editor = new WebHtmlEditor();
			editor.ID = "Editor1";
			new Page().Controls.Add(editor);
			editor.Text = "<b>Hello</b> world";
			HtmlBoxMenuItem item = new HtmlBoxMenuItem(ActionType.Help);
			item.Text = "Help me";
			editor.MenuItems.Add(item);

			StringWriter sw = new StringWriter();
			editor.RenderControl(new HtmlTextWriter(sw));

			string html = sw.ToString();
			Assert.StartsWith("<div id=\"Editor1\">", html);
			Assert.Contains("&nbsp;Design&nbsp;</td>", html);
			Assert.Contains("<iframe frameborder=\"0\" width=\"100%\" height=\"100%\" id=\"Editor1_tw\"", html);
			Assert.Matches("<table id=\"Editor1_menu\" style=\"display:none;\">\\s*<tr>\\s*<td[^>]*>.*Help me", html);
			Assert.Contains("<input type=\"hidden\" name=\"Editor1\" id=\"Editor1_t\" value=\"&lt;b>Hello&lt;/b> world\" />", html);
			Assert.Contains("\\u003cb\\u003eHello\\u003c/b\\u003e world\\u003c/body\\u003e');</script>", html);
			NameValueCollection post = new NameValueCollection();
			post["Editor1"] = "<i>New</i> text";
			Assert.True(editor.LoadPostData("Editor1", post));
			Assert.Equal("<i>New</i> text", editor.Text);
		}
	}
}
