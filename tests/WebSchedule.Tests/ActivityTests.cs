using System;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;
using Xunit;

namespace WebSchedule.Tests
{
	// 029's activities: a recurring series (its root, occurrences and variances) and the rule that an
	// end set before the start moves the start.
	public class ActivityTests
	{
		private static Appointment NewAppointment(WebScheduleInfo info, DateTime startUtc)
		{
			Appointment a = new Appointment(info);
			a.StartDateTimeUtc = new SmartDate(startUtc);
			a.Duration = TimeSpan.FromMinutes(45);
			a.Subject = "Team meeting";
			info.Activities.Add(a);
			return a;
		}

		[Fact]
		public void RecurringAppointmentMakesOccurrencesAndVariancesOfItsSeries()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			DateTime start = new DateTime(2026, 3, 2, 9, 0, 0);
			Appointment root = NewAppointment(info, start);

			Assert.True(root.CreateRecurrence());
			Assert.False(root.CreateRecurrence());
			Assert.True(root.IsRecurring);
			Assert.Same(root.Recurrence, info.Recurrences[0]);

			Activity occurrence = root.CreateOccurrence(new SmartDate(start.AddDays(7)));
			Assert.True(occurrence.IsOccurrence);
			Assert.Equal("Team meeting", ((Appointment)occurrence).Subject);
			Assert.Equal(TimeSpan.FromMinutes(45), occurrence.Duration);

			Activity variance = root.CreateVariance(new SmartDate(start.AddDays(14)), new SmartDate(start.AddDays(15)));
			Assert.True(variance.IsVariance);
			Assert.Equal(root.Recurrence.Key, variance.RecurrenceKey);
			Assert.Same(variance, root.Recurrence.Variances[0]);
			Assert.Equal(start.AddDays(14), ((IVariance)variance).OriginalStartDateTimeUtc.Value);
			Assert.Equal(start.AddDays(15), variance.StartDateTimeUtc.Value);
			Assert.Throws<InvalidOperationException>(() => variance.CreateRecurrence());
		}

		[Fact]
		public void EndBeforeTheStartMovesTheStartToIt()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			Appointment a = NewAppointment(info, new DateTime(2026, 3, 2, 9, 0, 0));

			a.EndDateTimeUtc = new SmartDate(new DateTime(2026, 3, 2, 8, 30, 59));

			Assert.Equal(new DateTime(2026, 3, 2, 8, 30, 0), a.StartDateTimeUtc.Value);
			Assert.Equal(TimeSpan.Zero, a.Duration);
		}
	}
}
