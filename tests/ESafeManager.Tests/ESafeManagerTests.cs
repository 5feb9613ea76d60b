using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Calrinix.Forms;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Forms.Reports;
using Calrinix.Tests;
using ESafeManager;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace ESafeManager.Tests
{
	/// <summary>
	/// One fresh database for the class: two employees in one department and location, each with a day's absence today
	/// and a holiday starting today (the module's default period is today).
	/// </summary>
	public class TwoEmployeesWithAbsences : IDisposable
	{
		public readonly TestDatabase Database = new TestDatabase();

		public TwoEmployeesWithAbsences()
		{
			DateTime today = DateTime.Today;
			string[] surnames = { "Smith", "Jones" };
			for ( int id = 1; id <= 2; id++ )
			{
				Database.Execute( "INSERT INTO [employee] ([id], [employeeID], [surname], [forename], [gender], [startDate], [securityLevel]) VALUES (?, ?, ?, ?, 0, ?, 0)",
					id, "E" + id, surnames[ id - 1 ], "Anna", new DateTime( 2020, 1, 6 ) );
				Database.Execute( "INSERT INTO [employeeJob] ([id], [calrinixID], [startDate], [departmentID], [locationID], [normalHours], [basicPay]) VALUES (?, ?, ?, 46, 44, 37.5, 20000)",
					id, id, new DateTime( 2020, 1, 6 ) );
				// an absence (Sickness) of one day and a holiday (reason Bank Holiday) of one or two days
				Database.Execute( "INSERT INTO [employeeAttendance] ([id], [calrinixID], [startDate], [endDate], [categoryID], [reasonID], [duration], [durationDays], [notes], [followUp], [wageDeductable], [transferredToSage]) VALUES (?, ?, ?, ?, 69, 13, 1, 1, '', 0, 0, 0)",
					id * 2 - 1, id, today, today );
				Database.Execute( "INSERT INTO [employeeAttendance] ([id], [calrinixID], [startDate], [endDate], [categoryID], [reasonID], [duration], [durationDays], [notes], [followUp], [wageDeductable], [transferredToSage]) VALUES (?, ?, ?, ?, 68, 78, 1, 1, '', 0, 0, 0)",
					id * 2, id, today, today.AddDays( id ) );
			}
		}

		public void Dispose() { Database.Dispose(); }
	}

	/// <summary>
	/// ESafeManager as Employersafe starts it: the log-in from its arguments, then each report of its Reports menu and the
	/// manager view's summary.
	/// </summary>
	public class ESafeManagerTests : IClassFixture<TwoEmployeesWithAbsences>
	{
		private readonly TwoEmployeesWithAbsences data;

		public ESafeManagerTests( TwoEmployeesWithAbsences data ) { this.data = data; }

		private static void RunProgram( params string[] args )
		{
			typeof( ManagerForm ).Assembly.GetType( "ESafeManager.Program" ).GetMethod( "Main", BindingFlags.NonPublic | BindingFlags.Static ).Invoke( null, new object[] { args } );
		}

		private static T Field<T>( object target, string name )
		{
			for ( Type type = target.GetType(); type != null; type = type.BaseType )
			{
				FieldInfo field = type.GetField( name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly );
				if ( field != null )
					return (T)field.GetValue( target );
			}
			throw new MissingFieldException( target.GetType().Name, name );
		}

		/// <summary>Clicks the tool of the menu as the user does (posted, so the report runs outside the driver's tick).</summary>
		private static bool ClickMenu( Form form, string menu, string tool )
		{
			UltraToolbarsManager manager = Field<UltraToolbarsManager>( form, "ultraToolbarsManager" );
			ToolBase item = ( (PopupMenuTool)manager.Tools[ menu ] ).Tools[ tool ];
			MethodInfo click = typeof( ToolBase ).GetMethod( "OnToolClick", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null );
			form.BeginInvoke( (MethodInvoker)delegate { click.Invoke( item, null ); } );
			return true;
		}

		private static bool Close( Form form )
		{
			form.BeginInvoke( (MethodInvoker)form.Close );
			return true;
		}

		/// <summary>
		/// Starts the program as Employersafe does (user, password, DSN, connection type), opens the report from the Reports
		/// menu, hands the report form to look to, then closes the report and the program.
		/// </summary>
		private static void ShowReport( string tool, Type reportType, Action<Form> look )
		{
			using ( DialogDriver driver = new DialogDriver()
				.Then( f => f is ManagerForm && ClickMenu( f, "reportsItem", tool ) )
				.Then( f => { if ( f.GetType() != reportType ) return false; look( f ); return Close( f ); } )
				.Then( f => f is ManagerForm && Close( f ) ) )
			{
				RunProgram( "ADMIN", "ADMIN", "CALRINIX", "0" );
				Assert.True( driver.Done );
			}
		}

		/// <summary>The texts of every cell of the report's grid.</summary>
		private static List<string> GridTexts( Form report )
		{
			List<string> texts = new List<string>();
			CalrinixUltraGrid grid = Field<CalrinixUltraGrid>( report, "dataGrid" );
			foreach ( Infragistics.Win.UltraWinGrid.UltraGridRow row in grid.Rows )
				foreach ( Infragistics.Win.UltraWinGrid.UltraGridCell cell in row.Cells )
					texts.Add( cell.Text );
			return texts;
		}

		[Theory]
		[InlineData( "reportsEmployeeAbsenceItem", typeof( ReportsEmployeeAbsenceHolidayForm ), "Sickness" )]
		[InlineData( "reportsEmployeeHolidayItem", typeof( ReportsEmployeeAbsenceHolidayForm ), "Bank Holiday" )]
		[InlineData( "reportsBradfordFactorItem", typeof( ReportsBradfordFactorForm ), "1.00" )]
		[InlineData( "reportsEmployeeAttendanceSummaryItem", typeof( ReportsEmployeeAttendanceSummaryForm ), "1.00" )]
		public void LogsInAndShowsTheReportForBothEmployees( string tool, Type reportType, string shown )
		{
			List<string> texts = null;
			ShowReport( tool, reportType, f => texts = GridTexts( f ) );
			Assert.Contains( texts, t => t.Contains( "Smith" ) );
			Assert.Contains( texts, t => t.Contains( "Jones" ) );
			Assert.Contains( shown, texts );
		}

		[Fact]
		public void WrongPasswordAsksForTheLoginThatThenOpensTheModule()
		{
			using ( DialogDriver driver = new DialogDriver()
				.Then( f =>
				{
					if ( !( f is LoginForm ) ) return false;
					Field<TextBox>( f, "usernameText" ).Text = "ADMIN";
					Field<TextBox>( f, "passwordText" ).Text = "ADMIN";
					return DialogDriver.Click( f, "OK" );
				} )
				.Then( f => f is ManagerForm && Close( f ) ) )
			{
				RunProgram( "ADMIN", "wrong", "CALRINIX", "0" );
				Assert.True( driver.Done );
			}
		}

		[Fact]
		public void WrongPasswordAtTheLoginSaysSoAndStartsTheProgramAgain()
		{
			List<string> messages = new List<string>();
			Func<Form, bool> answer = f =>
			{
				if ( f is LoginForm ) return false;
				messages.Add( Field<string>( f, "msgbox_text" ) );
				return DialogDriver.Click( f, "OK" );
			};
			using ( DialogDriver driver = new DialogDriver()
				.Then( f =>
				{
					if ( !( f is LoginForm ) ) return false;
					Field<TextBox>( f, "usernameText" ).Text = "ADMIN";
					Field<TextBox>( f, "passwordText" ).Text = "guess";
					return DialogDriver.Click( f, "OK" );
				} )
				.Then( answer )
				// the restart needs the program's own process: in the test's app domain it is refused, which the program shows
				.Then( answer ) )
			{
				RunProgram( "ADMIN", "wrong", "CALRINIX", "0" );
				Assert.True( driver.Done );
			}
			Assert.Equal( Calrinix.Controls.Properties.Resources.UI_IncorrectLoginDetails, messages[ 0 ] );
			Assert.Contains( "Restart", messages[ 1 ] );
		}

		/// <summary>
		/// The manager view's Day summary over the seed's three attendance categories (Absence, Holiday, Training): three
		/// Mon-Fri employees of Sales on a Monday, one on holiday (the seed's Annual Leave), one off sick.
		/// </summary>
		[Fact]
		public void DaySummaryCountsTheWorkingHolidayAndAbsentDays()
		{
			DateTime monday = new DateTime( 2021, 3, 1 );
			for ( int id = 11; id <= 13; id++ )
			{
				data.Database.Execute( "INSERT INTO [employee] ([id], [employeeID], [surname], [forename], [gender], [startDate], [securityLevel]) VALUES (?, ?, 'Sales', 'Sam', 0, ?, 0)",
					id, "E" + id, new DateTime( 2021, 1, 4 ) );
				data.Database.Execute( "INSERT INTO [employeeJob] ([id], [calrinixID], [startDate], [departmentID], [locationID], [normalHours], [basicPay]) VALUES (?, ?, ?, 47, 44, 37.5, 20000)",
					id, id, new DateTime( 2021, 1, 4 ) );
			}
			// 11 on holiday (Annual Leave), 12 absent (Sickness)
			data.Database.Execute( "INSERT INTO [employeeAttendance] ([id], [calrinixID], [startDate], [endDate], [categoryID], [reasonID], [duration], [durationDays], [notes], [followUp], [wageDeductable], [transferredToSage]) VALUES (11, 11, ?, ?, 68, 80, 1, 1, '', 0, 0, 0)",
				monday, monday );
			data.Database.Execute( "INSERT INTO [employeeAttendance] ([id], [calrinixID], [startDate], [endDate], [categoryID], [reasonID], [duration], [durationDays], [notes], [followUp], [wageDeductable], [transferredToSage]) VALUES (12, 12, ?, ?, 69, 13, 1, 1, '', 0, 0, 0)",
				monday, monday );

			List<string> shown = new List<string>();
			using ( DialogDriver driver = new DialogDriver()
				.Then( f =>
				{
					if ( !( f is ManagerForm ) ) return false;
					ManagerControl view = Field<ManagerControl>( f, "managerControl" );
					Field<DataDepartmentComboBox>( view, "department" ).setSelectedItem( 47 );
					Field<UltraCalendarCombo>( view, "dayDate" ).Value = monday;
					foreach ( string box in new[] { "totalDays", "daysHoliday", "daysAbsent", "daysWork" } )
						shown.Add( Field<Control>( view, box ).Text );
					return Close( f );
				} ) )
			{
				RunProgram( "ADMIN", "ADMIN", "CALRINIX", "0" );
				Assert.True( driver.Done );
			}
			// working days, holiday, absent, and the days actually worked
			Assert.Equal( new[] { "3", "1", "1", "1" }, shown );
		}

		/// <summary>Month chosen as March: the two earlier charts are February and the whole of January.</summary>
		[Fact]
		public void MonthSummaryEarlierPeriodsAreWholeMonths()
		{
			DateTime[] starts = null, ends = null;
			using ( DialogDriver driver = new DialogDriver().Then( f =>
			{
				if ( !( f is ManagerForm ) ) return false;
				ManagerControl view = Field<ManagerControl>( f, "managerControl" );
				UltraComboEditor month = Field<UltraComboEditor>( view, "monthDate" );
				foreach ( Infragistics.Win.ValueListItem item in month.Items )
					if ( (int)item.DataValue == 3 )
						month.SelectedItem = item;
				Field<UltraOptionSet>( view, "dateSelection" ).CheckedIndex = 2;
				starts = Field<DateTime[]>( view, "chartStartDate" );
				ends = Field<DateTime[]>( view, "chartEndDate" );
				return Close( f );
			} ) )
			{
				RunProgram( "ADMIN", "ADMIN", "CALRINIX", "0" );
				Assert.True( driver.Done );
			}
			int year = DateTime.Today.Year;
			Assert.Equal( new[] { new DateTime( year, 3, 1 ), new DateTime( year, 2, 1 ), new DateTime( year, 1, 1 ) }, starts );
			Assert.Equal( new[] { new DateTime( year, 3, 31 ), new DateTime( year, 3, 1 ).AddDays( -1 ), new DateTime( year, 1, 31 ) }, ends );
		}

		[Fact]
		public void PeriodChoiceShowsDayWeekMonthAndYear()
		{
			List<Rectangle> items = new List<Rectangle>();
			Size room = Size.Empty;
			using ( DialogDriver driver = new DialogDriver().Then( f =>
			{
				if ( !( f is ManagerForm ) ) return false;
				Control periods = Field<Control>( Field<ManagerControl>( f, "managerControl" ), "dateSelection" );
				room = periods.ClientSize;
				foreach ( Control item in periods.Controls )
					items.Add( item.Bounds );
				return Close( f );
			} ) )
			{
				RunProgram( "ADMIN", "ADMIN", "CALRINIX", "0" );
				Assert.True( driver.Done );
			}
			// the four do not fit side by side in the narrow set: each that does not fit starts a line of its own
			Assert.Equal( 4, items.Count );
			for ( int i = 0; i < items.Count; i++ )
			{
				Assert.True( items[ i ].Left < room.Width && items[ i ].Bottom <= room.Height, items[ i ] + " in " + room );
				if ( i > 0 )
					Assert.True( items[ i ].Top >= items[ i - 1 ].Bottom, items[ i ] + " after " + items[ i - 1 ] );
			}
		}

		/// <summary>
		/// Each summary chart's period dates (DarkRed, sized to their text) are drawn whole on one line inside the chart.
		/// </summary>
		[Fact]
		public void SummaryChartsShowTheirWholePeriodDates()
		{
			List<string> failures = new List<string>();
			using ( DialogDriver driver = new DialogDriver().Then( f =>
			{
				if ( !( f is ManagerForm ) ) return false;
				foreach ( string name in new[] { "attendanceChart", "attPrev1Chart", "attPrev2Chart" } )
				{
					UltraChart chart = Field<UltraChart>( Field<ManagerControl>( f, "managerControl" ), name );
					BoxAnnotation dates = (BoxAnnotation)chart.Annotations[ 1 ];
					Size text = TextRenderer.MeasureText( dates.Text, dates.TextStyle.Font );
					Bitmap image = (Bitmap)chart.Image;
					Rectangle drawn = Rectangle.Empty;
					for ( int x = 0; x < image.Width; x++ )
						for ( int y = 0; y < image.Height; y++ )
							if ( image.GetPixel( x, y ).ToArgb() == Color.DarkRed.ToArgb() )
								drawn = drawn.IsEmpty ? new Rectangle( x, y, 1, 1 ) : Rectangle.Union( drawn, new Rectangle( x, y, 1, 1 ) );
					if ( drawn.Width < text.Width * 0.8 || drawn.Height > text.Height || drawn.Right >= image.Width )
						failures.Add( name + ": " + dates.Text + " " + text + " drawn in " + drawn );
				}
				return Close( f );
			} ) )
			{
				RunProgram( "ADMIN", "ADMIN", "CALRINIX", "0" );
				Assert.True( driver.Done );
			}
			Assert.Empty( failures );
		}

		[Fact]
		public void WithoutCredentialsSaysItMustBeStartedFromEmployersafe()
		{
			string caption = null;
			// after the message the program exits (Application.Exit): no login, no module
			using ( DialogDriver driver = new DialogDriver()
				.Then( f => { caption = f.Text; return !( f is LoginForm || f is ManagerForm ) && DialogDriver.Click( f, "OK" ); } ) )
			{
				RunProgram();
				Assert.True( driver.Done );
			}
			Assert.Equal( "ESafeManager", caption );
		}

		[Fact]
		public void LogsInAndForecastsTheDaysLostOfBothEmployees()
		{
			System.Data.DataTable absence = null;
			ShowReport( "reportsDaysLostForecastItem", typeof( ReportsDaysLostForecastForm ), f => absence = Field<System.Data.DataTable>( f, "absenceDataTable" ) );
			// the holiday year is the calendar year: this month's days lost are the two absences
			Assert.Equal( "Absence", absence.Rows[ 0 ][ "Title" ] );
			Assert.Equal( 2.0, absence.Rows[ 0 ][ "Days" + DateTime.Today.Month ] );
		}

		[Fact]
		public void DaysLostForecastShowsEveryOverlayChoice()
		{
			List<string> cut = new List<string>();
			ShowReport( "reportsDaysLostForecastItem", typeof( ReportsDaysLostForecastForm ), f =>
			{
				foreach ( string name in new[] { "holidayOptionSet", "absenceOptionSet" } )
				{
					Control overlays = Field<Control>( f, name );
					foreach ( Control item in overlays.Controls )
						if ( item.Bottom > overlays.ClientSize.Height )
							cut.Add( name + " " + item.Text + " " + item.Bounds + " in " + overlays.ClientSize );
				}
			} );
			Assert.Empty( cut );
		}
	}
}
