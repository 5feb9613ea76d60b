using System;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace WinComponents.Tests
{
	public class AppointmentDialogTests
	{
		private static T Field<T>( object owner, string name )
		{
			return (T)owner.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( owner );
		}

		[Fact]
		public void SaveAndCloseWritesSubjectAndMovedTimesIntoTheAppointment()
		{
			UltraCalendarInfo calendar = new UltraCalendarInfo();
			DateTime day = DateTime.Today.AddDays( 7 );
			Appointment appointment = calendar.Appointments.Add( day.AddHours( 9 ), day.AddHours( 10 ), "Review" );

			using ( AppointmentDialog dialog = new AppointmentDialog( calendar, appointment, true ) )
			{
				dialog.Show();
				Assert.Equal( "Review", Field<TextBox>( dialog, "txtSubject" ).Text );
				// the times without their seconds
				Assert.Equal( day.AddHours( 9 ).ToShortTimeString(), Field<ComboBox>( dialog, "cboStartTime" ).Text );

				Field<TextBox>( dialog, "txtSubject" ).Text = "Annual review";
				Field<ComboBox>( dialog, "cboStartTime" ).Text = "13:30";

				ToolBar toolbar = Field<ToolBar>( dialog, "toolbarMain" );
				int saveIndex = (int)typeof( AppointmentDialog ).GetField( "SAVEANDCLOSE_TOOLBARBUTTON_INDEX", BindingFlags.Static | BindingFlags.NonPublic ).GetValue( null );
				typeof( AppointmentDialog ).GetMethod( "toolbarMain_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic )
					.Invoke( dialog, new object[] { toolbar, new ToolBarButtonClickEventArgs( toolbar.Buttons[ saveIndex ] ) } );
				Application.DoEvents();
				Assert.False( dialog.Visible );
			}

			Assert.Equal( "Annual review", appointment.Subject );
			Assert.Equal( day.AddHours( 13.5 ), appointment.StartDateTime );
			// Moving the start keeps the appointment's one-hour duration.
			Assert.Equal( day.AddHours( 14.5 ), appointment.EndDateTime );
		}

		[Theory]
		[InlineData( RecurrencePatternDaysOfWeek.All )]
		[InlineData( RecurrencePatternDaysOfWeek.AllWeekdays )]
		[InlineData( RecurrencePatternDaysOfWeek.AllWeekendDays )]
		public void RecurrenceDialogReadsBackAMonthlyRecurrencesDaysOfWeek( RecurrencePatternDaysOfWeek days )
		{
			UltraCalendarInfo calendar = new UltraCalendarInfo();
			DateTime day = DateTime.Today.AddDays( 7 );
			Appointment appointment = calendar.Appointments.Add( day.AddHours( 9 ), day.AddHours( 10 ), "Review" );
			AppointmentRecurrence recurrence = new AppointmentRecurrence();
			recurrence.PatternFrequency = RecurrencePatternFrequency.Monthly;
			recurrence.PatternType = RecurrencePatternType.Calculated;
			recurrence.PatternDaysOfWeek = days;

			using ( RecurrenceDialog dialog = new RecurrenceDialog( appointment, recurrence, true, true, false ) )
				Assert.Equal( days, typeof( RecurrenceDialog ).GetProperty( "PatternDaysOfWeek", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( dialog ) );
		}
	}
}
