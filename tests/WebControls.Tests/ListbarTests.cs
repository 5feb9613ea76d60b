using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using Infragistics.WebUI.UltraWebListbar;
using Xunit;

namespace WebControls.Tests
{
	public class ListbarTests
	{
		private static UltraWebListbar MakeBar()
		{
			UltraWebListbar bar = Render.OnPage(new UltraWebListbar());
			bar.ID = "listBar";
			bar.BrowserTarget = BrowserTarget.UpLevel;
			Group group = new Group();
			group.Text = "";
			Item a = new Item();
			a.Text = "Dashboard";
			a.TargetFrame = "EmployeeMain";
			a.TargetUrl = "/PelreRia/Employee/EmployeeDashBoard.aspx";
			a.DefaultStyle.CssClass = "ListBarItem";
			group.Items.Add(a);
			Item b = new Item();
			b.Text = "Absences";
			group.Items.Add(b);
			bar.Groups.Add(group);
			return bar;
		}

		[Fact]
		public void ListBar_RendersItsItems()
		{
			string html = Render.Html(MakeBar());
			Assert.Contains("Dashboard</td>", html);
			Assert.Contains("Absences</td>", html);
			Assert.Contains("window.open(&#39;/PelreRia/Employee/EmployeeDashBoard.aspx&#39;,&#39;EmployeeMain&#39;)", html);
			Assert.Contains("class=\"ListBarItem\"", html);
		}

		[Fact]
		public void ListBar_ItemClickPostsBackAndRaisesItemClicked()
		{
			UltraWebListbar bar = MakeBar();
			Item got = null;
			bar.ItemClicked += delegate(object sender, WebListbarItemEvent e) { got = e.Item; };
			((IPostBackEventHandler)bar).RaisePostBackEvent("listBar_0_Item_1:ItemSelected");
			Assert.NotNull(got);
			Assert.Equal("Absences", got.Text);
			Assert.Same(got, bar.SelectedItem);
		}

		[Fact]
		public void ListBar_PostedStateSetsTheSelectedGroupButNoOtherProperty()
		{
			UltraWebListbar bar = MakeBar();
			bar.Groups.Add(new Group());
			NameValueCollection values = new NameValueCollection();
			values["listBar_hidden"] = HttpUtility.UrlEncode("<UltraWebListbar SelectedGroup=\"1\" JavaScriptFilename=\"ig_other.js\" />");
			Assert.True(((IPostBackDataHandler)bar).LoadPostData("listBar", values));
			Assert.Equal(1, bar.SelectedGroup);
			Assert.Equal("", bar.JavaScriptFilename);
		}
	}
}
