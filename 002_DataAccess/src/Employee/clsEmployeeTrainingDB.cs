/*
 * Reads employee training records as DataTables from two stores: the EmployeeTraining table, and
 * DelegatePlace rows joined to their DiariedCourse. Each method builds its SQL text, creates a
 * command through the inherited CreateCommand, binds values with AddParameter and returns the
 * result of CreateDataTable. Lists of employee ids arrive as comma-separated strings, are
 * rewritten by ToSqlList and are placed directly into IN clauses rather than bound as parameters.
 * CreatePlanner picks named or positional parameter marks depending on clsAppConfig.IsSQL.
 */
using System;
using System.Globalization;
using DataAccess.Common;
using System.Data;
using SystemSettings;

namespace DataAccess.Employee
{
    public class clsEmployeeTrainingDB : clsBaseDB
    {
        public const string IdColumnName = "Id";
        public const string EmpidColumnName = "CalrinixID";
        public const string CourseDateColumnName = "StartDate";
        public const string EndDateColumnName = "EndDate";
        public const string CourseCodeColumnName = "CourseID";
        public const string DurationDaysColumnName = "Duration";
        public const string TypeColumnName = "Type";
        public const string CostColumnName = "Cost";
        public const string ExpensesColumnName = "Expenses";
        public const string CPDHoursColumnName = "CPDHours";
        public const string ExpiryDateColumnName = "ExpiryDate";
        public const string NotesColumnName = "Notes";
        public const string CourseStatusColumnName = "CourseStatus";
        public const string CourseIDColumnName = "CourseID";
        public const string InternalColumnName = "Internal";       

        /// <summary>
        /// For given employee id returns table with all trainings booked
        /// </summary>
        public DataTable GetTrainings(long empId)
        {
            // Rows come newest course first, with ties broken by end date and then by course code.
            string sql = 
                @"SELECT [id],[EmpID],[CourseDate],[EndDate],[CourseCode],[DurationDays],[Type],[Cost],[Expenses],[CPDHours],[ExpiryDate],[Notes]
				FROM	EmployeeTraining
				WHERE	[EmpID]=@EmpID
				ORDER BY [CourseDate] DESC, [EndDate] DESC, [CourseCode] ";
            IDbCommand command = CreateCommand(sql);
            AddParameter(command, "EmpID", DbType.Int64, empId);
            return CreateDataTable(command);
        }

        public DataTable GetTrainingsLicenced(long empId, string courseStatus)
        {
            // Returns one row per delegate place of the employee, joined to its course, oldest
            // first. A null or empty courseStatus keeps every status; any other value keeps only
            // places with exactly that status.
            string sql = 
                @"SELECT [DiariedCourse].DiariedCourseID as [Id], [DelegatePlace].[EmployeeID], [CourseCode], [Description], [StartDate] as CourseDate, [EndDate], [Duration] as DurationDays,
					[DelegatePlace].[Status] AS CourseStatus, [DelegatePlace].[Notes], [DiariedCourse].[Status], [ExpiryDate],
					[DiariedCourse].[CPDHours],[DiariedCourse].[Internal] as Type
					FROM [DelegatePlace] INNER JOIN [DiariedCourse] ON [DelegatePlace].[DiariedCourseID] = [DiariedCourse].[DiariedCourseID]
					WHERE [EmployeeID]=@EmpID 
					AND ((@Status is null) OR (@Status='') OR ([DelegatePlace].[Status]=@Status) )
					ORDER BY [StartDate] ASC, [EndDate] ASC, [CourseCode]";
            IDbCommand command = CreateCommand(sql);
            AddParameter(command, "EmpID", DbType.Int64, empId);
            // A null courseStatus is passed through as is. The SQL treats it the same as an empty
            // string. The text names @Status three times and each mark is bound in its turn.
            AddParameter(command, "Status", DbType.String, courseStatus);
            AddParameter(command, "Status", DbType.String, courseStatus);
            AddParameter(command, "Status", DbType.String, courseStatus);
            return CreateDataTable(command);
        }

        public DataTable GetTrainingLicenced(long trainingId)
        {
            // The filter is on the course id, not on the delegate place, so a course with several
            // delegate places yields one row for each of them.
            string sql = 
                @"SELECT [DiariedCourse].DiariedCourseID as [Id], [DelegatePlace].[EmployeeID], [CourseCode], [Description], [StartDate] as CourseDate, [EndDate], [Duration] as DurationDays,
					[DelegatePlace].[Status] AS CourseStatus, [DelegatePlace].[Notes], [DiariedCourse].[Status], [ExpiryDate],
					[DiariedCourse].[CPDHours],[DiariedCourse].[Internal] as Type
					FROM [DelegatePlace] INNER JOIN [DiariedCourse] ON [DelegatePlace].[DiariedCourseID] = [DiariedCourse].[DiariedCourseID]
					WHERE [DiariedCourse].DiariedCourseID=@ID";
            IDbCommand command = CreateCommand(sql);
            AddParameter(command, "ID", DbType.Int64, trainingId);
            return CreateDataTable(command);
        }

        public DataTable GetTrainingNotLicenced(long trainingId)
        {
            // Looks up EmployeeTraining rows by their id and returns the same columns as
            // GetTrainings.
            string sql = 
                @"SELECT [id],[EmpID],[CourseDate],[EndDate],[CourseCode],[DurationDays],[Type],[Cost],[Expenses],[CPDHours],[ExpiryDate],[Notes]
				FROM	EmployeeTraining
				WHERE [id]=@ID";
            IDbCommand command = CreateCommand(sql);
            AddParameter(command, "ID", DbType.Int64, trainingId);
            return CreateDataTable(command);
        }

        /// <summary>
        /// For given Ids of employees and date range returns table with all trainings for given employees 
        /// that are within the scope of date range
        /// </summary>
        /// <param name="empIds">Comma separated ids of all employees</param>
        public DataTable CreatePlanner(string empIds, DateTime startDt, DateTime endDt)
        {
            // The ids pass through ToSqlList and are joined into the text. An empty empIds becomes
            // IN ('').
            string sql = "SELECT [CalrinixID],[StartDate],[EndDate],[CourseID],[Duration] FROM EmployeeTraining WHERE [CalrinixID] IN (" + ToSqlList(empIds) + ") ";
            IDbCommand command = null;
            // With IsSQL set, @-named marks and DbType.Date are used. Otherwise '?' marks are
            // bound in order with DbType.DateTime. Neither branch strips the time part, and a
            // course with no end date passes as long as it starts on or after startDt.
            if (SystemSettings.clsAppConfig.IsSQL)
            {
                sql += "AND [StartDate] >= @StartDate AND ([EndDate] <= @EndDate OR ([EndDate] IS NULL))";
                command = CreateCommand(sql);
                AddParameter(command, CourseDateColumnName, DbType.Date, startDt);
                AddParameter(command, EndDateColumnName, DbType.Date, endDt);
            }
            else
            {
                sql += "AND [StartDate] >= ? AND ([EndDate] <= ? OR ([EndDate] IS NULL))";
                command = CreateCommand(sql);
                AddParameter(command, "startDate", DbType.DateTime, startDt);
                AddParameter(command, "endDate", DbType.DateTime, endDt);
            }

            return CreateDataTable(command);
        }

        public DataTable CreatePlannerLicenced(string empIds, DateTime startDt, DateTime endDt)
        {
            // Moving the end to midnight of the following day, together with the strict < below,
            // keeps every course starting at any time on endDt's day. For example, an endDt of
            // 14:30 still admits a course starting at 18:00 that day.
            endDt = endDt.Date.AddDays(1);
            // Keeps only scheduled places whose course overlaps the range. The course starts
            // before the end bound and ends on or after startDt, so one that began before startDt
            // and is still running is included.
            string sql = 
                @"SELECT [DelegatePlace].[EmployeeID] as EmpId, [CourseCode],[Description], [StartDate] as CourseDate, [EndDate],[Duration] as DurationDays
					FROM [DelegatePlace] INNER JOIN [DiariedCourse] ON [DelegatePlace].[DiariedCourseID] = [DiariedCourse].[DiariedCourseID]
					WHERE	[DelegatePlace].[Status]='Scheduled' 
					AND		[StartDate] < @EndDate and [EndDate] >= @StartDate";
            // The value -1 drops the employee filter and returns the scheduled places of all
            // employees.
            if (empIds != "-1")
            {
                sql += " AND [EmployeeID] IN (" + ToSqlList(empIds) + ") ";
            }
            IDbCommand command = CreateCommand(sql);
            // EndDate is bound before StartDate, matching the order in which the marks appear in
            // the text.
            AddParameter(command, EndDateColumnName, DbType.Date, endDt);
            AddParameter(command, CourseDateColumnName, DbType.Date, startDt);
            return CreateDataTable(command);
        }

        private static string ToSqlList(string ids)
        {
            // Each item is trimmed. An integer is written back in invariant form, and anything
            // else becomes a quoted literal with its inner quotes doubled. For example, "12,
            // 007,'5',O'Neil" becomes "12,7,'5','O''Neil'". One pair of surrounding quotes is
            // removed before re-quoting, so a quoted number stays a string.
            string[] items = ids.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                long number;
                if (long.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    items[i] = number.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                    {
                        item = item.Substring(1, item.Length - 2);
                    }
                    items[i] = "'" + item.Replace("'", "''") + "'";
                }
            }
            return string.Join(",", items);
        }
    }
}
