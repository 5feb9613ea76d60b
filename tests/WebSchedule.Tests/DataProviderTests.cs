using System;
using System.Data;
using System.Data.SqlClient;
using Infragistics.WebUI.Data;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;
using Xunit;

namespace WebSchedule.Tests
{
	// The providers' database steps run on real ADO.NET data: records are read from DataTables (as
	// from the WebSchedule database's Resources, Recurrences and Activities tables) and the commands
	// they write with are real SqlCommands. No SQL Server is on this machine, and OleDb is not
	// implemented by Mono, so the commands are checked, not executed.
	public class DataProviderTests
	{
		private static WebScheduleSqlClientProvider NewProvider(WebScheduleInfo info)
		{
			WebScheduleSqlClientProvider provider = new WebScheduleSqlClientProvider();
			provider.WebScheduleInfo = info;
			return provider;
		}

		private static DataTable Resources()
		{
			DataTable t = new DataTable("Resources");
			t.Columns.Add("ID", typeof(int));
			t.Columns.Add("Name", typeof(string));
			t.Columns.Add("EmailAddress", typeof(string));
			t.Rows.Add(1, "Ann Smith", "ann@example.org");
			return t;
		}

		private static DataTable Activities()
		{
			DataTable t = new DataTable("Activities");
			t.Columns.Add("ActivityID", typeof(int));
			t.Columns.Add("ResourceID", typeof(int));
			t.Columns.Add("StartDateTimeUtc", typeof(DateTime));
			t.Columns.Add("Duration", typeof(int));
			t.Columns.Add("Subject", typeof(string));
			t.Columns.Add("Location", typeof(string));
			t.Columns.Add("RecurrenceID", typeof(int));
			t.Columns.Add("VarianceID", typeof(Guid));
			t.Columns.Add("OriginalStartDateTimeUtc", typeof(DateTime));
			return t;
		}

		[Fact]
		public void Fetch_ReadsAppointmentsWithTheirResourceIntoTheSchedule()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			WebScheduleSqlClientProvider provider = NewProvider(info);
			DataTable activities = Activities();
			activities.Rows.Add(5, 1, new DateTime(2024, 3, 4, 9, 0, 0), 90, "Appraisal", "Room 2", DBNull.Value, DBNull.Value, DBNull.Value);

			provider.ResourceBinding.DataKeyMember = "ID";
			provider.ResourceBinding.NameMember = "Name";
			provider.LoadResources(Resources().CreateDataReader());
			provider.LoadActivities(activities.CreateDataReader());

			Assert.Equal(1, info.Activities.Count);
			Appointment a = Assert.IsType<Appointment>(info.Activities[0]);
			Assert.Equal(5, a.DataKey);
			Assert.Equal("Appraisal", a.Subject);
			Assert.Equal("Room 2", a.Location);
			Assert.Equal(new DateTime(2024, 3, 4, 9, 0, 0), a.StartDateTimeUtc.Value);
			Assert.Equal(TimeSpan.FromMinutes(90), a.Duration);
			Assert.Equal("Ann Smith", a.Resource.Name);
			Assert.Equal("ann@example.org", a.Resource.EmailAddress);
		}

		[Fact]
		public void DayView_ShowsTheAppointmentTheProviderRead()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			info.ID = "Info1";
			info.ActiveDayUtc = info.ConvertTimeZoneTimeToUtc(new SmartDate(new DateTime(2024, 3, 4)));
			WebScheduleSqlClientProvider provider = NewProvider(info);
			DataTable activities = Activities();
			activities.Rows.Add(5, 1, new DateTime(2024, 3, 4, 11, 0, 0), 60, "Return to work interview", "Room 2", DBNull.Value, DBNull.Value, DBNull.Value);
			provider.ResourceBinding.DataKeyMember = "ID";
			provider.LoadResources(Resources().CreateDataReader());
			provider.LoadActivities(activities.CreateDataReader());
			WebDayView view = new WebDayView();
			view.ID = "Day1";
			view.WebScheduleInfo = info;

			System.IO.StringWriter html = new System.IO.StringWriter();
			view.RenderControl(new System.Web.UI.HtmlTextWriter(html));

			Assert.Contains("Return to work interview (Room 2)", html.ToString());
		}

		[Fact]
		public void Fetch_LinksARecurrenceToItsRootAndItsVariance()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			WebScheduleSqlClientProvider provider = NewProvider(info);
			DataTable recurrences = new DataTable("Recurrences");
			recurrences.Columns.Add("RecurrenceID", typeof(int));
			recurrences.Columns.Add("Period", typeof(string));
			recurrences.Columns.Add("PeriodMultiple", typeof(int));
			recurrences.Rows.Add(7, "W", 2);
			DataTable activities = Activities();
			Guid varianceKey = Guid.NewGuid();
			// The variance comes first: it is read once its root is known.
			activities.Rows.Add(9, 1, new DateTime(2024, 3, 12, 11, 0, 0), 30, "Team meeting (moved)", "", 7, varianceKey, new DateTime(2024, 3, 12, 10, 0, 0));
			activities.Rows.Add(8, 1, new DateTime(2024, 3, 5, 10, 0, 0), 30, "Team meeting", "", 7, DBNull.Value, DBNull.Value);

			provider.LoadRecurrences(recurrences.CreateDataReader());
			provider.LoadActivities(activities.CreateDataReader());

			Assert.Equal(1, info.Activities.Count);
			Activity root = info.Activities[0];
			Assert.True(root.IsRecurring);
			Assert.Equal('W', root.Recurrence.Period);
			Assert.Equal(2, root.Recurrence.PeriodMultiple);
			Assert.Same(root, root.Recurrence.RootActivity);
			Assert.Equal("7", root.RecurrenceKey);
			AppointmentVariance variance = Assert.IsType<AppointmentVariance>(Assert.Single(root.Recurrence.Variances));
			Assert.Equal(9, variance.DataKey);
			Assert.Equal(varianceKey, variance.VarianceKey);
			Assert.Equal(new DateTime(2024, 3, 12, 10, 0, 0), variance.OriginalStartDateTimeUtc.Value);
			Assert.Equal("Team meeting (moved)", variance.Subject);
		}

		[Fact]
		public void Fetch_ABadRecordRaisesErrorAndStopsTheFetch()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			WebScheduleSqlClientProvider provider = NewProvider(info);
			DataTable activities = new DataTable("Activities");
			activities.Columns.Add("ActivityID", typeof(int));
			activities.Columns.Add("Duration", typeof(string));
			activities.Rows.Add(5, "an hour");
			DataProviderErrorEventArgs raised = null;
			provider.Error += delegate(object sender, DataProviderErrorEventArgs e) { raised = e; };

			Assert.Throws<DataProviderException>(() => provider.LoadActivities(activities.CreateDataReader()));

			Assert.Equal(ErrorCondition.DataError, raised.Condition);
			Assert.Equal("FetchActivities", raised.DataContext.Operation);
			Assert.IsType<FormatException>(raised.Exception);
			Assert.Equal(0, info.Activities.Count);
		}

		[Fact]
		public void Fetch_WithoutADatabaseServerReportsNoConnection()
		{
			WebScheduleSqlClientProvider provider = NewProvider(new WebScheduleInfo());
			provider.ConnectionString = "Data Source=127.0.0.1,1; Initial Catalog=WebSchedule1; Integrated Security=false; User ID=sa; Password=; Connect Timeout=2";
			ErrorCondition condition = ErrorCondition.OK;
			provider.Error += delegate(object sender, DataProviderErrorEventArgs e) { condition = e.Condition; };

			Assert.Throws<DataProviderException>(() => provider.Fetch());
			Assert.Equal(ErrorCondition.NoConnection, condition);
		}

		[Fact]
		public void UpdateActivity_CallsItsStoredProcedureWithTheAppointmentsValues()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			WebScheduleSqlClientProvider provider = NewProvider(info);
			Appointment a = new Appointment(info);
			a.DataKey = 5;
			a.ResourceKey = "1";
			a.Subject = "Appraisal (HR)";
			a.StartDateTimeUtc = new SmartDate(2024, 3, 4, 9, 30, 0);
			a.Duration = TimeSpan.FromMinutes(45);

			IDbCommand command = provider.CreateCommand(new SqlConnection(), provider.CreateContext("UpdateActivity", a, OperationContext.OperationKind.Update));

			Assert.Equal(CommandType.StoredProcedure, command.CommandType);
			Assert.Equal("UpdateActivity", command.CommandText);
			SqlParameterCollection p = ((SqlCommand)command).Parameters;
			Assert.Equal("Appraisal (HR)", p["@Subject"].Value);
			Assert.Equal(SqlDbType.NVarChar, p["@Subject"].SqlDbType);
			Assert.Equal(new DateTime(2024, 3, 4, 9, 30, 0), p["@StartDateTimeUtc"].Value);
			Assert.Equal(45, p["@Duration"].Value);
			Assert.Equal(1, p["@ResourceID"].Value);
			Assert.Equal(5, p["@ActivityID"].Value);
			Assert.Equal(DBNull.Value, p["@RecurrenceID"].Value);
		}

		[Fact]
		public void AddAndRemove_InSqlTextWithParameters()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			WebScheduleSqlClientProvider provider = NewProvider(info);
			provider.UseStoredProcedure = false;
			Appointment a = new Appointment(info);
			a.Subject = "Training";
			a.CreateRecurrence();
			a.Recurrence.Period = 'M';
			a.DataKey = 3;

			IDbCommand add = provider.CreateCommand(new SqlConnection(), provider.CreateContext("AddRecurrence", a.Recurrence, OperationContext.OperationKind.Insert));
			IDbCommand remove = provider.CreateCommand(new SqlConnection(), provider.CreateContext("RemoveActivity", a, OperationContext.OperationKind.Delete));

			Assert.Equal(CommandType.Text, add.CommandType);
			Assert.StartsWith("INSERT INTO Recurrences (", add.CommandText);
			Assert.Contains("@Period", add.CommandText);
			Assert.DoesNotContain("RecurrenceID", add.CommandText);
			SqlParameterCollection p = ((SqlCommand)add).Parameters;
			Assert.Equal("M", p["@Period"].Value);
			// A recurrence without an end is stored with the largest date.
			Assert.Equal(new DateTime(9999, 12, 31, 23, 59, 59), p["@EndDateUtc"].Value);
			Assert.Equal("DELETE FROM Activities WHERE ActivityID = @ActivityID", remove.CommandText);
			Assert.Equal(3, ((SqlCommand)remove).Parameters["@ActivityID"].Value);
		}

		[Fact]
		public void UseStoredProcedure_IsRefusedByTheOleDbProvider()
		{
			WebScheduleOleDbProvider provider = new WebScheduleOleDbProvider();
			Assert.False(provider.UseStoredProcedure);
			Assert.Throws<NotSupportedException>(() => provider.UseStoredProcedure = true);
		}

		[Fact]
		public void DataParameterSurrogate_BecomesAProviderParameter()
		{
			DataParameterSurrogate s = new DataParameterSurrogate("@VarianceID", DbType.Guid, ParameterDirection.InputOutput);
			s.SourceColumn = "VarianceID";

			SqlParameter p = (SqlParameter)Convert.ChangeType(s, typeof(SqlParameter));

			Assert.Equal("@VarianceID", p.ParameterName);
			Assert.Equal(SqlDbType.UniqueIdentifier, p.SqlDbType);
			Assert.Equal(ParameterDirection.InputOutput, p.Direction);
			Assert.Equal("VarianceID", p.SourceColumn);
			Assert.Throws<NotSupportedException>(() => Convert.ChangeType(new DataParameterSurrogate("@n", DbType.VarNumeric), typeof(SqlParameter)));
			Assert.Throws<InvalidCastException>(() => Convert.ChangeType(s, typeof(DataTable)));
			Assert.Throws<ArgumentNullException>(() => new DataParameterSurrogate(""));
		}

		[Fact]
		public void DataParameterSurrogate_AHandlerThatThrowsKeepsTheOldName()
		{
			DataParameterSurrogate s = new DataParameterSurrogate("@Subject");
			s.ParameterNameChanged += delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e)
			{
				if (e.PropertyName.Length > 10)
					throw new ArgumentException(e.PropertyName);
			};

			s.ParameterName = "@Location";
			s.ParameterName = "@ActivityDescription";

			Assert.Equal("@Location", s.ParameterName);
		}
	}
}
