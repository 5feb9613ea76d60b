using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.LayoutControls;
using Xunit;

namespace WebUIFramework.Tests
{
	public class LayoutControlsTests
	{
		private class DialogPage : Page
		{
			public WebDialogWindow Dialog;
			public DialogWindowStateChangedEventArgs StateChanged;

			protected override void OnInit(EventArgs e)
			{
				HtmlForm form = new HtmlForm { ID = "form1" };
				this.Controls.Add(form);
				form.Controls.Add(new ScriptManager { ID = "sm" });
				this.Dialog = new WebDialogWindow { ID = "dialog1", Width = Unit.Pixel(300), Height = Unit.Pixel(200) };
				this.Dialog.Header.CaptionText = "Employee";
				this.Dialog.StateChanged += delegate(object sender, DialogWindowStateChangedEventArgs args) { this.StateChanged = args; };
				form.Controls.Add(this.Dialog);
				base.OnInit(e);
			}

			protected override void OnLoad(EventArgs e)
			{
				base.OnLoad(e);
				if (!this.IsPostBack)
					this.Dialog.WindowState = DialogWindowState.Maximized;
			}
		}

		[Fact]
		public void DialogWindowRendersAndTakesTheClientsStateChangeOnPostBack()
		{
			string html = PageHost.Run(new DialogPage(), null);
			Assert.Contains("$create(Infragistics.Web.UI.WebDialogWindow", html);
			Assert.Contains("Employee", html);

			// The user minimizes the window: WindowState is client property 1.
			NameValueCollection form = Browser.PostBackFields(html);
			form["dialog1_clientState"] = Browser.ClientStateField(Browser.ClientState(html, "dialog1"),
				new object[][] { new object[] { 1, (int)DialogWindowState.Minimized } }, null);

			DialogPage back = new DialogPage();
			PageHost.Run(back, form);
			Assert.Equal(DialogWindowState.Minimized, back.Dialog.WindowState);
			Assert.NotNull(back.StateChanged);
			Assert.Equal(DialogWindowState.Maximized, back.StateChanged.OldState);

			// The client sends the state it already had: no change is raised.
			form["dialog1_clientState"] = Browser.ClientStateField(Browser.ClientState(html, "dialog1"),
				new object[][] { new object[] { 1, (int)DialogWindowState.Maximized } }, null);
			back = new DialogPage();
			PageHost.Run(back, form);
			Assert.Null(back.StateChanged);
		}

		private class SplitterPage : Page
		{
			public WebSplitter Splitter;
			public SplitterPane Resized;

			protected override void OnInit(EventArgs e)
			{
				HtmlForm form = new HtmlForm { ID = "form1" };
				this.Controls.Add(form);
				form.Controls.Add(new ScriptManager { ID = "sm" });
				this.Splitter = new WebSplitter { ID = "splitter1", Width = Unit.Pixel(400), Height = Unit.Pixel(200) };
				this.Splitter.Panes.Add(new SplitterPane());
				this.Splitter.Panes.Add(new SplitterPane());
				this.Splitter.ClientEvents.SplitterBarMouseDown = "barDown";
				this.Splitter.ClientEvents.Expanded = "paneExpanded";
				this.Splitter.SplitterPaneSizeChanged += delegate(object sender, SplitterPaneSizeChangedEventArgs args) { this.Resized = args.Pane; };
				form.Controls.Add(this.Splitter);
				base.OnInit(e);
			}

			protected override void OnLoad(EventArgs e)
			{
				base.OnLoad(e);
				if (!this.IsPostBack)
					this.Splitter.Panes[0].Size = Unit.Pixel(100);
			}
		}

		[Fact]
		public void SplitterRendersItsPanesAndTakesTheDraggedSizeOnPostBack()
		{
			string html = PageHost.Run(new SplitterPage(), null);
			Assert.Contains("$create(Infragistics.Web.UI.WebSplitter", html);
			Assert.Contains("igspl_Pane", html);
			Assert.Contains("\"SplitterBarMouseDown:barDown\"", html);
			Assert.Contains("\"Expanded:paneExpanded\"", html);

			// The user drags the bar: pane 0's Size (its property 10) becomes 150px; pane 1 keeps
			// what it was rendered with.
			NameValueCollection form = Browser.PostBackFields(html);
			form["splitter1_clientState"] = Browser.ClientStateField(Browser.ClientState(html, "splitter1"),
				null, new object[][] { new object[] { "0", 10, "150px" } });

			SplitterPage back = new SplitterPage();
			PageHost.Run(back, form);
			Assert.Equal(Unit.Pixel(150), back.Splitter.Panes[0].Size);
			Assert.Same(back.Splitter.Panes[0], back.Resized);
		}
	}
}
