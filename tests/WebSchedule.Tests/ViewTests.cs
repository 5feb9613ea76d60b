using System;
using System.Collections;
using System.IO;
using System.Web.UI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;
using Xunit;

namespace WebSchedule.Tests
{
	// 029's schedule views: the day view writes the appointments of its days from the schedule
	// (WebScheduleInfo), the calendar view writes the month of the active day with its activity days,
	// and a view finds its schedule by WebScheduleInfoID.
	public class ViewTests
	{
		private static WebScheduleInfo Schedule(DateTime activeDay)
		{
			WebScheduleInfo info = new WebScheduleInfo();
			info.ID = "Info1";
			// the active day begins at the local midnight of the day shown
			info.ActiveDayUtc = info.ConvertTimeZoneTimeToUtc(new SmartDate(activeDay));
			return info;
		}

		private static Appointment AddAppointment(WebScheduleInfo info, DateTime start, int minutes, string subject, string key)
		{
			Appointment a = new Appointment(info);
			a.StartDateTime = new SmartDate(start);
			a.Duration = TimeSpan.FromMinutes(minutes);
			a.Subject = subject;
			a.Location = "Room 2";
			a.Key = key;
			info.Activities.Add(a);
			return a;
		}

		private static string Render(Control control)
		{
			StringWriter sw = new StringWriter();
			control.RenderControl(new HtmlTextWriter(sw));
			return sw.ToString();
		}

		[Fact]
		public void DayViewRendersTheAppointmentsOfItsDayInTheirSlots()
		{
			DateTime day = new DateTime(2026, 3, 5);
			WebScheduleInfo info = Schedule(day);
			AddAppointment(info, day.AddHours(10), 60, "Appraisal <Ann>", "A1");
			AddAppointment(info, day.AddDays(1).AddHours(10), 60, "Next day", "A2");
			WebDayView view = new WebDayView();
			view.ID = "Day1";
			view.TimeSlotInterval = TimeSlotInterval.ThirtyMinutes;
			view.WebScheduleInfo = info;

			string html = Render(view);

			// The appointment sits in the 10:00 slot (20th of the day), spans two slots, and its text is encoded.
			int slot = html.IndexOf("id=\"Day1_SLOT20\"");
			int app = html.IndexOf("key=\"A1\"");
			Assert.True(slot >= 0 && app > slot && app < html.IndexOf("id=\"Day1_SLOT21\""), html);
			Assert.Contains("slots=\"2\"", html);
			Assert.Contains("Appraisal &lt;Ann&gt; (Room 2)", html);
			Assert.DoesNotContain("Next day", html);
			// The client object gets the schedule and the visible day (zero-based month).
			Assert.Contains("new WebDayView(\"Day1\",[\"Info1\",\"2026-2-5\"", html);
		}

		[Fact]
		public void DayViewShowsTheOccurrenceOfAWeeklySeriesUnlessAVarianceMovedIt()
		{
			// weeks with no change of summer time in them
			DateTime thursday = new DateTime(2026, 6, 4);
			string DayHtml(DateTime shown)
			{
				WebScheduleInfo info = Schedule(shown);
				Appointment root = AddAppointment(info, thursday.AddHours(10), 60, "Weekly review", "A5");
				DateTime startUtc = root.StartDateTimeUtc.Value;
				root.CreateRecurrence();
				root.Recurrence.Period = 'W';
				root.Recurrence.DayOfWeekMaskUtc = 1 << (int)startUtc.DayOfWeek;
				info.Activities.Add(root.CreateVariance(new SmartDate(startUtc.AddDays(7)), new SmartDate(startUtc.AddDays(8))));
				WebDayView view = new WebDayView();
				view.ID = "Day1";
				view.TimeSlotInterval = TimeSlotInterval.ThirtyMinutes;
				view.WebScheduleInfo = info;
				return Render(view);
			}

			// Two weeks on, the occurrence sits in the 10:00 slot; the week the variance moved to Friday shows none.
			string html = DayHtml(thursday.AddDays(14));
			int app = html.IndexOf("Weekly review");
			Assert.True(app > html.IndexOf("id=\"Day1_SLOT20\"") && app < html.IndexOf("id=\"Day1_SLOT21\""), html);
			Assert.DoesNotContain("Weekly review", DayHtml(thursday.AddDays(7)));
		}

		[Fact]
		public void DayViewCallbackAnswersWithItsHtmlWithoutTheOuterDiv()
		{
			DateTime day = new DateTime(2026, 3, 5);
			WebScheduleInfo info = Schedule(day);
			AddAppointment(info, day.AddHours(9), 30, "Interview", "A3");
			WebDayView view = new WebDayView();
			view.ID = "Day1";
			view.WebScheduleInfo = info;
			Hashtable context = new Hashtable();
			context["operation"] = "Navigate";
			context["requestType"] = "html";

			string html = view.Render(context).ToString();

			Assert.StartsWith("<table id=\"Day1_MAIN\"", html.TrimStart());
			Assert.EndsWith("</table>", html.TrimEnd());
			Assert.Contains("Interview", html);
		}

		[Fact]
		public void CalendarViewRendersTheMonthOfTheActiveDayWithItsActivityDays()
		{
			DateTime day = new DateTime(2026, 3, 5);
			WebScheduleInfo info = Schedule(day);
			AddAppointment(info, new DateTime(2026, 3, 17, 14, 0, 0), 60, "Course", "A4");
			WebCalendarView view = new WebCalendarView();
			view.ID = "Cal1";
			view.WebScheduleInfo = info;
			view.MonthDropDownVisible = false;
			view.YearDropDownVisible = false;
			view.ActivityDayStyle.CssClass = "busy";
			view.ActiveDayStyle.CssClass = "active";
			// A named control inside a footer container without an ID is found.
			view.FooterTemplate = new CompiledTemplateBuilder(delegate(Control c)
			{
				Control box = new Control();
				box.Controls.Add(new LiteralControl { ID = "Note" });
				c.Controls.Add(box);
			});
			Assert.NotNull(view.FindControl("Note"));

			string html = Render(view);

			Assert.Contains("March 2026", html);
			// March 2026 starts on a Sunday: the grid runs from 1 March to 11 April.
			Assert.Contains("class=\"busy\" day=\"2026-2-17\" activity=\"1\">17<", html);
			Assert.Contains("class=\"active\" day=\"2026-2-5\">5<", html);
			Assert.Contains("day=\"2026-3-11\">11<", html);
			Assert.DoesNotContain("day=\"2026-3-12\"", html);
		}

		[Fact]
		public void ViewFindsItsScheduleByWebScheduleInfoID()
		{
			Page page = new Page();
			WebScheduleInfo info = Schedule(new DateTime(2026, 3, 5));
			WebDayView view = new WebDayView();
			page.Controls.Add(info);
			page.Controls.Add(view);

			view.WebScheduleInfoID = "Info1";

			Assert.Same(info, view.WebScheduleInfo);
		}
	}
}
