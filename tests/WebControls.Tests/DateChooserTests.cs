using System;
using System.Collections.Specialized;
using System.Web.UI;
using Infragistics.WebUI.WebDropDown;
using Infragistics.WebUI.WebSchedule;
using Xunit;

namespace WebControls.Tests
{
	public class DateChooserTests
	{
		[Fact]
		public void DateChooser_KeepsItsValueOverViewState()
		{
			WebDateChooser a = new WebDateChooser();
			a.ID = "calStartDate";
			a.CalendarLayout.DayStyle.CssClass = "day";
			Render.Track(a);
			a.Value = new DateTime(2024, 3, 9);
			a.CalendarLayout.DayStyle.CssClass = "busy";

			WebDateChooser b = new WebDateChooser();
			b.ID = "calStartDate";
			Render.Track(b);
			Render.MoveViewState(a, b);

			Assert.Equal(new DateTime(2024, 3, 9), Convert.ToDateTime(b.Value));
			Assert.Equal("busy", b.CalendarLayout.DayStyle.CssClass);
		}

		[Fact]
		public void DateChooser_TakesThePostedDateAndRaisesValueChanged()
		{
			WebDateChooser c = new WebDateChooser();
			c.ID = "calEndDate";
			c.Value = new DateTime(2024, 1, 1);
			string html = Render.Html(c);
			Assert.Contains("calEndDate_hidden", html);

			bool changed = false;
			c.ValueChanged += delegate(object sender, WebDateChooser.WebDateChooserEventArgs e) { changed = true; };
			NameValueCollection post = new NameValueCollection();
			post["calEndDate_hidden"] = "<DateChooser Value=\"2024x2x15\"/>";
			Assert.True(((IPostBackDataHandler)c).LoadPostData("calEndDate", post));
			((IPostBackDataHandler)c).RaisePostDataChangedEvent();

			Assert.Equal(new DateTime(2024, 2, 15), Convert.ToDateTime(c.Value));
			Assert.True(changed);
		}

		[Fact]
		public void DropButton_KeepsAStyleChangedAfterTrackingStarts()
		{
			DropButton a = new WebDateChooser().DropButton;
			a.Style.CssClass = "button";
			((IStateManager)a).TrackViewState();
			a.Style.CssClass = "pressed";

			DropButton b = new WebDateChooser().DropButton;
			((IStateManager)b).LoadViewState(((IStateManager)a).SaveViewState());
			Assert.Equal("pressed", b.Style.CssClass);
		}

		private static WebCalendar Calendar()
		{
			WebCalendar c = Render.OnPage(new WebCalendar());
			c.ID = "cal";
			return c;
		}

		[Fact]
		public void Calendar_HeaderSitsInARowOfTheCalendarTable()
		{
			string html = Render.Html(Calendar());
			Assert.Matches("id=\"igcalcal\"[^>]*>\\s*<tr><td>\\s*<table width=\"100%\" height=\"100%\"", html);
		}

		[Fact]
		public void Calendar_HeaderWithOnlyTheMonthLinksClosesEachTag()
		{
			WebCalendar c = Calendar();
			c.Layout.ShowTitle = false;
			c.Layout.ShowMonthDropDown = false;
			c.Layout.ShowYearDropDown = false;
			Assert.DoesNotContain("\"</td>", Render.Html(c));
		}
	}
}
