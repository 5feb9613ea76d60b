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

		[Fact]
		public void ClosingWithYesToSaveKeepsTheDialogAndTheEditsWhenTheSaveIsRefused()
		{
			UltraCalendarInfo calendar = new UltraCalendarInfo();
			DateTime day = DateTime.Today.AddDays( 7 );
			Appointment appointment = calendar.Appointments.Add( day.AddHours( 9 ), day.AddHours( 10 ), "Review" );
			calendar.ValidateAppointment += delegate( object sender, ValidateAppointmentEventArgs e ) { e.SaveChanges = false; e.CloseDialog = false; };

			// Answers the "Save changes?" prompt as the user would.
			DialogResult answer = DialogResult.Yes;
			using ( AppointmentDialog dialog = new AppointmentDialog( calendar, appointment, true ) )
			using ( Timer timer = new Timer() )
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					for ( int i = Application.OpenForms.Count - 1; i >= 0; i-- )
						if ( Application.OpenForms[ i ] != dialog )
							Application.OpenForms[ i ].DialogResult = answer;
				};
				timer.Start();
				dialog.Show();
				Field<TextBox>( dialog, "txtSubject" ).Text = "Annual review";

				dialog.Close();
				Application.DoEvents();

				Assert.True( dialog.Visible );
				Assert.Equal( "Annual review", Field<TextBox>( dialog, "txtSubject" ).Text );
				Assert.Equal( "Review", appointment.Subject );
				answer = DialogResult.No;
			}
		}

		[Fact]
		public void AChangeElsewhereWhileTypingInTheDialogAsksAndKeepsTheEditsOnNo()
		{
			UltraCalendarInfo calendar = new UltraCalendarInfo();
			DateTime day = DateTime.Today.AddDays( 7 );
			Appointment appointment = calendar.Appointments.Add( day.AddHours( 9 ), day.AddHours( 10 ), "Review" );

			// Answers the "contents have changed" prompt with No, as the user would, and notes that it came.
			bool asked = false;
			using ( AppointmentDialog dialog = new AppointmentDialog( calendar, appointment, true ) )
			using ( Timer timer = new Timer() )
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					for ( int i = Application.OpenForms.Count - 1; i >= 0; i-- )
						if ( Application.OpenForms[ i ] != dialog )
						{
							asked = true;
							Application.OpenForms[ i ].DialogResult = DialogResult.No;
						}
				};
				timer.Start();
				dialog.Show();
				TextBox subject = Field<TextBox>( dialog, "txtSubject" );
				subject.Focus();
				Application.DoEvents();
				subject.Text = "Annual review";

				appointment.Location = "Room 2";
				Application.DoEvents();

				Assert.True( asked );
				Assert.Equal( "Annual review", subject.Text );
			}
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
