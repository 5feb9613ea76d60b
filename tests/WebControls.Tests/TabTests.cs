using System;
using System.Collections.Specialized;
using System.Web.UI;
using Infragistics.WebUI.UltraWebTab;
using Xunit;

namespace WebControls.Tests
{
	public class TabTests
	{
		private static UltraWebTab MakeTab()
		{
			UltraWebTab t = Render.OnPage(new UltraWebTab());
			t.ID = "webTab";
			Tab a = new Tab();
			a.Text = "Search";
			a.Key = "Search";
			t.Tabs.Add(a);
			t.Tabs.Add(new TabSeparator());
			Tab b = new Tab();
			b.Text = "Hierarchy";
			b.Key = "Hierarchy";
			t.Tabs.Add(b);
			return t;
		}

		[Fact]
		public void TabStrip_RendersItsTabs()
		{
			UltraWebTab t = MakeTab();
			t.ClientSideEvents.AfterSelectedTabChange = "afterSelectEvent";
			string html = Render.Html(t);
			Assert.Contains(">Search</td>", html);
			Assert.Contains(">Hierarchy</td>", html);
			Assert.Contains("igtab_selectTab('webTab',1,event)", html);
			Assert.Contains("afterSelectEvent", html);
		}

		[Fact]
		public void TabStrip_TakesThePostedTabAndRaisesTabClick()
		{
			UltraWebTab t = MakeTab();
			Render.Html(t);
			WebTabEvent got = null;
			t.TabClick += delegate(object sender, WebTabEvent e) { got = e; };
			NameValueCollection post = new NameValueCollection();
			post["webTab"] = "1";
			Assert.True(t.LoadPostData("webTab", post));
			t.RaisePostDataChangedEvent();
			Assert.Equal(1, t.SelectedTab);
			Assert.NotNull(got);
			Assert.Equal("Hierarchy", got.Tab.Key);
		}
	}
}
